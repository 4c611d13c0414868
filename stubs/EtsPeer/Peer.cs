// Stand-in for the ETS side of the ETS synchronisation (ETS with the gateway's plug-in, a Windows
// host program that is not rebuilt here): finds the gateway program on 127.0.0.1, takes its data
// and sends back the ranges and objects of the FromETS file it is given.
// Run: mono stubs/EtsPeer/bin/Debug/net48/EtsPeer.exe <FromETS-file.xml>
// Exchange and data: AppCore.ETS.ETSSynchronization.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using GwBaseDefines;
using ZalnovioGmbh.Albezo.EtsConnector;

namespace EtsPeer
{
    public class Peer
    {
        /// <summary>
        /// How long the gateway program is looked for.
        /// </summary>
        private const int constWaitSec = 60;

        public static int Main(string[] _Args)
        {
            if (_Args.Length != 1)
            {
                Console.Error.WriteLine("usage: EtsPeer.exe <FromETS-file.xml>");
                return 2;
            }
            try
            {
                new Peer().Run(_Args[0]);
                return 0;
            }
            catch (Exception X)
            {
                Console.Error.WriteLine(X.Message);
                return 1;
            }
        }

        /// <summary>
        /// One synchronisation; returns the gateway's data. The FromETS file is read once those came.
        /// </summary>
        public LKSyncData Run(string _FromEtsFile)
        {
            Guid guid = Guid.NewGuid();
            Console.WriteLine("Looking for the gateway program on 127.0.0.1:{0} ...", Defines.PORT_UDP_SERVER);
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Defines.PORT_UDP_CLIENT)))
            {
                udp.Client.ReceiveTimeout = 1000;
                byte[] hello = Encoding.UTF8.GetBytes(guid + " " + LKSyncMessages.HELLO);
                IPEndPoint server = new IPEndPoint(IPAddress.Loopback, Defines.PORT_UDP_SERVER);
                for (DateTime end = DateTime.Now.AddSeconds(constWaitSec); ; )
                {
                    udp.Send(hello, hello.Length, server);
                    try
                    {
                        IPEndPoint from = null;
                        if (Encoding.UTF8.GetString(udp.Receive(ref from)) == guid + " " + LKSyncMessages.READY) break;
                    }
                    catch (SocketException)
                    {
                        if (DateTime.Now > end) throw new TimeoutException("No gateway program answered.");
                    }
                }
            }
            using (TcpClient tcp = new TcpClient())
            {
                tcp.Connect(IPAddress.Loopback, Defines.PORT_TCP_SERVER);
                BinaryReader reader = new BinaryReader(tcp.GetStream(), Encoding.UTF8);
                BinaryWriter writer = new BinaryWriter(tcp.GetStream(), Encoding.UTF8);
                writer.Write(guid.ToString());
                writer.Write(LKSyncMessages.START);
                string[] toEts = reader.ReadString().Split(new[] { '\n' }, 2);
                if (toEts[0] != LKSyncMessages.TO_ETS || toEts.Length < 2) throw new InvalidDataException("The gateway program answered " + toEts[0]);
                LKSyncData received = LKSyncData.FromXml(toEts[1]);
                Console.WriteLine("Received from the gateway program (version {0}.{1}):", received.Major, received.Minor);
                Print(received);

                string fromEts = File.ReadAllText(_FromEtsFile);
                LKSyncData sent = LKSyncData.FromXml(fromEts);
                writer.Write(LKSyncMessages.FROM_ETS + "\n" + fromEts);
                Console.WriteLine("Sent {0}:", _FromEtsFile);
                Print(sent);
                Console.WriteLine("The gateway program: {0}", reader.ReadString());
                return received;
            }
        }

        private static void Print(LKSyncData _Data)
        {
            PrintRanges(_Data.Ranges, "  ");
            foreach (LKObject obj in _Data.Objects)
            {
                Console.WriteLine("  object #{0} '{1}'", obj.Number, obj.Name);
                foreach (LKGroupAddress ga in obj.GroupAddresses)
                {
                    Console.WriteLine("    group address {0}/{1}/{2} '{3}' {4}", ga.Address >> 11 & 0x1F, ga.Address >> 8 & 0x07, ga.Address & 0xFF, ga.Name, ga.DPT);
                }
            }
        }

        private static void PrintRanges(List<LKRange> _Ranges, string _Indent)
        {
            foreach (LKRange range in _Ranges)
            {
                Console.WriteLine("{0}range '{1}' {2}..{3}", _Indent, range.Name, range.RangeStart, range.RangeEnd);
                PrintRanges(range.Ranges, _Indent + "  ");
            }
        }
    }
}
