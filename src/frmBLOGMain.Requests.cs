using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Filtering.Templates;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Shared;
using System.Reflection;
using Utilities;
using Nucleus_GateWay;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Selection;

namespace MeltaVo
{
    public partial class frmBLOGMain : Form
    {
        #region Private Methods

        /// <summary>
        /// Mails the requester the moderator's decision on a post deletion request, sent from the
        /// logged-in user. An iAcceptReject of 0 sends the accepted text and 1 sends the rejected
        /// text; any other value sends nothing. Any exception is caught and dropped, so a mail
        /// error never reaches the caller.
        /// </summary>
        private void SendMailOnAcceptRejectPostDeletionRequest(string sRequestedBy, string sPostTitle, string sGroupName, int iAcceptReject)
        {
            string sMsg = string.Empty;
            string sMailSubject = string.Empty;
            string sMailContent = string.Empty;
            int iValue = -1;

            // An empty DataSet is passed to SendMail as its data argument and released in finally.
            DataSet oDSResult = new DataSet();
            MailTools oMT = new MailTools(ref oTools);

            try
            {
                if (iAcceptReject == 0)
                {
                    sMailSubject = "Post deletion request accepted.";
                    sMailContent = "Your request for deleting post " + sPostTitle + " belonging to category " + sGroupName + " has been accepted by the moderator.";
                    // Both branches pass the same module reference and external mail list entry;
                    // only the subject and body differ.
                    iValue = oMT.SendMail(oTools.LoginName, sRequestedBy, 0, sMailSubject, sMailContent, oDSResult, 0, (int)Enumerators.Mail.ModuleReferences.BLOG, 0, Shared.Enumerators.Mail.ExternalMailList.MeltaVo_BlogPostAcceptedRejected, ref sMsg);
                }
                else if (iAcceptReject == 1)
                {
                    sMailSubject = "Post deletion request rejected.";
                    sMailContent = "Your request for deleting post " + sPostTitle + " belonging to category " + sGroupName + " has been rejected by the moderator.";
                    iValue = oMT.SendMail(oTools.LoginName, sRequestedBy, 0, sMailSubject, sMailContent, oDSResult, 0, (int)Enumerators.Mail.ModuleReferences.BLOG, 0, Shared.Enumerators.Mail.ExternalMailList.MeltaVo_BlogPostAcceptedRejected, ref sMsg);
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
            finally
            {
                oDSResult = null;
            }
            
        }

        /// <summary>
        /// Marks a request rejected by setting REQUEST_STATUS to 2 for the given REQUEST_ID. The
        /// update filters on the ID alone, so it applies to a request of any type. It returns
        /// ExecuteSQL's code; if an exception is thrown, sErr gets the message and -1 is returned.
        /// </summary>
        private int RejectMembershipRequest(int iReqID, ref string sErr)
        {
            string[] sSQLSs = new string[1];
            string[] sODBCs = new string[1];
            int iRetVal = -1;
            try
            {
                sSQLSs[0] = "UPDATE BLOG_REQUEST_DETAILS SET REQUEST_STATUS=2 WHERE REQUEST_ID=" + iReqID;

                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLSs, ref sODBCs, ref sErr);
            }
            catch (Exception e)
            {
                sErr = e.Message; 
            }
            finally
            {
                sSQLSs = null; sODBCs = null;
                
            }
            return iRetVal;
        }

        /// <summary>
        /// Raises a membership request from the logged-in user for category iGroupID, addressed to
        /// that category's moderator. It returns -1 with a message when the user is already a
        /// member or already has a status 0 membership request. Example: the user already has a row
        /// in BLOG_DISCUSSION_GROUP_USERS for group 5, so the second table has a row, the "already
        /// existing" message is set and nothing is inserted.
        /// </summary>
        private int RaiseRequestforGroupMemberShip(int iGroupID, string sGroupName, ref string sErr)
        {
            string[] sSQLSs = new string[3];
            string[] sODBCs = new string[3];
            int iRetVal = -1;
            string sDate = string.Empty;
            DataSet ODsCheckReq = new DataSet();
            string sModerator = string.Empty;
            int iReqID = -1;
            try
            {
                // The server date becomes REQUESTED_ON; this return code is overwritten by the
                // next call.
                iRetVal = oTools.GetDate(ref sDate, ref sErr);

                // Three lookups run as one batch, each filling one table in this order: the
                // moderator, an existing membership, and a request still at status 0. Login names
                // pass through oTools.CompileSQL before being placed inside quotes.
                sSQLSs[0] = "*,SELECT MODERATOR FROM BLOG_DISCUSSION_GROUP WHERE GROUP_ID=" + iGroupID;
                sSQLSs[1] = "*,SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP_USERS WHERE GROUP_ID=" + iGroupID + " AND LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "'";
                sSQLSs[2] = "*,SELECT OBJECT_ID FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY ='" + oTools.CompileSQL(oTools.LoginName) + 
                    "' AND OBJECT_ID =" + iGroupID + " AND REQUEST_TYPE=1 AND REQUEST_STATUS=0";

                iRetVal = oTools.GetData(oTools.Native, sSQLSs, ref ODsCheckReq, ref sErr);

                // If the batch does not return 1, the checks are skipped and sModerator stays
                // empty. No insert then runs, and the method returns GetNextID's result.
                if (iRetVal == 1)
                {
                    if ((ODsCheckReq != null) && (ODsCheckReq.Tables.Count > 0))
                    {

                        if ((ODsCheckReq.Tables[0].Rows.Count > 0))
                        {
                            // The moderator is read before the checks so that the name can appear
                            // in the pending-request message.
                            sModerator = ODsCheckReq.Tables[0].Rows[0]["MODERATOR"].ToString();
                        }
                        // Each table index is guarded by Tables.Count, so a result with fewer
                        // tables does not throw.
                        if ((ODsCheckReq.Tables.Count > 1) && (ODsCheckReq.Tables[1].Rows.Count > 0))
                        {
                            sErr = "You are already existing in the selected category '" + sGroupName + "'.";
                            return -1;
                        }
                        else if ((ODsCheckReq.Tables.Count > 2) && (ODsCheckReq.Tables[2].Rows.Count > 0))
                        {
                            sErr = "You have already requested membership to the category '" + sGroupName + "', but the moderator '" + sModerator + "' has not responded yet. Please be patient.";
                            return -1;
                        }
                    }
                }

                // A new request ID comes from the REQUEST_ID counter in BLOG_COUNTERS; a result of
                // -1 ends the method here.
                iRetVal = oTools.GetNextID("REQUEST_ID", "BLOG_COUNTERS", ref iReqID, ref sErr);

                if (iRetVal == -1)
                    return -1;

                // The insert runs only when a moderator was found and a positive ID was obtained.
                // IF NOT EXISTS re-checks on the server for any membership request by this user on
                // this group whose status is not 2. A rejected request can therefore be raised
                // again, while a request in any other status blocks a duplicate.
                if ((sModerator != string.Empty) && (iReqID>0))
                {
                    sSQLSs[0] = " IF NOT EXISTS (SELECT OBJECT_ID FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY ='" + oTools.CompileSQL(oTools.LoginName) + 
                        "' AND OBJECT_ID =" + iGroupID + " AND REQUEST_TYPE=1 AND REQUEST_STATUS<>2) INSERT INTO BLOG_REQUEST_DETAILS (REQUEST_ID,OBJECT_ID,OBJECT_TYPE," 
                        + "REQUESTED_BY,REQUESTED_ON,REQUESTED_TO,REQUEST_TYPE,REQUEST_STATUS) VALUES (" + iReqID + "," + iGroupID + ",1,'" + oTools.CompileSQL(oTools.LoginName)
                        + "','" + sDate + "','" + oTools.CompileSQL(sModerator) + "',1,0)";
                    // The lookup slots are emptied so that the reused array carries only the
                    // insert to ExecuteSQL.
                    sSQLSs[1] = "";
                    sSQLSs[2] = "";

                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLSs, ref sODBCs, ref sErr);                                    
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQLSs = null; sODBCs = null;ODsCheckReq=null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Raises a subscription request for post iPostID, addressed to the post's creator, with
        /// REQUEST_TYPE 0 and OBJECT_TYPE 0. It follows the same check-then-insert steps as the
        /// membership request. If the user is already a recipient in BLOG_POST_RECEIPIENTS, or has
        /// a subscription request still at status 0, it returns -1 with a message.
        /// </summary>
        private int RaiseRequestforSubscribePost(int iPostID, string sPostTitle, ref string sErr)
        {
            string[] sSQLSs = new string[3];
            string[] sODBCs = new string[3];
            int iRetVal = -1;
            string sDate = string.Empty;
            DataSet ODsCheckReq = new DataSet();
            string sCreatedBy = string.Empty;
            int iReqID = -1;
            try
            {
                iRetVal = oTools.GetDate(ref sDate, ref sErr);
                
                // The tables come back in this order: the post creator, an existing recipient row,
                // and a subscription request at status 0.
                sSQLSs[0] = "*,SELECT CREATED_BY FROM BLOG_POST_DETAILS WHERE POST_ID=" + iPostID;
                sSQLSs[1] = "*,SELECT POST_ID FROM BLOG_POST_RECEIPIENTS WHERE POST_ID=" + iPostID + " AND LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "'";
                sSQLSs[2] = "*,SELECT OBJECT_ID FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY ='" + oTools.CompileSQL(oTools.LoginName) + 
                    "' AND OBJECT_ID =" + iPostID +" AND REQUEST_TYPE=0 AND REQUEST_STATUS=0";

                iRetVal = oTools.GetData(oTools.Native, sSQLSs, ref ODsCheckReq, ref sErr);

                if (iRetVal == 1)
                {
                    if ((ODsCheckReq != null) && (ODsCheckReq.Tables.Count > 0))
                    {                       
                        if ((ODsCheckReq.Tables.Count > 1) && (ODsCheckReq.Tables[1].Rows.Count > 0))
                        {
                            sErr = "You have already subscribed to the post '" + sPostTitle + "'.";
                            return -1;
                        }
                        else if ((ODsCheckReq.Tables.Count > 2) && (ODsCheckReq.Tables[2].Rows.Count > 0))
                        {
                            sErr = "You have already subscribed to the post '" + sPostTitle + "'. But the concerned user have not responded yet. Please be patient";
                            return -1;
                        }
                    }
                }

                // The same three-query batch runs again, and CREATED_BY is read from the first
                // table of this result. When no post row is found, sCreatedBy stays empty and no
                // insert runs.
                iRetVal = oTools.GetData(oTools.Native, sSQLSs, ref ODsCheckReq, ref sErr);
                if (iRetVal == 1)
                {
                    if ((ODsCheckReq != null) && (ODsCheckReq.Tables.Count > 0) && (ODsCheckReq.Tables[0].Rows.Count > 0))
                        sCreatedBy = ODsCheckReq.Tables[0].Rows[0]["CREATED_BY"].ToString();
                }

                iRetVal = oTools.GetNextID("REQUEST_ID", "BLOG_COUNTERS", ref iReqID, ref sErr);

                if (iRetVal == -1)
                    return -1;

                // The guard works as in the membership request: any subscription request by this
                // user on this post whose status is not 2 blocks the insert.
                if ((sCreatedBy != string.Empty) && (iReqID > 0))
                {
                    sSQLSs[0] = " IF NOT EXISTS (SELECT OBJECT_ID FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY ='" + oTools.CompileSQL(oTools.LoginName) + 
                        "' AND OBJECT_ID =" + iPostID + " AND REQUEST_TYPE=0 AND REQUEST_STATUS<>2) INSERT INTO BLOG_REQUEST_DETAILS (REQUEST_ID,OBJECT_ID,OBJECT_TYPE,"
                        + "REQUESTED_BY,REQUESTED_ON,REQUESTED_TO,REQUEST_TYPE,REQUEST_STATUS) VALUES (" + iReqID + "," + iPostID 
                        + ",0,'" + oTools.CompileSQL(oTools.LoginName) + "','" + sDate + "','" + oTools.CompileSQL(sCreatedBy) + "',0,0)";
                    sSQLSs[1] = "";
                    sSQLSs[2] = "";

                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLSs, ref sODBCs, ref sErr);
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQLSs = null; sODBCs = null;ODsCheckReq=null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Applies a sort choice to the grid of the current tab. iSortBasedOn is an
        /// Enumerators.SortBy value, and -1 means it is taken from cboSortBy's selected index. The
        /// Home tab uses bgvHome over oDsPostHome, while five other tabs share bgvDashboard over
        /// oDsDashboardPosts. A tab name or sort value not listed changes nothing.
        /// </summary>
        private void SortRecords(int iSortBasedOn)
        {
            try
            {
                if (iSortBasedOn == -1)
                    iSortBasedOn = cboSortBy.SelectedIndex;
                switch (sSelectedTabName)
                {
                    case "xtpHome":

                        switch (iSortBasedOn)
                        {
                            // Category groups the rows by GROUP_LEVEL_PATH, sorts the underlying
                            // view newest first and expands every group so posts stay visible.
                            // Each other choice clears the grouping and then sorts descending on
                            // one column. For example, Rating sorts by OVERALL_RATING_VALUE DESC,
                            // which puts the highest-rated post on top.
                            case (int)Enumerators.SortBy.Category:
                                bgvHome.Columns["GROUP_LEVEL_PATH"].GroupIndex = 1;
                                oDsPostHome.Tables[0].DefaultView.Sort = "CREATED_ON DESC";
                                bgvHome.ExpandAllGroups();
                                break;
                            case (int)Enumerators.SortBy.DateTime:
                                bgvHome.ClearGrouping();
                                oDsPostHome.Tables[0].DefaultView.Sort = "CREATED_ON DESC";
                                break;
                            case (int)Enumerators.SortBy.Rating:
                                bgvHome.ClearGrouping();
                                oDsPostHome.Tables[0].DefaultView.Sort = "OVERALL_RATING_VALUE DESC";
                                break;
                            case (int)Enumerators.SortBy.Followers:
                                bgvHome.ClearGrouping();
                                oDsPostHome.Tables[0].DefaultView.Sort = "FOLLOWERS_COUNT_VALUE DESC";
                                break;
                            case (int)Enumerators.SortBy.Comments:
                                bgvHome.ClearGrouping();
                                oDsPostHome.Tables[0].DefaultView.Sort = "COMMENT_COUNT_VALUE DESC";
                                break;
                        }

                        break;
                    // These five tabs all show posts through the dashboard grid, so they share one
                    // sorting branch.
                    case "xtpDashBoard":
                    case "xtpMyPost":
                    case "xtpInvitations":                                                       
                    case "xtpPostsToUser":
                    case "xtpPublicPosts":

                        switch (iSortBasedOn)
                        {
                            case (int)Enumerators.SortBy.Category:
                                bgvDashboard.Columns["GROUP_LEVEL_PATH"].GroupIndex = 1;
                                oDsDashboardPosts.Tables[0].DefaultView.Sort = "CREATED_ON DESC";
                                bgvDashboard.ExpandAllGroups();
                                break;
                            case (int)Enumerators.SortBy.DateTime:
                                bgvDashboard.ClearGrouping();
                                oDsDashboardPosts.Tables[0].DefaultView.Sort = "CREATED_ON DESC";
                                break;
                            case (int)Enumerators.SortBy.Rating:
                                bgvDashboard.ClearGrouping();
                                oDsDashboardPosts.Tables[0].DefaultView.Sort = "OVERALL_RATING_VALUE DESC";
                                break;
                            case (int)Enumerators.SortBy.Followers:
                                bgvDashboard.ClearGrouping();
                                oDsDashboardPosts.Tables[0].DefaultView.Sort = "FOLLOWERS_COUNT_VALUE DESC";
                                break;
                            case (int)Enumerators.SortBy.Comments:
                                bgvDashboard.ClearGrouping();
                                oDsDashboardPosts.Tables[0].DefaultView.Sort = "COMMENT_COUNT_VALUE DESC";
                                break;
                        }
                        break;
                }                
            }
            catch (Exception e)
            {
                // The error is shown to the user first and then logged; a failure inside logging
                // is ignored.
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Raises a post deletion request to the moderator of the post's category, with a comment
        /// the user must type in a dialog. It stops at a deletion request by this user that is
        /// still at status 0. A blank comment returns -1 without inserting anything.
        /// </summary>
        private int RaiseRequestForPostDeletion(int iPostID, string sPostTitle, ref string sErr)
        {
            string[] sSQLSs = new string[2];
            string[] sODBCs = new string[2];
            int iRetVal = -1;
            string sDate = string.Empty;
            DataSet ODsCheckReq = new DataSet();
            string sModerator = string.Empty;
            string sRequestedBy = string.Empty;
            int iReqID = -1;
            try
            {
                iRetVal = oTools.GetDate(ref sDate, ref sErr);

                // The LEFT JOINs keep the post row even when the category or user has no match.
                // LOGIN_NAME is the moderator's login as found in USER_MSTR, and a missing match
                // reads as an empty string through ToString. The second query looks for a deletion
                // request from this user still at status 0.
                sSQLSs[0] = "*,SELECT G.MODERATOR,U.LOGIN_NAME FROM BLOG_POST_DETAILS P LEFT JOIN BLOG_DISCUSSION_GROUP G ON P.DISCUSSION_GROUP_ID=G.GROUP_ID LEFT JOIN USER_MSTR U ON G.MODERATOR=U.LOGIN_NAME WHERE POST_ID=" + iPostID;
                sSQLSs[1] = "*,SELECT OBJECT_ID FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY ='" + oTools.CompileSQL(oTools.LoginName) + "' AND OBJECT_ID =" + iPostID + " AND REQUEST_TYPE=2 AND REQUEST_STATUS=0";

                iRetVal = oTools.GetData(oTools.Native, sSQLSs, ref ODsCheckReq, ref sErr);

                if (iRetVal == 1)
                {
                    if ((ODsCheckReq != null) && (ODsCheckReq.Tables.Count > 0))
                    {

                        if ((ODsCheckReq.Tables[0].Rows.Count > 0))
                        {
                            // sRequestedBy holds the moderator's login from USER_MSTR and is used
                            // only in the message below.
                            sRequestedBy = ODsCheckReq.Tables[0].Rows[0]["LOGIN_NAME"].ToString();
                            sModerator = ODsCheckReq.Tables[0].Rows[0]["MODERATOR"].ToString();
                        }
                        if ((ODsCheckReq.Tables.Count > 1) && (ODsCheckReq.Tables[1].Rows.Count > 0))
                        {
                            sErr = "You have already requested to delete the post '" + sPostTitle + "'. But the concerned user " + sRequestedBy + " have not responded yet. Please be patient.";
                            return -1;
                        }
                    }
                }

                //fill comments
                frmPostDeletionComments ofrmPostDeletionComments = new frmPostDeletionComments(ref oTools);
                // The dialog is modal, and sComments is read after it closes but before Dispose.
                ofrmPostDeletionComments.ShowDialog();
                string sComments = ofrmPostDeletionComments.sComments;
                ofrmPostDeletionComments.Dispose();
                ofrmPostDeletionComments = null;
                // An empty comment ends the request here, before any request ID is taken.
                if(sComments==string.Empty)
                {
                    sErr = "Unable to send post deletion request. Comment not entered.";
                    return -1;
                }



                iRetVal = oTools.GetNextID("REQUEST_ID", "BLOG_COUNTERS", ref iReqID, ref sErr);

                if (iRetVal == -1)
                    return -1;

                // This is the same server-side guard with REQUEST_TYPE 2. The insert also stores
                // the comment in REQUEST_COMMENTS after passing it through CompileSQL.
                if ((sModerator != string.Empty) && (iReqID > 0))
                {
                    sSQLSs[0] = " IF NOT EXISTS (SELECT OBJECT_ID FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY ='" + oTools.CompileSQL(oTools.LoginName) + 
                        "' AND OBJECT_ID =" + iPostID + " AND REQUEST_TYPE=2 AND REQUEST_STATUS<>2) INSERT INTO BLOG_REQUEST_DETAILS (REQUEST_ID,OBJECT_ID,OBJECT_TYPE,"
                        + "REQUESTED_BY,REQUESTED_ON,REQUESTED_TO,REQUEST_TYPE,REQUEST_STATUS,REQUEST_COMMENTS) VALUES (" + iReqID + "," + iPostID + ",0,'" + oTools.CompileSQL(oTools.LoginName)
                        + "','" + sDate + "','" + oTools.CompileSQL(sModerator) + "',2,0,'"+oTools.CompileSQL(sComments)+"')";
                    sSQLSs[1] = "";

                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLSs, ref sODBCs, ref sErr);                    
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQLSs = null; sODBCs = null;ODsCheckReq=null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Shows post iPostID inside pnlMain by turning a new frmPostDetails into a borderless
        /// child control that fills the panel. TopLevel must be false before Parent is set, because
        /// WinForms does not allow a top-level form inside a control. The instance is kept in oFPD
        /// and is created again on each call, with iSelectedTabPage passed along.
        /// </summary>
        private void ShowPostDetails(int iPostID)
        {
            try
            {                
                oFPD = null;
                oFPD = new frmPostDetails(ref oTools, iPostID, iSelectedTabPage);
                oFPD.TopLevel = false;
                oFPD.FormBorderStyle = FormBorderStyle.None;
                oFPD.Parent = this.pnlMain;                                            
                oFPD.Dock = DockStyle.Fill;
                // BringToFront puts the detail view above the other controls already in pnlMain.
                oFPD.BringToFront();
                oFPD.Show();
                oFPD.Focus();                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Accepts a deletion request by removing post iPostID and its related rows in one
        /// ExecuteSQL batch, run in array order. The rows keyed by POST_ID in the other tables go
        /// first, and BLOG_POST_DETAILS goes last. The accepted request then gets status 1.
        /// </summary>
        private int AcceptDeletionRequest(int iPostID, int iReqID, ref string sErr)
        {
            string[] sSQLSs = new string[9];
            string[] sODBCs = new string[9];
            int iRetVal = -1;
            try
            {
                sSQLSs[0] = "DELETE FROM BLOG_POST_RECEIPIENTS WHERE POST_ID=" + iPostID;
                sSQLSs[1] = "DELETE FROM BLOG_POST_ATTACHMENTS WHERE POST_ID=" + iPostID;
                sSQLSs[2] = "DELETE FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=" + iPostID;
                sSQLSs[3] = "DELETE FROM BLOG_POST_COMMENTS WHERE POST_ID=" + iPostID;
                sSQLSs[4] = "DELETE FROM BLOG_POST_RATING WHERE POST_ID=" + iPostID;
                sSQLSs[5] = "DELETE FROM BLOG_POST_REFERENCE WHERE POST_ID=" + iPostID;
                sSQLSs[6] = "DELETE FROM BLOG_POST_DETAILS WHERE POST_ID=" + iPostID;
                sSQLSs[7] = "UPDATE BLOG_REQUEST_DETAILS SET REQUEST_STATUS=1 WHERE REQUEST_ID="+iReqID;
                // Every other request on this post object gets status 3, whatever its
                // REQUEST_TYPE. Example: for post 40 with accepted request 7 and a waiting
                // subscription request 9, request 7 becomes 1 and request 9 becomes 3.
                sSQLSs[8] = "UPDATE BLOG_REQUEST_DETAILS SET REQUEST_STATUS=3 WHERE REQUEST_ID<>" + iReqID + " AND OBJECT_ID="+iPostID+" AND OBJECT_TYPE=0";

                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLSs, ref sODBCs, ref sErr);
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQLSs = null; sODBCs = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Finds the row whose DISCUSSION_GROUP_ID equals iGroupId in the grid's focused view, then
        /// focuses it, scrolls to it and selects it. The search starts at row handle 0. When
        /// nothing is found, the view is left with no selection. The focused view must be a
        /// GridView for the MakeRowVisible cast to succeed.
        /// </summary>
        private void FindDiscussionGroup(int iGroupId, ref DataSet oDsDetails, GridControl objGridControl)
        {            
            ColumnView oGridView = (ColumnView)objGridControl.FocusedView;

            //First Clear any previous selections.
            oGridView.ClearSelection();
            GridColumn oGridColumn = oGridView.Columns["DISCUSSION_GROUP_ID"];
            int iFoundRow = oGridView.LocateByValue(0, oGridColumn, iGroupId);

            // LocateByValue returns Int32.MinValue, the grid's invalid row handle, when no row
            // matches.
            if (iFoundRow != System.Int32.MinValue)
            {
                oGridView.FocusedRowHandle = iFoundRow;
                ((GridView)oGridView).MakeRowVisible(iFoundRow, false);
                oGridView.SelectRow(iFoundRow);
            }
        }
        #endregion

        #region Private Event Handlers
        /// <summary>
        /// Sets up the form on load: the status bar login and date, the Home tab, moderator access,
        /// the rating popups, the default sort, the window buttons and the CWEIManager
        /// initialisation with this form. Any exception is shown and logged, and it stops the steps
        /// that remain.
        /// </summary>
        private void frmBLOGMain_Load(object sender, EventArgs e)
        {
            string sErrMsg = string.Empty;
            string sDate = string.Empty;
            int iRetVal = -1;

            try
            {
                //Get Date
                iRetVal = oTools.GetDate(ref sDate, ref sErrMsg);

                // Convert.ToDateTime throws if GetDate left sDate unparsable. That sends control
                // to the catch below, and the rest of the setup is skipped.
                tslLoginInfo.Text = oTools.LoginName + " - " + Convert.ToDateTime(sDate).ToString("MMM dd, yyyy");

                ActivateTabOperations(this.xtpHome);
                // The security object is created once and reused. The Moderator tab stays only if
                // the user passes the REPORT access check on the moderator object.
                if (oCsecurity == null) oCsecurity = new WSecurity.CSecurity(ref oTools);
                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MeltaVo_Moderator, -1, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.REPORT, ref sErrMsg);

                if (!bSecurity)
                {
                    this.xtbcMain.TabPages.Remove(this.xtpModerator);
                }

                // Each rating grid is moved into its own popup container and attached to a popup
                // edit, so it opens as a 327 by 260 drop-down.
                PopupContainerControl oPopUpControlEditRating = new PopupContainerControl();
                PopupContainerControl oPopUpControlDashboardRating = new PopupContainerControl();
                gdcRating.Dock = DockStyle.Fill;
                gdcRatingDashboard.Dock = DockStyle.Fill;
                oPopUpControlEditRating.Controls.Add(gdcRating);
                oPopUpControlDashboardRating.Controls.Add(gdcRatingDashboard);
                ripcRating.PopupControl = oPopUpControlEditRating;
                ripcRating.PopupControl.Width = 327;
                ripcRating.PopupControl.Height = 260;
                ripcDashboardRating.PopupControl = oPopUpControlDashboardRating;
                ripcDashboardRating.PopupControl.Width = 327;
                ripcDashboardRating.PopupControl.Height = 260;

                cboSortBy.SelectedIndex = 0;                

                tsbMinimise.Visible = true;
                tsbRestore.Visible = true;
                tsbClose.Visible = true;
                

                CWEIManager oCWEIManager = null;
                object oRefObject = null;
                oCWEIManager = new CWEIManager(ref oTools);
                oRefObject = this;
                string sErrorMessage = string.Empty;

                // Initialise receives the assembly's manifest module name, the form name and the
                // form itself through a ref object.
                if (oCWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oRefObject, ref sErrorMessage) == 1)
                {
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }

        private void tsbMinimise_Click(object sender, EventArgs e)
        {
            try
            {
                WindowState = FormWindowState.Minimized;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the window to normal size and keeps it above other windows by setting TopMost.
        /// Errors here are logged only, with no message box.
        /// </summary>
        private void tsbRestore_Click(object sender, EventArgs e)
        {
            try
            {
                WindowState = FormWindowState.Normal;
                StartPosition = FormStartPosition.CenterScreen;
                Visible = true;
                TopMost = true;
                this.Refresh();
                this.BringToFront();
            }
            catch(Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }

        private void frmBLOGMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // On closing, UIOperations.Close is given the window title and the form.
                UIOperations.Close(this.Text, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Edits the first selected category in xtlDiscussionGroup. Its GROUP_ID is read from the
        /// node and the entry form opens modally. FillDiscussionGroups then reloads the list so the
        /// edit shows. No selection, or an ID that is not positive, does nothing.
        /// </summary>
        private void nbiEditDG_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                
                if (xtlDiscussionGroup.Selection.Count == 0)
                    return;                
                int iGroupId = Convert.ToInt32(xtlDiscussionGroup.Selection[0]["GROUP_ID"].ToString());
                

                if (iGroupId > 0)
                {
                    frmBlogDiscussionGroupEntry oFrm = new frmBlogDiscussionGroupEntry(ref oTools, iGroupId);
                    oFrm.ShowDialog();
                    oFrm.Dispose();
                    FillDiscussionGroups();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Deletes the first selected category after three gates: it has no child categories, the
        /// user answers Yes, and DeleteDiscussionGroups returns 1. On success the row is also
        /// removed from oDsDiscussionGroups, so the list updates without a reload.
        /// </summary>
        private void nbiDeleteDG_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            int iErrCode = -1;
            string sErrMsg = string.Empty;
            try
            {
                
                if (xtlDiscussionGroup.Selection.Count == 0)
                    return;                
                int iGroupId = Convert.ToInt32(xtlDiscussionGroup.Selection[0]["GROUP_ID"].ToString());
                
                if (iGroupId > 0)
                {                                       
                    // A category that still has child categories (rows whose PARENT_GROUP_ID is
                    // this ID, whoever moderates them) is not deleted. The user is told instead.
                    DataTable oDtChildren = null;
                    // The ID is passed as a parameter, and any result other than 1 becomes an
                    // exception handled by the outer catch.
                    if (oTools.GetDataParams("SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP WHERE PARENT_GROUP_ID=@p0", new object[] { iGroupId }, ref oDtChildren, ref sErrMsg) != 1)
                        throw new Exception(sErrMsg);
                    DataRow[] drLists = oDtChildren.Select();

                    if (drLists.Length > 0)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3363"), (int)Shared.Enumerators.DisplayMessage.MessageDisplay.BLOG, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    drLists = null;

                    // Button2, which is No, is the default, so pressing Enter does not delete.
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_356"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;

                    iErrCode = DeleteDiscussionGroups(iGroupId, ref sErrMsg);
                    if (iErrCode == 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3210"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Rows.Find needs a primary key on the table, and a row it cannot find is
                        // skipped. AcceptChanges then commits every pending change in
                        // oDsDiscussionGroups, not only this removal.
                        DataRow oCategory = oDsDiscussionGroups.Tables[0].Rows.Find(iGroupId);
                        if (oCategory != null)
                        {
                            oDsDiscussionGroups.Tables[0].Rows.Remove(oCategory);
                            oDsDiscussionGroups.AcceptChanges();
                        }
                    }
                    else
                    {
                        // A failure whose text contains this in-use phrase gets its own message;
                        // any other error text is shown as it is.
                        if (sErrMsg.Contains("Data is used by other modules, cannot proceed"))
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3364"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, Enumerators.ModuleNames.MeltaVo.ToString());
                }
                catch
                {
                }
            }
        }
        #endregion
    }
}
