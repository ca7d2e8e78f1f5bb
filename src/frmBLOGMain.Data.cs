#region Declarations

using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Utilities;
using FileManager;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
#endregion

namespace MeltaVo
{
    /// <summary>
    /// A class to define the main representation of the data, a form. This is the main Form of the application.
    /// <para>Consists of the following major functional areas.</para><br/>
    /// - Dashboard HomePage - Displays the count of posts for each layout.<br/>
    /// - MyPosts layout. - Displays the posts which has been created by the current login user.<br/>
    /// - Invitations layout. - Displays the posts that has been sent to the current login user.<br/>
    /// - PostsToUsers layout - Displays the posts that has been sent only to the current login user.<br/>
    /// - PublicPosts layout - Displays the posts that belongs to the categories that the current login user subscribed to.<br/>
    /// - ModeratorPublicPost layout - Displays the public posts that needs to be approved by the moderator.<br/>
    /// - ModeratorGroupPost layout - Displays the private posts that needs to be approved by the moderator.<br/>
    /// - MembershipRequest layout - Displays the list of membership requests for the category the current login user moderates.<br/>
    /// - User Preference layout - Displays the layout for the collection of preferences of the login user.<br/>
    /// <para>Major Declarations</para><br/>
    /// None.<br/>
    /// </summary>
    // Class extending the base class of Form.
    public partial class frmBLOGMain :System.Windows.Forms.Form 
    {
        #region FillFavoritePosts
        private void FillFavoritePosts()
        {
            string[] strSQLQueryArray = new string[1];
            int iReturn = -1;
            string sErr = string.Empty;
            DataSet oDsFavorites = new DataSet();
            try
            {
                // This is two halves joined by UNION ALL. The first gives approved public posts
                // (POST_TYPE=0) that this login marked as favourite. The second gives approved
                // private posts (POST_TYPE=1) marked as favourite whose invitation this login has
                // accepted (POST_RCVD_STATUS=1). The halves differ in POST_TYPE, so no post comes
                // from both. Their column lists must stay identical in count and order.
                strSQLQueryArray[0] = "*,SELECT PD.POST_ID,POST_TITLE,POST_CONTENT,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME ,YEAR(CREATED_ON) AS CREATED_YEAR,DATENAME(month, CREATED_ON) AS CREATED_MONTH,'' as VIEW_OPTIONS, 'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT,'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME INNER JOIN BLOG_USER_POST_SETTINGS BP ON (PD.POST_ID=BP.POST_ID AND BP.LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "' AND FAVORITE=1) WHERE POST_TYPE=0 AND POST_STATUS=1 UNION ALL SELECT PD.POST_ID,POST_TITLE,POST_CONTENT,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME ,YEAR(CREATED_ON) AS CREATED_YEAR,DATENAME(month, CREATED_ON) AS CREATED_MONTH,'' as VIEW_OPTIONS, 'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT,'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME INNER JOIN BLOG_POST_RECEIPIENTS BR ON (PD.POST_ID=BR.POST_ID AND BR.LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_RCVD_STATUS=1) INNER JOIN BLOG_USER_POST_SETTINGS BP ON (PD.POST_ID=BP.POST_ID AND BP.LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "' AND FAVORITE=1) WHERE POST_TYPE=1 AND POST_STATUS=1";

                iReturn = oTools.GetData(oTools.Native, strSQLQueryArray, ref oDsFavorites, ref sErr);
                // Only a return of -1 counts as failure. Any exception is caught, and the grid
                // keeps its previous data.
                if (iReturn != -1)
                {
                    if (oDsFavorites != null)
                    {
                        if (oDsFavorites.Tables.Count > 0)
                        {
                            gdcFavorites.DataSource = oDsFavorites.Tables[0].DefaultView;
                            gdvFavorites.ExpandAllGroups();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                strSQLQueryArray = null;
            }
        }
        #endregion

        #region DisplayPostsforModerator
        private void DisplayPostsforModerator(bool blnPublic)
        {
            string[] strSQLQueryArray = new string[1];
            int iReturn = -1;
            string sErr = string.Empty;
            try
            {
                // This fetches only pending posts (POST_STATUS=0) in groups whose MODERATOR is
                // this login. The result is kept in the field oDsModeratorPosts because
                // SearchRecords filters that DataSet.
                if (blnPublic)
                    // Grab all the posts which needs moderator approval. POST_TYPE is a column with value 0 - public, 1-allotedusers
                    //POST_STATUS is a column with value 0 - awaitingmoderatorresponse 1-approvedbymoderator
                    strSQLQueryArray[0] = "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR,'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,PD.SEND_MAIL,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,'Accept' as ACCEPT,'Reject' as REJECT ,YEAR(CREATED_ON) AS CREATED_YEAR,DATENAME(month, CREATED_ON) AS CREATED_MONTH FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE POST_TYPE=0 AND POST_STATUS=0 AND DISCUSSION_GROUP_ID IN (SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP WHERE MODERATOR='" + oTools.CompileSQL(oTools.LoginName) + "') ORDER BY CREATED_ON DESC";
                else
                    strSQLQueryArray[0] = "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR,'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,PD.SEND_MAIL,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,'Accept' as ACCEPT,'Reject' as REJECT ,YEAR(CREATED_ON) AS CREATED_YEAR,DATENAME(month, CREATED_ON) AS CREATED_MONTH FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE POST_TYPE=1 AND POST_STATUS=0 AND DISCUSSION_GROUP_ID IN (SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP WHERE MODERATOR='" + oTools.CompileSQL(oTools.LoginName) + "') ORDER BY CREATED_ON DESC";

                iReturn = oTools.GetData(oTools.Native, strSQLQueryArray, ref oDsModeratorPosts, ref sErr);
                if (iReturn != -1)
                {
                    if (oDsModeratorPosts != null)
                    {
                        if (oDsModeratorPosts.Tables.Count > 0)
                        {
                            // Images are loaded before binding, so the rows already carry their
                            // bytes when the grid first draws them.
                            FillImages(ref oDsModeratorPosts, ref sErr);
                            // Grab the records only if they exists.
                            gdcManagePosts.DataSource = oDsModeratorPosts.Tables[0].DefaultView;
                            bgvManagePosts.ExpandAllGroups();
							//Populating the Archive tab with the same posts
							DataSet oDsArchive = new DataSet(); 
							// The copy keeps the Archive grid apart from the RowFilter that
							// SearchRecords sets on oDsModeratorPosts.
							oDsArchive.Merge(oDsModeratorPosts);
							gdcArchive.DataSource = oDsArchive.Tables[0].DefaultView;
							oDsArchive = null;

							FillDiscussionGroupsForEachPage(oDsModeratorPosts);
						}
                    }
                }
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                strSQLQueryArray = null;
            }
        }
        #endregion

        #region DisplayPostsforHome
        private void DisplayPostsforHome()
        {
            string[] strSQLQueryArray = new string[1];
            int iReturn = -1;
            string sErr = string.Empty;
            try
            {
                // Only approved posts (POST_STATUS=1) of both types are listed. The rating is an
                // average of averages: ratings are averaged first per rating group and criterion,
                // then those averages are averaged and rounded to one place. If criterion A is
                // rated 4 and 2 (average 3) and criterion B is rated 5 (average 5), the result is
                // (3+5)/2 = 4.0, not the plain mean of 3.67. The text columns such as "Followers:
                // 10" sort as strings, so they come before "Followers: 9". The _VALUE columns hold
                // the same numbers without the label, so they sort as numbers.
                strSQLQueryArray[0] = "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR,'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,'Subscribe' as SUBSCRIBE_POST,YEAR(CREATED_ON) AS CREATED_YEAR,DATENAME(month, CREATED_ON) AS CREATED_MONTH, 'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT,'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT, 'Overall Rating: ' + CONVERT(VARCHAR,(select ROUND(Convert(float,sum(RATING_SUM))/Count(*),1) from (select sum(rating_value)/count(LOGIN_NAME) as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A)) AS OVERALL_RATING, (SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1) AS FOLLOWERS_COUNT_VALUE,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID) AS COMMENT_COUNT_VALUE, (SELECT ROUND(Convert(float,sum(RATING_SUM))/Count(*),1) from (select sum(rating_value)/count(LOGIN_NAME) as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A) AS OVERALL_RATING_VALUE FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE  POST_STATUS=1 ";
                iReturn = oTools.GetData(oTools.Native, strSQLQueryArray, ref oDsPostHome, ref sErr);
                if (iReturn != -1)
                {
                    if (oDsPostHome != null)
                    {
                        if (oDsPostHome.Tables.Count > 0)
                        {
                            FillImages(ref oDsPostHome, ref sErr);
                            // Grab the records only if they exists.
                            gdcHome.DataSource = oDsPostHome.Tables[0].DefaultView;
                            bgvHome.ExpandAllGroups();

                            //Populating the Archive tab with the posts the moderator has approved
                            DataSet oDsArchive = new DataSet(); 
						    // Merge copies the rows into a separate DataSet, which gives the
						    // Archive grid its own DataView. A search RowFilter set on oDsPostHome
						    // therefore does not narrow the Archive grid. Setting the local to
						    // null only drops this reference, because the grid keeps the table
						    // through its view.
						    oDsArchive.Merge(oDsPostHome);
						    gdcArchive.DataSource = oDsArchive.Tables[0].DefaultView;
						    oDsArchive = null;

						    // DisplayPostsforModerator fills gdcArchive too, so the Archive tab
						    // shows whichever of the two methods ran last.
						    FillDiscussionGroupsForEachPage(oDsPostHome);
                            SortRecords(-1);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                strSQLQueryArray = null;
            }
        }

		/// <summary>
		/// FillDiscussionGroupsForEachPage(DataSet oDsPostDetails)
		/// This function fills the discussion groups for each page of blog.
		/// </summary>
		/// <param name="oDsPostDetails">DataSet containing all the blog details for blogs belonging to this page</param>
		private void FillDiscussionGroupsForEachPage(DataSet oDsPostDetails)
		{
			// This builds one tree row per distinct DISCUSSION_GROUP_ID, labelled with that
			// group's post count. Posts in groups 5, 5 and 7 give "Name (2)" for group 5 and "Name
			// (1)" for group 7.
			string sErr = string.Empty ;
			DataSet oDsGroups = new DataSet();
			DataRow [] drGroupArr = null;
            DataRow[] drGrpPostArr = null; 

			try
			{
				#region Build the layout of the Tree List View
				//Building the layout of the Tree list view
				oDsGroups.Tables.Add();
				oDsGroups.Tables[0].Columns.Add("GROUP_ID",typeof(int));
				oDsGroups.Tables[0].Columns.Add("GROUP_NAME");
				oDsGroups.Tables[0].Columns.Add("GROUP_COUNT",typeof(int));
				oDsGroups.Tables[0].Columns.Add("GROUP_NAME_DESCR");
				oDsGroups.Tables[0].Columns.Add("PARENT_GROUP_ID");
				#endregion

				// When oDsPostDetails is null or has no table, the tree and llblAddToDG keep their
				// previous state.
				if(oDsPostDetails != null)
				{
					if(oDsPostDetails.Tables.Count > 0)
					{
						foreach(DataRow drRec in oDsPostDetails.Tables[0].Rows)
						{
							// A group already added is skipped, so each group id appears only once
							// however many posts it has.
							drGroupArr = oDsGroups.Tables[0].Select("GROUP_ID=" + drRec["DISCUSSION_GROUP_ID"].ToString() );
							if(drGroupArr.Length == 0)
							{
                                // This counts only the posts passed in, so the numbers match the
                                // list the caller has just bound, not the whole table.
                                drGrpPostArr = oDsPostDetails.Tables[0].Select("DISCUSSION_GROUP_ID=" + drRec["DISCUSSION_GROUP_ID"].ToString());
                                DataRow drOptRow = oDsGroups.Tables[0].NewRow();
								drOptRow["GROUP_ID"] = drRec["DISCUSSION_GROUP_ID"];
								drOptRow["GROUP_NAME"] = drRec["GROUP_NAME"];
								drOptRow["GROUP_NAME_DESCR"] = drRec["GROUP_NAME"] + " (" + drGrpPostArr.Length.ToString() + ")";
                                drOptRow["GROUP_COUNT"] = drGrpPostArr.Length;
								drOptRow["PARENT_GROUP_ID"] = drRec["PARENT_GROUP_ID"];
								oDsGroups.Tables[0].Rows.Add(drOptRow);
								oDsGroups.Tables[0].AcceptChanges();
							}
							drGroupArr = null; 
                            drGrpPostArr = null;
						}

						xtlDiscussionGroupCount.KeyFieldName="GROUP_Id";
						xtlDiscussionGroupCount.DataSource = oDsGroups.Tables[0].DefaultView;

						//Check for any Discussion Groups and Load the FocusedNode of the DiscussionGroups treelist
						if(xtlDiscussionGroupCount.Nodes.Count == 0)
							llblAddToDG.Enabled = false;
						else
						{
							// Focus moves to the first node. Adding to a group stays disabled
							// while the tree is empty.
							xtlDiscussionGroupCount.FocusedNode = xtlDiscussionGroupCount.Nodes.FirstNode;
							llblAddToDG.Enabled = true;
						}
					}
				}
			}
			catch( Exception Ex)
			{
				sErr = Ex.Message;
			}
			finally
			{
				drGroupArr = null;
                drGrpPostArr = null; 
				// Nulling only drops the local; the tree list still holds the table through its
				// DefaultView.
				oDsGroups = null;
			}
		}
        #endregion

		#region SetImages
		/// <summary>
		/// FillImages(ref DataSet oDsPosts,ref string sErr)
		/// This function fetches the images for the posts listed
		/// </summary>
		/// <param name="oDsPosts">Reference variable holding the DataSet for the posts</param>
		/// <param name="sErr">Reference string containing any error occurring while fetching the images</param>
		private void FillImages(ref DataSet oDsPosts, ref string sErr)
		{
			int		iFileID				= -1;
			string	sFileName			= string.Empty;
			//Class used for the File Management
			FileManager.FileManager oFileManager = new FileManager.FileManager(ref oTools);
			//FileStreams and byte array
			FileStream oFileStream = null;
			byte[] baFileContent	= null;

			try
			{
				// The column is added only once, so running this again on the same DataSet during
				// a refresh does not throw for a duplicate column.
				if(!oDsPosts.Tables[0].Columns.Contains("IMAGE"))
					oDsPosts.Tables[0].Columns.Add("IMAGE",typeof(System.Byte[]));

				foreach(DataRow dRow in oDsPosts.Tables[0].Rows)
				{
                    // Rows with a blank or null IMAGE_FILE_ID are skipped and keep a null IMAGE.
                    if (!dRow["IMAGE_FILE_ID"].ToString().Trim().Equals(string.Empty))
                    {
                        // A non-numeric id throws here. The catch then ends the loop, so later
                        // rows get no image while earlier rows keep theirs.
                        iFileID = Convert.ToInt32(dRow["IMAGE_FILE_ID"].ToString());
                        // The cached file is named <LocalUserAppDataPath>\Cache\BLOG_<id>, for
                        // example BLOG_42. Once that file exists it is reused and not fetched from
                        // the server again.
                        sFileName = oTools.LocalUserAppDataPath + "\\Cache\\BLOG_" + dRow["IMAGE_FILE_ID"].ToString();

                        //If the file is not available in cache a copy should be brought into the cache folder
                        if (!File.Exists(sFileName))
                        {
                            //Copy the file from the remote server
                            oFileManager.Copy(iFileID, sFileName, ref sErr);
                        }
                        // This is checked again because the copy can fail and report only through
                        // sErr. In that case the row is left without an image.
                        if (File.Exists(sFileName))
                        {
                            //Open the file for reading
                            oFileStream = new FileStream(sFileName, FileMode.OpenOrCreate, FileAccess.Read);
                            //Declare byte array and get the stream length for the streaming process
                            baFileContent = new Byte[oFileStream.Length];
                            //Stream the file
                            oFileStream.Read(baFileContent, 0, (int)oFileStream.Length);
                            //Close the file
                            oFileStream.Close();
                            dRow["IMAGE"] = baFileContent;
                            // The whole DataSet is committed after each assignment so the loaded
                            // bytes do not stay as pending edits.
                            oDsPosts.AcceptChanges();
                            oFileStream = null;
                            baFileContent = null;
                        }
                    }
				}
			}
			catch(Exception excErr)
			{
				sErr = excErr.Message.ToString();
			}
		}
		#endregion

		#region FillTreeViewList
		/// <summary>
		/// FillDiscussionGroups() - fills all the Discussion Groups for a moderator.
		/// </summary>
		private void FillDiscussionGroups()
		{
			string[] strSQLQueryArray = new string[1];
			int iReturn = -1;
			string sErr = string.Empty;
			try
			{
                // This lists only the groups this login moderates. Each name gets the count of all
                // its posts whatever their status or type, for example "News (12)".
                strSQLQueryArray[0] = "*,SELECT GROUP_ID,PARENT_GROUP_ID,GROUP_LEVEL_PATH,GROUP_NAME + ' (' + CONVERT(VARCHAR,(SELECT COUNT(POST_ID) FROM BLOG_POST_DETAILS WHERE DISCUSSION_GROUP_ID=DG.GROUP_ID)) + ')' AS GROUP_NAME FROM BLOG_DISCUSSION_GROUP DG WHERE MODERATOR='" + oTools.CompileSQL(oTools.LoginName) + "'";
                iReturn = oTools.GetData(oTools.Native, strSQLQueryArray, ref oDsDiscussionGroups, ref sErr);
				if(iReturn != -1)
				{
					if(oDsDiscussionGroups != null)
					{
						if(oDsDiscussionGroups.Tables.Count > 0)
						{
							// Set Primary key to Group_ID
							oDsDiscussionGroups.Tables[0].PrimaryKey = new DataColumn[] {oDsDiscussionGroups.Tables[0].Columns["GROUP_ID"]};
							// The primary key set above throws if GROUP_ID repeats, and the tree
							// is then left unbound.
							xtlDiscussionGroup.ParentFieldName = "PARENT_GROUP_ID";
							xtlDiscussionGroup.KeyFieldName="GROUP_Id";
							xtlDiscussionGroup.DataSource = oDsDiscussionGroups.Tables[0].DefaultView;
						}
					}
				}
			}
			catch (Exception Ex)
			{
				sErr = Ex.Message;
			}
			finally
			{
				strSQLQueryArray = null;
			}

		}
		
		#endregion

        #region DisplayDashboardObjectsCount
        /// <summary>
        /// DisplayDashboardObjectsCount - displays the count of records of specific layout.
        /// </summary>
        private void DisplayDashboardObjectsCount()
        {
            string[] strSQLQueryArray = new string[4];
            int iReturn = -1;
            string sErr = string.Empty;
            try
            {
                //Get the count of records for public posts
                strSQLQueryArray[0] = "*,SELECT Count(*) AS PUBLIC_POST_COUNT FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE POST_TYPE=0 AND POST_STATUS=1";
                //Get the count of records for posts for the login user alone
                strSQLQueryArray[1] = "*,SELECT  Count(*) AS POSTFORME_COUNT FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME INNER JOIN BLOG_POST_RECEIPIENTS BR ON (PD.POST_ID=BR.POST_ID AND BR.LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_RCVD_STATUS=1) WHERE POST_TYPE=1 AND POST_STATUS=1";
                //Get the count of records for My posts
                strSQLQueryArray[2] = "*,SELECT  Count(*) AS MYPOST_COUNT FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE CREATED_BY='" + oTools.CompileSQL(oTools.LoginName) + "'";
                //Get the count of records for invitations
                strSQLQueryArray[3] = "*,SELECT  Count(*) AS INVITATIONS_COUNT FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE POST_TYPE=1 AND POST_STATUS=1 AND POST_ID IN (SELECT POST_ID FROM BLOG_POST_RECEIPIENTS WHERE USER_TYPE=1 AND POST_RCVD_STATUS=0 AND LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "')";
                // The four queries go in one GetData call, and the labels below read the results
                // back as Tables[0] to Tables[3]. The array order and those indexes must stay in
                // step. The My Posts count has no POST_STATUS filter, so it includes pending and
                // rejected posts.
                iReturn = oTools.GetData(oTools.Native, strSQLQueryArray, ref oDsDashboardPosts, ref sErr);
                if (iReturn != -1)
                {
                    if (oDsDashboardPosts != null)
                    {
                        // Each label is updated only when its own table has a row, so a missing
                        // result leaves that label's previous text.
                        if (oDsDashboardPosts.Tables.Count > 0 && oDsDashboardPosts.Tables[0].Rows.Count > 0) llblPublicPost.Text = "Public Posts (" + oDsDashboardPosts.Tables[0].Rows[0]["PUBLIC_POST_COUNT"].ToString() + ")";
                        if (oDsDashboardPosts.Tables.Count > 1 && oDsDashboardPosts.Tables[1].Rows.Count > 0) llblPostforMe.Text = "Post for me (" + oDsDashboardPosts.Tables[1].Rows[0]["POSTFORME_COUNT"].ToString() + ")";
                        if (oDsDashboardPosts.Tables.Count > 2 && oDsDashboardPosts.Tables[2].Rows.Count > 0) llblMyPosts.Text = "My Posts (" + oDsDashboardPosts.Tables[2].Rows[0]["MYPOST_COUNT"].ToString() + ")";
                        if (oDsDashboardPosts.Tables.Count > 3 && oDsDashboardPosts.Tables[3].Rows.Count > 0) llblInvitations.Text = "Invitations (" + oDsDashboardPosts.Tables[3].Rows[0]["INVITATIONS_COUNT"].ToString() + ")";
                    }
                }
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                strSQLQueryArray = null;
            }
        }
        #endregion

        #region DeleteDiscussionGroup
		/// <summary>
		/// DeleteDiscussionGroups(int iGroupID,ref string sErr)
		/// This function deletes all users from this group and then deletes the discussion group
		/// </summary>
		/// <param name="iGroupID">Id of the discussion group to be deleted</param>
		/// <param name="sErr">Reference string containing any error occurring during SQL execution</param>
		/// <returns>int -1 - error msg contained in sErr,0 - no records found, 1 - success</returns>

		private int DeleteDiscussionGroups(int iGroupID,ref string sErr)
		{
			string[] sSQLArray	= new string[2];
			string[] sOutput	= new string[2];
			int iSaveStatus		= -1;
			try
			{
                // Members are removed before the group row, and both deletes go in one ExecuteSQL
                // call. Posts with this DISCUSSION_GROUP_ID, and groups whose PARENT_GROUP_ID is
                // this id, are not touched here.
                sSQLArray[0] = "DELETE FROM BLOG_DISCUSSION_GROUP_USERS WHERE GROUP_ID=" + iGroupID;
                sSQLArray[1] = "DELETE FROM BLOG_DISCUSSION_GROUP WHERE GROUP_ID=" + iGroupID;
                iSaveStatus = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
			}
			catch(Exception Ex)
			{
				sErr = Ex.Message;
			}
			finally
			{
				sSQLArray	= null;
				sOutput		= null;
			}
			return iSaveStatus;
		}
		#endregion

        #region ApprovePostByModerator
        /// <summary>
        /// ApprovePostByModerator(int iPostID,ref string sErr)
        /// This function marks the post as approved by the moderator.
        /// </summary>
        /// <param name="iPostID">It takes a post id as the parameter</param>
        /// <param name="sErr">Reference string containing any error occurring during SQL execution</param>
        /// <returns>int -1 - error msg contained in sErr,0 - no records found, 1 - success</returns>

        private int ApprovePostByModerator(int iPostID, ref string sErr)
        {
            string[] sSQLArray = new string[1];
            string[] sOutput = new string[1];
            int iSaveStatus = -1;
            try
            {
                // Status 1 moves the post out of the moderator lists (status 0) and into the Home
                // list and counts. The current status is not checked, so a rejected post (2) can
                // be approved too.
                sSQLArray[0] = "UPDATE BLOG_POST_DETAILS SET POST_STATUS=1 WHERE POST_ID=" + iPostID;
                iSaveStatus = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                sSQLArray = null;
                sOutput = null;
            }
            return iSaveStatus;
        }
        #endregion

        #region RejectPostByModerator
        /// <summary>
        /// RejectPostByModerator(int iPostID,ref string sErr)
        /// This function marks the post as rejected by the moderator.
        /// </summary>
        /// <param name="iPostID">It takes a post id as the parameter</param>
        /// <param name="sErr">Reference string containing any error occurring during SQL execution</param>
        /// <returns>int -1 - error msg contained in sErr,0 - no records found, 1 - success</returns>

        private int RejectPostByModerator(int iPostID, ref string sErr)
        {
            string[] sSQLArray = new string[1];
            string[] sOutput = new string[1];
            int iSaveStatus = -1;
            try
            {
                // Status 2 matches none of the lists here. A rejected post leaves the moderator
                // view and never reaches the members' lists, but My Posts still counts it.
                sSQLArray[0] = "UPDATE BLOG_POST_DETAILS SET POST_STATUS=2 WHERE POST_ID=" + iPostID;
                iSaveStatus = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                sSQLArray = null;
                sOutput = null;
            }
            return iSaveStatus;
        }
        #endregion

        #region AcceptInvitation
        /// <summary>
        /// AcceptInvitation(int iPostID,ref string sErr)
        /// This function is called when a login user accepts the invitaion sent to the user.
        /// </summary>
        /// <param name="iPostID">It takes a post id as the parameter</param>
        /// <param name="sErr">Reference string containing any error occurring during SQL execution</param>
        /// <returns>int -1 - error msg contained in sErr,0 - no records found, 1 - success</returns>

        private int AcceptInvitation(int iPostID, ref string sErr)
        {
            string[] sSQLArray = new string[1];
            string[] sOutput = new string[1];
            int iSaveStatus = -1;
            try
            {
                // This changes only this login's recipient row. Status 0 is an unanswered
                // invitation. Status 1 moves the post from the Invitations count into "Post for
                // me" and lets it appear in favourites.
                sSQLArray[0] = "UPDATE BLOG_POST_RECEIPIENTS SET POST_RCVD_STATUS=1 WHERE POST_ID=" + iPostID + " AND LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "'";
                iSaveStatus = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                sSQLArray = null;
                sOutput = null;
            }
            return iSaveStatus;
        }
        #endregion
        
        #region RejectInvitation
        /// <summary>
        /// RejectInvitation(int iPostID,ref string sErr)
        /// This function is called when a login user rejects the invitaion sent to the user.
        /// </summary>
        /// <param name="iPostID">It takes a post id as the parameter</param>
        /// <param name="sErr">Reference string containing any error occurring during SQL execution</param>
        /// <returns>int -1 - error msg contained in sErr,0 - no records found, 1 - success</returns>

        private int RejectInvitation(int iPostID, ref string sErr)
        {
            string[] sSQLArray = new string[1];
            string[] sOutput = new string[1];
            int iSaveStatus = -1;
            try
            {
                // Status 2 removes the post from both the Invitations and "Post for me" counts.
                // The post row itself is unchanged.
                sSQLArray[0] = "UPDATE BLOG_POST_RECEIPIENTS SET POST_RCVD_STATUS=2 WHERE POST_ID=" + iPostID + " AND LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "'";
                iSaveStatus = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                sSQLArray = null;
                sOutput = null;
            }
            return iSaveStatus;
        }
        #endregion

        #region SearchRecords
        /// <summary>
        /// SearchRecords() - Search for the records based on the text entered in the search textbox.
        /// </summary>
        private void SearchRecords()
        {
            try
            {
                // Each tab filters the DataView its grid is bound to. The two moderator tabs share
                // one DataSet, and so do the two request tabs, so a filter set on one carries over
                // to the other.
                switch (sSelectedTabName)
                {
                    case "xtpHome":
                        {
                            // Only an exactly empty box clears the filter. Spaces are kept and
                            // give a pattern such as LIKE ' %'.
                            if (txtSearch.Text == string.Empty)
                            {
                                oDsPostHome.Tables[0].DefaultView.RowFilter = "";
                                bgvHome.ExpandAllGroups();
                            }
                            else
                            {
                                try
								{
                                    // This is a prefix match on POST_CONTENT: "blog" finds content
                                    // that starts with "blog", not content that merely contains
                                    // it. An invalid filter expression is ignored here and the
                                    // previous filter stays. On the other tabs the same error
                                    // reaches the outer catch and is shown in a message box.
                                    oDsPostHome.Tables[0].DefaultView.RowFilter = "POST_CONTENT LIKE '" + oTools.CompileSQL(txtSearch.Text) + "%'";
								}
								catch
								{}
							}
							// Focus returns to the first row after every filter change.
							bgvHome.FocusedRowHandle = 0;
                            break;
                        }
                    case "xtpDashBoard":
                    case "xtpMyPost":
                    case "xtpInvitations":
                    case "xtpPostsToUser":
                    case "xtpPublicPosts":
                        {
                            if (txtSearch.Text == string.Empty)
                            {
                                oDsDashboardPosts.Tables[0].DefaultView.RowFilter = "";
                                bgvDashboard.ExpandAllGroups();
                            }
                            else
                                oDsDashboardPosts.Tables[0].DefaultView.RowFilter = "POST_CONTENT LIKE '" + oTools.CompileSQL(txtSearch.Text) + "%'";
                            bgvDashboard.FocusedRowHandle = 0;
                            break;
                        }
                    case "xtpModerator":
                    case "xtpManagePost":
                    case "xtpModeratorPublicPost":
                    case "xtpModeratorGroupPost":
                        {
                            if (txtSearch.Text == string.Empty)
                            {
                                oDsModeratorPosts.Tables[0].DefaultView.RowFilter = "";
                                bgvManagePosts.ExpandAllGroups();
                            }
                            else
                                oDsModeratorPosts.Tables[0].DefaultView.RowFilter = "POST_CONTENT LIKE '" + oTools.CompileSQL(txtSearch.Text) + "%'";

                            bgvManagePosts.FocusedRowHandle = 0;
                            break;
                        }
                    case "xtpHandleRequests":
                    case "xtpMembershipReq":
                        {
                            if (txtSearch.Text == string.Empty)
                            {
                                oDsMembershipRequest.Tables[0].DefaultView.RowFilter = "";
                                bgvRequests.ExpandAllGroups();
                            }
                            else
                                oDsMembershipRequest.Tables[0].DefaultView.RowFilter = "REQUEST LIKE '" + oTools.CompileSQL(txtSearch.Text) + "%'";

                            bgvRequests.FocusedRowHandle = 0;
                            break;
                        }
                }
            }
            catch (Exception Ex)
            {
                // The error is shown first. A failure while logging is ignored so it cannot raise
                // a second error.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                { ;}
            }
        }
        #endregion

        #region AcceptMembershipRequest
        /// <summary>
        /// AcceptMembershipRequest(int iGroupID,string sRequestedBy,int iReqID,ref string sErr)
        /// This function is called when a moderator accepts the membership request sent by the login user.
        /// </summary>
        /// <param name="iGroupID">It takes a group id as the parameter</param>
        /// <param name="sRequestedBy">It takes requested by id as the parameter</param>
        /// <param name="iReqID">It takes a request id as the parameter</param>        
        /// <param name="sErr">Reference string containing any error occurring during SQL execution</param>
        /// <returns>int -1 - error msg contained in sErr,0 - no records found, 1 - success</returns>

        private int AcceptMembershipRequest(int iGroupID,string sRequestedBy,int iReqID,ref string sErr)
        {
            string[] sSQLArray = new string[2];
            string[] sOutput = new string[2];
            int iSaveStatus = -1;
            try
            {
                // IF NOT EXISTS stops a second acceptance from adding a duplicate member row. The
                // request is then marked 1 in the same ExecuteSQL call.
                sSQLArray[0] = " IF NOT EXISTS (SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP_USERS WHERE LOGIN_NAME ='" + oTools.CompileSQL(sRequestedBy) + "' AND GROUP_ID =" + iGroupID + ") INSERT INTO BLOG_DISCUSSION_GROUP_USERS (LOGIN_NAME,GROUP_ID) VALUES ('" + oTools.CompileSQL(sRequestedBy) + "'," + iGroupID + ")";
                sSQLArray[1] = "UPDATE BLOG_REQUEST_DETAILS SET REQUEST_STATUS=1 WHERE REQUEST_ID=" + iReqID;
                iSaveStatus = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
            }
            finally
            {
                sSQLArray = null;
                sOutput = null;
            }
            return iSaveStatus;
        }
        #endregion

        #region SendMailOnAcceptRejectMembershipRequest
        private void SendMailOnAcceptRejectMembershipRequest(string sRequestedBy,string sGroupName,int iAcceptReject)
        {
            string sErr = string.Empty;
            string strSubject = string.Empty;
            string strContent = string.Empty;
            int iReturn=-1;
            DataSet oDsMail = new DataSet();
            MailTools oMailTools = new MailTools(ref oTools);
            try
            {
                // 0 means accepted and 1 means rejected. Any other value still sends, with an
                // empty subject and body. The sender is the moderator's login, and a failed send
                // is ignored.
                if ( iAcceptReject==0)
                {
                    strSubject = "Membership request accepted";
                    strContent = "You have been added as a member of category " + sGroupName;
                }
                else if (iAcceptReject == 1)
                {
                    strSubject = "Membership request rejected";
                    strContent = "Your membership request to the category " + sGroupName + " has been rejected by the moderator";
                }
                    // 0 - being 0 or 1 will specify if internal mail(0) or external mail (1)
                    iReturn = oMailTools.SendMail(oTools.LoginName, sRequestedBy, 0, strSubject, strContent, oDsMail, 0, (int)Shared.Enumerators.Mail.ModuleReferences.BLOG, 0, Shared.Enumerators.Mail.ExternalMailList.FMS, ref sErr);
            }
            catch (Exception)
            {
            }
            finally
            {
                oDsMail = null;
            }
        }
        #endregion

        #region SendMailOnAcceptRejectPostApprovalRequest
        private void SendMailOnAcceptRejectPostApprovalRequest(string sRequestedBy, string sPostTitle, string sGroupName, int iAcceptReject)
        {
            string sErr = string.Empty;
            string strSubject = string.Empty;
            string strContent = string.Empty;
            int iReturn = -1;
            DataSet oDsMail = new DataSet();
            MailTools oMailTools = new MailTools(ref oTools);
            try
            {
                // Here only 0 means accepted, and every other value sends the rejection notice.
                // This differs from the membership mail, where 2 sends an empty message.
                if (iAcceptReject == 0)
                {
                    strSubject = "Post " + sPostTitle + " Accepted.";
                    strContent = "Newly created post " + sPostTitle + " belonging to category " + sGroupName  + " has been accepted by the moderator.";
                }
                else
                {
                    strSubject = "Post " + sPostTitle + " Rejected.";
                    strContent = "Newly created post " + sPostTitle + " belonging to category " + sGroupName + " has been rejected by the moderator.";
                }
               
                // 0 - being 0 or 1 will specify if internal mail(0) or external mail (1)
                iReturn = oMailTools.SendMail(oTools.LoginName, sRequestedBy, 0, strSubject, strContent, oDsMail, 0, (int)Shared.Enumerators.Mail.ModuleReferences.BLOG, 0, Shared.Enumerators.Mail.ExternalMailList.FMS, ref sErr);
            }
            catch (Exception)
            {
            }
            finally
            {
                oDsMail = null;
            }
        }
        #endregion
    }
}
