using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace MeltaVo.Tests
{
    /// <summary>The grid stand-in's rules that the module's grid handlers rest on, on grids built as the designer code builds them.</summary>
    public class GridTests
    {
        private static DataTable Posts()
        {
            DataTable t = new DataTable();
            t.Columns.Add("POST_ID", typeof(int));
            t.Columns.Add("GROUP_LEVEL_PATH");
            t.Columns.Add("ACCEPT");
            t.Columns.Add("ICHK", typeof(int));
            t.Rows.Add(1, "B", "Accept", 0);
            t.Rows.Add(2, "A", "Accept", 0);
            t.Rows.Add(3, "B", "Accept", 0);
            return t;
        }

        /// <summary>An AdvBandedGridView over POST_ID, GROUP_LEVEL_PATH and ACCEPT (hyperlink), ICHK (check), on a shown form.</summary>
        private static AdvBandedGridView Grid(Form f, RepositoryItem acceptEdit, RepositoryItem checkEdit)
        {
            GridControl gdc = new GridControl();
            AdvBandedGridView bgv = new AdvBandedGridView();
            GridBand band = new GridBand();
            BandedGridColumn[] cols = new[] { "POST_ID", "GROUP_LEVEL_PATH", "ACCEPT", "ICHK" }.Select(n => new BandedGridColumn { FieldName = n }).ToArray();
            ((ISupportInitialize)gdc).BeginInit();
            ((ISupportInitialize)bgv).BeginInit();
            gdc.MainView = bgv;
            gdc.RepositoryItems.AddRange(new[] { acceptEdit, checkEdit });
            gdc.ViewCollection.AddRange(new BaseView[] { bgv });
            bgv.Bands.AddRange(new[] { band });
            bgv.Columns.AddRange(cols);
            bgv.GridControl = gdc;
            foreach (BandedGridColumn c in cols) { band.Columns.Add(c); c.Visible = true; }
            cols[2].ColumnEdit = acceptEdit;
            cols[3].ColumnEdit = checkEdit;
            f.Controls.Add(gdc);
            ((ISupportInitialize)gdc).EndInit();
            ((ISupportInitialize)bgv).EndInit();
            f.Show();
            return bgv;
        }

        /// <summary>What a mouse click on a cell does: the current cell moves, then the grid's CellClick runs.</summary>
        private static void ClickCell(GridControl g, int row, int col)
        {
            DataGridView d = g.Controls.OfType<DataGridView>().Single();
            d.CurrentCell = d.Rows[row].Cells[col];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(d, new object[] { new DataGridViewCellEventArgs(col, row) });
            Application.DoEvents();
        }

        [Fact]
        public void HyperlinkClickReachesHandlerAfterFocusingTheClickedRowAndOnlyWhenEditable()
        {
            Ui.Sta(() =>
            {
                using (Form f = new Form())
                {
                    RepositoryItemHyperLinkEdit rihlAccept = new RepositoryItemHyperLinkEdit { SingleClick = true };
                    AdvBandedGridView bgv = Grid(f, rihlAccept, new RepositoryItemCheckEdit());
                    GridControl gdc = bgv.GridControl;
                    List<object> oAccepted = new List<object>();
                    rihlAccept.Click += (s, e) =>
                    {
                        ColumnView v = (ColumnView)gdc.FocusedView;
                        oAccepted.Add(v.GetDataRow(v.GetSelectedRows()[0])["POST_ID"]);
                    };
                    gdc.DataSource = Posts().DefaultView;
                    bgv.FocusedRowHandle = 0;

                    ClickCell(gdc, 2, 2);
                    bgv.Columns["ACCEPT"].OptionsColumn.AllowEdit = false;
                    ClickCell(gdc, 1, 2);

                    Assert.Equal(new object[] { 3 }, oAccepted);
                    Assert.Equal(1, bgv.FocusedRowHandle);
                }
            });
        }

        [Fact]
        public void CheckCellWritesValueCheckedThenValueUncheckedIntoTheRowBeforeCheckStateChanged()
        {
            Ui.Sta(() =>
            {
                using (Form f = new Form())
                {
                    RepositoryItemCheckEdit ricSelect = new RepositoryItemCheckEdit { ValueChecked = 1, ValueUnchecked = 0 };
                    AdvBandedGridView bgv = Grid(f, new RepositoryItemHyperLinkEdit(), ricSelect);
                    DataTable t = Posts();
                    List<object> oSeen = new List<object>();
                    ricSelect.CheckStateChanged += (s, e) => { bgv.PostEditor(); oSeen.Add(t.Rows[1]["ICHK"]); t.AcceptChanges(); };
                    bgv.GridControl.DataSource = t;

                    ClickCell(bgv.GridControl, 1, 3);
                    ClickCell(bgv.GridControl, 1, 3);

                    Assert.Equal(new object[] { 1, 0 }, oSeen);
                }
            });
        }

        [Fact]
        public void SortAndFilterSetOnTheDataViewChangeTheGridsRowOrder()
        {
            Ui.Sta(() =>
            {
                using (Form f = new Form())
                {
                    AdvBandedGridView bgv = Grid(f, new RepositoryItemHyperLinkEdit(), new RepositoryItemCheckEdit());
                    DataTable t = Posts();
                    bgv.GridControl.DataSource = t.DefaultView;

                    t.DefaultView.Sort = "POST_ID DESC";
                    Assert.Equal(3, bgv.GetDataRow(0)["POST_ID"]);
                    t.DefaultView.RowFilter = "GROUP_LEVEL_PATH LIKE 'a%'";
                    bgv.FocusedRowHandle = 0;

                    Assert.Equal(2, bgv.GetDataRow(bgv.GetSelectedRows()[0])["POST_ID"]);
                    Assert.Null(bgv.GetDataRow(1));
                }
            });
        }

        [Fact]
        public void GroupRowsHaveNegativeHandlesWithNoDataRowAndClearGroupingRemovesThem()
        {
            Ui.Sta(() =>
            {
                using (Form f = new Form())
                {
                    AdvBandedGridView bgv = Grid(f, new RepositoryItemHyperLinkEdit(), new RepositoryItemCheckEdit());
                    DataTable t = Posts();
                    bgv.GridControl.DataSource = t.DefaultView;
                    bgv.Columns["GROUP_LEVEL_PATH"].GroupIndex = 1;
                    t.DefaultView.Sort = "POST_ID DESC";
                    bgv.ExpandAllGroups();

                    Assert.Equal(new object[] { 2, 3, 1 }, Enumerable.Range(0, 3).Select(h => bgv.GetDataRow(h)["POST_ID"]).ToArray());
                    ClickCell(bgv.GridControl, 0, 0);
                    Assert.Equal(-1, bgv.GetSelectedRows()[0]);
                    Assert.Null(bgv.GetDataRow(-1));

                    bgv.ClearGrouping();
                    Assert.Equal(3, bgv.GetDataRow(0)["POST_ID"]);
                    Assert.Equal(3, bgv.GridControl.Controls.OfType<DataGridView>().Single().Rows.Count);
                }
            });
        }

        [Fact]
        public void GroupCountGroupsByTheFirstSortColumnAsTheRatingGridsDo()
        {
            Ui.Sta(() =>
            {
                using (Form f = new Form())
                {
                    GridControl gdc = new GridControl();
                    GridView gv = new GridView();
                    GridColumn cName = new GridColumn { FieldName = "GROUP_NAME", Visible = true };
                    GridColumn cValue = new GridColumn { FieldName = "RATING_SUM", Visible = true };
                    gdc.MainView = gv;
                    gv.Columns.AddRange(new[] { cName, cValue });
                    gv.GridControl = gdc;
                    gv.GroupCount = 1;
                    gv.SortInfo.AddRange(new[] { new GridColumnSortInfo(cName, ColumnSortOrder.Ascending) });
                    f.Controls.Add(gdc);
                    f.Show();
                    DataTable t = new DataTable();
                    t.Columns.Add("GROUP_NAME");
                    t.Columns.Add("RATING_SUM", typeof(int));
                    t.Rows.Add("Style", 4);
                    t.Rows.Add("Content", 2);
                    gdc.DataSource = t.DefaultView;

                    Assert.Equal(2, gv.GetDataRow(0)["RATING_SUM"]);
                    Assert.Equal(4, gdc.Controls.OfType<DataGridView>().Single().Rows.Count);
                }
            });
        }

        [Fact]
        public void LocateByValueFindsTheRowHandleOrReturnsInt32MinValue()
        {
            Ui.Sta(() =>
            {
                using (Form f = new Form())
                {
                    AdvBandedGridView bgv = Grid(f, new RepositoryItemHyperLinkEdit(), new RepositoryItemCheckEdit());
                    DataTable t = Posts();
                    bgv.GridControl.DataSource = t.DefaultView;
                    t.DefaultView.Sort = "POST_ID DESC";

                    Assert.Equal(1, bgv.LocateByValue(0, bgv.Columns["POST_ID"], 2));
                    Assert.Equal(int.MinValue, bgv.LocateByValue(0, bgv.Columns["POST_ID"], 9));
                }
            });
        }
    }
}
