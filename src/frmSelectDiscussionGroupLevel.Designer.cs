using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace MeltaVo
{
    public class frmSelectDiscussionGroupLevel : Form
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTreeList.TreeList xtlGroupLevel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcParentId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcModerator;

        private Shared.Tools oTools = null;
        public int iCategoryId = -1;
        public string sCategoryLevelPath=string.Empty;

        public frmSelectDiscussionGroupLevel(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FillGroupLevels()
        {
            string[] sSQL = new string[1];
            string sError = string.Empty;
            System.Data.DataSet oDsGroups = new System.Data.DataSet();
            int iReturn = -1;
            try
            {
                sSQL[0] = "*,SELECT PARENT_GROUP_ID,GROUP_ID,GROUP_NAME,GROUP_LEVEL_PATH,U.USER_NAME AS MODERATOR " +
                    "FROM BLOG_DISCUSSION_GROUP D LEFT JOIN USER_MSTR U ON D.MODERATOR=U.LOGIN_NAME";
                 iReturn = oTools.GetData(oTools.Native, sSQL, ref oDsGroups, ref sError);
                if (iReturn != -1)
                {
                    if (!oDsGroups.Tables[0].Columns.Contains("GROUP"))
                        oDsGroups.Tables[0].Columns.Add("GROUP");
                    if (!oDsGroups.Tables[0].Columns.Contains("PARENT"))
                        oDsGroups.Tables[0].Columns.Add("PARENT");                   
                    int i = 1;
                    foreach(System.Data.DataRow dr in oDsGroups.Tables[0].Rows)
                    {
                        dr["GROUP"] = dr["GROUP_ID"];
                        dr["PARENT"] =dr["PARENT_GROUP_ID"];
                        i = i + 1;
                    }
                    oDsGroups.Tables[0].AcceptChanges();
                    if (oDsGroups != null && oDsGroups.Tables.Count > 0)
                    {
                        xtlGroupLevel.ParentFieldName = "PARENT";
                        xtlGroupLevel.KeyFieldName = "GROUP";
                        xtlGroupLevel.DataSource = oDsGroups.Tables[0].DefaultView;
                    
                    }
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show("Failed to fill category levels.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectCategory();
        }

        private void frmSelectDiscussionGroupLevel_Load(object sender, EventArgs e)
        {
            try
            {
                FillGroupLevels();
                Shared.CWEIManager oCWEI = null;
                object oCWEIForm = null;
                oCWEI = new Shared.CWEIManager(ref oTools);
                oCWEIForm = this;
                string sRet = string.Empty;
                if (oCWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oCWEIForm, ref sRet) != 1)
                {
                }
            }
            catch
            {
            }
        }

        private void xtlGroupLevel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectCategory();
        }

        private void SelectCategory()
        {
            try
            {
                if (xtlGroupLevel.Selection.Count == 0)
                    return;
                if (xtlGroupLevel.Selection[0]["GROUP_ID"].ToString() != string.Empty)
                    iCategoryId = Convert.ToInt32(xtlGroupLevel.Selection[0]["GROUP_ID"].ToString());
                sCategoryLevelPath = xtlGroupLevel.Selection[0]["GROUP_LEVEL_PATH"].ToString();
                Close();
            }
            catch (Exception eX)
            {
                MessageBox.Show("Failed to select category.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try { oTools.ErrorLog(eX.ToString(), eX.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectDiscussionGroupLevel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.xtlGroupLevel = new DevExpress.XtraTreeList.TreeList();
            this.tlcParentId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcModerator = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroupLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xtlGroupLevel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // xtlGroupLevel
            // 
            this.xtlGroupLevel.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcParentId,
            this.tlcGroupId,
            this.tlcGroupName,
            this.tlcModerator});
            resources.ApplyResources(this.xtlGroupLevel, "xtlGroupLevel");
            this.xtlGroupLevel.Name = "xtlGroupLevel";
            this.xtlGroupLevel.OptionsBehavior.Editable = false;
            this.xtlGroupLevel.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlGroupLevel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlGroupLevel_MouseDoubleClick);
            // 
            // tlcParentId
            // 
            resources.ApplyResources(this.tlcParentId, "tlcParentId");
            this.tlcParentId.FieldName = "PARENT_GROUP_ID";
            this.tlcParentId.Name = "tlcParentId";
            // 
            // tlcGroupId
            // 
            resources.ApplyResources(this.tlcGroupId, "tlcGroupId");
            this.tlcGroupId.FieldName = "GROUP_ID";
            this.tlcGroupId.Name = "tlcGroupId";
            // 
            // tlcGroupName
            // 
            resources.ApplyResources(this.tlcGroupName, "tlcGroupName");
            this.tlcGroupName.FieldName = "GROUP_NAME";
            this.tlcGroupName.Name = "tlcGroupName";
            // 
            // tlcModerator
            // 
            resources.ApplyResources(this.tlcModerator, "tlcModerator");
            this.tlcModerator.FieldName = "MODERATOR";
            this.tlcModerator.Name = "tlcModerator";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSelectDiscussionGroupLevel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDiscussionGroupLevel";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectDiscussionGroupLevel_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlGroupLevel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
