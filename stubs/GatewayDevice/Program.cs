// Stand-in for the KNX gateway device behind its XPort tunnel: starts GatewayDeviceServer on
// 127.0.0.1 and runs until Ctrl+C.
using System;
using System.Threading;
using GwBaseDefines;

namespace GatewayDevice
{
    public static class Program
    {
        private const string constUsage =
            "usage: mono GatewayDevice.exe [port] [--diagnose SECONDS] [--mode N]\n" +
            "  port        TCP port on 127.0.0.1 (default 10001, the XPort tunnel port)\n" +
            "  --diagnose  send a diagnosis block every SECONDS while a client is connected\n" +
            "  --mode      protocol mode byte (default 255 = GwProtocolAscii, 164 = Crestron)";

        public static int Main(string[] _Args)
        {
            int port = GatewayDeviceServer.constDefaultPort;
            int diagnose = 0;
            int mode = (int)GwProtocolMode.GwProtocolAscii;
            try
            {
                for (int i = 0; i < _Args.Length; i++)
                {
                    switch (_Args[i])
                    {
                        case "--diagnose":
                            diagnose = int.Parse(_Args[++i]);
                            break;
                        case "--mode":
                            mode = int.Parse(_Args[++i]);
                            break;
                        case "-h":
                        case "--help":
                            Console.WriteLine(constUsage);
                            return 0;
                        default:
                            port = int.Parse(_Args[i]);
                            break;
                    }
                }
            }
            catch (Exception)
            {
                Console.Error.WriteLine(constUsage);
                return 2;
            }

            GatewayDeviceServer server = new GatewayDeviceServer(port);
            server.Mode = (GwProtocolMode)mode;
            server.Log = text => Console.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, text);
            server.Start();
            if (diagnose > 0)
                server.StartDiagnose(diagnose * 1000);
            Console.WriteLine("version 0x{0:X4}, PROM 0x{1:X4}..0x{2:X4}, RAM 0x{3:X4}..0x{4:X4}, flash page {5} bytes erased 0x{6:X2}; Ctrl+C ends",
                server.Version, server.PromStart, server.PromEnd, server.RamStart, server.RamEnd, server.FlashPageSize, server.ErasedValue);

            ManualResetEvent done = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; done.Set(); };
            done.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
