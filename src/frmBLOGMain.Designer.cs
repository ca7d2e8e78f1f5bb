namespace MeltaVo
{
    partial class frmBLOGMain
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslLoginInfo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraTab.XtraTabControl xtbcMain;
        private DevExpress.XtraTab.XtraTabPage xtpDashBoard;
        private DevExpress.XtraTab.XtraTabControl xtbcDashboardSub;
        private DevExpress.XtraTab.XtraTabPage xtpPublicPosts;
        private DevExpress.XtraTab.XtraTabPage xtpPostsToUser;
        private DevExpress.XtraNavBar.NavBarControl nbcMain;
        private DevExpress.XtraNavBar.NavBarGroup nbgSearch;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private System.Windows.Forms.TextBox txtSearch;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup nbgManagePost;
        private DevExpress.XtraNavBar.NavBarGroup nbgArchive;
        private DevExpress.XtraNavBar.NavBarGroup nbgDiscussionGroups;
        private DevExpress.XtraNavBar.NavBarItem nbiNewPost;
        private DevExpress.XtraNavBar.NavBarItem nbiEditPost;
        private DevExpress.XtraNavBar.NavBarItem nbiDeletePost;
        private DevExpress.XtraTab.XtraTabPage xtpModerator;
        private DevExpress.XtraTab.XtraTabControl xtbcModeratorSub;
        private DevExpress.XtraTab.XtraTabPage xtpManagePost;
        private DevExpress.XtraTab.XtraTabPage xtpManageDG;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn30;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn31;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn32;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn33;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn34;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn35;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn36;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn37;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn38;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn39;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn40;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn41;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn42;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn43;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn44;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn45;
        private DevExpress.XtraTab.XtraTabPage xtpHandleRequests;
        private DevExpress.XtraNavBar.NavBarItem navBarItem4;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn46;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn47;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn48;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn49;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn50;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn51;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn52;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn53;
        private DevExpress.XtraTab.XtraTabPage xtpHome;
        private DevExpress.XtraNavBar.NavBarGroup nbgManageDG;
        private DevExpress.XtraNavBar.NavBarItem nbiCreateDG;
        private DevExpress.XtraNavBar.NavBarItem nbiEditDG;
        private DevExpress.XtraNavBar.NavBarItem nbiDeleteDG;
        private DevExpress.XtraTab.XtraTabControl xtbcManagePostSub;
        private DevExpress.XtraTab.XtraTabPage xtpModeratorPublicPost;
        private DevExpress.XtraTab.XtraTabPage xtpModeratorGroupPost;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbRestore;
        private System.Windows.Forms.ToolStripButton tsbMinimise;
        private DevExpress.XtraTreeList.TreeList xtlDiscussionGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
        private DevExpress.XtraGrid.GridControl gdcManagePosts;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView bgvManagePosts;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn54;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn55;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn56;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn57;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn58;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn61;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn59;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn60;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlReject;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlAccept;
        private DevExpress.XtraGrid.GridControl gdcDashboard;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView bgvDashboard;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit rpeImage;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn28;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcPostContent;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraNavBar.NavBarItem nbiAddToGroup;
        private DevExpress.XtraGrid.GridControl gdcArchive;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvArchive;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedYear;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedMonth;
        private DevExpress.XtraGrid.Columns.GridColumn gcPostContent;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroupName;
        private DevExpress.XtraTreeList.TreeList xtlDiscussionGroupCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupIdDG;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupNameDG;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCountDG;
        private System.Windows.Forms.LinkLabel llblSearch;
        private DevExpress.XtraTab.XtraTabPage xtpMyPost;
        private DevExpress.XtraTab.XtraTabPage xtpInvitations;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcAcceptInvitation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcRejectInvitation;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlAcceptInvitation;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlRejectInvitation;
        private DevExpress.XtraTab.XtraTabControl xtbcHandeReqSub;
        private DevExpress.XtraTab.XtraTabPage xtpMembershipReq;
        private DevExpress.XtraTab.XtraTabPage xtpDeletionReq;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcViewOptions;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlPostContent;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.GridControl gdcRequests;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView bgvRequests;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlRejectRequest;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlAcceptRequest;
        private System.Windows.Forms.LinkLabel llblAddToDG;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox pctHome;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraNavBar.NavBarGroup nbgFavorites;
        private DevExpress.XtraGrid.GridControl gdcFavorites;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvFavorites;
        private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn65;
        private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn19;
        private System.Windows.Forms.Panel pnlMain;
        private DevExpress.XtraGrid.GridControl gdcHome;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView bgvHome;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn27;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn29;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn62;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn63;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn64;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlSubscribe;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn68;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn69;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn70;
        private DevExpress.XtraGrid.Columns.GridColumn gcPostId;
        private DevExpress.XtraGrid.Columns.GridColumn gdcPostId;
        private System.Windows.Forms.LinkLabel llblMyPosts;
        private System.Windows.Forms.LinkLabel llblPostforMe;
        private System.Windows.Forms.LinkLabel llblPublicPost;
        private System.Windows.Forms.LinkLabel llblInvitations;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn66;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricIcons;
        private System.Windows.Forms.ImageList imlBlogMain;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcOverallRating;
        private DevExpress.XtraGrid.GridControl gdcRating;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRating;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit ripcRating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcDashboardRating;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit ripcDashboardRating;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn72;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricAttachmentIcon;
        private DevExpress.XtraGrid.GridControl gdcRatingDashboard;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRatingDashboard;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlPostContentHome;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlPostContentManagePost;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn23;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn73;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboSortBy;
        private System.Windows.Forms.ContextMenuStrip cmnOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmSortBy;
        private System.Windows.Forms.ToolStripMenuItem tsmDefault;
        private System.Windows.Forms.ToolStripMenuItem tsmPostedOn;
        private System.Windows.Forms.ToolStripMenuItem tsmRating;
        private System.Windows.Forms.ToolStripMenuItem tsmFollowers;
        private System.Windows.Forms.ToolStripMenuItem tsmComments;
        private System.Windows.Forms.ToolStripMenuItem tsmOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn74;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn75;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn76;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn77;
        private System.Windows.Forms.ToolStripButton tsbHelp;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslLoginInfo = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.xtbcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtpDashBoard = new DevExpress.XtraTab.XtraTabPage();
            this.xtbcDashboardSub = new DevExpress.XtraTab.XtraTabControl();
            this.xtpPublicPosts = new DevExpress.XtraTab.XtraTabPage();
            this.xtpPostsToUser = new DevExpress.XtraTab.XtraTabPage();
            this.nbcMain = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgSearch = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgManagePost = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgArchive = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgDiscussionGroups = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiNewPost = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEditPost = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDeletePost = new DevExpress.XtraNavBar.NavBarItem();
            this.xtpModerator = new DevExpress.XtraTab.XtraTabPage();
            this.xtbcModeratorSub = new DevExpress.XtraTab.XtraTabControl();
            this.xtpManagePost = new DevExpress.XtraTab.XtraTabPage();
            this.xtpManageDG = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl5 = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView5 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn30 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn31 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn32 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn33 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn34 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn35 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn36 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn37 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl6 = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView6 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn38 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn39 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn40 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn41 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn42 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn43 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn44 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn45 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.xtpHandleRequests = new DevExpress.XtraTab.XtraTabPage();
            this.navBarItem4 = new DevExpress.XtraNavBar.NavBarItem();
            this.advBandedGridView7 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn46 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn47 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn48 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn49 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn50 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn51 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn52 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn53 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.xtpHome = new DevExpress.XtraTab.XtraTabPage();
            this.nbgManageDG = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiCreateDG = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiEditDG = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiDeleteDG = new DevExpress.XtraNavBar.NavBarItem();
            this.xtbcManagePostSub = new DevExpress.XtraTab.XtraTabControl();
            this.xtpModeratorPublicPost = new DevExpress.XtraTab.XtraTabPage();
            this.xtpModeratorGroupPost = new DevExpress.XtraTab.XtraTabPage();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbMinimise = new System.Windows.Forms.ToolStripButton();
            this.xtlDiscussionGroup = new DevExpress.XtraTreeList.TreeList();
            this.tlcGroupId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gdcManagePosts = new DevExpress.XtraGrid.GridControl();
            this.bgvManagePosts = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn54 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn55 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn56 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn57 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn58 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn61 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn59 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn60 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlReject = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rihlAccept = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gdcDashboard = new DevExpress.XtraGrid.GridControl();
            this.bgvDashboard = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rpeImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn25 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn28 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcPostContent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.nbiAddToGroup = new DevExpress.XtraNavBar.NavBarItem();
            this.gdcArchive = new DevExpress.XtraGrid.GridControl();
            this.gdvArchive = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCreatedYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreatedMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPostContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtlDiscussionGroupCount = new DevExpress.XtraTreeList.TreeList();
            this.tlcGroupIdDG = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupNameDG = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupCountDG = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.llblSearch = new System.Windows.Forms.LinkLabel();
            this.xtpMyPost = new DevExpress.XtraTab.XtraTabPage();
            this.xtpInvitations = new DevExpress.XtraTab.XtraTabPage();
            this.bgcAcceptInvitation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bgcRejectInvitation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlAcceptInvitation = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rihlRejectInvitation = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.xtbcHandeReqSub = new DevExpress.XtraTab.XtraTabControl();
            this.xtpMembershipReq = new DevExpress.XtraTab.XtraTabPage();
            this.xtpDeletionReq = new DevExpress.XtraTab.XtraTabPage();
            this.bgcViewOptions = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlPostContent = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.bandedGridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gdcRequests = new DevExpress.XtraGrid.GridControl();
            this.bgvRequests = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn20 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlRejectRequest = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.bandedGridColumn22 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlAcceptRequest = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.llblAddToDG = new System.Windows.Forms.LinkLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pctHome = new System.Windows.Forms.PictureBox();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgFavorites = new DevExpress.XtraNavBar.NavBarGroup();
            this.gdcFavorites = new DevExpress.XtraGrid.GridControl();
            this.repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemHyperLinkEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemHyperLinkEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemHyperLinkEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gdvFavorites = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bandedGridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandedGridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandedGridColumn65 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandedGridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gdcHome = new DevExpress.XtraGrid.GridControl();
            this.bgvHome = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn27 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn29 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn62 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn63 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn64 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rihlSubscribe = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.bandedGridColumn68 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn69 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn70 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gcPostId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdcPostId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.llblMyPosts = new System.Windows.Forms.LinkLabel();
            this.llblPostforMe = new System.Windows.Forms.LinkLabel();
            this.llblPublicPost = new System.Windows.Forms.LinkLabel();
            this.llblInvitations = new System.Windows.Forms.LinkLabel();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.bandedGridColumn66 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ricIcons = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imlBlogMain = new System.Windows.Forms.ImageList(this.components);
            this.bgcOverallRating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gdcRating = new DevExpress.XtraGrid.GridControl();
            this.gvRating = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripcRating = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.bgcDashboardRating = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ripcDashboardRating = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.bandedGridColumn72 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ricAttachmentIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gdcRatingDashboard = new DevExpress.XtraGrid.GridControl();
            this.gvRatingDashboard = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rihlPostContentHome = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rihlPostContentManagePost = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.bandedGridColumn23 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn24 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn73 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSortBy = new System.Windows.Forms.ComboBox();
            this.cmnOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSortBy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPostedOn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRating = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFollowers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmComments = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bandedGridColumn74 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn75 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn76 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn77 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcMain)).BeginInit();
            this.xtbcMain.SuspendLayout();
            this.xtpDashBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcDashboardSub)).BeginInit();
            this.xtbcDashboardSub.SuspendLayout();
            this.xtpPublicPosts.SuspendLayout();
            this.xtpPostsToUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbcMain)).BeginInit();
            this.nbcMain.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.navBarGroupControlContainer4.SuspendLayout();
            this.xtpModerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcModeratorSub)).BeginInit();
            this.xtbcModeratorSub.SuspendLayout();
            this.xtpManagePost.SuspendLayout();
            this.xtpManageDG.SuspendLayout();
            this.xtraTabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit4)).BeginInit();
            this.xtraTabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit5)).BeginInit();
            this.xtpHandleRequests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit6)).BeginInit();
            this.xtpHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcManagePostSub)).BeginInit();
            this.xtbcManagePostSub.SuspendLayout();
            this.xtpModeratorPublicPost.SuspendLayout();
            this.xtpModeratorGroupPost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscussionGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcManagePosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvManagePosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlReject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscussionGroupCount)).BeginInit();
            this.xtpMyPost.SuspendLayout();
            this.xtpInvitations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAcceptInvitation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlRejectInvitation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcHandeReqSub)).BeginInit();
            this.xtbcHandeReqSub.SuspendLayout();
            this.xtpMembershipReq.SuspendLayout();
            this.xtpDeletionReq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rihlPostContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlRejectRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAcceptRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctHome)).BeginInit();
            this.navBarGroupControlContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcFavorites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvFavorites)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlSubscribe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripcRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripcDashboardRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricAttachmentIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRatingDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRatingDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlPostContentHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlPostContentManagePost)).BeginInit();
            this.cmnOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tslLoginInfo,
                this.tsbClose,
                this.tsbRestore,
                this.tsbMinimise,
                this.tsbHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1016, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tslLoginInfo
            // 
            this.tslLoginInfo.Name = "tslLoginInfo";
            this.tslLoginInfo.Size = new System.Drawing.Size(0, 22);
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(60, 22);
            this.tsbClose.Text = "Close";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbRestore
            // 
            this.tsbRestore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRestore.Name = "tsbRestore";
            this.tsbRestore.Size = new System.Drawing.Size(60, 22);
            this.tsbRestore.Text = "Restore";
            this.tsbRestore.Click += new System.EventHandler(this.tsbRestore_Click);
            // 
            // tsbMinimise
            // 
            this.tsbMinimise.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMinimise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMinimise.Name = "tsbMinimise";
            this.tsbMinimise.Size = new System.Drawing.Size(60, 22);
            this.tsbMinimise.Text = "Minimise";
            this.tsbMinimise.Click += new System.EventHandler(this.tsbMinimise_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(60, 22);
            this.tsbHelp.Text = "Help";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.nbcMain);
            this.splitContainer1.Panel2.Controls.Add(this.pnlMain);
            this.splitContainer1.Size = new System.Drawing.Size(1016, 709);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 1;
            // 
            // nbcMain
            // 
            this.nbcMain.ActiveGroup = this.nbgSearch;
            this.nbcMain.Controls.Add(this.navBarGroupControlContainer1);
            this.nbcMain.Controls.Add(this.navBarGroupControlContainer4);
            this.nbcMain.Controls.Add(this.navBarGroupControlContainer2);
            this.nbcMain.Controls.Add(this.navBarGroupControlContainer5);
            this.nbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbcMain.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
                this.nbgSearch,
                this.nbgManagePost,
                this.nbgManageDG,
                this.nbgDiscussionGroups,
                this.nbgArchive,
                this.nbgFavorites});
            this.nbcMain.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
                this.nbiNewPost,
                this.nbiEditPost,
                this.nbiDeletePost,
                this.nbiCreateDG,
                this.nbiEditDG,
                this.nbiDeleteDG,
                this.nbiAddToGroup,
                this.navBarItem4});
            this.nbcMain.Location = new System.Drawing.Point(0, 0);
            this.nbcMain.Name = "nbcMain";
            this.nbcMain.OptionsNavPane.ExpandedWidth = 240;
            this.nbcMain.Size = new System.Drawing.Size(240, 709);
            this.nbcMain.TabIndex = 0;
            this.nbcMain.View = new DevExpress.XtraNavBar.ViewInfo.AdvExplorerBarViewInfoRegistrator();
            this.nbcMain.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.nbcMain_GroupExpanded);
            this.nbcMain.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.nbcMain_GroupCollapsed);
            // 
            // nbgSearch
            // 
            this.nbgSearch.Caption = "Search";
            this.nbgSearch.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgSearch.Expanded = true;
            this.nbgSearch.GroupClientHeight = 73;
            this.nbgSearch.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgSearch.Name = "nbgSearch";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.txtSearch);
            this.navBarGroupControlContainer1.Controls.Add(this.llblSearch);
            this.navBarGroupControlContainer1.Controls.Add(this.label1);
            this.navBarGroupControlContainer1.Controls.Add(this.cboSortBy);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(238, 73);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(6, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // llblSearch
            // 
            this.llblSearch.AutoSize = true;
            this.llblSearch.Location = new System.Drawing.Point(162, 13);
            this.llblSearch.Name = "llblSearch";
            this.llblSearch.Size = new System.Drawing.Size(41, 13);
            this.llblSearch.TabIndex = 1;
            this.llblSearch.TabStop = true;
            this.llblSearch.Text = "Search";
            this.llblSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblSearch_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Sort By";
            // 
            // cboSortBy
            // 
            this.cboSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSortBy.FormattingEnabled = true;
            this.cboSortBy.Items.AddRange(new object[] {
                "Category",
                "Posted On",
                "Rating",
                "Followers",
                "Comments"});
            this.cboSortBy.Location = new System.Drawing.Point(60, 43);
            this.cboSortBy.Name = "cboSortBy";
            this.cboSortBy.Size = new System.Drawing.Size(145, 21);
            this.cboSortBy.TabIndex = 3;
            this.cboSortBy.SelectedIndexChanged += new System.EventHandler(this.cboSortBy_SelectedIndexChanged);
            // 
            // nbgManagePost
            // 
            this.nbgManagePost.Caption = "Manage Post";
            this.nbgManagePost.Expanded = true;
            this.nbgManagePost.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbiNewPost),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEditPost),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDeletePost)});
            this.nbgManagePost.Name = "nbgManagePost";
            this.nbgManagePost.Visible = false;
            // 
            // nbgManageDG
            // 
            this.nbgManageDG.Caption = "Manage DG";
            this.nbgManageDG.Expanded = true;
            this.nbgManageDG.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCreateDG),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbiEditDG),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDeleteDG)});
            this.nbgManageDG.Name = "nbgManageDG";
            this.nbgManageDG.Visible = false;
            // 
            // nbiNewPost
            // 
            this.nbiNewPost.Caption = "New Post";
            this.nbiNewPost.Name = "nbiNewPost";
            this.nbiNewPost.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiNewPost_LinkClicked);
            // 
            // nbiEditPost
            // 
            this.nbiEditPost.Caption = "Edit Post";
            this.nbiEditPost.Name = "nbiEditPost";
            this.nbiEditPost.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiEditPost_LinkClicked);
            // 
            // nbiDeletePost
            // 
            this.nbiDeletePost.Caption = "Delete Post";
            this.nbiDeletePost.Name = "nbiDeletePost";
            this.nbiDeletePost.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiDeletePost_LinkClicked);
            // 
            // nbiCreateDG
            // 
            this.nbiCreateDG.Caption = "Create Category";
            this.nbiCreateDG.Name = "nbiCreateDG";
            this.nbiCreateDG.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCreateDG_LinkClicked);
            // 
            // nbiEditDG
            // 
            this.nbiEditDG.Caption = "Edit Category";
            this.nbiEditDG.Name = "nbiEditDG";
            this.nbiEditDG.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiEditDG_LinkClicked);
            // 
            // nbiDeleteDG
            // 
            this.nbiDeleteDG.Caption = "Delete Category";
            this.nbiDeleteDG.Name = "nbiDeleteDG";
            this.nbiDeleteDG.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiDeleteDG_LinkClicked);
            // 
            // nbiAddToGroup
            // 
            this.nbiAddToGroup.Caption = "Add To Category";
            this.nbiAddToGroup.Name = "nbiAddToGroup";
            // 
            // navBarItem4
            // 
            this.navBarItem4.Caption = "navBarItem4";
            this.navBarItem4.Name = "navBarItem4";
            // 
            // nbgDiscussionGroups
            // 
            this.nbgDiscussionGroups.Caption = "Discussion Groups";
            this.nbgDiscussionGroups.ControlContainer = this.navBarGroupControlContainer4;
            this.nbgDiscussionGroups.Expanded = true;
            this.nbgDiscussionGroups.GroupClientHeight = 200;
            this.nbgDiscussionGroups.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgDiscussionGroups.Name = "nbgDiscussionGroups";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Controls.Add(this.xtlDiscussionGroupCount);
            this.navBarGroupControlContainer4.Controls.Add(this.llblAddToDG);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(238, 200);
            this.navBarGroupControlContainer4.TabIndex = 1;
            // 
            // llblAddToDG
            // 
            this.llblAddToDG.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llblAddToDG.Location = new System.Drawing.Point(0, 180);
            this.llblAddToDG.Name = "llblAddToDG";
            this.llblAddToDG.Size = new System.Drawing.Size(238, 20);
            this.llblAddToDG.TabIndex = 1;
            this.llblAddToDG.TabStop = true;
            this.llblAddToDG.Text = "Request membership of the category";
            this.llblAddToDG.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblAddToDG_LinkClicked);
            // 
            // xtlDiscussionGroupCount
            // 
            this.xtlDiscussionGroupCount.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.tlcGroupIdDG,
                this.tlcGroupNameDG,
                this.tlcGroupCountDG});
            this.xtlDiscussionGroupCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlDiscussionGroupCount.KeyFieldName = "GROUP_ID";
            this.xtlDiscussionGroupCount.ParentFieldName = "PARENT_GROUP_ID";
            this.xtlDiscussionGroupCount.Location = new System.Drawing.Point(0, 0);
            this.xtlDiscussionGroupCount.Name = "xtlDiscussionGroupCount";
            this.xtlDiscussionGroupCount.OptionsBehavior.Editable = false;
            this.xtlDiscussionGroupCount.OptionsView.ShowColumns = false;
            this.xtlDiscussionGroupCount.OptionsView.ShowIndicator = false;
            this.xtlDiscussionGroupCount.OptionsView.ShowRoot = false;
            this.xtlDiscussionGroupCount.Size = new System.Drawing.Size(238, 180);
            this.xtlDiscussionGroupCount.TabIndex = 0;
            this.xtlDiscussionGroupCount.DoubleClick += new System.EventHandler(this.xtlDiscussionGroupCount_DoubleClick);
            // 
            // tlcGroupIdDG
            // 
            this.tlcGroupIdDG.Caption = "Id";
            this.tlcGroupIdDG.FieldName = "GROUP_ID";
            this.tlcGroupIdDG.Name = "tlcGroupIdDG";
            this.tlcGroupIdDG.Visible = false;
            // 
            // tlcGroupNameDG
            // 
            this.tlcGroupNameDG.Caption = "Category";
            this.tlcGroupNameDG.FieldName = "GROUP_NAME_DESCR";
            this.tlcGroupNameDG.Name = "tlcGroupNameDG";
            this.tlcGroupNameDG.Visible = true;
            this.tlcGroupNameDG.VisibleIndex = 0;
            // 
            // tlcGroupCountDG
            // 
            this.tlcGroupCountDG.Caption = "Posts";
            this.tlcGroupCountDG.FieldName = "GROUP_COUNT";
            this.tlcGroupCountDG.Name = "tlcGroupCountDG";
            this.tlcGroupCountDG.Visible = false;
            // 
            // nbgArchive
            // 
            this.nbgArchive.Caption = "Archive";
            this.nbgArchive.ControlContainer = this.navBarGroupControlContainer2;
            this.nbgArchive.Expanded = true;
            this.nbgArchive.GroupClientHeight = 200;
            this.nbgArchive.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgArchive.Name = "nbgArchive";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.gdcArchive);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(238, 200);
            this.navBarGroupControlContainer2.TabIndex = 2;
            // 
            // gdcArchive
            // 
            this.gdcArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcArchive.Location = new System.Drawing.Point(0, 0);
            this.gdcArchive.MainView = this.gdvArchive;
            this.gdcArchive.Name = "gdcArchive";
            this.gdcArchive.Size = new System.Drawing.Size(238, 200);
            this.gdcArchive.TabIndex = 0;
            this.gdcArchive.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gdvArchive});
            // 
            // gdvArchive
            // 
            this.gdvArchive.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gcCreatedYear,
                this.gcCreatedMonth,
                this.gcPostContent,
                this.gcGroupName,
                this.gcPostId});
            this.gdvArchive.GridControl = this.gdcArchive;
            this.gdvArchive.GroupCount = 2;
            this.gdvArchive.Name = "gdvArchive";
            this.gdvArchive.OptionsBehavior.Editable = false;
            this.gdvArchive.OptionsView.ShowColumnHeaders = false;
            this.gdvArchive.OptionsView.ShowGroupPanel = false;
            this.gdvArchive.OptionsView.ShowIndicator = false;
            this.gdvArchive.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCreatedYear, DevExpress.Data.ColumnSortOrder.Ascending),
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCreatedMonth, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gdvArchive.DoubleClick += new System.EventHandler(this.gdvArchive_DoubleClick);
            // 
            // gcCreatedYear
            // 
            this.gcCreatedYear.Caption = "Year";
            this.gcCreatedYear.FieldName = "CREATED_YEAR";
            this.gcCreatedYear.Name = "gcCreatedYear";
            // 
            // gcCreatedMonth
            // 
            this.gcCreatedMonth.Caption = "Month";
            this.gcCreatedMonth.FieldName = "CREATED_MONTH";
            this.gcCreatedMonth.Name = "gcCreatedMonth";
            // 
            // gcPostContent
            // 
            this.gcPostContent.Caption = "Post";
            this.gcPostContent.FieldName = "POST_CONTENT";
            this.gcPostContent.Name = "gcPostContent";
            this.gcPostContent.Visible = true;
            this.gcPostContent.VisibleIndex = 0;
            // 
            // gcGroupName
            // 
            this.gcGroupName.Caption = "Category";
            this.gcGroupName.FieldName = "GROUP_NAME";
            this.gcGroupName.Name = "gcGroupName";
            // 
            // gcPostId
            // 
            this.gcPostId.Caption = "Post Id";
            this.gcPostId.FieldName = "POST_ID";
            this.gcPostId.Name = "gcPostId";
            // 
            // nbgFavorites
            // 
            this.nbgFavorites.Caption = "Favorites";
            this.nbgFavorites.ControlContainer = this.navBarGroupControlContainer5;
            this.nbgFavorites.GroupClientHeight = 200;
            this.nbgFavorites.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgFavorites.Name = "nbgFavorites";
            this.nbgFavorites.Visible = false;
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Controls.Add(this.gdcFavorites);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            this.navBarGroupControlContainer5.Size = new System.Drawing.Size(238, 200);
            this.navBarGroupControlContainer5.TabIndex = 3;
            // 
            // gdcFavorites
            // 
            this.gdcFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcFavorites.Location = new System.Drawing.Point(0, 0);
            this.gdcFavorites.MainView = this.gdvFavorites;
            this.gdcFavorites.Name = "gdcFavorites";
            this.gdcFavorites.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemPictureEdit3,
                this.repositoryItemHyperLinkEdit3,
                this.repositoryItemHyperLinkEdit4,
                this.repositoryItemHyperLinkEdit5});
            this.gdcFavorites.Size = new System.Drawing.Size(238, 200);
            this.gdcFavorites.TabIndex = 0;
            this.gdcFavorites.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gdvFavorites});
            // 
            // gdvFavorites
            // 
            this.gdvFavorites.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.bandedGridColumn18,
                this.bandedGridColumn26,
                this.bandedGridColumn65,
                this.bandedGridColumn7,
                this.bandedGridColumn19,
                this.gdcPostId});
            this.gdvFavorites.GridControl = this.gdcFavorites;
            this.gdvFavorites.GroupCount = 1;
            this.gdvFavorites.Name = "gdvFavorites";
            this.gdvFavorites.OptionsBehavior.Editable = false;
            this.gdvFavorites.OptionsView.ShowColumnHeaders = false;
            this.gdvFavorites.OptionsView.ShowGroupPanel = false;
            this.gdvFavorites.OptionsView.ShowIndicator = false;
            this.gdvFavorites.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.bandedGridColumn19, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gdvFavorites.DoubleClick += new System.EventHandler(this.gdvFavorites_DoubleClick);
            // 
            // bandedGridColumn18
            // 
            this.bandedGridColumn18.Caption = "Title";
            this.bandedGridColumn18.FieldName = "POST_TITLE";
            this.bandedGridColumn18.Name = "bandedGridColumn18";
            // 
            // bandedGridColumn26
            // 
            this.bandedGridColumn26.Caption = "Post";
            this.bandedGridColumn26.FieldName = "POST_CONTENT";
            this.bandedGridColumn26.Name = "bandedGridColumn26";
            this.bandedGridColumn26.Visible = true;
            this.bandedGridColumn26.VisibleIndex = 0;
            // 
            // bandedGridColumn65
            // 
            this.bandedGridColumn65.Caption = "Posted By";
            this.bandedGridColumn65.FieldName = "USER_NAME";
            this.bandedGridColumn65.Name = "bandedGridColumn65";
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.Caption = "Posted On";
            this.bandedGridColumn7.FieldName = "POSTED_ON";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            // 
            // bandedGridColumn19
            // 
            this.bandedGridColumn19.Caption = "Category";
            this.bandedGridColumn19.FieldName = "GROUP_NAME";
            this.bandedGridColumn19.Name = "bandedGridColumn19";
            // 
            // gdcPostId
            // 
            this.gdcPostId.Caption = "Post Id";
            this.gdcPostId.FieldName = "POST_ID";
            this.gdcPostId.Name = "gdcPostId";
            // 
            // repositoryItemPictureEdit3
            // 
            this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            this.repositoryItemPictureEdit3.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // repositoryItemHyperLinkEdit3
            // 
            this.repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
            this.repositoryItemHyperLinkEdit3.SingleClick = true;
            // 
            // repositoryItemHyperLinkEdit4
            // 
            this.repositoryItemHyperLinkEdit4.Name = "repositoryItemHyperLinkEdit4";
            this.repositoryItemHyperLinkEdit4.SingleClick = true;
            // 
            // repositoryItemHyperLinkEdit5
            // 
            this.repositoryItemHyperLinkEdit5.Name = "repositoryItemHyperLinkEdit5";
            this.repositoryItemHyperLinkEdit5.SingleClick = true;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.xtbcMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(772, 709);
            this.pnlMain.TabIndex = 0;
            // 
            // xtbcMain
            // 
            this.xtbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtbcMain.Location = new System.Drawing.Point(0, 0);
            this.xtbcMain.Name = "xtbcMain";
            this.xtbcMain.SelectedTabPage = this.xtpHome;
            this.xtbcMain.Size = new System.Drawing.Size(772, 709);
            this.xtbcMain.TabIndex = 1;
            this.xtbcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.xtpHome,
                this.xtpDashBoard,
                this.xtpModerator});
            this.xtbcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtbcMain_SelectedPageChanged);
            // 
            // xtpHome
            // 
            this.xtpHome.Controls.Add(this.splitContainer2);
            this.xtpHome.Name = "xtpHome";
            this.xtpHome.Size = new System.Drawing.Size(766, 650);
            this.xtpHome.Text = "Home";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer2.Panel1.Controls.Add(this.pctHome);
            this.splitContainer2.Panel2.Controls.Add(this.gdcHome);
            this.splitContainer2.Size = new System.Drawing.Size(766, 650);
            this.splitContainer2.SplitterDistance = 40;
            this.splitContainer2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.llblPublicPost, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.llblPostforMe, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.llblMyPosts, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.llblInvitations, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(40, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(726, 40);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // llblPublicPost
            // 
            this.llblPublicPost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.llblPublicPost.AutoSize = true;
            this.llblPublicPost.Name = "llblPublicPost";
            this.llblPublicPost.TabIndex = 0;
            this.llblPublicPost.TabStop = true;
            this.llblPublicPost.Text = "Public Posts";
            this.llblPublicPost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPublicPost_LinkClicked);
            // 
            // llblPostforMe
            // 
            this.llblPostforMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.llblPostforMe.AutoSize = true;
            this.llblPostforMe.Name = "llblPostforMe";
            this.llblPostforMe.TabIndex = 1;
            this.llblPostforMe.TabStop = true;
            this.llblPostforMe.Text = "Post for me";
            this.llblPostforMe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPostforMe_LinkClicked);
            // 
            // llblMyPosts
            // 
            this.llblMyPosts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.llblMyPosts.AutoSize = true;
            this.llblMyPosts.Name = "llblMyPosts";
            this.llblMyPosts.TabIndex = 2;
            this.llblMyPosts.TabStop = true;
            this.llblMyPosts.Text = "My Posts";
            this.llblMyPosts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblMyPosts_LinkClicked);
            // 
            // llblInvitations
            // 
            this.llblInvitations.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.llblInvitations.AutoSize = true;
            this.llblInvitations.Name = "llblInvitations";
            this.llblInvitations.TabIndex = 3;
            this.llblInvitations.TabStop = true;
            this.llblInvitations.Text = "Invitations";
            this.llblInvitations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblInvitations_LinkClicked);
            // 
            // pctHome
            // 
            this.pctHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.pctHome.Location = new System.Drawing.Point(0, 0);
            this.pctHome.Name = "pctHome";
            this.pctHome.Size = new System.Drawing.Size(40, 40);
            this.pctHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctHome.TabIndex = 0;
            this.pctHome.TabStop = false;
            // 
            // gdcHome
            // 
            this.gdcHome.ContextMenuStrip = this.cmnOptions;
            this.gdcHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcHome.Location = new System.Drawing.Point(0, 0);
            this.gdcHome.MainView = this.bgvHome;
            this.gdcHome.Name = "gdcHome";
            this.gdcHome.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemPictureEdit8,
                this.rihlPostContentHome,
                this.ripcRating,
                this.rihlSubscribe,
                this.ricIcons});
            this.gdcHome.Size = new System.Drawing.Size(766, 606);
            this.gdcHome.TabIndex = 0;
            this.gdcHome.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.bgvHome});
            // 
            // bgvHome
            // 
            this.bgvHome.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand7,
                this.gridBand8});
            this.bgvHome.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn2,
                this.bandedGridColumn27,
                this.bandedGridColumn29,
                this.bandedGridColumn77,
                this.bandedGridColumn62,
                this.bandedGridColumn63,
                this.bandedGridColumn68,
                this.bandedGridColumn69,
                this.bgcOverallRating,
                this.bandedGridColumn64,
                this.bandedGridColumn70,
                this.bandedGridColumn74,
                this.bandedGridColumn66});
            this.bgvHome.GridControl = this.gdcHome;
            this.bgvHome.Name = "bgvHome";
            this.bgvHome.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.bgvHome.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvHome.OptionsView.ShowBands = false;
            this.bgvHome.OptionsView.ShowColumnHeaders = false;
            this.bgvHome.OptionsView.ShowGroupPanel = false;
            this.bgvHome.OptionsView.ShowHorzLines = false;
            this.bgvHome.OptionsView.ShowIndicator = false;
            this.bgvHome.OptionsView.ShowVertLines = false;
            this.bgvHome.RowSeparatorHeight = 2;
            this.bgvHome.DoubleClick += new System.EventHandler(this.bgvHome_DoubleClick);
            this.bgvHome.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bgvHome_FocusedRowChanged);
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "Image";
            this.gridBand7.Columns.Add(this.bandedGridColumn2);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.OptionsBand.AllowSize = false;
            this.gridBand7.OptionsBand.FixedWidth = true;
            this.gridBand7.VisibleIndex = 0;
            this.gridBand7.Width = 70;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.AutoFillDown = true;
            this.bandedGridColumn2.Caption = "Image";
            this.bandedGridColumn2.ColumnEdit = this.repositoryItemPictureEdit8;
            this.bandedGridColumn2.FieldName = "IMAGE";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit8
            // 
            this.repositoryItemPictureEdit8.Name = "repositoryItemPictureEdit8";
            this.repositoryItemPictureEdit8.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "Post";
            this.gridBand8.Columns.Add(this.bandedGridColumn27);
            this.gridBand8.Columns.Add(this.bandedGridColumn29);
            this.gridBand8.Columns.Add(this.bandedGridColumn77);
            this.gridBand8.Columns.Add(this.bandedGridColumn62);
            this.gridBand8.Columns.Add(this.bandedGridColumn63);
            this.gridBand8.Columns.Add(this.bandedGridColumn68);
            this.gridBand8.Columns.Add(this.bandedGridColumn69);
            this.gridBand8.Columns.Add(this.bgcOverallRating);
            this.gridBand8.Columns.Add(this.bandedGridColumn64);
            this.gridBand8.Columns.Add(this.bandedGridColumn70);
            this.gridBand8.Columns.Add(this.bandedGridColumn74);
            this.gridBand8.Columns.Add(this.bandedGridColumn66);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 1;
            this.gridBand8.Width = 600;
            // 
            // bandedGridColumn27
            // 
            this.bandedGridColumn27.Caption = "Posted By";
            this.bandedGridColumn27.FieldName = "USER_NAME";
            this.bandedGridColumn27.Name = "bandedGridColumn27";
            this.bandedGridColumn27.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn27.Visible = true;
            this.bandedGridColumn27.VisibleIndex = 0;
            // 
            // bandedGridColumn29
            // 
            this.bandedGridColumn29.Caption = "Posted On";
            this.bandedGridColumn29.FieldName = "POSTED_ON";
            this.bandedGridColumn29.Name = "bandedGridColumn29";
            this.bandedGridColumn29.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn29.Visible = true;
            this.bandedGridColumn29.VisibleIndex = 1;
            // 
            // bandedGridColumn77
            // 
            this.bandedGridColumn77.Caption = "Category";
            this.bandedGridColumn77.FieldName = "GROUP_NAME";
            this.bandedGridColumn77.Name = "bandedGridColumn77";
            this.bandedGridColumn77.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn77.Visible = true;
            this.bandedGridColumn77.VisibleIndex = 2;
            // 
            // bandedGridColumn62
            // 
            this.bandedGridColumn62.Caption = "Title";
            this.bandedGridColumn62.FieldName = "POST_TITLE_DESCR";
            this.bandedGridColumn62.Name = "bandedGridColumn62";
            this.bandedGridColumn62.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn62.RowIndex = 1;
            this.bandedGridColumn62.Visible = true;
            this.bandedGridColumn62.VisibleIndex = 3;
            // 
            // bandedGridColumn63
            // 
            this.bandedGridColumn63.Caption = "Content";
            this.bandedGridColumn63.ColumnEdit = this.rihlPostContentHome;
            this.bandedGridColumn63.FieldName = "POST_CONTENT";
            this.bandedGridColumn63.Name = "bandedGridColumn63";
            this.bandedGridColumn63.RowIndex = 2;
            this.bandedGridColumn63.Visible = true;
            this.bandedGridColumn63.VisibleIndex = 4;
            // 
            // rihlPostContentHome
            // 
            this.rihlPostContentHome.Name = "rihlPostContentHome";
            this.rihlPostContentHome.SingleClick = true;
            this.rihlPostContentHome.Click += new System.EventHandler(this.rihlPostContentHome_Click);
            // 
            // bandedGridColumn68
            // 
            this.bandedGridColumn68.Caption = "Followers";
            this.bandedGridColumn68.FieldName = "FOLLOWERS_COUNT";
            this.bandedGridColumn68.Name = "bandedGridColumn68";
            this.bandedGridColumn68.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn68.RowIndex = 3;
            this.bandedGridColumn68.Visible = true;
            this.bandedGridColumn68.VisibleIndex = 5;
            // 
            // bandedGridColumn69
            // 
            this.bandedGridColumn69.Caption = "Comments";
            this.bandedGridColumn69.FieldName = "COMMENT_COUNT";
            this.bandedGridColumn69.Name = "bandedGridColumn69";
            this.bandedGridColumn69.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn69.RowIndex = 3;
            this.bandedGridColumn69.Visible = true;
            this.bandedGridColumn69.VisibleIndex = 6;
            // 
            // bgcOverallRating
            // 
            this.bgcOverallRating.Caption = "Rating";
            this.bgcOverallRating.ColumnEdit = this.ripcRating;
            this.bgcOverallRating.FieldName = "OVERALL_RATING";
            this.bgcOverallRating.Name = "bgcOverallRating";
            this.bgcOverallRating.RowIndex = 3;
            this.bgcOverallRating.Visible = true;
            this.bgcOverallRating.VisibleIndex = 7;
            // 
            // ripcRating
            // 
            this.ripcRating.Name = "ripcRating";
            this.ripcRating.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.ripcRating_QueryPopUp);
            // 
            // bandedGridColumn64
            // 
            this.bandedGridColumn64.Caption = "Subscribe";
            this.bandedGridColumn64.ColumnEdit = this.rihlSubscribe;
            this.bandedGridColumn64.FieldName = "SUBSCRIBE_POST";
            this.bandedGridColumn64.Name = "bandedGridColumn64";
            this.bandedGridColumn64.RowIndex = 3;
            this.bandedGridColumn64.Visible = true;
            this.bandedGridColumn64.VisibleIndex = 8;
            // 
            // rihlSubscribe
            // 
            this.rihlSubscribe.Name = "rihlSubscribe";
            this.rihlSubscribe.SingleClick = true;
            this.rihlSubscribe.Click += new System.EventHandler(this.rihlSubscribe_Click);
            // 
            // bandedGridColumn70
            // 
            this.bandedGridColumn70.Caption = "Category Path";
            this.bandedGridColumn70.FieldName = "GROUP_LEVEL_PATH";
            this.bandedGridColumn70.Name = "bandedGridColumn70";
            this.bandedGridColumn70.OptionsColumn.AllowEdit = false;
            // 
            // bandedGridColumn74
            // 
            this.bandedGridColumn74.Caption = "Category Id";
            this.bandedGridColumn74.FieldName = "DISCUSSION_GROUP_ID";
            this.bandedGridColumn74.Name = "bandedGridColumn74";
            this.bandedGridColumn74.OptionsColumn.AllowEdit = false;
            // 
            // bandedGridColumn66
            // 
            this.bandedGridColumn66.Caption = "Attachment";
            this.bandedGridColumn66.ColumnEdit = this.ricIcons;
            this.bandedGridColumn66.FieldName = "HAS_ATTACHMENT";
            this.bandedGridColumn66.Name = "bandedGridColumn66";
            this.bandedGridColumn66.OptionsColumn.AllowEdit = false;
            // 
            // ricIcons
            // 
            this.ricIcons.Name = "ricIcons";
            // 
            // xtpDashBoard
            // 
            this.xtpDashBoard.Controls.Add(this.gdcDashboard);
            this.xtpDashBoard.Controls.Add(this.xtbcDashboardSub);
            this.xtpDashBoard.Name = "xtpDashBoard";
            this.xtpDashBoard.Size = new System.Drawing.Size(766, 650);
            this.xtpDashBoard.Text = "Dashboard";
            // 
            // xtbcDashboardSub
            // 
            this.xtbcDashboardSub.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtbcDashboardSub.Location = new System.Drawing.Point(0, 0);
            this.xtbcDashboardSub.Name = "xtbcDashboardSub";
            this.xtbcDashboardSub.SelectedTabPage = this.xtpPublicPosts;
            this.xtbcDashboardSub.Size = new System.Drawing.Size(772, 26);
            this.xtbcDashboardSub.TabIndex = 1;
            this.xtbcDashboardSub.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.xtpPublicPosts,
                this.xtpPostsToUser,
                this.xtpMyPost,
                this.xtpInvitations});
            this.xtbcDashboardSub.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtbcDashboardSub_SelectedPageChanged);
            // 
            // xtpPublicPosts
            // 
            this.xtpPublicPosts.Name = "xtpPublicPosts";
            this.xtpPublicPosts.Size = new System.Drawing.Size(766, 650);
            this.xtpPublicPosts.Text = "Public Posts";
            // 
            // xtpPostsToUser
            // 
            this.xtpPostsToUser.Name = "xtpPostsToUser";
            this.xtpPostsToUser.Size = new System.Drawing.Size(766, 650);
            this.xtpPostsToUser.Text = "Posts to User";
            // 
            // xtpMyPost
            // 
            this.xtpMyPost.Name = "xtpMyPost";
            this.xtpMyPost.Size = new System.Drawing.Size(766, 650);
            this.xtpMyPost.Text = "My Post";
            // 
            // xtpInvitations
            // 
            this.xtpInvitations.Name = "xtpInvitations";
            this.xtpInvitations.Size = new System.Drawing.Size(766, 650);
            this.xtpInvitations.Text = "Invitations";
            // 
            // gdcDashboard
            // 
            this.gdcDashboard.ContextMenuStrip = this.cmnOptions;
            this.gdcDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcDashboard.Location = new System.Drawing.Point(0, 0);
            this.gdcDashboard.MainView = this.bgvDashboard;
            this.gdcDashboard.Name = "gdcDashboard";
            this.gdcDashboard.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rpeImage,
                this.rihlPostContent,
                this.ripcDashboardRating,
                this.rihlAcceptInvitation,
                this.rihlRejectInvitation,
                this.ricAttachmentIcon});
            this.gdcDashboard.Size = new System.Drawing.Size(766, 624);
            this.gdcDashboard.TabIndex = 0;
            this.gdcDashboard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.bgvDashboard});
            // 
            // bgvDashboard
            // 
            this.bgvDashboard.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand1,
                this.gridBand2});
            this.bgvDashboard.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn5,
                this.bandedGridColumn25,
                this.bandedGridColumn1,
                this.bandedGridColumn28,
                this.bgcPostContent,
                this.bandedGridColumn3,
                this.bandedGridColumn4,
                this.bgcDashboardRating,
                this.bgcViewOptions,
                this.bgcAcceptInvitation,
                this.bgcRejectInvitation,
                this.bandedGridColumn6,
                this.bandedGridColumn75,
                this.bandedGridColumn72});
            this.bgvDashboard.GridControl = this.gdcDashboard;
            this.bgvDashboard.Name = "bgvDashboard";
            this.bgvDashboard.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.bgvDashboard.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvDashboard.OptionsView.ShowBands = false;
            this.bgvDashboard.OptionsView.ShowColumnHeaders = false;
            this.bgvDashboard.OptionsView.ShowGroupPanel = false;
            this.bgvDashboard.OptionsView.ShowHorzLines = false;
            this.bgvDashboard.OptionsView.ShowIndicator = false;
            this.bgvDashboard.OptionsView.ShowVertLines = false;
            this.bgvDashboard.RowSeparatorHeight = 2;
            this.bgvDashboard.DoubleClick += new System.EventHandler(this.bgvDashboard_DoubleClick);
            this.bgvDashboard.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bgvDashboard_FocusedRowChanged);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Image";
            this.gridBand1.Columns.Add(this.bandedGridColumn5);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.AllowSize = false;
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 70;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.AutoFillDown = true;
            this.bandedGridColumn5.Caption = "Image";
            this.bandedGridColumn5.ColumnEdit = this.rpeImage;
            this.bandedGridColumn5.FieldName = "IMAGE";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn5.Visible = true;
            this.bandedGridColumn5.VisibleIndex = 0;
            // 
            // rpeImage
            // 
            this.rpeImage.Name = "rpeImage";
            this.rpeImage.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Post";
            this.gridBand2.Columns.Add(this.bandedGridColumn25);
            this.gridBand2.Columns.Add(this.bandedGridColumn1);
            this.gridBand2.Columns.Add(this.bandedGridColumn28);
            this.gridBand2.Columns.Add(this.bgcPostContent);
            this.gridBand2.Columns.Add(this.bandedGridColumn3);
            this.gridBand2.Columns.Add(this.bandedGridColumn4);
            this.gridBand2.Columns.Add(this.bgcDashboardRating);
            this.gridBand2.Columns.Add(this.bgcViewOptions);
            this.gridBand2.Columns.Add(this.bgcAcceptInvitation);
            this.gridBand2.Columns.Add(this.bgcRejectInvitation);
            this.gridBand2.Columns.Add(this.bandedGridColumn6);
            this.gridBand2.Columns.Add(this.bandedGridColumn75);
            this.gridBand2.Columns.Add(this.bandedGridColumn72);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 600;
            // 
            // bandedGridColumn25
            // 
            this.bandedGridColumn25.Caption = "Posted By";
            this.bandedGridColumn25.FieldName = "USER_NAME";
            this.bandedGridColumn25.Name = "bandedGridColumn25";
            this.bandedGridColumn25.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn25.Visible = true;
            this.bandedGridColumn25.VisibleIndex = 0;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "Posted On";
            this.bandedGridColumn1.FieldName = "POSTED_ON";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.VisibleIndex = 1;
            // 
            // bandedGridColumn28
            // 
            this.bandedGridColumn28.Caption = "Title";
            this.bandedGridColumn28.FieldName = "POST_TITLE_DESCR";
            this.bandedGridColumn28.Name = "bandedGridColumn28";
            this.bandedGridColumn28.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn28.RowIndex = 1;
            this.bandedGridColumn28.Visible = true;
            this.bandedGridColumn28.VisibleIndex = 2;
            // 
            // bgcPostContent
            // 
            this.bgcPostContent.Caption = "Content";
            this.bgcPostContent.ColumnEdit = this.rihlPostContent;
            this.bgcPostContent.FieldName = "POST_CONTENT";
            this.bgcPostContent.Name = "bgcPostContent";
            this.bgcPostContent.RowIndex = 2;
            this.bgcPostContent.Visible = true;
            this.bgcPostContent.VisibleIndex = 3;
            // 
            // rihlPostContent
            // 
            this.rihlPostContent.Name = "rihlPostContent";
            this.rihlPostContent.SingleClick = true;
            this.rihlPostContent.Click += new System.EventHandler(this.rihlPostContent_Click);
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "Followers";
            this.bandedGridColumn3.FieldName = "FOLLOWERS_COUNT";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn3.RowIndex = 3;
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.VisibleIndex = 4;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "Comments";
            this.bandedGridColumn4.FieldName = "COMMENT_COUNT";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn4.RowIndex = 3;
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.VisibleIndex = 5;
            // 
            // bgcDashboardRating
            // 
            this.bgcDashboardRating.Caption = "Rating";
            this.bgcDashboardRating.ColumnEdit = this.ripcDashboardRating;
            this.bgcDashboardRating.FieldName = "OVERALL_RATING";
            this.bgcDashboardRating.Name = "bgcDashboardRating";
            this.bgcDashboardRating.RowIndex = 3;
            this.bgcDashboardRating.Visible = true;
            this.bgcDashboardRating.VisibleIndex = 6;
            // 
            // ripcDashboardRating
            // 
            this.ripcDashboardRating.Name = "ripcDashboardRating";
            this.ripcDashboardRating.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.ripcDashboardRating_QueryPopUp);
            // 
            // bgcViewOptions
            // 
            this.bgcViewOptions.Caption = "View";
            this.bgcViewOptions.FieldName = "VIEW_OPTIONS";
            this.bgcViewOptions.Name = "bgcViewOptions";
            this.bgcViewOptions.OptionsColumn.AllowEdit = false;
            this.bgcViewOptions.RowIndex = 3;
            this.bgcViewOptions.Visible = true;
            this.bgcViewOptions.VisibleIndex = 7;
            // 
            // bgcAcceptInvitation
            // 
            this.bgcAcceptInvitation.Caption = "Accept";
            this.bgcAcceptInvitation.ColumnEdit = this.rihlAcceptInvitation;
            this.bgcAcceptInvitation.FieldName = "ACCEPT";
            this.bgcAcceptInvitation.Name = "bgcAcceptInvitation";
            this.bgcAcceptInvitation.RowIndex = 3;
            // 
            // rihlAcceptInvitation
            // 
            this.rihlAcceptInvitation.Name = "rihlAcceptInvitation";
            this.rihlAcceptInvitation.SingleClick = true;
            this.rihlAcceptInvitation.Click += new System.EventHandler(this.rihlAcceptInvitation_Click);
            // 
            // bgcRejectInvitation
            // 
            this.bgcRejectInvitation.Caption = "Reject";
            this.bgcRejectInvitation.ColumnEdit = this.rihlRejectInvitation;
            this.bgcRejectInvitation.FieldName = "REJECT";
            this.bgcRejectInvitation.Name = "bgcRejectInvitation";
            this.bgcRejectInvitation.RowIndex = 3;
            // 
            // rihlRejectInvitation
            // 
            this.rihlRejectInvitation.Name = "rihlRejectInvitation";
            this.rihlRejectInvitation.SingleClick = true;
            this.rihlRejectInvitation.Click += new System.EventHandler(this.rihlRejectInvitation_Click);
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.Caption = "Category Path";
            this.bandedGridColumn6.FieldName = "GROUP_LEVEL_PATH";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.OptionsColumn.AllowEdit = false;
            // 
            // bandedGridColumn75
            // 
            this.bandedGridColumn75.Caption = "Category Id";
            this.bandedGridColumn75.FieldName = "DISCUSSION_GROUP_ID";
            this.bandedGridColumn75.Name = "bandedGridColumn75";
            this.bandedGridColumn75.OptionsColumn.AllowEdit = false;
            // 
            // bandedGridColumn72
            // 
            this.bandedGridColumn72.Caption = "Attachment";
            this.bandedGridColumn72.ColumnEdit = this.ricAttachmentIcon;
            this.bandedGridColumn72.FieldName = "HAS_ATTACHMENT";
            this.bandedGridColumn72.Name = "bandedGridColumn72";
            this.bandedGridColumn72.OptionsColumn.AllowEdit = false;
            // 
            // ricAttachmentIcon
            // 
            this.ricAttachmentIcon.Name = "ricAttachmentIcon";
            // 
            // xtpModerator
            // 
            this.xtpModerator.Controls.Add(this.xtbcModeratorSub);
            this.xtpModerator.Name = "xtpModerator";
            this.xtpModerator.Size = new System.Drawing.Size(766, 650);
            this.xtpModerator.Text = "Moderator";
            // 
            // xtbcModeratorSub
            // 
            this.xtbcModeratorSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtbcModeratorSub.Location = new System.Drawing.Point(0, 0);
            this.xtbcModeratorSub.Name = "xtbcModeratorSub";
            this.xtbcModeratorSub.SelectedTabPage = this.xtpManagePost;
            this.xtbcModeratorSub.Size = new System.Drawing.Size(772, 650);
            this.xtbcModeratorSub.TabIndex = 1;
            this.xtbcModeratorSub.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.xtpManagePost,
                this.xtpManageDG,
                this.xtpHandleRequests});
            this.xtbcModeratorSub.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtbcModeratorSub_SelectedPageChanged);
            // 
            // xtpManagePost
            // 
            this.xtpManagePost.Controls.Add(this.gdcManagePosts);
            this.xtpManagePost.Controls.Add(this.xtbcManagePostSub);
            this.xtpManagePost.Name = "xtpManagePost";
            this.xtpManagePost.Size = new System.Drawing.Size(766, 650);
            this.xtpManagePost.Text = "Manage Post";
            // 
            // xtbcManagePostSub
            // 
            this.xtbcManagePostSub.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtbcManagePostSub.Location = new System.Drawing.Point(0, 0);
            this.xtbcManagePostSub.Name = "xtbcManagePostSub";
            this.xtbcManagePostSub.SelectedTabPage = this.xtpModeratorPublicPost;
            this.xtbcManagePostSub.Size = new System.Drawing.Size(772, 26);
            this.xtbcManagePostSub.TabIndex = 1;
            this.xtbcManagePostSub.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.xtpModeratorPublicPost,
                this.xtpModeratorGroupPost});
            this.xtbcManagePostSub.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtbcManagePostSub_SelectedPageChanged);
            // 
            // xtpModeratorPublicPost
            // 
            this.xtpModeratorPublicPost.Name = "xtpModeratorPublicPost";
            this.xtpModeratorPublicPost.Size = new System.Drawing.Size(766, 650);
            this.xtpModeratorPublicPost.Text = "Public Posts";
            // 
            // xtpModeratorGroupPost
            // 
            this.xtpModeratorGroupPost.Name = "xtpModeratorGroupPost";
            this.xtpModeratorGroupPost.Size = new System.Drawing.Size(766, 650);
            this.xtpModeratorGroupPost.Text = "Group Posts";
            // 
            // gdcManagePosts
            // 
            this.gdcManagePosts.ContextMenuStrip = this.cmnOptions;
            this.gdcManagePosts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcManagePosts.Location = new System.Drawing.Point(0, 0);
            this.gdcManagePosts.MainView = this.bgvManagePosts;
            this.gdcManagePosts.Name = "gdcManagePosts";
            this.gdcManagePosts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemPictureEdit7,
                this.rihlPostContentManagePost,
                this.rihlAccept,
                this.rihlReject});
            this.gdcManagePosts.Size = new System.Drawing.Size(760, 594);
            this.gdcManagePosts.TabIndex = 0;
            this.gdcManagePosts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.bgvManagePosts});
            // 
            // bgvManagePosts
            // 
            this.bgvManagePosts.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand16,
                this.gridBand17});
            this.bgvManagePosts.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn54,
                this.bandedGridColumn55,
                this.bandedGridColumn56,
                this.bandedGridColumn61,
                this.bandedGridColumn57,
                this.bandedGridColumn58,
                this.bandedGridColumn59,
                this.bandedGridColumn60,
                this.bandedGridColumn76,
                this.bandedGridColumn73});
            this.bgvManagePosts.GridControl = this.gdcManagePosts;
            this.bgvManagePosts.Name = "bgvManagePosts";
            this.bgvManagePosts.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.bgvManagePosts.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvManagePosts.OptionsView.ShowBands = false;
            this.bgvManagePosts.OptionsView.ShowColumnHeaders = false;
            this.bgvManagePosts.OptionsView.ShowGroupPanel = false;
            this.bgvManagePosts.OptionsView.ShowHorzLines = false;
            this.bgvManagePosts.OptionsView.ShowIndicator = false;
            this.bgvManagePosts.OptionsView.ShowVertLines = false;
            this.bgvManagePosts.RowSeparatorHeight = 2;
            this.bgvManagePosts.DoubleClick += new System.EventHandler(this.bgvManagePosts_DoubleClick);
            // 
            // gridBand16
            // 
            this.gridBand16.Caption = "Image";
            this.gridBand16.Columns.Add(this.bandedGridColumn54);
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.OptionsBand.AllowSize = false;
            this.gridBand16.OptionsBand.FixedWidth = true;
            this.gridBand16.VisibleIndex = 0;
            this.gridBand16.Width = 70;
            // 
            // bandedGridColumn54
            // 
            this.bandedGridColumn54.AutoFillDown = true;
            this.bandedGridColumn54.Caption = "Image";
            this.bandedGridColumn54.ColumnEdit = this.repositoryItemPictureEdit7;
            this.bandedGridColumn54.FieldName = "IMAGE";
            this.bandedGridColumn54.Name = "bandedGridColumn54";
            this.bandedGridColumn54.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn54.Visible = true;
            this.bandedGridColumn54.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit7
            // 
            this.repositoryItemPictureEdit7.Name = "repositoryItemPictureEdit7";
            this.repositoryItemPictureEdit7.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand17
            // 
            this.gridBand17.Caption = "Post";
            this.gridBand17.Columns.Add(this.bandedGridColumn55);
            this.gridBand17.Columns.Add(this.bandedGridColumn56);
            this.gridBand17.Columns.Add(this.bandedGridColumn61);
            this.gridBand17.Columns.Add(this.bandedGridColumn57);
            this.gridBand17.Columns.Add(this.bandedGridColumn58);
            this.gridBand17.Columns.Add(this.bandedGridColumn59);
            this.gridBand17.Columns.Add(this.bandedGridColumn60);
            this.gridBand17.Columns.Add(this.bandedGridColumn76);
            this.gridBand17.Columns.Add(this.bandedGridColumn73);
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.VisibleIndex = 1;
            this.gridBand17.Width = 600;
            // 
            // bandedGridColumn55
            // 
            this.bandedGridColumn55.Caption = "Posted By";
            this.bandedGridColumn55.FieldName = "USER_NAME";
            this.bandedGridColumn55.Name = "bandedGridColumn55";
            this.bandedGridColumn55.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn55.Visible = true;
            this.bandedGridColumn55.VisibleIndex = 0;
            // 
            // bandedGridColumn56
            // 
            this.bandedGridColumn56.Caption = "Posted On";
            this.bandedGridColumn56.FieldName = "POSTED_ON";
            this.bandedGridColumn56.Name = "bandedGridColumn56";
            this.bandedGridColumn56.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn56.Visible = true;
            this.bandedGridColumn56.VisibleIndex = 1;
            // 
            // bandedGridColumn61
            // 
            this.bandedGridColumn61.Caption = "Category";
            this.bandedGridColumn61.FieldName = "GROUP_NAME";
            this.bandedGridColumn61.Name = "bandedGridColumn61";
            this.bandedGridColumn61.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn61.Visible = true;
            this.bandedGridColumn61.VisibleIndex = 2;
            // 
            // bandedGridColumn57
            // 
            this.bandedGridColumn57.Caption = "Title";
            this.bandedGridColumn57.FieldName = "POST_TITLE_DESCR";
            this.bandedGridColumn57.Name = "bandedGridColumn57";
            this.bandedGridColumn57.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn57.RowIndex = 1;
            this.bandedGridColumn57.Visible = true;
            this.bandedGridColumn57.VisibleIndex = 3;
            // 
            // bandedGridColumn58
            // 
            this.bandedGridColumn58.Caption = "Content";
            this.bandedGridColumn58.ColumnEdit = this.rihlPostContentManagePost;
            this.bandedGridColumn58.FieldName = "POST_CONTENT";
            this.bandedGridColumn58.Name = "bandedGridColumn58";
            this.bandedGridColumn58.RowIndex = 2;
            this.bandedGridColumn58.Visible = true;
            this.bandedGridColumn58.VisibleIndex = 4;
            // 
            // rihlPostContentManagePost
            // 
            this.rihlPostContentManagePost.Name = "rihlPostContentManagePost";
            this.rihlPostContentManagePost.SingleClick = true;
            this.rihlPostContentManagePost.Click += new System.EventHandler(this.rihlPostContentManagePost_Click);
            // 
            // bandedGridColumn59
            // 
            this.bandedGridColumn59.Caption = "Accept";
            this.bandedGridColumn59.ColumnEdit = this.rihlAccept;
            this.bandedGridColumn59.FieldName = "ACCEPT";
            this.bandedGridColumn59.Name = "bandedGridColumn59";
            this.bandedGridColumn59.RowIndex = 3;
            this.bandedGridColumn59.Visible = true;
            this.bandedGridColumn59.VisibleIndex = 5;
            // 
            // rihlAccept
            // 
            this.rihlAccept.Name = "rihlAccept";
            this.rihlAccept.SingleClick = true;
            this.rihlAccept.Click += new System.EventHandler(this.rihlAccept_Click);
            // 
            // bandedGridColumn60
            // 
            this.bandedGridColumn60.Caption = "Reject";
            this.bandedGridColumn60.ColumnEdit = this.rihlReject;
            this.bandedGridColumn60.FieldName = "REJECT";
            this.bandedGridColumn60.Name = "bandedGridColumn60";
            this.bandedGridColumn60.RowIndex = 3;
            this.bandedGridColumn60.Visible = true;
            this.bandedGridColumn60.VisibleIndex = 6;
            // 
            // rihlReject
            // 
            this.rihlReject.Name = "rihlReject";
            this.rihlReject.SingleClick = true;
            this.rihlReject.Click += new System.EventHandler(this.rihlReject_Click);
            // 
            // bandedGridColumn76
            // 
            this.bandedGridColumn76.Caption = "Category Path";
            this.bandedGridColumn76.FieldName = "GROUP_LEVEL_PATH";
            this.bandedGridColumn76.Name = "bandedGridColumn76";
            this.bandedGridColumn76.OptionsColumn.AllowEdit = false;
            // 
            // bandedGridColumn73
            // 
            this.bandedGridColumn73.Caption = "Category Id";
            this.bandedGridColumn73.FieldName = "DISCUSSION_GROUP_ID";
            this.bandedGridColumn73.Name = "bandedGridColumn73";
            this.bandedGridColumn73.OptionsColumn.AllowEdit = false;
            // 
            // xtpManageDG
            // 
            this.xtpManageDG.Controls.Add(this.xtlDiscussionGroup);
            this.xtpManageDG.Name = "xtpManageDG";
            this.xtpManageDG.Size = new System.Drawing.Size(766, 650);
            this.xtpManageDG.Text = "Manage DG";
            // 
            // xtlDiscussionGroup
            // 
            this.xtlDiscussionGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.tlcGroupId,
                this.tlcGroupName});
            this.xtlDiscussionGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlDiscussionGroup.KeyFieldName = "GROUP_ID";
            this.xtlDiscussionGroup.Location = new System.Drawing.Point(0, 0);
            this.xtlDiscussionGroup.Name = "xtlDiscussionGroup";
            this.xtlDiscussionGroup.OptionsBehavior.Editable = false;
            this.xtlDiscussionGroup.OptionsView.ShowIndicator = false;
            this.xtlDiscussionGroup.Size = new System.Drawing.Size(760, 620);
            this.xtlDiscussionGroup.ParentFieldName = "PARENT_GROUP_ID";
            this.xtlDiscussionGroup.TabIndex = 0;
            // 
            // tlcGroupId
            // 
            this.tlcGroupId.Caption = "Id";
            this.tlcGroupId.FieldName = "GROUP_ID";
            this.tlcGroupId.Name = "tlcGroupId";
            this.tlcGroupId.Visible = false;
            // 
            // tlcGroupName
            // 
            this.tlcGroupName.Caption = "Category";
            this.tlcGroupName.FieldName = "GROUP_NAME";
            this.tlcGroupName.Name = "tlcGroupName";
            this.tlcGroupName.Visible = true;
            this.tlcGroupName.VisibleIndex = 0;
            // 
            // xtpHandleRequests
            // 
            this.xtpHandleRequests.Controls.Add(this.gdcRequests);
            this.xtpHandleRequests.Controls.Add(this.xtbcHandeReqSub);
            this.xtpHandleRequests.Name = "xtpHandleRequests";
            this.xtpHandleRequests.Size = new System.Drawing.Size(766, 650);
            this.xtpHandleRequests.Text = "Handle Requests";
            // 
            // xtbcHandeReqSub
            // 
            this.xtbcHandeReqSub.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtbcHandeReqSub.Location = new System.Drawing.Point(0, 0);
            this.xtbcHandeReqSub.Name = "xtbcHandeReqSub";
            this.xtbcHandeReqSub.SelectedTabPage = this.xtpMembershipReq;
            this.xtbcHandeReqSub.Size = new System.Drawing.Size(772, 26);
            this.xtbcHandeReqSub.TabIndex = 1;
            this.xtbcHandeReqSub.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.xtpMembershipReq,
                this.xtpDeletionReq});
            this.xtbcHandeReqSub.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtbcHandeReqSub_SelectedPageChanged);
            // 
            // xtpMembershipReq
            // 
            this.xtpMembershipReq.Name = "xtpMembershipReq";
            this.xtpMembershipReq.Size = new System.Drawing.Size(766, 650);
            this.xtpMembershipReq.Text = "Membership Requests";
            // 
            // xtpDeletionReq
            // 
            this.xtpDeletionReq.Name = "xtpDeletionReq";
            this.xtpDeletionReq.Size = new System.Drawing.Size(766, 650);
            this.xtpDeletionReq.Text = "Deletion Requests";
            // 
            // gdcRequests
            // 
            this.gdcRequests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcRequests.Location = new System.Drawing.Point(0, 0);
            this.gdcRequests.MainView = this.bgvRequests;
            this.gdcRequests.Name = "gdcRequests";
            this.gdcRequests.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemPictureEdit2,
                this.rihlAcceptRequest,
                this.rihlRejectRequest});
            this.gdcRequests.Size = new System.Drawing.Size(760, 594);
            this.gdcRequests.TabIndex = 0;
            this.gdcRequests.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.bgvRequests});
            // 
            // bgvRequests
            // 
            this.bgvRequests.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand5,
                this.gridBand6});
            this.bgvRequests.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn16,
                this.bandedGridColumn17,
                this.bandedGridColumn24,
                this.bandedGridColumn20,
                this.bandedGridColumn23,
                this.bandedGridColumn22,
                this.bandedGridColumn21});
            this.bgvRequests.GridControl = this.gdcRequests;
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
            this.gridBand5.Caption = "Image";
            this.gridBand5.Columns.Add(this.bandedGridColumn16);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.OptionsBand.AllowSize = false;
            this.gridBand5.OptionsBand.FixedWidth = true;
            this.gridBand5.VisibleIndex = 0;
            this.gridBand5.Width = 70;
            // 
            // bandedGridColumn16
            // 
            this.bandedGridColumn16.AutoFillDown = true;
            this.bandedGridColumn16.Caption = "Image";
            this.bandedGridColumn16.ColumnEdit = this.repositoryItemPictureEdit2;
            this.bandedGridColumn16.FieldName = "IMAGE";
            this.bandedGridColumn16.Name = "bandedGridColumn16";
            this.bandedGridColumn16.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn16.Visible = true;
            this.bandedGridColumn16.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "Request";
            this.gridBand6.Columns.Add(this.bandedGridColumn17);
            this.gridBand6.Columns.Add(this.bandedGridColumn24);
            this.gridBand6.Columns.Add(this.bandedGridColumn20);
            this.gridBand6.Columns.Add(this.bandedGridColumn23);
            this.gridBand6.Columns.Add(this.bandedGridColumn22);
            this.gridBand6.Columns.Add(this.bandedGridColumn21);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 1;
            this.gridBand6.Width = 600;
            // 
            // bandedGridColumn17
            // 
            this.bandedGridColumn17.Caption = "Requested By";
            this.bandedGridColumn17.FieldName = "REQ_BY_USER";
            this.bandedGridColumn17.Name = "bandedGridColumn17";
            this.bandedGridColumn17.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn17.Visible = true;
            this.bandedGridColumn17.VisibleIndex = 0;
            // 
            // bandedGridColumn24
            // 
            this.bandedGridColumn24.Caption = "Requested On";
            this.bandedGridColumn24.FieldName = "REQUESTED_ON";
            this.bandedGridColumn24.Name = "bandedGridColumn24";
            this.bandedGridColumn24.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn24.Visible = true;
            this.bandedGridColumn24.VisibleIndex = 1;
            // 
            // bandedGridColumn20
            // 
            this.bandedGridColumn20.Caption = "Request";
            this.bandedGridColumn20.FieldName = "REQUEST";
            this.bandedGridColumn20.Name = "bandedGridColumn20";
            this.bandedGridColumn20.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn20.RowIndex = 1;
            this.bandedGridColumn20.Visible = true;
            this.bandedGridColumn20.VisibleIndex = 2;
            // 
            // bandedGridColumn23
            // 
            this.bandedGridColumn23.Caption = "Comments";
            this.bandedGridColumn23.FieldName = "REQUEST_COMMENTS";
            this.bandedGridColumn23.Name = "bandedGridColumn23";
            this.bandedGridColumn23.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn23.RowIndex = 2;
            this.bandedGridColumn23.Visible = true;
            this.bandedGridColumn23.VisibleIndex = 3;
            // 
            // bandedGridColumn22
            // 
            this.bandedGridColumn22.Caption = "Accept";
            this.bandedGridColumn22.ColumnEdit = this.rihlAcceptRequest;
            this.bandedGridColumn22.FieldName = "ACCEPT";
            this.bandedGridColumn22.Name = "bandedGridColumn22";
            this.bandedGridColumn22.RowIndex = 3;
            this.bandedGridColumn22.Visible = true;
            this.bandedGridColumn22.VisibleIndex = 4;
            // 
            // rihlAcceptRequest
            // 
            this.rihlAcceptRequest.Name = "rihlAcceptRequest";
            this.rihlAcceptRequest.SingleClick = true;
            this.rihlAcceptRequest.Click += new System.EventHandler(this.rihlAcceptRequest_Click);
            // 
            // bandedGridColumn21
            // 
            this.bandedGridColumn21.Caption = "Reject";
            this.bandedGridColumn21.ColumnEdit = this.rihlRejectRequest;
            this.bandedGridColumn21.FieldName = "REJECT";
            this.bandedGridColumn21.Name = "bandedGridColumn21";
            this.bandedGridColumn21.RowIndex = 3;
            this.bandedGridColumn21.Visible = true;
            this.bandedGridColumn21.VisibleIndex = 5;
            // 
            // rihlRejectRequest
            // 
            this.rihlRejectRequest.Name = "rihlRejectRequest";
            this.rihlRejectRequest.SingleClick = true;
            this.rihlRejectRequest.Click += new System.EventHandler(this.rihlRejectRequest_Click);
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.gridControl5);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(766, 650);
            this.xtraTabPage8.Text = "xtraTabPage8";
            // 
            // gridControl5
            // 
            this.gridControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl5.Location = new System.Drawing.Point(0, 0);
            this.gridControl5.MainView = this.advBandedGridView5;
            this.gridControl5.Name = "gridControl5";
            this.gridControl5.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemPictureEdit4});
            this.gridControl5.Size = new System.Drawing.Size(766, 650);
            this.gridControl5.TabIndex = 0;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.advBandedGridView5});
            // 
            // advBandedGridView5
            // 
            this.advBandedGridView5.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand10,
                this.gridBand11});
            this.advBandedGridView5.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn30,
                this.bandedGridColumn31,
                this.bandedGridColumn32,
                this.bandedGridColumn33,
                this.bandedGridColumn34,
                this.bandedGridColumn35,
                this.bandedGridColumn36,
                this.bandedGridColumn37});
            this.advBandedGridView5.GridControl = this.gridControl5;
            this.advBandedGridView5.Name = "advBandedGridView5";
            this.advBandedGridView5.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.advBandedGridView5.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.advBandedGridView5.OptionsView.ShowBands = false;
            this.advBandedGridView5.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridView5.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView5.OptionsView.ShowHorzLines = false;
            this.advBandedGridView5.OptionsView.ShowIndicator = false;
            this.advBandedGridView5.OptionsView.ShowVertLines = false;
            this.advBandedGridView5.RowSeparatorHeight = 2;
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "Image";
            this.gridBand10.Columns.Add(this.bandedGridColumn30);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.OptionsBand.AllowSize = false;
            this.gridBand10.OptionsBand.FixedWidth = true;
            this.gridBand10.VisibleIndex = 0;
            this.gridBand10.Width = 70;
            // 
            // bandedGridColumn30
            // 
            this.bandedGridColumn30.AutoFillDown = true;
            this.bandedGridColumn30.Caption = "Image";
            this.bandedGridColumn30.ColumnEdit = this.repositoryItemPictureEdit4;
            this.bandedGridColumn30.FieldName = "IMAGE";
            this.bandedGridColumn30.Name = "bandedGridColumn30";
            this.bandedGridColumn30.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn30.Visible = true;
            this.bandedGridColumn30.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit4
            // 
            this.repositoryItemPictureEdit4.Name = "repositoryItemPictureEdit4";
            this.repositoryItemPictureEdit4.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand11
            // 
            this.gridBand11.Caption = "Post";
            this.gridBand11.Columns.Add(this.bandedGridColumn31);
            this.gridBand11.Columns.Add(this.bandedGridColumn32);
            this.gridBand11.Columns.Add(this.bandedGridColumn33);
            this.gridBand11.Columns.Add(this.bandedGridColumn34);
            this.gridBand11.Columns.Add(this.bandedGridColumn35);
            this.gridBand11.Columns.Add(this.bandedGridColumn36);
            this.gridBand11.Columns.Add(this.bandedGridColumn37);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.VisibleIndex = 1;
            this.gridBand11.Width = 600;
            // 
            // bandedGridColumn31
            // 
            this.bandedGridColumn31.Caption = "Posted By";
            this.bandedGridColumn31.FieldName = "USER_NAME";
            this.bandedGridColumn31.Name = "bandedGridColumn31";
            this.bandedGridColumn31.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn31.Visible = true;
            this.bandedGridColumn31.VisibleIndex = 0;
            // 
            // bandedGridColumn32
            // 
            this.bandedGridColumn32.Caption = "Posted On";
            this.bandedGridColumn32.FieldName = "POSTED_ON";
            this.bandedGridColumn32.Name = "bandedGridColumn32";
            this.bandedGridColumn32.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn32.Visible = true;
            this.bandedGridColumn32.VisibleIndex = 1;
            // 
            // bandedGridColumn33
            // 
            this.bandedGridColumn33.Caption = "Title";
            this.bandedGridColumn33.FieldName = "POST_TITLE_DESCR";
            this.bandedGridColumn33.Name = "bandedGridColumn33";
            this.bandedGridColumn33.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn33.RowIndex = 1;
            this.bandedGridColumn33.Visible = true;
            this.bandedGridColumn33.VisibleIndex = 2;
            // 
            // bandedGridColumn34
            // 
            this.bandedGridColumn34.Caption = "Content";
            this.bandedGridColumn34.FieldName = "POST_CONTENT";
            this.bandedGridColumn34.Name = "bandedGridColumn34";
            this.bandedGridColumn34.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn34.RowIndex = 2;
            this.bandedGridColumn34.Visible = true;
            this.bandedGridColumn34.VisibleIndex = 3;
            // 
            // bandedGridColumn35
            // 
            this.bandedGridColumn35.Caption = "Followers";
            this.bandedGridColumn35.FieldName = "FOLLOWERS_COUNT";
            this.bandedGridColumn35.Name = "bandedGridColumn35";
            this.bandedGridColumn35.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn35.RowIndex = 3;
            this.bandedGridColumn35.Visible = true;
            this.bandedGridColumn35.VisibleIndex = 4;
            // 
            // bandedGridColumn36
            // 
            this.bandedGridColumn36.Caption = "Comments";
            this.bandedGridColumn36.FieldName = "COMMENT_COUNT";
            this.bandedGridColumn36.Name = "bandedGridColumn36";
            this.bandedGridColumn36.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn36.RowIndex = 3;
            this.bandedGridColumn36.Visible = true;
            this.bandedGridColumn36.VisibleIndex = 5;
            // 
            // bandedGridColumn37
            // 
            this.bandedGridColumn37.Caption = "Category";
            this.bandedGridColumn37.FieldName = "GROUP_NAME";
            this.bandedGridColumn37.Name = "bandedGridColumn37";
            this.bandedGridColumn37.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn37.Visible = true;
            this.bandedGridColumn37.VisibleIndex = 6;
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Controls.Add(this.gridControl6);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Size = new System.Drawing.Size(766, 650);
            this.xtraTabPage9.Text = "xtraTabPage9";
            // 
            // gridControl6
            // 
            this.gridControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl6.Location = new System.Drawing.Point(0, 0);
            this.gridControl6.MainView = this.advBandedGridView6;
            this.gridControl6.Name = "gridControl6";
            this.gridControl6.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemPictureEdit5});
            this.gridControl6.Size = new System.Drawing.Size(766, 650);
            this.gridControl6.TabIndex = 0;
            this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.advBandedGridView6});
            // 
            // advBandedGridView6
            // 
            this.advBandedGridView6.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand12,
                this.gridBand13});
            this.advBandedGridView6.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn38,
                this.bandedGridColumn39,
                this.bandedGridColumn40,
                this.bandedGridColumn41,
                this.bandedGridColumn42,
                this.bandedGridColumn43,
                this.bandedGridColumn44,
                this.bandedGridColumn45});
            this.advBandedGridView6.GridControl = this.gridControl6;
            this.advBandedGridView6.Name = "advBandedGridView6";
            this.advBandedGridView6.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.advBandedGridView6.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.advBandedGridView6.OptionsView.ShowBands = false;
            this.advBandedGridView6.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridView6.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView6.OptionsView.ShowHorzLines = false;
            this.advBandedGridView6.OptionsView.ShowIndicator = false;
            this.advBandedGridView6.OptionsView.ShowVertLines = false;
            this.advBandedGridView6.RowSeparatorHeight = 2;
            // 
            // gridBand12
            // 
            this.gridBand12.Caption = "Image";
            this.gridBand12.Columns.Add(this.bandedGridColumn38);
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.OptionsBand.AllowSize = false;
            this.gridBand12.OptionsBand.FixedWidth = true;
            this.gridBand12.VisibleIndex = 0;
            this.gridBand12.Width = 70;
            // 
            // bandedGridColumn38
            // 
            this.bandedGridColumn38.AutoFillDown = true;
            this.bandedGridColumn38.Caption = "Image";
            this.bandedGridColumn38.ColumnEdit = this.repositoryItemPictureEdit5;
            this.bandedGridColumn38.FieldName = "IMAGE";
            this.bandedGridColumn38.Name = "bandedGridColumn38";
            this.bandedGridColumn38.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn38.Visible = true;
            this.bandedGridColumn38.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit5
            // 
            this.repositoryItemPictureEdit5.Name = "repositoryItemPictureEdit5";
            this.repositoryItemPictureEdit5.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand13
            // 
            this.gridBand13.Caption = "Post";
            this.gridBand13.Columns.Add(this.bandedGridColumn39);
            this.gridBand13.Columns.Add(this.bandedGridColumn40);
            this.gridBand13.Columns.Add(this.bandedGridColumn41);
            this.gridBand13.Columns.Add(this.bandedGridColumn42);
            this.gridBand13.Columns.Add(this.bandedGridColumn43);
            this.gridBand13.Columns.Add(this.bandedGridColumn44);
            this.gridBand13.Columns.Add(this.bandedGridColumn45);
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.VisibleIndex = 1;
            this.gridBand13.Width = 600;
            // 
            // bandedGridColumn39
            // 
            this.bandedGridColumn39.Caption = "Posted By";
            this.bandedGridColumn39.FieldName = "USER_NAME";
            this.bandedGridColumn39.Name = "bandedGridColumn39";
            this.bandedGridColumn39.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn39.Visible = true;
            this.bandedGridColumn39.VisibleIndex = 0;
            // 
            // bandedGridColumn40
            // 
            this.bandedGridColumn40.Caption = "Posted On";
            this.bandedGridColumn40.FieldName = "POSTED_ON";
            this.bandedGridColumn40.Name = "bandedGridColumn40";
            this.bandedGridColumn40.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn40.Visible = true;
            this.bandedGridColumn40.VisibleIndex = 1;
            // 
            // bandedGridColumn41
            // 
            this.bandedGridColumn41.Caption = "Title";
            this.bandedGridColumn41.FieldName = "POST_TITLE_DESCR";
            this.bandedGridColumn41.Name = "bandedGridColumn41";
            this.bandedGridColumn41.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn41.RowIndex = 1;
            this.bandedGridColumn41.Visible = true;
            this.bandedGridColumn41.VisibleIndex = 2;
            // 
            // bandedGridColumn42
            // 
            this.bandedGridColumn42.Caption = "Content";
            this.bandedGridColumn42.FieldName = "POST_CONTENT";
            this.bandedGridColumn42.Name = "bandedGridColumn42";
            this.bandedGridColumn42.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn42.RowIndex = 2;
            this.bandedGridColumn42.Visible = true;
            this.bandedGridColumn42.VisibleIndex = 3;
            // 
            // bandedGridColumn43
            // 
            this.bandedGridColumn43.Caption = "Followers";
            this.bandedGridColumn43.FieldName = "FOLLOWERS_COUNT";
            this.bandedGridColumn43.Name = "bandedGridColumn43";
            this.bandedGridColumn43.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn43.RowIndex = 3;
            this.bandedGridColumn43.Visible = true;
            this.bandedGridColumn43.VisibleIndex = 4;
            // 
            // bandedGridColumn44
            // 
            this.bandedGridColumn44.Caption = "Comments";
            this.bandedGridColumn44.FieldName = "COMMENT_COUNT";
            this.bandedGridColumn44.Name = "bandedGridColumn44";
            this.bandedGridColumn44.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn44.RowIndex = 3;
            this.bandedGridColumn44.Visible = true;
            this.bandedGridColumn44.VisibleIndex = 5;
            // 
            // bandedGridColumn45
            // 
            this.bandedGridColumn45.Caption = "Category";
            this.bandedGridColumn45.FieldName = "GROUP_NAME";
            this.bandedGridColumn45.Name = "bandedGridColumn45";
            this.bandedGridColumn45.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn45.Visible = true;
            this.bandedGridColumn45.VisibleIndex = 6;
            // 
            // advBandedGridView7
            // 
            this.advBandedGridView7.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand14,
                this.gridBand15});
            this.advBandedGridView7.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn46,
                this.bandedGridColumn47,
                this.bandedGridColumn48,
                this.bandedGridColumn49,
                this.bandedGridColumn50,
                this.bandedGridColumn51,
                this.bandedGridColumn52,
                this.bandedGridColumn53});
            this.advBandedGridView7.Name = "advBandedGridView7";
            this.advBandedGridView7.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.advBandedGridView7.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.advBandedGridView7.OptionsView.ShowBands = false;
            this.advBandedGridView7.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridView7.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView7.OptionsView.ShowHorzLines = false;
            this.advBandedGridView7.OptionsView.ShowIndicator = false;
            this.advBandedGridView7.OptionsView.ShowVertLines = false;
            this.advBandedGridView7.RowSeparatorHeight = 2;
            // 
            // gridBand14
            // 
            this.gridBand14.Caption = "Image";
            this.gridBand14.Columns.Add(this.bandedGridColumn46);
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.OptionsBand.AllowSize = false;
            this.gridBand14.OptionsBand.FixedWidth = true;
            this.gridBand14.VisibleIndex = 0;
            this.gridBand14.Width = 70;
            // 
            // bandedGridColumn46
            // 
            this.bandedGridColumn46.AutoFillDown = true;
            this.bandedGridColumn46.Caption = "Image";
            this.bandedGridColumn46.ColumnEdit = this.repositoryItemPictureEdit6;
            this.bandedGridColumn46.FieldName = "IMAGE";
            this.bandedGridColumn46.Name = "bandedGridColumn46";
            this.bandedGridColumn46.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn46.Visible = true;
            this.bandedGridColumn46.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit6
            // 
            this.repositoryItemPictureEdit6.Name = "repositoryItemPictureEdit6";
            this.repositoryItemPictureEdit6.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand15
            // 
            this.gridBand15.Caption = "Post";
            this.gridBand15.Columns.Add(this.bandedGridColumn47);
            this.gridBand15.Columns.Add(this.bandedGridColumn48);
            this.gridBand15.Columns.Add(this.bandedGridColumn49);
            this.gridBand15.Columns.Add(this.bandedGridColumn50);
            this.gridBand15.Columns.Add(this.bandedGridColumn51);
            this.gridBand15.Columns.Add(this.bandedGridColumn52);
            this.gridBand15.Columns.Add(this.bandedGridColumn53);
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.VisibleIndex = 1;
            this.gridBand15.Width = 600;
            // 
            // bandedGridColumn47
            // 
            this.bandedGridColumn47.Caption = "Posted By";
            this.bandedGridColumn47.FieldName = "USER_NAME";
            this.bandedGridColumn47.Name = "bandedGridColumn47";
            this.bandedGridColumn47.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn47.Visible = true;
            this.bandedGridColumn47.VisibleIndex = 0;
            // 
            // bandedGridColumn48
            // 
            this.bandedGridColumn48.Caption = "Posted On";
            this.bandedGridColumn48.FieldName = "POSTED_ON";
            this.bandedGridColumn48.Name = "bandedGridColumn48";
            this.bandedGridColumn48.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn48.Visible = true;
            this.bandedGridColumn48.VisibleIndex = 1;
            // 
            // bandedGridColumn49
            // 
            this.bandedGridColumn49.Caption = "Title";
            this.bandedGridColumn49.FieldName = "POST_TITLE_DESCR";
            this.bandedGridColumn49.Name = "bandedGridColumn49";
            this.bandedGridColumn49.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn49.RowIndex = 1;
            this.bandedGridColumn49.Visible = true;
            this.bandedGridColumn49.VisibleIndex = 2;
            // 
            // bandedGridColumn50
            // 
            this.bandedGridColumn50.Caption = "Content";
            this.bandedGridColumn50.FieldName = "POST_CONTENT";
            this.bandedGridColumn50.Name = "bandedGridColumn50";
            this.bandedGridColumn50.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn50.RowIndex = 2;
            this.bandedGridColumn50.Visible = true;
            this.bandedGridColumn50.VisibleIndex = 3;
            // 
            // bandedGridColumn51
            // 
            this.bandedGridColumn51.Caption = "Followers";
            this.bandedGridColumn51.FieldName = "FOLLOWERS_COUNT";
            this.bandedGridColumn51.Name = "bandedGridColumn51";
            this.bandedGridColumn51.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn51.RowIndex = 3;
            this.bandedGridColumn51.Visible = true;
            this.bandedGridColumn51.VisibleIndex = 4;
            // 
            // bandedGridColumn52
            // 
            this.bandedGridColumn52.Caption = "Comments";
            this.bandedGridColumn52.FieldName = "COMMENT_COUNT";
            this.bandedGridColumn52.Name = "bandedGridColumn52";
            this.bandedGridColumn52.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn52.RowIndex = 3;
            this.bandedGridColumn52.Visible = true;
            this.bandedGridColumn52.VisibleIndex = 5;
            // 
            // bandedGridColumn53
            // 
            this.bandedGridColumn53.Caption = "Category";
            this.bandedGridColumn53.FieldName = "GROUP_NAME";
            this.bandedGridColumn53.Name = "bandedGridColumn53";
            this.bandedGridColumn53.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn53.Visible = true;
            this.bandedGridColumn53.VisibleIndex = 6;
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                this.gridBand3,
                this.gridBand4});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.bandedGridColumn8,
                this.bandedGridColumn9,
                this.bandedGridColumn10,
                this.bandedGridColumn11,
                this.bandedGridColumn12,
                this.bandedGridColumn13,
                this.bandedGridColumn14,
                this.bandedGridColumn15});
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.OptionsView.ShowHorzLines = false;
            this.advBandedGridView1.OptionsView.ShowIndicator = false;
            this.advBandedGridView1.OptionsView.ShowVertLines = false;
            this.advBandedGridView1.RowSeparatorHeight = 2;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Image";
            this.gridBand3.Columns.Add(this.bandedGridColumn8);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.AllowSize = false;
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.VisibleIndex = 0;
            this.gridBand3.Width = 70;
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.AutoFillDown = true;
            this.bandedGridColumn8.Caption = "Image";
            this.bandedGridColumn8.ColumnEdit = this.repositoryItemPictureEdit1;
            this.bandedGridColumn8.FieldName = "IMAGE";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn8.Visible = true;
            this.bandedGridColumn8.VisibleIndex = 0;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "Post";
            this.gridBand4.Columns.Add(this.bandedGridColumn9);
            this.gridBand4.Columns.Add(this.bandedGridColumn10);
            this.gridBand4.Columns.Add(this.bandedGridColumn11);
            this.gridBand4.Columns.Add(this.bandedGridColumn12);
            this.gridBand4.Columns.Add(this.bandedGridColumn13);
            this.gridBand4.Columns.Add(this.bandedGridColumn14);
            this.gridBand4.Columns.Add(this.bandedGridColumn15);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 1;
            this.gridBand4.Width = 600;
            // 
            // bandedGridColumn9
            // 
            this.bandedGridColumn9.Caption = "Posted By";
            this.bandedGridColumn9.FieldName = "USER_NAME";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            this.bandedGridColumn9.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn9.Visible = true;
            this.bandedGridColumn9.VisibleIndex = 0;
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.Caption = "Posted On";
            this.bandedGridColumn10.FieldName = "POSTED_ON";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn10.Visible = true;
            this.bandedGridColumn10.VisibleIndex = 1;
            // 
            // bandedGridColumn11
            // 
            this.bandedGridColumn11.Caption = "Title";
            this.bandedGridColumn11.FieldName = "POST_TITLE_DESCR";
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            this.bandedGridColumn11.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn11.RowIndex = 1;
            this.bandedGridColumn11.Visible = true;
            this.bandedGridColumn11.VisibleIndex = 2;
            // 
            // bandedGridColumn12
            // 
            this.bandedGridColumn12.Caption = "Content";
            this.bandedGridColumn12.FieldName = "POST_CONTENT";
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            this.bandedGridColumn12.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn12.RowIndex = 2;
            this.bandedGridColumn12.Visible = true;
            this.bandedGridColumn12.VisibleIndex = 3;
            // 
            // bandedGridColumn13
            // 
            this.bandedGridColumn13.Caption = "Accept";
            this.bandedGridColumn13.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.bandedGridColumn13.FieldName = "ACCEPT";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            this.bandedGridColumn13.RowIndex = 3;
            this.bandedGridColumn13.Visible = true;
            this.bandedGridColumn13.VisibleIndex = 4;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.SingleClick = true;
            // 
            // bandedGridColumn14
            // 
            this.bandedGridColumn14.Caption = "Reject";
            this.bandedGridColumn14.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.bandedGridColumn14.FieldName = "REJECT";
            this.bandedGridColumn14.Name = "bandedGridColumn14";
            this.bandedGridColumn14.RowIndex = 3;
            this.bandedGridColumn14.Visible = true;
            this.bandedGridColumn14.VisibleIndex = 5;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            this.repositoryItemHyperLinkEdit2.SingleClick = true;
            // 
            // bandedGridColumn15
            // 
            this.bandedGridColumn15.Caption = "Category";
            this.bandedGridColumn15.FieldName = "GROUP_NAME";
            this.bandedGridColumn15.Name = "bandedGridColumn15";
            this.bandedGridColumn15.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn15.Visible = true;
            this.bandedGridColumn15.VisibleIndex = 6;
            // 
            // gdcRating
            // 
            this.gdcRating.Location = new System.Drawing.Point(0, 0);
            this.gdcRating.MainView = this.gvRating;
            this.gdcRating.Name = "gdcRating";
            this.gdcRating.Size = new System.Drawing.Size(327, 260);
            this.gdcRating.TabIndex = 0;
            this.gdcRating.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvRating});
            // 
            // gvRating
            // 
            this.gvRating.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn2,
                this.gridColumn4,
                this.gridColumn5});
            this.gvRating.GridControl = this.gdcRating;
            this.gvRating.GroupCount = 1;
            this.gvRating.Name = "gvRating";
            this.gvRating.OptionsBehavior.Editable = false;
            this.gvRating.OptionsView.ShowColumnHeaders = false;
            this.gvRating.OptionsView.ShowGroupPanel = false;
            this.gvRating.OptionsView.ShowIndicator = false;
            this.gvRating.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Group";
            this.gridColumn2.FieldName = "GROUP_NAME";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Criteria";
            this.gridColumn4.FieldName = "CRITERIA_NAME";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Rating";
            this.gridColumn5.FieldName = "RATING_SUM";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gdcRatingDashboard
            // 
            this.gdcRatingDashboard.Location = new System.Drawing.Point(0, 0);
            this.gdcRatingDashboard.MainView = this.gvRatingDashboard;
            this.gdcRatingDashboard.Name = "gdcRatingDashboard";
            this.gdcRatingDashboard.Size = new System.Drawing.Size(327, 260);
            this.gdcRatingDashboard.TabIndex = 0;
            this.gdcRatingDashboard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvRatingDashboard});
            // 
            // gvRatingDashboard
            // 
            this.gvRatingDashboard.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn1,
                this.gridColumn3,
                this.gridColumn6});
            this.gvRatingDashboard.GridControl = this.gdcRatingDashboard;
            this.gvRatingDashboard.GroupCount = 1;
            this.gvRatingDashboard.Name = "gvRatingDashboard";
            this.gvRatingDashboard.OptionsBehavior.Editable = false;
            this.gvRatingDashboard.OptionsView.ShowColumnHeaders = false;
            this.gvRatingDashboard.OptionsView.ShowGroupPanel = false;
            this.gvRatingDashboard.OptionsView.ShowIndicator = false;
            this.gvRatingDashboard.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Group";
            this.gridColumn1.FieldName = "GROUP_NAME";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Criteria";
            this.gridColumn3.FieldName = "CRITERIA_NAME";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Rating";
            this.gridColumn6.FieldName = "RATING_SUM";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            // 
            // cmnOptions
            // 
            this.cmnOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmOpen,
                this.tsmSortBy,
                this.tsmRefresh});
            this.cmnOptions.Name = "cmnOptions";
            this.cmnOptions.Size = new System.Drawing.Size(120, 70);
            this.cmnOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmnOptions_Opening);
            // 
            // tsmOpen
            // 
            this.tsmOpen.Name = "tsmOpen";
            this.tsmOpen.Size = new System.Drawing.Size(119, 22);
            this.tsmOpen.Text = "Open";
            this.tsmOpen.Click += new System.EventHandler(this.tsmOpen_Click);
            // 
            // tsmSortBy
            // 
            this.tsmSortBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmDefault,
                this.tsmPostedOn,
                this.tsmRating,
                this.tsmFollowers,
                this.tsmComments});
            this.tsmSortBy.Name = "tsmSortBy";
            this.tsmSortBy.Size = new System.Drawing.Size(119, 22);
            this.tsmSortBy.Text = "Sort By";
            // 
            // tsmDefault
            // 
            this.tsmDefault.Name = "tsmDefault";
            this.tsmDefault.Size = new System.Drawing.Size(119, 22);
            this.tsmDefault.Text = "Category";
            this.tsmDefault.Click += new System.EventHandler(this.tsmDefault_Click);
            // 
            // tsmPostedOn
            // 
            this.tsmPostedOn.Name = "tsmPostedOn";
            this.tsmPostedOn.Size = new System.Drawing.Size(119, 22);
            this.tsmPostedOn.Text = "Posted On";
            this.tsmPostedOn.Click += new System.EventHandler(this.tsmPostedOn_Click);
            // 
            // tsmRating
            // 
            this.tsmRating.Name = "tsmRating";
            this.tsmRating.Size = new System.Drawing.Size(119, 22);
            this.tsmRating.Text = "Rating";
            this.tsmRating.Click += new System.EventHandler(this.tsmRating_Click);
            // 
            // tsmFollowers
            // 
            this.tsmFollowers.Name = "tsmFollowers";
            this.tsmFollowers.Size = new System.Drawing.Size(119, 22);
            this.tsmFollowers.Text = "Followers";
            this.tsmFollowers.Click += new System.EventHandler(this.tsmFollowers_Click);
            // 
            // tsmComments
            // 
            this.tsmComments.Name = "tsmComments";
            this.tsmComments.Size = new System.Drawing.Size(119, 22);
            this.tsmComments.Text = "Comments";
            this.tsmComments.Click += new System.EventHandler(this.tsmComments_Click);
            // 
            // tsmRefresh
            // 
            this.tsmRefresh.Name = "tsmRefresh";
            this.tsmRefresh.Size = new System.Drawing.Size(119, 22);
            this.tsmRefresh.Text = "Refresh";
            this.tsmRefresh.Click += new System.EventHandler(this.tsmRefresh_Click);
            // 
            // imlBlogMain
            // 
            this.imlBlogMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlBlogMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imlBlogMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmBLOGMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmBLOGMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Blog";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBLOGMain_FormClosing);
            this.Load += new System.EventHandler(this.frmBLOGMain_Load);
            this.Resize += new System.EventHandler(this.frmBLOGMain_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtbcMain)).EndInit();
            this.xtbcMain.ResumeLayout(false);
            this.xtpDashBoard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtbcDashboardSub)).EndInit();
            this.xtbcDashboardSub.ResumeLayout(false);
            this.xtpPublicPosts.ResumeLayout(false);
            this.xtpPostsToUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nbcMain)).EndInit();
            this.nbcMain.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.navBarGroupControlContainer4.ResumeLayout(false);
            this.xtpModerator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtbcModeratorSub)).EndInit();
            this.xtbcModeratorSub.ResumeLayout(false);
            this.xtpManagePost.ResumeLayout(false);
            this.xtpManageDG.ResumeLayout(false);
            this.xtraTabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit4)).EndInit();
            this.xtraTabPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit5)).EndInit();
            this.xtpHandleRequests.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit6)).EndInit();
            this.xtpHome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtbcManagePostSub)).EndInit();
            this.xtbcManagePostSub.ResumeLayout(false);
            this.xtpModeratorPublicPost.ResumeLayout(false);
            this.xtpModeratorGroupPost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscussionGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcManagePosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvManagePosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlReject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscussionGroupCount)).EndInit();
            this.xtpMyPost.ResumeLayout(false);
            this.xtpInvitations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rihlAcceptInvitation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlRejectInvitation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtbcHandeReqSub)).EndInit();
            this.xtbcHandeReqSub.ResumeLayout(false);
            this.xtpMembershipReq.ResumeLayout(false);
            this.xtpDeletionReq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rihlPostContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlRejectRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAcceptRequest)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctHome)).EndInit();
            this.navBarGroupControlContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcFavorites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvFavorites)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlSubscribe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricIcons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripcRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripcDashboardRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricAttachmentIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRatingDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRatingDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlPostContentHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlPostContentManagePost)).EndInit();
            this.cmnOptions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
