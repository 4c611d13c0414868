/*
 * Turns the gateway's received byte stream into typed reply events. Add(byte[]) feeds the bytes
 * one at a time into a framing state machine: STX starts a frame, CR ends it, and a single ACK or
 * NACK byte is reported at once. At CR, BuildBinBuffer converts the collected ASCII hex text to
 * bytes and checks the checksum. Auswertung then dispatches on the first byte and raises the
 * matching event through the ggf helpers. The buffers and Mode are shared instance state with no
 * locking, so bytes must be fed from one thread at a time.
 */
using System;
using System.Collections.Generic;
using GwBaseDefines;

namespace AppCore.Gateway
{
    public class GwRxMessage
    {
        private const string constClass = "GwRxMessage";
        /// <summary>
        /// Stays off unless the LogDebugRxData app setting turns it on; see ReadConfig.
        /// </summary>
        private bool m_LogDebugRxData = false;

        /// <summary>
        /// The numeric value of Mode is the byte sum that BuildBinBuffer expects, so changing Mode
        /// changes which frames pass.
        /// </summary>
        public GwBaseDefines.GwProtocolMode Mode
        {
            get { return m_GwProtocolMode; }
            set { m_GwProtocolMode = value; }
        }


        /// <summary>
        /// Rebuilt by every BuildBinBuffer call; Auswertung and the Get helpers read it with a
        /// running index.
        /// </summary>
        private byte[] m_BinBuffer;
        /// <summary>
        /// Holds the characters received after STX; Add handles the framing bytes itself, so they
        /// never end up here.
        /// </summary>
        private List<byte> m_AsciiBuffer;
        private GwProtocolMode m_GwProtocolMode;
        //----- Events
        public event EventHandler<BelreRia.LogEvent> MsgLog;
        public event EventHandler<GwRxMsgError> MsgError;
        public event EventHandler<GwRxMsgQuittung> MsgQuittung;
        public event EventHandler<GwRxMsgVersion> MsgVersion;
        public event EventHandler<GwRxMsgDataRead> MsgDataRead;
        public event EventHandler<GwRxMsgDownloadEnd> MsgDownloadEnd;
        public event EventHandler<GwRxMsgConfig> MsgConfig;
        public event EventHandler<GwRxMsgFlashPageSize> MsgFlashPageSize;
        public event EventHandler<GwRxMsgFlashErasedValue> MsgFlashEraseValue;
        public event EventHandler<GwRxMsgDownloadFwEnd> MsgDownloadFwEnd;

        public GwRxMessage()
        {
            m_AsciiBuffer = new List<byte>();
            m_GwProtocolMode = GwProtocolMode.GwProtocolAscii;
            // Settings are read once, so a change to the config file affects only new instances.
            ReadConfig();
        }
        private void ReadConfig()
        {
            System.Configuration.AppSettingsReader asr = new System.Configuration.AppSettingsReader();
            try
            {
                // A missing key or a value that is not a bool throws; the exception is swallowed
                // and debug logging stays off.
                m_LogDebugRxData = (bool)asr.GetValue("LogDebugRxData", typeof(bool));
            }
            catch { }
        }
        private void ggfMsgLog(BelreRia.LogLevel _Level, string _Message, string _Function)
        {
            if (MsgLog == null) return;
            MsgLog(this, new BelreRia.LogEvent(_Level, _Message, constClass, _Function));
        }
        private void ggfLogDebugAddData(byte[] _Data, int _cbData)
        {
            // Only the first _cbData bytes are logged, each as " XX", so 0x02 0x41 gives " 02 41".
            if (!m_LogDebugRxData) return;
            string dlMsg = string.Empty;
            for (int i = 0; i < _cbData; i++)
            {
                dlMsg += string.Format(" {0:X2}", _Data[i]);
            }
            ggfMsgLog(BelreRia.LogLevel.Debug, dlMsg, "RX-Data");
        }
        private void ggfMsgError(GwError _Error)
        {
            if (MsgError == null) return;
            MsgError(this, new GwRxMsgError(_Error));
        }
        private void ggfMsgQuittung(byte _Quittung)
        {
            ggfMsgLog(BelreRia.LogLevel.Debug, string.Format("Quittung = 0x{0:X2}", _Quittung), "RX-Data");
            if (MsgQuittung == null) return;
            MsgQuittung(this, new GwRxMsgQuittung(_Quittung));
        }
        private void ggfMsgVersion(GwVersion _Version)
        {
            if (MsgVersion == null) return;
            MsgVersion(this, new GwRxMsgVersion(_Version));
        }
        private void ggfMsgDataRead(byte[] _Data)
        {
            if (MsgDataRead == null) return;
            MsgDataRead(this, new GwRxMsgDataRead(_Data));
        }
        private void ggfMsgConfig(GwConfig _Config)
        {
            if (MsgConfig == null) return;
            MsgConfig(this, new GwRxMsgConfig(_Config));
        }
        private void ggfMsgDownloadEnd(ushort _Checksum)
        {
            if (MsgDownloadEnd == null) return;
            MsgDownloadEnd(this, new GwRxMsgDownloadEnd(_Checksum));
        }
        private void ggfMsgFlashPageSize(int _Size)
        {
            if (MsgFlashPageSize == null) return;
            MsgFlashPageSize(this, new GwRxMsgFlashPageSize(_Size));
        }
        private void ggfMsgFlashEraseValue(byte _Value)
        {
            if (MsgFlashEraseValue == null) return;
            MsgFlashEraseValue(this, new GwRxMsgFlashErasedValue(_Value));
        }
        private void ggfMsgDownloadFwEnd(ushort _Checksum)
        {
            if (MsgDownloadFwEnd == null) return;
            MsgDownloadFwEnd(this, new GwRxMsgDownloadFwEnd(_Checksum));
        }
        private int HexToNibble(byte _bData)
        {
            // Maps one ASCII hex digit of either case to 0..15; any other byte throws, and
            // BuildBinBuffer catches that and treats the frame as bad.
            switch (_bData)
            {
                case 0x30: return 0x00; //zero
                case 0x31: return 0x01;
                case 0x32: return 0x02;
                case 0x33: return 0x03;
                case 0x34: return 0x04;
                case 0x35: return 0x05;
                case 0x36: return 0x06;
                case 0x37: return 0x07;
                case 0x38: return 0x08;
                case 0x39: return 0x09;
                case 0x41: return 0x0A; //"A"
                case 0x42: return 0x0B; //"B"
                case 0x43: return 0x0C; //"C"
                case 0x44: return 0x0D; //"D"
                case 0x45: return 0x0E; //"E"
                case 0x46: return 0x0F; //"F"
                case 0x61: return 0x0A; //"a"
                case 0x62: return 0x0B; //"b"
                case 0x63: return 0x0C; //"c"
                case 0x64: return 0x0D; //"d"
                case 0x65: return 0x0E; //"e"
                case 0x66: return 0x0F; //"f"
                default:
                    throw new Exception("not a hex character");
            }
        }
        /// <summary>
        /// Converts pairs of hex characters to bytes, e.g. "1A" gives (1 &lt;&lt; 4) + 10 = 0x1A.
        /// The sum of all bytes, wrapping at 256, must equal the numeric value of Mode. An odd
        /// length, a non-hex character or a wrong sum makes it return false.
        /// </summary>
        private bool BuildBinBuffer()
        {
            bool rc = false;
            try
            {
                int cbAscii = m_AsciiBuffer.Count;
                if ((cbAscii & 0x01) == 1)
                {
                    throw new Exception("odd count of characters");
                }
                // Empty text gives an empty buffer whose sum of 0 is compared with Mode;
                // Auswertung rejects it later as too short.
                int cbBin = cbAscii / 2;
                m_BinBuffer = new byte[cbBin];
                byte bChecksum = 0;
                int idx = 0;
                for (int i = 0; i < cbBin; i++)
                {
                    int highnibble = HexToNibble(m_AsciiBuffer[idx++]);
                    int lownibble = HexToNibble(m_AsciiBuffer[idx++]);
                    byte data = System.Convert.ToByte((highnibble << 4) + lownibble);
                    // Byte addition wraps modulo 256 in the default unchecked context.
                    bChecksum += data;
                    m_BinBuffer[i] = data;
                }
                if (bChecksum != System.Convert.ToByte(m_GwProtocolMode))
                {
                    throw new Exception("wrong checksum");
                }
                rc = true;
            }
            catch
            {
                rc = false;
            }

            return rc;
        }
        private byte GetByte(ref int _idxSrc)
        {
            // Returns the byte at the index and moves the index one step forward.
            return m_BinBuffer[_idxSrc++];
        }
        /// <summary>
        /// Big-endian: the bytes 0x12 0x34 give 0x1234. Auswertung checks the frame length first
        /// (MinLength), so this never reads past the buffer end.
        /// </summary>
        private ushort GetWord(ref int _idxSrc)
        {
            int highbyte = m_BinBuffer[_idxSrc++];
            int lowbyte = m_BinBuffer[_idxSrc++];
            int val = (highbyte << 8) + lowbyte;

            return System.Convert.ToUInt16(val);
        }
        private uint GetDWord(ref int _idxSrc)
        {
            // Reads two big-endian words, so 0x00 0x01 0x00 0x00 gives 0x00010000 = 65536; a high
            // word from 0x8000 up makes the int negative, but the uint cast keeps the same bits.
            int highword = (int)GetWord(ref _idxSrc);
            int lowword = (int)GetWord(ref _idxSrc);
            int val = (highword << 16) + lowword;

            return (uint)val;
        }
        /// <summary>
        /// Bytes (command, payload, checksum) a reply of this type needs at least; a shorter frame
        /// would read past the buffer.
        /// </summary>
        private static int MinLength(byte _Command)
        {
            switch (_Command)
            {
                case GwDefines.constVersion:
                case GwDefines.constDownload:
                case GwDefines.constDownloadFW:
                    // Command byte, one 16-bit word, checksum.
                    return 1 + 2 + 1;
                case GwDefines.constGetConfig:
                    // Five words in order: PromStart, PromEnd, RamStart, RamEnd, Checksum.
                    return 1 + 5 * 2 + 1;
                case GwDefines.constFlashPageSize:
                    // One 32-bit page size.
                    return 1 + 4 + 1;
                case GwDefines.constFlashEraseValue:
                    return 1 + 1 + 1;
                default:
                    // Other commands need only the command byte and the checksum; a ReadData frame
                    // of exactly 2 bytes therefore yields empty data.
                    return 2;
            }
        }
        /// <summary>
        /// Decodes one finished frame. The first byte selects the reply type and the payload
        /// follows. A rejected frame, or one too short for its type, is reported as a NACK
        /// quittung, so subscribers see it like a gateway NACK and the receiver goes on.
        /// </summary>
        private void Auswertung()
        {
            if (!BuildBinBuffer())
            {
                ggfMsgQuittung(GwDefines.constNACK);
            }
            else if (m_BinBuffer.Length == 0 || m_BinBuffer.Length < MinLength(m_BinBuffer[0]))
            {
                // The Length == 0 test comes first, so MinLength never reads index 0 of an empty
                // buffer.
                ggfMsgLog(BelreRia.LogLevel.Warning, string.Format("frame too short for its command ({0} bytes)", m_BinBuffer.Length), "Auswertung");
                ggfMsgQuittung(GwDefines.constNACK);
            }
            else
            {
                int idxSrc = 0;
                // The command byte is consumed here, so every payload read starts at index 1.
                switch (m_BinBuffer[idxSrc++])
                {
                    case GwDefines.constVersion:
                        ggfMsgVersion(new GwVersion(GetWord(ref idxSrc)));
                        break;
                    // Replies to this command and the other empty cases raise nothing; only the
                    // cases that call a ggf helper report anything.
                    case GwDefines.constWriteFlash:
                        break;
                    case GwDefines.constWriteEEProm:
                        break;
                    case GwDefines.constReadData:
                        // Drops the command byte and the trailing checksum, so a 6-byte frame
                        // gives 4 data bytes.
                        int cbData = m_BinBuffer.Length - 2;
                        byte[] Data = new byte[cbData];
                        for (int i = 0; i < Data.Length; i++)
                        {
                            Data[i] = GetByte(ref idxSrc);
                        }
                        ggfMsgDataRead(Data);
                        break;
                    case GwDefines.constForwardData:
                        break;
                    case GwDefines.constDownload:
                        ushort DlStartChecksum = GetWord(ref idxSrc);
                        ggfMsgDownloadEnd(DlStartChecksum);
                        break;
                    case GwDefines.constSetConfig:
                        break;
                    case GwDefines.constGetConfig:
                        GwConfig cfg = new GwConfig();
                        cfg.PromStart = GetWord(ref idxSrc);
                        cfg.PromEnd = GetWord(ref idxSrc);
                        cfg.RamStart = GetWord(ref idxSrc);
                        cfg.RamEnd = GetWord(ref idxSrc);
                        cfg.Checksum = GetWord(ref idxSrc);
                        ggfMsgConfig(cfg);
                        break;
                    case GwDefines.constPortSpeed:
                        break;
                    case GwDefines.constFlashPageSize:
                        int pagesize = (int)GetDWord(ref idxSrc);
                        ggfMsgFlashPageSize(pagesize);
                        break;
                    case GwDefines.constFlashEraseValue:
                        byte value = GetByte(ref idxSrc);
                        ggfMsgFlashEraseValue(value);
                        break;
                    case GwDefines.constReset:
                        break;
                    case GwDefines.constDownloadFW:
                        ushort DlFwStartChecksum = GetWord(ref idxSrc);
                        ggfMsgDownloadFwEnd(DlFwStartChecksum);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Framing step for one received byte. Control bytes are matched before the default case,
        /// so they never enter the ASCII buffer.
        /// </summary>
        private void Add(byte _bData)
        {
            switch (_bData)
            {
                case GwDefines.constSTX:
                    // A new STX throws away any unfinished frame.
                    m_AsciiBuffer.Clear();
                    break;
                case GwDefines.constNull:
                case GwDefines.constLF:
                    break;
                case GwDefines.constCR:
                    // The frame is decoded before Clear because BuildBinBuffer reads
                    // m_AsciiBuffer.
                    Auswertung();
                    m_AsciiBuffer.Clear();
                    break;
                case GwDefines.constACK:
                case GwDefines.constNACK:
                    // A bare ACK or NACK also ends any partial frame, which is dropped.
                    m_AsciiBuffer.Clear();
                    ggfMsgQuittung(_bData);
                    break;
                default:
                    m_AsciiBuffer.Add(_bData);
                    break;
            }
        }
        public void Clear()
        {
            // Drops only a partial frame; m_BinBuffer and Mode stay as they are.
            m_AsciiBuffer.Clear();
        }
        /// <summary>
        /// _cbData must not exceed _Data.Length. Bytes are handled in order, and the events fire
        /// synchronously inside this call, possibly several times per call.
        /// </summary>
        public void Add(byte[] _Data, int _cbData)
        {
            ggfLogDebugAddData(_Data, _cbData);
            for (int i = 0; i < _cbData; i++)
            {
                Add(_Data[i]);
            }
        }
    }
}
