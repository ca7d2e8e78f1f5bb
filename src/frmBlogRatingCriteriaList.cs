/*
 * Shows the blog rating criteria (ID and name) in a read-only tree list and lets the user search,
 * add, edit and delete them. All data access, messages and error logging go through the shared
 * Tools object passed to the constructor. Query results land in the shared dataset oDsView, whose
 * first table's DefaultView backs the grid. LoadData, SearchData and DeleteData each refill or
 * edit that dataset. Add, Properties and Remove each pass two security checks first, and after the
 * entry dialog closes the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WMsg;
namespace MeltaVo
{
	public class frmBlogRatingCriteriaList : System.Windows.Forms.Form
	{
		private DevExpress.XtraTreeList.TreeList xtlBlogDG;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCriteriaID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCriteriaName;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel s;
		private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripButton tsbClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnProperties;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btnRemove;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		/// <summary>
		/// Created on the first Add, Properties or Remove click and reused for every later security
		/// check.
		/// </summary>
		private WSecurity.CSecurity oCsecurity;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// The column FieldNames must match the column names returned by the SELECT queries below,
		/// or the columns stay empty.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlogRatingCriteriaList));
			xtlBlogDG = new DevExpress.XtraTreeList.TreeList();
			tlcCriteriaID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcCriteriaName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			toolStrip1 = new System.Windows.Forms.ToolStrip();
			s = new System.Windows.Forms.ToolStripLabel();
			tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
			btnSearch = new System.Windows.Forms.ToolStripButton();
			tsbClear = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			btnAdd = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			btnProperties = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			btnRemove = new System.Windows.Forms.ToolStripButton();
			tsbHelp = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(xtlBlogDG)).BeginInit();
			toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// xtlBlogDG
			// 
			this.xtlBlogDG.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.tlcCriteriaID,
			this.tlcCriteriaName});
			resources.ApplyResources(this.xtlBlogDG, "xtlBlogDG");
			this.xtlBlogDG.Name = "xtlBlogDG";
			this.xtlBlogDG.OptionsBehavior.Editable = false;
			this.xtlBlogDG.OptionsMenu.EnableColumnMenu = false;
			this.xtlBlogDG.OptionsMenu.EnableFooterMenu = false;
			this.xtlBlogDG.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlBlogDG.OptionsView.ShowFocusedFrame = false;
			this.xtlBlogDG.OptionsView.ShowRoot = false;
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
			// 
			// s
			// 
			this.s.Name = "s";
			resources.ApplyResources(this.s, "s");
			// 
			// tsbCmbLookFor
			// 
			this.tsbCmbLookFor.Name = "tsbCmbLookFor";
			resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
			// 
			// btnSearch
			// 
			resources.ApplyResources(this.btnSearch, "btnSearch");
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tsbClear
			// 
			resources.ApplyResources(this.tsbClear, "tsbClear");
			this.tsbClear.Name = "tsbClear";
			this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// btnProperties
			// 
			resources.ApplyResources(this.btnProperties, "btnProperties");
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// tsbHelp
			// 
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// frmBlogRatingCriteriaList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtlBlogDG);
			this.Controls.Add(this.toolStrip1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBlogRatingCriteriaList";
			this.Load += new System.EventHandler(this.frmBlogRatingCriteriaList_Load);
			((System.ComponentModel.ISupportInitialize)(xtlBlogDG)).EndInit();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// Set once in the constructor; every data, message, logging and help call on this form
		/// goes through it, so it must not be null.
		/// </summary>
		private Shared.Tools oTools = null;
		/// <summary>
		/// Passed by ref to GetData, which refills it on each load or search; DeleteData removes
		/// rows from it directly instead of querying again.
		/// </summary>
		private System.Data.DataSet oDsView = new System.Data.DataSet();
		/// <summary>
		/// Holds only the result of the latest security check; it is reset to false before each
		/// check.
		/// </summary>
		private bool bSecurity = false;
		public frmBlogRatingCriteriaList(ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;
		}

		/// <summary>
		/// This function will load data into grid
		/// </summary>
		private void LoadData()
		{
			// For GetData and ExecuteSQL, -1 is treated as failure and any other value as success.
			int iRetVal = 1;
			string[] strSQLArray = new string[1];
			string strAlias = String.Empty;
			try
			{
				// Unfiltered query; unlike SearchData it does not exclude CRITERIA_ID '-999' and
				// has no ORDER BY.
				strSQLArray[0] = "*,SELECT  CRITERIA_ID, CRITERIA_NAME FROM BLOG_RATING_CRITERIAS ";
					iRetVal = oTools.GetData(oTools.Native, strSQLArray, ref oDsView, ref strAlias);
				if (iRetVal != -1)
				{
					// The grid is rebound only when at least one row came back; with zero rows it
					// keeps whatever source it already had.
					if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
					{
						xtlBlogDG.KeyFieldName = "CRITERIA_Id";
						xtlBlogDG.DataSource = oDsView.Tables[0].DefaultView;
					}
					// Selects the first row so Properties and Remove have a selection right after
					// loading.
					if (xtlBlogDG.Nodes.Count > 0)
					{
						xtlBlogDG.Nodes.FirstNode.Selected = true;
					}
				}
				// The look-for combo is refilled on every LoadData call, so also after Clear, Add
				// and Properties.
				Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
				oCommomSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.BlogRatingCriteria);
			}
			catch (Exception err)
			{
				// The inner try swallows logging failures so that nothing escapes this handler
				// after the message box.
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2127"), 1200137, true));
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "LoadData", this.Name, Nucleus_GateWay.ScreenModules.Masters.ToString());
				}
				catch
				{
				}
			}
		}
		private void SearchData()
		{
			string[] strSQLArray = new string[1];
			int iRetVal = -1;
			string strAlias = "";
			string sSearch = string.Empty;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
                
                // Base query; any name filter is appended after this WHERE clause.
                strSQLArray[0] = "*,SELECT CRITERIA_ID, CRITERIA_NAME FROM BLOG_RATING_CRITERIAS WHERE CRITERIA_ID<>'-999' ";
				
				// The filter is added only when the trimmed combo text is non-empty. For example,
				// " qual " becomes QUAL, is passed through oTools.CompileSQL, and ends with a %
				// wildcard, so it matches names starting with that text, sorted by name.
				if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
				{
					if (!tsbCmbLookFor.Text.Equals(""))
					{
						tsbCmbLookFor.Visible = true;
						sSearch = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
						if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
						{
							strSQLArray[0] = strSQLArray[0] + "And CRITERIA_NAME  like '" +  oTools.CompileSQL(sSearch.ToString()) + "%' ORDER BY CRITERIA_NAME";
						}
					}
				}

				// Only a non-empty search is saved to the combo's search history.
				if (!sSearch.Equals(""))
				{
					Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
					oCommomSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.BlogRatingCriteria);
				}
				iRetVal = oTools.GetData(oTools.Native, strSQLArray, ref oDsView, ref strAlias);
				if (iRetVal != -1 && oDsView != null && oDsView.Tables.Count != 0)
				{
					// Sets a primary key on CRITERIA_ID so rows can be looked up by ID;
					// AcceptChanges marks the freshly loaded rows as unchanged.
					oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["CRITERIA_ID"] };
					oDsView.Tables[0].AcceptChanges();
				
					// Unlike LoadData, this rebinds even when no rows match, so an empty search
					// shows an empty grid.
					xtlBlogDG.ClearNodes();
					xtlBlogDG.KeyFieldName = "CRITERIA_Id";
					xtlBlogDG.DataSource = oDsView.Tables[0].DefaultView;
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1604"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name,  Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
			// Placed after the try/catch so the wait cursor is reset on both success and error.
			Cursor.Current = Cursors.Default;
		}
		
		private void frmBlogRatingCriteriaList_Load(object sender, System.EventArgs e)
		{
			try
			{
				string sErrorMsg = string.Empty;
				// The grid is filled before the form is handed to CWEIManager.Initialise along
				// with the executing module name and the form name.
				LoadData();
				
				Shared.CWEIManager oWEIMgr = null;
				object objThis = null;
				oWEIMgr = new Shared.CWEIManager(ref this.oTools);
				objThis = this;
				string ErrorString=string.Empty;
				if(oWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref objThis,ref ErrorString)!=1)
				{
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1437"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name,  Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
		}
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				SearchData();
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1604"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name,  Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
		}

		private void tsbClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				LoadData();
				// Clears the search text after LoadData has refilled the combo items, so the list
				// shows every criterion with no filter text.
				tsbCmbLookFor.Text="";
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1188"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name,  Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With nothing selected the user is told so and no security check runs.
				if (xtlBlogDG.Selection.Count == 0)
				{
					MessageBox.Show(MsgManager.GetMessage("M_2753"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
                // Security Start...
                int RetVal = -1;
                string ReturnMsg = string.Empty;
                if (oCsecurity == null) oCsecurity = new WSecurity.CSecurity(ref this.oTools);

              
                 bSecurity =false;
                // Editing needs two grants: Use on Configuration (id -1), then Write on Record 76;
                // the denial text is shown only when ReturnMsg is non-empty.
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Configuration, -1, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Use, ref  ReturnMsg);
                if (!bSecurity)
                {
                    if (ReturnMsg != string.Empty) MessageBox.Show(ReturnMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
               
                bSecurity =false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Record, 76, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Write, ref ReturnMsg);
                if (!bSecurity)
                {
                    if (ReturnMsg != string.Empty) MessageBox.Show(ReturnMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                    //security ends
                               
				frmBlogRatingCriteriaEntry frmBlogRating = new frmBlogRatingCriteriaEntry(ref oTools, Convert.ToInt32(xtlBlogDG.Selection[0]["CRITERIA_ID"].ToString()), xtlBlogDG.Selection[0]["CRITERIA_NAME"].ToString());
				// The dialog is shown modally, then disposed before the list is reloaded;
				// afterwards the first row is selected, not the edited one.
				frmBlogRating.ShowDialog();
                frmBlogRating.Dispose();
                frmBlogRating = null;
				LoadData();
				if (xtlBlogDG.Nodes.Count > 0)
				{
					xtlBlogDG.Nodes.FirstNode.Selected = true;
				}
                
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1276"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Security Start...
                int RetVal = -1;
                string ReturnMsg = string.Empty;
                if (oCsecurity == null) oCsecurity = new WSecurity.CSecurity(ref this.oTools);

                bSecurity = false;
                // Same Use check as Properties, but here ReturnMsg is shown even when it is empty.
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Configuration, -1, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Use, ref ReturnMsg);
                if (!bSecurity)
                {
                    MessageBox.Show(ReturnMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //security 
                bSecurity = false;
                // Adding needs New access on Record 76.
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Record, 76, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.New, ref ReturnMsg);
                if (!bSecurity)
                {
                    MessageBox.Show(ReturnMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                //security ends


                
				frmBlogRatingCriteriaEntry frmBlogRating = new frmBlogRatingCriteriaEntry(ref oTools);
				frmBlogRating.ShowDialog();
                frmBlogRating.Dispose();
                frmBlogRating = null;
				// After the dialog closes, the list is reloaded, and the last node is focused,
				// scrolled into view and selected.
				LoadData();
                if (xtlBlogDG.Nodes.Count > 0)
				{
					xtlBlogDG.FocusedNode = xtlBlogDG.Nodes.LastNode;
					xtlBlogDG.MakeNodeVisible(xtlBlogDG.Nodes.LastNode);
                    xtlBlogDG.Nodes.LastNode.Selected = true;
				}                
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1224"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
		}
		private void DeleteData()
		{
			int iRetVal = 1;
			string[] SQLArray = new string[2];
			string Alias = String.Empty;
			int iCrtID = 0;
			// Receives the ExecuteSQL out values; only the first slot of SQLArray is set.
			string[] strPreviousVal = new string[2];
			try
			{
				if (xtlBlogDG.Selection.Count == 0)
				{
					MessageBox.Show(MsgManager.GetMessage("M_2753"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// Uses the first selected node; a non-numeric ID throws and is handled by the
				// catch below.
				iCrtID = Convert.ToInt32(xtlBlogDG.Selection[0]["CRITERIA_ID"].ToString());
				// Only positive IDs can be deleted; zero or negative IDs return without a message.
				if (iCrtID > 0)
				{
					// The confirmation defaults to No (Button2), so pressing Enter cancels the
					// delete.
					if (MessageBox.Show(MsgManager.GetMessage("M_316"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information,MessageBoxDefaultButton.Button2) == DialogResult.No) return;
					
					// iCrtID is an int, so the concatenation yields a plain number, e.g. "...
					// WHERE CRITERIA_ID =7".
					SQLArray[0] = "DELETE  FROM BLOG_RATING_CRITERIAS WHERE CRITERIA_ID =" + iCrtID;
					iRetVal = oTools.ExecuteSQL(oTools.Native, SQLArray, ref  strPreviousVal, ref Alias);
					
					if (iRetVal != -1)
					{
						// LoadData sets no primary key, so it is set again here; Rows.Find needs
						// one to locate the row by ID.
						oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["CRITERIA_ID"] };
						DataRow ordrow = oDsView.Tables[0].Rows.Find(iCrtID);
						// The deleted row is removed from the local table instead of querying
						// again; for ID 7 this finds and removes the row whose CRITERIA_ID is 7.
						oDsView.Tables[0].Rows.Remove(ordrow);
						oDsView.AcceptChanges();
						// Rebinding is skipped once the last row is gone; the grid still shows the
						// same table's view.
						if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
						{
							xtlBlogDG.KeyFieldName = "CRITERIA_ID";
							xtlBlogDG.DataSource = oDsView.Tables[0].DefaultView;
						}
						if (xtlBlogDG.Nodes.Count > 0)
						{
							xtlBlogDG.FocusedNode = xtlBlogDG.Nodes.FirstNode;
						}
					}
					else
					{
						// On failure the row stays in the grid and an information message is
						// shown.
						MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7980"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}				
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1237"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			int RetVal = -1;
			string ReturnMsg = string.Empty;
			try
			{
              //security starts... 
                if (oCsecurity == null) oCsecurity = new WSecurity.CSecurity(ref this.oTools);

                bSecurity = false;
                // Deleting needs Use on Configuration first, then Delete on Record 76; both must
                // pass before DeleteData runs.
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Configuration, -1, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Use, ref ReturnMsg);
                if (!bSecurity)
                {
                    MessageBox.Show(ReturnMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }


                //security 
                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Record, 76, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref ReturnMsg);
                if (!bSecurity)
                {
                    MessageBox.Show(ReturnMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                //security ends

                DeleteData();
			}
			catch (Exception err)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1237"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, Nucleus_GateWay.ScreenModules.MeltaVo.ToString());
				}
				catch
				{
				}
			}
		}

		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			// Not wrapped in try/catch, so any exception from the help call is not logged here.
			oTools.ShowHelp_Event();	
		}
	}
}
