/*
 * Drives FormMain against a GatewayDeviceServer and an XPortStandIn FTP process: a download
 * stopped by a NACK and then a complete one, firmware flashing from Intel-HEX files, and reading a
 * project back. Each test queues answers for message boxes and file dialogs before clicking a menu
 * item. It then polls with GatewayMenuTests.WaitFor until the device state and a closed progress
 * window show the action has finished.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppCore.Compiler;
using AppCore.Forms;
using AppCore.Project;
using GatewayDevice;
using GwBaseDefines;
using Xunit;

namespace AppCore.Tests
{
    /// <summary>
    /// The XPort stand-in (FTP on 127.0.0.1:21, so root) keeping its files in Folder.
    /// </summary>
    internal class XPortStandIn : System.IDisposable
    {
        private readonly System.Diagnostics.Process m_Process;
        /// <summary>
        /// A fresh directory under the temp path for each instance, so files from one test never
        /// satisfy another test's File.Exists checks.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString());

        public XPortStandIn()
        {
            Directory.CreateDirectory(Folder);
            // The script is found five levels above the test's base directory and is started as
            // the program itself, with no interpreter named.
            string stub = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/XPort/xport.py"));
            m_Process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(stub, "--dir " + Folder) { UseShellExecute = false });
            // Returns only once a connection to port 21 succeeds; a SocketException means the
            // script is not listening yet.
            GatewayMenuTests.WaitFor(() =>
            {
                try { new System.Net.Sockets.TcpClient("127.0.0.1", 21).Close(); return true; }
                catch (System.Net.Sockets.SocketException) { return false; }
            });
        }

        public void Dispose()
        {
            // WaitForExit matters because the next XPortStandIn's constructor only checks that
            // something accepts on port 21, and a process still running would pass that check.
            m_Process.Kill();
            m_Process.WaitForExit();
        }
    }

    public class DownloadTests : FormTestBase
    {
        private static bool ProgressClosed(FormMain _Form)
        {
            // Both the form's reference and the open-forms list must be clear, so a progress
            // window still in its close delay counts as open.
            return Field<FormProgress>(_Form, "m_FormProgress") == null && !Application.OpenForms.OfType<FormProgress>().Any();
        }

        private static void Click(FormMain _Form, string _Item)
        {
            Field<ToolStripItem>(_Form, _Item).PerformClick();
        }

        /// <summary>
        /// An Intel-HEX data record.
        /// </summary>
        private static string Line(int _Addr, byte[] _Data)
        {
            // Record layout: length, address high and low byte, type 0, data, then the two's
            // complement of the byte sum. Line(0, {0x01}) sums 01+00+00+00+01 = 2 and gives
            // :0100000001FE; addresses above 0xFFFF are cut to 16 bits.
            byte[] record = new byte[] { (byte)_Data.Length, (byte)(_Addr >> 8), (byte)_Addr, 0 }.Concat(_Data).ToArray();
            return ":" + string.Concat(record.Select(b => b.ToString("X2"))) + ((byte)-record.Sum(b => b)).ToString("X2");
        }

        [Fact]
        public void DownloadLeavesTheImageInTheGatewayAndANackStopsIt()
        {
            using (XPortStandIn xport = new XPortStandIn())
            using (GatewayDeviceServer device = new GatewayDeviceServer(0))
            {
                device.Start();
                FormMain form = GatewayMenuTests.StartAtDevice(device, SavedProject("house"));
                CompilerStandardGateway compiler = new CompilerStandardGateway();
                Assert.True(compiler.Compile(ProjectTests.BuildProject(), null));

                // version, configuration, start, block 1; block 2 gets NACK
                device.NackAfter(4);
                // the message is read for longer than the progress window's close delay
                List<string> shown = AnswerMessage(DialogResult.OK, 1500);
                // The first download ends on the NACK, with one message naming it and no restart
                // of the device.
                Click(form, "menuDownload");
                GatewayMenuTests.WaitFor(() => shown.Count == 1 && ProgressClosed(form));
                Assert.Contains("Nack", shown[0]);
                Assert.Equal(0, device.RestartCount);

                // The second download, started from the toolbar button, must restart the device
                // once and leave its memory starting with the image and a checksum equal to Sum16
                // over it.
                Click(form, "speedButtonDownload");
                GatewayMenuTests.WaitFor(() => device.RestartCount == 1 && ProgressClosed(form));
                Assert.Equal(compiler.Image, device.Memory.Take(compiler.Image.Length));
                Assert.Equal(GwFrame.Sum16(0, compiler.Image), device.Checksum);
                // over Ethernet the XPort gets its setup, the e-mail accounts and the project
                GatewayMenuTests.WaitFor(() => File.Exists(Path.Combine(xport.Folder, Defines.constProjectFileName)));
                Assert.True(File.Exists(Path.Combine(xport.Folder, Defines.constSetupFileName)));
                Assert.True(File.Exists(Path.Combine(xport.Folder, Defines.constEMailFileName)));
                // a local path may hold a comma
                string comma = Path.Combine(m_Folder, "a,b.txt");
                File.WriteAllText(comma, "x");
                // The driver is called directly, so a local file name containing a comma reaches
                // the FTP upload; the Ok event marks success.
                XPortPro.Driver.PutXPortFtpData put = new XPortPro.Driver.PutXPortFtpData();
                bool uploaded = false;
                put.Ok += (s, e) => uploaded = true;
                put.Start("127.0.0.1", comma, "a.txt", true);
                GatewayMenuTests.WaitFor(() => uploaded);

                // and the project copy on the XPort opens from the device
                Click(form, "menuFileNew");
                Click(form, "menuFileFromDevice");
                GatewayMenuTests.WaitFor(() => Field<GatewayProject>(form, "m_Project").MngrKNXObj.GatewayObjects.Count == 1);
                // Queued before Close, so a message box shown while closing gets No.
                AnswerMessage(DialogResult.No);
                form.Close();
            }
        }

        [Fact]
        public void FirmwareIsFlashedPageByPageAndACorruptFileIsRefused()
        {
            byte[] data = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            // Expected flash: 0x300 bytes of 0xFF with data 1..16 at 0x000 and at 0x1F8. The
            // second copy spans 0x1F8 to 0x207, so it crosses from page 0x100 into page 0x200.
            byte[] flash = Enumerable.Repeat((byte)0xFF, 0x300).ToArray();
            data.CopyTo(flash, 0x000);
            data.CopyTo(flash, 0x1F8);
            string file = Path.Combine(m_Folder, "gateway_9v5.hex");
            string good = Line(0x1F8, data);
            using (GatewayDeviceServer device = new GatewayDeviceServer(0))
            {
                device.Start();
                FormMain form = GatewayMenuTests.StartAtDevice(device);
                FileDialog dialog = Field<FileDialog>(form, "openFileDialogFirmware");

                // The middle record keeps its data but gets checksum 00, and the refusal must come
                // before any DownloadFW or WriteFlash command reaches the device.
                File.WriteAllLines(file, new[] { Line(0, data), good.Substring(0, good.Length - 2) + "00", ":00000001FF" });
                List<string> shown = AnswerMessage();
                AnswerFile(dialog, file);
                Click(form, "menuDownloadFirmware");
                GatewayMenuTests.WaitFor(() => shown.Count == 1 && ProgressClosed(form));
                Assert.DoesNotContain(GwDefines.constDownloadFW, device.Commands);
                Assert.DoesNotContain(GwDefines.constWriteFlash, device.Commands);

                File.WriteAllLines(file, new[] { Line(0, data), good, ":00000001FF" });
                // Mono's file dialog keeps its form, with the last DialogResult
                Field<Form>(dialog, "form").DialogResult = DialogResult.None;
                AnswerFile(dialog, file);
                Click(form, "menuDownloadFirmware");
                GatewayMenuTests.WaitFor(() => device.RestartCount == 1 && ProgressClosed(form));
                // Pages of 0x100 bytes are compared one by one, including page 0x100, which holds
                // 0xFF followed by only the first eight bytes of the second record.
                for (int page = 0; page < flash.Length; page += 0x100)
                    Assert.Equal(flash.Skip(page).Take(0x100), device.FlashPage(page));
                form.Close();
            }
        }

        [Fact]
        public void ReadBackGivesTheDownloadedProjectAndRefusesAnEmptyGateway()
        {
            using (XPortStandIn xport = new XPortStandIn())
            using (GatewayDeviceServer device = new GatewayDeviceServer(0))
            {
                device.Start();
                FormMain form = GatewayMenuTests.StartAtDevice(device, SavedProject("house"));
                List<string> shown = AnswerMessage();
                // Read back before any download: one message is shown and the title still ends
                // with the saved project's name, so the loaded project was kept.
                Click(form, "menuReconstruction");
                GatewayMenuTests.WaitFor(() => shown.Count == 1 && ProgressClosed(form));
                Assert.EndsWith(" - house", form.Text);

                Click(form, "menuDownload");
                // The wait also covers the project file reaching the XPort, so the read-back below
                // starts only after the whole download.
                GatewayMenuTests.WaitFor(() => device.RestartCount == 1 && ProgressClosed(form) && File.Exists(Path.Combine(xport.Folder, Defines.constProjectFileName)));
                Click(form, "speedButtonReconstruct");
                // A read-back project has no file path and is marked modified, and its Content
                // equals that of ProjectTests.BuildProject.
                GatewayMenuTests.WaitFor(() => Field<string>(form, "m_ProjectPath") == string.Empty && ProgressClosed(form));
                Assert.Equal(CompilerTests.Content(ProjectTests.BuildProject()), CompilerTests.Content(Field<GatewayProject>(form, "m_Project")));
                Assert.Equal("*", Field<ToolStripStatusLabel>(form, "stateModified").Text);
                AnswerMessage(DialogResult.No);
                form.Close();
            }
        }
    }
}
