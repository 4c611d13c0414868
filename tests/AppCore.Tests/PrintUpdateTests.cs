/*
 * Drives FormMain through printing, the help and about menus, and the update check. Printing runs
 * against a local CUPS server on a free port that libcups is pointed at, and it counts PrintPage
 * calls under a PreviewPrintController. The update test answers the form's request from an
 * HttpListener and reads back the single message the form shows. Expected texts come through T
 * from the form's own Language.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AppCore.Gateway;
using AppCore.Project;
using AppUpdateService;
using GwBaseDefines;
using Xunit;

namespace AppCore.Tests
{
    public class PrintUpdateTests : FormTestBase
    {
        /// <summary>
        /// Looks up _Key in the FormMain section of the form's Language and formats it with _Args,
        /// giving the exact text the form should show.
        /// </summary>
        private static string T(FormMain _Form, string _Key, params object[] _Args)
        {
            return string.Format(Field<AppLanguage.Language>(_Form, "m_Language").TranslateText("FormMain", _Key), _Args);
        }

        [DllImport("libcups")]
        private static extern void cupsSetServer(string _Server);

        /// <summary>
        /// Binding to port 0 lets the system pick a free port; the listener is stopped so that port
        /// is free again for the server or URL that uses it.
        /// </summary>
        private static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        [Fact]
        public void PrintsTheWholeProjectOnAsManyPagesAsItNeeds()
        {
            int port = FreePort();
            using (new Cups.CupsServer(port))
            {
                // Mono lays pages out only for a printer CUPS names
                cupsSetServer("127.0.0.1:" + port);
                try
                {
                    FormMain form = Start(SavedProject("house"));
                    PrintDocument document = Field<PrintDocument>(form, "printDocument");
                    int calls = 0;
                    document.PrintPage += (s, e) => calls++;
                    // Each run resets the counter and uses a new preview controller, so runs are
                    // independent and PrintPage must fire once per preview page.
                    Func<int> print = () =>
                    {
                        calls = 0;
                        PreviewPrintController preview = new PreviewPrintController();
                        document.PrintController = preview;
                        document.Print();
                        Assert.Equal(preview.GetPreviewPageInfo().Length, calls);
                        return calls;
                    };
                    int small = print();
                    GatewayProject project = Field<GatewayProject>(form, "m_Project");
                    // 200 ASCII objects, each with one named group address numbered 1 to 200, make
                    // the printout longer.
                    for (int i = 0; i < 200; i++)
                        project.MngrKNXObj.Add(GatewayProtocolType.ASCII).AddGrpAddr(new GwGroupAddress { Value = i + 1, Name = "GA" });
                    int big = print();
                    // 600 more lines: object, group address, read on restart
                    Assert.InRange(big, small + 5, small + 30);
                    // A repeated print of the same project must give the same page count.
                    Assert.Equal(big, print());
                    // Answers No to the message that closing the changed project brings up.
                    AnswerMessage(DialogResult.No);
                    form.Close();
                }
                finally
                {
                    // Mono would keep the gone stand-in as its default printer and fail on it
                    cupsSetServer(null);
                    // The field is private and static in Mono's Unix printing code, so it is reset
                    // by reflection.
                    typeof(PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix")
                        .GetField("default_printer", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
                }
            }
        }

        [Fact]
        public void HelpOpensItsDocumentOrSaysItIsMissingAndAboutNamesTheProgram()
        {
            FormMain form = Start();
            Field<ToolStripMenuItem>(form, "menuHelp").PerformClick();
            Assert.Contains(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Handbuch.pdf"), Field<System.Diagnostics.Process>(form, "processDoc").StartInfo.Arguments);
            // Pointing sPdfDocument at a file that does not exist makes the next click show
            // ErrorHelp with that full path.
            Field<AppLanguage.AppTexte>(form, "m_AppTexte").sPdfDocument = "Missing.pdf";
            List<string> texts = AnswerMessage();
            Field<ToolStripMenuItem>(form, "menuHelp").PerformClick();
            Assert.Equal(T(form, "ErrorHelp", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Missing.pdf")), texts[0]);

            string about = null;
            // Reacts only to FormAbout: it joins the text of each of its top-level controls with
            // "|" and closes the dialog with OK.
            Answer(open =>
            {
                if (!(open is AppCore.Forms.FormAbout)) return false;
                foreach (Control control in open.Controls) about += control.Text + "|";
                Field<Button>(open, "buttonOk").PerformClick();
                return true;
            });
            Field<ToolStripMenuItem>(form, "menuAbout").PerformClick();
            Assert.StartsWith("AppCore|Version 1.0.0|Copyright © Example Engineering|", about);
            form.Close();
        }

        [Fact]
        public void UpdateCheckTellsOfANewerVersionTheSameVersionAndAServerThatDoesNotAnswer()
        {
            FormMain form = Start();
            // The update service is pointed at a free local port over http under the path
            // "update", so the form's request reaches the listener at url.
            string server = "127.0.0.1:" + FreePort();
            UpdateService service = Field<UpdateService>(form, "m_UpdateService");
            service.Protocol = "http";
            service.Server = server;
            service.Path = "update";
            string url = "http://" + server + "/update/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Assert.Equal(T(form, "UpdateNewer", "AppCore", "1.1.0", url + "AppCore-1.1.0.zip"), Check(form, listener, "1.1.0"));
                Assert.Equal(T(form, "UpdateCurrent", "AppCore", "1.0.0"), Check(form, listener, "1.0.0"));
            }
            // Once the listener is disposed nothing answers on that port; only the start of
            // UpdateError, formatted with an empty argument, is compared.
            Assert.StartsWith(T(form, "UpdateError", string.Empty), Check(form, null, null));
            form.Close();
        }

        /// <summary>
        /// Serves the stub's information file with _Version once, asks for it, and gives the
        /// message that answers.
        /// </summary>
        private static string Check(FormMain _Form, HttpListener _Listener, string _Version)
        {
            // With a listener, a pool thread waits for one request and answers it with the stubs'
            // update information file, with 1.1.0 replaced by _Version; with null, nothing
            // answers.
            if (_Listener != null) ThreadPool.QueueUserWorkItem(delegate
            {
                HttpListenerContext context = _Listener.GetContext();
                byte[] info = Encoding.UTF8.GetBytes(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "../../../../../stubs/update/AppCore.xml")).Replace("1.1.0", _Version));
                context.Response.OutputStream.Write(info, 0, info.Length);
                context.Response.Close();
            });
            List<string> texts = AnswerMessage();
            Field<ToolStripMenuItem>(_Form, "menuUpdate").PerformClick();
            // Pumps the message loop in 10 ms steps until a message has been shown, for at most
            // 1000 rounds (about 10 s); Assert.Single fails if no message or more than one came.
            for (int i = 0; i < 1000 && texts.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return Assert.Single(texts);
        }
    }
}
