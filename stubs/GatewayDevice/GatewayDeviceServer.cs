// Stand-in for the KNX gateway device reached through its XPort's TCP tunnel (a device is not
// built here): a TCP server on 127.0.0.1 that answers the gateway protocol's requests (GwDefines,
// framing GwFrame, both from GwBaseDefines, so it cannot drift from the program) from its own
// state, and can send diagnosis text in the form FilterDiagnose reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GwBaseDefines;

namespace GatewayDevice
{
    /// <summary>
    /// The gateway stand-in. State kept across requests (and connections) while it runs: a 64 KiB
    /// memory image that project downloads go into and ReadData reads from, a configuration
    /// (PROM/RAM ranges, checksum of the last finished download), a version word, flash pages
    /// (page size, erased value) and a page buffer. Serves one client at a time: a new connection
    /// replaces the old one. Requests and answers as listed in GwDefines; any request it cannot
    /// take (unknown command, bad frame, outside the memory, out of order, a download block that
    /// does not start where the previous one ended) is answered NACK.
    /// Test hooks: IgnoreRequests, CorruptReplies, ShortReplies, NackAfter, SendDiagnose.
    /// </summary>
    public class GatewayDeviceServer : IDisposable
    {
        public const int constDefaultPort = 10001;
        public const int constMemorySize = 0x10000;
        private const int constMaxFrameChars = 4096;

        private readonly object m_Lock = new object();
        private readonly object m_WriteLock = new object();
        private readonly int m_RequestedPort;
        private TcpListener m_Listener;
        private Thread m_AcceptThread;
        private volatile bool m_Stop;
        private TcpClient m_Client;
        private Timer m_DiagnoseTimer;
        private int m_DiagnoseCount;

        private readonly byte[] m_Memory = new byte[constMemorySize];
        private readonly Dictionary<int, byte[]> m_FlashPages = new Dictionary<int, byte[]>();
        private byte[] m_PageBuffer;
        private bool m_DownloadActive;
        private ushort m_DownloadSum;
        private int m_DownloadNext;
        private bool m_FwActive;
        private ushort m_FwSum;
        private int m_IgnoreRequests;
        private int m_CorruptReplies;
        private int m_ShortReplies;
        private int m_NackAfter;
        private readonly List<byte> m_Commands = new List<byte>();

        /// <summary>Port 0 takes a free port (see Port after Start).</summary>
        public GatewayDeviceServer(int _Port)
        {
            m_RequestedPort = _Port;
            Mode = GwProtocolMode.GwProtocolAscii;
            Version = 0x0905;
            PromStart = 0x0000;
            PromEnd = 0xBFFF;
            RamStart = 0xC000;
            RamEnd = 0xFFFF;
            FlashPageSize = 256;
            ErasedValue = 0xFF;
        }

        public GatewayDeviceServer() : this(constDefaultPort)
        {
        }

        #region State

        public GwProtocolMode Mode { get; set; }
        public ushort Version { get; private set; }
        public ushort PromStart { get; private set; }
        public ushort PromEnd { get; private set; }
        public ushort RamStart { get; private set; }
        public ushort RamEnd { get; private set; }
        /// <summary>Checksum (GwFrame.Sum16) of the last finished project download.</summary>
        public ushort Checksum { get; private set; }
        public int FlashPageSize { get; private set; }
        public byte ErasedValue { get; private set; }
        public int RestartCount { get; private set; }

        /// <summary>The memory image (the array itself; lock-free reads for tests).</summary>
        public byte[] Memory
        {
            get { return m_Memory; }
        }

        /// <summary>A copy of the flash page at _Address, or null when it was never written.</summary>
        public byte[] FlashPage(int _Address)
        {
            lock (m_Lock)
            {
                byte[] page;
                return m_FlashPages.TryGetValue(_Address, out page) ? (byte[])page.Clone() : null;
            }
        }

        /// <summary>The command bytes of the requests received so far, in order.</summary>
        public byte[] Commands
        {
            get { lock (m_Lock) { return m_Commands.ToArray(); } }
        }

        public int Port { get; private set; }

        public bool IsClientConnected
        {
            get { lock (m_Lock) { return m_Client != null && m_Client.Connected; } }
        }

        /// <summary>Where the stand-in tells what it does (console, test output); may be null.</summary>
        public Action<string> Log { get; set; }

        #endregion State

        #region Test hooks

        /// <summary>The next _Count requests get no answer at all (they are lost).</summary>
        public void IgnoreRequests(int _Count)
        {
            lock (m_Lock) { m_IgnoreRequests = _Count; }
        }

        /// <summary>
        /// The next _Count answers are sent corrupt: a frame with a wrong checksum (a bare ACK or
        /// NACK becomes such a frame too). The requests themselves are carried out.
        /// </summary>
        public void CorruptReplies(int _Count)
        {
            lock (m_Lock) { m_CorruptReplies = _Count; }
        }

        /// <summary>
        /// The next _Count answers are frames with the request's command and a valid checksum but
        /// no payload (too short for their type). The requests themselves are carried out.
        /// </summary>
        public void ShortReplies(int _Count)
        {
            lock (m_Lock) { m_ShortReplies = _Count; }
        }

        /// <summary>
        /// The request after the next _Count requests is answered NACK and not carried out.
        /// </summary>
        public void NackAfter(int _Count)
        {
            lock (m_Lock) { m_NackAfter = _Count + 1; }
        }

        #endregion Test hooks

        private void ggfLog(string _Text)
        {
            Action<string> log = Log;
            if (log != null) log(_Text);
        }

        #region Start / Stop

        /// <summary>Listens on 127.0.0.1 (only) at the port given to the constructor.</summary>
        public void Start()
        {
            m_Stop = false;
            m_Listener = new TcpListener(IPAddress.Loopback, m_RequestedPort);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            m_AcceptThread = new Thread(AcceptLoop);
            m_AcceptThread.IsBackground = true;
            m_AcceptThread.Name = "GatewayDevice.Accept";
            m_AcceptThread.Start();
            ggfLog(string.Format("gateway stand-in listening on 127.0.0.1:{0}", Port));
        }

        public void Stop()
        {
            m_Stop = true;
            StopDiagnose();
            try { if (m_Listener != null) m_Listener.Stop(); }
            catch { }
            lock (m_Lock)
            {
                if (m_Client != null)
                {
                    try { m_Client.Close(); }
                    catch { }
                    m_Client = null;
                }
            }
            if (m_AcceptThread != null && Thread.CurrentThread != m_AcceptThread)
                m_AcceptThread.Join(2000);
        }

        public void Dispose()
        {
            Stop();
        }

        private void AcceptLoop()
        {
            while (!m_Stop)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch
                {
                    break;
                }
                client.NoDelay = true;
                lock (m_Lock)
                {
                    if (m_Client != null)
                    {
                        ggfLog("new connection replaces the old one");
                        try { m_Client.Close(); }
                        catch { }
                    }
                    m_Client = client;
                }
                ggfLog("client connected: " + client.Client.RemoteEndPoint);
                Thread serve = new Thread(() => Serve(client));
                serve.IsBackground = true;
                serve.Name = "GatewayDevice.Serve";
                serve.Start();
            }
        }

        private void Serve(TcpClient _Client)
        {
            List<byte> ascii = new List<byte>();
            bool inFrame = false;
            byte[] buffer = new byte[1024];
            try
            {
                NetworkStream stream = _Client.GetStream();
                while (!m_Stop)
                {
                    int count = stream.Read(buffer, 0, buffer.Length);
                    if (count <= 0) break;
                    for (int i = 0; i < count; i++)
                    {
                        byte b = buffer[i];
                        switch (b)
                        {
                            case GwDefines.constSTX:
                                ascii.Clear();
                                inFrame = true;
                                break;
                            case GwDefines.constNull:
                            case GwDefines.constLF:
                                break;
                            case GwDefines.constCR:
                                if (inFrame)
                                    Request(_Client, ascii);
                                ascii.Clear();
                                inFrame = false;
                                break;
                            default:
                                if (inFrame && ascii.Count < constMaxFrameChars)
                                    ascii.Add(b);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!m_Stop) ggfLog("connection: " + ex.Message);
            }
            finally
            {
                lock (m_Lock)
                {
                    if (m_Client == _Client) m_Client = null;
                }
                try { _Client.Close(); }
                catch { }
                ggfLog("client disconnected");
            }
        }

        private void Write(TcpClient _Client, byte[] _Data)
        {
            lock (m_WriteLock)
            {
                _Client.GetStream().Write(_Data, 0, _Data.Length);
            }
        }

        #endregion Start / Stop

        #region Requests

        private static readonly byte[] constAck = new byte[] { GwDefines.constACK };
        private static readonly byte[] constNack = new byte[] { GwDefines.constNACK };

        /// <summary>
        /// One received frame: carries out the request and sends its answer.
        /// </summary>
        private void Request(TcpClient _Client, List<byte> _Ascii)
        {
            byte[] answer;
            lock (m_Lock)
            {
                byte[] bin;
                if (!GwFrame.Decode(Mode, _Ascii, out bin) || bin.Length < 2)
                {
                    ggfLog("bad request frame -> NACK");
                    answer = constNack;
                }
                else
                {
                    byte command = bin[0];
                    m_Commands.Add(command);
                    if (m_IgnoreRequests > 0)
                    {
                        m_IgnoreRequests--;
                        ggfLog(string.Format("request 0x{0:X2} ignored", command));
                        return;
                    }
                    byte[] payload = new byte[bin.Length - 2];
                    Array.Copy(bin, 1, payload, 0, payload.Length);
                    answer = (m_NackAfter > 0 && --m_NackAfter == 0) ? constNack : Execute(command, payload);
                    ggfLog(string.Format("request 0x{0:X2} ({1} payload bytes) -> {2}", command, payload.Length, Describe(answer)));
                    if (m_ShortReplies > 0)
                    {
                        m_ShortReplies--;
                        answer = GwFrame.Build(Mode, command);
                        ggfLog("  answer sent too short");
                    }
                    else if (m_CorruptReplies > 0)
                    {
                        m_CorruptReplies--;
                        answer = Corrupt(answer, command);
                        ggfLog("  answer sent corrupt");
                    }
                }
            }
            Write(_Client, answer);
        }

        private static string Describe(byte[] _Answer)
        {
            if (_Answer.Length == 1)
                return _Answer[0] == GwDefines.constACK ? "ACK" : "NACK";
            return Encoding.ASCII.GetString(_Answer, 1, _Answer.Length - 2);
        }

        /// <summary>
        /// The answer with a wrong checksum: the last hex digit before CR is changed; a bare
        /// ACK/NACK becomes a frame of the request's command with a wrong checksum.
        /// </summary>
        private byte[] Corrupt(byte[] _Answer, byte _Command)
        {
            byte[] frame = _Answer.Length == 1 ? GwFrame.Build(Mode, _Command, 0x00) : (byte[])_Answer.Clone();
            int idx = frame.Length - 2;
            frame[idx] = frame[idx] == (byte)'0' ? (byte)'1' : (byte)'0';
            return frame;
        }

        private byte[] Frame(byte _Command, List<byte> _Payload)
        {
            return GwFrame.Build(Mode, _Command, _Payload.ToArray());
        }

        private byte[] ErasedPage()
        {
            byte[] page = new byte[FlashPageSize];
            for (int i = 0; i < page.Length; i++)
                page[i] = ErasedValue;
            return page;
        }

        private void Restart()
        {
            RestartCount++;
            m_DownloadActive = false;
            m_FwActive = false;
            m_PageBuffer = null;
        }

        /// <summary>The answer to one request (GwDefines lists them).</summary>
        private byte[] Execute(byte _Command, byte[] _Payload)
        {
            List<byte> reply = new List<byte>();
            switch (_Command)
            {
                case GwDefines.constVersion:
                    GwFrame.AddWord(reply, Version);
                    return Frame(_Command, reply);

                case GwDefines.constGetConfig:
                    GwFrame.AddWord(reply, PromStart);
                    GwFrame.AddWord(reply, PromEnd);
                    GwFrame.AddWord(reply, RamStart);
                    GwFrame.AddWord(reply, RamEnd);
                    GwFrame.AddWord(reply, Checksum);
                    return Frame(_Command, reply);

                case GwDefines.constReadData:
                    {
                        if (_Payload.Length != 6) return constNack;
                        int address = GwFrame.GetDWord(_Payload, 0);
                        int length = GwFrame.GetWord(_Payload, 4);
                        if (address < 0 || length < 1 || length > GwDefines.constMaxDataBlock || address + length > constMemorySize)
                            return constNack;
                        for (int i = 0; i < length; i++)
                            reply.Add(m_Memory[address + i]);
                        return Frame(_Command, reply);
                    }

                case GwDefines.constDownload:
                    if (_Payload.Length < 1) return constNack;
                    switch (_Payload[0])
                    {
                        case GwDefines.constSubStart:
                            if (_Payload.Length != 1) return constNack;
                            m_DownloadActive = true;
                            m_DownloadSum = 0;
                            m_DownloadNext = -1;
                            return constAck;
                        case GwDefines.constSubData:
                            {
                                if (!m_DownloadActive || _Payload.Length < 6) return constNack;
                                int address = GwFrame.GetDWord(_Payload, 1);
                                int length = _Payload.Length - 5;
                                if (address < PromStart || address + length - 1 > PromEnd) return constNack;
                                // blocks in order: each one where the previous ended
                                if (m_DownloadNext >= 0 && address != m_DownloadNext) return constNack;
                                m_DownloadNext = address + length;
                                Array.Copy(_Payload, 5, m_Memory, address, length);
                                m_DownloadSum = GwFrame.Sum16(m_DownloadSum, _Payload, 5, length);
                                return constAck;
                            }
                        case GwDefines.constSubEnd:
                            if (!m_DownloadActive || _Payload.Length != 1) return constNack;
                            m_DownloadActive = false;
                            Checksum = m_DownloadSum;
                            GwFrame.AddWord(reply, m_DownloadSum);
                            return Frame(_Command, reply);
                        default:
                            return constNack;
                    }

                case GwDefines.constFlashPageSize:
                    GwFrame.AddDWord(reply, FlashPageSize);
                    return Frame(_Command, reply);

                case GwDefines.constFlashEraseValue:
                    reply.Add(ErasedValue);
                    return Frame(_Command, reply);

                case GwDefines.constDownloadFW:
                    if (_Payload.Length != 1) return constNack;
                    switch (_Payload[0])
                    {
                        case GwDefines.constSubStart:
                            m_FwActive = true;
                            m_FwSum = 0;
                            m_PageBuffer = ErasedPage();
                            return constAck;
                        case GwDefines.constSubEnd:
                            if (!m_FwActive) return constNack;
                            m_FwActive = false;
                            GwFrame.AddWord(reply, m_FwSum);
                            return Frame(_Command, reply);
                        default:
                            return constNack;
                    }

                case GwDefines.constWriteFlash:
                    {
                        if (!m_FwActive || _Payload.Length < 5) return constNack;
                        int address = GwFrame.GetDWord(_Payload, 1);
                        switch (_Payload[0])
                        {
                            case GwDefines.constSubPageErase:
                                if (_Payload.Length != 5 || address < 0 || address % FlashPageSize != 0) return constNack;
                                m_FlashPages[address] = ErasedPage();
                                m_PageBuffer = ErasedPage();
                                return constAck;
                            case GwDefines.constSubPageData:
                                {
                                    int length = _Payload.Length - 5;
                                    if (length < 1 || address < 0 || address + length > FlashPageSize) return constNack;
                                    Array.Copy(_Payload, 5, m_PageBuffer, address, length);
                                    return constAck;
                                }
                            case GwDefines.constSubPageWrite:
                                if (_Payload.Length != 5 || address < 0 || address % FlashPageSize != 0) return constNack;
                                m_FlashPages[address] = (byte[])m_PageBuffer.Clone();
                                m_FwSum = GwFrame.Sum16(m_FwSum, m_PageBuffer);
                                m_PageBuffer = ErasedPage();
                                return constAck;
                            default:
                                return constNack;
                        }
                    }

                case GwDefines.constReset:
                    if (_Payload.Length != 0) return constNack;
                    Restart();
                    return constAck;

                default:
                    return constNack;
            }
        }

        #endregion Requests

        #region Diagnosis

        /// <summary>
        /// One received-telegram block as the gateway prints it: header, Source, Destination,
        /// Value, Datalength (values from column 14, addresses and length in hex), end line.
        /// </summary>
        public static string DiagnoseKnxBlock(int _Source, int _Destination, string _Value, int _Datalength)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("--- RECEIVE KNX ---\r\n");
            sb.AppendFormat("{0,-12}: {1:X4}\r\n", "Source", _Source);
            sb.AppendFormat("{0,-12}: {1:X4}\r\n", "Destination", _Destination);
            sb.AppendFormat("{0,-12}: {1}\r\n", "Value", _Value);
            sb.AppendFormat("{0,-12}: {1:X2}\r\n", "Datalength", _Datalength);
            sb.Append("-------------------\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// One transmit block: header, then the string sent to the host between STX and ETX.
        /// </summary>
        public static string DiagnoseTransmitBlock(string _Text)
        {
            return "--TRANSMIT STRING--\r\nString: \u0002" + _Text + "\u0003\r\n";
        }

        /// <summary>
        /// Sends _Text (one byte per char) to the connected client; false when none is connected.
        /// </summary>
        public bool SendDiagnose(string _Text)
        {
            TcpClient client;
            lock (m_Lock) { client = m_Client; }
            if (client == null) return false;
            byte[] data = new byte[_Text.Length];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)_Text[i];
            try
            {
                Write(client, data);
                return true;
            }
            catch (Exception ex)
            {
                ggfLog("diagnosis not sent: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends a diagnosis block every _Interval ms while a client is connected: a received KNX
        /// telegram, a transmitted string and a plain line in turn.
        /// </summary>
        public void StartDiagnose(int _Interval)
        {
            StopDiagnose();
            m_DiagnoseTimer = new Timer(DiagnoseTick, null, _Interval, _Interval);
        }

        public void StopDiagnose()
        {
            Timer timer = m_DiagnoseTimer;
            m_DiagnoseTimer = null;
            if (timer != null) timer.Dispose();
        }

        private void DiagnoseTick(object _State)
        {
            int n = Interlocked.Increment(ref m_DiagnoseCount);
            string text;
            switch (n % 3)
            {
                case 1:
                    text = DiagnoseKnxBlock(0x1203, 0x0A05 + (n % 8), (n % 2 == 0) ? "00" : "01", 1);
                    break;
                case 2:
                    text = DiagnoseTransmitBlock(string.Format("Licht {0}", n));
                    break;
                default:
                    text = string.Format("Gateway alive {0}\r\n", n);
                    break;
            }
            SendDiagnose(text);
        }

        #endregion Diagnosis
    }
}
