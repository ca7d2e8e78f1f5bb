/*
 * Runs a Windows Forms dialog that creates a new blog post or edits a stored one, with a title,
 * content, a discussion group, comment and mail options, attachments and recipients. The
 * constructor's post id picks the mode: above zero, Load fills the form through DisplayPostDetails
 * and Publish calls EditPost; otherwise Load builds an empty attachment table and Publish calls
 * CreatePost. Attachments live in one shared table whose ROW_STATUS ('A' added, 'O' loaded, 'D'
 * marked for removal) and ATTACH_TYPE (0 disk file, 1 store document) decide which SQL each row
 * produces, while the grid shows only rows not marked 'D'. Recipients combine the members of the
 * chosen group, whose id is kept in txtCategoryLevel.Tag, with users picked by hand into oDsUsers.
 * CreatePost and EditPost build an ordered list of SQL statements and pass it to one ExecuteSQL
 * call.
 */
namespace MeltaVo
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using System.Reflection;
    using Search;
    using Shared;
    using Document;
    using Nucleus_GateWay;

    public class frmPostCreation : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// Shared tools object passed in by reference by both constructors; every query, id, date,
        /// message box caption and error log in the form goes through it.
        /// </summary>
        private Shared.Tools oTools = null;
        private System.Windows.Forms.TextBox txtPostTitle;
        private System.Windows.Forms.TextBox txtPostContent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtSendToUser;
        private System.Windows.Forms.RadioButton rbtPublic;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtDonotAllow;
        private System.Windows.Forms.RadioButton rbtAllow;
        private System.Windows.Forms.Button btnPublish;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lbllShowUsers;
        private DevExpress.XtraTreeList.TreeList xtlAttachments;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileName;
        private System.Windows.Forms.LinkLabel lbllAttachments;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRemove;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlDelete;
        private DevExpress.XtraTreeList.TreeList xtlUsers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTreeList.TreeList xtlDGUsers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.OpenFileDialog ofdAddAttachment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSlNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtFromDisk;
        private System.Windows.Forms.RadioButton rbtWrenchDoc;
        /// <summary>
        /// Working attachment table. For a new post Load defines its columns; for an edit
        /// DisplayPostDetails creates it by merging the stored rows. Add, remove and save all read
        /// and change Tables[0] and its DefaultView.RowFilter.
        /// </summary>
        private System.Data.DataSet oDsAttachments = new System.Data.DataSet();
        /// <summary>
        /// Users picked by hand as extra recipients. It is filled by the user search link, or on
        /// edit by the stored recipients with USER_TYPE 1.
        /// </summary>
        private System.Data.DataSet oDsUsers = new System.Data.DataSet();
        /// <summary>
        /// -1 means a new post and above zero means the stored post to edit. Load and
        /// btnPublish_Click both branch on this value.
        /// </summary>
        private int giPostID = -1;
        /// <summary>
        /// Members of the selected discussion group, filled by DisplayDiscussionGroupUsers and
        /// shown read-only in xtlDGUsers.
        /// </summary>
        private System.Data.DataSet oDsDG = new System.Data.DataSet();
        /// <summary>
        /// Read-only box: Text shows the chosen group's level path and Tag holds its id. Publish
        /// refuses to save until Tag has a value, and both save methods parse Tag as an integer.
        /// </summary>
        private System.Windows.Forms.TextBox txtCategoryLevel;
        private System.Windows.Forms.Button btnSelectLevel;
        #endregion
		/// <summary>
		/// Saved as SEND_MAIL, 1 when checked and 0 otherwise. The designer starts it checked, and
		/// DisplayPostDetails sets it from the stored value.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSendMail;
		private System.ComponentModel.IContainer components = null;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the frmPostCreation class.
        /// </summary>
        public frmPostCreation(ref Shared.Tools roTools)
        {
            // Builds the controls first, so the fields assigned next and the Load handler can use
            // them.
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Initializes a new instance of the frmPostCreation class.
        /// </summary>
        public frmPostCreation(ref Shared.Tools roTools, int viPostID)
        {
            InitializeComponent();
            oTools = roTools;
            // A positive id makes Load show the stored post and makes Publish update it instead of
            // inserting a new one.
            giPostID = viPostID;

        }
        #endregion
        #region Events
       
        /// <summary>
        /// Runs once when the form opens: it sets the recipient mode, then either loads the stored
        /// post or prepares an empty attachment table, and then initialises CWEIManager for this
        /// form.
        /// </summary>
        private void frmPostCreation_Load(object sender, System.EventArgs e)
        {
            try
            {
                string sErr = string.Empty;
                // Starts in send-to-users mode with the user picker enabled. DisplayPostDetails
                // may switch the mode to public afterwards, based on the stored POST_TYPE.
                rbtSendToUser.Checked = true;
                lbllShowUsers.Enabled = true;

                // In edit mode no schema is built here, because DisplayPostDetails creates the
                // attachment table from the query result.
                if (giPostID > 0)
                    DisplayPostDetails(giPostID);
                else
                {
                    // These column names are the ones the add, remove and save code reads and the
                    // attachment grid binds to (SL_NO, FILE_NAME, FILE_ID, REMOVE). SL_NO is typed
                    // Int32 so that MAX(SL_NO) compares numbers and not text.
                    oDsAttachments.Tables.Add();
                    oDsAttachments.Tables[0].Columns.Add("SL_NO", typeof(System.Int32));
                    oDsAttachments.Tables[0].Columns.Add("FILE_NAME");
                    oDsAttachments.Tables[0].Columns.Add("FILE_PATH");
                    oDsAttachments.Tables[0].Columns.Add("FILE_ID");
                    oDsAttachments.Tables[0].Columns.Add("REMOVE");
                    oDsAttachments.Tables[0].Columns.Add("ROW_STATUS");
                    oDsAttachments.Tables[0].Columns.Add("ATTACH_TYPE");
                    // Marks the empty schema as unchanged; from here on the form tracks changes
                    // through ROW_STATUS, not through DataRowState.
                    oDsAttachments.AcceptChanges();
                }

                CWEIManager oCweiMgr = null;
                object oObject = null;
                oCweiMgr = new CWEIManager(ref oTools);
                oObject = this;
                string sError = string.Empty;
                // Passes the module name, the form name and the form itself to CWEIManager. The
                // result is not acted on either way.
                if (oCweiMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref sError) == 1)
                {
                }
                // Any exception during loading is swallowed by the empty catch, so the form still
                // opens with whatever had been filled in.
                return;
            }
            catch { }
        }

        /// <summary>
        /// Called when link for add attachments is clicked.
        /// </summary>
        private void lbllAttachments_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Used only by the store-document branch to open the document chooser.
            Document.DocumentTools oDocs = new Document.DocumentTools(ref oTools);
            System.Data.DataSet oDs = new System.Data.DataSet();
            string sErr = string.Empty;
            int iSLNo = 0;
      
            try
            {
                // The panel's two radio buttons pick the source: a file from disk, or documents
                // already held in the document store.
                if (rbtFromDisk.Checked)
                {
                    if (ofdAddAttachment.ShowDialog() == DialogResult.OK)
                    {
                        string sFileName = ofdAddAttachment.FileName;
                        // Keeps the text after the last backslash as the display name, so
                        // "C:\docs\plan.pdf" shows as "plan.pdf". A path with no backslash gives
                        // -1 + 1 = 0, so the whole string is kept.
                        string sFileTitle = sFileName.Substring(sFileName.LastIndexOf('\\') + 1);

                        // Numbers each new row past the highest SL_NO, rows marked 'D' included,
                        // so numbers stay unique within the table.
                        iSLNo = (oDsAttachments.Tables[0].Compute("MAX(SL_NO)", "") as int? ?? 0) + 1;

                        System.Data.DataRow oDr = oDsAttachments.Tables[0].NewRow();
                        // For rows numbered 1, 2 and 3 with 3 marked 'D', the new row gets 4. In
                        // an empty table Compute returns DBNull, which the as int? cast turns into
                        // null, so the first row gets 0 + 1 = 1.
                        oDr["SL_NO"] = iSLNo;
                        oDr["FILE_NAME"] = sFileTitle;
                        // The full path is kept so that CreatePost or EditPost can upload the file
                        // at save time. FILE_ID stays -1 until that upload returns an id.
                        oDr["FILE_PATH"] = sFileName;
                        oDr["FILE_ID"] = -1;
                        oDr["REMOVE"] = "Remove";
                        // 'A' marks a row not yet saved. Type "0" (disk file) means it is uploaded
                        // through Add_File when the post is saved.
                        oDr["ROW_STATUS"] = "A";
                        oDr["ATTACH_TYPE"] = "0";

                        oDsAttachments.Tables[0].Rows.Add(oDr);
                    }
                    // The filter and binding are reapplied even when the dialog is cancelled, so
                    // the grid always hides rows marked 'D'.
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
                    // Grid nodes are keyed by SL_NO, which rihlDelete_Click reads back to find the
                    // row to remove.
                    xtlAttachments.KeyFieldName = "SL_NO";
                    xtlAttachments.DataSource = oDsAttachments.Tables[0].DefaultView;
                }
                else
                {
                    // Receives the documents picked in the chooser. A -1 result from Get_Documents
                    // adds nothing.
                    System.Data.DataSet oDs1 = new System.Data.DataSet();
                    // Every row returned by the document chooser is appended, and each one gets
                    // its own SL_NO past the highest one.
                    if (oDocs.Get_Documents(ref oDs1, true, false, ref sErr) != -1)
                    {
                        // A null result or one with no tables leaves the attachment list as it
                        // was.
                        if (oDs1 != null && oDs1.Tables.Count > 0)
                        {
                            oDs1.Tables[0].Columns.Add("REMOVE");
                            System.Data.DataRow oDrNew = null;
                            foreach (System.Data.DataRow oDr in oDs1.Tables[0].Rows)
                            {
                                iSLNo = (oDsAttachments.Tables[0].Compute("MAX(SL_NO)", "") as int? ?? 0) + 1;
                                oDrNew = oDsAttachments.Tables[0].NewRow();
                                oDrNew["SL_NO"] = iSLNo;
                                // Store documents take their name from ORIGINAL_F_NAME and their
                                // id from IDOC_ID. They have no path because they are never
                                // uploaded: the save writes FILE_ID directly with ATTACH_TYPE 1.
                                oDrNew["FILE_NAME"] = oDr["ORIGINAL_F_NAME"].ToString();
                                oDrNew["FILE_PATH"] = "";
                                oDrNew["FILE_ID"] = oDr["IDOC_ID"].ToString();
                                oDrNew["REMOVE"] = "Remove";
                                oDrNew["ROW_STATUS"] = "A";
                                oDrNew["ATTACH_TYPE"] = "1";

                                oDsAttachments.Tables[0].Rows.Add(oDrNew);
                            }
                            // This branch rebinds without setting a RowFilter, so the view keeps
                            // whatever filter it last had.
                            xtlAttachments.KeyFieldName = "SL_NO";
                            xtlAttachments.DataSource = oDsAttachments.Tables[0].DefaultView;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                // Any failure while adding is shown to the user, and the rows already added stay
                // in the table.
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName,
                                            System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            finally { oDocs = null; }
        }

        /// <summary>
        /// Called when publish button is clicked.
        /// </summary>
        private void btnPublish_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            try
            {
                // The checks run in a fixed order (title, content, group). The first one that
                // fails shows its message, moves focus to the control that needs input, and
                // returns without saving anything.
                if (txtPostTitle.Text == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2511"), oTools.ApplicationName,
                        System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtPostTitle.Focus();
                    return;
                }

                if (txtPostContent.Text == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2497"), oTools.ApplicationName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtPostContent.Focus();
                    return;
                }
                // A null or empty Tag means no group has been chosen. This check has to come
                // before CreatePost and EditPost, since both call Convert.ToInt32 on Tag.
                if (txtCategoryLevel.Tag == null ||txtCategoryLevel.Tag.ToString()==string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2885"), oTools.ApplicationName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    btnSelectLevel.Focus();
                    return;
                }

                #region Create Post
                // -1 is the new-post mode set by the one-argument constructor.
                if (giPostID == -1)
                {

                    iRetVal = CreatePost(ref sErr);
                    // A failed save is rethrown with sErr so that the catch below shows the
                    // message and the form stays open with its input intact.
                    if (iRetVal == -1)
                        throw new Exception(sErr);
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3063"), oTools.ApplicationName, MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk);
                        // The form closes only after a successful save.
                        this.Close();
                    }
                }
                #endregion

                #region Edit Post
                else if (giPostID > 0)
                {
                    // Edit mode: the stored post keyed by giPostID is rewritten from the form's
                    // current state.
                    iRetVal = EditPost(ref sErr);
                    if (iRetVal == -1)
                        throw new Exception(sErr);
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3063"), oTools.ApplicationName,
                       System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                }
                #endregion
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Inserts a new post: it takes the next POST_ID, uploads disk attachments, collects the
        /// details, attachment and recipient inserts in arrList, and runs them all through a single
        /// ExecuteSQL call. It returns 1 on success or -1 with sErr set, and the finally block
        /// restores the grid's filter.
        /// </summary>
        private int CreatePost(ref string sErr)
        {
            string[] sSQLArray = null;
            string[] sOutput = null;
            int iAllowComments = 0;
            int iPostType = 0;
            string sCreatedOn = string.Empty;
            int iRetVal = -1;
           
            int iHasAttachment = 0;
            ArrayList arrList = new ArrayList();
            string sSQL = string.Empty;
            int iPostId = -1;
            DataTable oDt = null;
            int iSendMail = 0;

            try
            {
                // If neither radio button is checked, iAllowComments keeps its starting value of
                // 0.
                if (rbtAllow.Checked)
                iAllowComments = 1;
                else if (rbtDonotAllow.Checked)
                iAllowComments = 0;
                if (chkSendMail.Checked)
                    iSendMail = 1;
                // Public posts are stored as PostType.NORMAL and send-to-users posts as
                // PostType.POST_TO_USER.
                if (rbtPublic.Checked)
                iPostType = (int)BLogEnumerators.PostType.NORMAL;
                else if (rbtSendToUser.Checked)
                iPostType = (int)BLogEnumerators.PostType.POST_TO_USER;
                // sCreatedOn is filled by the tools object and written quoted into CREATED_ON.
                iRetVal = oTools.GetDate(ref sCreatedOn, ref sErr);
               
                // In create mode every row in the table is 'A', because rihlDelete_Click drops
                // rows that are not 'O' instead of marking them, so any row at all means
                // HAS_ATTACHMENT = 1.
                if (oDsAttachments != null && oDsAttachments.Tables.Count > 0 && 
                    oDsAttachments.Tables[0].Rows.Count > 0)
                        iHasAttachment = 1;
                
                // The new POST_ID comes from the BLOG_COUNTERS table. A -1 result stops the save
                // before any file is uploaded or any SQL is run.
                iRetVal = oTools.GetNextID("POST_ID", "BLOG_COUNTERS", ref iPostId, ref sErr);
                if (iRetVal == -1)
                    return -1;
                    // insert row into Post Details Table
                    if (iPostId > 0)
                    {
                        // Free text and the login name go through CompileSQL before they are
                        // placed inside quotes. The group id comes from txtCategoryLevel.Tag,
                        // which btnPublish_Click has already checked.
                        sSQL = "INSERT INTO BLOG_POST_DETAILS" +
                            "(POST_ID,CREATED_BY,CREATED_ON,POST_TYPE,POST_TITLE, POST_CONTENT," +
                            "DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT,SEND_MAIL) " +
                            " VALUES(" + iPostId + ",'" + oTools.CompileSQL(oTools.LoginName) + "','" + sCreatedOn + "',"
                            + iPostType + ",'" + oTools.CompileSQL(txtPostTitle.Text) + "','" + oTools.CompileSQL(txtPostContent.Text) + "'," +
                            Convert.ToInt32(txtCategoryLevel.Tag.ToString()) + "," + iAllowComments + "," + iHasAttachment + "," +
                            iSendMail + ")";

                        // Statements are added in order: details first, then attachments, then
                        // recipients.
                        arrList.Add(sSQL);

                        // insert row into Post Attachments Table
                        if (oDsAttachments != null && oDsAttachments.Tables.Count > 0 && oDsAttachments.Tables[0].Rows.Count > 0)
                        {
                            int iFileID = -1;
                            Utilities.DocumentTools oDocs = new Utilities.DocumentTools(ref oTools);
                            // The view filter picks disk files. ToTable copies the filtered rows,
                            // so later filter changes do not affect the loop.
                            oDsAttachments.Tables[0].DefaultView.RowFilter = "ATTACH_TYPE=0";
                            DataTable oDt1 = oDsAttachments.Tables[0].DefaultView.ToTable();
                            foreach (System.Data.DataRow oDr in oDt1.Rows)
                            {
                                iFileID = -1;
                                // Each disk file is uploaded as a Blog document before any SQL
                                // runs, and the id it returns goes into the attachment insert.
                                iRetVal = oDocs.Add_File(ref iFileID, oDr["FILE_PATH"].ToString(), ref sErr, Shared.NucleusEnumerators.Document.DocumentType.Blog);
                                // The first file that gets no id stops the save with a prefixed
                                // message. At that point none of the statements in arrList has
                                // been run.
                                if (iFileID == -1)
                                {
                                    sErr = WMsg.MsgManager.GetMessage("M_3745") + '\n' + sErr;
                                    return -1;
                                }
                                // The grid's SL_NO is stored with each attachment, and EditPost
                                // later deletes attachment rows by POST_ID and SL_NO.
                                sSQL = "INSERT INTO BLOG_POST_ATTACHMENTS(POST_ID,FILE_ID,SL_NO,ATTACH_TYPE) " +
                                        " VALUES(" + iPostId + "," + iFileID + "," + Convert.ToInt32(oDr["SL_NO"].ToString()) + ",0)";
                                arrList.Add(sSQL);
                            }

                            oDocs = null;
                            oDt1 = null;
                            // Store documents need no upload; the FILE_ID kept when they were
                            // picked is written as it is.
                            oDsAttachments.Tables[0].DefaultView.RowFilter = "ATTACH_TYPE=1";
                            oDt1 = oDsAttachments.Tables[0].DefaultView.ToTable();
                            foreach (System.Data.DataRow oDr in oDt1.Rows)
                            {
                                sSQL = "INSERT INTO BLOG_POST_ATTACHMENTS(POST_ID,FILE_ID,SL_NO,ATTACH_TYPE) " +
                                        " VALUES(" + iPostId + "," + Convert.ToInt32(oDr["FILE_ID"].ToString()) + "," + Convert.ToInt32(oDr["SL_NO"].ToString()) + ",1)";
                                arrList.Add(sSQL);
                            }

                            oDocs = null;
                        }
                        // Public posts get no recipient rows. Other posts get the group members
                        // plus the users picked by hand.
                        if (!rbtPublic.Checked)
                        {
                            DataSet oDsDiscussionGroupUsers = new DataSet();
                            DataTable oDtUsersForDG = new DataTable();
                            DataRow[] orows = null;
                            // Discussion Group user
                            iRetVal = GetDiscussionGroupUsers(Convert.ToInt32(txtCategoryLevel.Tag.ToString()), ref oDsDiscussionGroupUsers, ref sErr);
                            if (iRetVal == -1)
                                return -1;
                            if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables[0].Rows.Count > 0)
                            {
                                // Only picked users with status 'A', 'O' or 'U' become recipients;
                                // rows with any other status are left out.
                                oDsUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS='A' OR ROW_STATUS='O' OR ROW_STATUS='U'";
                                oDtUsersForDG = oDsUsers.Tables[0].DefaultView.ToTable();
                                
                            }
                            // DataSet.Merge puts the picked rows into a table with the same name
                            // if one exists, and otherwise adds them as a new table.
                            oDsDiscussionGroupUsers.Merge(oDtUsersForDG);

                            if (oDsDiscussionGroupUsers != null && oDsDiscussionGroupUsers.Tables.Count > 0)
                            {
                                // Every row in Tables[0] is written with POST_RCVD_STATUS 1 and
                                // USER_TYPE 0.
                                foreach (System.Data.DataRow oDr in oDsDiscussionGroupUsers.Tables[0].Rows)
                                {
                                    sSQL = "INSERT INTO BLOG_POST_RECEIPIENTS(POST_ID,LOGIN_NAME,POST_RCVD_STATUS,USER_TYPE) " +
                                        " VALUES(" + iPostId + ",'" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "',1,0)";
                                    arrList.Add(sSQL);
                                  
                                }
                               
                            }
                        // A picked user whose login already appears in Tables[0] gets no second
                        // row. For example, with ann and bob in Tables[0] and bob and cy picked,
                        // only cy gets a row with USER_TYPE 1 and status 0.
                        if (oDtUsersForDG != null)
                            {
                                foreach (System.Data.DataRow oDr in oDtUsersForDG.Rows)
                                {
                                    if (oDsDiscussionGroupUsers != null && oDsDiscussionGroupUsers.Tables.Count > 0)
                                    {
                                        orows = oDsDiscussionGroupUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                    }
                                    if (orows.Length == 0)
                                    {
                                        sSQL = "INSERT INTO BLOG_POST_RECEIPIENTS(POST_ID,LOGIN_NAME,POST_RCVD_STATUS,USER_TYPE) " +
                                                  " VALUES(" + iPostId + ",'" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "',0,1)";
                                        arrList.Add(sSQL);
                                    }
                                }
                            }                           
                        }
                        // The list is copied into arrays sized to its count, and ExecuteSQL runs
                        // them on the Native connection. A -1 result fails the save.
                        sSQLArray = new string[arrList.Count];
                        sOutput = new string[arrList.Count];
                        arrList.CopyTo(sSQLArray);
                        iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
                        if (iRetVal == -1)
                            return -1;

                      }
            }
            catch (System.Exception Ex)
            {
                // Exceptions become sErr and -1, so btnPublish_Click reports them the same way as
                // returned failures.
                sErr = Ex.Message;
                return -1;
            }
            finally
            {
                oDt = null;
                // Publish may have left a type filter on the view that the grid shows.
                if (oDsAttachments.Tables.Count > 0)
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
            }
            // Reached after a successful batch. It is also reached when iPostId is not above zero,
            // in which case nothing was run.
            return 1;
        }

        /// <summary>
        /// Saves an edited post. It updates the details row, deletes every recipient row and writes
        /// them again, and turns the attachment rows into inserts or deletes by ROW_STATUS and
        /// ATTACH_TYPE. After the batch succeeds it removes deleted disk files from the file store.
        /// It returns 1 or -1 with sErr set.
        /// </summary>
        private int EditPost(ref string sErr)
        {
            string[] sSQLArray = null;
            string[] sOutput = null;
            int iAllowComments = 0;
            int iPostType = 0;
            string sCreatedOn = string.Empty;
            int iRetVal = -1;  
            int iHasAttachment = 0;
            ArrayList arrList = new ArrayList();
            string sSQL = string.Empty;
            int iPostId = -1;
            DataTable oDt = null;
            DataTable oDtRemoved = null;
            int iSendMail = 0;
            try
            {
                if (rbtAllow.Checked)
                    iAllowComments = 1;
                else if (rbtDonotAllow.Checked)
                    iAllowComments = 0;
                if (chkSendMail.Checked)
                    iSendMail = 1;
                if (rbtPublic.Checked)
                    iPostType = (int)BLogEnumerators.PostType.NORMAL;
                else if (rbtSendToUser.Checked)
                    iPostType = (int)BLogEnumerators.PostType.POST_TO_USER;
                iRetVal = oTools.GetDate(ref sCreatedOn, ref sErr);
                // HAS_ATTACHMENT counts only rows not marked 'D'. Two loaded rows with one marked
                // 'D' still give 1; if both are marked, it becomes 0.
                if (oDsAttachments != null && oDsAttachments.Tables.Count > 0 && oDsAttachments.Tables[0].Rows.Count > 0)
                {
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
                    oDt = oDsAttachments.Tables[0].DefaultView.ToTable();
                    if (oDt != null && oDt.Rows.Count > 0)
                        iHasAttachment = 1;
                }

                // CREATED_BY and CREATED_ON are not in the UPDATE, so the author and creation date
                // stay as stored.
                sSQL = "UPDATE BLOG_POST_DETAILS SET POST_TYPE=" + iPostType +
                        ",POST_TITLE='" + oTools.CompileSQL(txtPostTitle.Text) + "',POST_CONTENT='" +
                        oTools.CompileSQL(txtPostContent.Text) + "',DISCUSSION_GROUP_ID=" +
                        Convert.ToInt32(txtCategoryLevel.Tag.ToString()) + ",ALLOW_COMMENTS=" +
                        iAllowComments + ",HAS_ATTACHMENT=" + iHasAttachment + ",SEND_MAIL=" + iSendMail +
                        " WHERE POST_ID=" + giPostID;
                arrList.Add(sSQL);

                // Recipients are deleted here and rebuilt below within the same list, so the
                // delete must stay ahead of the inserts.
                sSQL = "DELETE FROM BLOG_POST_RECEIPIENTS WHERE POST_ID=" + giPostID;
                arrList.Add(sSQL);

                if (oDsAttachments != null && oDsAttachments.Tables.Count > 0 && oDsAttachments.Tables[0].Rows.Count > 0)
                {
                    int iFileID = -1;
                    Utilities.DocumentTools oDocs = new Utilities.DocumentTools(ref oTools);
                    oDt = null;
                    // Only new disk files ('A') are uploaded. Loaded rows ('O') already have their
                    // attachment row and are left alone.
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS='A' AND ATTACH_TYPE=0";
                    oDt = oDsAttachments.Tables[0].DefaultView.ToTable();
                    foreach (System.Data.DataRow oDr in oDt.Rows)
                    {
                        iFileID = -1;
                        iRetVal = oDocs.Add_File(ref iFileID, oDr["FILE_PATH"].ToString(), ref sErr, Shared.NucleusEnumerators.Document.DocumentType.Blog);
                        if (iFileID == -1)
                        {
                            // The first upload that gets no id stops the edit before the batch
                            // runs, so the stored post stays as it was.
                            sErr = "Attachment file cannot be added." + '\n' + sErr;
                            return -1;
                        }
                        sSQL = "INSERT INTO BLOG_POST_ATTACHMENTS(POST_ID,FILE_ID,SL_NO,ATTACH_TYPE) " +
                        " VALUES(" + giPostID + "," + iFileID + "," + Convert.ToInt32(oDr["SL_NO"].ToString()) + ",0)";
                        arrList.Add(sSQL);
                    }

                    oDt = null;
                    // Disk files marked for removal are removed from the file store only after
                    // the batch has run, so a failed batch leaves no attachment row pointing at a
                    // file that is already gone.
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS='D' AND ATTACH_TYPE=0";
                    // oDtRemoved is kept after the batch so its FILE_IDs can be passed to
                    // Remove_File.
                    oDtRemoved = oDsAttachments.Tables[0].DefaultView.ToTable();
                    foreach (System.Data.DataRow oDr in oDtRemoved.Rows)
                    {
                        // Attachment rows are deleted by POST_ID and SL_NO, so SL_NO must stay
                        // unique within a post.
                        sSQL = "DELETE FROM BLOG_POST_ATTACHMENTS WHERE POST_ID= " + giPostID +
                                " AND SL_NO=" + Convert.ToInt32(oDr["SL_NO"].ToString());
                        arrList.Add(sSQL);
                    }

                    oDocs = null;
                    // New store documents are linked by their existing FILE_ID with ATTACH_TYPE 1.
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS='A' AND ATTACH_TYPE=1";
                    oDt = oDsAttachments.Tables[0].DefaultView.ToTable();
                    foreach (System.Data.DataRow oDr in oDt.Rows)
                    {
                        sSQL = "INSERT INTO BLOG_POST_ATTACHMENTS(POST_ID,FILE_ID,SL_NO,ATTACH_TYPE) " +
                        " VALUES(" + giPostID + "," + Convert.ToInt32(oDr["FILE_ID"].ToString()) + "," + Convert.ToInt32(oDr["SL_NO"].ToString()) + ",1)";
                        arrList.Add(sSQL);
                    }
                    // Removing a store document deletes only its link row. These rows are not
                    // added to oDtRemoved, so no file is removed for them.
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS='D' AND ATTACH_TYPE=1";
                    oDt = oDsAttachments.Tables[0].DefaultView.ToTable();
                    foreach (System.Data.DataRow oDr in oDt.Rows)
                    {
                        sSQL = "DELETE FROM BLOG_POST_ATTACHMENTS WHERE POST_ID= " + giPostID +
                               " AND SL_NO=" + Convert.ToInt32(oDr["SL_NO"].ToString());
                        arrList.Add(sSQL);
                    }

                }
                if (!rbtPublic.Checked)
                {
                    DataSet oDsDiscussionGroupUsers = new DataSet();
                    DataTable oDtUsersForDG = new DataTable();
                    DataRow[] orows = null;
                    // Discussion Group user
                    iRetVal = GetDiscussionGroupUsers(Convert.ToInt32(txtCategoryLevel.Tag.ToString()), ref oDsDiscussionGroupUsers, ref sErr);
                    if (iRetVal == -1)
                        return -1;
                    if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables[0].Rows.Count > 0)
                    {
                        // Recipients loaded by DisplayPostDetails come without a ROW_STATUS
                        // column. When it is missing, no filter is set and every row in the table
                        // is used.
                        if (oDsUsers.Tables[0].Columns.Contains("ROW_STATUS"))
                        oDsUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS='A' OR ROW_STATUS='O' OR ROW_STATUS='U'";
                        oDtUsersForDG = oDsUsers.Tables[0].DefaultView.ToTable();
                       
                    }
                    // Same recipient rules as CreatePost: group members get USER_TYPE 0, and
                    // picked users not already in Tables[0] get USER_TYPE 1.
                    oDsDiscussionGroupUsers.Merge(oDtUsersForDG);
                    if (oDsDiscussionGroupUsers != null && oDsDiscussionGroupUsers.Tables.Count > 0)
                    {
                        
                        foreach (System.Data.DataRow oDr in oDsDiscussionGroupUsers.Tables[0].Rows)
                        {
                            sSQL = "INSERT INTO BLOG_POST_RECEIPIENTS(POST_ID,LOGIN_NAME,POST_RCVD_STATUS,USER_TYPE) " +
                                " VALUES(" + giPostID + ",'" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "',1,0)";
                            arrList.Add(sSQL);
                        }
                                        
                    }
                    if (oDtUsersForDG != null)
                    {
                            foreach (System.Data.DataRow oDr in oDtUsersForDG.Rows)
                            {
                                if (oDsDiscussionGroupUsers != null && oDsDiscussionGroupUsers.Tables.Count > 0)
                                {
                                    orows = oDsDiscussionGroupUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                }
                                if (orows.Length == 0)
                                {
                                    sSQL = "INSERT INTO BLOG_POST_RECEIPIENTS(POST_ID,LOGIN_NAME,POST_RCVD_STATUS,USER_TYPE) " +
                                              " VALUES(" + giPostID + ",'" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "',0,1)";
                                    arrList.Add(sSQL);
                                }
                            }
                    }                    
                }
                sSQLArray = new string[arrList.Count];
                sOutput = new string[arrList.Count];
                arrList.CopyTo(sSQLArray);
                // Runs the UPDATE, the recipient delete and all inserts and deletes in one call;
                // -1 ends the edit.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLArray, ref sOutput, ref sErr);
                if (iRetVal == -1)
                    return -1;
                if (oDtRemoved != null)
                    foreach (System.Data.DataRow oDr in oDtRemoved.Rows)
                    {
                        // Each deleted disk file's FILE_ID goes to Remove_File only after the
                        // batch has succeeded. A failure stops the loop and returns -1, with the
                        // database changes already applied.
                        iRetVal = new Utilities.DocumentTools(ref oTools).Remove_File(Convert.ToInt32(oDr["FILE_ID"].ToString()), ref sErr);
                        if (iRetVal == -1)
                        {
                            sErr = "Attachment file cannot be deleted." + '\n' + sErr;
                            return -1;
                        }
                    }
               
            }
            catch (System.Exception Ex)
            {
                // Exceptions, including a bad conversion of Tag or SL_NO, come back as sErr and
                // -1.
                sErr = Ex.Message;
                return -1;
            }
            finally
            {
                // Runs on success and on every failure path, so the grid never keeps a filter that
                // shows rows marked 'D'.
                oDt = null;
                // The save leaves a status and type filter on the view that the grid shows.
                if (oDsAttachments.Tables.Count > 0)
                    oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
            }
            return 1;
        }

        /// <summary>
        /// Reads the members of one discussion group into oDsGroupUsers and returns GetData's
        /// result, or -1 if an exception occurred. CreatePost and EditPost both stop on -1.
        /// </summary>
        private int GetDiscussionGroupUsers(int iGroupId, ref System.Data.DataSet oDsGroupUsers, ref string sErr)
        {
            string[] sSQL = new string[1];
            int iRetVal = -1;
            try
            {
                // The LEFT JOIN keeps members even when they have no USER_MSTR row; their
                // USER_NAME is then null.
                sSQL[0] = "*,SELECT BU.LOGIN_NAME,USER_NAME FROM BLOG_DISCUSSION_GROUP_USERS BU "+
                                    "LEFT JOIN USER_MSTR U ON BU.LOGIN_NAME=U.LOGIN_NAME "+
                                    "WHERE GROUP_ID=" + iGroupId;
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsGroupUsers, ref sErr);
            }
            catch (System.Exception ex)
            {
                // iRetVal is still -1 here, so the caller treats the exception as a failed read.
                sErr = ex.Message;
            }
            finally { sSQL = null; }
            return iRetVal;
        }

        /// <summary>
        /// Call when hyperlink to remove attachment.
        /// </summary>
        private void rihlDelete_Click(object sender, System.EventArgs e)
        {
            // Handles the grid's Remove hyperlink; only the first selected node is acted on.
            try
            {
                // With no selection there is nothing to remove.
                if (xtlAttachments.Selection.Count == 0)
                    return;
                // The grid is keyed by SL_NO, so the selected node's SL_NO finds its row in the
                // table.
                int iSlNo = Convert.ToInt32(xtlAttachments.Selection[0]["SL_NO"].ToString());
                if (iSlNo > 0)
                {
                    // Select runs on the table itself, not the filtered view, so it also sees rows
                    // marked 'D'.
                    DataRow[] orows = oDsAttachments.Tables[0].Select("SL_NO=" + iSlNo);
                    if (orows.Length > 0)
                    {
                        // Only rows loaded from the database ('O') are marked 'D'; rows added since
                        // (a disk file or a store document not yet saved) are dropped.
                        if(orows[0]["ROW_STATUS"].ToString()=="O")
                            orows[0]["ROW_STATUS"] = "D";
                        else
                            oDsAttachments.Tables[0].Rows.Remove(orows[0]);
                        // AcceptChanges keeps DataRowState out of the picture; the pending delete
                        // is tracked only through ROW_STATUS 'D'.
                        oDsAttachments.AcceptChanges();
                        // Hides the newly marked row and rebinds the grid.
                        oDsAttachments.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
                        xtlAttachments.KeyFieldName = "SL_NO";
                        xtlAttachments.DataSource = oDsAttachments.Tables[0].DefaultView;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Show the select users UI and displays nthe users.
        /// </summary>
        private void rbtSendToUser_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs when the send-to-users radio button is checked or unchecked, which is whenever
            // the mode changes between it and the public button in the same group box.
            try
            {


                if (rbtSendToUser.Checked)
                {
                    lbllShowUsers.Enabled = true;
                    if (oDsDG != null && oDsDG.Tables.Count > 0)
                    {
                        // Shows the group members already loaded, without querying again.
                        xtlDGUsers.KeyFieldName = "LOGIN_NAMe";
                        xtlDGUsers.DataSource = oDsDG.Tables[0].DefaultView;    
                    }
                    else
                    {
                        xtlDGUsers.DataSource = null;
                    }
                
                }
                else
                {
                    // In public mode both user grids are unbound but oDsUsers and oDsDG keep their
                    // rows. The save methods skip recipients while rbtPublic is checked.
                    lbllShowUsers.Enabled = false;
                    xtlDGUsers.DataSource = null;
                    xtlUsers.DataSource = null;
                }
                
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Show users from whom comments needs to be taken.
        /// </summary>
        private void lbllShowUsers_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            // The user search fills the shared oDsUsers by reference, so the picks feed straight
            // into the save methods.
            CommomSearch mysearch = new CommomSearch(ref oTools);
            try
            {
                iRetVal = mysearch.Get_SelectUsers(ref oDsUsers, ref sErr);
                // Any result other than 1 shows sErr, if it has text, and leaves the grid as it
                // was.
                if (iRetVal != 1)
                {
                    if (sErr != string.Empty && sErr.Length > 0)
                        System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                if (iRetVal == 1)
                {
                    if (oDsUsers != null && oDsUsers.Tables.Count > 0)
                    {
                        // Only users with status 'A', 'O' or 'U' are shown, which is the same
                        // filter the save methods use.
                        oDsUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS='A' OR ROW_STATUS='O' OR ROW_STATUS='U'";
                        xtlUsers.KeyFieldName = "LOGIN_NAMe";
                        xtlUsers.DataSource = oDsUsers.Tables[0].DefaultView;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation);

                // Logging is wrapped in its own try so that a logging failure does not raise a
                // second error.
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Document"); }
                catch { }
            }
            finally { mysearch = null; }
        }

        /// <summary>
        /// Loads a stored post with one GetData call that runs three queries: the details row, the
        /// attachments, and the hand-picked recipients. It then fills the fields, attachment table,
        /// group list and user list in that order.
        /// </summary>
        private void DisplayPostDetails(int iPostID)
        {
            string[] sSQL = new string[3];
            string sErr = string.Empty;
            int iRetVal = -1;
            System.Data.DataSet oDsPostDetails = new System.Data.DataSet();
            try
            {
                // The LEFT JOIN brings in the group's level path for display and still returns the
                // post if the group row is missing.
                sSQL[0] = "*,SELECT POST_ID,CREATED_BY,CREATED_ON,POST_TYPE,POST_TITLE,POST_CONTENT,DISCUSSION_GROUP_ID, ALLOW_COMMENTS,HAS_ATTACHMENT,G.GROUP_LEVEL_PATH,SEND_MAIL"+
                    " FROM BLOG_POST_DETAILS P LEFT JOIN BLOG_DISCUSSION_GROUP G ON P.DISCUSSION_GROUP_ID=G.GROUP_ID WHERE POST_ID=" + iPostID;
                // The UNION joins disk attachments (ATTACH_TYPE 0) through FILE_INDEX and store
                // documents (ATTACH_TYPE 1) through DOC_INFO. Every row is tagged 'O' so the remove and save
                // logic treats it as already stored.
                sSQL[1] = "*,SELECT A.SL_NO,A.FILE_ID,FI.ORIGINAL_F_NAME AS FILE_NAME,'' AS FILE_PATH,'Remove' as REMOVE,'O' AS ROW_STATUS,ATTACH_TYPE FROM BLOG_POST_ATTACHMENTS A " +
                    " INNER JOIN FILE_INDEX FI ON FI.FILE_ID = A.FILE_ID WHERE ATTACH_TYPE=0 AND POST_ID=" + iPostID +
                    " UNION SELECT A.SL_NO,A.FILE_ID,D.ORIGINAL_F_NAME AS FILE_NAME,'' AS FILE_PATH,'Remove' as REMOVE,'O' AS ROW_STATUS,ATTACH_TYPE FROM BLOG_POST_ATTACHMENTS A"+
                    " INNER JOIN DOC_INFO D ON A.FILE_ID=D.IDOC_ID WHERE ATTACH_TYPE=1 AND POST_ID="+iPostID;
                // Only USER_TYPE 1 recipients (picked by hand) are reloaded. Group members are
                // read again from the group itself.
                sSQL[2] = "*,SELECT R.LOGIN_NAME,U.USER_NAME FROM BLOG_POST_RECEIPIENTS R LEFT JOIN USER_MSTR U"+
                    " ON R.LOGIN_NAME=U.LOGIN_NAME WHERE USER_TYPE=1 AND POST_ID=" + iPostID;
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsPostDetails, ref sErr);
                if (iRetVal == 1)
                {
                    if (oDsPostDetails != null && oDsPostDetails.Tables.Count > 0 && oDsPostDetails.Tables[0].Rows.Count > 0)
                    {
                        // Fields are filled only when the details query returned a row; otherwise
                        // the form stays empty.
                        txtPostTitle.Text = oDsPostDetails.Tables[0].Rows[0]["POST_TITLE"].ToString();
                        txtPostContent.Text = oDsPostDetails.Tables[0].Rows[0]["POST_CONTENT"].ToString();
                        // Tag is set only for a non-empty group id, which leaves Publish's group
                        // check in force for a post without a group.
                        if (oDsPostDetails.Tables[0].Rows[0]["DISCUSSION_GROUP_ID"].ToString() != string.Empty)
                            txtCategoryLevel.Tag = Convert.ToInt32(oDsPostDetails.Tables[0].Rows[0]["DISCUSSION_GROUP_ID"].ToString());
                        txtCategoryLevel.Text = oDsPostDetails.Tables[0].Rows[0]["GROUP_LEVEL_PATH"].ToString();
                        if (oDsPostDetails.Tables[0].Rows[0]["ALLOW_COMMENTS"].ToString() != string.Empty)
                        { 
                            // A stored 0 selects "do not allow" and any other number selects
                            // "allow". An empty value keeps the designer default.
                            if (Convert.ToInt32(oDsPostDetails.Tables[0].Rows[0]["ALLOW_COMMENTS"].ToString()) == 0)
                            rbtDonotAllow.Checked = true;
                           else
                            rbtAllow.Checked = true;
                        }
                        if (oDsPostDetails.Tables[0].Rows[0]["POST_TYPE"].ToString() != string.Empty)
                        {
                            // POST_TYPE equal to NORMAL selects public and any other value selects
                            // send-to-users. Switching to public also fires
                            // rbtSendToUser_CheckedChanged, which clears the user grids.
                            if (Convert.ToInt32(oDsPostDetails.Tables[0].Rows[0]["POST_TYPE"].ToString()) == (int)BLogEnumerators.PostType.NORMAL)
                            rbtPublic.Checked = true;
                           else
                            rbtSendToUser.Checked = true;
                        }
                        if (oDsPostDetails.Tables[0].Rows[0]["SEND_MAIL"].ToString() != string.Empty)
                        {
                            // 1 checks the send-mail box and any other number clears it. An empty
                            // value keeps the designer default of checked.
                            if (Convert.ToInt32(oDsPostDetails.Tables[0].Rows[0]["SEND_MAIL"].ToString()) == 1)
                                chkSendMail.Checked = true;
                            else
                                chkSendMail.Checked = false;
                        }
                    }
                    if (oDsPostDetails != null && oDsPostDetails.Tables.Count > 1)
                    {
                        // oDsAttachments is still empty in edit mode, so Merge creates its
                        // Tables[0] from the query result. Every row is therefore 'O' with the
                        // query's SL_NO values.
                        oDsAttachments.Merge(oDsPostDetails.Tables[1]);
                        xtlAttachments.KeyFieldName = "SL_No";
                        xtlAttachments.DataSource = oDsAttachments.Tables[0].DefaultView;
                    }
                    // Group members are shown only in send-to-users mode and only when a group id
                    // was stored.
                    if (rbtSendToUser.Checked && txtCategoryLevel.Tag != null)
                        DisplayDiscussionGroupUsers(Convert.ToInt32(txtCategoryLevel.Tag.ToString()));
                    if (oDsPostDetails != null && oDsPostDetails.Tables.Count > 2 && oDsPostDetails.Tables[2].Rows.Count > 0)
                    {
                        // These merged recipient rows have no ROW_STATUS column, which is why
                        // EditPost checks for the column before filtering.
                        oDsUsers.Merge(oDsPostDetails.Tables[2]);
                        xtlUsers.KeyFieldName = "LOGIN_NAMe";
                        xtlUsers.DataSource = oDsUsers.Tables[0].DefaultView;
                    }

                }

            }
            catch (System.Exception Ex)
            {
                // Load failures are shown and logged, and the form stays open with whatever was
                // already filled in.
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName,
                                            System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Exclamation);

                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Document"); }
                catch { }
            }
            finally { sSQL = null; }
        }

        /// <summary>
        /// In send-to-users mode it reloads the members of the group stored in Tag, or clears the
        /// member grid when no group is set. Public mode leaves everything unchanged.
        /// </summary>
        private void cboDecisionGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (rbtSendToUser.Checked)
                {
                if (txtCategoryLevel.Tag != null && txtCategoryLevel.Tag.ToString() != string.Empty )
                    {
                        DisplayDiscussionGroupUsers(Convert.ToInt32(txtCategoryLevel.Tag.ToString()));
                    }
                    else xtlDGUsers.DataSource = null;
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation);

                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Document"); }
                catch { }
            }
        }

        /// <summary>
        /// Queries the members of a group into the shared oDsDG and binds them to xtlDGUsers. It
        /// catches its own errors, so callers continue after a failure.
        /// </summary>
        private void DisplayDiscussionGroupUsers(int iGroupID)
        {
            string[] sSQL = new string[1];
            string sErr = string.Empty;
            int iRetVal = -1;
            try
            {
                // The LEFT JOIN adds names from USER_MSTR and keeps members that have no user
                // record.
                sSQL[0] = "*,SELECT G.LOGIN_NAME,U.USER_NAME FROM BLOG_DISCUSSION_GROUP_USERS G LEFT JOIN USER_MSTR U "+
                            "ON G.LOGIN_NAME=U.LOGIN_NAME WHERE G.GROUP_ID=" + iGroupID;
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsDG, ref sErr);
                if (iRetVal == 1)
                {
                    if (oDsDG != null && oDsDG.Tables.Count > 0)
                    {
                        xtlDGUsers.KeyFieldName = "LOGIN_NAMe";
                        xtlDGUsers.DataSource = oDsDG.Tables[0].DefaultView;
                    }
                }
                else
                {
                    // A failed query is thrown to the catch below, which shows a generic message
                    // and logs the detail.
                    throw new Exception(sErr);
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1292"), oTools.ApplicationName,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation);

                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Document"); }
                catch { }
            }
            finally { sSQL = null; }
        }

        /// <summary>
        /// Opens the group level picker as a modal dialog. A chosen level updates Tag and Text and
        /// reloads the member list.
        /// </summary>
        private void btnSelectLevel_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmSelectDiscussionGroupLevel oSelectLevel =
                    new frmSelectDiscussionGroupLevel(ref oTools);
                oSelectLevel.ShowDialog();
                // A category id of 0 or less, as when the dialog is closed without a choice, keeps
                // the previous group.
                if (oSelectLevel.iCategoryId > 0)
                {
                    txtCategoryLevel.Tag = oSelectLevel.iCategoryId;
                    txtCategoryLevel.Text = oSelectLevel.sCategoryLevelPath;
                }
                // The dialog's values are read before Dispose.
                oSelectLevel.Dispose();
                oSelectLevel = null;
                // The member list is reloaded whenever a group is set, even in public mode; the
                // grid itself is unbound in that mode.
                if (txtCategoryLevel.Tag != null && txtCategoryLevel.Tag.ToString() != string.Empty)
                    DisplayDiscussionGroupUsers(Convert.ToInt32(txtCategoryLevel.Tag.ToString()));
            }
            catch (System.Exception Ex)
            {
                // Shows a fixed message and logs the actual exception.
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1607"), oTools.ApplicationName,
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Hand);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }
        #endregion

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without saving; nothing is written to the database or the file store.
            this.Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer's component container and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPostCreation));
            this.txtPostTitle = new System.Windows.Forms.TextBox();
            this.txtPostContent = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.xtlDGUsers = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rihlDelete = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.xtlUsers = new DevExpress.XtraTreeList.TreeList();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lbllShowUsers = new System.Windows.Forms.LinkLabel();
            this.rbtSendToUser = new System.Windows.Forms.RadioButton();
            this.rbtPublic = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtDonotAllow = new System.Windows.Forms.RadioButton();
            this.rbtAllow = new System.Windows.Forms.RadioButton();
            this.btnPublish = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.xtlAttachments = new DevExpress.XtraTreeList.TreeList();
            this.tlcFileId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSlNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRemove = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lbllAttachments = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.ofdAddAttachment = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtFromDisk = new System.Windows.Forms.RadioButton();
            this.rbtWrenchDoc = new System.Windows.Forms.RadioButton();
            this.txtCategoryLevel = new System.Windows.Forms.TextBox();
            this.btnSelectLevel = new System.Windows.Forms.Button();
			this.chkSendMail = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDGUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAttachments)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPostTitle
            // 
            resources.ApplyResources(this.txtPostTitle, "txtPostTitle");
            this.txtPostTitle.Name = "txtPostTitle";
            // 
            // txtPostContent
            // 
            resources.ApplyResources(this.txtPostContent, "txtPostContent");
            this.txtPostContent.Name = "txtPostContent";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.xtlDGUsers);
            this.groupBox1.Controls.Add(this.xtlUsers);
            this.groupBox1.Controls.Add(this.lbllShowUsers);
            this.groupBox1.Controls.Add(this.rbtSendToUser);
            this.groupBox1.Controls.Add(this.rbtPublic);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // xtlDGUsers
            // 
            this.xtlDGUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            resources.ApplyResources(this.xtlDGUsers, "xtlDGUsers");
            this.xtlDGUsers.Name = "xtlDGUsers";
            this.xtlDGUsers.OptionsBehavior.Editable = false;
            this.xtlDGUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDGUsers.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.xtlDGUsers.OptionsView.ShowColumns = false;
            this.xtlDGUsers.OptionsView.ShowHorzLines = false;
            this.xtlDGUsers.OptionsView.ShowIndicator = false;
            this.xtlDGUsers.OptionsView.ShowRoot = false;
            this.xtlDGUsers.OptionsView.ShowVertLines = false;
            this.xtlDGUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rihlDelete});
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "LOGIN_NAME";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "USER_NAME";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // rihlDelete
            // 
            resources.ApplyResources(this.rihlDelete, "rihlDelete");
            this.rihlDelete.Name = "rihlDelete";
            this.rihlDelete.Click += new System.EventHandler(this.rihlDelete_Click);
            // 
            // xtlUsers
            // 
            this.xtlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcLoginName,
            this.tlcUserName});
            resources.ApplyResources(this.xtlUsers, "xtlUsers");
            this.xtlUsers.Name = "xtlUsers";
            this.xtlUsers.OptionsBehavior.Editable = false;
            this.xtlUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlUsers.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.xtlUsers.OptionsView.ShowColumns = false;
            this.xtlUsers.OptionsView.ShowHorzLines = false;
            this.xtlUsers.OptionsView.ShowIndicator = false;
            this.xtlUsers.OptionsView.ShowRoot = false;
            this.xtlUsers.OptionsView.ShowVertLines = false;
            this.xtlUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rihlDelete});
            // 
            // tlcLoginName
            // 
            resources.ApplyResources(this.tlcLoginName, "tlcLoginName");
            this.tlcLoginName.FieldName = "LOGIN_NAME";
            this.tlcLoginName.Name = "tlcLoginName";
            // 
            // tlcUserName
            // 
            resources.ApplyResources(this.tlcUserName, "tlcUserName");
            this.tlcUserName.FieldName = "USER_NAME";
            this.tlcUserName.Name = "tlcUserName";
            // 
            // lbllShowUsers
            // 
            resources.ApplyResources(this.lbllShowUsers, "lbllShowUsers");
            this.lbllShowUsers.Name = "lbllShowUsers";
            this.lbllShowUsers.TabStop = true;
            this.toolTipController1.SetToolTip(this.lbllShowUsers, resources.GetString("lbllShowUsers.ToolTip"));
            this.lbllShowUsers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbllShowUsers_LinkClicked);
            // 
            // rbtSendToUser
            // 
            resources.ApplyResources(this.rbtSendToUser, "rbtSendToUser");
            this.rbtSendToUser.Checked = true;
            this.rbtSendToUser.Name = "rbtSendToUser";
            this.rbtSendToUser.TabStop = true;
            this.toolTipController1.SetToolTip(this.rbtSendToUser, resources.GetString("rbtSendToUser.ToolTip"));
            this.rbtSendToUser.UseVisualStyleBackColor = true;
            this.rbtSendToUser.CheckedChanged += new System.EventHandler(this.rbtSendToUser_CheckedChanged);
            // 
            // rbtPublic
            // 
            resources.ApplyResources(this.rbtPublic, "rbtPublic");
            this.rbtPublic.Name = "rbtPublic";
            this.toolTipController1.SetToolTip(this.rbtPublic, resources.GetString("rbtPublic.ToolTip"));
            this.rbtPublic.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtDonotAllow);
            this.groupBox2.Controls.Add(this.rbtAllow);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbtDonotAllow
            // 
            resources.ApplyResources(this.rbtDonotAllow, "rbtDonotAllow");
            this.rbtDonotAllow.Name = "rbtDonotAllow";
            this.rbtDonotAllow.UseVisualStyleBackColor = true;
            // 
            // rbtAllow
            // 
            resources.ApplyResources(this.rbtAllow, "rbtAllow");
            this.rbtAllow.Checked = true;
            this.rbtAllow.Name = "rbtAllow";
            this.rbtAllow.TabStop = true;
            this.rbtAllow.UseVisualStyleBackColor = true;
            // 
            // btnPublish
            // 
            resources.ApplyResources(this.btnPublish, "btnPublish");
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.UseVisualStyleBackColor = true;
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // xtlAttachments
            // 
            this.xtlAttachments.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFileId,
            this.tlcFileName,
            this.tlcSlNo,
            this.tlcRemove});
            resources.ApplyResources(this.xtlAttachments, "xtlAttachments");
            this.xtlAttachments.Name = "xtlAttachments";
            this.xtlAttachments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlAttachments.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.xtlAttachments.OptionsView.ShowColumns = false;
            this.xtlAttachments.OptionsView.ShowHorzLines = false;
            this.xtlAttachments.OptionsView.ShowIndicator = false;
            this.xtlAttachments.OptionsView.ShowRoot = false;
            this.xtlAttachments.OptionsView.ShowVertLines = false;
            this.xtlAttachments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rihlDelete});
            // 
            // tlcFileId
            // 
            resources.ApplyResources(this.tlcFileId, "tlcFileId");
            this.tlcFileId.FieldName = "FILE_ID";
            this.tlcFileId.Name = "tlcFileId";
            // 
            // tlcFileName
            // 
            resources.ApplyResources(this.tlcFileName, "tlcFileName");
            this.tlcFileName.FieldName = "FILE_NAME";
            this.tlcFileName.Name = "tlcFileName";
            this.tlcFileName.OptionsColumn.AllowEdit = false;
            // 
            // tlcSlNo
            // 
            resources.ApplyResources(this.tlcSlNo, "tlcSlNo");
            this.tlcSlNo.FieldName = "SL_NO";
            this.tlcSlNo.Name = "tlcSlNo";
            // 
            // tlcRemove
            // 
            resources.ApplyResources(this.tlcRemove, "tlcRemove");
            this.tlcRemove.ColumnEdit = this.rihlDelete;
            this.tlcRemove.FieldName = "REMOVE";
            this.tlcRemove.Name = "tlcRemove";
            // 
            // lbllAttachments
            // 
            resources.ApplyResources(this.lbllAttachments, "lbllAttachments");
            this.lbllAttachments.Name = "lbllAttachments";
            this.lbllAttachments.TabStop = true;
            this.lbllAttachments.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbllAttachments_LinkClicked);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtFromDisk);
            this.panel1.Controls.Add(this.rbtWrenchDoc);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbtFromDisk
            // 
            resources.ApplyResources(this.rbtFromDisk, "rbtFromDisk");
            this.rbtFromDisk.Checked = true;
            this.rbtFromDisk.Name = "rbtFromDisk";
            this.rbtFromDisk.TabStop = true;
            this.rbtFromDisk.UseVisualStyleBackColor = true;
            // 
            // rbtWrenchDoc
            // 
            resources.ApplyResources(this.rbtWrenchDoc, "rbtWrenchDoc");
            this.rbtWrenchDoc.Name = "rbtWrenchDoc";
            this.rbtWrenchDoc.UseVisualStyleBackColor = true;
            // 
            // txtCategoryLevel
            // 
            resources.ApplyResources(this.txtCategoryLevel, "txtCategoryLevel");
            this.txtCategoryLevel.Name = "txtCategoryLevel";
            this.txtCategoryLevel.ReadOnly = true;
            // 
            // btnSelectLevel
            // 
            resources.ApplyResources(this.btnSelectLevel, "btnSelectLevel");
            this.btnSelectLevel.Name = "btnSelectLevel";
            this.btnSelectLevel.UseVisualStyleBackColor = true;
            this.btnSelectLevel.Click += new System.EventHandler(this.btnSelectLevel_Click);
            // 
            // chkSendMail
            // 
            resources.ApplyResources(this.chkSendMail, "chkSendMail");
            this.chkSendMail.Checked = true;
            this.chkSendMail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendMail.Name = "chkSendMail";
            this.chkSendMail.UseVisualStyleBackColor = true;
            // 
            // frmPostCreation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkSendMail);
            this.Controls.Add(this.btnSelectLevel);
            this.Controls.Add(this.txtCategoryLevel);
            this.Controls.Add(this.xtlAttachments);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbllAttachments);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnPublish);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPostContent);
            this.Controls.Add(this.txtPostTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPostCreation";
            this.Load += new System.EventHandler(this.frmPostCreation_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDGUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAttachments)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
