namespace MeltaVo
{
    partial class frmPostDetails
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPostDetails));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgFollowers = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.xtlFollowers = new DevExpress.XtraTreeList.TreeList();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.xtlOtherRelPost = new DevExpress.XtraTreeList.TreeList();
            this.tlcPostId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPostContent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeList2 = new DevExpress.XtraTreeList.TreeList();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.xtlReferedPosts = new DevExpress.XtraTreeList.TreeList();
            this.tlcRefPostId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRefPostTitle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRefPostContent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcReferedBy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.navBarGroup5 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgOtherOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiFollowThisPost = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiFollowAllPosts = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiFlagAsFavorite = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiReferPost = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgOtherRelatedPost = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgReferedPosts = new DevExpress.XtraNavBar.NavBarGroup();
            this.xtbcComments = new DevExpress.XtraTab.XtraTabControl();
            this.xtpPostDetails = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.llblRatePost = new System.Windows.Forms.LinkLabel();
            this.txtPostContent = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPostTitle = new System.Windows.Forms.Label();
            this.pctImage = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstAttachments = new System.Windows.Forms.ListBox();
            this.cmnAttachementOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmView = new System.Windows.Forms.ToolStripMenuItem();
            this.xtpComments = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.gdcComments = new DevExpress.XtraGrid.GridControl();
            this.bgvComments = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rpeImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPost = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCommentTitle = new System.Windows.Forms.TextBox();
            this.txtCommentContent = new System.Windows.Forms.TextBox();
            this.xtpSubscribeReq = new DevExpress.XtraTab.XtraTabPage();
            this.gdcRequests = new DevExpress.XtraGrid.GridControl();
            this.bgvRequests = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn20 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn22 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlAcceptRequest = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.bandedGridColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlRejectRequest = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslBack = new System.Windows.Forms.ToolStripLabel();
            this.tslOverAllRating = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslPostedOn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslFollowers = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslComments = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tslReferedPosts = new System.Windows.Forms.ToolStripLabel();
            this.tslBacktoOriginalPost = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlFollowers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.navBarGroupControlContainer5.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOtherRelPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList2)).BeginInit();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlReferedPosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcComments)).BeginInit();
            this.xtbcComments.SuspendLayout();
            this.xtpPostDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctImage)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.cmnAttachementOptions.SuspendLayout();
            this.xtpComments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.xtpSubscribeReq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAcceptRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlRejectRequest)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.navBarControl1);
            this.splitContainer1.Panel2.Controls.Add(this.xtbcComments);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgFollowers;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer5);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer4);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup5,
            this.nbgFollowers,
            this.nbgOtherOptions,
            this.nbgOtherRelatedPost,
            this.nbgReferedPosts});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiFollowThisPost,
            this.nbiFollowAllPosts,
            this.nbiFlagAsFavorite,
            this.nbiReferPost});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.AdvExplorerBarViewInfoRegistrator();
            // 
            // nbgFollowers
            // 
            resources.ApplyResources(this.nbgFollowers, "nbgFollowers");
            this.nbgFollowers.ControlContainer = this.navBarGroupControlContainer2;
            this.nbgFollowers.Expanded = true;
            this.nbgFollowers.GroupClientHeight = 148;
            this.nbgFollowers.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgFollowers.Name = "nbgFollowers";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.xtlFollowers);
            this.navBarGroupControlContainer2.Controls.Add(this.treeList1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            // 
            // xtlFollowers
            // 
            this.xtlFollowers.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.xtlFollowers.Appearance.Row.Options.UseBackColor = true;
            this.xtlFollowers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcLoginName,
            this.tlcUserName});
            resources.ApplyResources(this.xtlFollowers, "xtlFollowers");
            this.xtlFollowers.Name = "xtlFollowers";
            this.xtlFollowers.OptionsBehavior.Editable = false;
            this.xtlFollowers.OptionsView.ShowColumns = false;
            this.xtlFollowers.OptionsView.ShowIndicator = false;
            this.xtlFollowers.OptionsView.ShowRoot = false;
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
            // treeList1
            // 
            this.treeList1.Appearance.Empty.BackColor = System.Drawing.Color.LightBlue;
            this.treeList1.Appearance.Empty.Options.UseBackColor = true;
            this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowColumns = false;
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Controls.Add(this.label9);
            this.navBarGroupControlContainer5.Controls.Add(this.label8);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            resources.ApplyResources(this.navBarGroupControlContainer5, "navBarGroupControlContainer5");
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.xtlOtherRelPost);
            this.navBarGroupControlContainer1.Controls.Add(this.treeList2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // xtlOtherRelPost
            // 
            this.xtlOtherRelPost.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.xtlOtherRelPost.Appearance.Row.Options.UseBackColor = true;
            this.xtlOtherRelPost.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPostId,
            this.tlcPostContent});
            resources.ApplyResources(this.xtlOtherRelPost, "xtlOtherRelPost");
            this.xtlOtherRelPost.Name = "xtlOtherRelPost";
            this.xtlOtherRelPost.OptionsBehavior.Editable = false;
            this.xtlOtherRelPost.OptionsView.ShowColumns = false;
            this.xtlOtherRelPost.OptionsView.ShowIndicator = false;
            this.xtlOtherRelPost.OptionsView.ShowRoot = false;
            this.xtlOtherRelPost.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlOtherRelPost_MouseDoubleClick);
            // 
            // tlcPostId
            // 
            resources.ApplyResources(this.tlcPostId, "tlcPostId");
            this.tlcPostId.FieldName = "POST_ID";
            this.tlcPostId.Name = "tlcPostId";
            // 
            // tlcPostContent
            // 
            resources.ApplyResources(this.tlcPostContent, "tlcPostContent");
            this.tlcPostContent.FieldName = "POST_CONTENT";
            this.tlcPostContent.Name = "tlcPostContent";
            // 
            // treeList2
            // 
            this.treeList2.Appearance.Empty.BackColor = System.Drawing.Color.LightBlue;
            this.treeList2.Appearance.Empty.Options.UseBackColor = true;
            this.treeList2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            resources.ApplyResources(this.treeList2, "treeList2");
            this.treeList2.Name = "treeList2";
            this.treeList2.OptionsView.ShowColumns = false;
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Controls.Add(this.xtlReferedPosts);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            resources.ApplyResources(this.navBarGroupControlContainer4, "navBarGroupControlContainer4");
            // 
            // xtlReferedPosts
            // 
            this.xtlReferedPosts.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.xtlReferedPosts.Appearance.Empty.Options.UseBackColor = true;
            this.xtlReferedPosts.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xtlReferedPosts.Appearance.HeaderPanel.Options.UseFont = true;
            this.xtlReferedPosts.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.xtlReferedPosts.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xtlReferedPosts.Appearance.Row.Options.UseBackColor = true;
            this.xtlReferedPosts.Appearance.Row.Options.UseFont = true;
            this.xtlReferedPosts.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.xtlReferedPosts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcRefPostId,
            this.tlcRefPostTitle,
            this.tlcRefPostContent,
            this.tlcReferedBy});
            resources.ApplyResources(this.xtlReferedPosts, "xtlReferedPosts");
            this.xtlReferedPosts.Name = "xtlReferedPosts";
            this.xtlReferedPosts.OptionsBehavior.Editable = false;
            this.xtlReferedPosts.OptionsView.ShowColumns = false;
            this.xtlReferedPosts.OptionsView.ShowIndicator = false;
            this.xtlReferedPosts.OptionsView.ShowRoot = false;
            this.xtlReferedPosts.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlReferedPosts_MouseDoubleClick);
            // 
            // tlcRefPostId
            // 
            resources.ApplyResources(this.tlcRefPostId, "tlcRefPostId");
            this.tlcRefPostId.FieldName = "POST_ID";
            this.tlcRefPostId.Name = "tlcRefPostId";
            // 
            // tlcRefPostTitle
            // 
            this.tlcRefPostTitle.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.tlcRefPostTitle.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.tlcRefPostTitle, "tlcRefPostTitle");
            this.tlcRefPostTitle.FieldName = "POST_TITLE";
            this.tlcRefPostTitle.Name = "tlcRefPostTitle";
            // 
            // tlcRefPostContent
            // 
            resources.ApplyResources(this.tlcRefPostContent, "tlcRefPostContent");
            this.tlcRefPostContent.FieldName = "POST_CONTENT";
            this.tlcRefPostContent.Name = "tlcRefPostContent";
            // 
            // tlcReferedBy
            // 
            resources.ApplyResources(this.tlcReferedBy, "tlcReferedBy");
            this.tlcReferedBy.FieldName = "REFERED_BY";
            this.tlcReferedBy.Name = "tlcReferedBy";
            // 
            // navBarGroup5
            // 
            resources.ApplyResources(this.navBarGroup5, "navBarGroup5");
            this.navBarGroup5.ControlContainer = this.navBarGroupControlContainer5;
            this.navBarGroup5.Expanded = true;
            this.navBarGroup5.GroupClientHeight = 53;
            this.navBarGroup5.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup5.Name = "navBarGroup5";
            this.navBarGroup5.Visible = false;
            // 
            // nbgOtherOptions
            // 
            resources.ApplyResources(this.nbgOtherOptions, "nbgOtherOptions");
            this.nbgOtherOptions.Expanded = true;
            this.nbgOtherOptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbgOtherOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiFollowThisPost),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiFollowAllPosts),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiFlagAsFavorite),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiReferPost)});
            this.nbgOtherOptions.Name = "nbgOtherOptions";
            // 
            // nbiFollowThisPost
            // 
            resources.ApplyResources(this.nbiFollowThisPost, "nbiFollowThisPost");
            this.nbiFollowThisPost.Name = "nbiFollowThisPost";
            this.nbiFollowThisPost.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiFollowThisPost_LinkClicked);
            // 
            // nbiFollowAllPosts
            // 
            resources.ApplyResources(this.nbiFollowAllPosts, "nbiFollowAllPosts");
            this.nbiFollowAllPosts.Name = "nbiFollowAllPosts";
            this.nbiFollowAllPosts.Visible = false;
            this.nbiFollowAllPosts.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiFollowAllPosts_LinkClicked);
            // 
            // nbiFlagAsFavorite
            // 
            resources.ApplyResources(this.nbiFlagAsFavorite, "nbiFlagAsFavorite");
            this.nbiFlagAsFavorite.Name = "nbiFlagAsFavorite";
            this.nbiFlagAsFavorite.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiFlagAsFavorite_LinkClicked);
            // 
            // nbiReferPost
            // 
            resources.ApplyResources(this.nbiReferPost, "nbiReferPost");
            this.nbiReferPost.Name = "nbiReferPost";
            this.nbiReferPost.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiReferPost_LinkClicked);
            // 
            // nbgOtherRelatedPost
            // 
            resources.ApplyResources(this.nbgOtherRelatedPost, "nbgOtherRelatedPost");
            this.nbgOtherRelatedPost.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgOtherRelatedPost.Expanded = true;
            this.nbgOtherRelatedPost.GroupClientHeight = 145;
            this.nbgOtherRelatedPost.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgOtherRelatedPost.Name = "nbgOtherRelatedPost";
            // 
            // nbgReferedPosts
            // 
            resources.ApplyResources(this.nbgReferedPosts, "nbgReferedPosts");
            this.nbgReferedPosts.ControlContainer = this.navBarGroupControlContainer4;
            this.nbgReferedPosts.Expanded = true;
            this.nbgReferedPosts.GroupClientHeight = 130;
            this.nbgReferedPosts.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgReferedPosts.Name = "nbgReferedPosts";
            // 
            // xtbcComments
            // 
            this.xtbcComments.AppearancePage.Header.BackColor = System.Drawing.Color.White;
            this.xtbcComments.AppearancePage.Header.Options.UseBackColor = true;
            this.xtbcComments.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtbcComments.AppearancePage.HeaderActive.Options.UseFont = true;
            resources.ApplyResources(this.xtbcComments, "xtbcComments");
            this.xtbcComments.Name = "xtbcComments";
            this.xtbcComments.SelectedTabPage = this.xtpPostDetails;
            this.xtbcComments.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpPostDetails,
            this.xtpComments,
            this.xtpSubscribeReq});
            // 
            // xtpPostDetails
            // 
            this.xtpPostDetails.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtpPostDetails.Appearance.PageClient.Options.UseBackColor = true;
            this.xtpPostDetails.Controls.Add(this.splitContainer2);
            this.xtpPostDetails.Name = "xtpPostDetails";
            resources.ApplyResources(this.xtpPostDetails, "xtpPostDetails");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.llblRatePost);
            this.panel2.Controls.Add(this.txtPostContent);
            this.panel2.Controls.Add(this.lblUserName);
            this.panel2.Controls.Add(this.lblPostTitle);
            this.panel2.Controls.Add(this.pctImage);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // llblRatePost
            // 
            resources.ApplyResources(this.llblRatePost, "llblRatePost");
            this.llblRatePost.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblRatePost.Name = "llblRatePost";
            this.llblRatePost.TabStop = true;
            this.llblRatePost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblRatePost_LinkClicked);
            // 
            // txtPostContent
            // 
            resources.ApplyResources(this.txtPostContent, "txtPostContent");
            this.txtPostContent.BackColor = System.Drawing.Color.White;
            this.txtPostContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPostContent.Name = "txtPostContent";
            this.txtPostContent.ReadOnly = true;
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // lblPostTitle
            // 
            resources.ApplyResources(this.lblPostTitle, "lblPostTitle");
            this.lblPostTitle.Name = "lblPostTitle";
            // 
            // pctImage
            // 
            resources.ApplyResources(this.pctImage, "pctImage");
            this.pctImage.Name = "pctImage";
            this.pctImage.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstAttachments);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lstAttachments
            // 
            resources.ApplyResources(this.lstAttachments, "lstAttachments");
            this.lstAttachments.ContextMenuStrip = this.cmnAttachementOptions;
            this.lstAttachments.FormattingEnabled = true;
            this.lstAttachments.MultiColumn = true;
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstAttachments_MouseDoubleClick);
            // 
            // cmnAttachementOptions
            // 
            this.cmnAttachementOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopy,
            this.tsmView});
            this.cmnAttachementOptions.Name = "cmnAttachementOptions";
            resources.ApplyResources(this.cmnAttachementOptions, "cmnAttachementOptions");
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            resources.ApplyResources(this.tsmCopy, "tsmCopy");
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // tsmView
            // 
            this.tsmView.Name = "tsmView";
            resources.ApplyResources(this.tsmView, "tsmView");
            this.tsmView.Click += new System.EventHandler(this.tsmView_Click);
            // 
            // xtpComments
            // 
            this.xtpComments.Controls.Add(this.splitContainer3);
            this.xtpComments.Name = "xtpComments";
            resources.ApplyResources(this.xtpComments, "xtpComments");
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.gdcComments);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox1);
            // 
            // gdcComments
            // 
            resources.ApplyResources(this.gdcComments, "gdcComments");
            this.gdcComments.MainView = this.bgvComments;
            this.gdcComments.Name = "gdcComments";
            this.gdcComments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpeImage});
            this.gdcComments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvComments});
            // 
            // bgvComments
            // 
            this.bgvComments.Appearance.GroupRow.BackColor = System.Drawing.Color.White;
            this.bgvComments.Appearance.GroupRow.Options.UseBackColor = true;
            this.bgvComments.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.bgvComments.Appearance.RowSeparator.Options.UseBackColor = true;
            this.bgvComments.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2});
            this.bgvComments.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn5,
            this.bandedGridColumn3,
            this.bandedGridColumn4});
            this.bgvComments.GridControl = this.gdcComments;
            resources.ApplyResources(this.bgvComments, "bgvComments");
            this.bgvComments.Name = "bgvComments";
            this.bgvComments.OptionsBehavior.Editable = false;
            this.bgvComments.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvComments.OptionsView.ShowBands = false;
            this.bgvComments.OptionsView.ShowColumnHeaders = false;
            this.bgvComments.OptionsView.ShowGroupPanel = false;
            this.bgvComments.OptionsView.ShowHorzLines = false;
            this.bgvComments.OptionsView.ShowIndicator = false;
            this.bgvComments.OptionsView.ShowVertLines = false;
            this.bgvComments.RowSeparatorHeight = 2;
            this.bgvComments.DoubleClick += new System.EventHandler(this.bgvComments_DoubleClick);
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.bandedGridColumn5);
            this.gridBand1.OptionsBand.AllowSize = false;
            this.gridBand1.OptionsBand.FixedWidth = true;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.AutoFillDown = true;
            resources.ApplyResources(this.bandedGridColumn5, "bandedGridColumn5");
            this.bandedGridColumn5.ColumnEdit = this.rpeImage;
            this.bandedGridColumn5.FieldName = "IMAGE";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            // 
            // rpeImage
            // 
            this.rpeImage.Name = "rpeImage";
            resources.ApplyResources(this.rpeImage, "rpeImage");
            this.rpeImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand2
            // 
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.Columns.Add(this.bandedGridColumn3);
            this.gridBand2.Columns.Add(this.bandedGridColumn1);
            this.gridBand2.Columns.Add(this.bandedGridColumn4);
            this.gridBand2.Columns.Add(this.bandedGridColumn2);
            // 
            // bandedGridColumn3
            // 
            resources.ApplyResources(this.bandedGridColumn3, "bandedGridColumn3");
            this.bandedGridColumn3.FieldName = "USER_NAME";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.AppearanceCell.BorderColor = System.Drawing.Color.White;
            this.bandedGridColumn1.AppearanceCell.Options.UseBorderColor = true;
            this.bandedGridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.bandedGridColumn1, "bandedGridColumn1");
            this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumn1.FieldName = "CREATED_ON";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.bandedGridColumn4.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.bandedGridColumn4, "bandedGridColumn4");
            this.bandedGridColumn4.FieldName = "COMMENT_TITLE";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.RowIndex = 1;
            // 
            // bandedGridColumn2
            // 
            resources.ApplyResources(this.bandedGridColumn2, "bandedGridColumn2");
            this.bandedGridColumn2.FieldName = "COMMENT_DESCR";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.RowIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnPost);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCommentTitle);
            this.groupBox1.Controls.Add(this.txtCommentContent);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnPost
            // 
            resources.ApplyResources(this.btnPost, "btnPost");
            this.btnPost.Name = "btnPost";
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtCommentTitle
            // 
            resources.ApplyResources(this.txtCommentTitle, "txtCommentTitle");
            this.txtCommentTitle.Name = "txtCommentTitle";
            // 
            // txtCommentContent
            // 
            resources.ApplyResources(this.txtCommentContent, "txtCommentContent");
            this.txtCommentContent.Name = "txtCommentContent";
            // 
            // xtpSubscribeReq
            // 
            this.xtpSubscribeReq.Controls.Add(this.gdcRequests);
            this.xtpSubscribeReq.Name = "xtpSubscribeReq";
            resources.ApplyResources(this.xtpSubscribeReq, "xtpSubscribeReq");
            // 
            // gdcRequests
            // 
            resources.ApplyResources(this.gdcRequests, "gdcRequests");
            this.gdcRequests.MainView = this.bgvRequests;
            this.gdcRequests.Name = "gdcRequests";
            this.gdcRequests.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2,
            this.rihlAcceptRequest,
            this.rihlRejectRequest});
            this.gdcRequests.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvRequests});
            // 
            // bgvRequests
            // 
            this.bgvRequests.Appearance.GroupRow.BackColor = System.Drawing.Color.White;
            this.bgvRequests.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.bgvRequests.Appearance.GroupRow.Options.UseBackColor = true;
            this.bgvRequests.Appearance.GroupRow.Options.UseFont = true;
            this.bgvRequests.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.bgvRequests.Appearance.RowSeparator.Options.UseBackColor = true;
            this.bgvRequests.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand5,
            this.gridBand6});
            this.bgvRequests.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn20,
            this.bandedGridColumn16,
            this.bandedGridColumn17,
            this.bandedGridColumn22,
            this.bandedGridColumn21});
            this.bgvRequests.GridControl = this.gdcRequests;
            resources.ApplyResources(this.bgvRequests, "bgvRequests");
            this.bgvRequests.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bgvRequests.GroupSummary"))), resources.GetString("bgvRequests.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("bgvRequests.GroupSummary2"))), resources.GetString("bgvRequests.GroupSummary3"))});
            this.bgvRequests.Name = "bgvRequests";
            this.bgvRequests.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.bgvRequests.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvRequests.OptionsView.ShowBands = false;
            this.bgvRequests.OptionsView.ShowColumnHeaders = false;
            this.bgvRequests.OptionsView.ShowGroupPanel = false;
            this.bgvRequests.OptionsView.ShowHorzLines = false;
            this.bgvRequests.OptionsView.ShowIndicator = false;
            this.bgvRequests.OptionsView.ShowVertLines = false;
            this.bgvRequests.RowSeparatorHeight = 2;
            this.bgvRequests.DoubleClick += new System.EventHandler(this.bgvRequests_DoubleClick);
            // 
            // gridBand5
            // 
            resources.ApplyResources(this.gridBand5, "gridBand5");
            this.gridBand5.Columns.Add(this.bandedGridColumn16);
            this.gridBand5.OptionsBand.AllowSize = false;
            this.gridBand5.OptionsBand.FixedWidth = true;
            // 
            // bandedGridColumn16
            // 
            this.bandedGridColumn16.AutoFillDown = true;
            resources.ApplyResources(this.bandedGridColumn16, "bandedGridColumn16");
            this.bandedGridColumn16.ColumnEdit = this.repositoryItemPictureEdit2;
            this.bandedGridColumn16.FieldName = "IMAGE";
            this.bandedGridColumn16.Name = "bandedGridColumn16";
            this.bandedGridColumn16.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand6
            // 
            resources.ApplyResources(this.gridBand6, "gridBand6");
            this.gridBand6.Columns.Add(this.bandedGridColumn17);
            this.gridBand6.Columns.Add(this.bandedGridColumn20);
            this.gridBand6.Columns.Add(this.bandedGridColumn22);
            this.gridBand6.Columns.Add(this.bandedGridColumn21);
            // 
            // bandedGridColumn17
            // 
            resources.ApplyResources(this.bandedGridColumn17, "bandedGridColumn17");
            this.bandedGridColumn17.FieldName = "REQ_BY_USER";
            this.bandedGridColumn17.Name = "bandedGridColumn17";
            this.bandedGridColumn17.OptionsColumn.AllowEdit = false;
            // 
            // bandedGridColumn20
            // 
            resources.ApplyResources(this.bandedGridColumn20, "bandedGridColumn20");
            this.bandedGridColumn20.FieldName = "REQUEST";
            this.bandedGridColumn20.Name = "bandedGridColumn20";
            this.bandedGridColumn20.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn20.RowIndex = 1;
            // 
            // bandedGridColumn22
            // 
            this.bandedGridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.bandedGridColumn22, "bandedGridColumn22");
            this.bandedGridColumn22.ColumnEdit = this.rihlAcceptRequest;
            this.bandedGridColumn22.FieldName = "ACCEPT";
            this.bandedGridColumn22.Name = "bandedGridColumn22";
            this.bandedGridColumn22.RowIndex = 1;
            // 
            // rihlAcceptRequest
            // 
            resources.ApplyResources(this.rihlAcceptRequest, "rihlAcceptRequest");
            this.rihlAcceptRequest.Name = "rihlAcceptRequest";
            this.rihlAcceptRequest.SingleClick = true;
            this.rihlAcceptRequest.Click += new System.EventHandler(this.rihlAcceptRequest_Click);
            // 
            // bandedGridColumn21
            // 
            this.bandedGridColumn21.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.bandedGridColumn21, "bandedGridColumn21");
            this.bandedGridColumn21.ColumnEdit = this.rihlRejectRequest;
            this.bandedGridColumn21.FieldName = "REJECT";
            this.bandedGridColumn21.Name = "bandedGridColumn21";
            this.bandedGridColumn21.RowIndex = 1;
            // 
            // rihlRejectRequest
            // 
            resources.ApplyResources(this.rihlRejectRequest, "rihlRejectRequest");
            this.rihlRejectRequest.Name = "rihlRejectRequest";
            this.rihlRejectRequest.SingleClick = true;
            this.rihlRejectRequest.Click += new System.EventHandler(this.rihlRejectRequest_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslOverAllRating,
            this.toolStripSeparator1,
            this.tslPostedOn,
            this.toolStripSeparator2,
            this.tslFollowers,
            this.toolStripSeparator3,
            this.tslComments,
            this.toolStripSeparator4,
            this.tslReferedPosts,
            this.tslBacktoOriginalPost,
            this.tslBack});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslBack
            // 
            this.tslBack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslBack.IsLink = true;
            this.tslBack.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tslBack.Name = "tslBack";
            resources.ApplyResources(this.tslBack, "tslBack");
            this.tslBack.Click += new System.EventHandler(this.tslBack_Click);
            // 
            // tslOverAllRating
            // 
            this.tslOverAllRating.ForeColor = System.Drawing.Color.Blue;
            this.tslOverAllRating.Name = "tslOverAllRating";
            resources.ApplyResources(this.tslOverAllRating, "tslOverAllRating");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tslPostedOn
            // 
            this.tslPostedOn.ForeColor = System.Drawing.Color.Blue;
            this.tslPostedOn.Name = "tslPostedOn";
            resources.ApplyResources(this.tslPostedOn, "tslPostedOn");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tslFollowers
            // 
            this.tslFollowers.ForeColor = System.Drawing.Color.Blue;
            this.tslFollowers.Name = "tslFollowers";
            resources.ApplyResources(this.tslFollowers, "tslFollowers");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslComments
            // 
            this.tslComments.ForeColor = System.Drawing.Color.Blue;
            this.tslComments.IsLink = true;
            this.tslComments.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tslComments.Name = "tslComments";
            resources.ApplyResources(this.tslComments, "tslComments");
            this.tslComments.Click += new System.EventHandler(this.tslComments_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tslReferedPosts
            // 
            this.tslReferedPosts.ForeColor = System.Drawing.Color.Blue;
            this.tslReferedPosts.Name = "tslReferedPosts";
            resources.ApplyResources(this.tslReferedPosts, "tslReferedPosts");
            // 
            // tslBacktoOriginalPost
            // 
            this.tslBacktoOriginalPost.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslBacktoOriginalPost.IsLink = true;
            this.tslBacktoOriginalPost.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tslBacktoOriginalPost.Name = "tslBacktoOriginalPost";
            resources.ApplyResources(this.tslBacktoOriginalPost, "tslBacktoOriginalPost");
            this.tslBacktoOriginalPost.Click += new System.EventHandler(this.tslBacktoOriginalPost_Click);
            // 
            // frmPostDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmPostDetails";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPostDetails_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlFollowers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.navBarGroupControlContainer5.ResumeLayout(false);
            this.navBarGroupControlContainer5.PerformLayout();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlOtherRelPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList2)).EndInit();
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlReferedPosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcComments)).EndInit();
            this.xtbcComments.ResumeLayout(false);
            this.xtpPostDetails.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctImage)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.cmnAttachementOptions.ResumeLayout(false);
            this.xtpComments.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xtpSubscribeReq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAcceptRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlRejectRequest)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup nbgFollowers;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup5;
        private DevExpress.XtraNavBar.NavBarGroup nbgOtherRelatedPost;
        private DevExpress.XtraNavBar.NavBarGroup nbgOtherOptions;
        private DevExpress.XtraNavBar.NavBarItem nbiFollowThisPost;
        private DevExpress.XtraNavBar.NavBarItem nbiFollowAllPosts;
        private DevExpress.XtraNavBar.NavBarItem nbiFlagAsFavorite;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.TreeList treeList2;
        private DevExpress.XtraTreeList.TreeList xtlFollowers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
        private DevExpress.XtraTreeList.TreeList xtlOtherRelPost;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPostId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPostContent;
        private System.Windows.Forms.ContextMenuStrip cmnAttachementOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmView;
        private DevExpress.XtraNavBar.NavBarItem nbiReferPost;
        private DevExpress.XtraTreeList.TreeList xtlReferedPosts;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRefPostId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRefPostTitle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRefPostContent;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup nbgReferedPosts;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslBack;
        private System.Windows.Forms.ToolStripLabel tslOverAllRating;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslPostedOn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tslFollowers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslComments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel tslReferedPosts;
        private DevExpress.XtraTab.XtraTabControl xtbcComments;
        private DevExpress.XtraTab.XtraTabPage xtpPostDetails;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel llblRatePost;
        private System.Windows.Forms.TextBox txtPostContent;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPostTitle;
        private System.Windows.Forms.PictureBox pctImage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lstAttachments;
        private DevExpress.XtraTab.XtraTabPage xtpComments;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private DevExpress.XtraGrid.GridControl gdcComments;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView bgvComments;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit rpeImage;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCommentTitle;
        private System.Windows.Forms.TextBox txtCommentContent;
        private DevExpress.XtraTab.XtraTabPage xtpSubscribeReq;
        private DevExpress.XtraGrid.GridControl gdcRequests;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView bgvRequests;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlAcceptRequest;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlRejectRequest;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcReferedBy;
        private System.Windows.Forms.ToolStripLabel tslBacktoOriginalPost;
    }
}
