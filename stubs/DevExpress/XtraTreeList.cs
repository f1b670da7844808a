// Stand-in for DevExpress.XtraTreeList (DevExpress.XtraTreeList.vXX.dll): TreeList on Panel hosting a TreeView. Nodes
// come from DataSource through KeyFieldName/ParentFieldName (or AppendNode); each shows its visible columns' values.
// Focusing a node raises FocusedNodeChanged, expanding AfterExpand, checking AfterCheckNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
    /// <summary>A column of the tree: FieldName of each node's record, shown when Visible.</summary>
    public class TreeListColumn : Component
    {
        int visibleIndex = -1;
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }
        public bool Visible { get { return visibleIndex >= 0; } set { if (value != Visible) visibleIndex = value ? (TreeList?.Columns.Count(c => c.Visible) ?? 0) : -1; } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }
        public TreeList TreeList { get; internal set; }
    }
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList owner;
        public TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public TreeListColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); } }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        public TreeListColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Name = "col" + fieldName, Caption = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        protected override void InsertItem(int index, TreeListColumn item) { item.TreeList = owner; base.InsertItem(index, item); owner.RefreshNodesText(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: its record (data-bound) or its values (AppendNode), children and check state.</summary>
    public class TreeListNode
    {
        internal readonly TreeNode View;
        internal object Record;
        internal object[] Values;
        internal TreeListNode(TreeList owner, TreeListNode parent, int id)
        {
            TreeList = owner; ParentNode = parent; Id = id;
            Nodes = new TreeListNodes(owner, this);
            View = new TreeNode { Tag = this };
        }
        public int Id { get; private set; }
        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public object Tag { get; set; }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public bool Expanded { get { return View.IsExpanded; } set { if (value) View.Expand(); else View.Collapse(); } }
        public bool Checked { get { return View.Checked; } set { View.Checked = value; } }
        /// <summary>
        /// Only two states exist here: setting Indeterminate leaves the node unchecked, and reading
        /// never gives Indeterminate. DevExpress keeps a node's Indeterminate state.
        /// </summary>
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value == CheckState.Checked; } }
        /// <summary>
        /// Visible is only stored here and never hides the node's TreeView item. In DevExpress, a
        /// node with Visible false is not shown.
        /// </summary>
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Selected here reads and moves the focus and never touches Selection, and setting false
        /// does nothing. In DevExpress, Selected adds the node to or removes it from the selection.
        /// </summary>
        public bool Selected { get { return TreeList.FocusedNode == this; } set { if (value) TreeList.FocusedNode = this; } }
        public int ImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public object GetValue(TreeListColumn column) { return column == null ? null : GetValue(column.FieldName, column.AbsoluteIndex); }
        public object GetValue(string fieldName) { return GetValue(fieldName, TreeList.Columns.ColumnByFieldName(fieldName)?.AbsoluteIndex ?? -1); }
        public object GetValue(int columnIndex) { var c = columnIndex >= 0 && columnIndex < TreeList.Columns.Count ? TreeList.Columns[columnIndex] : null; return GetValue(c); }
        object GetValue(string fieldName, int index)
        {
            if (Record != null) return DataSourceRows.GetValue(Record, fieldName);
            return Values != null && index >= 0 && index < Values.Length ? Values[index] : null;
        }
        public void SetValue(TreeListColumn column, object value)
        {
            if (Record != null) DataSourceRows.SetValue(Record, column.FieldName, value);
            else if (Values != null && column.AbsoluteIndex >= 0)
            {
                if (column.AbsoluteIndex >= Values.Length) Array.Resize(ref Values, column.AbsoluteIndex + 1);
                Values[column.AbsoluteIndex] = value;
            }
            TreeList.RefreshNodesText();
            TreeList.RaiseCellValueChanged(this, column, value);
        }
        public void SetValue(string fieldName, object value) { var c = TreeList.Columns.ColumnByFieldName(fieldName); if (c != null) SetValue(c, value); }
        public string GetDisplayText(TreeListColumn column) { return column.Format.GetDisplayText(GetValue(column)); }
        public void ExpandAll() { View.ExpandAll(); }
        public void Expand() { View.Expand(); }
        public void Collapse() { View.Collapse(); }
        public void Remove() { (ParentNode?.Nodes ?? TreeList.Nodes).Remove(this); }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeList owner;
        readonly TreeListNode parent;
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; this.parent = parent; }
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index]; } }
        public TreeListNode FirstNode { get { return nodes.Count > 0 ? nodes[0] : null; } }
        public TreeListNode ParentNode { get { return parent; } }
        public int IndexOf(TreeListNode node) { return nodes.IndexOf(node); }
        internal void AddNode(TreeListNode node)
        {
            nodes.Add(node);
            (parent == null ? owner.Tree.Nodes : parent.View.Nodes).Add(node.View);
        }
        public TreeListNode Add(object[] values) { return owner.AppendNode(values, parent); }
        public void Remove(TreeListNode node)
        {
            if (!nodes.Remove(node)) return;
            node.View.Remove();
            if (owner.FocusedNode == node) owner.FocusedNode = null;
        }
        public void Clear() { nodes.Clear(); (parent == null ? owner.Tree.Nodes : parent.View.Nodes).Clear(); }
        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
    }
}





namespace DevExpress.XtraTreeList
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum FilterMode { Default, ParentBranch, Smart, Extended, EntireBranch, Matches }
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }
    public class TreeListOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean CopyNodeHierarchy { get; set; }
    }
    public class TreeListOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public FilterMode FilterMode { get; set; }
    }
    public class TreeListOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public class TreeListOptionsSelection { public bool MultiSelect { get; set; } public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableNodeMenu { get; set; } = true; public bool ShowExpandCollapseItems { get; set; } = true; }
    public enum HitInfoType { None, Cell, Column, RowIndicator, Button, StateImage, SelectImage, Empty }
    /// <summary>What lies under a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public bool InRow { get { return Node != null; } }
        /// <summary>
        /// InRow and InRowCell are both true for any point over a node. In DevExpress, InRowCell is
        /// true only over a cell, not over the row's indicator, button or images.
        /// </summary>
        public bool InRowCell { get { return Node != null; } }
    }
    /// <summary>The selected nodes of a tree list.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index]; } }
        public void Set(IEnumerable selection) { nodes.Clear(); foreach (object o in selection) if (o is TreeListNode n) nodes.Add(n); }
        public void Add(TreeListNode node) { if (!nodes.Contains(node)) nodes.Add(node); }
        public void Clear() { nodes.Clear(); }
        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
    }
    public class TreeListAppearances
    {
        readonly Dictionary<string, AppearanceObject> items = new Dictionary<string, AppearanceObject>();
        AppearanceObject Get(string n) { AppearanceObject a; if (!items.TryGetValue(n, out a)) items[n] = a = new AppearanceObject(); return a; }
        public AppearanceObject FocusedCell { get { return Get("FocusedCell"); } }
        public AppearanceObject FocusedRow { get { return Get("FocusedRow"); } }
        public AppearanceObject SelectedRow { get { return Get("SelectedRow"); } }
        public AppearanceObject Row { get { return Get("Row"); } }
        public AppearanceObject HeaderPanel { get { return Get("HeaderPanel"); } }
        public AppearanceObject EvenRow { get { return Get("EvenRow"); } }
        public AppearanceObject OddRow { get { return Get("OddRow"); } }
    }

    #region Event args
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node) { NodeImageIndex = node.StateImageIndex; }
        public int NodeImageIndex { get; set; }
    }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public class GetSelectImageEventArgs : GetStateImageEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, bool focusedNode) : base(node) { FocusedNode = focusedNode; NodeImageIndex = node.ImageIndex; }
        public bool FocusedNode { get; private set; }
    }
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node) : base(node) { Column = column; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    /// <summary>Custom-draw args of a node cell: the tree draws itself, so these are never raised.</summary>
    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListColumn column, TreeListNode node) : base(node) { Column = column; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string CellText { get; set; }
        public object CellValue { get; set; }
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
        public bool Handled { get; set; }
        public System.Drawing.Graphics Graphics { get { return Cache?.Graphics; } }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public class VirtualTreeGetCellValueInfo
    {
        public VirtualTreeGetCellValueInfo(object node, TreeListColumn column) { Node = node; Column = column; }
        public object Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object CellData { get; set; }
    }
    public delegate void VirtualTreeGetCellValueEventHandler(object sender, VirtualTreeGetCellValueInfo e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point) { Point = point; }
        public Point Point { get; private set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    #endregion

    /// <summary>The tree: nodes built from DataSource (KeyFieldName, ParentFieldName) shown in a TreeView.</summary>
    public class TreeList : Panel, ISupportInitialize
    {
        internal readonly TreeView Tree;
        TreeListNode focusedNode;
        object dataSource;
        int nextId, initCount;
        bool filling;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
            Controls.Add(Tree);
            Controls.Add(CheckColumns);
            Tree.AfterSelect += (s, e) => { if (!filling) FocusedNode = e.Node?.Tag as TreeListNode; };
            Tree.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            Tree.AfterCollapse += (s, e) => AfterCollapse?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            Tree.AfterCheck += (s, e) =>
            {
                if (filling) return;
                var node = (TreeListNode)e.Node.Tag;
                if (!string.IsNullOrEmpty(CheckBoxFieldName) && node.Record != null) DataSourceRows.SetValue(node.Record, CheckBoxFieldName, e.Node.Checked);
                AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
            };
            Tree.NodeMouseClick += (s, e) => { OnMouseClick(e); if (e.Button == MouseButtons.Right) ShowMenu(e.Location); };
            Tree.Click += (s, e) => OnClick(e);
            Tree.DoubleClick += (s, e) => OnDoubleClick(e);
            Tree.KeyDown += (s, e) => OnKeyDown(e);
        }
        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; }
        public string DataMember { get; set; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsClipboard OptionsClipboard { get; } = new TreeListOptionsClipboard();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public int RowHeight { get { return Tree.ItemHeight; } set { if (value > 0) Tree.ItemHeight = value; } }
        public int CaptionHeight { get; set; }
        public object StateImageList { get { return Tree.StateImageList; } set { Tree.StateImageList = ToImageList(value); } }
        public object SelectImageList { get { return Tree.ImageList; } set { Tree.ImageList = ToImageList(value); } }
        static ImageList ToImageList(object value) { return value as ImageList ?? (value is ImageCollection c ? (ImageList)c : null); }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event NodeEventHandler AfterCheckNode;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// CellValueChanging is never raised in this stub. DevExpress raises it while a cell's
        /// editor value changes.
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanging;
        public event GetStateImageEventHandler GetStateImage;
        public event GetSelectImageEventHandler GetSelectImage;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (initCount == 0) RefreshDataSource(); }
        }
        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                if (focusedNode == value) return;
                var old = focusedNode;
                focusedNode = value;
                filling = true;
                try { Tree.SelectedNode = value?.View; } finally { filling = false; }
                ShowCheckColumns();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }
        /// <summary>The focused node's editable check columns, one box each, as the real tree's check cells.</summary>
        internal readonly FlowLayoutPanel CheckColumns = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        void ShowCheckColumns()
        {
            foreach (Control c in CheckColumns.Controls.Cast<Control>().ToList()) c.Dispose();
            var node = focusedNode;
            if (node == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return;
            foreach (var column in Columns.Where(c => c.Visible && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly).OrderBy(c => c.VisibleIndex))
            {
                if (!(node.GetValue(column) is bool value)) continue;
                var box = new CheckBox { Text = column.Caption ?? column.FieldName, Checked = value, AutoSize = true, Tag = column };
                box.CheckedChanged += (s, e) => node.SetValue(column, box.Checked);
                CheckColumns.Controls.Add(box);
            }
        }
        public TreeListColumn FocusedColumn { get; set; }
        public string Caption { get; set; }
        public string CheckBoxFieldName { get; set; }
        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeNode n = Tree.GetNodeAt(point.X - Tree.Left, point.Y - Tree.Top);
            // Any point over a node gives HitInfoType.Cell and the first visible column, whatever
            // column lies under the point. DevExpress reports the actual column and the exact
            // element, such as Button or StateImage.
            return new TreeListHitInfo { Node = n?.Tag as TreeListNode, HitInfoType = n == null ? HitInfoType.Empty : HitInfoType.Cell, Column = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault() };
        }
        /// <summary>Expands the nodes above the level and collapses those at and below it.</summary>
        public void ExpandToLevel(int level)
        {
            foreach (var n in AllNodes()) { if (n.Level < level) n.Expanded = true; else n.Expanded = false; }
        }
        /// <summary>
        /// Each width here comes from the caption text alone. DevExpress's BestFitColumns also
        /// measures the cell values of the nodes.
        /// </summary>
        public void BestFitColumns() { foreach (var c in Columns) c.Width = Math.Max(c.MinWidth, TextRenderer.MeasureText(c.Caption ?? c.FieldName ?? "", Font).Width + 16); }

        /// <summary>Builds the nodes from the data source: a row whose parent value matches no key is a root.</summary>
        public void RefreshDataSource()
        {
            IList list = DataSourceRows.GetList(dataSource, DataMember);
            filling = true;
            try
            {
                Tree.BeginUpdate();
                Nodes.Clear();
                focusedNode = null;
                nextId = 0;
                if (list != null)
                {
                    if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns(list);
                    var byKey = new Dictionary<string, TreeListNode>();
                    var pending = new List<object>();
                    foreach (object row in list) pending.Add(row);
                    var keys = new HashSet<string>(pending.Select(r => Convert.ToString(DataSourceRows.GetValue(r, KeyFieldName))));
                    // roots first, then children whose parent is placed, until nothing moves
                    bool moved = true;
                    while (pending.Count > 0 && moved)
                    {
                        moved = false;
                        foreach (object row in pending.ToList())
                        {
                            string parentKey = Convert.ToString(DataSourceRows.GetValue(row, ParentFieldName));
                            TreeListNode parent = null;
                            bool isRoot = string.IsNullOrEmpty(parentKey) || !keys.Contains(parentKey) || parentKey == Convert.ToString(RootValue);
                            if (!isRoot && !byKey.TryGetValue(parentKey, out parent)) continue;
                            var node = new TreeListNode(this, parent, nextId++) { Record = row };
                            (parent == null ? Nodes : parent.Nodes).AddNode(node);
                            byKey[Convert.ToString(DataSourceRows.GetValue(row, KeyFieldName))] = node;
                            pending.Remove(row);
                            moved = true;
                        }
                    }
                }
                RefreshNodesText();
                Tree.EndUpdate();
            }
            finally { filling = false; }
            if (Nodes.Count > 0) FocusedNode = Nodes[0];
        }
        void PopulateColumns(IList list)
        {
            int i = 0;
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list))
                if (pd.Name != KeyFieldName && pd.Name != ParentFieldName && !typeof(IList).IsAssignableFrom(pd.PropertyType))
                    Columns.Add(new TreeListColumn { FieldName = pd.Name, Caption = pd.Name, Name = "col" + pd.Name, VisibleIndex = i++ });
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode, nextId++);
            if (nodeData is object[] values) node.Values = values; else if (nodeData != null) node.Record = nodeData;
            (parentNode == null ? Nodes : parentNode.Nodes).AddNode(node);
            ShowText(node);
            return node;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag) { var n = AppendNode(nodeData, parentNode); n.Tag = tag; return n; }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }
        internal IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(Nodes.Reverse());
            while (stack.Count > 0) { var n = stack.Pop(); yield return n; foreach (var c in n.Nodes.Reverse()) stack.Push(c); }
        }
        public TreeListNode FindNodeByID(int id) { return AllNodes().FirstOrDefault(n => n.Id == id); }
        public object GetDataRecordByNode(TreeListNode node) { return node?.Record; }
        public List<TreeListNode> GetNodeList() { return AllNodes().ToList(); }
        public void ExpandAll() { Tree.ExpandAll(); }
        public void CollapseAll() { Tree.CollapseAll(); }
        public List<TreeListNode> GetAllCheckedNodes() { return AllNodes().Where(n => n.Checked).ToList(); }
        /// <summary>
        /// These three do nothing because the stub has no in-place cell editor. In DevExpress,
        /// CloseEditor hides the active editor and saves its value, and PostEditor saves the value
        /// without closing it.
        /// </summary>
        public void CloseEditor() { }
        public void PostEditor() { }
        public void EndCurrentEdit() { }
        public void BeginUpdate() { Tree.BeginUpdate(); }
        public void EndUpdate() { Tree.EndUpdate(); RefreshNodesText(); }
        public void ForceInitialize() { RefreshDataSource(); }
        /// <summary>Print preview stand-in: the visible columns of every node as a table, child nodes indented.</summary>
        public void ShowPrintPreview()
        {
            var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var table = new List<string[]> { visible.Select(c => c.Caption ?? c.FieldName ?? "").ToArray() };
            foreach (var node in AllNodes())
                table.Add(visible.Select((c, i) => (i == 0 ? new string(' ', node.Level * 4) : "") + node.GetDisplayText(c)).ToArray());
            XtraPrinting.PrintPreviewStandIn.Show(Name, table);
        }
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }

        internal void RefreshNodesText() { foreach (var n in AllNodes()) ShowText(n); Tree.CheckBoxes = OptionsView.ShowCheckBoxes; }
        /// <summary>The node's text: its visible columns' values, in VisibleIndex order.</summary>
        void ShowText(TreeListNode node)
        {
            if (!string.IsNullOrEmpty(CheckBoxFieldName) && node.Record != null) { bool was = filling; filling = true; try { node.View.Checked = DataSourceRows.GetValue(node.Record, CheckBoxFieldName) is bool b && b; } finally { filling = was; } }
            var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            // A bound or appended node shows its own values; only a virtual one (no record, no values) asks VirtualTreeGetCellValue.
            node.View.Text = string.Join("   ", visible.Select(c => VirtualTreeGetCellValue != null && node.Record == null && node.Values == null ? Convert.ToString(CellData(node, c)) : node.GetDisplayText(c)));
            // GetStateImage and GetSelectImage are raised only when a node's text is rebuilt, such
            // as on a data refresh, a SetValue or EndUpdate, and not each time the node is drawn
            // as in DevExpress.
            if (GetStateImage != null) { var e = new GetStateImageEventArgs(node); GetStateImage(this, e); node.StateImageIndex = e.NodeImageIndex; node.View.StateImageIndex = e.NodeImageIndex < (Tree.StateImageList?.Images.Count ?? 0) ? e.NodeImageIndex : -1; }
            if (GetSelectImage != null)
            {
                var e = new GetSelectImageEventArgs(node, node == focusedNode); GetSelectImage(this, e);
                node.View.ImageIndex = node.View.SelectedImageIndex = e.NodeImageIndex;
            }
            // NodeCellStyle is raised once per node, for the first visible column only, and its
            // colors and font apply to the whole TreeView item. DevExpress raises it for every
            // cell.
            if (NodeCellStyle != null && visible.Count > 0)
            {
                var e = new GetCustomNodeCellStyleEventArgs(visible[0], node); e.Appearance.Font = Font; NodeCellStyle(this, e);
                if (!e.Appearance.BackColor.IsEmpty) node.View.BackColor = e.Appearance.BackColor;
                if (!e.Appearance.ForeColor.IsEmpty) node.View.ForeColor = e.Appearance.ForeColor;
                if (e.Appearance.Options.UseFont) node.View.NodeFont = e.Appearance.Font;
            }
        }
        object CellData(TreeListNode node, TreeListColumn column)
        {
            var info = new VirtualTreeGetCellValueInfo(node.Record ?? node, column);
            VirtualTreeGetCellValue(this, info);
            return info.CellData;
        }
        internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value) { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column, node, value)); }
        void ShowMenu(Point location)
        {
            // PopupMenuShowing is raised only for a right click on a node, and no menu is shown
            // whatever Allow holds. DevExpress also raises it for headers and empty space, and it
            // shows its own menu unless Allow is false.
            if (PopupMenuShowing == null) return;
            PopupMenuShowing(this, new PopupMenuShowingEventArgs(location));
        }

        Form customizationForm;
        public Form CustomizationForm { get { return customizationForm; } }
        /// <summary>The column chooser: the columns with check boxes for Visible.</summary>
        public void ShowCustomization()
        {
            var form = new Form { Text = "Customization", Size = new Size(220, 320), FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (var c in Columns.Where(c => c.OptionsColumn.ShowInCustomizationForm)) list.Items.Add(c.Caption ?? c.FieldName, c.Visible);
            var cols = Columns.Where(c => c.OptionsColumn.ShowInCustomizationForm).ToList();
            list.ItemCheck += (s, e) => { cols[e.Index].Visible = e.NewValue == CheckState.Checked; BeginInvoke((Action)RefreshNodesText); };
            form.Controls.Add(list);
            form.FormClosed += (s, e) => customizationForm = null;
            customizationForm = form;
            form.Show(FindForm());
        }
        /// <summary>
        /// The options argument is ignored here, and only each column's FieldName, VisibleIndex and
        /// Width are written. In DevExpress, OptionsLayoutBase chooses which settings are stored.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) { SaveLayoutToXml(xmlFile); }
        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) { RestoreLayoutFromXml(xmlFile); }
        public void SaveLayoutToXml(string xmlFile)
        {
            new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("FieldName", c.FieldName), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width)))).Save(xmlFile);
        }
        public void RestoreLayoutFromXml(string xmlFile)
        {
            foreach (XElement e in XElement.Load(xmlFile).Elements("Column"))
            {
                var c = Columns.ColumnByFieldName((string)e.Attribute("FieldName"));
                if (c == null) continue;
                c.VisibleIndex = (int)e.Attribute("VisibleIndex"); c.Width = (int)e.Attribute("Width");
            }
            RefreshNodesText();
        }
        void ISupportInitialize.BeginInit() { initCount++; }
        void ISupportInitialize.EndInit() { if (--initCount == 0 && dataSource != null) RefreshDataSource(); }
    }
}
