/*
 * Runs the ETS synchronization end to end against a Peer on a worker thread. The peer reads a
 * FromETS XML file, exchanges data with the application, and records either what it received or
 * the exception it ended with. The first test drives the exchange through the main window's menu
 * and a dialog answerer, then checks the data handed to the peer and the project after the merge.
 * The second test drives ETSSynchronization directly and checks that an aborted exchange leaves
 * the project's XML unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AppCore.ETS;
using AppCore.Forms;
using AppCore.Gateway;
using AppCore.Project;
using EtsPeer;
using Xunit;
using ZalnovioGmbh.Albezo.EtsConnector;

namespace AppCore.Tests
{
    public class EtsSyncTests : FormTestBase
    {
        // Object 9 is not in the project; it must not reach object 7.
        private const string constFromEts = "<SyncData Major='1' Minor='0'><Range Name='Licht' RangeStart='1' RangeEnd='2047'>"
            + "<Range Name='EG' RangeStart='1' RangeEnd='255' /></Range><Range Name='Heizung' RangeStart='2048' RangeEnd='4095' />"
            + "<Object Number='7'><GroupAddress Address='3' Name='Temp Bad' DPT='DPST-9-1' /><GroupAddress Address='2565' Name='Temp EG' DPT='DPST-9-1' /></Object>"
            + "<Object Number='9'><GroupAddress Address='4' Name='Licht' DPT='DPST-1-1' /></Object></SyncData>";

        /// <summary>
        /// What the peer received from the application; it is set on the peer thread and read only
        /// after Join.
        /// </summary>
        private LKSyncData m_Received;
        /// <summary>
        /// The exception that ended the peer's Run, or null if Run returned; the abort test expects
        /// a FileNotFoundException here.
        /// </summary>
        private Exception m_PeerError;

        /// <summary>
        /// Runs the peer on its own thread so the test thread stays free to pump the window's
        /// messages; callers must Join before reading m_Received or m_PeerError.
        /// </summary>
        private Thread StartPeer(string _File)
        {
            Thread peer = new Thread(() =>
            {
                try { m_Received = new Peer().Run(_File); }
                catch (Exception X) { m_PeerError = X; }
            });
            peer.Start();
            return peer;
        }

        [Fact]
        public void SyncTakesThePeersRangesAndAssignmentsAndHandsItTheProjectsData()
        {
            string file = Path.Combine(m_Folder, "ets.xml");
            File.WriteAllText(file, constFromEts);
            Thread peer = StartPeer(file);
            FormMain form = Start(SavedProject("house"));
            DateTime limit = DateTime.Now.AddSeconds(30);
            // The answerer polls the sync dialog every 100 ms until its m_Ended flag is set, then
            // clicks Cancel to close it; after 30 seconds it also clicks Cancel so a stalled
            // exchange cannot block the modal loop for ever.
            Answer(open =>
            {
                if (!(open is FormEtsSync)) return false;
                bool ended = Field<bool>(open, "m_Ended");
                if (ended || DateTime.Now > limit) Field<Button>(open, "buttonCancel").PerformClick();
                return ended;
            });
            // The click opens the sync dialog modally, and its message loop is what runs the
            // answerer's timer.
            Field<ToolStripMenuItem>(form, "menuETSSync").PerformClick();

            peer.Join();
            // The peer gets only the project's own range, Haus at 2048 to 4095, and object 7 with
            // its one group address.
            LKRange sent = m_Received.Ranges.Single();
            Assert.Equal(new object[] { "Haus", 2048, 4095 }, new object[] { sent.Name, sent.RangeStart, sent.RangeEnd });
            Assert.Equal("DPST-9-1", m_Received.Objects.Single(o => o.Number == 7).GroupAddresses.Single().DPT);
            GatewayProject project = Field<GatewayProject>(form, "m_Project");
            // After the merge the ranges are those from ETS: Licht 1 to 2047 shows as start 0 with
            // 2048 addresses and EG 1 to 255 as 0+256, and address 4 of object 9 is kept in the
            // tree.
            Assert.Equal("Licht 0+2048[EG 0+256[ 3 Temp Bad DPT_Value_Temp 4 Licht DPT_Switch]]Heizung 2048+2048[ 2565 Temp EG DPT_Value_Temp]",
                EtsFileTests.Tree(project.MngrGrpAddrs.Ranges));
            // Object 7 now holds both addresses ETS assigned to it, 3 and 2565, and 2565 keeps the
            // single Rx value it had in the saved project.
            GwKNXObject obj = project.MngrKNXObj.GatewayObjects.Single();
            Assert.Equal(new[] { 3, 2565 }, obj.GrpAddrList.Select(g => g.Value));
            Assert.Single(obj.GrpAddrList[1].RxData.LstStrVal);
            Assert.Equal("Heizung", Field<TreeView>(form, "treeViewKNXGrpAddr").Nodes[0].Nodes[1].Text.Split(' ').Last());
            // The merge modified the project, so closing asks to save; No discards the changes.
            AnswerMessage(DialogResult.No);
            form.Close();
        }

        [Fact]
        public void PeerGoingAwayMidwayAbortsAndLeavesTheProjectAsItWas()
        {
            GatewayProject project = ProjectTests.BuildProject();
            string before = ProjectTests.Xml(project);
            // No window is involved here: the synchronization is driven directly and its abort
            // arrives through EventAbort.
            ETSSynchronization sync = new ETSSynchronization(project, Path.Combine(m_Folder, "house"));
            ManualResetEvent aborted = new ManualResetEvent(false);
            sync.EventAbort += (s, e) => aborted.Set();
            sync.Start();
            // The peer goes away when it finds no FromETS file, after it got the gateway's data.
            Thread peer = StartPeer(Path.Combine(m_Folder, "missing.xml"));
            // Waits up to 30 seconds for the abort raised when the peer disconnects.
            Assert.True(aborted.WaitOne(30000));
            peer.Join();
            Assert.IsType<FileNotFoundException>(m_PeerError);
            // The gateway's data went out before the abort, so the file for ETS exists, yet Apply
            // refuses and the project matches the snapshot taken before Start.
            Assert.True(File.Exists(sync.FileToETS));
            Assert.False(sync.Apply());
            Assert.Equal(before, ProjectTests.Xml(project));
        }
    }
}
