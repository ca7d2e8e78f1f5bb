/*
 * Shows one blog post with its text, author picture, attachments, comments, followers, related and
 * referenced posts, subscription requests and overall rating, and lets the user comment on,
 * follow, favorite, refer and rate it. DisplayPostDetails loads the post row for iPostID and then
 * calls the section loaders. Each loader runs its own query through oTools.GetData and binds the
 * result to a grid, tree list, list box or toolbar label. DisplayPostDetails sets iPostID,
 * sPostCreatedBy, sPostTitle and iDiscussionGroupId, and later handlers read them, so Load calls
 * it before anything else depends on them. Double-clicking a related or referenced post replaces
 * iPostID and reruns the whole display, while iOrgPostId keeps the first post for the back link.
 * Writes go through oTools.ExecuteSQL as built SQL batches; most are followed by a reload of the
 * affected section, and comments and subscription decisions also send mail through
 * Utilities.MailTools.
 */
#region :: NAMESPACES

using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;

#endregion ::NAMESPACES

namespace MeltaVo
{
    public partial class frmPostDetails : System.Windows.Forms.Form
    {
        #region :: DECLARATIONS ::

        /// <summary>
        /// The shared tool object received by reference; every query, write, login lookup and error
        /// log in the form goes through it, and the file, document and mail helpers are built from
        /// it.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// Holds the displayed post's row after DisplayPostDetails; FillImages adds an IMAGE column
        /// to it, which the picture box then reads back.
        /// </summary>
        private DataSet oDSPostDetails = null;
        /// <summary>
        /// The post currently on screen. It starts as the constructor value, is re-read from the
        /// loaded POST_ID, and is replaced when the user double-clicks a related or referenced
        /// post; all comment, follow, favorite, refer and rating writes use it.
        /// </summary>
        private int iPostID = -1;
        private int iDiscussionGroupId = -1;
        /// <summary>
        /// Login of the displayed post's author, set by DisplayPostDetails. FillFollowers and the
        /// follow-all action use it to reach BLOG_FOLLOWER_LIST, and the subscription tab is added
        /// only when it equals the current login.
        /// </summary>
        private string sPostCreatedBy = string.Empty;
        /// <summary>
        /// Title of the displayed post, reused in the texts of the accept and reject mails.
        /// </summary>
        private string sPostTitle = string.Empty;
        /// <summary>
        /// Shared by two paths: DisplayReferedPosts fills it from the database and binds the tree
        /// list to it, and nbiReferPost_LinkClicked replaces it with the posts picked in
        /// frmSelectPost just before ReferPost reads its rows.
        /// </summary>
        private DataSet oDsReferedPost = new DataSet();      
        /// <summary>
        /// Rows read by ApplyRating; each must give RATING_GROUP_ID, RATING_CRITERIA_ID and
        /// RATING_VALUE.
        /// </summary>
        private DataSet oDsRating = new DataSet();
        /// <summary>
        /// The Nucleus_Blog_Operations value of the screen that opened the form; Load uses it for
        /// the back-link text and the options group, and both Load and DisplayPostDetails use it to
        /// decide whether commenting is allowed.
        /// </summary>
        private int iOpensFrom = -1;
        /// <summary>
        /// Keeps the post id the form was opened with, so tslBacktoOriginalPost_Click can return to
        /// it after navigation has changed iPostID.
        /// </summary>
        private int iOrgPostId = -1;


        #endregion :: DECLARATIONS ::

        #region :: CONSTRUCTORS ::

        /// <summary>
        /// Only stores its arguments; nothing is loaded until the Load event calls
        /// DisplayPostDetails. viPostID seeds both the current and the original post id.
        /// </summary>
        public frmPostDetails(ref Shared.Tools roTools, int viPostID,int viOpensFrom)
        {
            InitializeComponent();
           
            oTools = roTools;
            iPostID = viPostID;
            iOrgPostId = viPostID;
            iOpensFrom = viOpensFrom;
        }

        #endregion :: CONSTRUCTORS ::

        #region :: INSTANCE METHODS/FUNCTIONS ::

        /// <summary>
        /// Computes the overall rating as the mean of per-criterion averages. The query averages
        /// RATING_VALUE over logins for each rating group and criterion pair, and the client then
        /// averages those rows. Example: two criteria averaging 4 and 3 give (4 + 3) / 2 = 3.5,
        /// shown as "Overall Rating: 3.5". The label is hidden when there are no rows or the first
        /// RATING_SUM is blank. It is left as it was when GetData returns -1 or an exception is
        /// caught, because the error only goes into a local string.
        /// </summary>
        private  void DisplayOverallRating(int iPostId)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            string sErr = string.Empty; 
            DataSet oDSPostRating = new DataSet();
            
            double dOverallRating = 0;
            
            try
            {
                // The CASE turns a zero login count into 1, so a group whose LOGIN_NAME values are
                // all null cannot divide by zero.
                sSQL[0] = "*,SELECT RATING_GROUP_ID,RATING_CRITERIA_ID,SUM(RATING_VALUE)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END AS RATING_SUM FROM BLOG_POST_RATING WHERE POST_ID="+iPostId+" GROUP BY RATING_GROUP_ID,RATING_CRITERIA_ID ";
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDSPostRating, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDSPostRating != null && oDSPostRating.Tables.Count > 0 && oDSPostRating.Tables[0].Rows.Count >0)
                    {
                        // Only the first row's RATING_SUM is tested for blank; after that, all
                        // rows are summed.
                        if (oDSPostRating.Tables[0].Rows[0]["RATING_SUM"].ToString() != string.Empty)
                        {
                            dOverallRating = System.Convert.ToDouble(oDSPostRating.Tables[0].Compute("SUM(RATING_SUM)", "").ToString()) / System.Convert.ToDouble(oDSPostRating.Tables[0].Rows.Count);
                            // decimal.Round to one digit rounds halves to even, so an average of
                            // 3.666 shows as 3.7 and exactly 3.25 shows as 3.2.
                            tslOverAllRating.Text = "Overall Rating: " + decimal.Round(System.Convert.ToDecimal(dOverallRating.ToString()), 1).ToString();
                            tslOverAllRating.Visible = true;
                        }
                        else
                            tslOverAllRating.Visible = false;
                    }
                    else
                        tslOverAllRating.Visible = false;

                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;                
            }
        }

        /// <summary>
        /// Loads the posts that the displayed post refers to, using REFER_TYPE 0, the same type
        /// ReferPost writes, and binds them to the referenced-posts tree list with the count in the
        /// toolbar. The discussion group is left-joined, so a referenced post with no matching
        /// group is still listed.
        /// </summary>
        private void DisplayReferedPosts(int iPostId)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            string sErr = string.Empty;

            try
            {
                sSQL[0] = "*,SELECT REFERED_POST_ID,POST_TITLE,POST_CONTENT,GROUP_NAME,LOGIN_NAME AS REFERED_BY  " +
                    "FROM BLOG_POST_REFERENCE R INNER JOIN BLOG_POST_DETAILS P ON R.REFERED_POST_ID=P.POST_ID " +
                    "LEFT JOIN BLOG_DISCUSSION_GROUP D ON (P.DISCUSSION_GROUP_ID=D.GROUP_ID) " + 
                    "WHERE  R.POST_ID=" + iPostID +" AND REFER_TYPE=0";

                // GetData fills the field oDsReferedPost, so after this call it holds the stored
                // references rather than any earlier selection from frmSelectPost.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsReferedPost, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDsReferedPost != null && oDsReferedPost.Tables.Count > 0)
                    {
                        xtlReferedPosts.KeyFieldName="REFERED_POST_Id"; 
                        xtlReferedPosts.DataSource = oDsReferedPost.Tables[0].DefaultView;
                        tslReferedPosts.Text = "Refered Posts: " + oDsReferedPost.Tables[0].Rows.Count.ToString();
                    }
                    
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;                
            }
        }

        /// <summary>
        /// Loads the row for iPostID and rebuilds every part of the form from it. It runs on Load,
        /// after navigating to a related or referenced post, and when returning to the original
        /// post. Each step therefore resets what the previous post left behind: the picture, the
        /// subscription tab, the post button state and all child lists. Nothing changes when
        /// GetData returns -1 or no row comes back; an exception shows a message and is logged.
        /// </summary>
        private void DisplayPostDetails()
        {
            string[] sSQL = new string[1];
            int iRetVal =-1;
            string sErr=string.Empty;
            
            try
            {
                sSQL[0] = "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, " +
                        "CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,GROUP_NAME,PD.POST_STATUS " +
                        "FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID " +
                        "LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE  POST_ID=" + iPostID;

                // The result lands in the field oDSPostDetails, which FillImages then extends with
                // an IMAGE column.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDSPostDetails, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDSPostDetails != null && oDSPostDetails.Tables.Count > 0 && oDSPostDetails.Tables[0].Rows.Count >0)
                    {
                        // iPostID is taken from the loaded row, so every later loader and write
                        // uses the stored id.
                        if(oDSPostDetails.Tables[0].Rows[0]["POST_ID"].ToString() != string.Empty)
                            iPostID = System.Convert.ToInt32(oDSPostDetails.Tables[0].Rows[0]["POST_ID"].ToString());
                        
                        lblPostTitle.Text = oDSPostDetails.Tables[0].Rows[0]["POST_TITLE"].ToString();
                        sPostTitle = oDSPostDetails.Tables[0].Rows[0]["POST_TITLE"].ToString();
                        lblUserName.Text = oDSPostDetails.Tables[0].Rows[0]["USER_NAME"].ToString();
                        txtPostContent.Text = oDSPostDetails.Tables[0].Rows[0]["POST_CONTENT"].ToString();
                        tslPostedOn.Text = "Posted On : " + oDSPostDetails.Tables[0].Rows[0]["CREATED_ON"].ToString();
                        // sPostCreatedBy must be set here, before FillFollowers runs below,
                        // because the second half of that query selects the author's followers by
                        // this value.
                        sPostCreatedBy = oDSPostDetails.Tables[0].Rows[0]["CREATED_BY"].ToString();
                        nbgOtherRelatedPost.Caption = "Other posts in category '" + oDSPostDetails.Tables[0].Rows[0]["GROUP_NAME"].ToString() + "'";

                        // FillImages must run before the IMAGE check below, because it is what
                        // adds the IMAGE column and fills it from the cached picture file.
                        FillImages(ref oDSPostDetails, ref sErr);
                        // Cleared first, so a post without a picture does not keep the previous
                        // post's image after navigation.
                        pctImage.Image = null;
                        if (oDSPostDetails.Tables[0].Columns.Contains("IMAGE"))
                        {
                            if (oDSPostDetails.Tables[0].Rows[0]["IMAGE"] != System.DBNull.Value)
                            {
                                Byte[] bContent = new Byte[0];

                                // The IMAGE cell holds the raw picture file bytes read by
                                // FillImages; Image.FromStream decodes them for the picture box.
                                bContent = (Byte[])oDSPostDetails.Tables[0].Rows[0]["IMAGE"];
                                System.IO.MemoryStream oMemStream = new MemoryStream(bContent);
                                pctImage.Image = System.Drawing.Image.FromStream(oMemStream);        

                                bContent = null;
                                oMemStream = null;
                            }
                        }

                        // The subscription tab shows only on the login's own post.
                        xtbcComments.TabPages.Remove(xtpSubscribeReq);
                        // Removing the tab before the conditional add keeps a single copy of it
                        // and hides it again when navigation moves to another author's post.
                        if (sPostCreatedBy == oTools.LoginName) //checking whether the post is created by the loginuser
                            xtbcComments.TabPages.Add(xtpSubscribeReq);

                        // ALLOW_COMMENTS = 0 or POST_STATUS = 0 turns posting off, as do the
                        // screens that the Load switch turns it off for.
                        btnPost.Enabled = Array.IndexOf(new int[] { (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_HOME, (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_MY_INVITATIONS,
                            (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR_MANAGE_PUBLIC_POST, (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR_MANAGE_GROUP_POST }, iOpensFrom) < 0;
                        // The screen check above is recomputed on every call, so moving to another
                        // post enables posting again unless that post's own values turn it off. A
                        // blank ALLOW_COMMENTS leaves the screen check's result as it is.
                        if (oDSPostDetails.Tables[0].Rows[0]["ALLOW_COMMENTS"].ToString() != string.Empty && System.Convert.ToInt32(oDSPostDetails.Tables[0].Rows[0]["ALLOW_COMMENTS"].ToString())==0)
                            btnPost.Enabled = false;

                        if (Convert.ToInt32(oDSPostDetails.Tables[0].Rows[0]["POST_STATUS"].ToString()) == 0)
                        {
                            btnPost.Enabled = false;
                        }
                        
                        // Child sections load only for a positive id. The order matters:
                        // FillFollowers relies on sPostCreatedBy set above, and
                        // FillOtherRelatedPosts needs the group id. When DISCUSSION_GROUP_ID is
                        // blank, the related-posts list and iDiscussionGroupId keep whatever the
                        // previous post set.
                        if (iPostID > 0)
                        {
                            DisplayComments(iPostID);
                            FillFollowers(iPostID);

                            if (oDSPostDetails.Tables[0].Rows[0]["DISCUSSION_GROUP_ID"].ToString() != string.Empty)
                            {
                                iDiscussionGroupId = System.Convert.ToInt32(oDSPostDetails.Tables[0].Rows[0]["DISCUSSION_GROUP_ID"].ToString());
                                FillOtherRelatedPosts(iDiscussionGroupId, iPostID);
                            }
                            DisplaySubscribeRequest(iPostID);
                            DisplayAttachments(iPostID);
                            DisplayReferedPosts(iPostID);
                            DisplayOverallRating(iPostID);
                        }

                        // Reselecting the details tab means each load, including navigation while
                        // another tab is open, ends on the post itself.
                        xtbcComments.SelectedTabPage = xtpPostDetails;
                    }
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failing ErrorLog is swallowed, so it cannot replace the error already shown.
                try { oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
            finally
            {
                sSQL = null;                
            }
        }
               
       

        /// <summary>
        /// Lists the post's attachments from two sources joined by UNION. ATTACH_TYPE 0 rows name a
        /// FILE_INDEX file directly, while ATTACH_TYPE 1 rows hold a DOC_INFO id whose FILE_ID is
        /// then joined to FILE_INDEX. Each entry shows its serial and original name: SL_NO 2 with
        /// report.pdf becomes "2. report.pdf". SL_NO is the list value that ViewAttachment and
        /// CopyAttachment look up.
        /// </summary>
        private void DisplayAttachments(int iPostId)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            string sErr = string.Empty;
            DataSet oDsAttachments = new DataSet();

            try
            {
                sSQL[0] = "*,SELECT A.SL_NO,A.FILE_ID,D.ORIGINAL_F_NAME,CONVERT(VARCHAR,A.SL_NO) + '. ' + D.ORIGINAL_F_NAME AS FILE_NAME,ATTACH_TYPE FROM BLOG_POST_ATTACHMENTS A INNER JOIN FILE_INDEX D ON A.FILE_ID=D.FILE_ID " +
                        "WHERE ATTACH_TYPE=0 AND POST_ID=" + iPostId + " UNION SELECT A.SL_NO,A.FILE_ID,FI.ORIGINAL_F_NAME,CONVERT(VARCHAR,A.SL_NO) + '. ' + FI.ORIGINAL_F_NAME AS FILE_NAME,ATTACH_TYPE FROM BLOG_POST_ATTACHMENTS A INNER JOIN DOC_INFO D ON A.FILE_ID=D.IDOC_ID INNER JOIN FILE_INDEX FI ON FI.FILE_ID = D.FILE_ID "+
                        "WHERE ATTACH_TYPE=1 AND POST_ID=" + iPostID+" ORDER BY SL_NO";

                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsAttachments, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDsAttachments != null && oDsAttachments.Tables.Count > 0)
                    {
                        // DisplayMember and ValueMember are set before DataSource, so the list
                        // binds with the right columns when the data arrives.
                        lstAttachments.DisplayMember = "FILE_NAME";
                        lstAttachments.ValueMember = "SL_NO";
                        lstAttachments.DataSource = oDsAttachments.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                oDsAttachments = null;
            }
        }

        /// <summary>
        /// Loads the subscription requests for this post that are addressed to the current login
        /// and still at REQUEST_STATUS 0, so accepted (1) or rejected (2) requests drop out on
        /// reload. The query also builds the display sentence and the constant 'Allow' and
        /// 'Decline' values that the ACCEPT and REJECT grid columns show as hyperlinks. The tab
        /// caption carries the count, for example "2 Subscription(s) for this post".
        /// </summary>
        private void DisplaySubscribeRequest(int iPostId)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            string sErr = string.Empty;
            DataSet oDsSubscribes = new DataSet();

            try
            {
                sSQL[0] = "*,SELECT REQUEST_ID,OBJECT_ID,OBJECT_TYPE,REQUESTED_BY,REQUESTED_ON,USER_NAME AS REQ_BY_USER,"+
                    "IMAGE_FILE_ID,  USER_NAME+ ' has subscribed for this post.' AS REQUEST,'Allow' as ACCEPT,'Decline' as REJECT "+
                    "FROM BLOG_REQUEST_DETAILS R "+ 
                    "LEFT JOIN BLOG_DISCUSSION_GROUP D ON (R.OBJECT_ID=D.GROUP_ID AND R.OBJECT_TYPE=1) "+
                    "LEFT JOIN USER_MSTR U ON R.REQUESTED_BY=U.LOGIN_NAME "+
                    "WHERE  REQUEST_STATUS=0 AND REQUEST_TYPE=0 AND REQUESTED_TO='" + oTools.CompileSQL(oTools.LoginName) + "' AND OBJECT_ID=" + iPostId;

                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsSubscribes, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDsSubscribes != null && oDsSubscribes.Tables.Count > 0)
                    {
                        // FillImages turns each requester's IMAGE_FILE_ID into bytes for the
                        // grid's picture column bound to IMAGE.
                        FillImages(ref oDsSubscribes, ref sErr);
                        gdcRequests.DataSource = oDsSubscribes.Tables[0].DefaultView;
                        bgvRequests.ExpandAllGroups();
                        xtpSubscribeReq.Text = oDsSubscribes.Tables[0].Rows.Count.ToString() + " Subscription(s) for this post";
                        
                    }
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                oDsSubscribes = null;
            }
        }

        /// <summary>
        /// Loads the post's comments newest first, with each author's name and picture, and binds
        /// them to the comment grid. The count goes into both the tab caption and the toolbar, so 3
        /// rows give "Comments: 3". It runs again after a new comment is saved and after the
        /// comment dialog closes.
        /// </summary>
        private void DisplayComments(int iPostID)
        {
            string[] sSQL = new string[1];
            int iRetVal =-1;
            string sErr = string.Empty;
            DataSet oDSComments = new DataSet();
            
            try
            {
                sSQL[0] = "*,SELECT COMMENT_ID,POST_ID,COMMENT_TITLE,COMMENT_DESCR,CREATED_BY,USER_NAME,"+
                        "IMAGE_FILE_ID,CREATED_ON FROM BLOG_POST_COMMENTS C LEFT JOIN USER_MSTR U ON C.CREATED_BY=U.LOGIN_NAME "+
                        "WHERE POST_ID=" + iPostID + " ORDER BY CREATED_ON DESC";

                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDSComments, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDSComments != null && oDSComments.Tables.Count > 0 )
                    {
                        // FillImages supplies the bytes for the comment grid's picture column,
                        // which is bound to IMAGE.
                        FillImages(ref oDSComments, ref sErr);
                        gdcComments.DataSource = oDSComments.Tables[0].DefaultView;
                        bgvComments.ExpandAllGroups();
                        xtpComments.Text = oDSComments.Tables[0].Rows.Count.ToString() + " Comment(s) so far (Post your own) :";
                        tslComments.Text = "Comments: " + oDSComments.Tables[0].Rows.Count.ToString();
                        
                    }
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                oDSComments = null;
            }
        }

        /// <summary>
        /// Adds an IMAGE byte-array column to the first table if it is missing, then fills it for
        /// each row with a non-blank IMAGE_FILE_ID. Pictures are cached per file id under
        /// LocalUserAppDataPath\Cache, so file id 42 is read from ...\Cache\BLOG_42, and
        /// FileManager.Copy is called only when that file does not exist yet. A row whose file
        /// still does not exist after the copy keeps an empty IMAGE cell. Any exception ends the
        /// loop and is stored in sErr without being rethrown, so rows filled earlier keep their
        /// images.
        /// </summary>
        private void FillImages(ref DataSet oDsPosts, ref string sErr)
        {
            int iFileID = -1;
            string sFilePath = string.Empty;
            FileManager.FileManager oFileManager = new FileManager.FileManager(ref oTools);
            FileStream oFileStm = null;
            byte[] oByteContent=null;
           
            try
            {
                if (!oDsPosts.Tables[0].Columns.Contains("IMAGE"))
                    oDsPosts.Tables[0].Columns.Add("IMAGE", typeof(System.Byte[]));
                foreach (DataRow oDrPostsImage in oDsPosts.Tables[0].Rows)
                {
                    // Rows with a blank IMAGE_FILE_ID are skipped and keep an empty IMAGE cell.
                    if (!oDrPostsImage["IMAGE_FILE_ID"].ToString().Trim().Equals(string.Empty))
                    {
                        iFileID = System.Convert.ToInt32(oDrPostsImage["IMAGE_FILE_ID"].ToString());
                        sFilePath = oTools.LocalUserAppDataPath + "\\" + "Cache" + "\\BLOG_" + oDrPostsImage["IMAGE_FILE_ID"].ToString();
                        if (!System.IO.File.Exists(sFilePath))
                        {
                            // Copy writes the file to the cache path, so later calls for the same
                            // id find it and skip the copy.
                            oFileManager.Copy(iFileID, sFilePath, ref sErr);
                        }
                        if (System.IO.File.Exists(sFilePath))
                        {
                            oFileStm = new FileStream(sFilePath, FileMode.OpenOrCreate, FileAccess.Read);
                            oByteContent = new Byte[oFileStm.Length];
                            oFileStm.Read(oByteContent, 0, (System.Int32)oFileStm.Length);
                            oFileStm.Close();
                            oDrPostsImage["IMAGE"] = oByteContent;
                            // AcceptChanges marks the filled cells as unchanged, so the dataset
                            // carries no pending edits from these display-only images.
                            oDsPosts.AcceptChanges();

                            oFileStm = null;
                            oByteContent=null;
                        }
                    }
                }
                 
            }
            catch (System.Exception e)
            {
                sErr = e.Message;
            }
        }

        #endregion :: INSTANCE METHODS/FUNCTIONS ::

        #region :: EVENTS ::

        /// <summary>
        /// Loads the post first, then adjusts the form for the screen it was opened from. The two
        /// dashboard post lists show the options group; the user's own posts, home, invitations and
        /// both moderator screens hide it, and the last four of those also turn posting off. An
        /// iOpensFrom value not named in the switch keeps the designer's back-link text and options
        /// group. Errors are shown and logged.
        /// </summary>
        private void frmPostDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // The back-to-original link starts hidden; only navigation to another post shows
                // it.
                tslBacktoOriginalPost.Visible = false;
                string sLocal = string.Empty;
                string sSvr = string.Empty;
                int iRetVal = oTools.GetDate(ref sLocal, ref sSvr);
                
                DisplayPostDetails();

                switch (iOpensFrom)
                {
                    case (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_PUBLIC_POSTS:
                    case (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_POSTS_TO_USER:
                        tslBack.Text = "Back to Overview";
                        nbgOtherOptions.Visible = true;
                        break;

                    case (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_USER_POST:
                        tslBack.Text = "Back to Overview";
                        nbgOtherOptions.Visible = false;
                        break;

                    // These four screens are the same four that DisplayPostDetails checks itself,
                    // which keeps posting off when navigation reruns DisplayPostDetails without
                    // this switch.
                    case (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_HOME:
                        tslBack.Text = "Back to Home";
                        nbgOtherOptions.Visible = false;
                        btnPost.Enabled = false;
                        break;

                    case (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_DASHBOARD_MY_INVITATIONS:
                        tslBack.Text = "Back to Overview";
                        nbgOtherOptions.Visible = false;
                        btnPost.Enabled = false;
                        break;

                    case (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR_MANAGE_PUBLIC_POST:
                        tslBack.Text = "Back to Manage Post";
                        nbgOtherOptions.Visible = false;
                        btnPost.Enabled = false;
                        break;

                    case (int)Shared.NucleusEnumerators.Nucleus_Blog_Operations.BLOG_MODERATOR_MANAGE_GROUP_POST:
                        tslBack.Text = "Back to Manage Post";
                        nbgOtherOptions.Visible = false;
                        btnPost.Enabled = false;
                        break;

                }

                Shared.CWEIManager oCWEIManager = null;
                object loOpenWin = null;

                oCWEIManager = new Shared.CWEIManager(ref oTools);
                loOpenWin = this;
                string sErr = string.Empty;
                // Passes the executing module name, the form name and this form instance to
                // Shared.CWEIManager.Initialise; the form goes through the object local because
                // the call takes it by reference.
                oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref loOpenWin, ref sErr);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
        }

     

        /// <summary>
        /// Saves the comment typed in the two boxes for iPostID. Title and content must both be
        /// non-empty; otherwise a message is shown and focus moves to the empty box. A non-empty
        /// txtCommentTitle.Tag turns the save into an UPDATE of that comment id. Otherwise a new id
        /// is drawn from the COMMENT_ID counter in BLOG_COUNTERS, and the comment is inserted with
        /// the current login as author. Only an ExecuteSQL result of 1 counts as saved; the grid is
        /// then reloaded, the boxes cleared and followers mailed.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            int iCommentID = 0;
            int iRetVal = -1;
            string[] sSQL = new string[1];
            string[] sErr = new string[1];
            string sLocal = string.Empty;
            string sSvr = string.Empty;
            
            try
            {
                if (txtCommentTitle.Text.Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2494"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCommentTitle.Focus();
                    return;
                }
               
                if (txtCommentContent.Text.Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2495"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCommentContent.Focus();
                    return;
                }
                //update if the tagvalue is values (ie edit mode), otherwise insert
                if (txtCommentTitle.Tag != null && txtCommentTitle.Tag.ToString() != string.Empty)
                {
                    // The Tag value must convert to an int; if it does not, Convert.ToInt32 throws
                    // and the outer catch reports the save as failed.
                    sSQL[0] = "UPDATE BLOG_POST_COMMENTS SET COMMENT_TITLE='" + oTools.CompileSQL(this.txtCommentTitle.Text) + 
                                "',COMMENT_DESCR='" + oTools.CompileSQL(txtCommentContent.Text) + 
                                "' WHERE COMMENT_ID=" + System.Convert.ToInt32(txtCommentTitle.Tag.ToString());
                }
                else
                {
                    // sSvr, filled here by GetDate, becomes the CREATED_ON value of the inserted
                    // comment.
                    iRetVal = oTools.GetDate(ref sSvr, ref sLocal);
                    iRetVal = oTools.GetNextID("COMMENT_ID", "BLOG_COUNTERS", ref iCommentID, ref sLocal);
                    // When no new id can be obtained, nothing is saved.
                    if (iRetVal != 1 || iCommentID <= 0)
                    {

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1352"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (iRetVal == 1)
                    {
                        if (iCommentID > 0)
                        {
                            sSQL[0] = "INSERT INTO BLOG_POST_COMMENTS(COMMENT_ID,POST_ID,CREATED_BY,CREATED_ON,COMMENT_TITLE,COMMENT_DESCR) VALUES(" +
                                iCommentID + "," + iPostID + ",'" + oTools.CompileSQL(oTools.LoginName) +
                                "','" + sSvr + "','" + oTools.CompileSQL(txtCommentTitle.Text) +
                                "','" + oTools.CompileSQL(txtCommentContent.Text) + "')";
                        }
                    }
                }


                // sLocal takes the place where other ExecuteSQL calls pass their error string. On
                // failure it is what gets logged, and on success the same variable is handed to
                // SendMailOnCommentCreation as its error slot.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErr, ref sLocal);

                if (iRetVal != 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1465"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                   
                    try
                    {
                        oTools.ErrorLog(sLocal, sLocal, "", this.Name, "MeltaVo");
                    }
                    catch { }
                   
                }
                else if (iRetVal == 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_593"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    // Comments are reloaded before the boxes are cleared and the mail is sent, so
                    // the new comment is visible even if mailing fails.
                    DisplayComments(iPostID);
                    txtCommentTitle.Text = "";
                    txtCommentContent.Text = "";
                    SendMailOnCommentCreation(ref sLocal);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1466"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
        }

        /// <summary>
        /// Mails every login with BLOG_USER_POST_SETTINGS.FOLLOW_POST = 1 for this post; subject
        /// and body name the current user and the title in lblPostTitle. Followers from
        /// BLOG_FOLLOWER_LIST, which FillFollowers also lists, are not part of this query. No mail
        /// is sent when there are no rows or GetData returns -1, and exceptions inside the try are
        /// swallowed, so a mail error there does not undo the saved comment.
        /// </summary>
        private void SendMailOnCommentCreation(ref string sErr)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            DataSet oDsRecipients = new DataSet();
            string sMailTitle = string.Empty;
            string sMsgBody = string.Empty;
            DataSet oDsAttachments = new DataSet();

            Utilities.MailTools oMailTools = new Utilities.MailTools(ref oTools);

           try
           {
               // The constant CC, NO_OF_COPIES and EXT_MAIL_ID columns give every recipient row
               // the value 0 in those fields for SendMail.
               sSQL[0] = "*,SELECT S.LOGIN_NAME,USER_NAME,0 as CC,0 as NO_OF_COPIES,0 as EXT_MAIL_ID FROM  BLOG_USER_POST_SETTINGS S LEFT JOIN USER_MSTR U ON S.LOGIN_NAME=U.LOGIN_NAME WHERE S.POST_ID=" + iPostID + " AND S.FOLLOW_POST=1 ";
               iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsRecipients, ref sErr);

               if (iRetVal != -1)
               {
                   if (oDsRecipients != null && oDsRecipients.Tables.Count > 0 && oDsRecipients.Tables[0].Rows.Count > 0)
                   {
                       sMailTitle = "User " + oTools.UserName + " has made a new comment to the post " + lblPostTitle.Text;
                       sMsgBody = "User " + oTools.UserName + " has made a new comment to the post " + lblPostTitle.Text;

                       iRetVal = oMailTools.SendMail(oTools.LoginName,oDsRecipients, sMailTitle, sMsgBody, oDsAttachments, 0, Shared.NucleusEnumerators.Nucleus_Objects.Blog_Details.ToString(), 0, Shared.Enumerators.Mail.ExternalMailList.SendExternalEMail, ref sErr);
                   }
               }
           }
           catch (Exception) { }
           finally
           {
               sSQL = null;
               oDsRecipients = null;
               oDsAttachments = null;
           }
                
            
        }

        /// <summary>
        /// Minimizes the form; any exception is ignored.
        /// </summary>
        private void tsbMinimise_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
            }
            catch
            {
            }
        }

        private void tsbRestore_Click(object sender, EventArgs e)
        {
            //restores back to original dimension
            try
            {
                // Set the Window State normal.
                this.WindowState = FormWindowState.Normal;

                // Place the Form in the center of the Screen.
                this.StartPosition = FormStartPosition.CenterScreen;

                // Activate the Form using BringToFront 
                // and TopMost property.
                this.Visible = true;
                // TopMost stays true after this, so the form remains above other windows until
                // something resets it.
                this.TopMost = true;
                this.Refresh();
                this.BringToFront();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            //closes the completed window and returns to previous one
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
        }
      
        /// <summary>
        /// Asks for confirmation, then flags iPostID as a favorite for the current login. Any
        /// result other than -1 is reported as success, so FlagAsFavorite must return -1 for a
        /// failure to be noticed; its error text is then shown and logged.
        /// </summary>
        private void nbiFlagAsFavorite_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                int iRetVal = -1;
                string sErr = string.Empty;
                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_359"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return;
                iRetVal = FlagAsFavorite(iPostID,ref sErr);
                
                if (iRetVal == -1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1300"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                   
                    try
                    {
                        oTools.ErrorLog(sErr, sErr, "", this.Name, "MeltaVo");

                    }
                    catch { }
                   
                }
                else
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_4201"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.Message, ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
              
            }
        }

        /// <summary>
        /// Upserts one BLOG_USER_POST_SETTINGS row per login and post in a single batch. An
        /// existing row gets FAVORITE = 1; otherwise a row is inserted with only FAVORITE set. The
        /// same row carries FOLLOW_POST, written by FollowPost, so flagging never clears following.
        /// Returns ExecuteSQL's result, or -1 when an exception is caught.
        /// </summary>
        private int FlagAsFavorite(int iPostID, ref string sErr)
        {
            string[] sSQL = new string[1];
            string[] sErrors = new string[1];
            int iRetVal = -1;

            try
            {
                sSQL[0] = " IF EXISTS (SELECT POST_ID FROM BLOG_USER_POST_SETTINGS WHERE LOGIN_NAME ='" +
                    oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" + iPostID + ") UPDATE BLOG_USER_POST_SETTINGS " +
                    "SET FAVORITE=1 WHERE LOGIN_NAME='"+oTools.CompileSQL(oTools.LoginName)+"' AND POST_ID ="+
                    iPostID+" ELSE  INSERT INTO BLOG_USER_POST_SETTINGS (LOGIN_NAME,POST_ID,FAVORITE) VALUES ('"+
                    oTools.CompileSQL(oTools.LoginName)+"',"+iPostID+",1 )";

                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErrors, ref sErr);
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                sErrors = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// The same upsert as FlagAsFavorite but on FOLLOW_POST, so following an already-followed
        /// post just sets the flag to 1 again. FillFollowers and SendMailOnCommentCreation both
        /// read the rows where FOLLOW_POST = 1.
        /// </summary>
        private int FollowPost(int iPostID, ref string sErr)
        {
            string[] sSQL = new string[1];
            string[] sErrors = new string[1];
            int iRetVal = -1;

            try
            {
                sSQL[0] = " IF EXISTS (SELECT POST_ID FROM BLOG_USER_POST_SETTINGS WHERE LOGIN_NAME ='" +
                    oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" + iPostID + ") UPDATE BLOG_USER_POST_SETTINGS " +
                    "SET FOLLOW_POST=1 WHERE LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" +
                    iPostID + " ELSE  INSERT INTO BLOG_USER_POST_SETTINGS (LOGIN_NAME,POST_ID,FOLLOW_POST) VALUES ('" +
                    oTools.CompileSQL(oTools.LoginName) + "'," + iPostID + ",1 )";

                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErrors, ref sErr);
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                sErrors = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Adds a BLOG_FOLLOWER_LIST pair of the current login and the post's author only when that
        /// pair is not already stored, so repeating the action adds no duplicate. FillFollowers
        /// unions these pairs into the follower list of any displayed post by that author.
        /// </summary>
        private int FollowAllPostsOfaUser(string sPostCreatedUser, ref string sErr)
        {
            string[] sSQL = new string[1];
            string[] sErrors = new string[1];
            int iRetVal = -1;

            try
            {
                sSQL[0] = " IF NOT EXISTS (SELECT POST_RECIPIENT FROM BLOG_FOLLOWER_LIST WHERE POST_CREATED_USER ='" +
                    oTools.CompileSQL(sPostCreatedUser) + "' AND POST_RECIPIENT ='" + oTools.CompileSQL(oTools.LoginName) + 
                    "') INSERT INTO BLOG_FOLLOWER_LIST (POST_RECIPIENT,POST_CREATED_USER) VALUES ('" + 
                    oTools.CompileSQL(oTools.LoginName) + "','" + oTools.CompileSQL(sPostCreatedUser) + "')";

                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErrors, ref sErr);
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                sErrors = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Confirms, writes the follow flag for iPostID and, unless FollowPost returned -1, reloads
        /// the followers list so the new follower appears.
        /// </summary>
        private void nbiFollowThisPost_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                int iRetVal = -1;
                string sErr = string.Empty;
                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_360"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return;
                iRetVal = FollowPost(iPostID, ref sErr);

                if (iRetVal == -1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1304"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                   
                    try
                    {
                        oTools.ErrorLog(sErr, sErr, "", this.Name, "MeltaVo");

                    }
                    catch { }
                   
                }
                else
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_4939"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FillFollowers(iPostID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.Message, ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
          
            }
        }

        /// <summary>
        /// Lists the post's followers as the UNION of two groups: logins with FOLLOW_POST = 1 for
        /// the post, and logins following the post's author, which is why sPostCreatedBy must
        /// already be set. UNION drops repeated login and name pairs. So 2 post followers plus 3
        /// author followers, with one person in both, show as 4 rows and "Followers: 4".
        /// </summary>
        private void FillFollowers(int iPostID)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            string sErr = string.Empty;
            DataSet oDsFollowers = new DataSet();

            try
            {
                sSQL[0] = "*,SELECT S.LOGIN_NAME,USER_NAME FROM BLOG_USER_POST_SETTINGS S LEFT JOIN "+
                "USER_MSTR U ON S.LOGIN_NAME=U.LOGIN_NAME WHERE FOLLOW_POST=1 AND POST_ID=" + iPostID + 
                " UNION SELECT POST_RECIPIENT,USER_NAME FROM BLOG_FOLLOWER_LIST F LEFT JOIN USER_MSTR U ON F.POST_RECIPIENT=U.LOGIN_NAME WHERE "+
                "POST_CREATED_USER='" + oTools.CompileSQL(sPostCreatedBy) + "'";

                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsFollowers, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDsFollowers != null && oDsFollowers.Tables.Count > 0)
                    {
                        xtlFollowers.KeyFieldName = "LOGIN_NAMe"; ;
                        xtlFollowers.DataSource = oDsFollowers.Tables[0].DefaultView;
                        tslFollowers.Text = "Followers: " + oDsFollowers.Tables[0].Rows.Count.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;                
            }
        }

        /// <summary>
        /// Fills the related-posts tree with the other posts of the same discussion group, newest
        /// first, leaving out the displayed post; DisplayPostDetails sets the nav group caption
        /// naming the group.
        /// </summary>
        private void FillOtherRelatedPosts(int iGroupID,int iPostID)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            string sErr = string.Empty;
            DataSet oDsOtherRelPost = new DataSet();

            try
            {
                sSQL[0] = "*,SELECT POST_ID,POST_CONTENT FROM BLOG_POST_DETAILS  WHERE DISCUSSION_GROUP_ID=" + iGroupID + " AND POST_ID <> '" + iPostID + "'ORDER BY CREATED_ON DESC";

                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsOtherRelPost, ref sErr);

                if (iRetVal != -1)
                {
                    if (oDsOtherRelPost != null && oDsOtherRelPost.Tables.Count > 0)
                    {
                        xtlOtherRelPost.KeyFieldName = "POST_Id";
                        xtlOtherRelPost.DataSource = oDsOtherRelPost.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;                
            }
        }

        /// <summary>
        /// Accepting runs two statements in one ExecuteSQL call. The first adds the requester to
        /// BLOG_POST_RECEIPIENTS for the post unless they are already there; the second sets the
        /// request to REQUEST_STATUS 1. Because DisplaySubscribeRequest lists only status 0, the
        /// request leaves the grid on the next reload.
        /// </summary>
        private int AcceptSubscribeRequest(int iPostID, string sRequestedBy, int iReqID, ref string sErr)
        {
            string[] sSQL = new string[2];
            string[] sErrors = new string[2];
            int iRetVal = -1;

            try
            {
                sSQL[0] = " IF NOT EXISTS (SELECT POST_ID FROM BLOG_POST_RECEIPIENTS WHERE LOGIN_NAME ='" +
                    oTools.CompileSQL(sRequestedBy) + "' AND POST_ID =" + iPostID + ") INSERT INTO BLOG_POST_RECEIPIENTS (POST_ID,LOGIN_NAME,POST_RCVD_STATUS,USER_TYPE) "+
                    "VALUES (" + iPostID + ",'" + oTools.CompileSQL(sRequestedBy) + "',1,1)";

                sSQL[1] = "UPDATE BLOG_REQUEST_DETAILS SET REQUEST_STATUS=1 WHERE REQUEST_ID="+iReqID;
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErrors, ref sErr);
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                sErrors = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Rejecting only sets REQUEST_STATUS 2; the requester is not added to the recipients, and
        /// the row leaves the status-0 list on reload.
        /// </summary>
        private int RejectSubscribeRequest(int iReqID, ref string sErr)
        {
            string[] sSQL = new string[1];
            string[] sErrors = new string[1];
            int iRetVal = -1;

            try
            {
                sSQL[0] = "UPDATE BLOG_REQUEST_DETAILS SET REQUEST_STATUS=2 WHERE REQUEST_ID=" + iReqID;
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErrors, ref sErr);
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                sErrors = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Sends one mail from the current login to the requester. iAcceptReject 0 builds the
        /// accepted text, 1 builds the rejected text, and any other value sends with an empty title
        /// and body. Exceptions inside the try are swallowed, so the decision already saved stands
        /// even when mailing fails.
        /// </summary>
        private void SendMailOnAcceptRejectSubscriptionRequest(string sRequestedBy, string sPostTitle, int iAcceptReject)
        {
            string sErr=string.Empty;
            string sMailTitle = string.Empty;
            string sMsgBody = string.Empty;
            int iRetVal = -1;
            DataSet oDsAttachments = new DataSet();
            Utilities.MailTools oMailTools = new Utilities.MailTools(ref oTools);
      
            try
            {
                if (iAcceptReject == 0)
                {
                    sMailTitle = "Subscription request for the post " + sPostTitle + " accepted.";
                    sMsgBody = "Your subscription request for the post " + sPostTitle + " has been accepted.";
                }
                else if (iAcceptReject == 1)
                {
                    sMailTitle = "Subscription request for the post " + sPostTitle + " rejected.";
                    sMsgBody = "Your subscription request for the post " + sPostTitle + " has been rejected.";
                }

                iRetVal = oMailTools.SendMail(oTools.LoginName, sRequestedBy,0, sMailTitle, sMsgBody, oDsAttachments, 0, (int)Shared.NucleusEnumerators.Nucleus_Objects.Blog_Details, 0, Shared.Enumerators.Mail.ExternalMailList.SendExternalEMail, ref sErr);
           }
           catch(Exception) { }
           finally
            {
                
                oDsAttachments = null;
            }
        }

        /// <summary>
        /// Handles the Allow link. Only the first selected grid row is used: its REQUEST_ID and
        /// REQUESTED_BY drive AcceptSubscribeRequest. A blank REQUEST_ID does nothing, and a -1
        /// result shows the error text from the write.
        /// </summary>
        private void rihlAcceptRequest_Click(object sender, EventArgs e)
        {
            DataRow[] oDr = null;
            int iRetVal = -1;
            string sErr = string.Empty;

            try
            {

                int[] nSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcRequests.FocusedView).GetSelectedRows();
                if (nSelectedRows == null) return;
                if (nSelectedRows.Length > 0)
                {
                    oDr = new DataRow[nSelectedRows.Length];

                    // Get each data row.
                    oDr[0] = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcRequests.FocusedView).GetDataRow(nSelectedRows[0]);
                    if (oDr[0]["REQUEST_ID"].ToString() != string.Empty)
                    {
                        iRetVal = AcceptSubscribeRequest(iPostID, oDr[0]["REQUESTED_BY"].ToString(),System.Convert.ToInt32( oDr[0]["REQUEST_ID"].ToString()),ref sErr);
                        if (iRetVal == -1)
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3456"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // The mail and reload run only after a result other than -1, so a
                            // failed write leaves the request in the grid.
                            SendMailOnAcceptRejectSubscriptionRequest(oDr[0]["REQUESTED_BY"].ToString(),sPostTitle,0);
                            DisplaySubscribeRequest(iPostID);    
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
            finally
            {
                oDr = null;
            }
        }

        /// <summary>
        /// Handles the Decline link the same way as the Allow link, but calls
        /// RejectSubscribeRequest and mails with iAcceptReject 1.
        /// </summary>
        private void rihlRejectRequest_Click(object sender, EventArgs e)
        {
            DataRow[] oDr = null;
            int iRetVal = -1;
            string sErr = string.Empty;

            try
            {

                int[] nSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcRequests.FocusedView).GetSelectedRows();
                if (nSelectedRows == null) return;
                if (nSelectedRows.Length > 0)
                {
                    oDr = new DataRow[nSelectedRows.Length];

                    // Get each data row.
                    oDr[0] = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcRequests.FocusedView).GetDataRow(nSelectedRows[0]);
                    if (oDr[0]["REQUEST_ID"].ToString() != string.Empty)
                    {
                        iRetVal = RejectSubscribeRequest(System.Convert.ToInt32(oDr[0]["REQUEST_ID"].ToString()), ref sErr);
                        if (iRetVal == -1)
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3458"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SendMailOnAcceptRejectSubscriptionRequest(oDr[0]["REQUESTED_BY"].ToString(), sPostTitle,1);
                            DisplaySubscribeRequest(iPostID);    
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
            finally
            {
                oDr = null;
            }
        }

        /// <summary>
        /// Opens the requester's basic details dialog only when the double-click lands on the
        /// REQ_BY_USER column; double-clicks on other columns are ignored. The dialog is modal and
        /// is disposed before returning.
        /// </summary>
        private void bgvRequests_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] oDr = null;
            
            try
            {
                DevExpress.XtraGrid.Views.Base.ColumnView oGridView = (DevExpress.XtraGrid.Views.Base.ColumnView)this.gdcRequests.FocusedView;
                DevExpress.XtraGrid.Columns.GridColumn oGridColumn = oGridView.Columns["REQ_BY_USER"]; 

                if (oGridView.FocusedColumn == oGridColumn)
                {
                    int[] nSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcRequests.FocusedView).GetSelectedRows();
                    if (nSelectedRows == null) return;
                    if (nSelectedRows.Length > 0)
                    {
                        oDr = new DataRow[nSelectedRows.Length];

                        // Get each data row.
                        oDr[0] = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcRequests.FocusedView).GetDataRow(nSelectedRows[0]);
                        if (oDr[0]["REQUESTED_BY"].ToString() != string.Empty)
                        {
                            Utilities.frmBasicDetails oFrm = new Utilities.frmBasicDetails(ref oTools, oDr[0]["REQUESTED_BY"].ToString());
                            oFrm.ShowDialog();
                            oFrm.Dispose();
                            oFrm = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
        }

        /// <summary>
        /// Double-clicking a comment opens one of two modal dialogs. On the USER_NAME column it
        /// shows the author's basic details; on any other column it opens frmCommentDetails with
        /// that comment's title, text, id and author. Only the second path reloads the comments
        /// afterwards, so the grid shows the stored state once the comment dialog closes.
        /// </summary>
        private void bgvComments_DoubleClick(object sender, EventArgs e)
        {
            DataRow[] oDr = null;
           
            try
            {
                DevExpress.XtraGrid.Views.Base.ColumnView oGridView = (DevExpress.XtraGrid.Views.Base.ColumnView)gdcComments.FocusedView;
                DevExpress.XtraGrid.Columns.GridColumn oGridColumn = oGridView.Columns["USER_NAME"];

                if (oGridView.FocusedColumn == oGridColumn)
                {
                    int[] nSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcComments.FocusedView).GetSelectedRows();
                    if (nSelectedRows == null) return;
                    if (nSelectedRows.Length > 0)
                    {
                        oDr = new DataRow[nSelectedRows.Length];

                        // Get each data row.
                        oDr[0] = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcComments.FocusedView).GetDataRow(nSelectedRows[0]);
                        if (oDr[0]["CREATED_BY"].ToString() != string.Empty)
                        {
                            Utilities.frmBasicDetails oFrm = new Utilities.frmBasicDetails(ref oTools, oDr[0]["CREATED_BY"].ToString());
                            oFrm.ShowDialog();
                            oFrm.Dispose();
                            oFrm = null;
                        }
                    }
                }
                else
                {

                    int[] nSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcComments.FocusedView).GetSelectedRows();
                    if (nSelectedRows == null) return;
                    if (nSelectedRows.Length > 0)
                    {
                        oDr = new DataRow[nSelectedRows.Length];

                        // Get each data row.
                        oDr[0] = ((DevExpress.XtraGrid.Views.Base.ColumnView)gdcComments.FocusedView).GetDataRow(nSelectedRows[0]);
                        if (oDr[0]["COMMENT_ID"].ToString() != string.Empty)
                        {
                            frmCommentDetails oFrm = new frmCommentDetails(ref oTools,oDr[0]["COMMENT_TITLE"].ToString(),oDr[0]["COMMENT_DESCR"].ToString(),System.Convert.ToInt32( oDr[0]["COMMENT_ID"].ToString()),oDr[0]["CREATED_BY"].ToString());
                            oFrm.ShowDialog();
                            oFrm.Dispose();
                            oFrm = null;
                            DisplayComments(iPostID);    
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
        }

        /// <summary>
        /// Follows every post of the displayed post's author through FollowAllPostsOfaUser and
        /// reloads the followers on success. Unlike the other options it asks for no confirmation,
        /// and its nav item is hidden in the designer.
        /// </summary>
        private void nbiFollowAllPosts_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                int iRetVal = -1;
                string sErr = string.Empty;
                iRetVal = FollowAllPostsOfaUser(sPostCreatedBy, ref sErr);

                if (iRetVal == -1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1304"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                   
                    try
                    {
                        oTools.ErrorLog(sErr, sErr, "", this.Name, "MeltaVo");

                    }
                    catch { }
                   
                }
                else
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3451"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FillFollowers(iPostID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.Message, ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
                
            }

        }

        /// <summary>
        /// Navigates within the same form: the double-clicked related post becomes iPostID,
        /// DisplayPostDetails rebuilds everything for it, and the back-to-original link appears.
        /// iOrgPostId is left untouched, so a chain of navigations still returns to the first post.
        /// </summary>
        private void xtlOtherRelPost_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (xtlOtherRelPost.Selection.Count == 0)
                    return;

                if (xtlOtherRelPost.Selection[0]["POST_ID"].ToString() != string.Empty)
                {
                    iPostID = System.Convert.ToInt32(xtlOtherRelPost.Selection[0]["POST_ID"].ToString());
                    DisplayPostDetails();    
                    tslBacktoOriginalPost.Visible = true;
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
        }

        /// <summary>
        /// The context menu's view entry and a double-click on the list both go through
        /// ViewAttachment.
        /// </summary>
        private void tsmView_Click(object sender, EventArgs e)
        {
            ViewAttachment();

        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            CopyAttachment();
        }

        /// <summary>
        /// Opens the selected attachment. The list's SelectedValue is SL_NO, which is used to find
        /// the row in the bound table. ATTACH_TYPE 0 opens FILE_ID through
        /// Utilities.DocumentTools.View_File; any other type opens it as a DOC_INFO id through
        /// Document.DocumentTools.View. Any result other than 1 shows sMsg, including the case
        /// where no row or positive FILE_ID was found and nothing was tried. The wait cursor is
        /// reset in finally.
        /// </summary>
        private void ViewAttachment()
        {
            Utilities.DocumentTools oDocument = new Utilities.DocumentTools(ref oTools);
            Document.DocumentTools oDocTool = new Document.DocumentTools(ref oTools);

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int iRetVal = -1;
                int iAttach = -1;
                int iSlNo = -1;
                
                string sMsg = string.Empty;
                 

                if (lstAttachments.SelectedIndex == -1)
                    return;

                // SelectedValue is SL_NO, the attachment serial number, not a file id.
                if (lstAttachments.SelectedValue.ToString() != string.Empty)
                    iSlNo = System.Convert.ToInt32(lstAttachments.SelectedValue.ToString());

                if (iSlNo != -1)
                {
                    DataView oDvFiles = (DataView)lstAttachments.DataSource;
                    // Select runs on the table behind the view, so it finds the row whatever sort
                    // or filter the view has.
                    DataRow[] oDr = oDvFiles.Table.Select("SL_NO=" + iSlNo.ToString());
                    if (oDr.Length > 0)
                    {
                        if (oDr[0]["ATTACH_TYPE"].ToString() != string.Empty)
                        {
                            if (oDr[0]["FILE_ID"].ToString() != string.Empty)
                                iAttach = System.Convert.ToInt32(oDr[0]["FILE_ID"].ToString());

                            if (iAttach > 0)
                            {
                                if (System.Convert.ToInt32(oDr[0]["ATTACH_TYPE"].ToString()) == 0)
                                    iRetVal = oDocument.View_File(iAttach, ref sMsg);
                                else
                                    iRetVal = oDocTool.View(iAttach, ref sMsg);
                            }
                        }
                    }
                }


                if (iRetVal != 1)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                 }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
            finally
            {
                oDocument = null;
                oDocTool = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the same SL_NO lookup as ViewAttachment but copies instead of opening: type 0 goes
        /// through Copy_File, whose sTemp output is not used further, and other types through
        /// Document.DocumentTools.Copy.
        /// </summary>
        private void CopyAttachment()
        {
            Utilities.DocumentTools oDocument = new Utilities.DocumentTools(ref oTools);
            Document.DocumentTools oDocTool = new Document.DocumentTools(ref oTools);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int iRetVal = -1;
                int iAttach = -1;
                int iSlNo = -1;
                
                string sMsg = string.Empty;

                if (lstAttachments.SelectedIndex == -1)
                    return;

                if (lstAttachments.SelectedValue.ToString() != string.Empty)
                    iSlNo = System.Convert.ToInt32(lstAttachments.SelectedValue.ToString());

                if (iSlNo != -1)
                {
                   
                    DataView oDvFiles = (DataView)lstAttachments.DataSource;
                    DataRow[] oDr = oDvFiles.Table.Select("SL_NO=" + iSlNo.ToString());
                    if (oDr.Length > 0)
                    {
                        
                        if (oDr[0]["ATTACH_TYPE"].ToString() != string.Empty)
                        {
                            if (oDr[0]["FILE_ID"].ToString() != string.Empty)
                                iAttach = System.Convert.ToInt32(oDr[0]["FILE_ID"].ToString());

                            if (iAttach > 0)
                            {
                                if (System.Convert.ToInt32(oDr[0]["ATTACH_TYPE"].ToString()) == 0)
                                {
                                    string sTemp = string.Empty;
                                    iRetVal = oDocument.Copy_File(iAttach, ref sTemp, ref sMsg);
                                }
                                else
                                    iRetVal = oDocTool.Copy(iAttach, ref sMsg);
                               
                            }
                        }
                    }
                }

                if (iRetVal != 1)
                 {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
            finally
            {
                oDocument = null;
                oDocTool = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks for confirmation, lets the user pick posts in frmSelectPost, and records each one
        /// as a reference from iPostID. The picked rows are read from oDsSelectedPosts after the
        /// dialog is disposed. DisplayReferedPosts then reloads the field from the database.
        /// Picking nothing leaves everything unchanged.
        /// </summary>
        private void nbiReferPost_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            
            try
            {
               
                string sErr = string.Empty;

                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_362"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return;
                

                frmSelectPost oFrm = new frmSelectPost(ref oTools,iPostID);
                 oFrm.ShowDialog();
                 oFrm.Dispose();

                if (oFrm.oDsSelectedPosts !=null && oFrm.oDsSelectedPosts.Tables.Count >0 && oFrm.oDsSelectedPosts.Tables[0].Rows.Count>0 )
                {
                    // ReferPost takes no selection parameter and reads this field instead, so this
                    // assignment must come before the call.
                    oDsReferedPost = oFrm.oDsSelectedPosts;
                    oFrm = null;

                    int iRetVal = ReferPost(ref sErr);

                    if (iRetVal == -1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1495")+sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       
                        try
                        {
                            oTools.ErrorLog(sErr, sErr, "", this.Name, "MeltaVo");

                        }
                        catch { }
                       
                        return;
                    }
                    
                    DisplayReferedPosts(iPostID);
                 }

            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1495"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
              
            }
        }

        /// <summary>
        /// Builds one statement per row of oDsReferedPost and runs them in one ExecuteSQL call.
        /// Each statement inserts a REFER_TYPE 0 reference from iPostID to the row's POST_ID, with
        /// the current login, only if that pair is not already stored, so referring an existing
        /// post again adds nothing. Returns ExecuteSQL's result, or -1 when an exception is caught.
        /// </summary>
        private int ReferPost(ref string sErr)
        {
            string[] sSQL = null;
            string[] sErrors = null;
            int iRetVal = -1;
            ArrayList olstSQL = new ArrayList();

            try
            {

                if (oDsReferedPost != null && oDsReferedPost.Tables.Count > 0)
                {
                    foreach (DataRow odr in oDsReferedPost.Tables[0].Rows)
                    {
                        olstSQL.Add(" IF NOT EXISTS (SELECT POST_ID FROM BLOG_POST_REFERENCE WHERE POST_ID=" + iPostID + " AND REFERED_POST_ID=" + odr["POST_ID"].ToString() + ")"+
                            "INSERT INTO BLOG_POST_REFERENCE(POST_ID,REFERED_POST_ID,REFER_TYPE,LOGIN_NAME) VALUES (" + iPostID +
                                "," + odr["POST_ID"].ToString() +",0,'"+oTools.CompileSQL(oTools.LoginName) +"')");
                    }
                }
                

                // The ArrayList is copied into string arrays for ExecuteSQL, and the error array
                // is sized to the statement count.
                sSQL = new string[olstSQL.Count];
                sErrors = new string[olstSQL.Count];

                olstSQL.CopyTo(sSQL);
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErrors, ref sErr);

                
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                sErrors = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Saves the ratings in oDsRating through ApplyRating. A -1 result shows a failure message
        /// with the error text and logs it; any other result shows the other message key with sErr
        /// appended.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
             try
             {
                string sErr = string.Empty; ;
                    int iRetVal = ApplyRating(ref sErr);

                    if (iRetVal == -1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1157") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       
                        try
                        {
                            oTools.ErrorLog(sErr, sErr, "", this.Name, "MeltaVo");

                        }
                        catch { }
                       
                        return;
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3103") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
             }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1157"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
              
            }
        }

        /// <summary>
        /// Upserts one BLOG_POST_RATING row per oDsRating row, keyed by rating group, criterion,
        /// current login and iPostID, so rating the same criterion again replaces the earlier
        /// value. These per-login rows are what DisplayOverallRating averages. With no rows, an
        /// empty statement array is passed to ExecuteSQL.
        /// </summary>
        private int ApplyRating(ref string sErr)
        {
            string[] sSQL = null;
            string[] sErrors = null;
            int iRetVal = -1;
            ArrayList olstSQL = new ArrayList();

            try
            {

                if (oDsRating != null && oDsRating.Tables.Count > 0 && oDsRating.Tables[0].Rows.Count >0)
                {
                    foreach (DataRow odr in oDsRating.Tables[0].Rows)
                    {
                        olstSQL.Add(" IF EXISTS (SELECT POST_ID FROM BLOG_POST_RATING WHERE RATING_GROUP_ID=" + odr["RATING_GROUP_ID"].ToString() + " AND RATING_CRITERIA_ID=" + odr["RATING_CRITERIA_ID"].ToString() + 
                            " AND LOGIN_NAME ='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" + iPostID +") UPDATE BLOG_POST_RATING SET RATING_VALUE="+ odr["RATING_VALUE"].ToString() +" WHERE RATING_GROUP_ID="+odr["RATING_GROUP_ID"].ToString()+" AND RATING_CRITERIA_ID="+odr["RATING_CRITERIA_ID"].ToString()+
                            " AND LOGIN_NAME ='"+oTools.CompileSQL(oTools.LoginName)+"' AND POST_ID ="+iPostID+" ELSE  INSERT INTO BLOG_POST_RATING (POST_ID,RATING_GROUP_ID,RATING_CRITERIA_ID,RATING_VALUE,LOGIN_NAME) VALUES ("+
                            iPostID +","+ odr["RATING_GROUP_ID"].ToString() +","+ odr["RATING_CRITERIA_ID"].ToString() +","+ odr["RATING_VALUE"].ToString() +",'"+oTools.CompileSQL(oTools.LoginName)+"')");
                    }
                } 
               
                sSQL = new string[olstSQL.Count];
                sErrors = new string[olstSQL.Count];

                olstSQL.CopyTo(sSQL);
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sErrors, ref sErr);


            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
            finally
            {
                sSQL = null;
                sErrors = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// The same navigation as the related-posts tree, with the target taken from
        /// REFERED_POST_ID.
        /// </summary>
        private void xtlReferedPosts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (xtlReferedPosts.Selection.Count == 0)
                    return;

                if (xtlReferedPosts.Selection[0]["REFERED_POST_ID"].ToString() != string.Empty)
                {
                    iPostID = System.Convert.ToInt32(xtlReferedPosts.Selection[0]["REFERED_POST_ID"].ToString());
                    DisplayPostDetails();
                    tslBacktoOriginalPost.Visible = true;
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch { }
              
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens frmPostRating modally for the displayed post and its discussion group, then
        /// recalculates the overall rating so the toolbar reflects the ratings stored once the
        /// dialog has closed.
        /// </summary>
        private void llblRatePost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string sErr = string.Empty; ;
                
                frmPostRating oFrm = new frmPostRating(ref oTools, iPostID,iDiscussionGroupId);
                oFrm.ShowDialog();
                oFrm.Dispose();

               

                DisplayOverallRating(iPostID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1495"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
              
            }
        }

        private void tslBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The comment count in the toolbar is a link that switches to the comments tab.
        /// </summary>
        private void tslComments_Click(object sender, EventArgs e)
        {
            try
            {
                xtbcComments.SelectedTabPage = xtpComments;
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1648"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
              
             }
        }

        /// <summary>
        /// Restores the post the form was opened with, reloads everything for it, and hides the
        /// link until another navigation.
        /// </summary>
        private void tslBacktoOriginalPost_Click(object sender, EventArgs e)
        {
            try
            {
                iPostID = iOrgPostId;
                DisplayPostDetails();
                tslBacktoOriginalPost.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1648"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }

            }
        }

        private void lstAttachments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ViewAttachment();
        }

      
        #endregion :: EVENTS ::
    }
}
