using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
namespace MeltaVo
{
    public class frmSelectPost : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Shared.Tools oTools = null;
        System.Data.DataSet oDsPosts = new System.Data.DataSet();
        int iPostId=-1;
        public System.Data.DataSet oDsSelectedPosts = new System.Data.DataSet();
        DevExpress.XtraTreeList.TreeList xtlPosts;
        DevExpress.XtraTreeList.Columns.TreeListColumn tlcPostID;
        DevExpress.XtraTreeList.Columns.TreeListColumn tlcPostTitle;
        
        public frmSelectPost(ref Shared.Tools roTools, int viPostID)
        {
            InitializeComponent();
            oTools = roTools;
            iPostId = viPostID;
        }

        public frmSelectPost(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        void FillPosts()
        {
            int iReturn = -1;
            string sError = "";
            string[] sSQL = new string[2];
            System.Data.DataRow[] drRefered = null;
            try
            {
               
                string sWhere = string.Empty;
                if (tsmcbLookFor.Text != string.Empty)
                    sWhere = " AND POST_CONTENT LIKE '" + oTools.CompileSQL(tsmcbLookFor.Text) + "%'";
                if (iPostId == -1)
                    sSQL[0] = "*,SELECT 0 AS ICHK,POST_ID,POST_TITLE,POST_CONTENT,GROUP_NAME FROM BLOG_POST_DETAILS PD" +
                        " INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" +
                        " WHERE POST_TYPE=0 AND POST_STATUS=1" + sWhere +
                        " UNION SELECT 0 AS ICHK,PD.POST_ID,POST_TITLE,POST_CONTENT,GROUP_NAME FROM BLOG_POST_DETAILS PD" +
                        " INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" +
                        " INNER JOIN BLOG_POST_RECEIPIENTS BR ON (PD.POST_ID=BR.POST_ID AND BR.LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "'" +
                        " AND POST_RCVD_STATUS=1)" +
                        " WHERE POST_TYPE=1 AND POST_STATUS=1 " + sWhere;
                else if (iPostId > 0)
                    sSQL[0] = "*,SELECT 0 AS ICHK,POST_ID,POST_TITLE,POST_CONTENT,GROUP_NAME FROM BLOG_POST_DETAILS PD" +
                        " INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" +
                        " WHERE POST_TYPE=0 AND POST_STATUS=1 AND PD.POST_ID<>" + iPostId + sWhere +
                         " UNION " +
                        " SELECT 0 AS ICHK,PD.POST_ID,POST_TITLE,POST_CONTENT,GROUP_NAME FROM BLOG_POST_DETAILS PD" +
                        " INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" +
                        " INNER JOIN BLOG_POST_RECEIPIENTS BR ON (PD.POST_ID=BR.POST_ID AND BR.LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "'" +
                        " AND POST_RCVD_STATUS=1)" +
                        " WHERE POST_TYPE=1 AND POST_STATUS=1 AND PD.POST_ID<>" + iPostId + " " + sWhere;
                sSQL[1] = "*,SELECT REFERED_POST_ID,LOGIN_NAME FROM BLOG_POST_REFERENCE R INNER JOIN BLOG_POST_DETAILS P ON R.REFERED_POST_ID=P.POST_ID " +
                                " LEFT JOIN BLOG_DISCUSSION_GROUP D ON (P.DISCUSSION_GROUP_ID=D.GROUP_ID) WHERE " +
                                " R.POST_ID=" + iPostId+" AND REFER_TYPE=0";
                iReturn = oTools.GetData(oTools.Native, sSQL, ref oDsPosts, ref sError);
                if (iReturn != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if(oDsPosts!=null && oDsPosts.Tables.Count>1)
                {
                    foreach (System.Data.DataRow dr in oDsPosts.Tables[0].Rows)
                    {                       
                        drRefered = oDsPosts.Tables[1].Select("REFERED_POST_ID=" + Convert.ToInt32(dr["POST_ID"].ToString()));
                        if (drRefered.Length > 0)
                        {
                            dr["ICHK"] = 1;
                           
                        }
                        
                    }
                    
                }
                xtlPosts.KeyFieldName="POST_Id";
                xtlPosts.DataSource = oDsPosts.Tables[0];
                Search.CommomSearch oDisplay = new Search.CommomSearch(ref oTools);
                oDisplay.FillSearchCombo(tsmcbLookFor, Search.CommomSearch.SearhModule.POST_SEARCH);
              
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void tsmbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                tsmcbLookFor.Text = "";
                FillPosts();
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void tsmbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                FillPosts();
                Search.CommomSearch oDisplay = new Search.CommomSearch(ref oTools);
                oDisplay.SaveSearchCombo(tsmcbLookFor, Search.CommomSearch.SearhModule.POST_SEARCH);
              
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void tsmbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsmbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                oDsPosts.Tables[0].DefaultView.RowFilter = "ICHK=1";
                System.Data.DataTable dt=oDsPosts.Tables[0].DefaultView.ToTable();                
                oDsSelectedPosts.Tables.Add(dt);
                Close();
            }

            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void repICHK_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                xtlPosts.PostEditor();
                oDsPosts.AcceptChanges();
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void frmSelectPost_Load(object sender, EventArgs e)
        {
            try
            {
                FillPosts();

                Shared.CWEIManager oManager = null;
                object oForm = null;
                oManager = new Shared.CWEIManager(ref oTools);
                oForm = this;
                string sRet = string.Empty;
                int iResult = oManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sRet);
                if (iResult != 1)
                {
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void xtlPosts_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            try
            {
                if (xtlPosts.Selection.Count == 0)
                    return;
                int iSelectedPostId = Convert.ToInt32(xtlPosts.Selection[0]["POST_ID"].ToString());
                if (oDsPosts != null && oDsPosts.Tables.Count > 1)
                {
                    System.Data.DataRow[] drOthers = oDsPosts.Tables[1].Select("REFERED_POST_ID=" + iSelectedPostId +
                        " AND LOGIN_NAME<>'" + oTools.CompileSQL(oTools.LoginName) + "'");
                    if (drOthers.Length > 0)
                        tlcICHK.OptionsColumn.AllowEdit = false;
                    else
                        tlcICHK.OptionsColumn.AllowEdit = true;
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectPost));
            this.xtlPosts = new DevExpress.XtraTreeList.TreeList();
            this.tlcICHK = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repICHK = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcPostID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPostTitle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPostContent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lbl_Lookfor = new System.Windows.Forms.ToolStripLabel();
            this.tsmcbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsmbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnClose = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repICHK)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlPosts
            // 
            this.xtlPosts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcICHK,
            this.tlcPostID,
            this.tlcPostTitle,
            this.tlcPostContent});
            resources.ApplyResources(this.xtlPosts, "xtlPosts");
            this.xtlPosts.Name = "xtlPosts";
            this.xtlPosts.OptionsMenu.EnableColumnMenu = false;
            this.xtlPosts.OptionsMenu.EnableFooterMenu = false;
            this.xtlPosts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPosts.OptionsView.ShowFocusedFrame = false;
            this.xtlPosts.OptionsView.ShowRoot = false;
            this.xtlPosts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repICHK});
            this.xtlPosts.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlPosts_FocusedNodeChanged);
            // 
            // tlcICHK
            // 
            this.tlcICHK.ColumnEdit = this.repICHK;
            this.tlcICHK.FieldName = "ICHK";
            this.tlcICHK.Name = "tlcICHK";
            this.tlcICHK.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcICHK.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.tlcICHK, "tlcICHK");
            // 
            // repICHK
            // 
            resources.ApplyResources(this.repICHK, "repICHK");
            this.repICHK.Name = "repICHK";
            this.repICHK.ValueChecked = 1;
            this.repICHK.ValueUnchecked = 0;
            this.repICHK.CheckStateChanged += new System.EventHandler(this.repICHK_CheckStateChanged);
            // 
            // tlcPostID
            // 
            resources.ApplyResources(this.tlcPostID, "tlcPostID");
            this.tlcPostID.FieldName = "POST_ID";
            this.tlcPostID.Name = "tlcPostID";
            this.tlcPostID.OptionsColumn.AllowEdit = false;
            this.tlcPostID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPostID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPostTitle
            // 
            resources.ApplyResources(this.tlcPostTitle, "tlcPostTitle");
            this.tlcPostTitle.FieldName = "POST_TITLE";
            this.tlcPostTitle.Name = "tlcPostTitle";
            this.tlcPostTitle.OptionsColumn.AllowEdit = false;
            this.tlcPostTitle.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPostTitle.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPostContent
            // 
            resources.ApplyResources(this.tlcPostContent, "tlcPostContent");
            this.tlcPostContent.FieldName = "POST_CONTENT";
            this.tlcPostContent.Name = "tlcPostContent";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_Lookfor,
            this.tsmcbLookFor,
            this.tsmbtnSearch,
            this.tsmbtnSelect,
            this.tsmbtnClear,
            this.tsmbtnClose});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // lbl_Lookfor
            // 
            this.lbl_Lookfor.Name = "lbl_Lookfor";
            resources.ApplyResources(this.lbl_Lookfor, "lbl_Lookfor");
            // 
            // tsmcbLookFor
            // 
            this.tsmcbLookFor.Name = "tsmcbLookFor";
            resources.ApplyResources(this.tsmcbLookFor, "tsmcbLookFor");
            // 
            // tsmbtnSearch
            // 
            resources.ApplyResources(this.tsmbtnSearch, "tsmbtnSearch");
            this.tsmbtnSearch.Name = "tsmbtnSearch";
            this.tsmbtnSearch.Click += new System.EventHandler(this.tsmbtnSearch_Click);
            // 
            // tsmbtnSelect
            // 
            resources.ApplyResources(this.tsmbtnSelect, "tsmbtnSelect");
            this.tsmbtnSelect.Name = "tsmbtnSelect";
            this.tsmbtnSelect.Click += new System.EventHandler(this.tsmbtnSelect_Click);
            // 
            // tsmbtnClear
            // 
            resources.ApplyResources(this.tsmbtnClear, "tsmbtnClear");
            this.tsmbtnClear.Name = "tsmbtnClear";
            this.tsmbtnClear.Click += new System.EventHandler(this.tsmbtnClear_Click);
            // 
            // tsmbtnClose
            // 
            resources.ApplyResources(this.tsmbtnClose, "tsmbtnClose");
            this.tsmbtnClose.Name = "tsmbtnClose";
            this.tsmbtnClose.Click += new System.EventHandler(this.tsmbtnClose_Click);
            // 
            // frmSelectPost
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.xtlPosts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectPost";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectPost_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlPosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repICHK)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ToolStrip toolStrip1;
        private ToolStripLabel lbl_Lookfor;
        private ToolStripButton tsmbtnSearch;
        private ToolStripButton tsmbtnSelect;
        private ToolStripButton tsmbtnClose;
        private ToolStripComboBox tsmcbLookFor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcICHK;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repICHK;
        private ToolStripButton tsmbtnClear;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPostContent;
    }
}
