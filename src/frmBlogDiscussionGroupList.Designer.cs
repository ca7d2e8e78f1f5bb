namespace MeltaVo
{
    partial class frmBlogDiscussionGroupList
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlogDiscussionGroupList));

            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.xtlBlogDG = new DevExpress.XtraTreeList.TreeList();
            this.tlcGroupID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcModerator = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.s = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();


            ((System.ComponentModel.ISupportInitialize)(this.xtlBlogDG)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);


            this.xtlBlogDG.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGroupID,
            this.tlcGroupName,
            this.tlcModerator});
            resources.ApplyResources(this.xtlBlogDG, "xtlBlogDG");
            this.xtlBlogDG.Name = "xtlBlogDG";
            this.xtlBlogDG.OptionsBehavior.Editable = false;
            this.xtlBlogDG.OptionsMenu.EnableColumnMenu = false;
            this.xtlBlogDG.OptionsMenu.EnableFooterMenu = false;
            this.xtlBlogDG.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlBlogDG.OptionsView.ShowFocusedFrame = false;
            this.xtlBlogDG.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlBlogDG_FocusedNodeChanged);
            this.xtlBlogDG.SelectionChanged += new System.EventHandler(this.xtlBlogDG_SelectionChanged);
            this.xtlBlogDG.Click += new System.EventHandler(this.xtlBlogDG_Click);



            resources.ApplyResources(this.tlcGroupID, "tlcGroupID");
            this.tlcGroupID.FieldName = "GROUP_ID";
            this.tlcGroupID.Name = "tlcGroupID";
            this.tlcGroupID.OptionsColumn.AllowEdit = false;
            this.tlcGroupID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupID.OptionsColumn.ShowInCustomizationForm = false;

            resources.ApplyResources(this.tlcGroupName, "tlcGroupName");
            this.tlcGroupName.FieldName = "GROUP_NAME";
            this.tlcGroupName.Name = "tlcGroupName";
            this.tlcGroupName.OptionsColumn.AllowEdit = false;
            this.tlcGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupName.OptionsColumn.ShowInCustomizationForm = false;

            resources.ApplyResources(this.tlcModerator, "tlcModerator");
            this.tlcModerator.FieldName = "MODERATOR";
            this.tlcModerator.Name = "tlcModerator";
            this.tlcModerator.OptionsColumn.AllowEdit = false;
            this.tlcModerator.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcModerator.OptionsColumn.ShowInCustomizationForm = false;


            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");

            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.tsbClear,
            this.toolStripSeparator8,
            this.btnAdd,
            this.toolStripSeparator4,
            this.btnProperties,
            this.toolStripSeparator3,
            this.btnRemove,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";


            this.s.Name = "s";
            resources.ApplyResources(this.s, "s");

            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");

            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");

            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);

            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlBlogDG);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;


            this.Name = "frmBlogDiscussionGroupList";
            this.Load += new System.EventHandler(this.frmBlogDiscussionGroupList_Load);

            ((System.ComponentModel.ISupportInitialize)(this.xtlBlogDG)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripButton btnRemove;
        private DevExpress.XtraTreeList.TreeList xtlBlogDG;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel s;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcModerator;
        private System.Windows.Forms.ToolStripButton tsbHelp;

    }
}
