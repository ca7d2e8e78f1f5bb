/*
 * Shows a dialog that lists rating criteria with their groups, lets the user tick some, and hands
 * the ticked rows back through the public oDsSelectedCr. Loading, searching and clearing all go
 * through FillCriteria, which runs the query into oDsCriteria, ticks the rows found in the
 * caller's oDtSelected, and binds the first table to the grid. Ticking a box writes the value into
 * the row's ICHK column at once. Select then copies the rows with ICHK=1 into a new table, adds it
 * to oDsSelectedCr and closes the form. Closing any other way adds no table, so the caller can
 * spot a cancel because oDsSelectedCr.Tables is empty.
 */
namespace MeltaVo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Search;
    using Shared;

    public class frmSelectRatingCriteriaAndGroup : Form
    {
        private IContainer components = null;
        private Tools oTools = null;
        private ToolStripButton tsmbtnClear;
        private ToolStripButton tsmbtnSearch;
        private ToolStripButton tsmbtnSelect;
        private ToolStripButton tsmbtnClose;
        private ToolStripComboBox tsmcbLookFor;
        private ToolStripLabel lbl_Lookfor;
        private ToolStrip toolStrip1;
        /// <summary>
        /// Criteria the caller has already chosen. It stays an empty table when the one-argument
        /// constructor is used, so no row starts ticked.
        /// </summary>
        private DataTable oDtSelected = new DataTable();
        private DataSet oDsCriteria = new DataSet();
        /// <summary>
        /// Output read by the caller after the form closes. It gets exactly one table when Select
        /// succeeds, even if that table has no rows, and none otherwise.
        /// </summary>
        public DataSet oDsSelectedCr = new DataSet();
        private GridControl gdcCriteria;
        private GridView gvCriteria;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private RepositoryItemCheckEdit ricSelect;

        /// <summary>
        /// The caller's table replaces the empty default and is only read, through Select lookups
        /// in FillCriteria.
        /// </summary>
        public frmSelectRatingCriteriaAndGroup(ref Tools roTools, DataTable voDtSelected)
        {
            this.InitializeComponent();
            this.oTools = roTools;
            this.oDtSelected = voDtSelected;
        }

        public frmSelectRatingCriteriaAndGroup(ref Tools roTools)
        {
            this.InitializeComponent();
            this.oTools = roTools;
        }

        private void FillCriteria()
        {
            // GetData reports success as 1, and any other value is treated as an error described
            // in sError.
            int iReturn = -1;
            string sError = "";
            string[] pvSQL = new string[] { "" };
            DataRow[] rowArray = null;
            try
            {
                // With empty search text every criterion is loaded. Otherwise the name is matched
                // as a prefix, so "Sp" finds every name that starts with "Sp". The LEFT JOINs keep
                // criteria with no group, giving a null GROUP_ID, and list a criterion once per
                // linked group.
                if (this.tsmcbLookFor.Text == string.Empty)
                {
                    pvSQL[0] = "*,SELECT 0 as ICHK,G.GROUP_ID,G.GROUP_NAME,C.CRITERIA_ID,CRITERIA_NAME FROM BLOG_RATING_CRITERIAS C LEFT JOIN BLOG_CRITERIA_GROUP_LINKING L ON C.CRITERIA_ID=L.CRITERIA_ID LEFT JOIN BLOG_RATING_CRITERIA_GROUPS G ON L.GROUP_ID=G.GROUP_ID ";
                }
                else
                {
                    pvSQL[0] = "*,SELECT 0 as ICHK,G.GROUP_ID,G.GROUP_NAME,C.CRITERIA_ID,CRITERIA_NAME FROM BLOG_RATING_CRITERIAS C LEFT JOIN BLOG_CRITERIA_GROUP_LINKING L ON C.CRITERIA_ID=L.CRITERIA_ID LEFT JOIN BLOG_RATING_CRITERIA_GROUPS G ON L.GROUP_ID=G.GROUP_ID WHERE CRITERIA_NAME LIKE '" + this.oTools.CompileSQL(this.tsmcbLookFor.Text) + "%'";
                }
                iReturn = this.oTools.GetData(this.oTools.Native, pvSQL, ref this.oDsCriteria, ref sError);
                if (iReturn != 1)
                {
                    MessageBox.Show(sError, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if ((this.oDsCriteria != null) && (this.oDsCriteria.Tables.Count > 0))
                    {
                        // With no preselected rows, every row keeps the 0 that the query put in
                        // ICHK.
                        if ((this.oDtSelected != null) && (this.oDtSelected.Rows.Count > 0))
                        {
                            foreach (DataRow row in this.oDsCriteria.Tables[0].Rows)
                            {
                                // Each loaded criterion is looked up by id and criteria group (none
                                // is empty or -1) in the caller's table, so that table must have
                                // numeric CRITERIA_ID and GROUP_ID columns. A match
                                // ticks the row, which is how criteria passed in show as already
                                // chosen; rows missing from the current search result are simply
                                // not shown.
                                rowArray = this.oDtSelected.Select("CRITERIA_ID=" + Convert.ToInt32(row["CRITERIA_ID"].ToString()) + " AND ISNULL(GROUP_ID,-1)=" + (row["GROUP_ID"].ToString() == string.Empty ? "-1" : row["GROUP_ID"].ToString()));
                                if (rowArray.Length > 0)
                                {
                                    row["ICHK"] = 1;
                                }
                            }
                        }
                    }
                    this.gdcCriteria.DataSource = this.oDsCriteria.Tables[0];
                    // The view is grouped by its first sort column, GROUP_NAME, so groups are
                    // expanded after each reload to keep every criterion visible.
                    this.gvCriteria.ExpandAllGroups();
                    CommomSearch search = new CommomSearch(ref this.oTools);
                    search.FillSearchCombo(this.tsmcbLookFor, CommomSearch.SearhModule.WrenchCriterias);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    // Logging has its own empty catch so that a failure while logging cannot
                    // escape the handler after the message has been shown.
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void repICHK_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void tsmbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Blanking the text makes FillCriteria take the unfiltered branch and reload every
                // criterion.
                this.tsmcbLookFor.Text = "";
                this.FillCriteria();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void tsmbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is reloaded before the text is saved to the search history for this
                // module.
                this.FillCriteria();
                CommomSearch search = new CommomSearch(ref this.oTools);
                search.SaveSearchCombo(this.tsmcbLookFor, CommomSearch.SearhModule.WrenchCriterias);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void tsmbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // ricSelect stores 1 for a checked box, so this filter keeps exactly the rows the
                // user ticked. If no criteria table was loaded, Tables[0] throws and the error is
                // shown instead of closing.
                this.oDsCriteria.Tables[0].DefaultView.RowFilter = "ICHK=1";
                // ToTable copies the filtered rows into a new, standalone table with all columns,
                // ICHK included, which can then join another DataSet.
                DataTable objTable = this.oDsCriteria.Tables[0].DefaultView.ToTable();
                // The table is added before Close, so the caller always finds it once the form is
                // gone.
                this.oDsSelectedCr.Tables.Add(objTable);
                this.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void frmSelectRatingCriteriaAndGroup_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid is filled before the manager is initialised with the module name, the
                // form name and the form itself passed as an object.
                this.FillCriteria();
                CWEIManager manager = null;
                object pEforms = null;
                manager = new CWEIManager(ref this.oTools);
                pEforms = this;
                string sMsg = string.Empty;
                if (manager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref pEforms, ref sMsg) != 1)
                {
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void ricSelect_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckStateChanged fires while the editor still holds the new value. PostEditor
                // pushes it into ICHK so the RowFilter in Select sees the tick without the user
                // leaving the cell.
                gvCriteria.PostEditor();
                // Commits the new ICHK values, leaving every row of oDsCriteria marked unchanged.
                this.oDsCriteria.AcceptChanges();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void gdcCriteria_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only gridColumn5 (ICHK) can be edited, through ricSelect. Its checked and unchecked
        /// values of 1 and 0 match the query's 0 default and the Select filter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSelectRatingCriteriaAndGroup));
            this.toolStrip1 = new ToolStrip();
            this.lbl_Lookfor = new ToolStripLabel();
            this.tsmcbLookFor = new ToolStripComboBox();
            this.tsmbtnSearch = new ToolStripButton();
            this.tsmbtnSelect = new ToolStripButton();
            this.tsmbtnClear = new ToolStripButton();
            this.tsmbtnClose = new ToolStripButton();
            this.gdcCriteria = new GridControl();
            this.gvCriteria = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.ricSelect = new RepositoryItemCheckEdit();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.gdcCriteria).BeginInit();
            ((ISupportInitialize)this.gvCriteria).BeginInit();
            ((ISupportInitialize)this.ricSelect).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.lbl_Lookfor, this.tsmcbLookFor, this.tsmbtnSearch, this.tsmbtnSelect, this.tsmbtnClear, this.tsmbtnClose });
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.lbl_Lookfor.Name = "lbl_Lookfor";
            resources.ApplyResources(this.lbl_Lookfor, "lbl_Lookfor");
            this.tsmcbLookFor.Name = "tsmcbLookFor";
            resources.ApplyResources(this.tsmcbLookFor, "tsmcbLookFor");
            resources.ApplyResources(this.tsmbtnSearch, "tsmbtnSearch");
            this.tsmbtnSearch.Name = "tsmbtnSearch";
            this.tsmbtnSearch.Click += new EventHandler(this.tsmbtnSearch_Click);
            resources.ApplyResources(this.tsmbtnSelect, "tsmbtnSelect");
            this.tsmbtnSelect.Name = "tsmbtnSelect";
            this.tsmbtnSelect.Click += new EventHandler(this.tsmbtnSelect_Click);
            resources.ApplyResources(this.tsmbtnClear, "tsmbtnClear");
            this.tsmbtnClear.Name = "tsmbtnClear";
            this.tsmbtnClear.Click += new EventHandler(this.tsmbtnClear_Click);
            resources.ApplyResources(this.tsmbtnClose, "tsmbtnClose");
            this.tsmbtnClose.Name = "tsmbtnClose";
            this.tsmbtnClose.Click += new EventHandler(this.tsmbtnClose_Click);
            resources.ApplyResources(this.gdcCriteria, "gdcCriteria");
            this.gdcCriteria.MainView = this.gvCriteria;
            this.gdcCriteria.Name = "gdcCriteria";
            this.gdcCriteria.RepositoryItems.AddRange(new RepositoryItem[] { this.ricSelect });
            this.gdcCriteria.ViewCollection.AddRange(new BaseView[] { this.gvCriteria });
            this.gdcCriteria.Click += new EventHandler(this.gdcCriteria_Click);
            this.gvCriteria.Columns.AddRange(new GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5 });
            this.gvCriteria.GridControl = this.gdcCriteria;
            this.gvCriteria.GroupCount = 1;
            resources.ApplyResources(this.gvCriteria, "gvCriteria");
            this.gvCriteria.Name = "gvCriteria";
            this.gvCriteria.OptionsView.ShowGroupPanel = false;
            this.gvCriteria.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(this.gridColumn2, ColumnSortOrder.Ascending) });
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "GROUP_ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "GROUP_NAME";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "CRITERIA_ID";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "CRITERIA_NAME";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn5.ColumnEdit = this.ricSelect;
            this.gridColumn5.FieldName = "ICHK";
            this.gridColumn5.Name = "gridColumn5";
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            resources.ApplyResources(this.ricSelect, "ricSelect");
            this.ricSelect.Name = "ricSelect";
            this.ricSelect.ValueChecked = 1;
            this.ricSelect.ValueUnchecked = 0;
            this.ricSelect.CheckStateChanged += new EventHandler(this.ricSelect_CheckStateChanged);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gdcCriteria);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectRatingCriteriaAndGroup";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.frmSelectRatingCriteriaAndGroup_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.gdcCriteria).EndInit();
            ((ISupportInitialize)this.gvCriteria).EndInit();
            ((ISupportInitialize)this.ricSelect).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
