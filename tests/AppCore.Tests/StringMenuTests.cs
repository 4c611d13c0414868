/*
 * Drives the string and e-mail event menus of FormMain on a saved project. E-mail triggers set in
 * FormEMailEvents are checked as bytes of the AlleGwEMail block. The send termination set in
 * FormEditStringSetup is checked after save and load, and the string table is edited, exported to
 * a text file and imported into a new project.
 */
using System.IO;
using System.Windows.Forms;
using AppCore.Compiler;
using AppCore.Forms;
using AppCore.Project;
using AppCore.Strings;
using GwBaseDefines;
using Xunit;

namespace AppCore.Tests
{
    public class StringMenuTests : FormTestBase
    {
        private static void Click(FormMain _Form, string _Item)
        {
            Field<ToolStripMenuItem>(_Form, _Item).PerformClick();
        }

        [Fact]
        public void EMailTriggersSetInTheDialogLandInTheEMailBlockAndABadValueIsRefused()
        {
            FormMain form = Start(SavedProject("house"));
            GatewayProject project = Field<GatewayProject>(form, "m_Project");
            System.Collections.Generic.List<string> refused = AnswerMessage();
            Answer(open =>
            {
                if (!(open is FormEMailEvents)) return false;
                // Index 3 of the restart list selects EMail3_Event, the block's first byte below;
                // index 2 of the e-mail list becomes the trigger's last byte.
                Field<ComboBox[]>(open, "m_Internal")[XPortEmailDefines.TriggerRestart].SelectedIndex = 3;
                Field<TextBox[]>(open, "m_GrpAddr")[1].Text = "1/2/5";
                Field<ComboBox[]>(open, "m_Operator")[1].SelectedIndex = (int)GatewayEMailOperator.Lower;
                // "warm" is not a number, so the first OK is refused with one message and the
                // dialog stays open for the second try with -30.
                Field<TextBox[]>(open, "m_Value")[1].Text = "warm";
                Field<ComboBox[]>(open, "m_EMail")[1].SelectedIndex = 2;
                Field<Button>(open, "buttonOk").PerformClick();
                Field<TextBox[]>(open, "m_Value")[1].Text = "-30";
                Field<Button>(open, "buttonOk").PerformClick();
                return true;
            });
            Click(form, "menuSetupGatewayEMailEvents");
            Assert.Single(refused);

            // The block is built by hand from the project's restart trigger and the GwKNXTrigger
            // that BuildTrigger makes from the second KNX trigger, and is then laid out by Build.
            AlleGwEMail email = new AlleGwEMail(DefinesStandardGateway.const_dwStartEMail);
            email.TriggerRestart = project.EMailTriggers[XPortEmailDefines.TriggerRestart];
            email.TriggerGrpAddr1 = new ModelTests.Compiler().Trigger(project, project.EMailTriggersKonnex[1]);
            email.Build();
            Assert.Equal((byte)GatewayEMailTrigger.EMail3_Event, email.Data(0));
            // second KNX trigger at 14 + 8: address 0x0A05, -30 as DPT9 8A 24, type code 8, operator Lower, e-mail 2
            Assert.Equal(new byte[] { 0x05, 0x0A, 0x8A, 0x24, 0x00, 0x00, (8 << 3) | 3, 2 }, email.Memory.GetRange(22, 8));
            AnswerMessage(DialogResult.No);
            form.Close();
        }

        [Fact]
        public void TerminationIsKeptOnOkAndSurvivesSaveAndLoad()
        {
            string file = SavedProject("house");
            FormMain form = Start(file);
            Answer(open =>
            {
                if (!(open is FormEditStringSetup)) return false;
                // Index 2 of the send type list is StrEndType.Timeout, as the loaded setup shows.
                Field<ComboBox>(open, "comboBoxTxType").SelectedIndex = 2;
                Field<NumericUpDown>(open, "numericUpDownTxTimeout").Value = 500;
                Field<Button>(open, "buttonOk").PerformClick();
                return true;
            });
            Click(form, "menuStringTermination");
            // Saves through the menu to the same file, which is then loaded without the form.
            Click(form, "menuFileSave");
            StringSetup loaded = GatewayProject.Load(file).StringSetup;
            Assert.Equal(StringSetup.StrEndType.Timeout, loaded.TxStrEndType);
            Assert.Equal(500, loaded.TxTimeoutMs);
            form.Close();
        }

        [Fact]
        public void StringTableIsEditedExportedAndImportedAgain()
        {
            FormMain form = Start(SavedProject("house"));
            GatewayProject project = Field<GatewayProject>(form, "m_Project");
            System.Collections.Generic.List<string> refused = AnswerMessage();
            Answer(open =>
            {
                if (!(open is FormStringTable)) return false;
                ListBox list = Field<ListBox>(open, "listBoxStrings");
                TextBox text = Field<TextBox>(open, "textBoxString");
                text.Text = "ALARM";
                Field<Button>(open, "buttonAdd").PerformClick();
                // After adding, ALARM is entry 1 and is changed to ALARM=1; deleting entry 0,
                // TEMP=21.5, is refused with one message, so both entries remain.
                list.SelectedIndex = 1;
                text.Text = "ALARM=1";
                Field<Button>(open, "buttonChange").PerformClick();
                list.SelectedIndex = 0;
                Field<Button>(open, "buttonDelete").PerformClick();
                Field<Button>(open, "buttonOk").PerformClick();
                return true;
            });
            Click(form, "menuStringEdit");
            Assert.Single(refused);
            Assert.Equal(new[] { "TEMP=21.5", "ALARM=1" }, project.Strings.ConvertAll(item => item.Text).ToArray());

            string file = Path.Combine(m_Folder, "strings.txt");
            AnswerFile(Field<FileDialog>(form, "saveFileDialogStringExport"), file);
            Click(form, "menuStringExport");
            AnswerMessage(DialogResult.No);
            // Starts a new project after No is answered, so the strings checked below come from
            // the import.
            Click(form, "menuFileNew");
            AnswerFile(Field<FileDialog>(form, "openFileDialogStringImport"), file);
            Click(form, "menuStringImport");
            // Reads the project from the form again because New replaced m_Project.
            Assert.Equal(new[] { "TEMP=21.5", "ALARM=1" }, Field<GatewayProject>(form, "m_Project").Strings.ConvertAll(item => item.Text).ToArray());
            AnswerMessage(DialogResult.No);
            form.Close();
        }
    }
}
