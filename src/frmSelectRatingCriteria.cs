/*
 * Loads rating criteria from the database into a checkable tree list and lets the user pick some.
 * Rows whose CRITERIA_ID is in a table supplied by the caller start out checked. The constructor
 * stores the shared tools object and that earlier selection. Load calls FillCriteria, and Search
 * and Clear reload the list with or without a name-prefix filter. Each check-box change is written
 * to its data row at once. Select copies the checked rows into oDtSelectedCr and closes the form;
 * if the form is closed another way, that table stays empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace MeltaVo
{
	public class frmSelectRatingCriteria : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code 

		//Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.TreeList xtlCriteria;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCriteriaID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCriteriaName;
        private ToolStrip toolStrip1;
        private ToolStripLabel lbl_Lookfor;
        private ToolStripButton tsmbtnSearch;
        private ToolStripButton tsmbtnSelect;
        private ToolStripButton tsmbtnClose;
        private ToolStripComboBox tsmcbLookFor;
        private ToolStripButton tsmbtnClear;
        private Shared.Tools oTools = null;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcICHK;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repICHK;
        /// <summary>
        /// Earlier selection used only to pre-check rows by CRITERIA_ID; the constructor replaces
        /// this initial empty table.
        /// </summary>
        DataTable oDtSelected = new DataTable();
		//REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectRatingCriteria));
            this.xtlCriteria = new DevExpress.XtraTreeList.TreeList();
            this.tlcICHK = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repICHK = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcCriteriaID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCriteriaName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lbl_Lookfor = new System.Windows.Forms.ToolStripLabel();
            this.tsmcbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsmbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnClose = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repICHK)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlCriteria
            // 
            this.xtlCriteria.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcICHK,
            this.tlcCriteriaID,
            this.tlcCriteriaName});
            resources.ApplyResources(this.xtlCriteria, "xtlCriteria");
            this.xtlCriteria.Name = "xtlCriteria";
            this.xtlCriteria.OptionsMenu.EnableColumnMenu = false;
            this.xtlCriteria.OptionsMenu.EnableFooterMenu = false;
            this.xtlCriteria.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCriteria.OptionsView.ShowFocusedFrame = false;
            this.xtlCriteria.OptionsView.ShowRoot = false;
            this.xtlCriteria.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repICHK});
            // 
            // tlcICHK
            // 
            resources.ApplyResources(this.tlcICHK, "tlcICHK");
            this.tlcICHK.ColumnEdit = this.repICHK;
            this.tlcICHK.FieldName = "ICHK";
            this.tlcICHK.Name = "tlcICHK";
            this.tlcICHK.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcICHK.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repICHK
            // 
            resources.ApplyResources(this.repICHK, "repICHK");
            this.repICHK.Name = "repICHK";
            this.repICHK.ValueChecked = 1;
            this.repICHK.ValueUnchecked = 0;
            this.repICHK.CheckStateChanged += new System.EventHandler(this.repICHK_CheckStateChanged);
            // 
            // tlcCriteriaID
            // 
            resources.ApplyResources(this.tlcCriteriaID, "tlcCriteriaID");
            this.tlcCriteriaID.FieldName = "CRITERIA_ID";
            this.tlcCriteriaID.Name = "tlcCriteriaID";
            this.tlcCriteriaID.OptionsColumn.AllowEdit = false;
            this.tlcCriteriaID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCriteriaID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCriteriaName
            // 
            resources.ApplyResources(this.tlcCriteriaName, "tlcCriteriaName");
            this.tlcCriteriaName.FieldName = "CRITERIA_NAME";
            this.tlcCriteriaName.Name = "tlcCriteriaName";
            this.tlcCriteriaName.OptionsColumn.AllowEdit = false;
            this.tlcCriteriaName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCriteriaName.OptionsColumn.ShowInCustomizationForm = false;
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
            // frmSelectRatingCriteria
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.xtlCriteria);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectRatingCriteria";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectRatingCriteria_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repICHK)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


        /// <summary>
        /// Reused on every reload; GetData fills it by reference, and Select reads its first table.
        /// </summary>
        DataSet oDsCriteria = new DataSet();
        /// <summary>
        /// Result for the caller, assigned only by tsmbtnSelect_Click.
        /// </summary>
        public DataTable oDtSelectedCr = new DataTable();

        /// <summary>
        /// If voDtSelected has rows, it needs a numeric CRITERIA_ID column, or the Select call in
        /// FillCriteria throws and is caught there.
        /// </summary>
        public frmSelectRatingCriteria(ref Shared.Tools roTools, DataTable voDtSelected)
        {
            InitializeComponent();
            oTools = roTools;
            oDtSelected = voDtSelected;
        }

        private void FillCriteria()
        {
            Int32 iReturn = -1;
            string sMsg = "";
            string[] sSql = new string[1];
            DataRow[] drFound = null;
            try
            {
                // An empty combo text loads every criterion; any other text becomes a prefix LIKE
                // match, passed through CompileSQL before it is concatenated. Every row starts
                // with ICHK 0, which repICHK shows as unchecked.
                if (tsmcbLookFor.Text == string.Empty)
                    sSql[0] = "*,SELECT 0 as ICHK,CRITERIA_ID,CRITERIA_NAME FROM BLOG_RATING_CRITERIAS";
                else
                    sSql[0] = "*,SELECT 0 as ICHK,CRITERIA_ID,CRITERIA_NAME FROM BLOG_RATING_CRITERIAS WHERE CRITERIA_NAME LIKE '" + oTools.CompileSQL(tsmcbLookFor.Text) + "%'";
                // A return of 1 means success; any other value shows sMsg as a warning and leaves
                // the tree list bound to whatever it had before.
                iReturn = oTools.GetData(oTools.Native, sSql, ref oDsCriteria,ref sMsg);
                if (iReturn != 1)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (oDsCriteria != null && oDsCriteria.Tables.Count > 0)
                {
                    if (oDtSelected != null && oDtSelected.Rows.Count > 0)
                    {
                        foreach (DataRow dr in oDsCriteria.Tables[0].Rows)
                        {
                            // Example: if oDtSelected holds CRITERIA_ID 3 and 7, exactly those two
                            // loaded rows get ICHK 1, which matches repICHK.ValueChecked. A
                            // non-numeric ID makes Convert.ToInt32 throw into the catch below.
                            drFound = oDtSelected.Select("CRITERIA_ID=" + Convert.ToInt32(dr["CRITERIA_ID"].ToString()));
                            if (drFound.Length >0)
                            {
                                dr["ICHK"] = 1;
                            }
                        }
                    }
                }
                
                xtlCriteria.KeyFieldName = "CRITERIA_Id";
                xtlCriteria.DataSource = oDsCriteria.Tables[0];
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // The search combo is refilled after each successful load.
                oSearch.FillSearchCombo(tsmcbLookFor, Search.CommomSearch.SearhModule.WHEELOFLIFE_CRITERIA);


            }
            catch (Exception ex)
            {
                // Each handler shows the message first and then logs it; a failure while logging
                // is swallowed so that it cannot raise a second error.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void tsmbtnClear_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                tsmcbLookFor.Text = "";
                // Blanking the text first makes FillCriteria take the unfiltered query.
                FillCriteria();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void tsmbtnSearch_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // FillCriteria catches its own errors, so the search text is saved even when
                // loading failed.
                FillCriteria();
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                oSearch.SaveSearchCombo(tsmcbLookFor, Search.CommomSearch.SearhModule.WHEELOFLIFE_CRITERIA);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void tsmbtnClose_Click(System.Object sender, System.EventArgs e)
        {
           this.Close();
        }

        private void tsmbtnSelect_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The filter keeps only checked rows, and ToTable copies them into a new table.
                // With 5 rows of which 2 are checked, oDtSelectedCr gets those 2. If nothing was
                // ever loaded, Tables[0] throws and the form stays open.
                oDsCriteria.Tables[0].DefaultView.RowFilter = "ICHK=1";
                oDtSelectedCr = oDsCriteria.Tables[0].DefaultView.ToTable() ;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }



        private void repICHK_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // PostEditor pushes the check-box value into the bound row right away, so the
                // ICHK=1 filter in Select sees the latest click. AcceptChanges then marks all rows
                // as unchanged.
                xtlCriteria.PostEditor();
                oDsCriteria.AcceptChanges();
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void frmSelectRatingCriteria_Load(object sender, EventArgs e)
        {
            try
            {
                // Data is loaded before CWEIManager.Initialise, which gets the module name and the
                // form name; a return other than 1 ends the handler without a message.
                FillCriteria();
                Shared.CWEIManager oWEIManager = new Shared.CWEIManager(ref oTools);
                object loForm = this;
                string sRaisedErrMsg = String.Empty;

                int iReturn = oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref loForm, ref sRaisedErrMsg);

                if (iReturn != 1)
                    return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }
    }
}
