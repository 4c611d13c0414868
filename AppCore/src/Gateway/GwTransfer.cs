using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ALBEZO.IntelHex;
using AppCore.Compiler;
using AppCore.Driver;
using AppCore.Project;
using BelreRia;
using GwBaseDefines;

namespace AppCore.Gateway
{
    /// <summary>
    /// End of a GwTransfer sequence: Ok, or the message as language key (section FormMain) with
    /// its arguments; the read back hands over the image read.
    /// </summary>
    public class GwTransferEventArgs : EventArgs
    {
        public readonly GwTransfer.Job Job;
        public readonly string ErrorKey;
        public readonly object[] ErrorArgs;
        public readonly byte[] Image;

        public GwTransferEventArgs(GwTransfer.Job _Job, string _ErrorKey, object[] _ErrorArgs, byte[] _Image)
        {
            Job = _Job;
            ErrorKey = _ErrorKey;
            ErrorArgs = _ErrorArgs;
            Image = _Image;
        }

        public bool Ok
        {
            get { return ErrorKey == null; }
        }
    }

    /// <summary>
    /// The sequences that move a memory image between PC and gateway, driven by the events of
    /// MngrGwCommunication (one request at a time, the next sent from the answer's event on the
    /// link's receive thread):
    ///   Download: open, version, configuration, compile (CompilerStandardGateway with that
    ///     configuration; a refusal ends it before anything is written), download start, data
    ///     blocks of GwDefines.constMaxDataBlock bytes (image byte 0 at PromStart), download end
    ///     with the checksum compared (GwFrame.Sum16 of the image), restart.
    ///   Firmware: the phases of FirmwareDownloadProgressEvent.Phase in their order: open, version,
    ///     load the Intel-HEX file (a bad file ends it), check the version, flash page size, erased
    ///     value, firmware start, per page erase / data blocks / write, firmware end with the
    ///     checksum compared (Sum16 of the whole pages), restart.
    ///     The firmware fits the gateway when its file name carries the version it is built for as
    ///     "&lt;major&gt;v&lt;minor&gt;" (as the program shows versions, e.g. "gateway_9v5.hex")
    ///     and that major equals the high byte of the gateway's version word. Otherwise it is
    ///     refused with NotFirmware9v5 (gateway 9.x), NotFirmeare4v0 (gateway 4.x) or
    ///     WrongFirmware (any other gateway).
    ///   ReadBack: open, configuration, data reads from PromStart up to the image size the image
    ///     holds (CompilerStandardGateway.const_dwAddrImageSize); without the magic word it stops
    ///     after the header.
    /// A link error (NACK, timeout, not open) or a NACK to a step ends the sequence. Progress:
    /// EventProgress, Message = the phase's name (FirmwareDownloadProgressEvent.Phase or const
    /// Phase…), Value = percent; the last progress before a good end is ReadyForTerminate. The
    /// end: EventFinished. The events come on the link's receive thread (or the caller's).
    /// </summary>
    public class GwTransfer
    {
        private const string constClass = "GwTransfer";

        // phases of the project download and the read back not in FirmwareDownloadProgressEvent.Phase
        public const string constPhaseGetConfig = "GetConfig";
        public const string constPhaseDownloadStart = "DownloadStart";
        public const string constPhaseDownloadData = "DownloadData";
        public const string constPhaseDownloadEnd = "DownloadEnd";
        public const string constPhaseReadData = "ReadData";

        /// <summary>Key of a link error's message: "{0}" the error type, "{1}" its text.</summary>
        public const string constErrorGateway = "ErrorGateway";

        public enum Job
        {
            None,
            Download,
            Firmware,
            ReadBack
        }

        /// <summary>
        /// The answer the running job waits for.
        /// </summary>
        private enum Step
        {
            None,
            Open,
            Version,
            Config,
            DownloadStart,
            DownloadData,
            DownloadEnd,
            ReadData,
            FlashPageSize,
            ErasedValue,
            FwStart,
            PageErase,
            PageData,
            PageWrite,
            FwEnd,
            Restart
        }

        private readonly object m_Lock = new object();
        private readonly MngrGwCommunication m_Comm;
        private Job m_Job = Job.None;
        private Step m_Step = Step.None;
        private GatewayProject m_Project;
        private string m_File;
        private ushort m_Version;
        private GwConfig m_Config;
        private byte[] m_Image;
        private int m_Pos;
        private int m_Total;
        private ushort m_Sum;
        private List<byte> m_Read;
        private List<BinMemory> m_HexData;
        private int m_PageSize;
        private byte m_ErasedValue;
        private List<BinMemory> m_Pages;
        private int m_PageIdx;
        private List<BinMemory> m_Blocks;
        private int m_BlockIdx;

        //----- Events
        public event EventHandler<LogEvent> MsgLog;
        public event EventHandler<ProgressEvent> EventProgress;
        public event EventHandler<GwTransferEventArgs> EventFinished;

        public GwTransfer(MngrGwCommunication _Comm)
        {
            m_Comm = _Comm;
            m_Comm.EventOpenState += (s, e) => OnOpenState(e.State);
            m_Comm.EventError += (s, e) => OnError(e);
            m_Comm.EventVersion += (s, e) => Handle(Step.Version, () => VersionRead(e.Version.Value));
            m_Comm.EventConfig += (s, e) => Handle(Step.Config, () => ConfigRead(e.Config));
            m_Comm.EventDataRead += (s, e) => Handle(Step.ReadData, () => DataRead(e.Data));
            m_Comm.EventDownloadStart += (s, e) => HandleAck(Step.DownloadStart, e.Quittung, SendBlock);
            m_Comm.EventDownloadData += (s, e) => HandleAck(Step.DownloadData, e.Quittung, SendBlock);
            m_Comm.EventDownloadEnd += (s, e) => Handle(Step.DownloadEnd, () => CompareChecksum(e.Checksumme));
            m_Comm.EventFlashPageSize += (s, e) => Handle(Step.FlashPageSize, () => PageSizeRead(e.Size));
            m_Comm.EventFlashErasedValue += (s, e) => Handle(Step.ErasedValue, () => ErasedValueRead(e.Value));
            m_Comm.EventDownloadFwStart += (s, e) => HandleAck(Step.FwStart, e.Quittung, SendPage);
            m_Comm.EventFlashPageErase += (s, e) => HandleAck(Step.PageErase, e.Quittung, SendPageBlock);
            m_Comm.EventDownloadFwData += (s, e) => HandleAck(Step.PageData, e.Quittung, SendPageBlock);
            m_Comm.EventFlashPageWrite += (s, e) => HandleAck(Step.PageWrite, e.Quittung, PageWritten);
            m_Comm.EventDownloadFwEnd += (s, e) => Handle(Step.FwEnd, () => CompareChecksum(e.Checksumme));
            m_Comm.EventGatewayRestart += (s, e) => HandleAck(Step.Restart, e.Quittung, Done);
        }

        public bool IsBusy
        {
            get { lock (m_Lock) { return m_Job != Job.None; } }
        }

        #region Event helpers

        private void ggfLog(LogLevel _Level, string _Message, string _Function)
        {
            EventHandler<LogEvent> handler = MsgLog;
            if (handler == null) return;
            handler(this, new LogEvent(_Level, _Message, constClass, _Function));
        }

        private void fireProgress(string _Phase, double _Percent)
        {
            ggfLog(LogLevel.Debug, string.Format("{0} {1:0}%", _Phase, _Percent), "Progress");
            EventHandler<ProgressEvent> handler = EventProgress;
            if (handler == null) return;
            handler(this, new ProgressEvent(ProgressEvent.ProgressState.running, _Percent, _Phase));
        }

        private void fireFinished(string _ErrorKey, object[] _ErrorArgs, byte[] _Image)
        {
            Job job = m_Job;
            m_Job = Job.None;
            m_Step = Step.None;
            ggfLog(_ErrorKey == null ? LogLevel.Info : LogLevel.Error, string.Format("{0} ended: {1} {2}", job,
                _ErrorKey ?? "ok", _ErrorArgs == null ? string.Empty : string.Join(", ", _ErrorArgs)), "Finished");
            EventHandler<GwTransferEventArgs> handler = EventFinished;
            if (handler == null) return;
            handler(this, new GwTransferEventArgs(job, _ErrorKey, _ErrorArgs, _Image));
        }

        private void Fail(string _ErrorKey, params object[] _ErrorArgs)
        {
            fireFinished(_ErrorKey, _ErrorArgs, null);
        }

        #endregion Event helpers

        #region Start

        /// <summary>Compiles _Project with the gateway's configuration and downloads it.</summary>
        public void Download(GatewayProject _Project)
        {
            Start(Job.Download, _Project, null);
        }

        /// <summary>Flashes the Intel-HEX file _File.</summary>
        public void Firmware(string _File)
        {
            Start(Job.Firmware, null, _File);
        }

        /// <summary>Reads the image; EventFinished hands it over.</summary>
        public void ReadBack()
        {
            Start(Job.ReadBack, null, null);
        }

        private void Start(Job _Job, GatewayProject _Project, string _File)
        {
            lock (m_Lock)
            {
                if (m_Job != Job.None)
                    throw new InvalidOperationException(string.Format("{0} is running", m_Job));
                m_Job = _Job;
                m_Project = _Project;
                m_File = _File;
                fireProgress(FirmwareDownloadProgressEvent.Phase.OpenPort.ToString(), 0);
                if (m_Comm.OpenState == GwOpenState.Open)
                {
                    Opened();
                    return;
                }
                m_Step = Step.Open;
                m_Comm.Open();
            }
        }

        #endregion Start

        #region Link events

        /// <summary>
        /// Runs _Next when the job waits for _Step; an exception ends the job.
        /// </summary>
        private void Handle(Step _Step, Action _Next)
        {
            lock (m_Lock)
            {
                if (m_Job == Job.None || m_Step != _Step) return;
                try
                {
                    _Next();
                }
                catch (Exception ex)
                {
                    ggfLog(LogLevel.Error, ex.ToString(), "Handle");
                    if (m_Job != Job.None)
                        Fail(constErrorGateway, GwEventError.ErrorTyp.Exeption, ex.Message);
                }
            }
        }

        private void HandleAck(Step _Step, byte _Quittung, Action _Next)
        {
            Handle(_Step, () =>
            {
                if (_Quittung == GwDefines.constACK)
                    _Next();
                else
                    Fail(constErrorGateway, GwEventError.ErrorTyp.Nack, string.Format("NACK to {0}", _Step));
            });
        }

        private void OnOpenState(GwOpenState _State)
        {
            lock (m_Lock)
            {
                if (m_Job == Job.None) return;
                if (_State == GwOpenState.Open && m_Step == Step.Open)
                    Handle(Step.Open, Opened);
                else if (_State == GwOpenState.Closed || _State == GwOpenState.Error)
                    Fail(constErrorGateway, GwEventError.ErrorTyp.NotOpen, string.Format("link {0}", _State));
            }
        }

        private void OnError(GwEventError _Error)
        {
            lock (m_Lock)
            {
                if (m_Job == Job.None) return;
                Fail(constErrorGateway, _Error.Typ, _Error.Msg);
            }
        }

        #endregion Link events

        #region Sequences

        /// <summary>
        /// Sets the answer awaited, reports the phase and sends the request.
        /// </summary>
        private void Request(Step _Step, string _Phase, double _Percent, Action _Send)
        {
            m_Step = _Step;
            fireProgress(_Phase, _Percent);
            _Send();
        }

        private static double Percent(int _Done, int _Total)
        {
            return _Total <= 0 ? 100 : 100.0 * _Done / _Total;
        }

        private void Opened()
        {
            if (m_Job == Job.ReadBack)
                Request(Step.Config, constPhaseGetConfig, 0, m_Comm.GetConfig);
            else
                Request(Step.Version, FirmwareDownloadProgressEvent.Phase.GetVersion.ToString(), 0, m_Comm.GetVersion);
        }

        private void VersionRead(ushort _Version)
        {
            m_Version = _Version;
            ggfLog(LogLevel.Info, string.Format("gateway version 0x{0:X4}", _Version), "VersionRead");
            if (m_Job == Job.Download)
            {
                Request(Step.Config, constPhaseGetConfig, 0, m_Comm.GetConfig);
                return;
            }
            fireProgress(FirmwareDownloadProgressEvent.Phase.LoadingFirmware.ToString(), 0);
            if (!new IntelHex().ReadFromFile(m_File, out m_HexData) || m_HexData.Count == 0)
            {
                Fail("ErrorFirmwareFile", m_File);
                return;
            }
            fireProgress(FirmwareDownloadProgressEvent.Phase.CheckingVersion.ToString(), 0);
            Match match = Regex.Match(Path.GetFileName(m_File), @"(\d+)v(\d+)", RegexOptions.IgnoreCase);
            int major = _Version >> 8;
            if (!match.Success || int.Parse(match.Groups[1].Value) != major)
            {
                GwEventError.ErrorTyp typ = major == 9 ? GwEventError.ErrorTyp.NotFirmware9v5
                    : major == 4 ? GwEventError.ErrorTyp.NotFirmeare4v0 : GwEventError.ErrorTyp.WrongFirmware;
                Fail("ErrorFirmwareVersion", Path.GetFileName(m_File), string.Format("{0}v{1}", major, _Version & 0xFF), typ);
                return;
            }
            Request(Step.FlashPageSize, FirmwareDownloadProgressEvent.Phase.GetFlashPageSize.ToString(), 0, m_Comm.GetFlashPageSize);
        }

        private void ConfigRead(GwConfig _Config)
        {
            m_Config = _Config;
            m_Pos = 0;
            if (m_Job == Job.ReadBack)
            {
                m_Read = new List<byte>();
                m_Total = _Config.PromEnd - _Config.PromStart + 1;
                ReadNext();
                return;
            }
            CompilerStandardGateway compiler = new CompilerStandardGateway();
            compiler.Log += (s, e) => ggfLog(e.Level, e.Message, e.Function);
            if (!compiler.Compile(m_Project, _Config))
            {
                Fail(compiler.ErrorKey, compiler.ErrorArgs);
                return;
            }
            m_Image = compiler.Image;
            m_Sum = GwFrame.Sum16(0, m_Image);
            Request(Step.DownloadStart, constPhaseDownloadStart, 0, m_Comm.DownloadStart);
        }

        private void SendBlock()
        {
            if (m_Pos >= m_Image.Length)
            {
                Request(Step.DownloadEnd, constPhaseDownloadEnd, 100, m_Comm.DownloadEnd);
                return;
            }
            byte[] block = new byte[Math.Min(GwDefines.constMaxDataBlock, m_Image.Length - m_Pos)];
            Array.Copy(m_Image, m_Pos, block, 0, block.Length);
            int address = m_Config.PromStart + m_Pos;
            double percent = Percent(m_Pos, m_Image.Length);
            m_Pos += block.Length;
            Request(Step.DownloadData, constPhaseDownloadData, percent, () => m_Comm.DownloadData(address, block));
        }

        private void CompareChecksum(ushort _Checksum)
        {
            if (_Checksum != m_Sum)
            {
                Fail("ErrorChecksum", _Checksum, m_Sum);
                return;
            }
            if (m_Job == Job.Firmware)
                fireProgress(FirmwareDownloadProgressEvent.Phase.DownloadFinished.ToString(), 100);
            Request(Step.Restart, FirmwareDownloadProgressEvent.Phase.RestartGateway.ToString(), 100, m_Comm.GatewayReset);
        }

        private void ReadNext()
        {
            if (m_Read.Count >= m_Total)
            {
                Done();
                return;
            }
            int length = Math.Min(GwDefines.constMaxDataBlock, m_Total - m_Read.Count);
            int address = m_Config.PromStart + m_Read.Count;
            Request(Step.ReadData, constPhaseReadData, Percent(m_Read.Count, m_Total), () => m_Comm.ReadData(address, length));
        }

        private int ReadWord(int _Addr)
        {
            return m_Read[_Addr] | (m_Read[_Addr + 1] << 8);
        }

        private void DataRead(byte[] _Data)
        {
            bool sizeKnown = m_Read.Count >= CompilerStandardGateway.const_dwAddrImageSize + 2;
            m_Read.AddRange(_Data);
            if (!sizeKnown && m_Read.Count >= CompilerStandardGateway.const_dwAddrImageSize + 2)
            {
                // the image's own size, or only the header when it holds no project
                int size = ReadWord(CompilerStandardGateway.const_dwAddrImageSize);
                bool magic = ReadWord(DefinesStandardGateway.const_dwAddrMagicWord) == DefinesStandardGateway.const_wMagic;
                m_Total = magic ? Math.Min(m_Total, size) : m_Read.Count;
            }
            if (m_Read.Count > m_Total)
                m_Read.RemoveRange(m_Total, m_Read.Count - m_Total);
            ReadNext();
        }

        private void PageSizeRead(int _Size)
        {
            m_PageSize = _Size;
            Request(Step.ErasedValue, FirmwareDownloadProgressEvent.Phase.GetErasedValue.ToString(), 0, m_Comm.GetFlashErasedValue);
        }

        private void ErasedValueRead(byte _Value)
        {
            m_ErasedValue = _Value;
            if (!new IntelHex().BuildFlashPages(m_HexData, m_PageSize, m_ErasedValue, out m_Pages))
            {
                Fail("ErrorFlashPageSize", m_PageSize);
                return;
            }
            m_Sum = 0;
            foreach (BinMemory page in m_Pages)
                m_Sum = GwFrame.Sum16(m_Sum, page.Data);
            m_PageIdx = 0;
            Request(Step.FwStart, FirmwareDownloadProgressEvent.Phase.FirmwareDownloadStart.ToString(), 0, m_Comm.DownloadFwStart);
        }

        private void SendPage()
        {
            if (m_PageIdx >= m_Pages.Count)
            {
                Request(Step.FwEnd, FirmwareDownloadProgressEvent.Phase.FirmwareDownloadEnd.ToString(), 100, m_Comm.DownloadFwEnd);
                return;
            }
            BinMemory page = m_Pages[m_PageIdx];
            new IntelHex().BuildDownloadBlocks(page, Math.Min(GwDefines.constMaxDataBlock, m_PageSize), m_PageSize, m_ErasedValue, out m_Blocks);
            m_BlockIdx = 0;
            Request(Step.PageErase, FirmwareDownloadProgressEvent.Phase.FlashPageErase.ToString(), Percent(m_PageIdx, m_Pages.Count), () => m_Comm.FlashPageErase(page.Address));
        }

        private void SendPageBlock()
        {
            double percent = Percent(m_PageIdx, m_Pages.Count);
            if (m_BlockIdx >= m_Blocks.Count)
            {
                int address = m_Pages[m_PageIdx].Address;
                Request(Step.PageWrite, FirmwareDownloadProgressEvent.Phase.FlashPageWrite.ToString(), percent, () => m_Comm.FlashPageWrite(address));
                return;
            }
            BinMemory block = m_Blocks[m_BlockIdx++];
            Request(Step.PageData, FirmwareDownloadProgressEvent.Phase.FlashPageData.ToString(), percent, () => m_Comm.FlashPageData(block.Address, block.Data));
        }

        private void PageWritten()
        {
            m_PageIdx++;
            SendPage();
        }

        private void Done()
        {
            fireProgress(FirmwareDownloadProgressEvent.Phase.ReadyForTerminate.ToString(), 100);
            fireFinished(null, null, m_Job == Job.ReadBack ? m_Read.ToArray() : null);
        }

        #endregion Sequences
    }
}
