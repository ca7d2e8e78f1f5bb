/*
 * Event handlers of the blog main form that turn clicks in its grids, link labels and tab controls
 * into moderator approvals, invitation replies, subscription, deletion and membership requests,
 * and user-detail popups. Most action handlers follow one path: read the first selected row of a
 * grid's focused view, check that its id column is not blank, call a form method that returns -1
 * with a message on failure, and on success show a message, send any follow-up mail and reload the
 * grid. The form field sSelectedTabName decides whether the requests grid acts on membership or
 * deletion requests. Handlers that catch errors show the message first and then log it, with the
 * logging wrapped so a failing log stays inside the handler. SendMailOnPostCreation builds two
 * mails from one query: one for ordinary recipients and one for invited ones.
 */
#region Using Directive

#region System
using System;
using System.Data;
using System.Windows.Forms;

#endregion

#region Nucleus
using WSecurity;
using Shared;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;

using Shared.DynamicGateWay;
using WMsg;
using Search;
using Document;
using FileManager;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Base;
using Utilities;

using DevExpress.XtraEditors;
using Nucleus_GateWay;
using DevExpress.XtraEditors.Controls;
#endregion

#endregion
namespace MeltaVo
{
    public partial class frmBLOGMain : Form
    {
       
        #region Control + Blocke Event Handlers

        /// <summary>
        /// Approves the post in the first selected row of the manage-posts grid, then mails its
        /// author and, when the row asks for it, the post's recipients. A DBNull POST_ID becomes an
        /// empty string through ToString, so a row without an id is skipped without any message.
        /// </summary>
        private void rihlAccept_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                // GetSelectedRows returns row handles of the focused view. When several rows are
                // selected, only the first handle is used below.
                int[] pRow = ((ColumnView)this.gdcManagePosts.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    // The array is sized to the selection count, but only slot 0 is filled and
                    // read.
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcManagePosts.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                         // ApprovePostByModerator reports failure as -1 and puts the reason in
                         // sRetMsg. Any other return value counts as success.
                         iRet = ApprovePostByModerator(Convert.ToInt32(dr[0]["POST_ID"].ToString()), ref sRetMsg);

                         if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                         else
                         {
                             MessageBox.Show(MsgManager.GetMessage("M_3450"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                           
                             // The last argument 0 marks the outcome as accepted; the reject
                             // handler passes 1. The author, title and group are taken from the
                             // same grid row.
                             SendMailOnAcceptRejectPostApprovalRequest(dr[0]["CREATED_BY"].ToString(), dr[0]["POST_TITLE"].ToString(), dr[0]["GROUP_NAME"].ToString(), 0);

                             // SEND_MAIL is read as text and converted, and 1 triggers the
                             // recipient mails. A blank or non-numeric value throws here, after
                             // the approval and the author mail have already happened, and ends in
                             // the catch below.
                             if (Convert.ToInt32(dr[0]["SEND_MAIL"].ToString()) == 1)
                                SendMailOnPostCreation(Convert.ToInt32(dr[0]["POST_ID"].ToString()));


                             // Reloads the moderator list for whichever sub tab is showing: true
                             // for the public-post page, false for any other page. This takes the
                             // approved row out of the list on screen.
                             if (xtbcManagePostSub.SelectedTabPage == xtpModeratorPublicPost) 
                                DisplayPostsforModerator(true);
                             else
                                DisplayPostsforModerator(false);

                         }
                    }
                }
            }

            catch (Exception Ex)
            {
                // The error is shown before logging. ErrorLog sits in its own try with an empty
                // catch, so a failure while logging is dropped rather than raised out of the event
                // handler.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Mails the recipients of a post in two groups drawn from one query: rows with USER_TYPE 0
        /// get a new-post notice, and rows with USER_TYPE 1 get an invitation. A failed query, a
        /// failed send or any exception ends the method without telling the caller, because it
        /// returns nothing and its catch is empty.
        /// </summary>
        private void SendMailOnPostCreation(int iPostId)
        {
           string sRetMsg=string.Empty;
           string [] sSql=new string[1];
           int iRet=-1;
               DataSet dsMailList=new DataSet();
           string sMailSubject=string.Empty;
           string sMailBody=string.Empty;
           DataSet dsAttachments=new DataSet();

           // The mail helper is built on the form's shared oTools instance and is passed by ref.
           MailTools objMailTools=new Utilities.MailTools(ref oTools);
           
           try
           {
            // One query returns every recipient row of the post, joined with the post title and
            // group name. The LEFT JOIN keeps recipients that have no USER_MSTR row. CC,
            // NO_OF_COPIES and EXT_MAIL_ID are constant zero columns, so every recipient table
            // handed to SendMail carries them.
            sSql[0] = "*,SELECT R.LOGIN_NAME,USER_NAME,0 as CC,0 as NO_OF_COPIES,0 as EXT_MAIL_ID,R.USER_TYPE,P.POST_TITLE,G.GROUP_NAME FROM  BLOG_POST_RECEIPIENTS R LEFT JOIN USER_MSTR U ON R.LOGIN_NAME=U.LOGIN_NAME INNER JOIN BLOG_POST_DETAILS P ON P.POST_ID=R.POST_ID INNER JOIN BLOG_DISCUSSION_GROUP G ON P.DISCUSSION_GROUP_ID=G.GROUP_ID WHERE R.POST_ID=" + iPostId;
           iRet= oTools.GetData(oTools.Native,sSql,ref dsMailList,ref sRetMsg);
           // A -1 from GetData leaves here with no mail sent; the finally block still runs.
           if(iRet == -1) return;
        
           // All rows belong to the same POST_ID, so row 0 of the unfiltered table supplies the
           // title and group for both mails.
           if(dsMailList!=null && dsMailList.Tables.Count>0 && dsMailList.Tables[0].Rows.Count>0)
            {
               DataSet dsRecipientMailList=new DataSet();
               // RowFilter narrows only the default view. ToTable copies just the matching rows
               // into a new table, and Merge puts that table into a fresh DataSet, so SendMail
               // receives only this group. If no rows match, this mail is skipped.
               dsMailList.Tables[0].DefaultView.RowFilter = "USER_TYPE=0";
               dsRecipientMailList.Merge(dsMailList.Tables[0].DefaultView.ToTable());
               if (dsRecipientMailList != null && dsRecipientMailList.Tables.Count > 0 && dsRecipientMailList.Tables[0].Rows.Count > 0)
               {
                   // The subject and body are built only from the post title and group name, with
                   // no per-recipient text.
                   sMailSubject="A new post "+dsMailList.Tables[0].Rows[0]["POST_TITLE"].ToString()+" has been created.";
                   sMailBody = "A new post " + dsMailList.Tables[0].Rows[0]["POST_TITLE"].ToString() + " has been created in the category " + dsMailList.Tables[0].Rows[0]["GROUP_NAME"].ToString(); 
                  // SendMail's return value overwrites iRet but is never tested, so a failed send
                  // to the first group does not prevent the invitation mail.
                  iRet = objMailTools.SendMail(this.oTools.LoginName, dsRecipientMailList, sMailSubject, sMailBody
                                                          , dsAttachments, 0
                                                          , NucleusEnumerators.Nucleus_Objects.Nucleus_Nucleus_MeltaVo.ToString(), 0
                                                          , Enumerators.Mail.ExternalMailList.Nucleus_Nucleus_MeltaVo, ref sRetMsg);
               }
               dsRecipientMailList = null;

               // The second group gets its own DataSet. Merging into the first one would add the
               // invited rows to the table that already holds the USER_TYPE 0 rows.
               dsRecipientMailList = new DataSet();
               // Setting RowFilter again replaces the USER_TYPE 0 filter instead of combining with
               // it.
               dsMailList.Tables[0].DefaultView.RowFilter = "USER_TYPE=1";
               dsRecipientMailList.Merge(dsMailList.Tables[0].DefaultView.ToTable());
               if (dsRecipientMailList != null && dsRecipientMailList.Tables.Count > 0 && dsRecipientMailList.Tables[0].Rows.Count > 0)
               {
                    // Invited users get a wording of their own, naming the post and its category.
                    sMailSubject = "You have received an invitation for the post " + dsMailList.Tables[0].Rows[0]["POST_TITLE"].ToString() + ".";
                    sMailBody = "You have received an invitation for the post " + dsMailList.Tables[0].Rows[0]["POST_TITLE"].ToString() + " belonging to category " + dsMailList.Tables[0].Rows[0]["GROUP_NAME"].ToString(); 
                    iRet = objMailTools.SendMail(this.oTools.LoginName, dsRecipientMailList, sMailSubject, sMailBody
                                                          , dsAttachments, 0
                                                          , NucleusEnumerators.Nucleus_Objects.Nucleus_Nucleus_MeltaVo.ToString(), 0
                                                          , Enumerators.Mail.ExternalMailList.Nucleus_Nucleus_MeltaVo, ref sRetMsg);
               }
               dsRecipientMailList = null;
             }
           }
           catch (Exception)
           {
           }
           finally
           {
               sSql=null;
               dsMailList=null;
               dsAttachments=null;
           }
        }

        /// <summary>
        /// Rejects the post in the first selected manage-posts row. The flow matches
        /// rihlAccept_Click, except that the author mail carries outcome 1 and no recipient mail is
        /// sent.
        /// </summary>
        private void rihlReject_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;
            try
            {
                int[] pRow = ((ColumnView)this.gdcManagePosts.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcManagePosts.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                        // RejectPostByModerator uses the same convention: -1 plus a message in
                        // sRetMsg means failure.
                        iRet = RejectPostByModerator(Convert.ToInt32(dr[0]["POST_ID"].ToString()), ref sRetMsg);

                        if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                        {
                            // The success message is shown before the author mail is sent, so it
                            // appears even if mailing later throws.
                            MessageBox.Show(MsgManager.GetMessage("M_3452"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                             SendMailOnAcceptRejectPostApprovalRequest(dr[0]["CREATED_BY"].ToString(), dr[0]["POST_TITLE"].ToString(), dr[0]["GROUP_NAME"].ToString(), 1);
                            // Reloads the list that matches the visible sub tab, the same way the
                            // accept path does, so the rejected post leaves the view.
                            if (xtbcManagePostSub.SelectedTabPage == xtpModeratorPublicPost)
                               DisplayPostsforModerator(true);
                            else
                               DisplayPostsforModerator(false);
                        }
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }


        /// <summary>
        /// Each tab control's change event passes its newly selected page to ActivateTabOperations,
        /// which does the page-specific loading. The four handlers differ only in which control
        /// they read.
        /// </summary>
        private void xtbcMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // The main tab control passes its own selected page, not the page from the event
                // arguments.
                this.ActivateTabOperations(xtbcMain.SelectedTabPage);
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
        }

        private void xtbcModeratorSub_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // Pages of the moderator sub tabs go through the same ActivateTabOperations call
                // as the main pages.
                this.ActivateTabOperations(xtbcModeratorSub.SelectedTabPage);
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
        }

        private void xtbcManagePostSub_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // The selected page here is also the one the manage-post handlers compare against
                // xtpModeratorPublicPost when they reload.
                this.ActivateTabOperations(xtbcManagePostSub.SelectedTabPage);
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
        }

        private void xtbcDashboardSub_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // Dashboard sub-tab changes are routed the same way.
                this.ActivateTabOperations(xtbcDashboardSub.SelectedTabPage);
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
 
        }

        /// <summary>
        /// Accepts the invitation for the post in the first selected dashboard row, then reloads
        /// the invitation list. Unlike the moderator handlers, a -1 result is shown with an error
        /// icon.
        /// </summary>
        private void rihlAcceptInvitation_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcDashboard.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcDashboard.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                        // Only POST_ID is sent; the user the invitation belongs to is not taken
                        // from the row.
                        iRet = AcceptInvitation(Convert.ToInt32(dr[0]["POST_ID"].ToString()), ref sRetMsg);

                        if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3450"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Reloads the dashboard with the invitations item, so the handled
                            // invitation drops out of the grid.
                            DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_INVITATIONS);
                        }
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Declines the invitation for the first selected dashboard post, then reloads the same
        /// invitation list as the accept handler.
        /// </summary>
        private void rihlRejectInvitation_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcDashboard.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcDashboard.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                        // RejectInvitation follows the -1 plus message convention; any other value
                        // counts as success.
                        iRet = RejectInvitation(Convert.ToInt32(dr[0]["POST_ID"].ToString()), ref sRetMsg);

                        if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3411"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_INVITATIONS);
                        }
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Asks to subscribe to the post selected in the home grid. The title goes with the id to
        /// RaiseRequestforSubscribePost, and on success the home list is reloaded.
        /// </summary>
        private void rihlSubscribe_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcHome.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcHome.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                        // The title is read straight from the row; a DBNull title arrives as an
                        // empty string.
                        iRet = RaiseRequestforSubscribePost(Convert.ToInt32(dr[0]["POST_ID"].ToString()), dr[0]["POST_TITLE"].ToString(), ref sRetMsg);

                        if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else {
                            MessageBox.Show(MsgManager.GetMessage("M_3658"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DisplayPostsforHome();
                        }
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }
        /// <summary>
        /// Runs the search on every text change, so each keystroke calls SearchRecords again. The
        /// link label below runs the same search on demand.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            this.SearchRecords();
        }

        private void llblSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.SearchRecords();
        }

        /// <summary>
        /// Shows the current pixel width of gridBand2 in a plain message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.gridBand2.Width.ToString());
        }

        /// <summary>
        /// Opens the post editor as a modal dialog for the first selected dashboard row. After it
        /// closes, the user's own posts on the dashboard are reloaded, whatever the dialog result
        /// was.
        /// </summary>
        private void nbiEditPost_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcDashboard.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcDashboard.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                        // The post id is passed in, so the editor opens on an existing post
                        // instead of a blank one.
                        frmPostCreation objPostCreation = new frmPostCreation(ref oTools,Convert.ToInt32(dr[0]["POST_ID"].ToString()));
                        objPostCreation.ShowDialog();
                        // Dispose is called explicitly because a form shown with ShowDialog is
                        // hidden, not disposed, when it closes.
                        objPostCreation.Dispose();
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_POST);
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Raises a request to delete the selected dashboard post instead of deleting it directly.
        /// The dashboard is not reloaded afterwards, so the row stays visible.
        /// </summary>
        private void nbiDeletePost_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcDashboard.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcDashboard.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                        // The title travels with the id to RaiseRequestForPostDeletion. A -1
                        // result shows sRetMsg with an information icon.
                        iRet = RaiseRequestForPostDeletion(Convert.ToInt32(dr[0]["POST_ID"].ToString()), dr[0]["POST_TITLE"].ToString(), ref sRetMsg);

                        if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                        MessageBox.Show(MsgManager.GetMessage("M_702"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Shows the details of the first selected dashboard post through ShowPostDetails. No
        /// result is checked and nothing is reloaded.
        /// </summary>
        private void rihlPostContent_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcDashboard.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcDashboard.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["POST_ID"].ToString() != string.Empty)
                    {
                        ShowPostDetails(Convert.ToInt32(dr[0]["POST_ID"].ToString()));
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Accepts the request in the first selected row of the requests grid. sSelectedTabName
        /// chooses the kind of request: the membership and handle-requests pages accept a
        /// membership for OBJECT_ID and REQUESTED_BY, and the deletion page accepts the deletion of
        /// OBJECT_ID. On any other page nothing happens, even when a valid row is selected.
        /// </summary>
        private void rihlAcceptRequest_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcRequests.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcRequests.FocusedView).GetDataRow(pRow[0]);

                    // Only REQUEST_ID is checked for blank. OBJECT_ID is converted without a check
                    // of its own, so a blank OBJECT_ID throws and lands in the catch.
                    if (dr[0]["REQUEST_ID"].ToString() != string.Empty)
                    {
                        if (sSelectedTabName == "xtpMembershipReq" || sSelectedTabName=="xtpHandleRequests")
                        {
                            // AcceptMembershipRequest takes the object id, the requesting login
                            // and the request id, in that order.
                            iRet = AcceptMembershipRequest(Convert.ToInt32(dr[0]["OBJECT_ID"].ToString()), dr[0]["REQUESTED_BY"].ToString(), Convert.ToInt32(dr[0]["REQUEST_ID"].ToString()), ref sRetMsg);

                            if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                           else 
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3457"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Outcome 0 tells the requester the membership was accepted. The
                                // membership list is then reloaded so the row leaves the grid.
                                SendMailOnAcceptRejectMembershipRequest(dr[0]["REQUESTED_BY"].ToString(), dr[0]["GROUP_NAME"].ToString(), 0);
                                DisplayMembershipRequest();
                            }
                        
                        }
                        else if (sSelectedTabName == "xtpDeletionReq")
                        {
                            // The deletion path sends no requester login, only the object id and
                            // the request id.
                            iRet = AcceptDeletionRequest(Convert.ToInt32(dr[0]["OBJECT_ID"].ToString()), Convert.ToInt32(dr[0]["REQUEST_ID"].ToString()), ref sRetMsg);

                            if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                           else 
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3457"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // The requester is told, with the post title and group, that the
                                // deletion was accepted; the deletion-request list is then
                                // reloaded.
                                SendMailOnAcceptRejectPostDeletionRequest(dr[0]["REQUESTED_BY"].ToString(), dr[0]["POST_TITLE"].ToString(), dr[0]["GROUP_NAME"].ToString(), 0);

                                DisplayPostDeletionRequest();
                            }
                        }
                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Rejects the selected request. The reject call with REQUEST_ID runs before the tab is
        /// checked, so it happens on every page. Only the follow-up mail and list reload depend on
        /// sSelectedTabName, and on a page not listed below neither of them runs.
        /// </summary>
        private void rihlRejectRequest_Click(object sender, EventArgs e)
        {
            DataRow[] dr = null;
            int iRet = -1;
            string sRetMsg = string.Empty;

            try
            {
                int[] pRow = ((ColumnView)this.gdcRequests.FocusedView).GetSelectedRows();
                if (pRow == null) return;

                if (pRow.Length > 0)
                {
                    dr = new DataRow[pRow.Length];
                    dr[0] = ((ColumnView)this.gdcRequests.FocusedView).GetDataRow(pRow[0]);

                    if (dr[0]["REQUEST_ID"].ToString() != string.Empty)
                    {
                            // RejectMembershipRequest receives only the request id, whichever
                            // request page is showing.
                            iRet = RejectMembershipRequest(Convert.ToInt32(dr[0]["REQUEST_ID"].ToString()), ref sRetMsg);

                            if (iRet == -1) MessageBox.Show(sRetMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3458"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                if (sSelectedTabName == "xtpMembershipReq" || sSelectedTabName=="xtpHandleRequests")
                                {
                                    // Outcome 1 marks a rejection for both mail helpers.
                                    // Membership mails carry the group name, and deletion mails
                                    // also carry the post title.
                                    SendMailOnAcceptRejectMembershipRequest(dr[0]["REQUESTED_BY"].ToString(), dr[0]["GROUP_NAME"].ToString(), 1);
                                    DisplayMembershipRequest();
                                }
                                else if (sSelectedTabName == "xtpDeletionReq")
                                {
                                    SendMailOnAcceptRejectPostDeletionRequest(dr[0]["REQUESTED_BY"].ToString(), dr[0]["POST_TITLE"].ToString(), dr[0]["GROUP_NAME"].ToString(), 1);
                                    DisplayPostDeletionRequest();
                                }
                            }

                    }
                }
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
            finally
            {
                dr = null;
            }

        }

        private void rihlShowUserDet_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the basic-details dialog for a post's creator when a dashboard row is
        /// double-clicked while the focused column is USER_NAME. The name column is what triggers
        /// the dialog, but the login passed to frmBasicDetails comes from CREATED_BY.
        /// </summary>
        private void bgvDashboard_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] dr = null;

            try
            {
                ColumnView view = (ColumnView)this.gdcDashboard.FocusedView;
                GridColumn colFocusedColumn = view.Columns["USER_NAME"];
                // A double-click with any other column focused does nothing.
                if (view.FocusedColumn == colFocusedColumn)
                {
                    int[] pRow = ((ColumnView)this.gdcDashboard.FocusedView).GetSelectedRows();
                    if (pRow == null) return;

                    if (pRow.Length > 0)
                    {
                        dr = new DataRow[pRow.Length];
                        dr[0] = ((ColumnView)this.gdcDashboard.FocusedView).GetDataRow(pRow[0]);

                        // A blank or DBNull creator skips the dialog.
                        if (dr[0]["CREATED_BY"].ToString() != string.Empty)
                        {
                            frmBasicDetails objBasic = new frmBasicDetails(ref oTools, dr[0]["CREATED_BY"].ToString());
                            objBasic.ShowDialog();

                            // The dialog is disposed explicitly after ShowDialog returns, as in
                            // the post editor handler.
                            objBasic.Dispose();
                            objBasic = null;
                        }
                    }
                }

            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
        }

        /// <summary>
        /// Same user-details behaviour as the dashboard double-click, but reading the home grid's
        /// focused view and first selected row.
        /// </summary>
        private void bgvHome_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] dr = null;

            try
            {
                ColumnView view = (ColumnView)this.gdcHome.FocusedView;
                GridColumn colFocusedColumn = view.Columns["USER_NAME"];
                if (view.FocusedColumn == colFocusedColumn)
                {
                    int[] pRow = ((ColumnView)this.gdcHome.FocusedView).GetSelectedRows();
                    if (pRow == null) return;

                    if (pRow.Length > 0)
                    {
                        dr = new DataRow[pRow.Length];
                        dr[0] = ((ColumnView)this.gdcHome.FocusedView).GetDataRow(pRow[0]);

                        // Rows without a CREATED_BY value open nothing.
                        if (dr[0]["CREATED_BY"].ToString() != string.Empty)
                        {
                            frmBasicDetails objBasic = new frmBasicDetails(ref oTools, dr[0]["CREATED_BY"].ToString());
                            objBasic.ShowDialog();
                            objBasic.Dispose();
                            objBasic = null;
                        }
                    }
                }

            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
        }

        /// <summary>
        /// Same user-details behaviour for the manage-posts grid, so moderators can view the author
        /// of a pending post.
        /// </summary>
        private void bgvManagePosts_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] dr = null;

            try
            {
                ColumnView view = (ColumnView)this.gdcManagePosts.FocusedView;
                GridColumn colFocusedColumn = view.Columns["USER_NAME"];
                if (view.FocusedColumn == colFocusedColumn)
                {
                    int[] pRow = ((ColumnView)this.gdcManagePosts.FocusedView).GetSelectedRows();
                    if (pRow == null) return;

                    if (pRow.Length > 0)
                    {
                        dr = new DataRow[pRow.Length];
                        dr[0] = ((ColumnView)this.gdcManagePosts.FocusedView).GetDataRow(pRow[0]);

                        // The dialog opens only when the row has a creator login.
                        if (dr[0]["CREATED_BY"].ToString() != string.Empty)
                        {
                            frmBasicDetails objBasic = new frmBasicDetails(ref oTools, dr[0]["CREATED_BY"].ToString());
                            objBasic.ShowDialog();
                            objBasic.Dispose();
                            objBasic = null;
                        }
                    }
                }

            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
        }
        #endregion
    }
}
