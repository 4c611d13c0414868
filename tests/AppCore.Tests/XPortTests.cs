/*
 * Tests the gateway search of the Ethernet setup dialog, FTP error reporting and reading a config
 * record. Search starts this test assembly again under unshare -n, optionally beside the xport.py
 * script from the stubs folder. Main, running there, opens FormSetupGatewayEthernet, lets the
 * search dialog take the first device found and prints the count and the setup it received; the
 * test reads that last line of output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AppCore.Driver;
using XPortPro.Driver;
using Xunit;
using GatewayIPSetup = KNXGate2Project.Define.GatewayIPSetup;

namespace AppCore.Tests
{
    /// <summary>
    /// The search broadcasts on every interface, so it runs in a child process (this exe, Main)
    /// inside a loopback-only network namespace, beside the XPort stand-in or alone.
    /// </summary>
    public class XPortTests : FormTestBase
    {
        [Fact]
        public void SearchFindsTheStandInAndHandsBackItsSetup()
        {
            // The setup starts with DHCP off and BootP on, so "True False" shows that both flags
            // came from the device, as did the name and port.
            Assert.Equal("1 127.0.0.1 GW-TEST 10123 True False", Search("--hostname GW-TEST --port 10123 --dhcp enable --bootp disable"));
        }

        [Fact]
        public void SearchWithoutDeviceAnswersAnEmptyList()
        {
            Assert.Equal("0", Search(null));
        }

        [Fact]
        public void FailedFtpQueryAndUploadAreReportedOnce()
        {
            // nothing listens on 127.0.0.1:21 outside the namespace
            GetXPortFtpInformationen ftp = new GetXPortFtpInformationen();
            PutXPortFtpData put = new PutXPortFtpData();
            int results = 0, failures = 0;
            ftp.EventResult += (s, e) => { if (!e.fOk) results++; };
            put.EventException += (s, e) => failures++;
            ftp.Start("127.0.0.1");
            put.Start("127.0.0.1", Path.GetTempFileName(), "x.xml", true);
            // Both calls return at once; 2.5 seconds is given for each to fail and report.
            Thread.Sleep(2500);
            Assert.Equal(1, results);
            Assert.Equal(1, failures);
        }

        [Fact]
        public void ConfigReadFromAFileAnswersNoneAsAnEmptyAddress()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<configrecord><configgroup name=\"interface\" instance=\"eth0\"><configitem name=\"ip address\"><value>&lt;None&gt;</value></configitem></configgroup></configrecord>");
            XPortProConfigXML xml = new XPortProConfigXML();
            xml.ReadFromFile(path);
            // The escaped value <None> must come back as an empty string.
            Assert.Equal(string.Empty, xml.GetIPAddress());
        }

        private static string Search(string _StandIn)
        {
            // xunit runs a shadow copy: the exe and its parts are in the build folder
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppCore.Tests.exe");
            string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/XPort/xport.py"));
            string search = "timeout 60 mono \"" + exe + "\"";
            // With a device script, the script runs in the background, and the search gets the
            // extra argument "wait", which makes Main wait for port 21 first. The script is then
            // killed while the search's exit code is kept.
            string script = _StandIn == null ? search
                : "{ \"" + stub + "\" " + _StandIn + " & p=$!; " + search + " wait; rc=$?; kill $p; exit $rc; }";
            // A new network namespace has its loopback down, so it is brought up before anything
            // can listen on 127.0.0.1.
            ProcessStartInfo info = new ProcessStartInfo("unshare", "-n sh -c 'ip link set lo up && " + script + "'")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process child = Process.Start(info))
            {
                string output = child.StandardOutput.ReadToEnd();
                string errors = child.StandardError.ReadToEnd();
                child.WaitForExit();
                // timeout 60 ends a hung search with a non-zero code, which fails here with the
                // captured standard error.
                Assert.True(child.ExitCode == 0,
                    "search failed; it runs only in a loopback-only network namespace (unshare -n needs root): " + errors);
                string[] lines = output.Trim().Split('\n');
                // Returns only the last line of standard output, the one Main prints last.
                return lines[lines.Length - 1].Trim();
            }
        }

        /// <summary>
        /// In the namespace: the Ethernet setup dialog's search; prints the devices found and
        /// the setup the first one gave.
        /// </summary>
        public static int Main(string[] _Args)
        {
            for (int i = 0; _Args.Length > 0 && i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", 21).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            GatewayIPSetup setup = new GatewayIPSetup { DHCP = false, BootP = true };
            FormSetupGatewayEthernet form = new FormSetupGatewayEthernet(new AppLanguage.Language(), setup, new MngrXPortData());
            form.Show();
            int found = 0;
            Answer(open =>
            {
                // Returns false until the search dialog's m_lstXPortData is set, so it acts only
                // once that list exists.
                if (!(open is FormSearchGateways) || Field<object>(open, "m_lstXPortData") == null) return false;
                ListView list = Field<ListView>(open, "listViewXPorts");
                found = list.Items.Count;
                if (found > 0) list.Items[0].Selected = true;
                // Selects the first device before OK so its setup is handed back; with no device,
                // it clicks Cancel.
                Field<Button>(open, found > 0 ? "buttonOk" : "buttonCancel").PerformClick();
                return true;
            });
            Field<Button>(form, "buttonSearchGateway").PerformClick();
            // Prints "0" alone, or the count followed by the address, name, port, DHCP and BootP
            // of the setup.
            Console.WriteLine(found == 0 ? "0" : string.Join(" ", found, setup.Address, setup.Name, setup.Port, setup.DHCP, setup.BootP));
            return 0;
        }
    }
}
