// Stand-in for the network library (ZalnovioGmbh.Albezo.Net) that the ETS synchronisation uses,
// which is not available: a UDP and a TCP server reporting each message with its client's Guid.
using System;

namespace ZalnovioGmbh.Albezo.Net
{
    public class UdpServerImpl
    {
        public delegate void DelegateMessage(Guid _Client, string _Message);
    }

    public class TcpServer
    {
        public delegate void DelegateMessage(Guid _Client, string _Message);
    }
}
