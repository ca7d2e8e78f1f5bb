/*
 * Drives a blog window in which each tab page shows a different list of posts or requests, loaded
 * from the database and bound to DevExpress grids. When a tab page is activated,
 * ActivateTabOperations records which tab it is, shows or hides the navigation bar groups for that
 * tab, checks permissions where needed, and calls the loader for that tab. Each loader builds a
 * SQL string for the current login and runs it through the shared Tools object. The results go
 * into a DataSet field and then to a grid. Loaders that share a grid replace each other's rows, so
 * the grid always shows whichever tab was loaded last.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.Skins;
using WSecurity;
using System.Security.Principal;
using DevExpress.XtraGrid.Drawing;
using WMsg;
using DevExpress.XtraTreeList.Nodes;
using System.Runtime.CompilerServices;
using FileManager;
using Utilities;

namespace MeltaVo
{
    public partial class frmBLOGMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared helper held for the life of the form: it supplies the connection (Native), the
        /// current LoginName, CompileSQL for quoted text, GetData for queries, ErrorLog and
        /// ApplicationName.
        /// </summary>
        private Tools oTools = null;
        private frmPostDetails oFPD = null;
        /// <summary>
        /// Created on the first permission check, in the My Post or Manage Discussion Groups case,
        /// and reused for every later check on this form.
        /// </summary>
        private CSecurity oCsecurity = null;
        /// <summary>
        /// Holds the result of the latest permission check only. It is reset to false at the start
        /// of each tab activation and before each new check.
        /// </summary>
        private bool bSecurity = false;
        /// <summary>
        /// Each of these DataSets holds the latest result of its own query. GetData fills it by
        /// ref, and the bound grid reads its first table's DefaultView.
        /// </summary>
        DataSet oDsModeratorPosts = new DataSet();
        DataSet oDsDiscussionGroups = new DataSet();
        DataSet oDsPostHome = new DataSet();
        DataSet oDsDashboardPosts = new DataSet();
        DataSet oDsMembershipRequest = new DataSet();
        DataSet oDsPostDelRequest = new DataSet();
        /// <summary>
        /// Name of the last tab page passed to ActivateTabOperations. It is recorded even when the
        /// name matches no case in the switch.
        /// </summary>
        string sSelectedTabName = string.Empty;
        /// <summary>
        /// Operation code of the last recognised tab page. A tab name with no case leaves the
        /// previous value in place.
        /// </summary>
        int iSelectedTabPage = 0;
     
        /// <summary>
        /// The Tools object comes from the caller; its permissions, login and connection serve
        /// every query and check below.
        /// </summary>
        public frmBLOGMain(ref Tools roTools)
        {
            // The designer-created controls must exist before any tab activation touches them, so
            // InitializeComponent runs first.
            InitializeComponent();
            oTools = roTools;
        }

        #region Tabs
        /// <summary>
        /// Dispatches on the tab page's Name string, so a renamed tab page in the designer silently
        /// falls through with no data loaded. Parent tabs (Dashboard, Moderator, Handle Requests)
        /// force their sub tab to a default page and load that page's data directly. Sub tab cases
        /// only adjust a few buttons and reload, and they keep the navigation groups their parent
        /// set up.
        /// </summary>
        private void ActivateTabOperations(XtraTabPage xtpSelectedTabpage)
        {
            string[] sSQL = new string[1];
            int iRowsAffected = -1;
            string sResult = string.Empty;
            BlogTools oBlogTools = new BlogTools(ref oTools);
            // Recorded before the switch, so the name is kept even for tab pages that have no
            // case.
            sSelectedTabName = xtpSelectedTabpage.Name;
            // Cleared so that a permission result from an earlier activation can't carry over into
            // this one.
            bSecurity = false;
            switch (xtpSelectedTabpage.Name)
            {
                case "xtpHome":
                    {
                        // Home shows the Add to Discussion Group link and hides Favorites. It
                        // loads the home posts first and then the dashboard object counts.
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_HOME;
                        nbgSearch.Visible = true;
                        nbgArchive.Visible = true;
                        nbgDiscussionGroups.Visible = true;
                        nbgManagePost.Visible = false;
                        nbgManageDG.Visible = false;
                        llblAddToDG.Visible = true;
                        nbgFavorites.Visible = false;
                        DisplayPostsforHome();
                        DisplayDashboardObjectsCount();
                        // The search group's client height is set per parent tab: 73 for Home and
                        // Dashboard, 44 for Moderator. Tabs that don't set it keep the last value.
                        nbgSearch.GroupClientHeight = 73;
                        break;
                    }
                case "xtpDashBoard":
                    {
                        iSelectedTabPage = (int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD;
                        nbgManageDG.Visible = false;
                        nbgSearch.Visible = true;
                        nbgArchive.Visible = true;
                        nbgDiscussionGroups.Visible = true;
                        nbgManagePost.Visible = false;
                        llblAddToDG.Visible = false;
                        nbgFavorites.Visible = true;
                        nbgFavorites.Expanded = false;
                        // Selecting the Public Posts sub tab here doesn't load its data in this
                        // call. The public posts are loaded directly on the next line, so the
                        // Dashboard opens on them.
                        xtbcDashboardSub.SelectedTabPage = xtpPublicPosts;
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_PUBLIC_POSTS);
                        nbgSearch.GroupClientHeight = 73;
                        break;
                    }
                // The dashboard sub tabs hide Accept and Reject Invitation, and only the
                // Invitations case shows them. Manage Post is shown only under My Post.
                case "xtpPublicPosts":
                    {
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_PUBLIC_POSTS;
                        nbgManagePost.Visible = false;
                        bgcAcceptInvitation.Visible = false;
                        bgcRejectInvitation.Visible = false;
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_PUBLIC_POSTS);
                        break;
                    }
                case "xtpPostsToUser":
                    {
                        iSelectedTabPage = (int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_POSTS_TO_USER;
                        nbgManagePost.Visible = false;
                        bgcAcceptInvitation.Visible = false;
                        bgcRejectInvitation.Visible = false;
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_POSTS_TO_USER);
                        break;
                    }
                // My Post is the only dashboard tab that runs permission checks. The New Post
                // right enables both New and Edit, and the Delete Post right enables Delete.
                case "xtpMyPost":
                    {
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_USER_POST;
                        nbgManagePost.Visible = true;
                        bgcAcceptInvitation.Visible = false;
                        bgcRejectInvitation.Visible = false;
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_POST);
                        // Reuses the security object if an earlier tab already created it. sResult
                        // receives a message from the check by ref and is not read afterwards.
                        oCsecurity = oCsecurity == null ? new CSecurity(ref oTools) : oCsecurity;
                        bSecurity = oCsecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.NUCLEUS_BLOG_MANAGER,-1,oTools.LoginName, CSecurity.SecurityAccess.NUCLEUS_BLOG_MANAGER_NEW_POST, ref sResult);
                        if (!bSecurity)
                        {
                            nbiNewPost.Enabled = false;
                            nbiEditPost.Enabled = false;
                        }
                        else
                        {
                            nbiNewPost.Enabled = true;
                            nbiEditPost.Enabled = true;
                        }
                        // Cleared so that the Delete Post result stands on its own and doesn't
                        // reflect the New Post check.
                        bSecurity = false;
                        oCsecurity = oCsecurity == null ? new CSecurity(ref oTools) : oCsecurity;
                        bSecurity = oCsecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.NUCLEUS_BLOG_MANAGER, -1, oTools.LoginName, CSecurity.SecurityAccess.NUCLEUS_BLOG_MANAGER_DELETE_POST, ref sResult);
                        if (!bSecurity)
                        {
                            nbiDeletePost.Enabled = false;
                        }
                        else
                        {
                            nbiDeletePost.Enabled = true;
                        }

                        oBlogTools = null;
                        break;
                    }
                case "xtpInvitations":
                    {
                        // Invitations is the only dashboard sub tab whose grid rows carry Accept
                        // and Reject columns, matching the buttons shown here.
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_MY_INVITATIONS;
                        nbgManagePost.Visible = false;
                        bgcAcceptInvitation.Visible = true;
                        bgcRejectInvitation.Visible = true;
                        DisplayPostsInDashboard((int)BLogEnumerators.DashBoardItems.DASHBOARD_USER_INVITATIONS);
                        break;
                    }
                case "xtpModerator":
                    {
                        // Both nested sub tab controls are reset, Moderator to Manage Post and
                        // Manage Post to Public Post. Public posts are then loaded with true.
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR;
                        nbgManageDG.Visible = false;
                        nbgSearch.Visible = true;
                        nbgArchive.Visible = true;
                        nbgDiscussionGroups.Visible = true;
                        nbgManagePost.Visible = false;
                        xtbcModeratorSub.SelectedTabPage = xtpManagePost;
                        xtbcManagePostSub.SelectedTabPage = xtpModeratorPublicPost;
                        llblAddToDG.Visible = false;
                        nbgFavorites.Visible = false;
                        DisplayPostsforModerator(true);
                        nbgSearch.GroupClientHeight = 44;
                        break;
                    }
                case "xtpManagePost":
                    {
                        // Re-selects the Public Post sub tab each time Manage Post is activated,
                        // then loads public posts.
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR_MANAGE_POST;
                        nbgManageDG.Visible = false;
                        nbgSearch.Visible = true;
                        nbgArchive.Visible = true;
                        nbgDiscussionGroups.Visible = true;
                        nbgManagePost.Visible = false;
                        xtbcManagePostSub.SelectedTabPage = xtpModeratorPublicPost;
                        DisplayPostsforModerator(true);
                        break;
                    }
                case "xtpModeratorPublicPost":
                    {
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR_MANAGE_PUBLIC_POST;
                        // The flag passed to DisplayPostsforModerator picks the list: true for
                        // public posts, false for group posts.
                        DisplayPostsforModerator(true);
                        break;
                    }
                case "xtpModeratorGroupPost":
                    {
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR_MANAGE_GROUP_POST;
                        DisplayPostsforModerator(false);
                        break;
                    }
                case "xtpManageDG":
                    {
                        {
                            // Manage Discussion Groups shows only its own navigation group. It
                            // hides Search, Archive, Discussion Groups and Manage Post.
                            iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MANAGE_DG;
                            nbgManageDG.Visible = true;
                            nbgSearch.Visible = false;
                            nbgArchive.Visible = false;
                            nbgDiscussionGroups.Visible = false;
                            nbgManagePost.Visible = false;
                            llblAddToDG.Visible = false;
                            bSecurity = false;
                            oCsecurity = oCsecurity == null ? new CSecurity(ref oTools) : oCsecurity;
                            // The Blog Manage right, not the New Post right, decides here whether
                            // the New and Edit post items are enabled. Because these are the same
                            // items My Post sets, whichever tab ran last decides their state.
                            bSecurity = oCsecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.NUCLEUS_BLOG_MANAGER, -1, oTools.LoginName, CSecurity.SecurityAccess.NUCLEUS_BLOG_MANAGER_BLOG_MANAGE, ref sResult);
                            if (!bSecurity)
                            {
                                nbiNewPost.Enabled = false;
                                nbiEditPost.Enabled = false;
                            }
                            else
                            {
                                nbiNewPost.Enabled = true;
                                nbiEditPost.Enabled = true;
                            }
                            FillDiscussionGroups();
                            break;
                        }
                    }
                case "xtpHandleRequests":
                    {
                        // Handle Requests always opens on Membership Requests and hides Archive
                        // and Discussion Groups, but it keeps Search.
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_HANDLE_REQUESTS;
                        nbgManageDG.Visible = false;
                        nbgSearch.Visible = true;
                        nbgArchive.Visible = false;
                        nbgDiscussionGroups.Visible = false;
                        nbgManagePost.Visible = false;
                        xtbcHandeReqSub.SelectedTabPage = xtpMembershipReq;
                        // The grid is cleared first because the membership loader leaves the grid
                        // untouched when its query fails or returns no table. Without this,
                        // deletion requests from a previous visit would stay on screen.
                        gdcRequests.DataSource = null;
                        DisplayMembershipRequest();
                        break;
                    }
                case "xtpMembershipReq":
                    {
                        iSelectedTabPage = (int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MEMBERSHIP_REQUESTS;
                        // Membership and deletion requests share the gdcRequests grid. Switching
                        // between these sub tabs replaces the rows rather than keeping both lists.
                        DisplayMembershipRequest();
                        break;
                    }
                case "xtpDeletionReq":
                    {
                        iSelectedTabPage =(int)NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DELETION_REQUESTS;
                        DisplayPostDeletionRequest();
                        break;
                    }
            }
            oBlogTools = null;
        }
        #endregion Tabs

	    #region Ratings
        /// <summary>
        ///  Displays the Overall Rating
        /// </summary>
        private void DisplayOverallRating(int iPostId)
        {
            // Rating lines for one post, one row per rating group and criterion, each holding the
            // average of the users' values. It binds the same view to the post's rating grid and
            // to the dashboard rating grid. Failures are kept only in the local sErr and are
            // neither shown nor logged.
            string[] sSQL = new string[1];
            int iRowsAffected = -1;
            string sErr = string.Empty;
            DataSet oDs = new DataSet();
            try
            {
                // Example: three users rate one criterion 4, 5 and 3, so SUM is 12, COUNT is 3,
                // and RATING_SUM is 4. The CASE turns a zero count into a divisor of 1. The inner
                // joins drop any rating whose group or criterion id has no matching name row.
                sSQL[0] ="*,SELECT GROUP_NAME,CRITERIA_NAME,RATING_SUM FROM " + 
                                "(SELECT rating_group_id,rating_criteria_id,SUM(RATING_VALUE)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END AS RATING_SUM FROM BLOG_POST_RATING R " + 
                                "WHERE  R.POST_ID=" + iPostId + " GROUP BY RATING_GROUP_ID,RATING_CRITERIA_ID) A " +
                                "INNER JOIN BLOG_RATING_CRITERIAS C ON A.RATING_CRITERIA_ID=C.CRITERIA_ID " +
                                "INNER JOIN BLOG_RATING_CRITERIA_GROUPS G ON A.RATING_GROUP_ID=G.GROUP_ID ";
                iRowsAffected = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);
                // GetData returns -1 on failure. On any other value the DataSet is still checked
                // for a table before binding.
                if (iRowsAffected != -1)
                {
                    if (oDs != null && oDs.Tables.Count > 0)
                    {
                        // Both grids read the same DefaultView, so a sort or filter applied
                        // through that view shows up in both.
                        gdcRating.DataSource = oDs.Tables[0].DefaultView;
                        gvRating.ExpandAllGroups();
                        gdcRatingDashboard.DataSource = oDs.Tables[0].DefaultView;
                        gvRatingDashboard.ExpandAllGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
            finally
            {
                sSQL = null;
            }
        }
        #endregion Ratings

        #region Data

        #region Moderator
        /// <see cref="DisplayPostDeletionRequest()"/>
        private void DisplayPostDeletionRequest()
        {
            string[] sSQL = new string[1];
            int iRowsAffected = -1;
            string sErr = string.Empty;
           
            try
            {
                // Open post deletion requests addressed to the current login. The left join to
                // BLOG_POST_DETAILS matches only requests whose object type is POST, and the group
                // name is reached through the post. Doubled single quotes put literal quotes
                // around the user and post names in the REQUEST sentence. ACCEPT and REJECT are
                // constant text columns on every row.
                sSQL[0] = "*,SELECT REQUEST_ID,OBJECT_ID,OBJECT_TYPE,REQUESTED_BY,REQUESTED_ON,P.POST_TITLE,USER_NAME AS REQ_BY_USER,IMAGE_FILE_ID,G.GROUP_NAME,REQUEST_COMMENTS, " +
                                                " 'User ''' + USER_NAME + ''' has raised a request to delete the post ''' + P.POST_TITLE + '''' AS REQUEST," +
                                                "'Accept' as ACCEPT,'Reject' as REJECT " +
                                                "FROM BLOG_REQUEST_DETAILS R LEFT JOIN BLOG_POST_DETAILS P ON (R.OBJECT_ID=P.POST_ID AND R.OBJECT_TYPE=" + (int)BLogEnumerators.RequestObjects.POST + ") " +
                                                "LEFT JOIN BLOG_DISCUSSION_GROUP G ON P.DISCUSSION_GROUP_ID=G.GROUP_ID " +
                                                "LEFT JOIN USER_MSTR U ON R.REQUESTED_BY=U.LOGIN_NAME WHERE " +
                                                " REQUEST_STATUS=" + (int)BLogEnumerators.RequestStatus.Open +
                                                " AND REQUEST_TYPE=" + (int)BLogEnumerators.RequestOperations.Post_Deletion_Requests +
                                                " AND REQUESTED_TO='" + oTools.CompileSQL(oTools.LoginName) + "'";
                iRowsAffected = oTools.GetData(oTools.Native, sSQL, ref oDsPostDelRequest, ref sErr);
                if (iRowsAffected != -1)
                {
                    if (oDsPostDelRequest != null && oDsPostDelRequest.Tables.Count > 0)
                    {
                        // FillImages gets the DataSet by ref before binding, so whatever it adds
                        // to the rows is already in place when the grid first reads the view.
                        FillImages(ref oDsPostDelRequest, ref sErr);
                        gdcRequests.DataSource = oDsPostDelRequest.Tables[0].DefaultView;
                        // Rows are grouped in the banded view, and all groups are expanded after
                        // each load so that every request is visible.
                        bgvRequests.ExpandAllGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text stays in sErr only. Unlike the dashboard loader, this method
                // shows no message and writes no log.
                sErr = ex.Message;
            }
            finally
            {
                sSQL = null;
            }
        }

        #endregion Moderator

        #region DHTMLX/Dashboard

        /// <see cref="DisplayMembershipRequest()"/>
        private void DisplayMembershipRequest()
        {
            string[] sSQL = new string[1];
            int iRowsAffected = -1;
            string sErr = string.Empty;
           
            try
            {
                // Same structure as the deletion request query, but for open membership or follow
                // requests on discussion groups. The left join to BLOG_DISCUSSION_GROUP matches
                // only requests whose object type is BLOG. The REQUEST sentence quotes the group
                // name.
                sSQL[0] = "*,SELECT REQUEST_ID,OBJECT_ID,OBJECT_TYPE,REQUESTED_BY,REQUESTED_ON,USER_NAME AS REQ_BY_USER,IMAGE_FILE_ID,GROUP_NAME, " +
                                                " 'Please add me as a member to the category '''+ GROUP_NAME + '''' AS REQUEST," + 
                                                "'Accept' as ACCEPT,'Reject' as REJECT " + 
                                                "FROM BLOG_REQUEST_DETAILS R LEFT JOIN BLOG_DISCUSSION_GROUP D ON (R.OBJECT_ID=D.GROUP_ID AND R.OBJECT_TYPE=" + (int)BLogEnumerators.RequestObjects.BLOG + ") " +
                                                "LEFT JOIN USER_MSTR U ON R.REQUESTED_BY=U.LOGIN_NAME WHERE " +
                                                 " REQUEST_STATUS=" + (int)BLogEnumerators.RequestStatus.Open + 
                                                " AND REQUEST_TYPE=" + (int)BLogEnumerators.RequestOperations.Membership_Or_Follow_Requests + 
                                                " AND REQUESTED_TO='" + oTools.CompileSQL(oTools.LoginName) + "'";
                // Writes into oDsMembershipRequest, a different DataSet from the deletion
                // requests, but the result is bound to the same gdcRequests grid.
                iRowsAffected = oTools.GetData(oTools.Native, sSQL, ref oDsMembershipRequest, ref sErr);
                if (iRowsAffected != -1)
                {
                    if (oDsMembershipRequest != null && oDsMembershipRequest.Tables.Count > 0)
                    {
                        FillImages(ref oDsMembershipRequest, ref sErr);
                        gdcRequests.DataSource = oDsMembershipRequest.Tables[0].DefaultView;
                        bgvRequests.ExpandAllGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are stored in sErr only. The grid keeps whatever rows it had, and the
                // Handle Requests case clears it beforehand for that reason.
                sErr = ex.Message;
            }
            finally
            {
                sSQL = null;
            }
        }

        /// <see cref="DisplayPostsInDashboard(int)"/>
        private void DisplayPostsInDashboard(int iDashBoardItems)
        {
            // Loads one of four post lists into the dashboard grid, binds a copy to the archive
            // grid, then refreshes the discussion groups, favorites and sort order from the
            // result. All four queries return the same set of columns, so the grid layout works
            // for every list.
            string[] sSQL = new string[2];
            int iRowsAffected = -1;
            string sErr = string.Empty;          
            
            try
            {
                
                // Only the four DashBoardItems values tested below build a query. Any other value
                // leaves sSQL[0] null when it reaches GetData, so callers pass one of these
                // four.
                if((BLogEnumerators.DashBoardItems)iDashBoardItems == BLogEnumerators.DashBoardItems.DASHBOARD_PUBLIC_POSTS)
                    sSQL[0] = "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR," +
                                                "'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, " +
                                                "CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,YEAR(CREATED_ON) AS CREATED_YEAR, " +
                                                "DATENAME(month, CREATED_ON) AS CREATED_MONTH,'Click the post to View the details' as VIEW_OPTIONS, " +
                                                " 'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT," +
                                                "'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT, " +
                                                "'Overall Rating: ' + CONVERT(VARCHAR,(select ROUND(Convert(float,sum(RATING_SUM))/ CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                                "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A)) AS OVERALL_RATING," + 
                                                " (SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1) AS FOLLOWERS_COUNT_VALUE,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID) AS COMMENT_COUNT_VALUE, " + 
                                                "(SELECT ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                                "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A) AS OVERALL_RATING_VALUE " +
                                                "FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP " +
                                                " DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE POST_TYPE=" + (int)BLogEnumerators.PostType.NORMAL + 
                                                " AND POST_STATUS=" + (int)BLogEnumerators.PostStatus.ACTIVE + 
                                                " ORDER BY CREATED_ON DESC";
                else if ((BLogEnumerators.DashBoardItems)iDashBoardItems == BLogEnumerators.DashBoardItems.DASHBOARD_POSTS_TO_USER)
                    sSQL[0] = "*,SELECT PD.POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR," +
                                                "'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, " +
                                                "CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,YEAR(CREATED_ON) AS CREATED_YEAR, " +
                                                "DATENAME(month, CREATED_ON) AS CREATED_MONTH,'Click the post to View the details' as VIEW_OPTIONS, " +
                                                "'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT," +
                                                "'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT, " +
                                                "'Overall Rating: ' + CONVERT(VARCHAR,(select ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                                "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A)) AS OVERALL_RATING," + 
                                                " (SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1) AS FOLLOWERS_COUNT_VALUE,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID) AS COMMENT_COUNT_VALUE, " +  
                                                "(SELECT ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                                "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A) AS OVERALL_RATING_VALUE " +
                                                "FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP " +
                                                " DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" +
                                                " INNER JOIN BLOG_POST_RECEIPIENTS BR ON (PD.POST_ID=BR.POST_ID AND BR.LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_RCVD_STATUS=" + (int)BLogEnumerators.PostReceivingStatus.ACTIVE + ")" +
                                                " WHERE POST_TYPE=" + (int)BLogEnumerators.PostType.POST_TO_USER +
                                                " AND POST_STATUS=" + (int)BLogEnumerators.PostStatus.ACTIVE +
                                                " ORDER BY CREATED_ON DESC";
                else if ((BLogEnumerators.DashBoardItems)iDashBoardItems == BLogEnumerators.DashBoardItems.DASHBOARD_USER_POST)
                    sSQL[0] = "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR," +
                                                "'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, " +
                                                "CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,YEAR(CREATED_ON) AS CREATED_YEAR, " +
                                                "DATENAME(month, CREATED_ON) AS CREATED_MONTH,'Double click the post to View the details' as VIEW_OPTIONS, " +
                                                "'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT," +
                                                "'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT, " +
                                                "'Overall Rating: ' + CONVERT(VARCHAR,(select ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                                "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A)) AS OVERALL_RATING," + 
                                                " (SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1) AS FOLLOWERS_COUNT_VALUE,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID) AS COMMENT_COUNT_VALUE, " + 
                                                "(SELECT ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                                "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A) AS OVERALL_RATING_VALUE " +
                                                "FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP " +
                                                " DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" + 
                                                " WHERE CREATED_BY='" + oTools.CompileSQL(oTools.LoginName) + "'" +                                                
                                                " ORDER BY CREATED_ON DESC";
                else if ((BLogEnumerators.DashBoardItems)iDashBoardItems == BLogEnumerators.DashBoardItems.DASHBOARD_USER_INVITATIONS)
                    sSQL[0] = "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR," +
                                               "'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, " +
                                               "CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,YEAR(CREATED_ON) AS CREATED_YEAR, " +
                                               "DATENAME(month, CREATED_ON) AS CREATED_MONTH,'Accept' as ACCEPT,'Reject' as REJECT,'' as VIEW_OPTIONS, " +
                                               "'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT," +
                                               "'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT, " +
                                               "'Overall Rating: ' + CONVERT(VARCHAR,(select ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                               "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A)) AS OVERALL_RATING," + 
                                               " (SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1) AS FOLLOWERS_COUNT_VALUE,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID) AS COMMENT_COUNT_VALUE, " + 
                                               "(SELECT ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
                                               "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A) AS OVERALL_RATING_VALUE " +
                                               "FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP " +
                                               " DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" +
                                               " WHERE POST_TYPE=" + (int)BLogEnumerators.PostType.POST_TO_USER + 
                                               " AND POST_STATUS=" + (int)BLogEnumerators.PostStatus.ACTIVE +
                                               " AND POST_ID IN (SELECT POST_ID FROM BLOG_POST_RECEIPIENTS WHERE USER_TYPE=" + (int)BLogEnumerators.UserType.Individual + 
                                               " AND POST_RCVD_STATUS=" + (int)BLogEnumerators.PostReceivingStatus.SUSPENDED + 
                                               " AND LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "')" +
                                               " ORDER BY CREATED_ON DESC";
                // Fills the shared oDsDashboardPosts field. The later steps (archive, discussion
                // groups, favorites) all read from the rows loaded here.
                iRowsAffected = oTools.GetData(oTools.Native, sSQL, ref oDsDashboardPosts, ref sErr);
                if (iRowsAffected != -1)
                {
                    if (oDsDashboardPosts != null && oDsDashboardPosts.Tables.Count > 0)
                    {
                        FillImages(ref oDsDashboardPosts, ref sErr);
                        // The dashboard grid is bound to the first table's DefaultView. Grouped
                        // rows are then expanded so that every post is shown without the user
                        // opening groups.
                        gdcDashboard.DataSource = oDsDashboardPosts.Tables[0].DefaultView;
                        bgvDashboard.ExpandAllGroups();
                        DataSet oDs = new DataSet();
                        // Merge copies the rows into a separate DataSet. The archive grid then has
                        // its own table and DefaultView, and sorting or filtering it doesn't
                        // change the dashboard view.
                        oDs.Merge(oDsDashboardPosts);
                        gdcArchive.DataSource = oDs.Tables[0].DefaultView;
                        oDs = null;
                        // These steps run only after both grids are bound, in this order:
                        // discussion groups built from the loaded posts, then favorites, then
                        // SortRecords.
                        FillDiscussionGroupsForEachPage(oDsDashboardPosts);
                        FillFavoritePosts();
                        SortRecords(-1);
                    }
                }
                // GetData's failure result becomes an exception that carries its error text, so a
                // failed query reaches the same message and log path as a thrown error.
                if (iRowsAffected == -1)
                    throw new Exception(sErr);
            }
            catch (Exception ex)
            {
                // A failure here leaves the dashboard, archive and favorites data as they were,
                // and is shown and logged.
                sErr = ex.Message;
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Logging sits in its own try so that a failure while writing the log can't escape
                // the handler after the message has been shown.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "MeltaVo"); }
                catch { }
            }
            finally
            {
                sSQL = null;
            }
        }
        #endregion DHTMLX/Dashboard

        #endregion Data
    }
}
