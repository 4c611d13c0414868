using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppCore.Debug;
using AppCore.Forms;
using AppCore.Gateway;
using AppLanguage;
using GatewayDevice;
using GwBaseDefines;
using Xunit;

namespace AppCore.Tests
{
    /// <summary>
    /// Frames of the gateway protocol, without a link.
    /// </summary>
    public class GatewayFrameTests
    {
        private static List<EventArgs> Decode(GwRxMessage _Rx, byte[] _Data)
        {
            List<EventArgs> events = new List<EventArgs>();
            _Rx.MsgQuittung += (s, e) => events.Add(e);
            _Rx.MsgVersion += (s, e) => events.Add(e);
            _Rx.MsgConfig += (s, e) => events.Add(e);
            _Rx.MsgDataRead += (s, e) => events.Add(e);
            _Rx.Add(_Data, _Data.Length);
            return events;
        }

        [Fact]
        public void BuildsTheFrameTheReceiverDecodes()
        {
            byte[] frame = GwFrame.Build(GwProtocolMode.GwProtocolAscii, GwDefines.constVersion, 0x09, 0x05);
            Assert.Equal(new byte[] { 0x02 }.Concat(System.Text.Encoding.ASCII.GetBytes("010905F0")).Concat(new byte[] { 0x0D }), frame);

            List<EventArgs> events = Decode(new GwRxMessage(), frame);
            GwRxMsgVersion version = Assert.IsType<GwRxMsgVersion>(Assert.Single(events));
            Assert.Equal(0x0905, version.Version.Value);

            byte[] bin;
            Assert.True(GwFrame.Decode(GwProtocolMode.GwProtocolAscii, frame.Skip(1).Take(frame.Length - 2).ToList(), out bin));
            Assert.Equal(new byte[] { 0x01, 0x09, 0x05, 0xF0 }, bin);
            // Crestron: the byte sum comes to 0xA4 instead
            byte[] crestron = GwFrame.Build(GwProtocolMode.Crestron, GwDefines.constVersion, 0x09, 0x05);
            Assert.False(GwFrame.Decode(GwProtocolMode.GwProtocolAscii, crestron.Skip(1).Take(crestron.Length - 2).ToList(), out bin));
            GwRxMessage rx = new GwRxMessage { Mode = GwProtocolMode.Crestron };
            Assert.IsType<GwRxMsgVersion>(Assert.Single(Decode(rx, crestron)));
        }

        [Fact]
        public void ShortOrCorruptFramesAreNackAndTheReceiverGoesOn()
        {
            GwRxMessage rx = new GwRxMessage();
            byte[] shortVersion = GwFrame.Build(GwProtocolMode.GwProtocolAscii, GwDefines.constVersion);
            byte[] shortConfig = GwFrame.Build(GwProtocolMode.GwProtocolAscii, GwDefines.constGetConfig, 1, 2, 3);
            byte[] corrupt = GwFrame.Build(GwProtocolMode.GwProtocolAscii, GwDefines.constVersion, 0x09, 0x05);
            corrupt[corrupt.Length - 2] = (byte)'1';
            byte[] good = GwFrame.Build(GwProtocolMode.GwProtocolAscii, GwDefines.constReadData, 7, 8);
            byte[] all = shortVersion.Concat(shortConfig).Concat(corrupt).Concat(good).ToArray();

            List<EventArgs> events = Decode(rx, all);
            Assert.Equal(4, events.Count);
            for (int i = 0; i < 3; i++)
                Assert.Equal(GwDefines.constNACK, Assert.IsType<GwRxMsgQuittung>(events[i]).Quittung);
            Assert.Equal(new byte[] { 7, 8 }, Assert.IsType<GwRxMsgDataRead>(events[3]).Data);
        }

        [Fact]
        public void Sum16AddsBlockAfterBlock()
        {
            ushort sum = GwFrame.Sum16(0, new byte[] { 0xFF, 0xFF });
            sum = GwFrame.Sum16(sum, new byte[] { 0x10, 0x20, 0x30 }, 1, 2);
            Assert.Equal(0xFF + 0xFF + 0x20 + 0x30, sum);
            Assert.Equal(0x0000, GwFrame.Sum16(0xFFFF, new byte[] { 1 }));
        }
    }

    /// <summary>
    /// MngrGwCommunication over the TCP tunnel against the gateway stand-in on 127.0.0.1.
    /// </summary>
    public class GatewayLinkTests : IDisposable
    {
        private const int constWait = 5000;
        private readonly GatewayDeviceServer m_Device;
        private readonly MngrGwCommunication m_Comm;
        private readonly BlockingCollection<EventArgs> m_Events = new BlockingCollection<EventArgs>();
        private readonly List<string> m_Log = new List<string>();

        public GatewayLinkTests()
        {
            m_Device = new GatewayDeviceServer(0);
            m_Device.Start();
            m_Comm = NewComm(m_Device.Port);
        }

        private MngrGwCommunication NewComm(int _Port)
        {
            MngrGwCommunication comm = new MngrGwCommunication();
            comm.Interface = AppInterface.Ethernet;
            comm.PcEthernet.Address = "127.0.0.1";
            comm.PcEthernet.Port = _Port;
            comm.ReplyTimeout = 1000;
            comm.EventOpenState += (s, e) => m_Events.Add(e);
            comm.EventError += (s, e) => m_Events.Add(e);
            comm.EventVersion += (s, e) => m_Events.Add(e);
            comm.EventConfig += (s, e) => m_Events.Add(e);
            comm.EventDataRead += (s, e) => m_Events.Add(e);
            comm.EventDownloadStart += (s, e) => m_Events.Add(e);
            comm.EventDownloadData += (s, e) => m_Events.Add(e);
            comm.EventDownloadEnd += (s, e) => m_Events.Add(e);
            comm.EventDownloadFwStart += (s, e) => m_Events.Add(e);
            comm.EventDownloadFwData += (s, e) => m_Events.Add(e);
            comm.EventDownloadFwEnd += (s, e) => m_Events.Add(e);
            comm.EventFlashPageSize += (s, e) => m_Events.Add(e);
            comm.EventFlashErasedValue += (s, e) => m_Events.Add(e);
            comm.EventFlashPageErase += (s, e) => m_Events.Add(e);
            comm.EventFlashPageWrite += (s, e) => m_Events.Add(e);
            comm.EventGatewayRestart += (s, e) => m_Events.Add(e);
            comm.EventDiagnose += (s, e) => m_Events.Add(e);
            comm.MsgLog += (s, e) => { lock (m_Log) m_Log.Add(e.Message); };
            return comm;
        }

        public void Dispose()
        {
            m_Comm.Close();
            m_Device.Stop();
        }

        /// <summary>
        /// The next event; it must be a T.
        /// </summary>
        private T Next<T>() where T : EventArgs
        {
            EventArgs e;
            Assert.True(m_Events.TryTake(out e, constWait), "no event " + typeof(T).Name);
            return Assert.IsType<T>(e);
        }

        private void AssertNoMoreEvents()
        {
            EventArgs e;
            Assert.False(m_Events.TryTake(out e, 200), "unexpected event " + e);
        }

        private void OpenLink()
        {
            m_Comm.Open();
            Assert.Equal(GwOpenState.InProgress, Next<GwEventOpenState>().State);
            Assert.Equal(GwOpenState.Open, Next<GwEventOpenState>().State);
            Assert.Equal(GwOpenState.Open, m_Comm.OpenState);
            // the stand-in takes the connection on its own thread
            SpinWait.SpinUntil(() => m_Device.IsClientConnected, constWait);
            Assert.True(m_Device.IsClientConnected);
        }

        private static Thread WatcherThread(MngrGwCommunication _Comm)
        {
            object session = typeof(MngrGwCommunication).GetField("m_Session", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Comm);
            object device = session.GetType().GetField("Device").GetValue(session);
            object port = device.GetType().GetField("m_XPortTCPPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(device);
            return (Thread)port.GetType().GetField("m_ThreadWatchRx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(port);
        }

        [Fact]
        public void OpenVersionRestartClose()
        {
            OpenLink();
            Thread watcher = WatcherThread(m_Comm);
            Assert.True(watcher.IsAlive);

            m_Comm.GetVersion();
            Assert.Equal(0x0905, Next<GwEventVersion>().Version.Value);

            m_Comm.GatewayReset();
            Assert.Equal(GwDefines.constACK, Next<GwEventGatewayRestart>().Quittung);
            Assert.Equal(1, m_Device.RestartCount);

            m_Comm.GetConfig();
            GwConfig config = Next<GwEventConfig>().Config;
            Assert.Equal(0x0000, config.PromStart);
            Assert.Equal(0xBFFF, config.PromEnd);
            Assert.Equal(0xC000, config.RamStart);
            Assert.Equal(0xFFFF, config.RamEnd);

            m_Comm.Close();
            Assert.Equal(GwOpenState.Closed, Next<GwEventOpenState>().State);
            Assert.Equal(GwOpenState.Closed, m_Comm.OpenState);
            // the TCP port's foreground thread ends, so the program can exit
            Assert.True(watcher.Join(1000), "XPortTCPPort thread still runs");
            AssertNoMoreEvents();
            Assert.Equal(new byte[] { GwDefines.constVersion, GwDefines.constReset, GwDefines.constGetConfig }, m_Device.Commands);

            // a request while closed is an error, not a hang
            m_Comm.GetVersion();
            Assert.Equal(GwEventError.ErrorTyp.NotOpen, Next<GwEventError>().Typ);

            // and it opens again
            OpenLink();
            m_Comm.GetVersion();
            Assert.Equal(0x0905, Next<GwEventVersion>().Version.Value);
        }

        [Fact]
        public void DownloadReadBackAndChecksum()
        {
            OpenLink();
            byte[] image = new byte[300];
            for (int i = 0; i < image.Length; i++) image[i] = (byte)(i * 7);
            ushort expected = GwFrame.Sum16(0, image);

            m_Comm.DownloadStart();
            Assert.Equal(GwDefines.constACK, Next<GwEventDownloadStart>().Quittung);
            m_Comm.DownloadData(0x100, image.Take(256).ToArray());
            Assert.Equal(GwDefines.constACK, Next<GwEventDownloadData>().Quittung);
            m_Comm.DownloadData(0x200, image.Skip(256).ToArray());
            Assert.Equal(GwDefines.constACK, Next<GwEventDownloadData>().Quittung);
            // outside the PROM range: refused
            m_Comm.DownloadData(0xC000, new byte[] { 1 });
            Assert.Equal(GwDefines.constNACK, Next<GwEventDownloadData>().Quittung);
            m_Comm.DownloadEnd();
            Assert.Equal(expected, Next<GwEventDownloadEnd>().Checksumme);

            m_Comm.ReadData(0x100, 256);
            Assert.Equal(image.Take(256).ToArray(), Next<GwEventDataRead>().Data);
            m_Comm.ReadData(0x200, 44);
            Assert.Equal(image.Skip(256).ToArray(), Next<GwEventDataRead>().Data);
            m_Comm.GetConfig();
            Assert.Equal(expected, Next<GwEventConfig>().Config.Checksum);

            // ReadData refused (outside the memory) -> error Nack
            m_Comm.ReadData(0xFFFF, 2);
            Assert.Equal(GwEventError.ErrorTyp.Nack, Next<GwEventError>().Typ);
            Assert.Throws<ArgumentOutOfRangeException>(() => m_Comm.ReadData(0, GwDefines.constMaxDataBlock + 1));
        }

        [Fact]
        public void FirmwarePagesAndChecksum()
        {
            OpenLink();
            m_Comm.GetFlashPageSize();
            int pageSize = Next<GwEventFlashPageSize>().Size;
            Assert.Equal(256, pageSize);
            m_Comm.GetFlashErasedValue();
            Assert.Equal(0xFF, Next<GwEventFlashErasedValue>().Value);

            m_Comm.DownloadFwStart();
            Assert.Equal(GwDefines.constACK, Next<GwEventDownloadFwStart>().Quittung);
            m_Comm.FlashPageErase(0x400);
            Assert.Equal(GwDefines.constACK, Next<GwEventFlashPageErase>().Quittung);
            m_Comm.FlashPageData(0x10, new byte[] { 1, 2, 3 });
            Assert.Equal(GwDefines.constACK, Next<GwEventDownloadFwData>().Quittung);
            m_Comm.FlashPageWrite(0x400);
            Assert.Equal(GwDefines.constACK, Next<GwEventFlashPageWrite>().Quittung);
            // not a page address
            m_Comm.FlashPageErase(0x401);
            Assert.Equal(GwDefines.constNACK, Next<GwEventFlashPageErase>().Quittung);
            m_Comm.DownloadFwEnd();

            byte[] page = Enumerable.Repeat((byte)0xFF, 256).ToArray();
            page[0x10] = 1; page[0x11] = 2; page[0x12] = 3;
            Assert.Equal(GwFrame.Sum16(0, page), Next<GwEventDownloadFwEnd>().Checksumme);
            Assert.Equal(page, m_Device.FlashPage(0x400));
        }

        [Fact]
        public void NoAnswerEndsInATimeoutAndTheNextRequestGoesOn()
        {
            OpenLink();
            m_Device.IgnoreRequests(1);
            DateTime start = DateTime.Now;
            m_Comm.GetVersion();
            m_Comm.GetConfig(); // queued behind the unanswered request
            GwEventError error = Next<GwEventError>();
            Assert.Equal(GwEventError.ErrorTyp.Timeout, error.Typ);
            double elapsed = (DateTime.Now - start).TotalMilliseconds;
            Assert.InRange(elapsed, 900, 3000);
            Assert.IsType<GwEventConfig>(Next<GwEventConfig>());

            // an ACK-only request with no answer: timeout too
            m_Device.IgnoreRequests(1);
            m_Comm.DownloadStart();
            Assert.Equal(GwEventError.ErrorTyp.Timeout, Next<GwEventError>().Typ);
            AssertNoMoreEvents();
        }

        [Fact]
        public void CorruptOrShortReplyIsNackAndTheReceiverGoesOn()
        {
            OpenLink();
            m_Device.CorruptReplies(1);
            m_Comm.GetVersion();
            GwEventError error = Next<GwEventError>();
            Assert.Equal(GwEventError.ErrorTyp.Nack, error.Typ);

            m_Device.ShortReplies(1);
            m_Comm.GetVersion();
            Assert.Equal(GwEventError.ErrorTyp.Nack, Next<GwEventError>().Typ);

            // a corrupt frame in place of the ACK: the restart is reported with NACK
            m_Device.CorruptReplies(1);
            m_Comm.GatewayReset();
            Assert.Equal(GwDefines.constNACK, Next<GwEventGatewayRestart>().Quittung);

            m_Comm.GetVersion();
            Assert.Equal(0x0905, Next<GwEventVersion>().Version.Value);
            AssertNoMoreEvents();
        }

        [Fact]
        public void NothingListeningIsAnOpenError()
        {
            int port = m_Device.Port;
            m_Device.Stop();
            MngrGwCommunication comm = NewComm(port);
            comm.Open();
            Assert.Equal(GwOpenState.InProgress, Next<GwEventOpenState>().State);
            Assert.Equal(GwEventError.ErrorTyp.NotOpen, Next<GwEventError>().Typ);
            Assert.Equal(GwOpenState.Error, Next<GwEventOpenState>().State);
            Assert.Equal(GwOpenState.Error, comm.OpenState);
            comm.GetVersion();
            Assert.Equal(GwEventError.ErrorTyp.NotOpen, Next<GwEventError>().Typ);
            comm.Close();
            Assert.Equal(GwOpenState.Closed, Next<GwEventOpenState>().State);
        }

        [Fact]
        public void SerialPortThatCannotOpenIsAnOpenError()
        {
            MngrGwCommunication comm = NewComm(0);
            comm.Interface = AppInterface.RS232;
            comm.PcRS232.PortName = "/dev/no-such-port";
            comm.Open();
            Assert.Equal(GwOpenState.InProgress, Next<GwEventOpenState>().State);
            GwEventError error = Next<GwEventError>();
            Assert.Equal(GwEventError.ErrorTyp.Exeption, error.Typ);
            Assert.Contains("RS232 /dev/no-such-port", error.Msg);
            Assert.Equal(GwOpenState.Error, Next<GwEventOpenState>().State);
            comm.Close();
            Assert.Equal(GwOpenState.Closed, Next<GwEventOpenState>().State);
        }

        [Fact]
        public void DiagnoseModeHandsTheBytesOnAsText()
        {
            OpenLink();
            m_Comm.DiagnoseMode = true;
            Assert.True(m_Device.SendDiagnose(GatewayDeviceServer.DiagnoseTransmitBlock("abc")));
            string text = string.Empty;
            while (!text.EndsWith("\r\n"))
                text += Next<GwEventDiagnose>().Text;
            Assert.Equal("--TRANSMIT STRING--\r\nString: \u0002abc\u0003\r\n", text);

            m_Comm.DiagnoseMode = false;
            Thread.Sleep(50);
            m_Comm.GetVersion();
            Assert.Equal(0x0905, Next<GwEventVersion>().Version.Value);
        }

        [Fact]
        public void DebugGatewayOpensAndAsksForTheVersion()
        {
            DebugGateway debug = new DebugGateway(m_Comm);
            BlockingCollection<EventArgs> got = new BlockingCollection<EventArgs>();
            debug.GwVersion += (s, e) => got.Add(e);
            debug.GwGatewayRestart += (s, e) => got.Add(e);
            debug.ErrorMsg += (s, e) => got.Add(e);

            debug.GetVersion(); // opens first
            EventArgs e1;
            Assert.True(got.TryTake(out e1, constWait));
            Assert.Equal(0x0905, Assert.IsType<GwEventVersion>(e1).Version.Value);

            debug.GatewayRestart();
            Assert.True(got.TryTake(out e1, constWait));
            Assert.Equal(GwDefines.constACK, Assert.IsType<GwEventGatewayRestart>(e1).Quittung);

            m_Device.IgnoreRequests(1);
            debug.GetVersion();
            Assert.True(got.TryTake(out e1, constWait));
            Assert.Equal(GwEventError.ErrorTyp.Timeout, Assert.IsType<GwEventError>(e1).Typ);

            debug.Close();
            Assert.Equal(GwOpenState.Closed, m_Comm.OpenState);
        }

        private static void PumpUntil(Func<bool> _Done)
        {
            DateTime end = DateTime.Now.AddMilliseconds(constWait);
            while (!_Done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void MonitorShowsTheDiagnosisBlockAsItsLine()
        {
            Language language = new Language("en");
            using (FormDiagnose form = new FormDiagnose(language, m_Comm, KNXGrpNotification.dreistufig))
            {
                form.Show();
                Assert.True(m_Comm.DiagnoseMode);
                PumpUntil(() => m_Comm.OpenState == GwOpenState.Open && m_Device.IsClientConnected);
                Assert.Equal(GwOpenState.Open, m_Comm.OpenState);

                // split in two pieces, as a stream may deliver it
                string block = GatewayDeviceServer.DiagnoseKnxBlock(0x1203, 0x0A05, "01", 1);
                Assert.True(m_Device.SendDiagnose(block.Substring(0, 30)));
                Thread.Sleep(50);
                Assert.True(m_Device.SendDiagnose(block.Substring(30) + GatewayDeviceServer.DiagnoseTransmitBlock("Licht an")));
                PumpUntil(() => form.ProtocolText.Contains("GW->Host"));

                string text = form.ProtocolText;
                Assert.Contains("KNX->GW:  Device:1.2.3 Addr:1/2/5 Value:01", text);
                Assert.Contains("GW->Host: String: <STX>Licht an<ETX>", text);
                Assert.Contains("Link: Open", text);
                Assert.DoesNotContain("RECEIVE KNX", text);
                form.Close();
            }
            Assert.False(m_Comm.DiagnoseMode);
            Assert.Equal(GwOpenState.Open, m_Comm.OpenState);
        }

        [Fact]
        public void MonitorUsesTheChosenNotation()
        {
            m_Comm.DiagnoseMode = true; // kept after the monitor closes
            OpenLink();
            using (FormDiagnose form = new FormDiagnose(new Language("de"), m_Comm, KNXGrpNotification.zweistufig))
            {
                form.Show();
                Assert.True(m_Device.SendDiagnose(GatewayDeviceServer.DiagnoseKnxBlock(0x1203, 0x0A05, "AB", 1)));
                PumpUntil(() => form.ProtocolText.Contains("KNX->GW"));
                Assert.Contains("Addr:1/517 Value:AB", form.ProtocolText);
                Assert.Contains("Verbindung: Open", form.ProtocolText);
                form.Close();
            }
            Assert.True(m_Comm.DiagnoseMode);
        }
    }
}
