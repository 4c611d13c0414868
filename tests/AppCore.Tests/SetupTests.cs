/*
 * Drives the setup menus of FormMain. The PC link choice must be kept in the profile across form
 * starts. The gateway dialogs for KNX, e-mail and interfaces must change the GatewayProject only
 * when closed with OK, and the e-mail delays are brought into range on OK.
 */
using System.Windows.Forms;
using AppCore.Project;
using Xunit;

namespace AppCore.Tests
{
    public class SetupTests : FormTestBase
    {
        private static void Click(FormMain _Form, string _Item)
        {
            Field<ToolStripMenuItem>(_Form, _Item).PerformClick();
        }

        /// <summary>
        /// Queues a handler for the next dialog of type T: it runs _Edit on the open dialog and
        /// then clicks _Button to close it, and it leaves other forms to other handlers.
        /// </summary>
        private static void AnswerDialog<T>(string _Button, System.Action<Form> _Edit) where T : Form
        {
            Answer(open =>
            {
                if (!(open is T)) return false;
                _Edit(open);
                Field<Button>(open, _Button).PerformClick();
                return true;
            });
        }

        [Fact]
        public void PcLinkIsSwitchedAndKeptInTheProfile()
        {
            FormMain form = Start();
            ToolStripStatusLabel info = Field<ToolStripStatusLabel>(form, "stateInterfaceInfo");
            // Before any change, the status shows the default RS232 port at 115200.
            Assert.StartsWith(new GwBaseDefines.RS232Setup().PortName + ":115200", info.Text);
            AnswerInput("127.0.0.1", "10005");
            Click(form, "menuSetupPcEthernet");
            Field<ToolStripStatusLabel>(form, "stateInterface").PerformClick();
            Assert.Equal("127.0.0.1:10005", info.Text);
            AnswerDialog<AppCore.Forms.FormInput>("buttonCancel", open => Field<Control[]>(open, "m_Inputs")[0].Text = "127.0.0.2");
            Click(form, "menuSetupPcEthernet");
            form.Close();

            // A new FormMain must read the link back from the profile.
            form = Start();
            Assert.Equal("127.0.0.1:10005", Field<ToolStripStatusLabel>(form, "stateInterfaceInfo").Text);
            form.Close();
        }

        [Fact]
        public void GatewayDialogsChangeTheProjectOnOkOnly()
        {
            FormMain form = Start(SavedProject("house"));
            GatewayProject project = Field<GatewayProject>(form, "m_Project");
            AnswerDialog<FormSetupGatewayKNX>("buttonOk", open => Field<NumericUpDown>(open, "numericUpDownArea").Value = 3);
            Click(form, "menuSetupGatewayKNX");
            Assert.Equal(0x3203, project.KNXSetup.PhysAddr);
            Assert.Equal("3.2.3", Field<ToolStripStatusLabel>(form, "statusPhysAddr").Text);
            AnswerDialog<FormSetupGatewayKNX>("buttonCancel", open => Field<NumericUpDown>(open, "numericUpDownArea").Value = 4);
            Click(form, "menuSetupGatewayKNX");
            Assert.Equal(0x3203, project.KNXSetup.PhysAddr);

            AnswerDialog<FormSetupGatewayEMail>("buttonCancel", open => Field<TextBox>(open, "textBoxHost1").Text = "cancelled");
            Click(form, "menuSetupGatewayEMail");
            Assert.Equal(string.Empty, project.SMTPSetups[0].Host);
            // Distinct delays show that OK writes back the values of all three setups, not just
            // the edited host.
            for (int i = 0; i < 3; i++) project.SMTPSetups[i].MinDelay = 600 + i;
            AnswerDialog<FormSetupGatewayEMail>("buttonOk", open => Field<TextBox>(open, "textBoxHost1").Text = "smtp.local");
            Click(form, "menuSetupGatewayEMail");
            Assert.Equal("smtp.local", project.SMTPSetups[0].Host);
            Assert.Equal(new[] { 600, 601, 602 }, project.SMTPSetups.ConvertAll(s => s.MinDelay));
            project.SMTPSetups[0].MinDelay = 45;
            project.SMTPSetups[2].MinDelay = 12000;
            AnswerDialog<FormSetupGatewayEMail>("buttonOk", open => { });
            Click(form, "menuSetupGatewayEMail");
            // OK brings the delays into range: 45 becomes 300 and 12000 becomes 9999, while 601
            // stays.
            Assert.Equal(new[] { 300, 601, 9999 }, project.SMTPSetups.ConvertAll(s => s.MinDelay));

            // The first input picks the interface; for RS485 a second input dialog follows, which
            // is answered with 38400, 7, Two, Even and True.
            AnswerDialog<AppCore.Forms.FormInput>("buttonOk", open =>
            {
                Field<Control[]>(open, "m_Inputs")[0].Text = "RS485";
                AnswerInput("38400", "7", "Two", "Even", "True");
            });
            Click(form, "menuSetupGatewayInterfaces");
            Assert.Equal(38400, project.RS485Setup.BaudRate);
            AnswerDialog<AppCore.Forms.FormInput>("buttonOk", open =>
            {
                Field<Control[]>(open, "m_Inputs")[0].Text = "Ethernet";
                AnswerDialog<FormSetupGatewayEthernet>("buttonOk", dialog => Field<TextBox>(dialog, "textBoxIPName").Text = "GW-OK");
            });
            Click(form, "menuSetupGatewayInterfaces");
            Assert.Equal("GW-OK", project.GatewayIPSetup.Name);
            // Editing the Ethernet setup afterwards keeps the RS485 full-duplex flag set earlier.
            Assert.True(project.RS485Setup.FullDuplex);
            AnswerMessage(DialogResult.No);
            form.Close();
        }
    }
}
