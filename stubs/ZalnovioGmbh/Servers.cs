// Stand-in for the network library (ZalnovioGmbh.Albezo.Net) that the ETS synchronisation uses,
// which is not available: a UDP and a TCP server reporting each message with its client's Guid.
// Both listen on 127.0.0.1 only.
// UDP: a datagram is UTF-8 "<client Guid> <text>"; Send answers, in the same form, the address the
// client's last datagram came from.
// TCP: a message is one string as BinaryWriter.Write(string) writes it (7-bit length, UTF-8); the
// first string of a connection is the client's Guid; the end of a connection is reported as
// message null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZalnovioGmbh.Albezo.Net
{
    public class UdpServerImpl
    {
        public delegate void DelegateMessage(Guid _Client, string _Message);

        private readonly int m_Port;
        private readonly DelegateMessage m_Delegate;
        private readonly Dictionary<Guid, IPEndPoint> m_Clients = new Dictionary<Guid, IPEndPoint>();
        private UdpClient m_Socket;
        private volatile bool m_Running;

        public UdpServerImpl(int _Port, DelegateMessage _Delegate)
        {
            m_Port = _Port;
            m_Delegate = _Delegate;
        }

        public void Start()
        {
            m_Socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, m_Port));
            m_Running = true;
            new Thread(Receive) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Running = false;
            if (m_Socket != null) m_Socket.Close();
        }

        /// <summary>
        /// False when the client is unknown or the datagram could not be sent.
        /// </summary>
        public bool Send(Guid _Client, string _Message)
        {
            IPEndPoint client;
            lock (m_Clients)
            {
                if (!m_Clients.TryGetValue(_Client, out client)) return false;
            }
            byte[] data = Encoding.UTF8.GetBytes(_Client + " " + _Message);
            try
            {
                m_Socket.Send(data, data.Length, client);
                return true;
            }
            catch (Exception X) when (X is SocketException || X is ObjectDisposedException)
            {
                return false;
            }
        }

        private void Receive()
        {
            while (m_Running)
            {
                IPEndPoint from = null;
                string text;
                try
                {
                    text = Encoding.UTF8.GetString(m_Socket.Receive(ref from));
                }
                catch (Exception X) when (X is SocketException || X is ObjectDisposedException)
                {
                    continue;
                }
                // A datagram without a leading Guid is dropped.
                int space = text.IndexOf(' ');
                Guid client;
                if (space < 0 || !Guid.TryParse(text.Substring(0, space), out client)) continue;
                lock (m_Clients)
                {
                    m_Clients[client] = from;
                }
                m_Delegate(client, text.Substring(space + 1));
            }
        }
    }

    public class TcpServer
    {
        public delegate void DelegateMessage(Guid _Client, string _Message);

        private readonly int m_Port;
        private readonly DelegateMessage m_Delegate;
        private readonly Dictionary<Guid, TcpClient> m_Clients = new Dictionary<Guid, TcpClient>();
        private TcpListener m_Listener;

        public TcpServer(int _Port, DelegateMessage _Delegate)
        {
            m_Port = _Port;
            m_Delegate = _Delegate;
        }

        public void Start()
        {
            m_Listener = new TcpListener(IPAddress.Loopback, m_Port);
            m_Listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_Listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening and closes every connection.
        /// </summary>
        public void Stop()
        {
            if (m_Listener != null) m_Listener.Stop();
            lock (m_Clients)
            {
                foreach (TcpClient client in m_Clients.Values) client.Close();
                m_Clients.Clear();
            }
        }

        /// <summary>
        /// False when the client is not connected or the message could not be sent.
        /// </summary>
        public bool Send(Guid _Client, string _Message)
        {
            lock (m_Clients)
            {
                TcpClient client;
                if (!m_Clients.TryGetValue(_Client, out client)) return false;
                try
                {
                    new BinaryWriter(client.GetStream(), Encoding.UTF8).Write(_Message);
                    return true;
                }
                catch (Exception X) when (X is IOException || X is ObjectDisposedException || X is InvalidOperationException)
                {
                    return false;
                }
            }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception X) when (X is SocketException || X is ObjectDisposedException || X is InvalidOperationException)
                {
                    return;
                }
                new Thread(() => Read(client)) { IsBackground = true }.Start();
            }
        }

        private void Read(TcpClient _Client)
        {
            BinaryReader reader = new BinaryReader(_Client.GetStream(), Encoding.UTF8);
            Guid guid = Guid.Empty;
            try
            {
                if (Guid.TryParse(reader.ReadString(), out guid))
                {
                    lock (m_Clients)
                    {
                        m_Clients[guid] = _Client;
                    }
                    while (true)
                    {
                        m_Delegate(guid, reader.ReadString());
                    }
                }
            }
            catch (Exception X) when (X is IOException || X is ObjectDisposedException)
            {
            }
            _Client.Close();
            // The end of a connection that gave its Guid is reported, unless Stop ended it.
            bool known;
            lock (m_Clients)
            {
                known = m_Clients.Remove(guid);
            }
            if (known) m_Delegate(guid, null);
        }
    }
}
