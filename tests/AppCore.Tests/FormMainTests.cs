/*
 * Provides the shared test base and the main window tests for the WinForms front end. FormTestBase
 * gives each test a fresh temporary folder that becomes LocalApplicationData. It reads private
 * fields by reflection and answers modal dialogs through polling WinForms timers, which must be
 * registered before the click that opens the dialog. FormMainTests uses these helpers to open
 * saved projects, edit and save them, and check that the recent list, start options, language and
 * log level carry over in the profile from one window to the next.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AppCore.Project;
using GwBaseDefines;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppCore.Tests
{
    /// <summary>
    /// Each test gets its own LocalApplicationData (profile, log) and answers the dialogs the
    /// main window opens.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        /// <summary>
        /// A new directory under the temp path for each test instance; saved projects and the
        /// profile are written there.
        /// </summary>
        protected readonly string m_Folder;

        protected FormTestBase()
        {
            m_Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(m_Folder);
            // the profile and the log go to LocalApplicationData
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_Folder);
        }

        public void Dispose()
        {
            // Clears the variable so code after the test sees the default location again.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        }

        /// <summary>
        /// Walks up the base types because GetField with these flags does not find private fields
        /// declared in a base class; a name found nowhere ends in a NullReferenceException once
        /// BaseType is null.
        /// </summary>
        internal static T Field<T>(object _Owner, string _Name)
        {
            Type type = _Owner.GetType();
            while (type.GetField(_Name, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Owner);
        }

        /// <summary>
        /// Lets _Handle answer the next dialog that opens (it returns true for the one it took).
        /// </summary>
        internal static void Answer(Func<Form, bool> _Handle)
        {
            // A WinForms timer ticks on the UI thread only while messages are pumped, which
            // happens inside the modal loop of the dialog the next click opens, so the answer is
            // registered first and the click follows it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copies OpenForms because a handler that clicks a button may close a form and
                // change the collection during the loop.
                foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // Skips hidden forms and forms whose DialogResult is already set, so a dialog
                    // being answered is not taken twice; the timer ticks every 100 ms until some
                    // handler returns true.
                    if (!open.Visible || open.DialogResult != DialogResult.None || !_Handle(open)) continue;
                    timer.Stop();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Fills the FormInput fields in order with _Values and clicks OK; with fewer values the
        /// remaining fields keep what they showed.
        /// </summary>
        internal static void AnswerInput(params string[] _Values)
        {
            Answer(open =>
            {
                if (!(open is AppCore.Forms.FormInput)) return false;
                Control[] inputs = Field<Control[]>(open, "m_Inputs");
                for (int i = 0; i < _Values.Length; i++) inputs[i].Text = _Values[i];
                Field<Button>(open, "buttonOk").PerformClick();
                return true;
            });
        }

        /// <summary>
        /// Answers the next message box with _Result, _Delay ms after it opened, and keeps its text.
        /// </summary>
        internal static System.Collections.Generic.List<string> AnswerMessage(DialogResult _Result = DialogResult.OK, int _Delay = 0)
        {
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            // The delay counts from the first tick that sees the message box, not from
            // registration.
            DateTime due = DateTime.MaxValue;
            Answer(open =>
            {
                // Matches the message box by the runtime's internal form type name; its text sits
                // in the msgbox_text field.
                if (open.GetType().Name != "MessageBoxForm") return false;
                if (due == DateTime.MaxValue) due = DateTime.Now.AddMilliseconds(_Delay);
                if (DateTime.Now < due) return false;
                texts.Add(Field<string>(open, "msgbox_text"));
                // Setting DialogResult ends the modal message box with _Result.
                open.DialogResult = _Result;
                return true;
            });
            // The list is empty on return and is filled later from the timer, so callers check it
            // only after the action that shows the box.
            return texts;
        }

        /// <summary>
        /// Answers the next file dialog of _Dialog with the file _Path.
        /// </summary>
        internal static void AnswerFile(FileDialog _Dialog, string _Path)
        {
            Answer(open =>
            {
                // The file dialog keeps its form in a private field named form; only that form is
                // answered.
                if (open != Field<Form>(_Dialog, "form")) return false;
                // Types the path into the dialog's file name box and presses its open/save button.
                Field<ComboBox>(_Dialog, "fileNameComboBox").Text = _Path;
                Field<Button>(_Dialog, "openSaveButton").PerformClick();
                return true;
            });
        }

        internal static FormMain Start(params string[] _Args)
        {
            FormMain form = new FormMain(_Args);
            form.Show();
            // Lets the window finish loading the project named in _Args before tests inspect it.
            Application.DoEvents();
            return form;
        }

        protected string SavedProject(string _Name)
        {
            // Saves the shared sample project as _Name.eg4 in the test folder and returns the
            // path, for use as a start argument.
            GatewayProject project = ProjectTests.BuildProject();
            string file = Path.Combine(m_Folder, _Name + ".eg4");
            project.Save(file);
            return file;
        }
    }

    public class FormMainTests : FormTestBase
    {
        [Fact]
        public void OpensTheProjectNamedAtTheStartAndShowsItInBothTrees()
        {
            FormMain form = Start(SavedProject("house"));
            TreeView gateway = Field<TreeView>(form, "treeViewKNXGateway");
            TreeNode obj = gateway.Nodes[0].Nodes[0];
            // Address 2565 shows in two-level notation, where 1 × 2048 + 517 = 2565 gives 1/517,
            // with two child nodes under it.
            Assert.Equal("7: Temperatur", obj.Text);
            Assert.Equal("1/517 Temp EG", obj.Nodes[0].Text);
            Assert.Equal(2, obj.Nodes[0].Nodes.Count);
            TreeView grpAddr = Field<TreeView>(form, "treeViewKNXGrpAddr");
            // The same address sits in the group address tree two range levels down.
            Assert.Equal("1/517 Temp EG", grpAddr.Nodes[0].Nodes[0].Nodes[0].Text);
            // The title ends with the project's file name without .eg4.
            Assert.EndsWith(" - house", form.Text);
            form.Close();
        }

        [Fact]
        public void ModifiedProjectIsMarkedAndSavedUnderItsPath()
        {
            string file = SavedProject("house");
            FormMain form = Start(file);
            ToolStripStatusLabel modified = Field<ToolStripStatusLabel>(form, "stateModified");
            Assert.Equal(string.Empty, modified.Text);

            // Changing the project directly, without the UI, is enough to set the modified mark.
            Field<GatewayProject>(form, "m_Project").MngrKNXObj.Add(GatewayProtocolType.ASCII).Name = "new";
            Assert.Equal("*", modified.Text);
            Field<ToolStripMenuItem>(form, "menuFileSave").PerformClick();
            Assert.Equal(string.Empty, modified.Text);
            // Save writes to the path the project was opened from, and reloading finds the
            // sample's object plus the new one.
            Assert.Equal(2, GatewayProject.Load(file).MngrKNXObj.GatewayObjects.Count);

            // New replaces an unmodified project without asking.
            Field<ToolStripMenuItem>(form, "menuFileNew").PerformClick();
            Assert.Empty(Field<GatewayProject>(form, "m_Project").MngrKNXObj.GatewayObjects);

            Field<GatewayProject>(form, "m_Project").MngrKNXObj.Add(GatewayProtocolType.ASCII);
            // Cancel on the save prompt keeps the window open, and No then closes it without
            // saving.
            AnswerMessage(DialogResult.Cancel);
            form.Close();
            Assert.False(form.IsDisposed);
            AnswerMessage(DialogResult.No);
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void RecentListGrowsReopensAndOpensTheLastProjectAtTheNextStart()
        {
            string first = SavedProject("first");
            string second = SavedProject("second");
            // Each opened project is added to the recent list kept in the profile.
            Start(first).Close();
            FormMain form = Start(second);
            ToolStripMenuItem recent = Field<ToolStripMenuItem>(form, "menuLastProjects");
            // Both projects are listed, and entry 1 is the one opened earlier, first.
            Assert.Equal(2, recent.DropDownItems.Count);
            recent.DropDownItems[1].PerformClick();
            Assert.EndsWith(" - first", form.Text);
            // Turns on reopening the last project at start, which is kept in the profile.
            Field<ToolStripMenuItem>(form, "menuStartLastProject").PerformClick();
            form.Close();

            // Without arguments the window opens the project used last, first, because the recent
            // menu reopened it.
            form = Start();
            Assert.EndsWith(" - first", form.Text);
            Assert.True(Field<ToolStripMenuItem>(form, "menuStartLastProject").Checked);
            form.Close();
        }

        [Fact]
        public void LanguageAndLogLevelAreSwitchedAndKeptForTheNextStart()
        {
            FormMain form = Start();
            ToolStripMenuItem file = Field<ToolStripMenuItem>(form, "menuFile");
            // The menu text in the default language, compared after the switch.
            string german = file.Text;
            Answer(open =>
            {
                if (!(open is AppLanguage.FormSelectLanguage)) return false;
                Field<ComboBox>(open, "comboBoxLanguage").Text = "English";
                Field<Button>(open, "buttonOk").PerformClick();
                return true;
            });
            Field<ToolStripMenuItem>(form, "menuLanguage").PerformClick();
            Assert.NotEqual(german, file.Text);
            // The Debug level reaches the window's log right away.
            Field<ToolStripMenuItem>(form, "menuLogDebug").PerformClick();
            Assert.Equal(BelreRia.LogLevel.Debug, Field<BelreRia.Log>(form, "m_Log").Level);
            form.Close();

            // The second window reads the language and log level back from the profile, so its
            // menu text equals the English text of the first window.
            form = Start();
            Assert.Equal(file.Text, Field<ToolStripMenuItem>(form, "menuFile").Text);
            Assert.True(Field<ToolStripMenuItem>(form, "menuLogDebug").Checked);
            Assert.False(Field<ToolStripMenuItem>(form, "menuLogError").Checked);
            form.Close();
        }
    }
}
