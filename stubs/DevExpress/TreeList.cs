// Stand-in for DevExpress XtraTreeList (TreeList, its columns, nodes and selection): DevExpress is not served here,
// so this is a small DataGridView-based tree over a bound DataView with only the members the module calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    /// <summary>The selected nodes; with MultiSelect off it holds just the focused node.</summary>
    public class TreeListMultiSelection
    {
        internal List<TreeListNode> List = new List<TreeListNode>();
        public int Count => List.Count;
        public TreeListNode this[int index] => List[index];
    }

    /// <summary>A tree over a bound DataView: rows keyed by KeyFieldName hang under the row their ParentFieldName names.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        private readonly DataGridView grid;
        private object dataSource;
        private DataView view;
        /// <summary>
        /// The key field defaults to KeyID in this stub, whereas in DevExpress KeyFieldName
        /// defaults to ID; ParentID matches.
        /// </summary>
        private string keyFieldName = "KeyID", parentFieldName = "ParentID";
        private readonly List<TreeListNode> rows = new List<TreeListNode>();      // all nodes in display order
        private readonly Dictionary<DataRow, TreeListNode> byRow = new Dictionary<DataRow, TreeListNode>();
        private TreeListNode focused;
        private bool initializing, syncing, dirtyReset;
        private int updateCount;
        private TreeListNode pendingNode; private TreeListColumn pendingColumn; private object pendingValue;

        /// <summary>The inner grid; it moves its current cell to the first row when it (re)binds, so the tree puts its own focus back.</summary>
        private sealed class TreeGrid : DataGridView
        {
            private readonly TreeList owner;
            internal TreeGrid(TreeList owner) { this.owner = owner; }
            protected override void OnHandleCreated(EventArgs e) { owner.Quiet(() => base.OnHandleCreated(e)); }
            protected override void OnBindingContextChanged(EventArgs e) { owner.Quiet(() => base.OnBindingContextChanged(e)); }
        }

        private void Quiet(Action action)
        {
            syncing = true;
            try { action(); } finally { syncing = false; }
            ShowState();
        }

        public TreeList()
        {
            grid = new TreeGrid(this);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            grid.RowHeadersWidth = 20;
            grid.SelectionChanged += GridSelectionChanged;
            grid.CurrentCellChanged += GridSelectionChanged;
            grid.MouseUp += GridMouseUp;
            grid.Click += (s, e) => OnClick(e);
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
            grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Controls.Add(grid);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes();
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// Only ShowColumns, ShowIndicator, ShowHorzLines, MultiSelect and Editable are read by
        /// this stub. The other view and selection options, the menu options, the appearances and
        /// RepositoryItems are held but have no effect, unlike DevExpress. ShowHorzLines true gives
        /// horizontal lines only, so ShowVertLines never shows vertical ones.
        /// </summary>
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        /// <summary>
        /// BorderStyle is only stored; the inner grid keeps FixedSingle whatever is set, while
        /// DevExpress draws the chosen border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterFocusNode;
        public event EventHandler SelectionChanged;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (view != null) view.ListChanged -= ViewListChanged;
                dataSource = value;
                // Only a DataView or a DataTable gives nodes here. Any other source, such as a
                // list or a BindingSource, leaves the tree empty, whereas DevExpress binds those
                // too.
                view = value as DataView ?? (value as DataTable)?.DefaultView;
                if (view != null) view.ListChanged += ViewListChanged;
                Rebuild(true);
            }
        }

        public string KeyFieldName { get { return keyFieldName; } set { keyFieldName = value; Rebuild(false); } }
        public string ParentFieldName { get { return parentFieldName; } set { parentFieldName = value; Rebuild(false); } }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set { SetState(value, value == null ? new List<TreeListNode>() : new List<TreeListNode> { value }, true); }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(false); }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) Rebuild(false); }

        /// <summary>Removes every node; the data source stays bound.</summary>
        public void ClearNodes()
        {
            PostEditor();
            rows.Clear(); byRow.Clear(); Nodes.List.Clear();
            syncing = true;
            try { grid.Rows.Clear(); } finally { syncing = false; }
            SetState(null, new List<TreeListNode>(), false);
        }

        public void MakeNodeVisible(TreeListNode node)
        {
            int i = node.Index;
            if (i >= 0 && grid.IsHandleCreated && grid.Rows[i].Visible && !grid.Rows[i].Displayed)
                grid.FirstDisplayedScrollingRowIndex = i;
        }

        /// <summary>Writes a cell editor's pending value into its DataRow.</summary>
        public bool PostEditor()
        {
            TreeListNode node = pendingNode;
            if (node == null) return true;
            pendingNode = null;
            if (node.Row.RowState != DataRowState.Deleted && node.Row.RowState != DataRowState.Detached)
                node.Row[pendingColumn.FieldName] = pendingValue;
            // This stub always returns true, while DevExpress returns false when the editor's
            // value fails to post, for example on a validation error.
            return true;
        }

        internal void SetNodeSelected(TreeListNode node, bool value)
        {
            if (!OptionsSelection.MultiSelect)
            {
                if (value) FocusedNode = node;
                else if (node == focused) FocusedNode = null;
                return;
            }
            List<TreeListNode> sel = new List<TreeListNode>(Selection.List);
            if (value && !sel.Contains(node)) sel.Add(node);
            if (!value) sel.Remove(node);
            SetState(focused, sel, true);
        }

        internal void ColumnsChanged() { Rebuild(false); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && view != null) view.ListChanged -= ViewListChanged;
            base.Dispose(disposing);
        }

        private void ViewListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < view.Count
                && byRow.TryGetValue(view[e.NewIndex].Row, out TreeListNode node))
                FillCells(node);
            else
                Rebuild(false);
        }

        private DataColumn FindColumn(string name)
        {
            DataTable table = view?.Table;
            return table != null && !string.IsNullOrEmpty(name) && table.Columns.Contains(name) ? table.Columns[name] : null;
        }

        /// <summary>Builds the nodes from the view. reset: a new data source, focus goes to the first node;
        /// otherwise the focused and selected rows keep their focus and selection where they still exist.</summary>
        private void Rebuild(bool reset)
        {
            if (initializing || updateCount > 0) { dirtyReset |= reset; return; }
            reset |= dirtyReset; dirtyReset = false;
            PostEditor();
            DataRow oldFocus = focused?.Row;
            int oldIndex = focused == null ? 0 : rows.IndexOf(focused);
            List<DataRow> oldSel = Selection.List.Select(n => n.Row).ToList();

            rows.Clear(); byRow.Clear(); Nodes.List.Clear();
            if (view != null)
            {
                List<DataRow> all = view.Cast<DataRowView>().Select(r => r.Row).ToList();
                DataColumn key = FindColumn(keyFieldName), parent = FindColumn(parentFieldName);
                Dictionary<DataRow, List<DataRow>> children = new Dictionary<DataRow, List<DataRow>>();
                List<DataRow> roots = new List<DataRow>();
                Dictionary<string, DataRow> firstByKey = new Dictionary<string, DataRow>();     // by the key's text, as the parent may be typed otherwise
                if (key != null && parent != null)
                    foreach (DataRow r in all)
                        if (!(r[key] is DBNull) && !firstByKey.ContainsKey(Convert.ToString(r[key]))) firstByKey[Convert.ToString(r[key])] = r;
                foreach (DataRow r in all)
                {
                    object p = parent == null ? null : r[parent];
                    if (key != null && p != null && !(p is DBNull) && firstByKey.TryGetValue(Convert.ToString(p), out DataRow pr) && pr != r)
                    {
                        if (!children.ContainsKey(pr)) children[pr] = new List<DataRow>();
                        children[pr].Add(r);
                    }
                    else roots.Add(r);
                }
                foreach (DataRow r in roots) AddNode(r, null, 0, children);
                foreach (DataRow r in all)       // rows caught in a parent cycle stand at the root
                    if (!byRow.ContainsKey(r)) AddNode(r, null, 0, children);
            }
            FillGrid();

            TreeListNode newFocus;
            List<TreeListNode> newSel;
            if (!reset && oldFocus != null && byRow.TryGetValue(oldFocus, out newFocus))
            {
                focused = newFocus;     // the same row keeps its focus, without focus events
                newSel = oldSel.Where(byRow.ContainsKey).Select(r => byRow[r]).ToList();
                if (!OptionsSelection.MultiSelect) newSel = new List<TreeListNode> { newFocus };
            }
            else
            {
                newFocus = rows.Count == 0 ? null : rows[reset ? 0 : Math.Min(Math.Max(oldIndex, 0), rows.Count - 1)];
                newSel = newFocus == null ? new List<TreeListNode>() : new List<TreeListNode> { newFocus };
                focused = null;
            }
            SetState(newFocus, newSel, true);
        }

        private void AddNode(DataRow r, TreeListNode parent, int level, Dictionary<DataRow, List<DataRow>> children)
        {
            TreeListNode node = new TreeListNode(this, r, parent, level);
            rows.Add(node);
            byRow[r] = node;
            (parent == null ? Nodes : parent.Nodes).List.Add(node);
            if (children.TryGetValue(r, out List<DataRow> kids))
                foreach (DataRow k in kids)
                    if (!byRow.ContainsKey(k)) AddNode(k, node, level + 1, children);
        }

        private void FillGrid()
        {
            syncing = true;
            try
            {
                grid.Rows.Clear();
                grid.Columns.Clear();
                grid.ColumnHeadersVisible = OptionsView.ShowColumns;
                grid.RowHeadersVisible = OptionsView.ShowIndicator;
                grid.MultiSelect = OptionsSelection.MultiSelect;
                grid.CellBorderStyle = OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.None;
                foreach (TreeListColumn c in Columns.Where(c => c.Visible)
                         .OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
                {
                    // Only check and hyperlink editors change how a cell looks here; any other
                    // RepositoryItem shows the raw value as text, whereas DevExpress draws each
                    // editor type its own way.
                    DataGridViewColumn gc = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
                        : c.ColumnEdit is RepositoryItemHyperLinkEdit ? new DataGridViewLinkColumn()
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    gc.HeaderText = c.Caption;
                    gc.FillWeight = Math.Max(c.Width, 1);
                    gc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gc.Tag = c;
                    grid.Columns.Add(gc);
                }
                foreach (TreeListNode n in rows)
                {
                    n.Index = -1;
                    if (grid.Columns.Count == 0) continue;     // a grid holds no rows without columns
                    int i = grid.Rows.Add();
                    n.Index = i;
                    // Nodes form a flat list indented 16 pixels per level with no expand buttons,
                    // so every node is always shown, unlike DevExpress, where children stay hidden
                    // under a collapsed parent.
                    grid.Rows[i].Cells[0].Style.Padding = new Padding(n.Level * 16, 0, 0, 0);
                    FillCells(n);
                }
            }
            finally { syncing = false; }
        }

        private void FillCells(TreeListNode n)
        {
            foreach (DataGridViewColumn gc in grid.Columns)
            {
                TreeListColumn c = (TreeListColumn)gc.Tag;
                object v = n.GetValue(c.FieldName);
                grid.Rows[n.Index].Cells[gc.Index].Value = c.ColumnEdit is RepositoryItemCheckEdit check
                    ? (object)IsChecked(check, v) : v is DBNull ? null : v;
            }
        }

        private static bool IsChecked(RepositoryItemCheckEdit check, object v)
        {
            return Convert.ToString(v) == Convert.ToString(check.ValueChecked);
        }

        /// <summary>Makes the given focus and selection current, shows them in the grid and raises the events.</summary>
        private void SetState(TreeListNode node, List<TreeListNode> sel, bool toGrid)
        {
            if (node != focused) PostEditor();
            TreeListNode old = focused;
            bool selChanged = !sel.Select(n => n.Row).SequenceEqual(Selection.List.Select(n => n.Row));
            focused = node;
            Selection.List = sel;
            if (toGrid) ShowState();
            if (old != node)
            {
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
                AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            }
            if (selChanged) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowState()
        {
            syncing = true;
            try
            {
                grid.CurrentCell = focused != null && focused.Index >= 0 ? grid.Rows[focused.Index].Cells[0] : null;
                grid.ClearSelection();
                foreach (TreeListNode n in Selection.List)
                    if (n.Index >= 0) grid.Rows[n.Index].Selected = true;
            }
            finally { syncing = false; }
        }

        private void GridSelectionChanged(object sender, EventArgs e)
        {
            if (syncing || Disposing || grid.Disposing) return;
            TreeListNode node = grid.CurrentCellAddress.Y >= 0 && grid.CurrentCellAddress.Y < rows.Count ? rows[grid.CurrentCellAddress.Y] : null;
            List<TreeListNode> sel = OptionsSelection.MultiSelect
                ? grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).Select(i => rows[i]).ToList()
                : node == null ? new List<TreeListNode>() : new List<TreeListNode> { node };
            SetState(node, sel, false);
        }

        /// <summary>A click on a check cell toggles its value; on a hyperlink cell it raises the editor's Click (the row is focused by then).</summary>
        private void GridMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0 || hit.RowIndex >= rows.Count) return;
            TreeListColumn c = (TreeListColumn)grid.Columns[hit.ColumnIndex].Tag;
            TreeListNode node = rows[hit.RowIndex];
            // Only check cells can be changed here, and only by a left click on the focused row.
            // Text and other cells stay read-only even with Editable on, whereas DevExpress opens
            // an in-place editor for them.
            if (!OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || node != focused) return;
            if (c.ColumnEdit is RepositoryItemCheckEdit check)
            {
                bool now = pendingNode == node && pendingColumn == c ? IsChecked(check, pendingValue) : IsChecked(check, node.GetValue(c.FieldName));
                pendingNode = node; pendingColumn = c; pendingValue = now ? check.ValueUnchecked : check.ValueChecked;
                grid.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value = !now;
                check.RaiseCheckStateChanged(this);
                PostEditor();
            }
            else if (c.ColumnEdit is RepositoryItemHyperLinkEdit link)
                link.RaiseClick(this);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        /// <summary>
        /// AllowMove, AllowMoveToCustomizationForm and ShowInCustomizationForm are held but unused,
        /// since this stub has neither column dragging nor a customization form.
        /// </summary>
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>A column of a TreeList. Hidden until Visible is set true or VisibleIndex 0 or more (as a new DevExpress column); ordered by VisibleIndex.</summary>
    public class TreeListColumn : Component
    {
        private string fieldName = string.Empty, caption = string.Empty;
        private bool visible;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;
        internal TreeList TreeList;

        public string Name { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        /// <summary>
        /// AppearanceCell is held but never applied to the grid's cells.
        /// </summary>
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        private void Changed() { TreeList?.ColumnsChanged(); }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns) c.TreeList = owner;
            base.AddRange(columns);
            owner.ColumnsChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>One row of the bound data in the tree.</summary>
    public class TreeListNode
    {
        private readonly TreeList treeList;
        internal readonly DataRow Row;
        internal readonly int Level;
        internal int Index;

        internal TreeListNode(TreeList treeList, DataRow row, TreeListNode parent, int level)
        {
            this.treeList = treeList; Row = row; ParentNode = parent; Level = level;
            Nodes = new TreeListNodes();
        }

        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode { get; }

        /// <summary>The value of a data field (name compared case-blind, with or without a column); null when there is no such field.</summary>
        public object GetValue(object columnOrFieldName)
        {
            string name = columnOrFieldName is TreeListColumn c ? c.FieldName : Convert.ToString(columnOrFieldName);
            return Row.RowState != DataRowState.Deleted && Row.RowState != DataRowState.Detached
                   && Row.Table.Columns.Contains(name) ? Row[name] : null;
        }

        public object this[object columnOrFieldName] => GetValue(columnOrFieldName);

        public bool Selected
        {
            get { return treeList.Selection.List.Contains(this); }
            set { treeList.SetNodeSelected(this, value); }
        }
    }

    public class TreeListNodes
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();
        internal TreeListNodes() { }
        public int Count => List.Count;
        public TreeListNode this[int index] => List[index];
        public TreeListNode FirstNode => List.Count == 0 ? null : List[0];
        public TreeListNode LastNode => List.Count == 0 ? null : List[List.Count - 1];
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    // The module imports this namespace but uses no type from it.
    internal class Placeholder { }
}
