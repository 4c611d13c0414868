/*
 * Drives the main window's two tree views through their context menu items, with dialogs answered
 * before each click. Select walks from the root node along child indexes and makes the result the
 * selected node, which the menu actions then work on. The tests cover objects, ranges and group
 * addresses, dropping group addresses onto objects, the group address limit, Rx and Tx values and
 * the notation menu. They check both the tree text and the project behind it.
 */
using System.Drawing;
using System.Windows.Forms;
using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Project;
using GwBaseDefines;
using Xunit;

namespace AppCore.Tests
{
    public class FormMainTreeTests : FormTestBase
    {
        private static void Click(FormMain _Form, string _Item)
        {
            Field<ToolStripMenuItem>(_Form, _Item).PerformClick();
        }

        /// <summary>
        /// The path runs from the root node: 0, 0, 1 selects the second child of the first child of
        /// the root's first child.
        /// </summary>
        private static TreeNode Select(FormMain _Form, string _Tree, params int[] _Path)
        {
            TreeView tree = Field<TreeView>(_Form, _Tree);
            TreeNode node = tree.Nodes[0];
            foreach (int i in _Path) node = node.Nodes[i];
            tree.SelectedNode = node;
            return node;
        }

        [Fact]
        public void ObjectsAreAddedRenamedSortedAndDeleted()
        {
            FormMain form = Start();
            // With the root selected, each add asks for a number and a name.
            Select(form, "treeViewKNXGateway");
            AnswerInput("5", "Licht");
            Click(form, "cmGwRootAddObj");
            AnswerInput("3", "Alarm");
            Click(form, "cmGwRootAddObj");
            Assert.Equal("*", Field<ToolStripStatusLabel>(form, "stateModified").Text);

            // New objects are appended, so index 1 is Alarm, which is renamed to Zentral here.
            Select(form, "treeViewKNXGateway", 1);
            AnswerInput("Zentral");
            Click(form, "cmGwObjNameEdit");
            // Sorting by ascending number brings 3 first, and descending brings 5 first.
            Click(form, "cmdSortObjNrToUpper");
            Assert.Equal("3: Zentral", Select(form, "treeViewKNXGateway", 0).Text);
            Click(form, "cmdSortObjNrToLower");
            Assert.Equal("5: Licht", Select(form, "treeViewKNXGateway", 0).Text);

            // Deletes the node chosen by the last Select, 5: Licht.
            Click(form, "cmGwObjDel");
            Assert.Equal("Zentral", Assert.Single(Field<GatewayProject>(form, "m_Project").MngrKNXObj.GatewayObjects).Name);
            Assert.Single(Select(form, "treeViewKNXGateway").Nodes);
            AnswerMessage(DialogResult.No);
            form.Close();
        }

        private static void Drop(FormMain _Form, GwGroupAddress _GrpAddr, TreeNode _Target)
        {
            TreeView tree = Field<TreeView>(_Form, "treeViewKNXGateway");
            // Aims two pixels inside the target node's bounds, converted to screen coordinates as
            // DragEventArgs carries them.
            Point point = tree.PointToScreen(new Point(_Target.Bounds.X + 2, _Target.Bounds.Y + 2));
            DragEventArgs drop = new DragEventArgs(new DataObject(_GrpAddr), 0, point.X, point.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            // Calls the private DragDrop handler directly in place of a real mouse drag.
            typeof(FormMain).GetMethod("treeViewKNXGateway_DragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(_Form, new object[] { tree, drop });
        }

        [Fact]
        public void GroupAddressesAreInsertedIntoRangesAndDraggedOntoObjectsOfTheirDpt()
        {
            FormMain form = Start();
            GatewayProject project = Field<GatewayProject>(form, "m_Project");
            project.MngrKNXObj.Add(GatewayProtocolType.ASCII).Name = "Temperatur";
            Select(form, "treeViewKNXGrpAddr");
            // Haus spans 1/0/0 to 1/7/255, which is 2048 to 4095 with main × 2048 + middle × 256 +
            // sub.
            AnswerInput("Haus", "1/0/0", "1/7/255");
            Click(form, "cmGARootInsertRange");
            Select(form, "treeViewKNXGrpAddr", 0);
            AnswerInput("EG", "1/2/0", "1/2/255");
            Click(form, "cmGARangeInsertRange");
            Select(form, "treeViewKNXGrpAddr", 0, 0);
            AnswerInput("1/2/5", "Temp EG", "DPT_Value_Temp");
            Click(form, "cmGARangeInsertGrpAddr");
            AnswerInput("1/2/6", "Licht EG", "DPT_Switch");
            Click(form, "cmGARangeInsertGrpAddr");
            // Registered before the input for 2/0/1, which lies outside EG, so the refusal box is
            // answered after the input dialog closes.
            System.Collections.Generic.List<string> refused = AnswerMessage();
            AnswerInput("2/0/1", "outside", "DPT_Switch");
            Click(form, "cmGARangeInsertGrpAddr");
            Assert.Single(refused);

            KNXGroupRange eg = project.MngrGrpAddrs.Ranges[0].Childs[0];
            // 1/2/5 gives 2048 + 512 + 5 = 2565 = 0x0A05, and 1/2/6 follows it.
            Assert.Equal(new[] { 0x0A05, 0x0A06 }, eg.GrpAddrs.ConvertAll(ga => ga.Value).ToArray());
            Assert.Equal("1/2/5 Temp EG", Select(form, "treeViewKNXGrpAddr", 0, 0, 0).Text);
            // The status bar reports the group address resources, here after the two accepted
            // addresses.
            Assert.Equal("GA:2/2000", Field<ToolStripStatusLabel>(form, "statusResourcecGrpAddr").Text);

            TreeNode obj = Select(form, "treeViewKNXGateway", 0);
            // The first drop gives the empty object the Temp address and its DPT; the second, a
            // DPT_Switch address, is refused with one message.
            Drop(form, eg.GrpAddrs[0], obj);
            refused = AnswerMessage();
            Drop(form, eg.GrpAddrs[1], Select(form, "treeViewKNXGateway", 0));
            Assert.Single(refused);
            GwGroupAddress attached = Assert.Single(project.MngrKNXObj.GatewayObjects[0].GrpAddrList);
            Assert.Equal(KNX_DPT_Typ.DPT_Value_Temp, attached.DPT);
            Assert.Equal(KNX_DPT_Typ.DPT_Value_Temp, project.MngrKNXObj.GatewayObjects[0].DPT);
            AnswerMessage(DialogResult.No);
            form.Close();
        }

        [Fact]
        public void GroupAddressesStopAtTheMaximum()
        {
            FormMain form = Start();
            GatewayProject project = Field<GatewayProject>(form, "m_Project");
            // One range over the whole address space, filled directly through the manager up to
            // the limit.
            KNXGroupRange all = project.MngrGrpAddrs.AddRange(null, "all", 0, 65536);
            for (int i = 0; i < DefinesStandardGateway.const_MaxAnzahlGrpAddr; i++)
                project.MngrGrpAddrs.AddGrpAddr(all, i, string.Empty, KNX_DPT_Typ.DPT_Switch);
            // ShowProject is private, and calling it rebuilds the trees from the project changed
            // directly.
            form.GetType().GetMethod("ShowProject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
            Select(form, "treeViewKNXGrpAddr", 0);
            System.Collections.Generic.List<string> refused = AnswerMessage();
            AnswerInput("4/0/0", "one more", "DPT_Switch");
            Click(form, "cmGARangeInsertGrpAddr");
            Assert.Single(refused);
            // The refused insert leaves the count at the maximum.
            Assert.Equal(DefinesStandardGateway.const_MaxAnzahlGrpAddr, project.MngrGrpAddrs.Count);
            AnswerMessage(DialogResult.No);
            form.Close();
        }

        [Fact]
        public void RxAndTxValuesAreAddedEditedAndDeletedAsTheirDptAllows()
        {
            string file = SavedProject("house");
            FormMain form = Start(file);
            GwGroupAddress ga = Field<GatewayProject>(form, "m_Project").MngrKNXObj.GatewayObjects[0].GrpAddrList[0];
            Select(form, "treeViewKNXGateway", 0, 0);
            // The Rx and Tx dialogs take the string first, then the value.
            AnswerInput("TEMP=30", "30");
            Click(form, "cmGwAddRxString");
            AnswerInput("SET=18", "18");
            Click(form, "cmGwAddTxString");
            System.Collections.Generic.List<string> refused = AnswerMessage();
            // warm is not a valid value for this address's type, so it is refused with one
            // message.
            AnswerInput("bad", "warm");
            Click(form, "cmGwAddTxString");
            Assert.Single(refused);
            Assert.Equal(2, ga.RxData.LstStrVal.Count);
            Assert.Equal(2, ga.TxData.LstStrVal.Count);
            // The sample already had one Rx and one Tx item, and the new Rx item is child 1.
            Assert.Equal("Rx: 'TEMP=30' = 30", Select(form, "treeViewKNXGateway", 0, 0, 1).Text);

            AnswerInput("-5");
            // Both edits act on the node still selected, the new Rx item: first its value, then
            // its string.
            Click(form, "cmGwStrEditRxValue");
            AnswerInput("KALT");
            Click(form, "cmGwStrEditRxString");
            Assert.Equal("Rx: 'KALT' = -5", Select(form, "treeViewKNXGateway", 0, 0, 1).Text);
            // Child 3 is a Tx item, and deleting it leaves one.
            Select(form, "treeViewKNXGateway", 0, 0, 3);
            Click(form, "cmGwStrDelTxItem");
            Assert.Single(ga.TxData.LstStrVal);

            Field<ToolStripMenuItem>(form, "menuFileSave").PerformClick();
            GwGroupAddress loaded = GatewayProject.Load(file).MngrKNXObj.GatewayObjects[0].GrpAddrList[0];
            // These are the two bytes saved for the Rx item whose value was edited to -5.
            Assert.Equal(new byte[] { 0x86, 0x0C }, loaded.RxData.LstStrVal[1].Value);
            form.Close();
        }

        [Fact]
        public void EachNotationFormatsTheGroupAddresses()
        {
            FormMain form = Start(SavedProject("house"));
            // Address 2565 reads 1/2/5 in three levels, 1/517 in two (1 × 2048 + 517) and [2565]
            // in the free notation, which the project stores as userdefined.
            Click(form, "menuNotification3GAs");
            Assert.Equal("1/2/5 Temp EG", Select(form, "treeViewKNXGateway", 0, 0).Text);
            Assert.True(Field<ToolStripMenuItem>(form, "menuNotification3GAs").Checked);
            Click(form, "menuNotification2GAs");
            Assert.Equal("1/517 Temp EG", Select(form, "treeViewKNXGateway", 0, 0).Text);
            Click(form, "menuNotificationFree");
            Assert.Equal("[2565] Temp EG", Select(form, "treeViewKNXGateway", 0, 0).Text);
            Assert.Equal(KNXGrpNotification.userdefined, Field<GatewayProject>(form, "m_Project").Notification);
            AnswerMessage(DialogResult.No);
            form.Close();
        }
    }
}
