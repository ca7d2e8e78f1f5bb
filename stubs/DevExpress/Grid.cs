// Stand-in for DevExpress XtraGrid's GridControl: DevExpress is not served here. A WinForms control over a
// DataGridView that draws its main view's lines (GridViews.cs) and runs the cell editors (repository items).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows a view's row model in a read-only DataGridView that it fills itself. Views call
    /// RequestRender when layout or data change, and Render then does three things: it rebuilds the
    /// columns when the shown columns or their cell kinds differ, rebuilds or refills one row per
    /// view line, and puts the current cell back on the view's focused handle. Guard holds back
    /// renders asked for inside a grid event until the outermost handler ends, then runs one
    /// through BeginInvoke. bSyncing keeps the current-cell moves made by rendering from changing
    /// the view's focus. Cell clicks run the check, hyperlink, spin or popup editors, which write
    /// into the bound DataRowView's row.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private enum CellKind { Text, Link, Check, Image }

        private readonly DataGridView oGrid = new DataGridView();
        private readonly List<KeyValuePair<GridColumn, CellKind>> oShown = new List<KeyValuePair<GridColumn, CellKind>>();
        private static readonly ConditionalWeakTable<byte[], Image> oImages = new ConditionalWeakTable<byte[], Image>();
        private static readonly Image oNoImage = new Bitmap(1, 1);
        private object oDataSource;
        private BaseView oMainView;
        private NumericUpDown oSpin;
        private Form oPopupForm;
        private bool bInit, bSyncing, bPendingRows, bPendingLayout, bFlushQueued, bFitQueued;
        private int iInEvent;

        public GridControl()
        {
            oGrid.Dock = DockStyle.Fill;
            oGrid.ReadOnly = true;
            oGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
            oGrid.AllowUserToAddRows = false;
            oGrid.AllowUserToDeleteRows = false;
            oGrid.AllowUserToResizeRows = false;
            oGrid.MultiSelect = false;
            oGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            oGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            oGrid.BackgroundColor = Color.White;
            oGrid.BorderStyle = BorderStyle.None;
            oGrid.RowHeadersWidth = 20;
            oGrid.CurrentCellChanged += (s, e) => Guard(OnCurrentCellChanged);
            oGrid.CellClick += (s, e) => Guard(() => OnCellClick(e.RowIndex, e.ColumnIndex));
            oGrid.Click += (s, e) => Guard(() => OnClick(e));
            oGrid.DoubleClick += (s, e) => Guard(() => { (MainView as ColumnView)?.RaiseDoubleClick(e); OnDoubleClick(e); });
            oGrid.CellPainting += OnCellPainting;
            oGrid.ColumnWidthChanged += (s, e) => { if (!bFitQueued && IsHandleCreated) { bFitQueued = true; BeginInvoke(new Action(() => { bFitQueued = false; FitRows(); })); } };
            oGrid.Scroll += (s, e) => HideSpin();
            oGrid.MouseDown += (s, e) => oPopupForm?.Hide();
            Controls.Add(oGrid);
        }

        protected override Size DefaultSize { get { return new Size(400, 200); } }

        public BaseView MainView
        {
            get { return oMainView; }
            set { oMainView = value; if (value != null && value.GridControl != this) value.GridControl = this; value?.DataChanged(true); }
        }
        /// <summary>
        /// Always the main view in this stub, since no detail views are shown; in DevExpress
        /// FocusedView is whichever view holds focus, which can be a detail view.
        /// </summary>
        public BaseView FocusedView { get { return oMainView; } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>A DataView or DataTable (shown through its DefaultView); reads back what was set.</summary>
        public object DataSource
        {
            get { return oDataSource; }
            set
            {
                if (BoundView != null) BoundView.ListChanged -= OnListChanged;
                oDataSource = value;
                if (BoundView != null) BoundView.ListChanged += OnListChanged;
                HideSpin();
                oMainView?.DataChanged(true);
            }
        }

        internal DataView BoundView { get { return oDataSource as DataView ?? (oDataSource as DataTable)?.DefaultView; } }

        public void BeginInit() { bInit = true; }
        public void EndInit() { bInit = false; oMainView?.DataChanged(true); }

        private void OnListChanged(object sender, ListChangedEventArgs e) { oMainView?.DataChanged(false); }

        // ---- drawing ----

        internal void RequestRender(ColumnView view, bool bRows)
        {
            if (view != oMainView) return;
            bPendingLayout = true;
            bPendingRows |= bRows;
            if (bInit) return;
            if (iInEvent > 0) return;
            Render();
        }

        /// <summary>Runs a grid event; changes the handlers make to the grid's lines are drawn once it is over.</summary>
        private void Guard(Action a)
        {
            iInEvent++;
            try { a(); }
            finally
            {
                iInEvent--;
                if (iInEvent == 0 && (bPendingLayout || bPendingRows) && !bFlushQueued)
                {
                    if (IsHandleCreated) { bFlushQueued = true; BeginInvoke(new Action(() => { bFlushQueued = false; if (iInEvent == 0) Render(); })); }
                    else Render();
                }
            }
        }

        private void Render()
        {
            GridView oView = oMainView as GridView;
            bool bRows = bPendingRows;
            bPendingLayout = bPendingRows = false;
            bSyncing = true;
            try
            {
                List<KeyValuePair<GridColumn, CellKind>> oWanted = oView == null ? new List<KeyValuePair<GridColumn, CellKind>>()
                    : oView.DisplayColumns().Select(c => new KeyValuePair<GridColumn, CellKind>(c, KindOf(c))).ToList();
                if (!oWanted.SequenceEqual(oShown))
                {
                    oGrid.CurrentCell = null;
                    oGrid.Rows.Clear();
                    oGrid.Columns.Clear();
                    oShown.Clear();
                    oShown.AddRange(oWanted);
                    foreach (var k in oWanted) oGrid.Columns.Add(MakeColumn(k.Key, k.Value, oView));
                    bRows = true;
                }
                if (oView != null)
                {
                    oGrid.ColumnHeadersVisible = oView.OptionsView.ShowColumnHeaders;
                    oGrid.RowHeadersVisible = oView.OptionsView.ShowIndicator;
                    oGrid.CellBorderStyle = oView.OptionsView.ShowHorzLines
                        ? (oView.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                        : (oView.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
                    if (!oView.OptionsSelection.EnableAppearanceFocusedRow)
                    {
                        oGrid.DefaultCellStyle.SelectionBackColor = oGrid.DefaultCellStyle.BackColor;
                        oGrid.DefaultCellStyle.SelectionForeColor = oGrid.DefaultCellStyle.ForeColor;
                    }
                    int iLines = oShown.Select(k => (k.Key as BandedGridColumn)?.RowIndex ?? 0).DefaultIfEmpty(0).Max() + 1;
                    oGrid.RowTemplate.Height = Math.Max(iLines * 18, oShown.Any(k => k.Value == CellKind.Image) ? 40 : 22);
                }
                if (bRows || oView == null || oGrid.Rows.Count != oView.Lines.Count)
                {
                    HideSpin();
                    oGrid.CurrentCell = null;
                    oGrid.Rows.Clear();
                    if (oView != null && oShown.Count > 0)
                        oGrid.Rows.AddRange(oView.Lines.Select(l => { var r = (DataGridViewRow)oGrid.RowTemplate.Clone(); r.CreateCells(oGrid); FillLine(r, l, oView); return r; }).ToArray());
                }
                else
                    for (int i = 0; i < oView.Lines.Count; i++) FillLine(oGrid.Rows[i], oView.Lines[i], oView);
                FitRows();
                oGrid.Invalidate();
                if (oView != null) SetCurrentLine(oView.LineOf(oView.FocusedRowHandle));
            }
            finally { bSyncing = false; }
        }

        /// <summary>A banded line shows all its band's rows, and grows where a cell's wrapped text needs more.</summary>
        private void FitRows()
        {
            if (!(oMainView is BandedGridView)) return;
            foreach (DataGridViewRow r in oGrid.Rows)
                if ((r.Tag as GridRowInfo)?.Row != null)
                    r.Height = r.Cells.Cast<DataGridViewCell>().Where(c => c.Value is string).Select(c => TextRenderer.MeasureText((string)c.Value,
                        c.InheritedStyle.Font, new Size(c.OwningColumn.Width - 4, int.MaxValue), TextFormatFlags.WordBreak).Height + 4).Concat(new[] { oGrid.RowTemplate.Height }).Max();
        }

        private CellKind KindOf(GridColumn c)
        {
            RepositoryItem oEdit = c.ColumnEdit;
            if (oEdit is RepositoryItemHyperLinkEdit) return CellKind.Link;
            if (oEdit is RepositoryItemCheckEdit) return CellKind.Check;
            if (oEdit is RepositoryItemPictureEdit) return CellKind.Image;
            DataColumn dc = c.FieldName == null ? null : BoundView?.Table.Columns[c.FieldName];
            return dc != null && dc.DataType == typeof(byte[]) ? CellKind.Image : CellKind.Text;
        }

        private DataGridViewColumn MakeColumn(GridColumn c, CellKind kind, GridView view)
        {
            DataGridViewColumn d;
            switch (kind)
            {
                case CellKind.Link: d = new DataGridViewLinkColumn(); break;
                case CellKind.Check: d = new DataGridViewCheckBoxColumn(); break;
                case CellKind.Image: d = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }; d.DefaultCellStyle.NullValue = null; break;
                default: d = new DataGridViewTextBoxColumn(); break;
            }
            d.HeaderText = c.DisplayCaption;
            d.FillWeight = Math.Max(1, c.Width);
            // Column headers never sort on click in this stub, whereas in DevExpress a header
            // click sorts by that column unless the view disallows it.
            d.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (view is BandedGridView) d.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            AppearanceObject a = c.AppearanceCell;
            if (a.Options.UseFont && a.Font != null) d.DefaultCellStyle.Font = a.Font;
            if (a.Options.UseTextOptions && a.TextOptions.HAlignment == HorzAlignment.Far) d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (a.Options.UseTextOptions && a.TextOptions.HAlignment == HorzAlignment.Center) d.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            return d;
        }

        private void FillLine(DataGridViewRow r, GridRowInfo line, ColumnView view)
        {
            r.Tag = line;
            if (line.Row == null) { r.Height = 22; return; }
            for (int i = 0; i < oShown.Count; i++)
            {
                object v = view.CellValue(line.Row, oShown[i].Key);
                switch (oShown[i].Value)
                {
                    case CellKind.Check: r.Cells[i].Value = IsChecked(v, (RepositoryItemCheckEdit)oShown[i].Key.ColumnEdit); break;
                    case CellKind.Image: r.Cells[i].Value = ToImage(v); break;
                    default: r.Cells[i].Value = v == null ? null : Convert.ToString(v); break;
                }
            }
        }

        private static bool IsChecked(object v, RepositoryItemCheckEdit e)
        {
            return e != null && v != null && Convert.ToString(v) == Convert.ToString(e.ValueChecked);
        }

        private static Image ToImage(object v)
        {
            if (v is Image i) return i;
            if (!(v is byte[] b) || b.Length == 0) return oNoImage;
            return oImages.GetValue(b, x => { try { return Image.FromStream(new MemoryStream(x)); } catch (ArgumentException) { return oNoImage; } });
        }

        /// <summary>Group rows span the whole line: each cell draws its part of the group text.</summary>
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GridView oView = oMainView as GridView;
            GridRowInfo oLine = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : oGrid.Rows[e.RowIndex].Tag as GridRowInfo;
            if (oView == null || oLine == null || oLine.Row != null) return;
            AppearanceObject a = oView.Appearance.GroupRow;
            bool bFocused = oLine.Handle == oView.FocusedRowHandle;
            Color back = bFocused ? SystemColors.Highlight : a.Options.UseBackColor ? a.BackColor : Color.FromArgb(235, 235, 235);
            Font f = a.Options.UseFont && a.Font != null ? a.Font : new Font(oGrid.Font, FontStyle.Bold);
            using (Brush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, e.CellBounds);
            int x = (oGrid.RowHeadersVisible ? oGrid.RowHeadersWidth : 0) - oGrid.HorizontalScrollingOffset + 4 + oLine.Level * 16;
            Region oClip = e.Graphics.Clip;
            e.Graphics.SetClip(e.CellBounds);
            TextRenderer.DrawText(e.Graphics, oLine.Text, f, new Point(x, e.CellBounds.Y + (e.CellBounds.Height - f.Height) / 2),
                bFocused ? SystemColors.HighlightText : Color.Black);
            e.Graphics.Clip = oClip;
            e.Handled = true;
        }

        // ---- focus ----

        private void SetCurrentLine(int line)
        {
            if (line < 0 || line >= oGrid.Rows.Count || oShown.Count == 0) { oGrid.CurrentCell = null; return; }
            int iCol = Math.Max(0, oShown.FindIndex(k => k.Key == (oMainView as ColumnView)?.FocusedColumn));
            try { oGrid.CurrentCell = oGrid.Rows[line].Cells[iCol]; }
            catch (ArgumentOutOfRangeException) { } // Mono's scroll-into-view, when the grid is too small to show a row
        }

        internal void FocusLine(int line)
        {
            if (bPendingRows || bInit) return;
            if (iInEvent > 0) { bPendingLayout = true; return; }
            bSyncing = true;
            try { SetCurrentLine(line); } finally { bSyncing = false; }
        }

        internal void SelectLine(int line)
        {
            if (bPendingRows) return;
            oGrid.ClearSelection();
            if (line >= 0 && line < oGrid.Rows.Count) oGrid.Rows[line].Selected = true;
        }

        internal void ScrollToLine(int line)
        {
            if (bPendingRows || line < 0 || line >= oGrid.Rows.Count || oGrid.Rows[line].Displayed) return;
            try { oGrid.FirstDisplayedScrollingRowIndex = line; } catch (InvalidOperationException) { }
        }

        private void OnCurrentCellChanged()
        {
            ColumnView oView = oMainView as ColumnView;
            if (bSyncing || bPendingRows || oView == null) return;
            HideSpin();
            DataGridViewCell c = oGrid.CurrentCell;
            if (c == null || c.RowIndex >= oView.Lines.Count) return;
            oView.FocusedColumn = c.ColumnIndex >= 0 && c.ColumnIndex < oShown.Count ? oShown[c.ColumnIndex].Key : null;
            oView.SetFocusedRow(oView.Lines[c.RowIndex].Handle, false);
        }

        // ---- cell editors ----

        private void OnCellClick(int row, int col)
        {
            GridView oView = oMainView as GridView;
            if (oView == null || bPendingRows || row < 0 || col < 0 || row >= oView.Lines.Count || col >= oShown.Count) return;
            GridRowInfo oLine = oView.Lines[row];
            GridColumn oColumn = oShown[col].Key;
            if (oLine.Row == null) return;
            oView.FocusedColumn = oColumn; // a click focuses its cell's column, in a read-only view too
            if (!oView.OptionsBehavior.Editable || !oColumn.OptionsColumn.AllowEdit) return;
            if (oView.FocusedRowHandle != oLine.Handle) oView.SetFocusedRow(oLine.Handle, false);
            // Only hyperlink, check, spin and popup-container editors react to a click in this
            // stub; a column with any other editor, or none, cannot be edited in its cell, whereas
            // DevExpress opens an in-place editor for any editable column.
            switch (oColumn.ColumnEdit)
            {
                case RepositoryItemHyperLinkEdit h:
                    h.RaiseClick(this);
                    break;
                case RepositoryItemCheckEdit k:
                    WriteCell(oLine.Row, oColumn, IsChecked(oView.CellValue(oLine.Row, oColumn), k) ? k.ValueUnchecked : k.ValueChecked);
                    k.RaiseCheckStateChanged(this);
                    break;
                case RepositoryItemSpinEdit s:
                    ShowSpin(s, oLine.Row, oColumn, oGrid.GetCellDisplayRectangle(col, row, false));
                    break;
                case RepositoryItemPopupContainerEdit p:
                    if (p.RaiseQueryPopUp(this)) ShowPopup(p, oGrid.GetCellDisplayRectangle(col, row, false));
                    break;
            }
        }

        private static void WriteCell(DataRowView row, GridColumn column, object value)
        {
            DataColumn dc = column.FieldName == null ? null : row.DataView.Table.Columns[column.FieldName];
            if (dc == null) return;
            row.Row[dc] = value == null ? DBNull.Value : value is IConvertible ? Convert.ChangeType(value, dc.DataType) : value;
        }

        private void ShowSpin(RepositoryItemSpinEdit item, DataRowView row, GridColumn column, Rectangle cell)
        {
            if (oSpin == null)
            {
                oSpin = new NumericUpDown { Visible = false };
                oSpin.ValueChanged += (s, e) => { if (oSpin.Tag is KeyValuePair<DataRowView, GridColumn> t) WriteCell(t.Key, t.Value, oSpin.Value); };
                oGrid.Controls.Add(oSpin);
            }
            bool bLimits = item.MinValue != 0 || item.MaxValue != 0;
            HideSpin();
            oSpin.Minimum = bLimits ? item.MinValue : -1000000000m;
            oSpin.Maximum = bLimits ? item.MaxValue : 1000000000m;
            decimal.TryParse(Convert.ToString((oMainView as ColumnView).CellValue(row, column)), out decimal d);
            oSpin.Value = Math.Min(oSpin.Maximum, Math.Max(oSpin.Minimum, d));
            oSpin.Tag = new KeyValuePair<DataRowView, GridColumn>(row, column);
            oSpin.Bounds = cell;
            oSpin.Visible = true;
            oSpin.Focus();
        }

        private void HideSpin()
        {
            if (oSpin == null || !oSpin.Visible) return;
            // A typed number that the spin has not taken yet (the user moved on with Tab or a click) is kept.
            object oCell = oSpin.Tag;
            oSpin.Tag = null;
            oSpin.Visible = false;
            if (oCell is KeyValuePair<DataRowView, GridColumn> t && decimal.TryParse(oSpin.Text, out decimal d) && d != oSpin.Value)
                WriteCell(t.Key, t.Value, Math.Min(oSpin.Maximum, Math.Max(oSpin.Minimum, d)));
        }

        /// <summary>Commits the cell being edited: the spin value is already in the row, so this closes its editor.</summary>
        internal bool PostEditorValue()
        {
            if (oSpin != null && oSpin.Visible && oSpin.Tag is KeyValuePair<DataRowView, GridColumn> t) WriteCell(t.Key, t.Value, oSpin.Value);
            HideSpin();
            return true;
        }

        private void ShowPopup(RepositoryItemPopupContainerEdit item, Rectangle cell)
        {
            Control oContent = item.PopupControl;
            if (oContent == null) return;
            if (oPopupForm == null)
            {
                oPopupForm = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
                oPopupForm.Deactivate += (s, e) => oPopupForm.Hide();
            }
            Size oSize = oContent.Size;
            oPopupForm.Controls.Clear();
            oContent.Dock = DockStyle.Fill;
            oPopupForm.ClientSize = oSize;
            oPopupForm.Controls.Add(oContent);
            oPopupForm.Location = oGrid.PointToScreen(new Point(cell.Left, cell.Bottom));
            if (!oPopupForm.Visible) oPopupForm.Show(FindForm());
        }
    }
}
