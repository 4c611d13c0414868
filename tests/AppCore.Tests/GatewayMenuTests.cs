/*
 * Checks that gateway requests started from the main window's menus reach a local
 * GatewayDeviceServer, and that the replies and link state show up in message boxes and status
 * labels.
 */
using System;
using System.Windows.Forms;
using GatewayDevice;
using Xunit;

namespace AppCore.Tests
{
    public class GatewayMenuTests : FormTestBase
    {
        /// <summary>
        /// Pumps messages for up to 10 s until _Done holds, then asserts it.
        /// </summary>
        internal static void WaitFor(Func<bool> _Done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!_Done() && DateTime.Now < end) Application.DoEvents();
            Assert.True(_Done());
        }

        /// <summary>
        /// The main window with its PC link set to Ethernet at the stand-in.
        /// </summary>
        internal static FormMain StartAtDevice(GatewayDeviceServer _Device, params string[] _Args)
        {
            // Answers the Ethernet setup dialog with the loopback address and the server's port,
            // then clicks the interface status label.
            FormMain form = Start(_Args);
            AnswerInput("127.0.0.1", _Device.Port.ToString());
            Field<ToolStripMenuItem>(form, "menuSetupPcEthernet").PerformClick();
            Field<ToolStripStatusLabel>(form, "stateInterface").PerformClick();
            return form;
        }

        [Fact]
        public void VersionRestartAndLinkStateReachTheWindow()
        {
            using (GatewayDeviceServer device = new GatewayDeviceServer(0))
            {
                device.Start();
                FormMain form = StartAtDevice(device);
                // Registered before the click, because the version reply is shown as a message
                // box.
                System.Collections.Generic.List<string> shown = AnswerMessage();
                Field<ToolStripMenuItem>(form, "menuGatewayVersion").PerformClick();
                WaitFor(() => shown.Count == 1);
                Assert.Contains("9v5", shown[0]);
                Assert.Equal(Field<AppLanguage.AppTexte>(form, "m_AppTexte").sGwStateOpen, Field<ToolStripStatusLabel>(form, "stateOpenState").Text);

                Field<ToolStripMenuItem>(form, "menuDebugGatewayRestart").PerformClick();
                // The restart is counted at the server and sets an info text in the window.
                WaitFor(() => device.RestartCount == 1 && Field<ToolStripStatusLabel>(form, "stateInfo").Text != string.Empty);
                Field<ToolStripMenuItem>(form, "menuDebugGatewayClose").PerformClick();
                WaitFor(() => Field<ToolStripStatusLabel>(form, "stateOpenState").Text == Field<AppLanguage.AppTexte>(form, "m_AppTexte").sGwStateClosed);

                // With the server stopped, the version request still ends in a message box.
                device.Stop();
                shown = AnswerMessage();
                Field<ToolStripMenuItem>(form, "menuGatewayVersion").PerformClick();
                WaitFor(() => shown.Count == 1);
                form.Close();
            }
        }
    }
}
