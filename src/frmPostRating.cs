/*
 * Provides a dialog where the current login scores one post against rating criteria, shown grouped
 * by criteria group. On load, the form fills oDsRating with the user's saved scores for the post.
 * If there are none, it instead loads the discussion group's criteria with every value set to 0.
 * The grid is bound to that table's DefaultView, so edits in the spin editor land in oDsRating.
 * Apply then turns each row into an update-or-insert statement and runs them together through
 * oTools. Load must therefore fill oDsRating before Apply has anything to save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WMsg;
using Shared;
using System.Reflection;

namespace MeltaVo
{
    public class frmPostRating : Form
    {
        DevExpress.XtraGrid.GridControl gdcRating;
        DevExpress.XtraGrid.Views.Grid.GridView gvRating;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Spin editor for RATING_VALUE, with its maximum set to 10 in InitializeComponent.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riseRatingValue;
        Button btnApply;
        Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GroupCount = 1 together with the single sort entry on gridColumn2 makes GROUP_NAME the
        /// grouping column. CRITERIA_NAME is read-only, so only the rating value can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPostRating));
            this.gdcRating = new DevExpress.XtraGrid.GridControl();
            this.gvRating = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riseRatingValue = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gdcRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseRatingValue)).BeginInit();
            this.SuspendLayout();
            // 
            // gdcRating
            // 
            resources.ApplyResources(this.gdcRating, "gdcRating");
            this.gdcRating.MainView = this.gvRating;
            this.gdcRating.Name = "gdcRating";
            this.gdcRating.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riseRatingValue});
            this.gdcRating.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRating});
            // 
            // gvRating
            // 
            this.gvRating.Appearance.GroupRow.BackColor = System.Drawing.Color.White;
            this.gvRating.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvRating.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gvRating.GridControl = this.gdcRating;
            this.gvRating.GroupCount = 1;
            resources.ApplyResources(this.gvRating, "gvRating");
            this.gvRating.Name = "gvRating";
            this.gvRating.OptionsCustomization.AllowFilter = false;
            this.gvRating.OptionsMenu.EnableColumnMenu = false;
            this.gvRating.OptionsMenu.EnableFooterMenu = false;
            this.gvRating.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvRating.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvRating.OptionsView.ShowGroupPanel = false;
            this.gvRating.OptionsView.ShowHorzLines = false;
            this.gvRating.OptionsView.ShowIndicator = false;
            this.gvRating.OptionsView.ShowVertLines = false;
            this.gvRating.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "RATING_CRITERIA_GROUP_ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "GROUP_NAME";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "RATING_CRITERIA_ID";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "CRITERIA_NAME";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.ColumnEdit = this.riseRatingValue;
            this.gridColumn5.FieldName = "RATING_VALUE";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // riseRatingValue
            // 
            resources.ApplyResources(this.riseRatingValue, "riseRatingValue");
            this.riseRatingValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riseRatingValue.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.riseRatingValue.Name = "riseRatingValue";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // frmPostRating
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.gdcRating);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPostRating";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(frmPostRating_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdcRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseRatingValue)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components = null;
        private Tools oTools = null;
        private int iPostId = -1;
        private int iDiscussionGroupId = -1;
        /// <summary>
        /// The one dataset that DisplayRatingDetails fills and ApplyRating reads back, so grid
        /// edits reach the save step through it.
        /// </summary>
        private DataSet oDsRating = new DataSet();

        /// <summary>
        /// Stores the post and discussion group ids for the load and apply steps. Until the form is
        /// constructed they stay at -1.
        /// </summary>
        public frmPostRating(ref Tools roTools, int viPostId, int viDiscussionGroupId)
        {
            InitializeComponent();
            oTools = roTools;
            iPostId = viPostId;
            iDiscussionGroupId = viDiscussionGroupId;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DisplayRatingDetails(int iPostId)
        {
            string[] SQLS = new string[1];
            int iRecAffected = -1;
            string sErrMsg = string.Empty;
           

            try
            {
                // Reads this login's saved scores for the post, joined to criteria and group
                // names. The text is passed to GetData exactly as written, including its leading
                // marker.
                SQLS[0] = @"*,SELECT RATING_GROUP_ID,RATING_CRITERIA_ID,RATING_VALUE,GROUP_NAME,CRITERIA_NAME FROM BLOG_POST_RATING P INNER JOIN BLOG_RATING_CRITERIAS C ON P.RATING_CRITERIA_ID=C.CRITERIA_ID INNER JOIN BLOG_RATING_CRITERIA_GROUPS G ON P.RATING_GROUP_ID=G.GROUP_ID WHERE  P.POST_ID=" + iPostId + " AND LOGIN_NAME='" + oTools.CompileSQL(oTools.LoginName) + "'";

                iRecAffected = oTools.GetData(oTools.Native, SQLS, ref oDsRating, ref sErrMsg);

                // GetData returns -1 on failure and puts the reason in sErrMsg.
                if (iRecAffected != -1)
                {
                    if (oDsRating != null && oDsRating.Tables.Count > 0 && oDsRating.Tables[0].Rows.Count > 0)
                    {
                        gdcRating.DataSource = oDsRating.Tables[0].DefaultView;
                        gvRating.ExpandAllGroups();
                    }
                    else
                    {
                        // Fallback when the user has no saved scores. The discussion group's
                        // criteria are loaded with RATING_VALUE fixed at 0.
                        // RATING_CRITERIA_GROUP_ID is aliased to RATING_GROUP_ID so ApplyRating
                        // finds the same column names in either case.
                        SQLS[0]="*,SELECT RATING_CRITERIA_GROUP_ID AS RATING_GROUP_ID,RATING_CRITERIA_ID,0 as RATING_VALUE,GROUP_NAME,CRITERIA_NAME FROM BLOG_DISCUSSION_GROUP_RATING_DTLS P INNER JOIN BLOG_RATING_CRITERIAS C ON P.RATING_CRITERIA_ID=C.CRITERIA_ID INNER JOIN BLOG_RATING_CRITERIA_GROUPS G ON P.RATING_CRITERIA_GROUP_ID=G.GROUP_ID WHERE P.GROUP_ID=" + iDiscussionGroupId;

                        iRecAffected = oTools.GetData(oTools.Native, SQLS, ref oDsRating, ref sErrMsg);

                        if (iRecAffected != -1)
                        {
                            // Unlike the first branch, this binds the table even when it has no
                            // rows.
                            if (oDsRating != null && oDsRating.Tables.Count > 0)
                            {
                                gdcRating.DataSource = oDsRating.Tables[0].DefaultView;
                                gvRating.ExpandAllGroups();
                            }
                        }
                    }
                 }
                // A failure from either query becomes an exception, so the catch shows it and logs
                // it.
                if (iRecAffected == -1)
                    throw new Exception(sErrMsg);
            }
            catch (Exception err)
            {
                sErrMsg = err.Message;
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try { oTools.ErrorLog(err.ToString(), err.Message, string.Empty, this.Name, "MeltaVo"); }
                catch { }
            }
            finally
            {
                SQLS = null;
            }
        }

        private void frmPostRating_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads the grid data before the CWEIManager setup, which receives this form by
                // reference along with the module and form names.
                DisplayRatingDetails(iPostId);

                CWEIManager oManager = null;
                object oForm = null;

                oManager = new CWEIManager(ref oTools);

                oForm = this;
                string sErrMsg = string.Empty;
                if (oManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                   this.Name, ref oForm, ref sErrMsg) != 1)
                {
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                try { oTools.ErrorLog(err.ToString(), err.Message, string.Empty, this.Name, "MeltaVo"); }
                catch { }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                string sErrMsg = string.Empty;
                int iRecordsAffected = ApplyRating(ref sErrMsg);

                // On -1, the warning shows the error text, the failure is logged, and the dialog
                // stays open so the user can try again.
                if (iRecordsAffected == -1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_1157") + sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    try { oTools.ErrorLog(sErrMsg, sErrMsg, string.Empty, this.Name, "MeltaVo"); }
                    catch { }
                    return;
                }

                // On any other result, the confirmation is shown and the dialog closes.
                MessageBox.Show(MsgManager.GetMessage("M_3103") + sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1157"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                try { oTools.ErrorLog(err.ToString(), err.Message, string.Empty, this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Returns the ExecuteSQL result, or -1 with sErr set to the exception message if building
        /// or running the statements throws.
        /// </summary>
        private int ApplyRating(ref string sErr)
        {
            string[] SQLS = new string[1];
            string[] SQLR = new string[1];
            int iResult = -1;

            ArrayList alSql = new ArrayList();

            try
            {
                // If there are no rows, alSql stays empty and ExecuteSQL receives zero-length
                // arrays.
                if (oDsRating != null && oDsRating.Tables.Count > 0 && oDsRating.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in oDsRating.Tables[0].Rows)
                    {
                        // Each statement updates the row keyed by group, criteria, login and post
                        // if it exists, and inserts it otherwise, so rating again overwrites
                        // instead of duplicating. For example, post 12 with group 2, criteria 5
                        // and value 7 updates that row to 7, or inserts (12, 2, 5, 7, login).
                        alSql.Add(" IF EXISTS (SELECT POST_ID FROM BLOG_POST_RATING WHERE RATING_GROUP_ID=" + dr["RATING_GROUP_ID"].ToString() + " AND RATING_CRITERIA_ID=" + dr["RATING_CRITERIA_ID"].ToString() + " AND LOGIN_NAME ='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" + iPostId + ")" +
                                       " UPDATE BLOG_POST_RATING SET RATING_VALUE=" + dr["RATING_VALUE"].ToString() + " WHERE RATING_GROUP_ID=" + dr["RATING_GROUP_ID"].ToString() + " AND RATING_CRITERIA_ID=" + dr["RATING_CRITERIA_ID"].ToString() + " AND LOGIN_NAME ='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" + iPostId + "" +
                                       " ELSE " +
                                       " INSERT INTO BLOG_POST_RATING (POST_ID,RATING_GROUP_ID,RATING_CRITERIA_ID,RATING_VALUE,LOGIN_NAME) VALUES (" + iPostId + "," + dr["RATING_GROUP_ID"].ToString() + "," + dr["RATING_CRITERIA_ID"].ToString() + "," + dr["RATING_VALUE"].ToString() + ",'" + oTools.CompileSQL(oTools.LoginName) + "')");
                    }
                }
                SQLS = null;
                SQLR = null;

                SQLS = new String[alSql.Count];
                // SQLR is sized to match SQLS and passed by reference to ExecuteSQL.
                SQLR = new String[alSql.Count];

                alSql.CopyTo(SQLS);

                iResult = oTools.ExecuteSQL(oTools.Native, SQLS, ref SQLR, ref sErr);
            }
            catch (Exception err)
            {
                sErr = err.Message;
            }
            finally
            {
                SQLS = null;
                SQLR = null;
            }
            return iResult;
        }
    }
}
