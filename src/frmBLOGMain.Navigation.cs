/*
 * Routes the main form's UI events to form-level helpers such as ShowPostDetails, SortRecords,
 * DisplayPostsInDashboard, DisplayPostsforModerator and FindDiscussionGroup. These events come
 * from grid double-clicks, rating popups, context-menu items, link labels, nav bar groups and the
 * window size. Many handlers branch on sSelectedTabName, which this file only reads, and map each
 * tab name to one of three grid and dataset pairs: Home, Dashboard or Moderator. Grid handlers use
 * only the first handle returned by GetSelectedRows and skip rows whose key column is empty. Every
 * handler wraps its work in a try/catch that shows a message box and then logs through
 * oTools.ErrorLog, with a nested try that swallows logging failures.
 */
using System;
using System.Windows.Forms;
using Shared;
using WMsg;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using Utilities;

namespace MeltaVo
{
    public partial class frmBLOGMain : Form
    {

        #region Private methods

        /// <summary>
        /// Opens the user details dialog for the requester of the first selected request. It acts
        /// only when the double-click lands while the REQ_BY_USER column has focus.
        /// </summary>
        private void bgvRequests_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] oDataRows = null;
            try
            {
                // This is a direct cast, so a focused view that is not a ColumnView throws
                // InvalidCastException here, and the catch below reports it.
                DevExpress.XtraGrid.Views.Base.ColumnView GridView = (DevExpress.XtraGrid.Views.Base.ColumnView)gdcRequests.FocusedView;
                DevExpress.XtraGrid.Columns.GridColumn Column = GridView.Columns["REQ_BY_USER"];

                // A double-click on any other column falls through and does nothing. The check
                // compares column objects, so it needs the column named REQ_BY_USER to exist in
                // the focused view.
                if (GridView.FocusedColumn == Column)
                {
                    // Only the first handle in the returned array is used below. With several rows
                    // selected, the others are ignored.
                    int[] selectedRowHandles = (gdcRequests.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    if (selectedRowHandles == null) return;

                    if (selectedRowHandles.Length > 0)
                    {
                        oDataRows = new DataRow[selectedRowHandles.Length];
                        oDataRows[0] = (gdcRequests.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);

                        // DBNull.ToString() gives an empty string just like an empty value does,
                        // so rows without a REQUESTED_BY value open no dialog.
                        if (oDataRows[0]["REQUESTED_BY"].ToString() != string.Empty)
                        {
                            // The dialog gets the shared oTools by reference plus the requester
                            // value. ShowDialog blocks until the dialog closes, and the dialog is
                            // disposed right after.
                            Utilities.frmBasicDetails frm = new Utilities.frmBasicDetails(ref oTools, oDataRows[0]["REQUESTED_BY"].ToString());
                            frm.ShowDialog();
                            frm.Dispose();
                            frm = null;
                        }
                    }

                }
            }
            catch (Exception oException)
            {
                // The user sees the error first and logging comes second. The inner try/catch
                // stops a failing logger from throwing a second exception out of the event
                // handler. Every handler below repeats this pattern.
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Asks for membership in the discussion group selected in xtlDiscussionGroupCount and
        /// tells the user the outcome in an information box.
        /// </summary>
        private void llblAddToDG_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // -1 marks failure. It stays -1 when GROUP_ID is empty, and the return of
            // RaiseRequestforGroupMemberShip is compared against the same value.
            int iReturn = -1;
            string strMsg = string.Empty;

            try
            {
                // With no selected node the link does nothing, because Selection[0] below needs at
                // least one entry.
                if (xtlDiscussionGroupCount.Selection.Count == 0) return;

                // The group id is parsed from its text form, and the group name goes along with
                // it. strMsg is passed by reference so the request method can fill in the text
                // shown on failure.
                if (xtlDiscussionGroupCount.Selection[0]["GROUP_ID"].ToString() != string.Empty)
                    iReturn = RaiseRequestforGroupMemberShip(Convert.ToInt32(xtlDiscussionGroupCount.Selection[0]["GROUP_ID"].ToString()), xtlDiscussionGroupCount.Selection[0]["GROUP_NAME"].ToString(), ref strMsg);

                // Any return other than -1 counts as success. When GROUP_ID was empty no request
                // is made, and the box shows strMsg unchanged.
                if (iReturn == -1)
                    MessageBox.Show(strMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {                                   
                    // The catalog text M_1993 is followed by the group name and then a closing
                    // single quote.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1993") + xtlDiscussionGroupCount.Selection[0]["GROUP_NAME"].ToString() + "'", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Keeps the Favorites and Discussion Groups nav bar groups from being open together:
        /// expanding either one collapses the other.
        /// </summary>
        private void nbcMain_GroupExpanded(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            try
            {

                // The match is made on the designer Name strings, so renaming either group in the
                // designer would silently stop this pairing.
                if (e.Group.Name == "nbgFavorites")
                    nbgDiscussionGroups.Expanded = false;

                if (e.Group.Name == "nbgDiscussionGroups")
                    nbgFavorites.Expanded = false;

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Collapsing Favorites reopens Discussion Groups. Only Favorites is handled here, so
        /// collapsing Discussion Groups, by the user or by the expanded handler above, triggers
        /// nothing further.
        /// </summary>
        private void nbcMain_GroupCollapsed(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            try
            {

                if (e.Group.Name == "nbgFavorites")
                    nbgDiscussionGroups.Expanded = true;

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Opens the post behind the first selected archive row when the double-click happens while
        /// the POST_CONTENT column has focus.
        /// </summary>
        private void gdvArchive_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] oDataRows = null;
            try
            {
                DevExpress.XtraGrid.Views.Base.ColumnView GridView = (DevExpress.XtraGrid.Views.Base.ColumnView)gdcArchive.FocusedView;
                DevExpress.XtraGrid.Columns.GridColumn Column = GridView.Columns["POST_CONTENT"];

                // Double-clicks on other columns of the archive grid are ignored.
                if (GridView.FocusedColumn == Column)
                {

                    int[] selectedRowHandles = (gdcArchive.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    if (selectedRowHandles == null) return;

                    if (selectedRowHandles.Length > 0)
                    {
                        oDataRows = new DataRow[selectedRowHandles.Length];
                        oDataRows[0] = (gdcArchive.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);
                        // POST_ID must hold an Int32 value. A non-numeric text makes
                        // Convert.ToInt32 throw FormatException, which the catch reports.
                        if (oDataRows[0]["POST_ID"].ToString() != string.Empty)
                        {
                            ShowPostDetails(Convert.ToInt32(oDataRows[0]["POST_ID"].ToString()));
                        }
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Same flow as the archive handler, reading gdcFavorites instead. Only POST_CONTENT
        /// double-clicks open a post, and only the first selected row counts.
        /// </summary>
        private void gdvFavorites_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] oDataRows = null;
            try
            {
                DevExpress.XtraGrid.Views.Base.ColumnView GridView = (DevExpress.XtraGrid.Views.Base.ColumnView)gdcFavorites.FocusedView;
                DevExpress.XtraGrid.Columns.GridColumn Column = GridView.Columns["POST_CONTENT"];

                // Clicks on any other favorites column leave the view untouched.
                if (GridView.FocusedColumn == Column)
                {
                    int[] selectedRowHandles = (gdcFavorites.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    if (selectedRowHandles == null) return;

                    if (selectedRowHandles.Length > 0)
                    {
                        oDataRows = new DataRow[selectedRowHandles.Length];
                        oDataRows[0] = (gdcFavorites.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);
                        // An empty or DBNull POST_ID skips the call, so rows without an id open
                        // nothing.
                        if (oDataRows[0]["POST_ID"].ToString() != string.Empty)
                        {
                            ShowPostDetails(Convert.ToInt32(oDataRows[0]["POST_ID"].ToString()));
                        }
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Both tab controls are set: the outer one to the dashboard page and the inner one to the
        /// public posts page. The three link handlers below follow the same pattern with other
        /// sub-pages.
        /// </summary>
        private void llblPublicPost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                xtbcMain.SelectedTabPage = xtpDashBoard;
                xtbcDashboardSub.SelectedTabPage = xtpPublicPosts;

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Switches to the dashboard and selects the sub-page of posts addressed to the user.
        /// </summary>
        private void llblPostforMe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                xtbcMain.SelectedTabPage = xtpDashBoard;
                xtbcDashboardSub.SelectedTabPage = xtpPostsToUser;

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Switches to the dashboard and selects the sub-page listing the user's own posts.
        /// </summary>
        private void llblMyPosts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                xtbcMain.SelectedTabPage = xtpDashBoard;
                xtbcDashboardSub.SelectedTabPage = xtpMyPost;
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Switches to the dashboard and selects the invitations sub-page.
        /// </summary>
        private void llblInvitations_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                xtbcMain.SelectedTabPage = xtpDashBoard;
                xtbcDashboardSub.SelectedTabPage = xtpInvitations;
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }


        /// <summary>
        /// The discussion group is looked up in the grid and dataset of the current tab. The
        /// dashboard tabs share one pair, and the moderator tabs share another. Other tab names fall
        /// through and nothing happens.
        /// </summary>
        private void xtlDiscussionGroupCount_DoubleClick(object sender, EventArgs e)
        {
            // -1 is only the starting value. It is either replaced by the parsed GROUP_ID or an
            // exception leaves the method before it is used.
            int iDiscussionGroupId = -1;

            try
            {
                // Nothing happens when no group node is selected.
                if (xtlDiscussionGroupCount.Selection.Count == 0) return;

                // An empty GROUP_ID makes Convert.ToInt32 throw FormatException, which lands in
                // the catch below.
                iDiscussionGroupId = Convert.ToInt32(xtlDiscussionGroupCount.Selection[0]["GROUP_ID"].ToString());

                // The same tab-name groups appear in tsmOpen_Click and cmnOptions_Opening and,
                // with per-tab detail, in tsmRefresh_Click. A new tab page has to be added to each
                // of them to take part.
                switch (sSelectedTabName)
                {
                    case "xtpHome":
                        // FindDiscussionGroup receives the tab's dataset by reference together
                        // with the grid that shows it, so both stay a matching pair.
                        FindDiscussionGroup(iDiscussionGroupId, ref oDsPostHome, gdcHome);
                        break;

                    case "xtpDashBoard":
                    case "xtpPublicPosts":
                    case "xtpPostsToUser":
                    case "xtpMyPost":
                    case "xtpInvitations":
                        FindDiscussionGroup(iDiscussionGroupId, ref oDsDashboardPosts, gdcDashboard);
                        break;

                    case "xtpModerator":
                    case "xtpManagePost":
                    case "xtpModeratorGroupPost":
                    case "xtpModeratorPublicPost":
                        FindDiscussionGroup(iDiscussionGroupId, ref oDsModeratorPosts, gdcManagePosts);
                        break;

                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// A click on rihlPostContentHome opens, through ShowPostDetails, the post of the first
        /// selected row in gdcHome.
        /// </summary>
        private void rihlPostContentHome_Click(object sender, EventArgs e)
        {
            DataRow[] oDataRows = null;
            string strFacilityName=string.Empty;
            try
            {
                // The as-cast gives null if the focused view is not a ColumnView. Calling
                // GetSelectedRows on null then throws NullReferenceException, which the catch
                // handles.
                int[] selectedRowHandles = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (selectedRowHandles == null) return;

                if (selectedRowHandles.Length > 0)
                {
                    oDataRows = new DataRow[selectedRowHandles.Length];
                    oDataRows[0] = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);
                    // Rows whose POST_ID is empty or DBNull are skipped without a message.
                    if (oDataRows[0]["POST_ID"].ToString() != string.Empty)
                    {
                        ShowPostDetails(Convert.ToInt32(oDataRows[0]["POST_ID"].ToString()));
                }

                }
                
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {
                // The finally block runs on every exit, including the early return when no handles
                // come back.
                oDataRows = null;
            }
        }
             
        /// <summary>
        /// Decides whether the rating popup may open for the first selected row of gdcHome. Rows
        /// with an empty OVERALL_RATING cancel it; otherwise DisplayOverallRating is called for the
        /// post before the popup appears.
        /// </summary>
        private void ripcRating_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRow[] oDataRows = null;
            try
            {

                // The handles come from gdcHome even though ripcRating is a repository item; the
                // Dashboard grid has its own handler below.
                int[] selectedRowHandles = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (selectedRowHandles == null) return;

                if (selectedRowHandles.Length > 0)
                {
                    oDataRows = new DataRow[selectedRowHandles.Length];
                    oDataRows[0] = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);

                    // Setting e.Cancel and returning stops the popup, and the POST_ID lookup below
                    // is skipped for that row.
                    if (oDataRows[0]["OVERALL_RATING"].ToString() == string.Empty)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // An empty POST_ID leaves the popup allowed but with nothing loaded for it by
                    // this handler.
                    if (oDataRows[0]["POST_ID"].ToString() != string.Empty)
                    {
                        DisplayOverallRating(Convert.ToInt32(oDataRows[0]["POST_ID"].ToString()));
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Applies the same rule as ripcRating_QueryPopUp to the first selected row of
        /// gdcDashboard. An empty OVERALL_RATING cancels the popup, and otherwise
        /// DisplayOverallRating runs for the post.
        /// </summary>
        private void ripcDashboardRating_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
             DataRow[] oDataRows = null;
            try
            {

                int[] selectedRowHandles = (gdcDashboard.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (selectedRowHandles == null) return;

                if (selectedRowHandles.Length > 0)
                {
                    oDataRows = new DataRow[selectedRowHandles.Length];
                    oDataRows[0] = (gdcDashboard.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);

                    // The popup is cancelled before POST_ID is read, so unrated posts never reach
                    // DisplayOverallRating.
                    if (oDataRows[0]["OVERALL_RATING"].ToString() == string.Empty)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (oDataRows[0]["POST_ID"].ToString() != string.Empty)
                    {
                        DisplayOverallRating(Convert.ToInt32(oDataRows[0]["POST_ID"].ToString()));
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }
        
        /// <summary>
        /// Opens the post of the first selected row in gdcManagePosts, the grid the moderator tabs
        /// use.
        /// </summary>
        private void rihlPostContentManagePost_Click(object sender, EventArgs e)
        {
            DataRow[] oDataRows = null;
            string strFacilityName = string.Empty;
            try
            {
                int[] selectedRowHandles = (gdcManagePosts.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (selectedRowHandles == null) return;

                if (selectedRowHandles.Length > 0)
                {
                    oDataRows = new DataRow[selectedRowHandles.Length];
                    oDataRows[0] = (gdcManagePosts.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);
                    // Rows with an empty POST_ID are skipped. A non-numeric one throws inside
                    // Convert.ToInt32 and is reported by the catch.
                    if (oDataRows[0]["POST_ID"].ToString() != string.Empty)
                    {
                        ShowPostDetails(Convert.ToInt32(oDataRows[0]["POST_ID"].ToString()));
                    }

                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {
                oDataRows = null;
            }
        }

        /// <summary>
        /// Every change of the combo box re-sorts the records. It passes -1, where the context-menu
        /// items below pass a SortBy member.
        /// </summary>
        private void cboSortBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SortRecords(-1);
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Default maps to the SortBy.Category key. Failures in this handler and the four below
        /// show catalog message M_1670 instead of the exception text, while the full exception is
        /// still logged.
        /// </summary>
        private void tsmDefault_Click(object sender, EventArgs e)
        {
            try
            {
                SortRecords((int)Enumerators.SortBy.Category);
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1670"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Sorts by the SortBy.DateTime key.
        /// </summary>
        private void tsmPostedOn_Click(object sender, EventArgs e)
        {
            try
            {
                SortRecords((int)Enumerators.SortBy.DateTime);
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1670"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Sorts by the SortBy.Rating key.
        /// </summary>
        private void tsmRating_Click(object sender, EventArgs e)
        {
            try
            {
                SortRecords((int)Enumerators.SortBy.Rating);
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1670"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Sorts by the SortBy.Followers key.
        /// </summary>
        private void tsmFollowers_Click(object sender, EventArgs e)
        {
            try
            {
                SortRecords((int)Enumerators.SortBy.Followers);
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1670"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Sorts by the SortBy.Comments key.
        /// </summary>
        private void tsmComments_Click(object sender, EventArgs e)
        {
            try
            {
                SortRecords((int)Enumerators.SortBy.Comments);
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1670"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Context-menu Open: picks the grid that belongs to the current tab, takes its first
        /// selected row and opens that post through ShowPostDetails.
        /// </summary>
        private void tsmOpen_Click(object sender, EventArgs e)
        {
            DataRow[] oDataRows = null;
            string strFacilityName = string.Empty;
            try
            {
                // Stays null unless sSelectedTabName matches one of the three tab groups below.
                int[] selectedRowHandles = null;

                // A tab name missing from all three branches leaves selectedRowHandles null, and
                // the menu item does nothing.
                if (sSelectedTabName == "xtpHome")
                    selectedRowHandles = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                else if (sSelectedTabName == "xtpDashBoard" || sSelectedTabName == "xtpPublicPosts" || sSelectedTabName == "xtpPostsToUser" || sSelectedTabName == "xtpMyPost" || sSelectedTabName == "xtpInvitations")
                    selectedRowHandles = (gdcDashboard.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                else if (sSelectedTabName == "xtpModerator" || sSelectedTabName == "xtpManagePost" || sSelectedTabName == "xtpModeratorGroupPost" || sSelectedTabName == "xtpModeratorPublicPost")
                    selectedRowHandles = (gdcManagePosts.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                if (selectedRowHandles == null) return;

                // An empty array passes the null check but fails this length test, so nothing
                // opens when no row is selected.
                if (selectedRowHandles.Length > 0)
                {
                    oDataRows = new DataRow[selectedRowHandles.Length];

                    // The row is read from the same grid whose view returned the handles. Row
                    // handles belong to a view, so reading them from another grid would fetch an
                    // unrelated row.
                    if (sSelectedTabName == "xtpHome")
                        oDataRows[0] = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);

                    else if (sSelectedTabName == "xtpDashBoard" || sSelectedTabName == "xtpPublicPosts" || sSelectedTabName == "xtpPostsToUser" || sSelectedTabName == "xtpMyPost" || sSelectedTabName == "xtpInvitations")
                        oDataRows[0] = (gdcDashboard.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);

                    else if (sSelectedTabName == "xtpModerator" || sSelectedTabName == "xtpManagePost" || sSelectedTabName == "xtpModeratorGroupPost" || sSelectedTabName == "xtpModeratorPublicPost")
                        oDataRows[0] = (gdcManagePosts.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);

                    // As elsewhere, an empty or DBNull POST_ID opens nothing.
                    if (oDataRows[0]["POST_ID"].ToString() != string.Empty)
                    {
                        ShowPostDetails(Convert.ToInt32(oDataRows[0]["POST_ID"].ToString()));
                    }

                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {
                oDataRows = null;
            }
        }

        /// <summary>
        /// Reloads the data of the current tab. Tab names not listed in the switch do nothing.
        /// </summary>
        private void tsmRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                switch (sSelectedTabName)
                {
                    case "xtpHome":
                        DisplayPostsforHome();
                        break;

                    // The dashboard page itself and its Public Posts sub-page reload the same
                    // DASHBOARD_PUBLIC_POSTS list.
                    case "xtpDashBoard":
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_PUBLIC_POSTS);
                        break;

                    case "xtpPublicPosts":
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_PUBLIC_POSTS);
                        break;

                    // Each remaining dashboard sub-page reloads its own DashBoardItems list.
                    case "xtpPostsToUser":
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_POSTS_TO_USER);
                        break;

                    case "xtpMyPost":
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_POST);
                        break;

                    case "xtpInvitations":
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_INVITATIONS);
                        break;

                    // Three moderator tabs pass true to DisplayPostsforModerator. Only
                    // xtpModeratorGroupPost passes false.
                    case "xtpModerator":
                        DisplayPostsforModerator(true);
                        break;

                    case "xtpManagePost":
                        DisplayPostsforModerator(true);
                        break;

                    case "xtpModeratorPublicPost":
                        DisplayPostsforModerator(true);
                        break;

                    case "xtpModeratorGroupPost":
                        DisplayPostsforModerator(false);
                        break;

                }
            }
            catch (Exception oException)
            {
                // Refresh failures show catalog message M_1500 rather than the exception text; the
                // details go only to the log.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1500"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Adjusts the context menu before it opens: Sort By is hidden on moderator tabs, and Open
        /// is enabled only when the first table of the tab's dataset has at least one row.
        /// </summary>
        private void cmnOptions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                switch (sSelectedTabName)
                {
                    case "xtpHome":
                        tsmSortBy.Visible = true;

                        // Tables[0] needs the dataset to be loaded with at least one table. A null
                        // dataset or an empty Tables collection throws, and the catch shows
                        // M_1500. e.Cancel is not set there, so the menu still opens.
                        if (oDsPostHome.Tables[0].Rows.Count == 0)
                            tsmOpen.Enabled = false;
                        else
                            tsmOpen.Enabled = true;
                        break;

                    case "xtpDashBoard":
                    case "xtpPublicPosts":
                    case "xtpPostsToUser":
                    case "xtpMyPost":
                    case "xtpInvitations":
                        tsmSortBy.Visible = true;

                        if (oDsDashboardPosts.Tables[0].Rows.Count == 0)
                            tsmOpen.Enabled = false;
                        else
                            tsmOpen.Enabled = true;
                        break;

                    case "xtpModerator":
                    case "xtpManagePost":
                    case "xtpModeratorPublicPost":
                    case "xtpModeratorGroupPost":
                        // Moderator tabs hide Sort By but still offer Open when oDsModeratorPosts
                        // has rows.
                        tsmSortBy.Visible = false;

                        if (oDsModeratorPosts.Tables[0].Rows.Count == 0)
                            tsmOpen.Enabled = false;
                        else
                            tsmOpen.Enabled = true;
                        break;

                    // Other tabs keep whatever Sort By visibility and Open state the previous
                    // opening left behind.
                    default:
                        break;
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1500"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Hands the newly selected page of xtbcHandeReqSub to ActivateTabOperations. The page is
        /// read from the control itself rather than from the event arguments.
        /// </summary>
        private void xtbcHandeReqSub_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                ActivateTabOperations(xtbcHandeReqSub.SelectedTabPage);
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }

        }

        /// <summary>
        /// Opens the discussion group entry dialog, seeded from the node selected in
        /// xtlDiscussionGroup, and then reloads the group list.
        /// </summary>
        private void nbiCreateDG_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                // The dialog receives -1 and an empty path when no node is selected. When GROUP_ID
                // is empty it still receives -1, but with the node's path.
                int iDGId = -1;
                string strDGLevelPath = string.Empty;

                if (xtlDiscussionGroup.Selection.Count > 0)
                {
                    if (xtlDiscussionGroup.Selection[0]["GROUP_ID"].ToString() != string.Empty)
                        iDGId = Convert.ToInt32(xtlDiscussionGroup.Selection[0]["GROUP_ID"].ToString());

                    // The level path is read even when GROUP_ID is empty, so the two values passed
                    // to the dialog can come from a node with no id.
                    strDGLevelPath = xtlDiscussionGroup.Selection[0]["GROUP_LEVEL_PATH"].ToString();
                }

                frmBlogDiscussionGroupEntry frm = new frmBlogDiscussionGroupEntry(ref oTools, iDGId, strDGLevelPath);
                
                frm.ShowDialog();
                frm.Dispose();

                // The reload runs after every close of the dialog, saved or not, because the
                // ShowDialog result is not checked.
                FillDiscussionGroups();
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// After the post creation dialog closes, the dashboard is reloaded with the user's own
        /// posts, whatever the dialog result and whichever tab was showing.
        /// </summary>
        private void nbiNewPost_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                frmPostCreation frm = new frmPostCreation(ref oTools);

                frm.ShowDialog();
                frm.Dispose();

                DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_POST);
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Shows the three tool-strip window buttons only while the form is maximized. Normal and
        /// Minimized both hide them.
        /// </summary>
        private void frmBLOGMain_Resize(object sender, System.EventArgs e)
        {
            try
            {

                if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    tsbMinimise.Visible = true;
                    tsbRestore.Visible = true;
                    tsbClose.Visible = true;
                }
                else
                {
                    tsbMinimise.Visible = false;
                    tsbRestore.Visible = false;
                    tsbClose.Visible = false;
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

     
        /// <summary>
        /// Turns the rating editor of bgcOverallRating on or off to match the first selected row of
        /// gdcHome after the focus moves.
        /// </summary>
        private void bgvHome_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow[] oDataRows = null;

            try
            {

                DevExpress.XtraGrid.Views.Base.ColumnView View = (DevExpress.XtraGrid.Views.Base.ColumnView)gdcHome.FocusedView;

                int[] selectedRowHandles = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                if (selectedRowHandles == null) return;

                if (selectedRowHandles.Length > 0)
                {
                    oDataRows = new DataRow[selectedRowHandles.Length];
                    oDataRows[0] = (gdcHome.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(selectedRowHandles[0]);

                    // This check reads OVERALL_RATING_VALUE, while the rating popup checks
                    // OVERALL_RATING. With an empty value the column drops ripcRating and editing
                    // is turned off; a row with a value restores both.
                    if (oDataRows[0]["OVERALL_RATING_VALUE"].ToString() == string.Empty)
                    {
                        // ColumnEdit and AllowEdit belong to the column, not the row. For example,
                        // focusing an unrated row disables the editor for every row, rated ones
                        // included, until a rated row gets focus again.
                        bgcOverallRating.ColumnEdit = null;
                        bgcOverallRating.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        bgcOverallRating.ColumnEdit = ripcRating;
                        bgcOverallRating.OptionsColumn.AllowEdit = true;
                    }
                }

            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
            finally
            {

            }
        }

        #endregion

    }

}
