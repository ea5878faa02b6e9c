// Stand-in for the DevExpress WinForms controls (DevExpress.XtraTreeList: a tree list over the Windows Forms
// TreeView), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the new node is passed here, while DevExpress's FocusedNodeChangedEventArgs also
        /// gives the OldNode.
        /// </summary>
        public FocusedNodeChangedEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>
    /// These args carry no CanExpand, so a BeforeExpand handler cannot cancel an expansion in this
    /// stub, unlike DevExpress, where setting CanExpand to false stops it.
    /// </summary>
    public class BeforeExpandEventArgs : EventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public bool InRow { get { return Node != null; } }
    }

    public class TreeListOptionsView
    {
        internal Action Changed;
        DefaultBoolean showTreeLines;
        public DefaultBoolean ShowTreeLines { get { return showTreeLines; } set { showTreeLines = value; Changed?.Invoke(); } }
        /// <summary>
        /// ShowIndicator, ShowHorzLines, ShowColumns and FocusRectStyle are only stored here and
        /// change nothing on screen, unlike DevExpress, where they switch the row indicator,
        /// horizontal lines, column headers and focus frame.
        /// </summary>
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// ReadOnly and Editable are only stored: this stub has no in-place editor, so nodes are
        /// never edited whatever they say, while DevExpress opens cell editors when Editable is
        /// true and ReadOnly false.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
    }

    /// <summary>A tree of nodes whose text is the node's value in the first visible column.</summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        TreeListNode oldFocused;
        internal bool raisingExpand;
        public TreeList() { HideSelection = false; OptionsView.Changed = ApplyOptions; Nodes = new TreeListNodes(base.Nodes, this); Columns = new TreeListColumnCollection(this); }
        public new TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new event BeforeExpandEventHandler BeforeExpand;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListNode FocusedNode { get { return SelectedNode as TreeListNode; } set { SelectedNode = value; RaiseFocus(); } }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId)); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return (parentNode == null ? Nodes : parentNode.Nodes).Add(nodeData); }
        public void ClearNodes() { base.Nodes.Clear(); RaiseFocus(); }
        internal TreeListNode FindNodeByID(int id) { return All(base.Nodes).FirstOrDefault(n => n.Id == id); }
        internal int nextId;

        static IEnumerable<TreeListNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                if (n is TreeListNode t) yield return t;
                foreach (var c in All(n.Nodes)) yield return c;
            }
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            return new TreeListHitInfo { Node = GetNodeAt(pt) as TreeListNode };
        }

        void ApplyOptions() { ShowLines = ShowRootLines = OptionsView.ShowTreeLines != DefaultBoolean.False; }

        /// <summary>
        /// A node shows only the first visible column's value, as its text, whereas DevExpress
        /// draws every visible column as a cell of the node's row.
        /// </summary>
        internal string TextOf(TreeListNode n) { var c = Columns.Visible.FirstOrDefault(); return n.GetDisplayText(c == null ? 0 : c.AbsoluteIndex); }
        internal void RefreshTexts() { foreach (var n in All(base.Nodes)) n.Text = TextOf(n); }

        internal void RaiseBeforeExpand(TreeListNode n) { BeforeExpand?.Invoke(this, new BeforeExpandEventArgs(n)); }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if (!raisingExpand && e.Node is TreeListNode n) RaiseBeforeExpand(n);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e) { base.OnAfterSelect(e); RaiseFocus(); }

        void RaiseFocus()
        {
            var now = FocusedNode;
            if (now == oldFocused) return;
            oldFocused = now;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(now));
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node holding one value per column.</summary>
    public class TreeListNode : TreeNode
    {
        internal object[] values;
        internal TreeList tree;
        public TreeListNode() { }
        public int Id { get; internal set; }
        public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes, tree); } }
        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
        public TreeList TreeList { get { return tree; } }
        public object GetValue(int columnIndex) { return values != null && columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null; }
        public object GetValue(TreeListColumn column) { return column == null ? null : GetValue(column.AbsoluteIndex); }
        public string GetDisplayText(int columnIndex) { return Convert.ToString(GetValue(columnIndex)) ?? ""; }
        public string GetDisplayText(TreeListColumn column) { return Convert.ToString(GetValue(column)) ?? ""; }

        /// <summary>Expands the node; BeforeExpand is raised first, also before the tree has a window.</summary>
        public new void Expand()
        {
            if (tree != null)
            {
                tree.RaiseBeforeExpand(this);
                tree.raisingExpand = true;
                try { base.Expand(); } finally { tree.raisingExpand = false; }
            }
            else base.Expand();
        }

        public new void ExpandAll()
        {
            Expand();
            foreach (var n in Nodes) n.ExpandAll();
        }
    }

    /// <summary>The child nodes of a tree list or of a node.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeNodeCollection nodes;
        readonly TreeList tree;
        internal TreeListNodes(TreeNodeCollection nodes, TreeList tree) { this.nodes = nodes; this.tree = tree; }
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index] as TreeListNode; } }

        /// <summary>Adds a node whose column values are the given array (or one value).</summary>
        public TreeListNode Add(object nodeData)
        {
            var n = new TreeListNode { values = nodeData as object[] ?? new[] { nodeData }, tree = tree };
            if (tree != null) { n.Id = tree.nextId++; n.Text = tree.TextOf(n); }
            else n.Text = n.GetDisplayText(0);
            nodes.Add(n);
            return n;
        }
        public void Clear() { nodes.Clear(); }
        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.OfType<TreeListNode>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list; the first visible one gives the node texts.</summary>
    public class TreeListColumn : Component
    {
        internal TreeList tree;
        int visibleIndex = -1;
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get { return visibleIndex >= 0; } set { VisibleIndex = value ? Math.Max(visibleIndex, 0) : -1; } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; tree?.RefreshTexts(); } }
        internal int AbsoluteIndex { get { return tree == null ? 0 : tree.Columns.IndexOf(this); } }
    }

    public class TreeListColumnCollection : DevExpress.XtraEditors.Controls.NotifyList<TreeListColumn>
    {
        readonly TreeList tree;
        public TreeListColumnCollection(TreeList tree) { this.tree = tree; ListChanged += (s, e) => { foreach (var c in this) c.tree = tree; tree.RefreshTexts(); }; }
        internal IEnumerable<TreeListColumn> Visible { get { return this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); } }
        internal TreeListColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
    }
}
