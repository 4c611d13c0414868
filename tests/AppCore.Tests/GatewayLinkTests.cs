/*
 * Tests MngrGwCommunication's request and reply handling over Ethernet against a
 * GatewayDeviceServer on the loopback address, which can be told to ignore, corrupt or shorten its
 * next replies. Every event the link raises goes into one blocking queue. Next checks the kind and
 * order of events, and AssertNoMoreEvents checks for a short silence at the end. Further tests
 * cover open failures on Ethernet and RS232, DebugGateway forwarding only its own answers, and the
 * diagnose window showing monitor blocks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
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
    /// MngrGwCommunication over the TCP tunnel against the gateway stand-in on 127.0.0.1.
    /// </summary>
    public class GatewayLinkTests : IDisposable
    {
        /// <summary>
        /// Milliseconds any single wait may take before the test fails.
        /// </summary>
        private const int constWait = 5000;
        private readonly GatewayDeviceServer m_Device;
        private readonly MngrGwCommunication m_Comm;
        /// <summary>
        /// Filled from the link's event threads and taken in arrival order by Next.
        /// </summary>
        private readonly BlockingCollection<EventArgs> m_Events = new BlockingCollection<EventArgs>();
        private readonly List<string> m_Log = new List<string>();

        public GatewayLinkTests()
        {
            // Port 0 lets the system pick a free port, and Port gives the one chosen once the
            // server has started.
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
            comm.EventOpenState += (s, e) => m_Events.Add(e);
            comm.EventError += (s, e) => m_Events.Add(e);
            comm.EventVersion += (s, e) => m_Events.Add(e);
            comm.EventConfig += (s, e) => m_Events.Add(e);
            comm.EventDownloadStart += (s, e) => m_Events.Add(e);
            comm.EventGatewayRestart += (s, e) => m_Events.Add(e);
            // Log lines can arrive on another thread, hence the lock.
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
            // Fails after constWait ms without an event, or if the next event has another type;
            // events are never skipped.
            Assert.True(m_Events.TryTake(out e, constWait), "no event " + typeof(T).Name);
            return Assert.IsType<T>(e);
        }

        private void AssertNoMoreEvents()
        {
            EventArgs e;
            // Waits 200 ms, and any event arriving in that time fails the test.
            Assert.False(m_Events.TryTake(out e, 200), "unexpected event " + e);
        }

        private void OpenLink()
        {
            // Opening reports two events, InProgress and then Open.
            m_Comm.Open();
            Assert.Equal(GwOpenState.InProgress, Next<GwEventOpenState>().State);
            Assert.Equal(GwOpenState.Open, Next<GwEventOpenState>().State);
            Assert.Equal(GwOpenState.Open, m_Comm.OpenState);
            // the stand-in takes the connection on its own thread
            SpinWait.SpinUntil(() => m_Device.IsClientConnected, constWait);
            Assert.True(m_Device.IsClientConnected);
        }

        [Fact]
        public void NoAnswerEndsInATimeoutAndTheNextRequestGoesOn()
        {
            OpenLink();
            // The server drops the next request, so GetVersion gets no reply.
            m_Device.IgnoreRequests(1);
            DateTime start = DateTime.Now;
            m_Comm.GetVersion();
            m_Comm.GetConfig(); // queued behind the unanswered request
            GwEventError error = Next<GwEventError>();
            Assert.Equal(GwEventError.ErrorTyp.Timeout, error.Typ);
            double elapsed = (DateTime.Now - start).TotalMilliseconds;
            // Measured from the request, the timeout may come no more than 100 ms before
            // ReplyTimeout and up to 2 s after it, to allow for scheduling.
            Assert.InRange(elapsed, m_Comm.ReplyTimeout - 100, m_Comm.ReplyTimeout + 2000);
            // The queued GetConfig is sent after the timeout and answered normally.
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
            // A corrupt reply is reported as Nack, and so is a short one below.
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
            // The reset waits only for an acknowledgement, so a corrupt one arrives as the restart
            // event carrying NACK rather than as an error event.
            Assert.Equal(GwDefines.constNACK, Next<GwEventGatewayRestart>().Quittung);

            // A clean request afterwards gets its version, so the receiver has recovered from the
            // bad frames.
            m_Comm.GetVersion();
            Assert.Equal(0x0905, Next<GwEventVersion>().Version.Value);
            AssertNoMoreEvents();
        }

        [Fact]
        public void NothingListeningIsAnOpenError()
        {
            // Stops the server but reuses its port, so nothing listens there.
            int port = m_Device.Port;
            m_Device.Stop();
            MngrGwCommunication comm = NewComm(port);
            comm.Open();
            Assert.Equal(GwOpenState.InProgress, Next<GwEventOpenState>().State);
            Assert.Equal(GwEventError.ErrorTyp.NotOpen, Next<GwEventError>().Typ);
            Assert.Equal(GwOpenState.Error, Next<GwEventOpenState>().State);
            Assert.Equal(GwOpenState.Error, comm.OpenState);
            // A request on a link in the Error state fails with NotOpen.
            comm.GetVersion();
            Assert.Equal(GwEventError.ErrorTyp.NotOpen, Next<GwEventError>().Typ);
            // Close from Error still reports Closed.
            comm.Close();
            Assert.Equal(GwOpenState.Closed, Next<GwEventOpenState>().State);
        }

        [Fact]
        public void SerialPortThatCannotOpenIsAnOpenError()
        {
            // The port does not matter, because the interface is switched to RS232.
            MngrGwCommunication comm = NewComm(0);
            comm.Interface = AppInterface.RS232;
            comm.PcRS232.PortName = "/dev/no-such-port";
            comm.Open();
            Assert.Equal(GwOpenState.InProgress, Next<GwEventOpenState>().State);
            GwEventError error = Next<GwEventError>();
            Assert.Equal(GwEventError.ErrorTyp.Exeption, error.Typ);
            // The message names the interface and the port.
            Assert.Contains("RS232 /dev/no-such-port", error.Msg);
            Assert.Equal(GwOpenState.Error, Next<GwEventOpenState>().State);
            comm.Close();
            Assert.Equal(GwOpenState.Closed, Next<GwEventOpenState>().State);
        }

        [Fact]
        public void DebugGatewayForwardsOnlyTheAnswerToItsOwnRequest()
        {
            // DebugGateway sends through the same m_Comm, and the test's direct calls on m_Comm
            // stand for another caller.
            DebugGateway debug = new DebugGateway(m_Comm);
            BlockingCollection<EventArgs> got = new BlockingCollection<EventArgs>();
            debug.GwVersion += (s, e) => got.Add(e);
            debug.GwGatewayRestart += (s, e) => got.Add(e);

            // after each own answer, the version and restart of another's request (a download's)
            // are not forwarded; the configuration's answer comes after them
            debug.GetVersion(); // opens first
            EventArgs e1;
            Assert.True(got.TryTake(out e1, constWait));
            Assert.Equal(0x0905, Assert.IsType<GwEventVersion>(e1).Version.Value);
            // The config answer follows the version answer on the same link, so waiting for it
            // ensures that version has passed DebugGateway before got is checked.
            m_Comm.GetVersion();
            m_Comm.GetConfig();
            Assert.True(SpinWait.SpinUntil(() => m_Events.OfType<GwEventConfig>().Any(), constWait));

            debug.GatewayRestart();
            Assert.True(got.TryTake(out e1, constWait));
            Assert.Equal(GwDefines.constACK, Assert.IsType<GwEventGatewayRestart>(e1).Quittung);
            m_Comm.GatewayReset();
            m_Comm.GetConfig();
            Assert.True(SpinWait.SpinUntil(() => m_Events.OfType<GwEventConfig>().Count() == 2, constWait));
            // Nothing beyond the two answers to DebugGateway's own requests was forwarded.
            Assert.Equal(0, got.Count);
        }

        /// <summary>
        /// Pumps messages so the form can process what the link posts to it, stopping after
        /// constWait ms.
        /// </summary>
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
            // The diagnose window switches m_Comm into diagnose mode and opens the link itself.
            using (FormDiagnose form = new FormDiagnose(language, m_Comm, KNXGrpNotification.dreistufig))
            {
                form.Show();
                Assert.True(m_Comm.DiagnoseMode);
                PumpUntil(() => m_Comm.OpenState == GwOpenState.Open && m_Device.IsClientConnected);
                Assert.Equal(GwOpenState.Open, m_Comm.OpenState);

                // split in two pieces, as a stream may deliver it
                string block = GatewayDeviceServer.DiagnoseKnxBlock(0x1203, 0x0A05, "01", 1);
                // The first 30 characters end in the middle of the block, and the rest plus a
                // transmit block come 50 ms later, so the window must join pieces across reads.
                Assert.True(m_Device.SendDiagnose(block.Substring(0, 30)));
                Thread.Sleep(50);
                Assert.True(m_Device.SendDiagnose(block.Substring(30) + GatewayDeviceServer.DiagnoseTransmitBlock("Licht an")));
                PumpUntil(() => form.ProtocolText.Contains("GW->Host"));

                string text = form.ProtocolText;
                // Device 0x1203 reads 1.2.3, and address 0x0A05 reads 1/2/5 in the three-level
                // notation given to the form.
                Assert.Contains("KNX->GW:  Device:1.2.3 Addr:1/2/5 Value:01", text);
                Assert.Contains("GW->Host: String: <STX>Licht an<ETX>", text);
                Assert.Contains("Link: Open", text);
                // Only the decoded line appears in the protocol, not the RECEIVE KNX text.
                Assert.DoesNotContain("RECEIVE KNX", text);
                form.Close();
            }
            // Closing the form ends diagnose mode but keeps the link open.
            Assert.False(m_Comm.DiagnoseMode);
            Assert.Equal(GwOpenState.Open, m_Comm.OpenState);
        }
    }
}
