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
    public class FormMainTests : IDisposable
    {
        private readonly string m_Folder;

        public FormMainTests()
        {
            m_Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(m_Folder);
            // the profile and the log go to LocalApplicationData
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_Folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        }

        internal static T Field<T>(object _Owner, string _Name)
        {
            return (T)_Owner.GetType().GetField(_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Owner);
        }

        internal static FormMain Start(params string[] _Args)
        {
            FormMain form = new FormMain(_Args);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private string SavedProject(string _Name)
        {
            GatewayProject project = ProjectTests.BuildProject();
            string file = Path.Combine(m_Folder, _Name + ".eg4");
            project.Save(file);
            return file;
        }

        [Fact]
        public void OpensTheProjectNamedAtTheStartAndShowsItInBothTrees()
        {
            FormMain form = Start(SavedProject("house"));
            TreeView gateway = Field<TreeView>(form, "treeViewKNXGateway");
            TreeNode obj = gateway.Nodes[0].Nodes[0];
            Assert.Equal("7: Temperatur", obj.Text);
            Assert.Equal("1/517 Temp EG", obj.Nodes[0].Text);
            Assert.Equal(2, obj.Nodes[0].Nodes.Count);
            TreeView grpAddr = Field<TreeView>(form, "treeViewKNXGrpAddr");
            Assert.Equal("1/517 Temp EG", grpAddr.Nodes[0].Nodes[0].Nodes[0].Text);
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

            Field<GatewayProject>(form, "m_Project").MngrKNXObj.Add(GatewayProtocolType.ASCII).Name = "new";
            Assert.Equal("*", modified.Text);
            Field<ToolStripMenuItem>(form, "menuFileSave").PerformClick();
            Assert.Equal(string.Empty, modified.Text);
            Assert.Equal(2, GatewayProject.Load(file).MngrKNXObj.GatewayObjects.Count);

            Field<ToolStripMenuItem>(form, "menuFileNew").PerformClick();
            Assert.Empty(Field<GatewayProject>(form, "m_Project").MngrKNXObj.GatewayObjects);
            form.Close();
        }

        [Fact]
        public void RecentListGrowsReopensAndOpensTheLastProjectAtTheNextStart()
        {
            string first = SavedProject("first");
            string second = SavedProject("second");
            Start(first).Close();
            FormMain form = Start(second);
            ToolStripMenuItem recent = Field<ToolStripMenuItem>(form, "menuLastProjects");
            Assert.Equal(2, recent.DropDownItems.Count);
            recent.DropDownItems[1].PerformClick();
            Assert.EndsWith(" - first", form.Text);
            Field<ToolStripMenuItem>(form, "menuStartLastProject").PerformClick();
            form.Close();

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
            string german = file.Text;
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (!(open is AppLanguage.FormSelectLanguage)) continue;
                    answer.Stop();
                    LanguageTests.Field<ComboBox>(open, "comboBoxLanguage").Text = "English";
                    LanguageTests.Field<Button>(open, "buttonOk").PerformClick();
                    return;
                }
            };
            answer.Start();
            Field<ToolStripMenuItem>(form, "menuLanguage").PerformClick();
            Assert.NotEqual(german, file.Text);
            Field<ToolStripMenuItem>(form, "menuLogDebug").PerformClick();
            Assert.Equal(BelreRia.LogLevel.Debug, Field<BelreRia.Log>(form, "m_Log").Level);
            form.Close();

            form = Start();
            Assert.Equal(file.Text, Field<ToolStripMenuItem>(form, "menuFile").Text);
            Assert.True(Field<ToolStripMenuItem>(form, "menuLogDebug").Checked);
            Assert.False(Field<ToolStripMenuItem>(form, "menuLogError").Checked);
            form.Close();
        }
    }
}
