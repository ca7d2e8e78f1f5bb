// Stand-in for DevExpress XtraGrid views and columns (GridView, AdvBandedGridView, GridColumn, GridBand and their
// option objects): DevExpress is not served here. The views keep the grid's row model (row handles, grouping,
// focus); GridControl (Grid.cs) draws it. Only the members the module calls, under DevExpress's names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Keeps the grid's row model and the settings that GridControl draws. BuildLines sorts the
    /// bound DataView's rows by the grouped columns and then by SortInfo, and adds a group line
    /// with a negative handle wherever the grouping key changes at some level. DataChanged rebuilds
    /// the lines and keeps focus on the same DataRow when it can. It raises FocusedRowChanged when
    /// focus moves and asks the grid to render. Setters on columns, options and bands call
    /// LayoutChanged, which forwards to RequestRender, and grouping changes call Regroup to rebuild
    /// the lines. Only the view set as the grid's MainView builds any lines.
    /// </summary>
    public class OptionsColumn
    {
        internal GridColumn Owner;
        private bool bAllowEdit = true;
        public bool AllowEdit { get { return bAllowEdit; } set { bAllowEdit = value; Owner?.Changed(); } }
    }

    public class GridColumn : Component
    {
        private string sCaption, sFieldName;
        private int iVisibleIndex = -1, iWidth = 75, iGroupIndex = -1;
        private RepositoryItem oColumnEdit;

        public GridColumn() { OptionsColumn = new OptionsColumn { Owner = this }; }

        internal DevExpress.XtraGrid.Views.Base.ColumnView View;
        public string Name { get; set; }
        public string Caption { get { return sCaption; } set { sCaption = value; Changed(); } }
        public string FieldName { get { return sFieldName; } set { sFieldName = value; Changed(); } }
        public int Width { get { return iWidth; } set { iWidth = value; Changed(); } }
        public int VisibleIndex { get { return iVisibleIndex; } set { iVisibleIndex = value < 0 ? -1 : value; Changed(); } }
        /// <summary>As in DevExpress: showing a hidden column puts it last; hiding it sets VisibleIndex -1.</summary>
        public bool Visible
        {
            get { return iVisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1;
            }
        }
        /// <summary>Explicit group level, or the column's place among the view's first GroupCount sort columns.</summary>
        public int GroupIndex
        {
            get
            {
                if (iGroupIndex >= 0 || View == null) return iGroupIndex;
                int i = View.SortInfo.FindIndex(s => s.Column == this);
                return i >= 0 && i < View.GroupCountValue ? i : -1;
            }
            set { iGroupIndex = value < 0 ? -1 : value; View?.Regroup(); }
        }
        internal void ClearGroupIndex() { iGroupIndex = -1; }
        public RepositoryItem ColumnEdit { get { return oColumnEdit; } set { oColumnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; }
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        /// <summary>
        /// DisplayFormat is only stored in this stub, so cells and group rows show values through
        /// Convert.ToString, whereas DevExpress formats their display text with it.
        /// </summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        internal string DisplayCaption { get { return string.IsNullOrEmpty(sCaption) ? sFieldName : sCaption; } }
        internal void Changed() { View?.LayoutChanged(); }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> oList = new List<GridColumn>();
        private readonly DevExpress.XtraGrid.Views.Base.ColumnView oView;
        internal GridColumnCollection(DevExpress.XtraGrid.Views.Base.ColumnView view) { oView = view; }

        public int Count { get { return oList.Count; } }
        public GridColumn this[int index] { get { return oList[index]; } }
        /// <summary>The column bound to this field (exact name first, then case-blind), or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                return oList.FirstOrDefault(c => c.FieldName == fieldName)
                    ?? oList.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
            }
        }
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) { oList.Add(c); c.View = oView; }
            oView.LayoutChanged();
        }
        public IEnumerator<GridColumn> GetEnumerator() { return oList.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return oList.GetEnumerator(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        internal DevExpress.XtraGrid.Views.Base.ColumnView View;
        public void AddRange(GridColumnSortInfo[] items) { base.AddRange(items); View?.Regroup(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl oGrid;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return oGrid; }
            set { oGrid = value; LayoutChanged(); }
        }
        public event EventHandler DoubleClick;
        public virtual bool PostEditor() { return oGrid == null || oGrid.PostEditorValue(); }
        public void BeginInit() { }
        public void EndInit() { LayoutChanged(); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal virtual void LayoutChanged() { }
        internal virtual void DataChanged(bool bResetFocus) { }
    }

    /// <summary>One line of the grid: a data row (handle 0..n-1) or a group row (handle -1, -2, ...).</summary>
    internal class GridRowInfo
    {
        public int Handle;
        public DataRowView Row;
        public int Level;
        public string Text;
    }

    public abstract class ColumnView : BaseView
    {
        internal const int InvalidRowHandle = int.MinValue;
        internal readonly List<DataRowView> DataRows = new List<DataRowView>();
        internal readonly List<GridRowInfo> Lines = new List<GridRowInfo>();
        internal int GroupCountValue;
        private int iFocused = InvalidRowHandle;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection { View = this };
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridColumn FocusedColumn { get; set; }
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public int FocusedRowHandle
        {
            get { return iFocused; }
            set { SetFocusedRow(IsValidHandle(value) ? value : InvalidRowHandle, true); }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < DataRows.Count ? DataRows[rowHandle].Row : null;
        }

        /// <summary>Single selection: the focused row, or nothing when no row has focus.</summary>
        public int[] GetSelectedRows() { return iFocused == InvalidRowHandle ? new int[0] : new[] { iFocused }; }
        public void SelectRow(int rowHandle) { GridControl?.SelectLine(LineOf(rowHandle)); }
        public void ClearSelection() { GridControl?.SelectLine(-1); }

        /// <summary>The first data row from startRowHandle on whose column value equals value; Int32.MinValue if none.</summary>
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            if (column == null) return InvalidRowHandle;
            for (int h = Math.Max(startRowHandle, 0); h < DataRows.Count; h++)
            {
                object o = CellValue(DataRows[h], column);
                if (Equals(o, value) || (o != null && value != null && Convert.ToString(o, CultureInfo.InvariantCulture) == Convert.ToString(value, CultureInfo.InvariantCulture)))
                    return h;
            }
            return InvalidRowHandle;
        }

        public void ClearGrouping()
        {
            foreach (GridColumn c in Columns) c.ClearGroupIndex();
            GroupCountValue = 0;
            Regroup();
        }

        internal bool IsValidHandle(int h) { return h >= 0 ? h < DataRows.Count : h != InvalidRowHandle && -h <= Lines.Count - DataRows.Count; }
        internal int LineOf(int h) { return Lines.FindIndex(l => l.Handle == h); }

        internal object CellValue(DataRowView row, GridColumn column)
        {
            DataColumn dc = column.FieldName == null ? null : row.DataView.Table.Columns[column.FieldName];
            object o = dc == null ? null : row[dc.Ordinal];
            return o is DBNull ? null : o;
        }

        internal List<GridColumn> GroupedColumns()
        {
            return Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
        }

        /// <summary>Columns shown as cells, left to right.</summary>
        internal virtual List<GridColumn> DisplayColumns()
        {
            return Columns.Where(c => c.Visible && c.GroupIndex < 0).OrderBy(c => c.VisibleIndex).ToList();
        }

        internal override void LayoutChanged() { GridControl?.RequestRender(this, false); }
        internal void Regroup() { DataChanged(false); }

        internal override void DataChanged(bool bResetFocus)
        {
            DataRow oPrevRow = GetDataRow(iFocused);
            int iPrev = iFocused;
            List<GridRowInfo> oOld = Lines.ToList();
            BuildLines();
            bool bSameLines = oOld.Count == Lines.Count && oOld.Zip(Lines, (a, b) => a.Row?.Row == b.Row?.Row && a.Text == b.Text).All(x => x);
            int iNew;
            if (!bResetFocus && oPrevRow != null && DataRows.Any(r => r.Row == oPrevRow))
                iNew = DataRows.FindIndex(r => r.Row == oPrevRow);
            else if (!bResetFocus && iPrev < 0 && IsValidHandle(iPrev))
                iNew = iPrev;
            else
                iNew = DataRows.Count > 0 ? 0 : InvalidRowHandle;
            iFocused = iNew;
            GridControl?.RequestRender(this, !bSameLines);
            if (iNew != iPrev || GetDataRow(iNew) != oPrevRow)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(iPrev, iNew));
        }

        /// <summary>Moves focus; bSync moves the grid's current cell too (not needed when the grid itself moved).</summary>
        internal void SetFocusedRow(int h, bool bSync)
        {
            int iPrev = iFocused;
            iFocused = h;
            if (bSync) GridControl?.FocusLine(LineOf(h));
            if (h != iPrev) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(iPrev, h));
        }

        private void BuildLines()
        {
            DataRows.Clear();
            Lines.Clear();
            DataView oView = GridControl?.BoundView;
            if (oView == null || GridControl.MainView != this) return;
            List<GridColumn> oGroups = GroupedColumns();
            List<KeyValuePair<GridColumn, bool>> oKeys = oGroups.Select(c => new KeyValuePair<GridColumn, bool>(c, SortDescending(c)))
                .Concat(SortInfo.Where(s => s.Column != null && !oGroups.Contains(s.Column))
                    .Select(s => new KeyValuePair<GridColumn, bool>(s.Column, s.SortOrder == ColumnSortOrder.Descending))).ToList();
            IEnumerable<DataRowView> oRows = oView.Cast<DataRowView>();
            if (oKeys.Count > 0)
            {
                IOrderedEnumerable<DataRowView> oSorted = null;
                foreach (var k in oKeys)
                {
                    var oCmp = new ValueComparer(k.Value);
                    GridColumn c = k.Key;
                    oSorted = oSorted == null ? oRows.OrderBy(r => CellValue(r, c), oCmp) : oSorted.ThenBy(r => CellValue(r, c), oCmp);
                }
                oRows = oSorted;
            }
            object[] oPrevKey = null;
            int iGroup = 0;
            foreach (DataRowView r in oRows)
            {
                object[] oKey = oGroups.Select(c => CellValue(r, c)).ToArray();
                for (int lvl = 0; lvl < oGroups.Count; lvl++)
                {
                    if (oPrevKey != null && Enumerable.Range(0, lvl + 1).All(i => ValueComparer.Same(oPrevKey[i], oKey[i]))) continue;
                    Lines.Add(new GridRowInfo { Handle = -(++iGroup), Level = lvl, Text = GroupText(oGroups[lvl], oKey[lvl], oKey.Take(lvl + 1).ToArray(), oGroups, oRows) });
                    oPrevKey = null;
                }
                oPrevKey = oKey;
                Lines.Add(new GridRowInfo { Handle = DataRows.Count, Row = r, Level = oGroups.Count });
                DataRows.Add(r);
            }
        }

        private bool SortDescending(GridColumn c)
        {
            GridColumnSortInfo s = SortInfo.FirstOrDefault(x => x.Column == c);
            return s != null && s.SortOrder == ColumnSortOrder.Descending;
        }

        internal virtual string GroupText(GridColumn column, object value, object[] key, List<GridColumn> groups, IEnumerable<DataRowView> rows)
        {
            return column.DisplayCaption + ": " + Convert.ToString(value);
        }

        /// <summary>Orders cell values: nulls first, same-typed values by their own order, others as text.</summary>
        private class ValueComparer : IComparer<object>
        {
            private readonly bool bDesc;
            public ValueComparer(bool desc) { bDesc = desc; }
            public static bool Same(object a, object b) { return Cmp(a, b) == 0; }
            public int Compare(object a, object b) { return bDesc ? -Cmp(a, b) : Cmp(a, b); }
            private static int Cmp(object a, object b)
            {
                if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
                if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
                return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.CurrentCulture);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridOptionsView
    {
        internal ColumnView View;
        private bool bHeaders = true, bIndicator = true, bHorz = true, bVert = true;
        /// <summary>
        /// ShowBands, ShowGroupPanel and ShowFilterPanelMode are only stored here, so no band
        /// headers, group panel or filter panel is drawn, while DevExpress shows each as set.
        /// </summary>
        public bool ShowBands { get; set; } = true;
        public bool ShowColumnHeaders { get { return bHeaders; } set { bHeaders = value; View?.LayoutChanged(); } }
        public bool ShowIndicator { get { return bIndicator; } set { bIndicator = value; View?.LayoutChanged(); } }
        public bool ShowHorzLines { get { return bHorz; } set { bHorz = value; View?.LayoutChanged(); } }
        public bool ShowVertLines { get { return bVert; } set { bVert = value; View?.LayoutChanged(); } }
        public bool ShowGroupPanel { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        /// <summary>
        /// EditorShowMode is only stored in this stub; editors here open on a single click whatever
        /// it holds, while in DevExpress it decides which mouse action opens the editor.
        /// </summary>
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    /// <summary>
    /// These options are only stored in this stub, so no column, footer or group-panel menu ever
    /// opens, whereas DevExpress shows these menus on right-click when they are enabled.
    /// </summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// AllowFilter is only stored in this stub and no filter buttons appear in headers, unlike
        /// DevExpress, which shows them when it is true.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        public GridView() { OptionsView = new GridOptionsView { View = this }; }

        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        /// <summary>
        /// RowSeparatorHeight and Appearance.RowSeparator are only stored in this stub and rows are
        /// drawn with no gap, while DevExpress leaves a separator of that height between rows.
        /// </summary>
        public int RowSeparatorHeight { get; set; }
        /// <summary>Groups by the first GroupCount columns of SortInfo.</summary>
        public int GroupCount { get { return GroupedColumns().Count; } set { GroupCountValue = value; Regroup(); } }

        /// <summary>Groups are always shown expanded here.</summary>
        public void ExpandAllGroups() { }
        public void MakeRowVisible(int rowHandle, bool invalidate) { GridControl?.ScrollToLine(LineOf(rowHandle)); }

        internal override string GroupText(GridColumn column, object value, object[] key, List<GridColumn> groups, IEnumerable<DataRowView> rows)
        {
            string s = base.GroupText(column, value, key, groups, rows);
            foreach (GridGroupSummaryItem oItem in GroupSummary.OfType<GridGroupSummaryItem>())
            {
                List<DataRowView> oMembers = rows.Where(r => Enumerable.Range(0, key.Length).All(i => Equals(CellValue(r, groups[i]), key[i]))).ToList();
                s += " " + oItem.Format(oMembers, this);
            }
            return s;
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// showInGroupColumnFooter is ignored in this stub and the summary is always appended to
        /// the group row's text, whereas DevExpress, given a column, shows the summary aligned
        /// under that column in the group row.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        internal string Format(List<DataRowView> rows, ColumnView view)
        {
            List<decimal> oValues = new List<decimal>();
            if (SummaryType != SummaryItemType.Count && !string.IsNullOrEmpty(FieldName))
                foreach (DataRowView r in rows)
                    if (r.DataView.Table.Columns.Contains(FieldName) && decimal.TryParse(Convert.ToString(r[FieldName]), out decimal d)) oValues.Add(d);
            object oValue;
            switch (SummaryType)
            {
                case SummaryItemType.Count: oValue = rows.Count; break;
                case SummaryItemType.Sum: oValue = oValues.Sum(); break;
                case SummaryItemType.Min: oValue = oValues.Count > 0 ? oValues.Min() : 0m; break;
                case SummaryItemType.Max: oValue = oValues.Count > 0 ? oValues.Max() : 0m; break;
                case SummaryItemType.Average: oValue = oValues.Count > 0 ? oValues.Average() : 0m; break;
                default: return string.Empty;
            }
            return string.IsNullOrEmpty(DisplayFormat) ? "(" + oValue + ")" : string.Format(DisplayFormat, oValue);
        }
    }

    public class GridGroupSummaryItemCollection : List<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { base.AddRange(items); }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) { base.AddRange(views); }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// AllowSize, FixedWidth and the band's Width are only stored in this stub; band widths play no
    /// part in layout here, unlike DevExpress, where they size the band and control whether it can
    /// be resized.
    /// </summary>
    public class OptionsBand
    {
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class GridBand : Component
    {
        private bool bVisible = true;
        private int iVisibleIndex;
        internal BandedGridView View;
        public GridBand() { Columns = new BandedGridColumnCollection(this); }
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 75;
        public bool Visible { get { return bVisible; } set { bVisible = value; View?.LayoutChanged(); } }
        public int VisibleIndex { get { return iVisibleIndex; } set { iVisibleIndex = value; View?.LayoutChanged(); } }
        public BandedGridColumnCollection Columns { get; }
        public OptionsBand OptionsBand { get; } = new OptionsBand();
    }

    public class BandedGridColumnCollection : List<BandedGridColumn>
    {
        private readonly GridBand oBand;
        internal BandedGridColumnCollection(GridBand band) { oBand = band; }
        public new void Add(BandedGridColumn column) { base.Add(column); column.OwnerBand = oBand; oBand.View?.LayoutChanged(); }
    }

    public class GridBandCollection : List<GridBand>
    {
        private readonly BandedGridView oView;
        internal GridBandCollection(BandedGridView view) { oView = view; }
        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand b in bands) { Add(b); b.View = oView; }
            oView.LayoutChanged();
        }
    }

    public class BandedGridColumn : GridColumn
    {
        internal GridBand OwnerBand;
        private int iRowIndex;
        public bool AutoFillDown { get; set; }
        public int RowIndex { get { return iRowIndex; } set { iRowIndex = value; Changed(); } }
    }

    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }
        public GridBandCollection Bands { get; }

        /// <summary>Bands in order, each band's columns by row then by place; a band record is shown on one line.</summary>
        internal override List<GridColumn> DisplayColumns()
        {
            return Bands.Where(b => b.Visible).Select((b, i) => new { b, i }).OrderBy(x => x.b.VisibleIndex).ThenBy(x => x.i)
                .SelectMany(x => x.b.Columns.Select((c, j) => new { c, j }).OrderBy(y => y.c.RowIndex).ThenBy(y => y.j).Select(y => y.c))
                .Where(c => c.Visible && c.GroupIndex < 0 && Columns.Contains(c)).Cast<GridColumn>().ToList();
        }
    }

    /// <summary>
    /// Adds nothing to BandedGridView in this stub, so columns get none of the free placement and
    /// row spanning inside a band that AdvBandedGridView allows in DevExpress.
    /// </summary>
    public class AdvBandedGridView : BandedGridView { }
}
