/*
 * Shows the project as two tree views and edits it through their context menus. The gateway tree
 * holds objects, their group addresses and each address's Rx and Tx string values. The
 * group-address tree holds nested ranges and the addresses in each range. Every node's Tag is the
 * project item it shows, and every menu handler reads that Tag from the tree's selected node. Most
 * edits change the project and then call ProjectEdited, which marks the project modified and shows
 * it again. Dragging an address from the group-address tree onto a gateway object adds a copy of
 * it to that object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GwBaseDefines;
using AppCore.Driver;
using AppCore.Forms;
using AppCore.Gateway;
using AppCore.Helper;
using AppCore.Konnex;
using AppCore.Strings;

namespace AppCore
{
    /// <summary>
    /// The two trees: building them from the project, and their context menus, which edit it.
    /// </summary>
    public partial class FormMain
    {
        #region member
        /// <summary>
        /// Image keys: AddNode sets each one as both ImageKey and SelectedImageKey, and WinForms
        /// resolves them by name in the tree's ImageList. A key with no image there shows no
        /// picture, and no error is raised.
        /// </summary>
        private const string constImageRoot = "13516111_16_16.png";
        private const string constImageObject = "KNXObject.png";
        private const string constImageGA = "GASub.png";
        private const string constImageGAUndef = "GASubUndef.png";
        private const string constImageGARoR = "GASub2.png";
        private const string constImageGAUndefRoR = "GASubUndef2.png";
        private const string constImageGAUnusable = "GASubUnusable.bmp";
        private const string constImageGAFree = "GAfrei.png";
        private const string constImageGARoot = "GARoot.png";
        private const string constImageGAMain = "GAMain.png";
        private const string constImageGAMiddle = "GAMiddle.png";
        #endregion

        /// <summary>
        /// Joins the trees' mouse and drag events (the designer wires none): a right click selects
        /// the node whose menu opens, and a group address dragged from the group-address tree onto
        /// an object is added to it.
        /// </summary>
        private void InitTrees()
        {
            // Both trees share one MouseDown handler, so a right click selects the node in either
            // tree.
            treeViewKNXGateway.MouseDown += new MouseEventHandler(treeView_MouseDown);
            treeViewKNXGrpAddr.MouseDown += new MouseEventHandler(treeView_MouseDown);
            treeViewKNXGrpAddr.ItemDrag += new ItemDragEventHandler(treeViewKNXGrpAddr_ItemDrag);
            // DragEnter and DragOver share one handler, so the drop effect is already set when the
            // cursor first enters the tree.
            treeViewKNXGateway.DragEnter += new DragEventHandler(treeViewKNXGateway_DragOver);
            treeViewKNXGateway.DragOver += new DragEventHandler(treeViewKNXGateway_DragOver);
            treeViewKNXGateway.DragDrop += new DragEventHandler(treeViewKNXGateway_DragDrop);
        }

        /// <summary>
        /// WinForms does not select a node on a right click. Every context-menu handler reads
        /// SelectedNode through GwNode or GANode, so this must run first or the menu would act on
        /// the node that was selected before.
        /// </summary>
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            TreeNode node = tree.GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Right && node != null) tree.SelectedNode = node;
        }

        #region show the project
        /// <summary>
        /// The address is formatted in the project's current notation, then the name is appended,
        /// as in "&lt;address&gt; &lt;name&gt;".
        /// </summary>
        private string GrpAddrText(GwGroupAddress _GrpAddr)
        {
            return FilterDiagnose.BuildKnxAddr(m_Project.Notification, _GrpAddr.Value) + " " + _GrpAddr.Name;
        }

        /// <summary>
        /// Every node in both trees is made here, so Tag always carries the project item and
        /// ContextMenuStrip carries the menu that edits it.
        /// </summary>
        private static TreeNode AddNode(TreeNodeCollection _Nodes, string _Text, string _ImageKey, object _Tag, ContextMenuStrip _Menu)
        {
            TreeNode node = _Nodes.Add(_Text);
            node.ImageKey = _ImageKey;
            node.SelectedImageKey = _ImageKey;
            node.Tag = _Tag;
            node.ContextMenuStrip = _Menu;
            return node;
        }

        /// <summary>
        /// Walks the whole tree depth-first and records the Tag of every expanded node. Tags are
        /// recorded instead of nodes because Clear discards the nodes, while the project items
        /// survive a rebuild.
        /// </summary>
        private static void CollectState(TreeNodeCollection _Nodes, List<object> _Expanded)
        {
            foreach (TreeNode node in _Nodes)
            {
                if (node.IsExpanded) _Expanded.Add(node.Tag);
                CollectState(node.Nodes, _Expanded);
            }
        }

        /// <summary>
        /// Matches the new nodes to the saved state by their Tag objects. Selection is compared by
        /// reference, and expansion uses List.Contains, which compares with Equals. An item that
        /// was removed in the meantime simply finds no node.
        /// </summary>
        private static void RestoreState(TreeView _Tree, TreeNodeCollection _Nodes, List<object> _Expanded, object _Selected)
        {
            foreach (TreeNode node in _Nodes)
            {
                if (_Expanded.Contains(node.Tag)) node.Expand();
                if (node.Tag == _Selected) _Tree.SelectedNode = node;
                RestoreState(_Tree, node.Nodes, _Expanded, _Selected);
            }
        }

        /// <summary>
        /// Builds the tree anew with _Build, keeping which nodes were expanded and selected.
        /// </summary>
        private static void BuildTree(TreeView _Tree, Action<TreeNodeCollection> _Build)
        {
            // The old state must be read before Clear, because Clear discards the nodes that hold
            // it.
            List<object> expanded = new List<object>();
            CollectState(_Tree.Nodes, expanded);
            object selected = _Tree.SelectedNode == null ? null : _Tree.SelectedNode.Tag;
            // BeginUpdate and EndUpdate stop the tree from repainting for each node that is
            // cleared, added or expanded.
            _Tree.BeginUpdate();
            _Tree.Nodes.Clear();
            _Build(_Tree.Nodes);
            // This line needs _Build to add at least one node. Both builders add their root first,
            // and the root is always shown expanded, even on the first build.
            _Tree.Nodes[0].Expand();
            RestoreState(_Tree, _Tree.Nodes, expanded, selected);
            _Tree.EndUpdate();
        }

        /// <summary>
        /// Root, objects, their group addresses, and under each group address its Rx and Tx
        /// strings with their values.
        /// </summary>
        private void BuildTreeGateway()
        {
            // The delegate fills the cleared collection. BuildTree supplies the collection and
            // keeps the expand and selection state around the rebuild.
            BuildTree(treeViewKNXGateway, delegate (TreeNodeCollection _Nodes)
            {
                TreeNode root = AddNode(_Nodes, Translated("treeRootGateway"), constImageRoot, m_Project, contextMenuGwRoot);
                foreach (GwKNXObject obj in m_Project.MngrKNXObj.GatewayObjects)
                {
                    TreeNode objNode = AddNode(root.Nodes, string.Format("{0}: {1}", obj.KnxObjNumber, obj.Name), constImageObject, obj, contextMenuGwObject);
                    foreach (GwGroupAddress ga in obj.GrpAddrList)
                    {
                        bool undefined = ga.DPT == KNX_DPT_Typ.DPT_Undefined;
                        // Two flags choose among four images. ReadOnRestart picks the "2" variants
                        // and an undefined DPT picks the "Undef" variants. For example,
                        // ReadOnRestart true with DPT_Undefined gives GASubUndef2.png, and both
                        // false gives GASub.png.
                        string image = ga.ReadOnRestart ? (undefined ? constImageGAUndefRoR : constImageGARoR) : (undefined ? constImageGAUndef : constImageGA);
                        TreeNode gaNode = AddNode(objNode.Nodes, GrpAddrText(ga), image, ga, contextMenuGwGrpAddr);
                        AddStringValueNodes(gaNode, ga, ga.RxData, "Rx", contextMenuGwRxString);
                        AddStringValueNodes(gaNode, ga, ga.TxData, "Tx", contextMenuGwTxString);
                    }
                }
            });
        }

        /// <summary>
        /// Adds one node per entry, with text like "Rx: 'On' = 1". The text comes from the
        /// project's string table through the entry's handle, and an unknown handle shows as ''.
        /// </summary>
        private void AddStringValueNodes(TreeNode _Node, GwGroupAddress _GrpAddr, GwStringValues _Values, string _Direction, ContextMenuStrip _Menu)
        {
            foreach (GwStringValue value in _Values.LstStrVal)
            {
                StringItem item = m_Project.FindStringItem(value.Handle);
                AddNode(_Node.Nodes, string.Format("{0}: '{1}' = {2}", _Direction, item == null ? string.Empty : item.Text, ValueText(_GrpAddr, value)), constImageGA, value, _Menu);
            }
        }

        /// <summary>
        /// Converts the stored bytes using the group address's DPT. When that conversion fails, the
        /// bytes are shown as hex pairs from BitConverter, so {0x41, 0x0A} appears as "41-0A".
        /// </summary>
        private static string ValueText(GwGroupAddress _GrpAddr, GwStringValue _Value)
        {
            string text;
            if (!ConvertKNXStringData.ToString(out text, _Value.Value, ConvertKNXStringDataTyp.FromDPT(_GrpAddr.DPT)))
                text = BitConverter.ToString(_Value.Value);
            return text;
        }

        /// <summary>
        /// Root, the ranges with their sub-ranges, and the group addresses in each range.
        /// </summary>
        private void BuildTreeGrpAddr()
        {
            BuildTree(treeViewKNXGrpAddr, delegate (TreeNodeCollection _Nodes)
            {
                // The root's Tag is the address manager itself, while range and address nodes
                // carry their own items.
                TreeNode root = AddNode(_Nodes, Translated("treeRootGrpAddr"), constImageGARoot, m_Project.MngrGrpAddrs, contextMenuGARoot);
                AddRangeNodes(root, m_Project.MngrGrpAddrs.Ranges, constImageGAMain);
            });
        }

        /// <summary>
        /// Recurses into Childs before listing the range's own addresses, so sub-ranges appear
        /// above them. Only the top level gets constImageGAMain; every deeper level gets
        /// constImageGAMiddle.
        /// </summary>
        private void AddRangeNodes(TreeNode _Node, List<KNXGroupRange> _Ranges, string _ImageKey)
        {
            foreach (KNXGroupRange range in _Ranges)
            {
                TreeNode rangeNode = AddNode(_Node.Nodes, range.Name, _ImageKey, range, contextMenuGARange);
                AddRangeNodes(rangeNode, range.Childs, constImageGAMiddle);
                foreach (GwGroupAddress ga in range.GrpAddrs)
                {
                    string image = constImageGA;
                    // The checks run in order and the first match wins. Unknown or unusable DPTs
                    // come first, then undefined ones. An address with a usable DPT is marked free
                    // only when the project's lookup by value finds no gateway group address for
                    // it.
                    if (ga.DPT == KNX_DPT_Typ.DPT_Unknown || ga.DPT == KNX_DPT_Typ.DPT_unusable) image = constImageGAUnusable;
                    else if (ga.DPT == KNX_DPT_Typ.DPT_Undefined) image = constImageGAUndef;
                    else if (m_Project.FindGwGrpAddrByValue(ga.Value) == null) image = constImageGAFree;
                    AddNode(rangeNode.Nodes, GrpAddrText(ga), image, ga, contextMenuGAGrpAddr);
                }
            }
        }

        /// <summary>
        /// Fills the status bar from the resource format text, with the count as {0} and the
        /// maximum as {1}.
        /// </summary>
        private void ShowGrpAddrResources(int _Count, int _Maximum)
        {
            statusResourcecGrpAddr.Text = string.Format(m_AppTexte.sFormatResourceGrpAddr, _Count, _Maximum);
        }

        /// <summary>
        /// Event handler for the project's resource report; it only forwards the two numbers.
        /// </summary>
        private void Project_GrpAddrResources(object sender, EventGrpAddrResources e)
        {
            ShowGrpAddrResources(e.Count, e.Maximum);
        }

        /// <summary>
        /// After an edit: marks the project modified and shows it again.
        /// </summary>
        private void ProjectEdited()
        {
            m_Modified = true;
            ShowProject();
        }
        #endregion

        #region input
        /// <summary>
        /// Asks for the values under the labels _LabelKeys (this form's texts); null on Cancel. The
        /// dialog's caption is the text of the menu item that asks.
        /// </summary>
        private string[] Ask(object _MenuItem, string[] _LabelKeys, string[] _Values, string[][] _Choices)
        {
            // Each label key is translated to this form's text. The dialog's caption comes from
            // casting the sender to ToolStripItem, so this method only works for menu-item
            // senders.
            string[] labels = Array.ConvertAll(_LabelKeys, Translated);
            using (FormInput form = new FormInput(m_Language, ((ToolStripItem)_MenuItem).Text, labels, _Values, _Choices))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return null;
                // The result has exactly one entry per label, in the same order as _LabelKeys.
                // Callers index into it by that position.
                string[] values = new string[_LabelKeys.Length];
                for (int i = 0; i < values.Length; i++) values[i] = form.Value(i);
                return values;
            }
        }

        private string AskName(object _MenuItem, string _Name)
        {
            string[] values = Ask(_MenuItem, new[] { "InputName" }, new[] { _Name }, null);
            // Null means the dialog was cancelled, so callers return without changing anything.
            return values == null ? null : values[0];
        }

        private bool ParseGrpAddr(string _Text, out int _Value)
        {
            // On failure the error names the text as typed. _Value is still set by
            // TryParseGrpAddr, but callers ignore it when false is returned.
            if (HelperGrpAddrs.TryParseGrpAddr(_Text, out _Value)) return true;
            ShowError(string.Format(Translated("ErrorGrpAddr"), _Text));
            return false;
        }

        /// <summary>
        /// The DPTs a group address can take: the names ConvertDPT knows.
        /// </summary>
        private static string[] DPTChoices()
        {
            List<string> names = new List<string>();
            // Walks the enum's integer values from DPT_Undefined through DPT_String_ASCII,
            // inclusive. The list order follows those values, and each name returned here is
            // turned back into a DPT by Enum.Parse when an address is inserted.
            for (KNX_DPT_Typ dpt = KNX_DPT_Typ.DPT_Undefined; dpt <= KNX_DPT_Typ.DPT_String_ASCII; dpt++)
            {
                names.Add(dpt.ToString());
            }
            return names.ToArray();
        }
        #endregion

        #region gateway tree
        /// <summary>
        /// The gateway tree's selected node. After a right click this is the node whose menu is
        /// open.
        /// </summary>
        private TreeNode GwNode
        {
            get { return treeViewKNXGateway.SelectedNode; }
        }

        private void cmGwRootAddObj_Click(object sender, EventArgs e)
        {
            // Suggests one more than the highest object number, with 1 as the floor. For example,
            // objects 3 and 7 give 8, and no objects give 1. The user may overwrite the
            // suggestion.
            int number = 1;
            foreach (GwKNXObject item in m_Project.MngrKNXObj.GatewayObjects)
            {
                number = Math.Max(number, item.KnxObjNumber + 1);
            }
            string[] values = Ask(sender, new[] { "InputNumber", "InputName" }, new[] { number.ToString(), string.Empty }, null);
            if (values == null) return;
            // A number that cannot be parsed stops the insert before any object is created.
            if (!int.TryParse(values[0], out number))
            {
                ShowError(string.Format(Translated("ErrorNumber"), values[0]));
                return;
            }
            // The object is created with the project's protocol type and then given the number and
            // name that were entered.
            GwKNXObject obj = m_Project.MngrKNXObj.Add(m_Project.ProtocolType);
            obj.KnxObjNumber = number;
            obj.Name = values[1];
            ProjectEdited();
        }

        private void cmdSortObjNrToUpper_Click(object sender, EventArgs e)
        {
            // The sort handlers only reorder objects and rebuild the gateway tree. They leave the
            // modified flag as it is and do not redraw the group-address tree.
            m_Project.MngrKNXObj.SortByObjectNumber(true);
            BuildTreeGateway();
        }

        private void cmdSortObjNrToLower_Click(object sender, EventArgs e)
        {
            m_Project.MngrKNXObj.SortByObjectNumber(false);
            BuildTreeGateway();
        }

        private void cmdSortDPTtoUpper_Click(object sender, EventArgs e)
        {
            m_Project.MngrKNXObj.SortByDPT(true);
            BuildTreeGateway();
        }

        private void cmdSortDPTtoLower_Click(object sender, EventArgs e)
        {
            m_Project.MngrKNXObj.SortByDPT(false);
            BuildTreeGateway();
        }

        private void cmSortNamesToUpper_Click(object sender, EventArgs e)
        {
            m_Project.MngrKNXObj.SortByName(true);
            BuildTreeGateway();
        }

        private void cmSortNamesToLower_Click(object sender, EventArgs e)
        {
            m_Project.MngrKNXObj.SortByName(false);
            BuildTreeGateway();
        }

        private void cmGwRootExpandAll_Click(object sender, EventArgs e)
        {
            // Nodes[0] is the root, which BuildTree always creates.
            treeViewKNXGateway.Nodes[0].ExpandAll();
        }

        private void cmGwRootExpand_Click(object sender, EventArgs e)
        {
            treeViewKNXGateway.Nodes[0].Expand();
        }

        private void cmGwRootCollapse_Click(object sender, EventArgs e)
        {
            treeViewKNXGateway.Nodes[0].Collapse();
        }

        private void cmGwObjDel_Click(object sender, EventArgs e)
        {
            // The selected node's Tag is a GwKNXObject, because this menu is attached only to
            // object nodes.
            m_Project.MngrKNXObj.Remove((GwKNXObject)GwNode.Tag);
            ProjectEdited();
        }

        private void cmGwObjNameEdit_Click(object sender, EventArgs e)
        {
            GwKNXObject obj = (GwKNXObject)GwNode.Tag;
            string name = AskName(sender, obj.Name);
            if (name == null) return;
            obj.Name = name;
            ProjectEdited();
        }

        private void cmGwObjExpand_Click(object sender, EventArgs e)
        {
            GwNode.Expand();
        }

        private void cmGwObjCollapse_Click(object sender, EventArgs e)
        {
            GwNode.Collapse();
        }

        private void contextMenuGwGrpAddr_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prepares the menu for the group address it opened on. The check mark mirrors
            // ReadOnRestart, and adding Rx or Tx strings is disabled while the DPT is undefined,
            // because ValueFromText needs a DPT to convert the value text.
            GwGroupAddress ga = (GwGroupAddress)GwNode.Tag;
            cmGwGaReadOnRestart.Checked = ga.ReadOnRestart;
            cmGwAddRxString.Enabled = cmGwAddTxString.Enabled = ga.DPT != KNX_DPT_Typ.DPT_Undefined;
        }

        private void cmGwDelGa_Click(object sender, EventArgs e)
        {
            ((GwKNXObject)GwNode.Parent.Tag).RemoveGrpAddr((GwGroupAddress)GwNode.Tag);
            ProjectEdited();
        }

        private void cmGwEditGaName_Click(object sender, EventArgs e)
        {
            GwGroupAddress ga = (GwGroupAddress)GwNode.Tag;
            string name = AskName(sender, ga.Name);
            if (name == null) return;
            ga.Name = name;
            ProjectEdited();
        }

        private void cmGwGaReadOnRestart_Click(object sender, EventArgs e)
        {
            GwGroupAddress ga = (GwGroupAddress)GwNode.Tag;
            // Toggles the flag on the gateway object's own copy only; the group-address tree keeps
            // its own instance.
            ga.ReadOnRestart = !ga.ReadOnRestart;
            ProjectEdited();
        }

        private void cmGwAddRxString_Click(object sender, EventArgs e)
        {
            // Rx and Tx differ only in the table that is passed in. The DPT for converting the
            // value comes from the same group address in both cases.
            AddStringValue(sender, (GwGroupAddress)GwNode.Tag, ((GwGroupAddress)GwNode.Tag).RxData);
        }

        private void cmGwAddTxString_Click(object sender, EventArgs e)
        {
            AddStringValue(sender, (GwGroupAddress)GwNode.Tag, ((GwGroupAddress)GwNode.Tag).TxData);
        }

        /// <summary>
        /// The handle of the string table's item with this text; a new item if there is none.
        /// </summary>
        private string StringHandle(string _Text)
        {
            // Entries with the same text share one handle, and a string-table item is added only
            // for text that is not there yet.
            StringItem item = m_Project.Strings.Find(s => s.Text == _Text);
            if (item == null)
            {
                item = new StringItem(_Text);
                m_Project.Strings.Add(item);
            }
            return item.Handle;
        }

        /// <summary>
        /// The value's bytes for the group address's DPT; false, after a message, when the DPT
        /// cannot take the text.
        /// </summary>
        private bool ValueFromText(GwGroupAddress _GrpAddr, string _Text, out byte[] _Value)
        {
            _Value = null;
            // _Value is set to null first, because FromString takes it by ref.
            if (ConvertKNXStringData.FromString(ref _Value, ConvertKNXStringDataTyp.FromDPT(_GrpAddr.DPT), _Text)) return true;
            ShowError(string.Format(Translated("ErrorValue"), _Text, _GrpAddr.DPT));
            return false;
        }

        private void AddStringValue(object _MenuItem, GwGroupAddress _GrpAddr, GwStringValues _Values)
        {
            // Asks for the string and the value together. A cancel, or a value the DPT cannot
            // take, leaves the table unchanged.
            string[] values = Ask(_MenuItem, new[] { "InputString", "InputValue" }, new[] { string.Empty, string.Empty }, null);
            byte[] value;
            if (values == null || !ValueFromText(_GrpAddr, values[1], out value)) return;
            _Values.LstStrVal.Add(new GwStringValue { Handle = StringHandle(values[0]), Value = value });
            ProjectEdited();
            // GwNode is read only after ProjectEdited. Because BuildTree restores the selection by
            // tag, this expands the node that is selected after the redraw.
            GwNode.Expand();
        }

        /// <summary>
        /// The selected Rx or Tx item's group address and the table that holds the item.
        /// </summary>
        private GwStringValues SelectedStringValues(out GwGroupAddress _GrpAddr, out GwStringValue _Value)
        {
            _GrpAddr = (GwGroupAddress)GwNode.Parent.Tag;
            _Value = (GwStringValue)GwNode.Tag;
            // An item found in the Rx list belongs to Rx. Otherwise it is taken to belong to Tx,
            // because string nodes are built only from those two lists.
            return _GrpAddr.RxData.LstStrVal.Contains(_Value) ? _GrpAddr.RxData : _GrpAddr.TxData;
        }

        private void EditStringOfValue(object _MenuItem)
        {
            GwGroupAddress ga;
            GwStringValue value;
            SelectedStringValues(out ga, out value);
            StringItem item = m_Project.FindStringItem(value.Handle);
            // The current text is the prompt's default, or empty when the handle is not in the
            // table. A changed text gets an existing or a new handle through StringHandle, and the
            // previous string-table item is left in the table.
            string text = AskName(_MenuItem, item == null ? string.Empty : item.Text);
            if (text == null) return;
            value.Handle = StringHandle(text);
            ProjectEdited();
        }

        private void EditValue(object _MenuItem)
        {
            GwGroupAddress ga;
            GwStringValue value;
            SelectedStringValues(out ga, out value);
            // The prompt shows the value as ValueText formats it. The answer is converted back
            // with the address's DPT and replaces the stored bytes only if that conversion
            // succeeds.
            string[] values = Ask(_MenuItem, new[] { "InputValue" }, new[] { ValueText(ga, value) }, null);
            byte[] bytes;
            if (values == null || !ValueFromText(ga, values[0], out bytes)) return;
            value.Value = bytes;
            ProjectEdited();
        }

        private void AddItem(object _MenuItem)
        {
            GwGroupAddress ga;
            GwStringValue value;
            // The new entry goes into the same list, Rx or Tx, as the selected item.
            AddStringValue(_MenuItem, GwNode.Parent.Tag as GwGroupAddress, SelectedStringValues(out ga, out value));
        }

        private void DeleteItem()
        {
            GwGroupAddress ga;
            GwStringValue value;
            // Removes the entry from the list that SelectedStringValues found it in.
            SelectedStringValues(out ga, out value).LstStrVal.Remove(value);
            ProjectEdited();
        }

        private void contextMenuGwRxString_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An item's value can only be edited or added when its parent group address has a
            // defined DPT.
            cmGwStrEditRxValue.Enabled = cmGwStrAddRxItem.Enabled = ((GwGroupAddress)GwNode.Parent.Tag).DPT != KNX_DPT_Typ.DPT_Undefined;
        }

        private void contextMenuGwTxString_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cmGwStrEditTxValue.Enabled = cmGwStrAddTxItem.Enabled = ((GwGroupAddress)GwNode.Parent.Tag).DPT != KNX_DPT_Typ.DPT_Undefined;
        }

        private void cmGwStrEditRxString_Click(object sender, EventArgs e)
        {
            EditStringOfValue(sender);
        }

        private void cmGwStrEditTxString_Click(object sender, EventArgs e)
        {
            EditStringOfValue(sender);
        }

        private void cmGwStrEditRxValue_Click(object sender, EventArgs e)
        {
            EditValue(sender);
        }

        private void cmGwStrEditTxValue_Click(object sender, EventArgs e)
        {
            EditValue(sender);
        }

        private void cmGwStrAddRxItem_Click(object sender, EventArgs e)
        {
            AddItem(sender);
        }

        private void cmGwStrAddTxItem_Click(object sender, EventArgs e)
        {
            AddItem(sender);
        }

        private void cmGwStrDelRxItem_Click(object sender, EventArgs e)
        {
            DeleteItem();
        }

        private void cmGwStrDelTxItem_Click(object sender, EventArgs e)
        {
            DeleteItem();
        }

        private void treeViewKNXGrpAddr_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only group-address nodes start a drag. Root and range nodes carry other Tags, so the
            // `as` cast returns null for them.
            GwGroupAddress ga = ((TreeNode)e.Item).Tag as GwGroupAddress;
            if (ga != null) DoDragDrop(ga, DragDropEffects.Copy);
        }

        private GwKNXObject DropTarget(DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, so they are converted to the tree's client
            // coordinates before the hit test.
            TreeNode node = treeViewKNXGateway.GetNodeAt(treeViewKNXGateway.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            // Only nodes whose Tag is a GwKNXObject are drop targets; root, address and string
            // nodes give null.
            return node == null ? null : node.Tag as GwKNXObject;
        }

        private void treeViewKNXGateway_DragOver(object sender, DragEventArgs e)
        {
            // Copy is shown only while the data holds a GwGroupAddress and the cursor is over an
            // object node. Otherwise the cursor shows no-drop.
            bool accept = e.Data.GetDataPresent(typeof(GwGroupAddress)) && DropTarget(e) != null;
            e.Effect = accept ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// The object gets its own copy of the group address; one of another DPT than the
        /// object's is refused.
        /// </summary>
        private void treeViewKNXGateway_DragDrop(object sender, DragEventArgs e)
        {
            GwKNXObject obj = DropTarget(e);
            GwGroupAddress ga = (GwGroupAddress)e.Data.GetData(typeof(GwGroupAddress));
            if (obj == null || ga == null) return;
            // The copy is a separate instance, so later name or flag edits in one tree do not
            // reach the other. String values are not copied.
            GwGroupAddress copy = new GwGroupAddress { Value = ga.Value, Name = ga.Name, DPT = ga.DPT, ReadOnRestart = ga.ReadOnRestart };
            if (!obj.AddGrpAddr(copy))
            {
                ShowError(string.Format(Translated("ErrorDPT"), GrpAddrText(ga), ga.DPT, obj.DPT));
                return;
            }
            ProjectEdited();
        }
        #endregion

        #region group-address tree
        private TreeNode GANode
        {
            get { return treeViewKNXGrpAddr.SelectedNode; }
        }

        private void contextMenuGARoot_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // On the root, the expand and collapse items are enabled only when the root has
            // children.
            cmGARootExpandAll.Enabled = cmGARootExpand.Enabled = cmGARootCollapse.Enabled = GANode.Nodes.Count > 0;
        }

        private void contextMenuGARange_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Inserting an address is disabled once the project holds const_MaxAnzahlGrpAddr
            // addresses. AddGrpAddr is still checked for null below.
            cmGARangeInsertGrpAddr.Enabled = m_Project.MngrGrpAddrs.Count < DefinesStandardGateway.const_MaxAnzahlGrpAddr;
            cmGARangeExpandAll.Enabled = cmGARangeExpand.Enabled = cmGARangeCollapse.Enabled = GANode.Nodes.Count > 0;
        }

        private void contextMenuGAGrpAddr_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cmGAGaReadOnRestart.Checked = ((GwGroupAddress)GANode.Tag).ReadOnRestart;
        }

        /// <summary>
        /// Asks for name, first and last address of a range under _Parent (the top when null),
        /// which must lie inside _Parent.
        /// </summary>
        private void InsertRange(object _MenuItem, KNXGroupRange _Parent)
        {
            // For a sub-range, the parent's first and last addresses are the defaults, formatted
            // in the project's notation. For a top-level range both defaults are empty.
            string first = _Parent == null ? string.Empty : FilterDiagnose.BuildKnxAddr(m_Project.Notification, _Parent.StartAddr);
            string last = _Parent == null ? string.Empty : FilterDiagnose.BuildKnxAddr(m_Project.Notification, _Parent.EndAddr);
            string[] values = Ask(_MenuItem, new[] { "InputName", "InputStart", "InputEnd" }, new[] { string.Empty, first, last }, null);
            int start, end;
            // The parses short-circuit, so an invalid first address reports one error and the last
            // address is not parsed.
            if (values == null || !ParseGrpAddr(values[1], out start) || !ParseGrpAddr(values[2], out end)) return;
            if (end < start || (_Parent != null && !_Parent.Encloses(start, end)))
            {
                ShowError(string.Format(Translated("ErrorRange"), values[1], values[2]));
                return;
            }
            // The range is passed as a start and a count. For example, start 2048 and end 2303
            // give 2303 - 2048 + 1 = 256 addresses.
            m_Project.MngrGrpAddrs.AddRange(_Parent, values[0], start, end - start + 1);
            ProjectEdited();
            GANode.Expand();
        }

        private void cmGARootInsertRange_Click(object sender, EventArgs e)
        {
            InsertRange(sender, null);
        }

        private void cmGARangeInsertRange_Click(object sender, EventArgs e)
        {
            InsertRange(sender, (KNXGroupRange)GANode.Tag);
        }

        private void cmGARangeInsertGrpAddr_Click(object sender, EventArgs e)
        {
            KNXGroupRange range = (KNXGroupRange)GANode.Tag;
            // The default is the last address entered in this dialog, kept in the profile, or the
            // range's first address when nothing is stored yet.
            string last = m_Profile.GetString(ProfileConst.LAST, ProfileConst.LAST_GRP_ADDR, FilterDiagnose.BuildKnxAddr(m_Project.Notification, range.StartAddr));
            string[] values = Ask(sender, new[] { "InputGrpAddr", "InputName", "InputDPT" }, new[] { last, string.Empty, KNX_DPT_Typ.DPT_Undefined.ToString() }, new[] { null, null, DPTChoices() });
            int value;
            if (values == null || !ParseGrpAddr(values[0], out value)) return;
            // The entry is remembered as soon as it parses, even when the range check below
            // rejects it, so the next prompt shows it again.
            m_Profile.SetString(ProfileConst.LAST, ProfileConst.LAST_GRP_ADDR, values[0]);
            // A single address is tested as a range of one, from value to value.
            if (!range.Encloses(value, value))
            {
                ShowError(string.Format(Translated("ErrorRange"), values[0], values[0]));
                return;
            }
            // The chosen name comes from DPTChoices and is parsed back into the enum. A null
            // result from AddGrpAddr is reported as the address limit being reached.
            if (m_Project.MngrGrpAddrs.AddGrpAddr(range, value, values[1], (KNX_DPT_Typ)Enum.Parse(typeof(KNX_DPT_Typ), values[2])) == null)
            {
                ShowError(string.Format(Translated("ErrorMaxGrpAddr"), DefinesStandardGateway.const_MaxAnzahlGrpAddr));
                return;
            }
            ProjectEdited();
            GANode.Expand();
        }

        private void cmGARangeDelete_Click(object sender, EventArgs e)
        {
            // The manager's Remove takes the Tag as an object, so the same call serves range nodes
            // here and address nodes below.
            m_Project.MngrGrpAddrs.Remove(GANode.Tag);
            ProjectEdited();
        }

        private void cmGARangeEditName_Click(object sender, EventArgs e)
        {
            KNXGroupRange range = (KNXGroupRange)GANode.Tag;
            string name = AskName(sender, range.Name);
            if (name == null) return;
            range.Name = name;
            ProjectEdited();
        }

        private void cmGAGrpAddrDel_Click(object sender, EventArgs e)
        {
            m_Project.MngrGrpAddrs.Remove(GANode.Tag);
            ProjectEdited();
        }

        private void cmGAGrpAddrEditName_Click(object sender, EventArgs e)
        {
            GwGroupAddress ga = (GwGroupAddress)GANode.Tag;
            string name = AskName(sender, ga.Name);
            if (name == null) return;
            ga.Name = name;
            ProjectEdited();
        }

        private void cmGAGaReadOnRestart_Click(object sender, EventArgs e)
        {
            GwGroupAddress ga = (GwGroupAddress)GANode.Tag;
            ga.ReadOnRestart = !ga.ReadOnRestart;
            ProjectEdited();
        }

        private void cmGARootExpandAll_Click(object sender, EventArgs e)
        {
            treeViewKNXGrpAddr.Nodes[0].ExpandAll();
        }

        private void cmGARootExpand_Click(object sender, EventArgs e)
        {
            treeViewKNXGrpAddr.Nodes[0].Expand();
        }

        private void cmGARootCollapse_Click(object sender, EventArgs e)
        {
            treeViewKNXGrpAddr.Nodes[0].Collapse();
        }

        private void cmGARangeExpandAll_Click(object sender, EventArgs e)
        {
            GANode.ExpandAll();
        }

        private void cmGARangeExpand_Click(object sender, EventArgs e)
        {
            GANode.Expand();
        }

        private void cmGARangeCollapse_Click(object sender, EventArgs e)
        {
            GANode.Collapse();
        }

        private void menuDebugReNewGrpAddr_Click(object sender, EventArgs e)
        {
            BuildTreeGrpAddr();
        }
        #endregion

        #region group-address notation
        private void SetNotification(KNXGrpNotification _Notification)
        {
            // The notation changes how BuildKnxAddr formats every address. ProjectEdited redraws
            // the project so both trees show the new form.
            m_Project.Notification = _Notification;
            ProjectEdited();
        }

        private void menuNotification3GAs_Click(object sender, EventArgs e)
        {
            SetNotification(KNXGrpNotification.dreistufig);
        }

        private void menuNotification2GAs_Click(object sender, EventArgs e)
        {
            SetNotification(KNXGrpNotification.zweistufig);
        }

        private void menuNotificationFree_Click(object sender, EventArgs e)
        {
            SetNotification(KNXGrpNotification.userdefined);
        }
        #endregion
    }
}
