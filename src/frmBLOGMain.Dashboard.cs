/*
 * Switches the dashboard grid's rating column between editable and read-only as the focused row
 * changes. The choice depends on whether the first selected row has an overall rating value. The
 * help button hands off to the shared tools object.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

using WSecurity;

using Shared;


namespace MeltaVo
{
    public partial class frmBLOGMain : Form
    {

        private enum DashBoardItems
        {
            Public, PostToCurrentUser, MyPosts, Invitations, Favorites
        }

        private enum SortBasedOn
        {
            Default, PostedOn, Rating, Followers, Comments
        }


        /// <summary>
        /// Only the first selected row decides the editor state. If the selection array is null or
        /// empty, the column keeps its current editor and edit setting.
        /// </summary>
        private void bgvDashboard_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow[] drSelectedRows = null;

            try
            {
                ColumnView cvDashboard = (ColumnView)gdcDashboard.FocusedView;

                int[] iRows = (gdcDashboard.FocusedView as ColumnView).GetSelectedRows();
                if (iRows == null) return;

                if (iRows.Length > 0)
                {
                    drSelectedRows = new DataRow[iRows.Length];
                    drSelectedRows[0] = (gdcDashboard.FocusedView as ColumnView).GetDataRow(iRows[0]);
                    // A group row has no data row.
                    if (drSelectedRows[0] == null) return;
                    // DBNull.ToString() returns an empty string, so a row with no overall rating
                    // drops the editor and locks the column. Any stored value, including 0, puts
                    // back ripcDashboardRating and allows editing.
                    if (drSelectedRows[0]["OVERALL_RATING_VALUE"].ToString() == String.Empty)
                    {
                        bgcDashboardRating.ColumnEdit = null;
                        bgcDashboardRating.OptionsColumn.AllowEdit=false;
                    }
                    else
                    {
                        bgcDashboardRating.ColumnEdit = ripcDashboardRating;
                        bgcDashboardRating.OptionsColumn.AllowEdit=true;
                    }
                }
            }
            catch (Exception err)
            {
                // The error is shown first and then logged. A failing log call is swallowed, so
                // the handler never throws back into the grid.
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                try { oTools.ErrorLog(err.ToString(), err.Message, string.Empty, this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }
        
    }
}
