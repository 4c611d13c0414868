using System;
using System.Collections.Generic;
using System.Threading;
using BelreRia;
using GwBaseDefines;

namespace AppCore.Gateway
{
    /// <summary>
    /// The link from the PC to the gateway: owns the PC's communication device, sends requests and
    /// turns the gateway's replies into the GwEvent… events.
    ///
    /// Link: Interface chooses the device when Open is called: RS232 -> GwDeviceSerial on
    /// PcRS232.PortName at Defines.constHostRS232Baudrate, 8N1; Ethernet -> GwDeviceTCP to
    /// PcEthernet.Address:Port (numeric IP, the XPort tunnel). Everything above the device is the
    /// same for both. Open is asynchronous: it starts the receive thread, which opens the device and
    /// reports EventOpenState InProgress, then Open, or Error (with EventError NotOpen or Exeption).
    /// The receive thread polls the device for received bytes every few milliseconds (Mono never
    /// raises SerialPort.DataReceived, and XPortTCPPort's own event only repeats while bytes remain
    /// unread), so DataReceived of the devices is not used. Close ends the receive thread, closes
    /// the device and terminates it (ends XPortTCPPort's foreground thread), then EventOpenState
    /// Closed follows.
    ///
    /// Requests (wire format in GwDefines, framing in GwFrame): the same frame as the replies:
    /// STX, upper-case hex pairs of [command][payload][checksum], CR; the checksum makes the byte
    /// sum equal the protocol mode byte (app setting "GwProtocolMode", an integer, 255 =
    /// GwProtocolAscii, the default); multi-byte fields big-endian. One request is on the wire at a
    /// time: a request made while another waits for its answer is queued and sent after that
    /// answer (or its timeout). The answer is awaited ReplyTimeout ms; none -> EventError(Timeout),
    /// and the next queued request goes out. A bare ACK/NACK is routed to the request that waits:
    /// the ACK-only requests raise their event with that Quittung byte (DownloadStart/Data,
    /// DownloadFwStart, FlashPageData -> EventDownloadFwData, FlashPageErase, FlashPageWrite,
    /// GatewayReset -> EventGatewayRestart); a NACK to a request that expects a reply frame raises
    /// EventError(Nack). A corrupt or too short reply frame counts as NACK (GwRxMessage). Reply
    /// frames raise their event (EventVersion, EventConfig, EventDataRead, EventDownloadEnd,
    /// EventFlashPageSize, EventFlashErasedValue, EventDownloadFwEnd) even when no request waits for
    /// them. A request while the link is not Open raises EventError(NotOpen) at once.
    ///
    /// Threads: the events are raised on the receive thread, except EventError(NotOpen) of a
    /// request made while closed and EventOpenState of an Open/Close call that finds the link
    /// already open/closed, which are raised on the caller's thread. Forms marshal with
    /// BeginInvoke. Handlers may call requests and Close directly.
    ///
    /// DiagnoseMode: while true, received bytes are not decoded as frames but raised as text
    /// (EventDiagnose, one char per byte) for FilterDiagnose.
    /// </summary>
    public class MngrGwCommunication
    {
        private const string constClass = "MngrGwCommunication";

        /// <summary>App setting with the protocol mode as integer (255 = GwProtocolAscii).</summary>
        public const string constKeyProtocolMode = "GwProtocolMode";
        public const int constDefaultReplyTimeout = 2000;
        public const string constDefaultHostAddress = "127.0.0.1";
        private const int constPollInterval = 5;
        private const int constCloseWait = 3000;

        /// <summary>
        /// The request that waits for its answer.
        /// </summary>
        private enum Request
        {
            None,
            Version,
            Config,
            ReadData,
            DownloadStart,
            DownloadData,
            DownloadEnd,
            FlashPageSize,
            FlashErasedValue,
            DownloadFwStart,
            FlashPageErase,
            FlashPageData,
            FlashPageWrite,
            DownloadFwEnd,
            Reset
        }

        private class PendingRequest
        {
            public readonly Request Typ;
            public readonly byte[] Frame;

            public PendingRequest(Request _Typ, byte[] _Frame)
            {
                Typ = _Typ;
                Frame = _Frame;
            }
        }

        /// <summary>
        /// One Open..Close of the link: its device, receive thread, decoder and requests. A new
        /// Open makes a new session, so a late end of an old thread cannot touch the new one.
        /// </summary>
        private class Session
        {
            public IGwCommunicationDevice Device;
            public Thread Thread;
            public GwRxMessage Rx;
            public volatile bool Stop;
            public readonly Queue<PendingRequest> Queue = new Queue<PendingRequest>();
            public PendingRequest Pending;
            public int Deadline;
        }

        private readonly object m_Lock = new object();
        private Session m_Session;
        private volatile GwOpenState m_OpenState = GwOpenState.Closed;
        private volatile bool m_DiagnoseMode = false;
        private AppInterface m_Interface = AppInterface.Ethernet;
        private RS232Setup m_PcRS232;
        private KNXGate2Project.Define.HostIPSetup m_PcEthernet;
        private int m_ReplyTimeout = constDefaultReplyTimeout;
        private GwProtocolMode m_ProtocolMode;

        //----- Events
        public event EventHandler<LogEvent> MsgLog;
        public event EventHandler<GwEventOpenState> EventOpenState;
        public event EventHandler<GwEventError> EventError;
        public event EventHandler<GwEventVersion> EventVersion;
        public event EventHandler<GwEventConfig> EventConfig;
        public event EventHandler<GwEventDataRead> EventDataRead;
        public event EventHandler<GwEventDownloadStart> EventDownloadStart;
        public event EventHandler<GwEventDownloadData> EventDownloadData;
        public event EventHandler<GwEventDownloadEnd> EventDownloadEnd;
        public event EventHandler<GwEventDownloadFwStart> EventDownloadFwStart;
        public event EventHandler<GwEventDownloadFwData> EventDownloadFwData;
        public event EventHandler<GwEventDownloadFwEnd> EventDownloadFwEnd;
        public event EventHandler<GwEventFlashPageSize> EventFlashPageSize;
        public event EventHandler<GwEventFlashErasedValue> EventFlashErasedValue;
        public event EventHandler<GwEventFlashPageErase> EventFlashPageErase;
        public event EventHandler<GwEventFlashPageWrite> EventFlashPageWrite;
        public event EventHandler<GwEventGatewayRestart> EventGatewayRestart;
        public event EventHandler<GwEventDiagnose> EventDiagnose;

        public MngrGwCommunication()
        {
            m_PcRS232 = new RS232Setup();
            m_PcEthernet = new KNXGate2Project.Define.HostIPSetup();
            m_PcEthernet.Address = constDefaultHostAddress;
            m_ProtocolMode = ReadProtocolMode();
        }

        #region Properties

        /// <summary>
        /// The PC's link: RS232 or Ethernet (RS485 is no PC link: Open reports Error). Takes
        /// effect at the next Open.
        /// </summary>
        public AppInterface Interface
        {
            get { return m_Interface; }
            set { m_Interface = value; }
        }

        /// <summary>
        /// The PC's serial port (PortName is used; the speed is Defines.constHostRS232Baudrate).
        /// </summary>
        public RS232Setup PcRS232
        {
            get { return m_PcRS232; }
            set { m_PcRS232 = value; }
        }

        /// <summary>
        /// The gateway's tunnel on the network (numeric Address, Port). Defaults to
        /// 127.0.0.1:10001, where the gateway stand-in listens.
        /// </summary>
        public KNXGate2Project.Define.HostIPSetup PcEthernet
        {
            get { return m_PcEthernet; }
            set { m_PcEthernet = value; }
        }

        /// <summary>
        /// How long (ms) a request waits for its answer before EventError(Timeout).
        /// </summary>
        public int ReplyTimeout
        {
            get { return m_ReplyTimeout; }
        }

        /// <summary>
        /// The mode byte frames are checked and built with; read from the app setting
        /// "GwProtocolMode" at construction.
        /// </summary>
        public GwProtocolMode ProtocolMode
        {
            get { return m_ProtocolMode; }
        }

        public GwOpenState OpenState
        {
            get { return m_OpenState; }
        }

        /// <summary>
        /// While true, received bytes go as text to EventDiagnose instead of the frame decoder.
        /// </summary>
        public bool DiagnoseMode
        {
            get { return m_DiagnoseMode; }
            set { m_DiagnoseMode = value; }
        }

        #endregion Properties

        #region Event helpers

        private void ggfLog(LogLevel _Level, string _Message, string _Function)
        {
            EventHandler<LogEvent> handler = MsgLog;
            if (handler == null) return;
            handler(this, new LogEvent(_Level, _Message, constClass, _Function));
        }

        private void Event_MsgLog(object sender, LogEvent e)
        {
            EventHandler<LogEvent> handler = MsgLog;
            if (handler == null) return;
            handler(sender, e);
        }

        private void fireOpenState(GwOpenState _State)
        {
            ggfLog(LogLevel.Info, "link " + _State.ToString(), "OpenState");
            EventHandler<GwEventOpenState> handler = EventOpenState;
            if (handler == null) return;
            handler(this, new GwEventOpenState(_State));
        }

        private void fireError(GwEventError.ErrorTyp _Typ, string _Msg)
        {
            ggfLog(LogLevel.Error, string.Format("{0}: {1}", _Typ, _Msg), "Error");
            EventHandler<GwEventError> handler = EventError;
            if (handler == null) return;
            handler(this, new GwEventError(_Typ, _Msg));
        }

        private static void fire<T>(EventHandler<T> _Handler, object _Sender, T _Args) where T : EventArgs
        {
            if (_Handler == null) return;
            _Handler(_Sender, _Args);
        }

        #endregion Event helpers

        private GwProtocolMode ReadProtocolMode()
        {
            GwProtocolMode mode = new AppConfigData().GetGwProtocolMode(constKeyProtocolMode, GwProtocolMode.GwProtocolAscii);
            if ((int)mode < 0 || (int)mode > 0xFF)
            {
                ggfLog(LogLevel.Warning, string.Format("app setting {0}={1} is not a byte, using the ASCII protocol", constKeyProtocolMode, (int)mode), "ReadProtocolMode");
                mode = GwProtocolMode.GwProtocolAscii;
            }
            return mode;
        }

        /// <summary>
        /// The device for the chosen interface, not yet open.
        /// </summary>
        private IGwCommunicationDevice CreateDevice()
        {
            switch (m_Interface)
            {
                case AppInterface.RS232:
                    GwDeviceSerial serial = new GwDeviceSerial();
                    serial.PortName = m_PcRS232.PortName;
                    serial.BaudRate = Defines.constHostRS232Baudrate;
                    serial.DataBits = 8;
                    serial.Parity = System.IO.Ports.Parity.None;
                    serial.StopBits = System.IO.Ports.StopBits.One;
                    return serial;
                case AppInterface.Ethernet:
                    GwDeviceTCP tcp = new GwDeviceTCP();
                    tcp.Address = m_PcEthernet.Address;
                    tcp.Port = m_PcEthernet.Port;
                    return tcp;
                default:
                    throw new NotSupportedException(string.Format("{0} is no PC link", m_Interface));
            }
        }

        #region Open / Close

        /// <summary>
        /// Opens the link in the background: EventOpenState InProgress, then Open or Error. When
        /// it is already open, EventOpenState(Open) is raised again at once; while it opens,
        /// nothing happens (the running open reports).
        /// </summary>
        public void Open()
        {
            Session s;
            lock (m_Lock)
            {
                if (m_Session != null)
                {
                    s = null;
                }
                else
                {
                    s = new Session();
                    s.Rx = new GwRxMessage();
                    s.Rx.Mode = m_ProtocolMode;
                    m_Session = s;
                    m_OpenState = GwOpenState.InProgress;
                    s.Thread = new Thread(() => RxThread(s));
                    s.Thread.IsBackground = true;
                    s.Thread.Name = "GwRx";
                    s.Thread.Start();
                }
            }
            if (s == null && m_OpenState == GwOpenState.Open)
                fireOpenState(GwOpenState.Open);
        }

        /// <summary>
        /// Ends the link: stops the receive thread, closes and terminates the device, drops the
        /// queued requests; EventOpenState(Closed) follows. Waits for the receive thread (at most
        /// a few seconds) unless called on it.
        /// </summary>
        public void Close()
        {
            Session s;
            lock (m_Lock)
            {
                s = m_Session;
                m_Session = null;
                if (s != null)
                    s.Stop = true;
            }
            if (s == null)
            {
                m_OpenState = GwOpenState.Closed;
                fireOpenState(GwOpenState.Closed);
                return;
            }
            if (Thread.CurrentThread == s.Thread)
                return;
            if (!s.Thread.Join(constCloseWait))
            {
                // the thread hangs in the device's Open (a connect that takes long): cut it off
                ggfLog(LogLevel.Warning, "receive thread did not end, closing the device", "Close");
                ShutDevice(s);
            }
        }

        private void ShutDevice(Session _s)
        {
            IGwCommunicationDevice device = _s.Device;
            if (device == null) return;
            try { device.Close(); }
            catch (Exception ex) { ggfLog(LogLevel.Debug, ex.Message, "Close"); }
            try { device.Terminate(); }
            catch (Exception ex) { ggfLog(LogLevel.Debug, ex.Message, "Terminate"); }
            device.MsgLog -= Event_MsgLog;
        }

        /// <summary>
        /// True while _s is still the session of this manager or none took its place, so its
        /// end may set and report the state.
        /// </summary>
        private bool OwnsState(Session _s)
        {
            lock (m_Lock)
            {
                return m_Session == null || m_Session == _s;
            }
        }

        #endregion Open / Close

        #region Receive thread

        private void RxThread(Session _s)
        {
            GwOpenState endState = GwOpenState.Closed;
            try
            {
                fireOpenState(GwOpenState.InProgress);
                if (!OpenDevice(_s))
                {
                    // closed while it opened: no error
                    endState = _s.Stop ? GwOpenState.Closed : GwOpenState.Error;
                    return;
                }

                byte[] buffer = new byte[4096];
                bool diagnose = m_DiagnoseMode;
                while (!_s.Stop)
                {
                    try
                    {
                        if (diagnose != m_DiagnoseMode)
                        {
                            diagnose = m_DiagnoseMode;
                            _s.Rx.Clear();
                        }
                        int count = 0;
                        int available = _s.Device.BytesToRead;
                        if (available > 0)
                            count = _s.Device.Read(buffer, 0, Math.Min(available, buffer.Length));
                        if (count > 0)
                        {
                            Receive(_s, buffer, count, diagnose);
                        }
                        else
                        {
                            if (!_s.Device.IsOpen && !_s.Stop)
                            {
                                fireError(GwEventError.ErrorTyp.NotOpen, "the link was lost");
                                endState = GwOpenState.Error;
                                break;
                            }
                            Thread.Sleep(constPollInterval);
                        }
                        CheckTimeout(_s);
                    }
                    catch (Exception ex)
                    {
                        // a handler or the device threw: log it, the receiver goes on
                        ggfLog(LogLevel.Error, ex.ToString(), "RxThread");
                        Thread.Sleep(constPollInterval);
                    }
                }
            }
            catch (Exception ex)
            {
                ggfLog(LogLevel.Error, ex.ToString(), "RxThread");
                endState = GwOpenState.Error;
            }
            finally
            {
                ShutDevice(_s);
                lock (m_Lock)
                {
                    _s.Queue.Clear();
                    _s.Pending = null;
                    if (m_Session == _s)
                        m_Session = null;
                }
                if (OwnsState(_s))
                {
                    m_OpenState = endState;
                    try { fireOpenState(endState); }
                    catch (Exception ex) { ggfLog(LogLevel.Error, ex.ToString(), "RxThread"); }
                }
            }
        }

        /// <summary>
        /// Creates and opens the device; true when it is open. Reports the open state or the error.
        /// </summary>
        private bool OpenDevice(Session _s)
        {
            string error = null;
            GwEventError.ErrorTyp typ = GwEventError.ErrorTyp.NotOpen;
            if (_s.Stop)
                return false;
            try
            {
                _s.Device = CreateDevice();
                _s.Device.MsgLog += Event_MsgLog;
                _s.Rx.MsgLog += Event_MsgLog;
                _s.Rx.MsgQuittung += (sender, e) => OnQuittung(_s, e.Quittung);
                _s.Rx.MsgVersion += (sender, e) => OnReply(_s, Request.Version, EventVersion, new GwEventVersion(e.Version));
                _s.Rx.MsgConfig += (sender, e) => OnReply(_s, Request.Config, EventConfig, new GwEventConfig(e.Config));
                _s.Rx.MsgDataRead += (sender, e) => OnReply(_s, Request.ReadData, EventDataRead, new GwEventDataRead(e.Data));
                _s.Rx.MsgDownloadEnd += (sender, e) => OnReply(_s, Request.DownloadEnd, EventDownloadEnd, new GwEventDownloadEnd(e.Checksum));
                _s.Rx.MsgFlashPageSize += (sender, e) => OnReply(_s, Request.FlashPageSize, EventFlashPageSize, new GwEventFlashPageSize(e.Size));
                _s.Rx.MsgFlashEraseValue += (sender, e) => OnReply(_s, Request.FlashErasedValue, EventFlashErasedValue, new GwEventFlashErasedValue(e.Value));
                _s.Rx.MsgDownloadFwEnd += (sender, e) => OnReply(_s, Request.DownloadFwEnd, EventDownloadFwEnd, new GwEventDownloadFwEnd(e.Checksumme));
                _s.Device.Open();
                if (!_s.Device.IsOpen)
                    error = "the device did not open";
            }
            catch (Exception ex)
            {
                typ = GwEventError.ErrorTyp.Exeption;
                error = ex.Message;
            }

            if (_s.Stop)
                return false;
            if (error != null)
            {
                fireError(typ, string.Format("{0}: {1}", LinkName(), error));
                return false;
            }
            lock (m_Lock)
            {
                if (m_Session != _s || _s.Stop)
                {
                    _s.Stop = true;
                    return false;
                }
                m_OpenState = GwOpenState.Open;
            }
            fireOpenState(GwOpenState.Open);
            return true;
        }

        private string LinkName()
        {
            switch (m_Interface)
            {
                case AppInterface.RS232:
                    return string.Format("RS232 {0}", m_PcRS232 == null ? "?" : m_PcRS232.PortName);
                case AppInterface.Ethernet:
                    return string.Format("TCP {0}", m_PcEthernet == null ? "?" : m_PcEthernet.ToString());
                default:
                    return m_Interface.ToString();
            }
        }

        private void Receive(Session _s, byte[] _Data, int _Count, bool _Diagnose)
        {
            if (_Diagnose)
            {
                char[] text = new char[_Count];
                for (int i = 0; i < _Count; i++)
                    text[i] = (char)_Data[i];
                fire(EventDiagnose, this, new GwEventDiagnose(new string(text)));
                return;
            }
            _s.Rx.Add(_Data, _Count);
        }

        /// <summary>
        /// A reply frame: ends the request that waited for it, raises its event, sends the next
        /// queued request.
        /// </summary>
        private void OnReply<T>(Session _s, Request _Typ, EventHandler<T> _Handler, T _Args) where T : EventArgs
        {
            bool awaited = false;
            lock (m_Lock)
            {
                if (_s.Pending != null && _s.Pending.Typ == _Typ)
                {
                    _s.Pending = null;
                    awaited = true;
                }
            }
            if (!awaited)
                ggfLog(LogLevel.Warning, string.Format("reply {0} that no request waits for", _Typ), "OnReply");
            fire(_Handler, this, _Args);
            SendNext(_s);
        }

        private static bool IsAckRequest(Request _Typ)
        {
            switch (_Typ)
            {
                case Request.DownloadStart:
                case Request.DownloadData:
                case Request.DownloadFwStart:
                case Request.FlashPageErase:
                case Request.FlashPageData:
                case Request.FlashPageWrite:
                case Request.Reset:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A bare ACK/NACK (or a frame that could not be decoded, as NACK): goes to the request
        /// that waits.
        /// </summary>
        private void OnQuittung(Session _s, byte _Quittung)
        {
            Request typ;
            lock (m_Lock)
            {
                typ = _s.Pending == null ? Request.None : _s.Pending.Typ;
                if (typ != Request.None && (IsAckRequest(typ) || _Quittung != GwDefines.constACK))
                    _s.Pending = null;
            }
            switch (typ)
            {
                case Request.None:
                    ggfLog(LogLevel.Warning, string.Format("quittung 0x{0:X2} that no request waits for", _Quittung), "OnQuittung");
                    return;
                case Request.DownloadStart:
                    fire(EventDownloadStart, this, new GwEventDownloadStart(_Quittung));
                    break;
                case Request.DownloadData:
                    fire(EventDownloadData, this, new GwEventDownloadData(_Quittung));
                    break;
                case Request.DownloadFwStart:
                    fire(EventDownloadFwStart, this, new GwEventDownloadFwStart(_Quittung));
                    break;
                case Request.FlashPageData:
                    fire(EventDownloadFwData, this, new GwEventDownloadFwData(_Quittung));
                    break;
                case Request.FlashPageErase:
                    fire(EventFlashPageErase, this, new GwEventFlashPageErase(_Quittung));
                    break;
                case Request.FlashPageWrite:
                    fire(EventFlashPageWrite, this, new GwEventFlashPageWrite(_Quittung));
                    break;
                case Request.Reset:
                    fire(EventGatewayRestart, this, new GwEventGatewayRestart(_Quittung));
                    break;
                default:
                    if (_Quittung == GwDefines.constACK)
                    {
                        // the reply frame is still to come
                        ggfLog(LogLevel.Debug, string.Format("ACK while {0} waits for its reply frame", typ), "OnQuittung");
                        return;
                    }
                    fireError(GwEventError.ErrorTyp.Nack, string.Format("NACK or corrupt reply to {0}", typ));
                    break;
            }
            SendNext(_s);
        }

        private void CheckTimeout(Session _s)
        {
            PendingRequest expired = null;
            lock (m_Lock)
            {
                if (_s.Pending != null && unchecked(Environment.TickCount - _s.Deadline) >= 0)
                {
                    expired = _s.Pending;
                    _s.Pending = null;
                }
            }
            if (expired == null) return;
            // drop what arrived of the late reply
            _s.Rx.Clear();
            fireError(GwEventError.ErrorTyp.Timeout, string.Format("no reply to {0} within {1} ms", expired.Typ, m_ReplyTimeout));
            SendNext(_s);
        }

        #endregion Receive thread

        #region Requests

        /// <summary>
        /// Queues a request and sends it when none waits for its answer.
        /// </summary>
        private void Send(Request _Typ, byte _Command, byte[] _Payload)
        {
            Session s;
            byte[] frame = null;
            string error = null;
            lock (m_Lock)
            {
                s = m_Session;
                if (s == null || s.Stop || m_OpenState != GwOpenState.Open)
                {
                    s = null;
                }
                else
                {
                    try
                    {
                        frame = GwFrame.Build(s.Rx.Mode, _Command, _Payload);
                        s.Queue.Enqueue(new PendingRequest(_Typ, frame));
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                }
            }
            if (s == null)
            {
                fireError(GwEventError.ErrorTyp.NotOpen, string.Format("request {0} while the link is not open", _Typ));
                return;
            }
            if (error != null)
            {
                fireError(GwEventError.ErrorTyp.Exeption, string.Format("request {0}: {1}", _Typ, error));
                return;
            }
            SendNext(s);
        }

        /// <summary>
        /// Writes the next queued request when none waits for its answer.
        /// </summary>
        private void SendNext(Session _s)
        {
            PendingRequest failed = null;
            string error = null;
            lock (m_Lock)
            {
                if (_s.Stop || _s.Pending != null || _s.Queue.Count == 0)
                    return;
                PendingRequest next = _s.Queue.Dequeue();
                _s.Pending = next;
                _s.Deadline = unchecked(Environment.TickCount + m_ReplyTimeout);
                try
                {
                    _s.Device.Write(next.Frame, 0, next.Frame.Length);
                }
                catch (Exception ex)
                {
                    failed = next;
                    error = ex.Message;
                    _s.Pending = null;
                    _s.Queue.Clear();
                }
            }
            if (failed != null)
                fireError(GwEventError.ErrorTyp.Exeption, string.Format("sending {0}: {1}", failed.Typ, error));
        }

        private static byte[] Payload(byte _Sub, int _DWord, byte[] _Data)
        {
            List<byte> payload = new List<byte>();
            payload.Add(_Sub);
            GwFrame.AddDWord(payload, _DWord);
            if (_Data != null)
                payload.AddRange(_Data);
            return payload.ToArray();
        }

        private static void CheckBlock(byte[] _Data, string _Name)
        {
            if (_Data == null)
                throw new ArgumentNullException(_Name);
            if (_Data.Length < 1 || _Data.Length > GwDefines.constMaxDataBlock)
                throw new ArgumentOutOfRangeException(_Name, string.Format("1..{0} bytes", GwDefines.constMaxDataBlock));
        }

        /// <summary>-> EventVersion</summary>
        public void GetVersion()
        {
            Send(Request.Version, GwDefines.constVersion, null);
        }

        /// <summary>-> EventConfig</summary>
        public void GetConfig()
        {
            Send(Request.Config, GwDefines.constGetConfig, null);
        }

        /// <summary>
        /// Reads _Length (1..GwDefines.constMaxDataBlock) bytes of the gateway's memory from
        /// _Address -> EventDataRead.
        /// </summary>
        public void ReadData(int _Address, int _Length)
        {
            if (_Address < 0)
                throw new ArgumentOutOfRangeException("_Address");
            if (_Length < 1 || _Length > GwDefines.constMaxDataBlock)
                throw new ArgumentOutOfRangeException("_Length", string.Format("1..{0} bytes", GwDefines.constMaxDataBlock));
            List<byte> payload = new List<byte>();
            GwFrame.AddDWord(payload, _Address);
            GwFrame.AddWord(payload, _Length);
            Send(Request.ReadData, GwDefines.constReadData, payload.ToArray());
        }

        /// <summary>Begins a project download -> EventDownloadStart (ACK/NACK).</summary>
        public void DownloadStart()
        {
            Send(Request.DownloadStart, GwDefines.constDownload, new byte[] { GwDefines.constSubStart });
        }

        /// <summary>
        /// One block (1..GwDefines.constMaxDataBlock bytes) of the project image at _Address ->
        /// EventDownloadData (ACK/NACK).
        /// </summary>
        public void DownloadData(int _Address, byte[] _Data)
        {
            CheckBlock(_Data, "_Data");
            Send(Request.DownloadData, GwDefines.constDownload, Payload(GwDefines.constSubData, _Address, _Data));
        }

        /// <summary>
        /// Ends the project download -> EventDownloadEnd with the gateway's checksum
        /// (GwFrame.Sum16 of all data bytes sent since DownloadStart).
        /// </summary>
        public void DownloadEnd()
        {
            Send(Request.DownloadEnd, GwDefines.constDownload, new byte[] { GwDefines.constSubEnd });
        }

        /// <summary>-> EventFlashPageSize</summary>
        public void GetFlashPageSize()
        {
            Send(Request.FlashPageSize, GwDefines.constFlashPageSize, null);
        }

        /// <summary>-> EventFlashErasedValue</summary>
        public void GetFlashErasedValue()
        {
            Send(Request.FlashErasedValue, GwDefines.constFlashEraseValue, null);
        }

        /// <summary>Begins a firmware download -> EventDownloadFwStart (ACK/NACK).</summary>
        public void DownloadFwStart()
        {
            Send(Request.DownloadFwStart, GwDefines.constDownloadFW, new byte[] { GwDefines.constSubStart });
        }

        /// <summary>
        /// Erases the flash page at _Address and fills the page buffer with the erased value ->
        /// EventFlashPageErase (ACK/NACK).
        /// </summary>
        public void FlashPageErase(int _Address)
        {
            Send(Request.FlashPageErase, GwDefines.constWriteFlash, Payload(GwDefines.constSubPageErase, _Address, null));
        }

        /// <summary>
        /// Puts one block (1..GwDefines.constMaxDataBlock bytes) into the page buffer at _Offset
        /// (offset inside the page) -> EventDownloadFwData (ACK/NACK).
        /// </summary>
        public void FlashPageData(int _Offset, byte[] _Data)
        {
            CheckBlock(_Data, "_Data");
            Send(Request.FlashPageData, GwDefines.constWriteFlash, Payload(GwDefines.constSubPageData, _Offset, _Data));
        }

        /// <summary>
        /// Writes the page buffer into the flash page at _Address -> EventFlashPageWrite
        /// (ACK/NACK).
        /// </summary>
        public void FlashPageWrite(int _Address)
        {
            Send(Request.FlashPageWrite, GwDefines.constWriteFlash, Payload(GwDefines.constSubPageWrite, _Address, null));
        }

        /// <summary>
        /// Ends the firmware download -> EventDownloadFwEnd with the gateway's checksum
        /// (GwFrame.Sum16 of the pages written since DownloadFwStart).
        /// </summary>
        public void DownloadFwEnd()
        {
            Send(Request.DownloadFwEnd, GwDefines.constDownloadFW, new byte[] { GwDefines.constSubEnd });
        }

        /// <summary>Restarts the gateway -> EventGatewayRestart (ACK/NACK).</summary>
        public void GatewayReset()
        {
            Send(Request.Reset, GwDefines.constReset, null);
        }

        #endregion Requests
    }
}
