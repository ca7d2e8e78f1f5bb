/*
 * Provides a dialog that creates a blog discussion group or edits a stored one, together with its
 * member logins and its rating criteria. The constructor chosen sets the mode: one takes a parent
 * id and level path for a new group, the other takes a group id to edit. On load, an edit reads
 * the group row, its users and its criteria in one batch and copies the last two into oDsUsers and
 * oDsCriteria. The user and criteria buttons then mark or replace rows in those same datasets. OK
 * checks the name, rejects a name already used under the same parent, turns the text boxes and
 * both datasets into a list of SQL statements, and runs them in one ExecuteSQL call, closing the
 * form on success.
 */
using System;
using WMsg;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using System.Collections;
using Search;


namespace MeltaVo
{
	public class frmBlogDiscussionGroupEntry : System.Windows.Forms.Form
	{
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraTreeList.TreeList xtlUsers;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAddCriteria;
        private DevExpress.XtraGrid.GridControl gdcCriteria;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCriteria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private System.Windows.Forms.Button btnRemoveLevel;
		private System.Windows.Forms.Button btnSelectLevel;
		private System.Windows.Forms.TextBox txtCategoryLevel;
		private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Passed in by reference from the caller. All data access, error logging, SQL text
        /// escaping through CompileSQL and message box titles go through it.
        /// </summary>
        Shared.Tools oTools = null;
        /// <summary>
        /// Members of the group. Loaded from the stored membership for an edit and then handed to
        /// the user selection. On save, the "A" and "D" values in its ROW_STATUS column become
        /// inserts and deletes.
        /// </summary>
        System.Data.DataSet oDsUsers = new DataSet();
        /// <summary>
        /// -1 marks a new group and a value above zero the stored group being edited. Both the Load
        /// handler and btnOK_Click branch on it.
        /// </summary>
        int iGroupID = -1;
        /// <summary>
        /// Receives the three result tables of the edit-mode load query: the group row, its users
        /// and its criteria, in that order.
        /// </summary>
        DataSet oDsDiscussionGrp = new DataSet();
        /// <summary>
        /// Criteria rows with GROUP_ID and CRITERIA_ID columns. On save, every row becomes one
        /// rating-details insert, for new and edited groups alike.
        /// </summary>
        DataSet oDsCriteria = new DataSet();
        /// <summary>
        /// Parent path and id given to the new-group constructor. The Load handler copies them into
        /// txtCategoryLevel.
        /// </summary>
        string sParentLevelPath = string.Empty;
        int iParentGroupId = -1;
        /// <summary>
        /// Group name as read on load. btnOK_Click rebuilds the old path prefix from it to find and
        /// rename descendant paths, so it must not follow edits to the text box.
        /// </summary>
        string sOldGroupName = string.Empty;
		
		/// <summary>
		/// Prepares a new group under viParentGroupId, leaving iGroupID at -1.
		/// </summary>
		public frmBlogDiscussionGroupEntry(ref Shared.Tools roTools,int viParentGroupId,string vsLevelPath)
		{
			InitializeComponent();
            oTools = roTools;
			iParentGroupId=viParentGroupId;
			sParentLevelPath=vsLevelPath;
		}
		
		/// <summary>
		/// Prepares the stored group viGroupID for editing. The parent is read from the database on
		/// load instead of being passed in.
		/// </summary>
		public frmBlogDiscussionGroupEntry(ref Shared.Tools roTools, int viGroupID)
		{
			InitializeComponent();
            oTools = roTools;
			iGroupID= viGroupID;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlogDiscussionGroupEntry));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnRemoveLevel = new System.Windows.Forms.Button();
			this.btnSelectLevel = new System.Windows.Forms.Button();
			this.txtCategoryLevel = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtGroupName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnAddUser = new System.Windows.Forms.Button();
			this.xtlUsers = new DevExpress.XtraTreeList.TreeList();
			this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.gdcCriteria = new DevExpress.XtraGrid.GridControl();
			this.gvCriteria = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnAddCriteria = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdcCriteria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCriteria)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnRemoveLevel);
			this.groupBox1.Controls.Add(this.btnSelectLevel);
			this.groupBox1.Controls.Add(this.txtCategoryLevel);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtGroupName);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnRemoveLevel
			// 
			resources.ApplyResources(this.btnRemoveLevel, "btnRemoveLevel");
			this.btnRemoveLevel.Name = "btnRemoveLevel";
			this.btnRemoveLevel.UseVisualStyleBackColor = true;
			this.btnRemoveLevel.Click += new System.EventHandler(this.btnRemoveLevel_Click);
			// 
			// btnSelectLevel
			// 
			resources.ApplyResources(this.btnSelectLevel, "btnSelectLevel");
			this.btnSelectLevel.Name = "btnSelectLevel";
			this.btnSelectLevel.UseVisualStyleBackColor = true;
			this.btnSelectLevel.Click += new System.EventHandler(this.btnSelectLevel_Click);
			// 
			// txtCategoryLevel
			// 
			resources.ApplyResources(this.txtCategoryLevel, "txtCategoryLevel");
			this.txtCategoryLevel.Name = "txtCategoryLevel";
			this.txtCategoryLevel.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtGroupName
			// 
			resources.ApplyResources(this.txtGroupName, "txtGroupName");
			this.txtGroupName.Name = "txtGroupName";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnAddUser);
			this.groupBox2.Controls.Add(this.xtlUsers);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// btnAddUser
			// 
			resources.ApplyResources(this.btnAddUser, "btnAddUser");
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.UseVisualStyleBackColor = true;
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// xtlUsers
			// 
			this.xtlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.tlcUserName,
				this.tlcLoginName});
			resources.ApplyResources(this.xtlUsers, "xtlUsers");
			this.xtlUsers.Name = "xtlUsers";
			this.xtlUsers.OptionsView.ShowRoot = false;
			// 
			// tlcUserName
			// 
			resources.ApplyResources(this.tlcUserName, "tlcUserName");
			this.tlcUserName.FieldName = "USER_NAME";
			this.tlcUserName.Name = "tlcUserName";
			this.tlcUserName.OptionsColumn.AllowEdit = false;
			this.tlcUserName.OptionsColumn.AllowMove = false;
			// 
			// tlcLoginName
			// 
			resources.ApplyResources(this.tlcLoginName, "tlcLoginName");
			this.tlcLoginName.FieldName = "LOGIN_NAME";
			this.tlcLoginName.Name = "tlcLoginName";
			this.tlcLoginName.OptionsColumn.AllowEdit = false;
			this.tlcLoginName.OptionsColumn.AllowMove = false;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.gdcCriteria);
			this.groupBox3.Controls.Add(this.btnAddCriteria);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// gdcCriteria
			// 
			resources.ApplyResources(this.gdcCriteria, "gdcCriteria");
			this.gdcCriteria.MainView = this.gvCriteria;
			this.gdcCriteria.Name = "gdcCriteria";
			this.gdcCriteria.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvCriteria});
			// 
			// gvCriteria
			// 
			this.gvCriteria.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn1,
				this.gridColumn2,
				this.gridColumn3,
				this.gridColumn4});
			this.gvCriteria.GridControl = this.gdcCriteria;
			this.gvCriteria.GroupCount = 1;
			resources.ApplyResources(this.gvCriteria, "gvCriteria");
			this.gvCriteria.Name = "gvCriteria";
			this.gvCriteria.OptionsBehavior.Editable = false;
			this.gvCriteria.OptionsView.ShowGroupPanel = false;
			this.gvCriteria.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.FieldName = "GROUP_ID";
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
			this.gridColumn3.FieldName = "CRITERIA_ID";
			this.gridColumn3.Name = "gridColumn3";
			// 
			// gridColumn4
			// 
			resources.ApplyResources(this.gridColumn4, "gridColumn4");
			this.gridColumn4.FieldName = "CRITERIA_NAME";
			this.gridColumn4.Name = "gridColumn4";
			// 
			// btnAddCriteria
			// 
			resources.ApplyResources(this.btnAddCriteria, "btnAddCriteria");
			this.btnAddCriteria.Name = "btnAddCriteria";
			this.btnAddCriteria.UseVisualStyleBackColor = true;
			this.btnAddCriteria.Click += new System.EventHandler(this.btnAddCriteria_Click);
			// 
			// frmBlogDiscussionGroupEntry
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBlogDiscussionGroupEntry";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmBlogDiscussionGroupEntry_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).EndInit();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gdcCriteria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCriteria)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs the same steps as btnAddUser_Click: user selection into oDsUsers, then rebinding
		/// the tree to the rows not marked "D".
		/// </summary>
		private void lbllAddUser_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

			int iReturn = -1;
			string sErrorDescription = string.Empty;
			try
			{
				CommomSearch oCommonSearch = new CommomSearch(ref oTools);
				iReturn = oCommonSearch.Get_SelectUsers(ref oDsUsers, ref sErrorDescription);
				if(iReturn == 0)
				{
					if(   sErrorDescription != string.Empty && sErrorDescription.Length > 0)
						MessageBox.Show(MsgManager.GetMessage( "M_1394"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);  
					try
					{
                        oTools.ErrorLog(sErrorDescription, sErrorDescription, "", this.Name, "MeltaVo");
					}	
					catch{}
				}
				else if(iReturn ==1)
				{
					if(oDsUsers==null || oDsUsers.Tables.Count==0)
						return;
					xtlUsers.DataSource = null;
					xtlUsers.BeginUpdate();
					oDsUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
					if(oDsUsers!=null && oDsUsers.Tables.Count>0)
						xtlUsers.DataSource = oDsUsers.Tables[0].DefaultView; 
					xtlUsers.KeyFieldName = "LOGIN_NAMe";
					oDsUsers.AcceptChanges(); 
					xtlUsers.EndUpdate();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(MsgManager.GetMessage( "M_1152"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
				}	
				catch{}
			}
		
		}

		private void lbllRemove_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			txtGroupName.Text = string.Empty;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Validates the input and then builds and runs either the update list for an edit or the
		/// insert list for a new group.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int iRetVal=0;  
			int iGroupId=-1; 
			int iRet=-1; 
			int iExists=-1;
			string[] saSQL,saResult;
			string sSQL=string.Empty,sSQL2=string.Empty,sError=string.Empty;
			System.Collections.ArrayList  arrSQLUpd = new System.Collections.ArrayList(0);
  
			System.Collections.ArrayList  arrSQLIns= new System.Collections.ArrayList(0);
			string sWhere=string.Empty;
			string sErrorDescription=string.Empty;

			System.Data.DataTable oDtTemp = new DataTable();
			System.Data.DataView oDV=new DataView();
			int iSelectedDiscGrpId = -1;
			string sCompletePath = string.Empty;
			try
			{
				if(xtlUsers.DataSource!=null)
				{
					oDV=(System.Data.DataView)xtlUsers.DataSource;
					oDtTemp = oDV.ToTable();
					oDtTemp.AcceptChanges();
				}

				// An empty name stops here, before any query is sent.
				if(txtGroupName.Text.Length ==0)
				{
					MessageBox.Show(MsgManager.GetMessage("M_2502"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				// The Tag holds the parent id. Null or empty, as btnRemoveLevel leaves it, keeps
				// -1, meaning top level. A top-level group loaded for edit carries "-1", which
				// also gives -1.
				if(txtCategoryLevel.Tag!=null && txtCategoryLevel.Tag.ToString()!=string.Empty)
					iSelectedDiscGrpId = Convert.ToInt32(txtCategoryLevel.Tag.ToString());
				saSQL=new string[1];

				DataSet dsTmp=new DataSet();
				// The own id is excluded so that an edit keeping its name does not clash with
				// itself. For a new group iGroupID is -1 and no row is excluded.
				saSQL[0]="*,SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP WHERE PARENT_GROUP_ID=" + iSelectedDiscGrpId + " AND GROUP_NAME = '" + oTools.CompileSQL(txtGroupName.Text) + "' and GROUP_ID<>" + iGroupID; 

				iExists=oTools.GetData(oTools.Native,saSQL, ref dsTmp, ref sErrorDescription);

			
				// The save stops only when the lookup returns 1 and finds a row. With any other
				// return value the check is passed over and the save goes on.
				if(iExists==1 ) 
				{
					if(dsTmp!=null && dsTmp.Tables.Count>0 && dsTmp.Tables[0].Rows.Count>0)
					{
						MessageBox.Show(MsgManager.GetMessage("M_1809"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);  
						return;
					}
				}

				

				// Example: parent path "Tech" and name "Net" give "Tech-->Net". With no parent the
				// path is just "Net".
				if(iSelectedDiscGrpId==-1)
					sCompletePath = txtGroupName.Text;
				else
					sCompletePath = txtCategoryLevel.Text + "-->" + txtGroupName.Text;


				if(iGroupID >0)
				{
					// This row's own path becomes sCompletePath, which has no trailing "-->". The
					// descendant update queued next therefore never matches this row.
					sSQL = "UPDATE BLOG_DISCUSSION_GROUP SET GROUP_NAME = '" + oTools.CompileSQL(txtGroupName.Text) + "',GROUP_LEVEL_PATH='" + oTools.CompileSQL(sCompletePath) + "' WHERE GROUP_ID = " + iGroupID;									
					arrSQLUpd.Capacity = arrSQLUpd.Capacity +1;
					arrSQLUpd.Add(sSQL);

					// This rewrites the stored paths of descendant groups so they carry the new
					// name. For example, with old name "Net" and new name "Dotnet" under "Tech",
					// "Tech-->Net-->Sub" becomes "Tech-->Dotnet-->Sub". Only paths that start with
					// the group's old path followed by "-->" are matched.
					string sOldPath = (iSelectedDiscGrpId==-1 ? "" : txtCategoryLevel.Text + "-->") + sOldGroupName + "-->";
					// Worked numbers: sOldPath "Tech-->Net-->" is 13 characters. LEFT(...,13)
					// selects the descendants, and STUFF replaces characters 1 to 13 with
					// "Tech-->Dotnet-->". The parent part comes from txtCategoryLevel, which stays
					// as loaded because its buttons are disabled in edit mode.
					sSQL = "UPDATE BLOG_DISCUSSION_GROUP SET GROUP_LEVEL_PATH =STUFF(GROUP_LEVEL_PATH,1," + sOldPath.Length + ",'" + oTools.CompileSQL(sCompletePath) + "-->') WHERE LEFT(GROUP_LEVEL_PATH," + sOldPath.Length + ")='" + oTools.CompileSQL(sOldPath) + "'";	
					arrSQLUpd.Capacity = arrSQLUpd.Capacity +1;
					arrSQLUpd.Add(sSQL);
                    
					// Only ROW_STATUS "A" inserts a membership and only "D" deletes one. Rows with
					// any other status, or a table without that column, add nothing, so
					// memberships already stored are left as they are.
					if(oDsUsers!=null && oDsUsers.Tables.Count>0&&oDsUsers.Tables.Count>0)
					{
						foreach(System.Data.DataRow oDRow in oDsUsers.Tables[0].Rows)
						{
                        
							if(oDsUsers.Tables[0].Columns.Contains("ROW_STATUS"))
							{
                            
								if(oDRow["ROW_STATUS"].ToString()=="A")
								{                            
									sSQL="INSERT INTO BLOG_DISCUSSION_GROUP_USERS(GROUP_ID,LOGIN_NAME)VALUES(";
									sSQL = sSQL +	iGroupID + "," + "'" + oTools.CompileSQL(oDRow["LOGIN_NAME"].ToString()) + "')" ;
									arrSQLUpd.Capacity = arrSQLUpd.Capacity +1;
									arrSQLUpd.Add(sSQL);
                                
								}
								if (oDRow["ROW_STATUS"].ToString()=="D")
								{
									sSQL="DELETE FROM BLOG_DISCUSSION_GROUP_USERS WHERE LOGIN_NAME='" + oTools.CompileSQL(oDRow["LOGIN_NAME"].ToString()) + "' AND GROUP_ID=" + iGroupID;
									arrSQLUpd.Capacity = arrSQLUpd.Capacity +1;
									arrSQLUpd.Add(sSQL);
								}
							}
						}
					}
           
					// All stored criteria links of the group are deleted, then every row of
					// oDsCriteria is inserted again, so the stored set ends up equal to the grid.
					// The delete must stay ahead of the inserts in the list.
					sSQL ="DELETE FROM BLOG_DISCUSSION_GROUP_RATING_DTLS WHERE GROUP_ID = " + iGroupID;
					arrSQLUpd.Add(sSQL);  
					if(oDsCriteria!=null && oDsCriteria.Tables.Count>0)
					{
						foreach(System.Data.DataRow oDRow in oDsCriteria.Tables[0].Rows)
						{
							int iCriteriaGrpId = -1;
							// An empty GROUP_ID stores -1 as the criteria group. A CRITERIA_ID
							// that does not convert to a number throws into the outer catch before
							// anything is run.
							if(oDRow["GROUP_ID"].ToString()!=string.Empty)
								iCriteriaGrpId = Convert.ToInt32(oDRow["GROUP_ID"].ToString());
							sSQL = "INSERT INTO BLOG_DISCUSSION_GROUP_RATING_DTLS(GROUP_ID,RATING_CRITERIA_GROUP_ID,RATING_CRITERIA_ID)VALUES(";
							sSQL = sSQL + iGroupID + ","+iCriteriaGrpId+","+Convert.ToInt64(oDRow["CRITERIA_ID"].ToString()) + ")";
							arrSQLUpd.Capacity = arrSQLUpd.Capacity +1;
							arrSQLUpd.Add(sSQL);
						}
					}
           
					// The statements run in list order in one ExecuteSQL call. A return of 0 shows
					// an error and logs it, leaving the form open; 1 shows success and closes the
					// form.
					saSQL=new string[arrSQLUpd.Count];
					saResult=new string[arrSQLUpd.Count];
					arrSQLUpd.CopyTo(saSQL);
           
					iRet=oTools.ExecuteSQL(oTools.Native ,saSQL, ref saResult,ref sErrorDescription);
					if(iRet==0)
					{
						MessageBox.Show(MsgManager.GetMessage("M_1146"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
						try
						{
                            oTools.ErrorLog(sErrorDescription, sErrorDescription, "", this.Name, "MeltaVo");
						}		
						catch{}
					}
					else if(iRet==1)
					{
						MessageBox.Show(MsgManager.GetMessage("M_517"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

						this.Close();
					}
				}
				else if(iGroupID<0)
				{
					// GetNextID supplies the new group id from the counters table. A return of 0
					// is reported and logged.
					iRetVal=oTools.GetNextID( "GROUP_ID", "BLOG_COUNTERS",ref iGroupId,ref sErrorDescription);
					if(iRetVal==0)
					{
						MessageBox.Show(MsgManager.GetMessage("M_1351"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);  
						try
						{
                            oTools.ErrorLog(sErrorDescription, sErrorDescription, "", this.Name, "MeltaVo");
						}	
						catch{}
					}
					else if( iRetVal == 1)
					{
						// Statements are built only when a positive id came back.
						if(iGroupId > 0)
						{
							// The current login becomes MODERATOR. A top-level group is stored
							// with PARENT_GROUP_ID -1, which the edit path later reads back into
							// the Tag.
							sSQL = "INSERT INTO BLOG_DISCUSSION_GROUP(" +
								"GROUP_ID," +
								"GROUP_NAME," +
								"MODERATOR," +
								"PARENT_GROUP_ID," +
								"GROUP_LEVEL_PATH" +
								") VALUES(" +
								iGroupId + "," +
								"'" + oTools.CompileSQL(txtGroupName.Text) + "'," +
								"'" + oTools.CompileSQL(oTools.LoginName) + "'," +
								iSelectedDiscGrpId + "," +
								"'" + oTools.CompileSQL(sCompletePath) + "'" +
								")";
							arrSQLIns.Capacity = arrSQLIns.Capacity +1;
							arrSQLIns.Add(sSQL);
							
							if(oDsUsers!=null && oDsUsers.Tables.Count>0)
							{
								// For a new group, every row in the users table is inserted except
								// those marked "D" (removed in the user selection).
								foreach(System.Data.DataRow oDRow in oDsUsers.Tables[0].Rows)
								{
									if(oDsUsers.Tables[0].Columns.Contains("ROW_STATUS") && oDRow["ROW_STATUS"].ToString()=="D")
										continue;
									sSQL="INSERT INTO BLOG_DISCUSSION_GROUP_USERS(GROUP_ID,LOGIN_NAME)VALUES(";
									sSQL = sSQL +	iGroupId + "," + "'" + oTools.CompileSQL(oDRow["LOGIN_NAME"].ToString()) + "')" ;

									arrSQLIns.Capacity = arrSQLIns.Capacity +1;
									arrSQLIns.Add(sSQL);
								}
							}
							// No delete is queued here because the newly issued id has no stored
							// rows yet.
							if(oDsCriteria!=null && oDsCriteria.Tables.Count>0)
							{
								foreach(System.Data.DataRow oDRow in oDsCriteria.Tables[0].Rows)
								{
									int iCriteriaGrpId = -1;
									if(oDRow["GROUP_ID"].ToString()!=string.Empty)
										iCriteriaGrpId = Convert.ToInt32(oDRow["GROUP_ID"].ToString());
									sSQL = "INSERT INTO BLOG_DISCUSSION_GROUP_RATING_DTLS(GROUP_ID,RATING_CRITERIA_GROUP_ID,RATING_CRITERIA_ID)VALUES(";
									sSQL = sSQL + iGroupId + ","+iCriteriaGrpId+","+Convert.ToInt64(oDRow["CRITERIA_ID"].ToString()) + ")";
									arrSQLIns.Capacity = arrSQLIns.Capacity +1;
									arrSQLIns.Add(sSQL);
								}
							}
						}
						
					}
					saSQL=new string[arrSQLIns.Count];
					saResult=new string[arrSQLIns.Count];
					arrSQLIns.CopyTo(saSQL);
					iRet=oTools.ExecuteSQL(oTools.Native ,saSQL, ref saResult,ref sErrorDescription);
					if(iRet==0)
					{
						MessageBox.Show(MsgManager.GetMessage("M_1146"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
						try
						{
                            oTools.ErrorLog(sErrorDescription, sErrorDescription, "", this.Name, "MeltaVo");
						}		
						catch{}
					}
					else if(iRet==1)
					{
						MessageBox.Show(MsgManager.GetMessage("M_516"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

						this.Close();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1591"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);  
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
				}	
				catch{}
			}
		}

		/// <summary>
		/// In edit mode it fills the controls and both datasets from the database. In new mode it
		/// shows the parent given to the constructor.
		/// </summary>
		private void frmBlogDiscussionGroupEntry_Load(object sender, System.EventArgs e)
		{
			string[] saSQL=new string[3];
			int iRet = -1;
			string sErrorDescription=string.Empty;
			try
			{
				if(iGroupID>0)
				{
					// The parent cannot change while editing. The descendant path rewrite in
					// btnOK_Click depends on the parent path text staying as loaded.
					btnSelectLevel.Enabled = false;
					btnRemoveLevel.Enabled = false;
					// The self join supplies the parent's path as PARENT_LEVEL_PATH. The LEFT JOIN
					// keeps a top-level group whose parent id matches no row, leaving that path
					// empty.
					saSQL[0]="*,SELECT GRP.GROUP_NAME,GRP.PARENT_GROUP_ID,GP.GROUP_LEVEL_PATH AS PARENT_LEVEL_PATH,GRP.GROUP_LEVEL_PATH FROM BLOG_DISCUSSION_GROUP GRP LEFT JOIN BLOG_DISCUSSION_GROUP GP ON GRP.PARENT_GROUP_ID = GP.GROUP_ID WHERE GRP.GROUP_ID = " + iGroupID;
					saSQL[1]="*,SELECT G.LOGIN_NAME,UM.USER_NAME FROM BLOG_DISCUSSION_GROUP_USERS G LEFT JOIN USER_MSTR UM ON G.LOGIN_NAME = UM.LOGIN_NAME WHERE G.GROUP_ID = " + iGroupID;
					saSQL[2]="*,SELECT RATING_CRITERIA_GROUP_ID AS GROUP_ID,GROUP_NAME,RATING_CRITERIA_ID AS CRITERIA_ID,CRITERIA_NAME FROM BLOG_DISCUSSION_GROUP_RATING_DTLS R LEFT JOIN BLOG_RATING_CRITERIAS C ON R.RATING_CRITERIA_ID=C.CRITERIA_ID LEFT JOIN BLOG_RATING_CRITERIA_GROUPS G ON R.RATING_CRITERIA_GROUP_ID=G.GROUP_ID WHERE R.GROUP_ID=" + iGroupID;
					// The three statements are filled into tables 0, 1 and 2 of oDsDiscussionGrp,
					// in that order.
					iRet=oTools.GetData(oTools.Native,saSQL, ref oDsDiscussionGrp, ref sErrorDescription);
					if(iRet==1)
					{
						if(oDsDiscussionGrp!=null && oDsDiscussionGrp.Tables.Count>0)
						{
							if(oDsDiscussionGrp.Tables[0].Rows.Count>0)
							{
								txtGroupName.Text = oDsDiscussionGrp.Tables[0].Rows[0]["GROUP_NAME"].ToString();
								sOldGroupName = oDsDiscussionGrp.Tables[0].Rows[0]["GROUP_NAME"].ToString();
							}
							if(oDsDiscussionGrp!=null && oDsDiscussionGrp.Tables.Count>1)
							{
								xtlUsers.KeyFieldName = "LOGIN_NAMe";
								xtlUsers.DataSource = oDsDiscussionGrp.Tables[1].DefaultView;
								// Merge copies the stored members into oDsUsers, so the user
								// selection and the save both start from the current membership.
								oDsUsers.Merge(oDsDiscussionGrp.Tables[1]);
							}

							// The parent id is kept as text in the Tag; btnOK_Click converts it
							// back to a number.
							txtCategoryLevel.Tag = oDsDiscussionGrp.Tables[0].Rows[0]["PARENT_GROUP_ID"].ToString();
							txtCategoryLevel.Text = oDsDiscussionGrp.Tables[0].Rows[0]["PARENT_LEVEL_PATH"].ToString();

							if(oDsDiscussionGrp.Tables.Count>2)
							{
								gdcCriteria.DataSource = oDsDiscussionGrp.Tables[2].DefaultView;;
								// Copied into oDsCriteria so that btnAddCriteria_Click and
								// btnOK_Click work on the stored criteria.
								oDsCriteria.Merge(oDsDiscussionGrp.Tables[2]);
							}
						}
					}
					else if(iRet==0)
					{
						MessageBox.Show(MsgManager.GetMessage("M_1275"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
						try
						{
                            oTools.ErrorLog(sErrorDescription, sErrorDescription, "", this.Name, "MeltaVo");
						}		
						catch{}
					}
				
				}
				else
				{
					// New group: the constructor's parent id goes into the Tag, where btnOK_Click
					// reads it. A value of -1 there means top level.
					txtCategoryLevel.Tag = iParentGroupId;
					txtCategoryLevel.Text = sParentLevelPath;
				}
				
				CWEIManager oCWEI=null;
				object oCWEIForm=null;
				oCWEI= new CWEIManager(ref oTools);
				oCWEIForm = this;
				string  sErrDesc = string.Empty;
				// Passes the module file name, this form's name and the form itself to
				// CWEIManager.Initialise.
				if(oCWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name , this.Name , ref oCWEIForm ,ref sErrDesc)==1)
				{
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1436"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
				}		
				catch{}
			}
		}

		/// <summary>
		/// Opens the criteria selection and, when it returns a table, replaces oDsCriteria and the
		/// grid binding with it.
		/// </summary>
		private void btnAddCriteria_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectRatingCriteriaAndGroup frmObj = null;
				// The current criteria table is handed to the dialog when one exists; otherwise
				// the dialog opens without a starting selection.
				if(oDsCriteria!=null && oDsCriteria.Tables.Count>0)
					frmObj = new frmSelectRatingCriteriaAndGroup(ref oTools,oDsCriteria.Tables[0]);
				else
					frmObj = new frmSelectRatingCriteriaAndGroup(ref oTools);
				
				frmObj.ShowDialog();
				frmObj.Dispose();
				// After Select the criteria set is replaced wholesale by the dialog's selection;
				// closed without Select, it hands back no table and the criteria stay. The current
				// rows are passed in so the dialog can start from them.
				if(frmObj.oDsSelectedCr.Tables.Count==0)
					return;
				// A new dataset replaces the old one, so the grid is rebound below; its old
				// binding still points at the previous dataset's view.
				oDsCriteria=null;
				oDsCriteria = new DataSet();
				oDsCriteria.Merge(frmObj.oDsSelectedCr);
				frmObj=null;
				if(oDsCriteria!=null && oDsCriteria.Tables.Count>0)
					gdcCriteria.DataSource = oDsCriteria.Tables[0].DefaultView;
			}
			catch(Exception ex)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1611"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
				}		
				catch{}
			}
		}

		/// <summary>
		/// Lets the user change the membership through the shared user search, then shows the
		/// resulting rows in the tree.
		/// </summary>
		private void btnAddUser_Click(object sender, System.EventArgs e)
		{
			int iReturn = -1;
			string sErrorDescription = string.Empty;
			try
			{
				CommomSearch oCommonSearch = new CommomSearch(ref oTools);
				// oDsUsers is passed by reference, so the search works on the current rows. A
				// return of 0 means an error and 1 means done.
				iReturn = oCommonSearch.Get_SelectUsers(ref oDsUsers, ref sErrorDescription);
				if(iReturn == 0)
				{
					// The message appears only when a description came back, but the log entry is
					// written either way.
					if(   sErrorDescription != string.Empty && sErrorDescription.Length > 0)
						MessageBox.Show(MsgManager.GetMessage( "M_1394"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);  
					try
					{
                        oTools.ErrorLog(sErrorDescription, sErrorDescription, "", this.Name, "MeltaVo");
					}	
					catch{}
				}
				else if(iReturn ==1)
				{
					if(oDsUsers==null || oDsUsers.Tables.Count==0)
						return;
					// The tree is unbound before the filter changes and bound again after it,
					// inside BeginUpdate/EndUpdate.
					xtlUsers.DataSource = null;
					xtlUsers.BeginUpdate();
					// Removed users are hidden but stay in the table, so btnOK_Click can still
					// turn them into delete statements.
					oDsUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
					if(oDsUsers!=null && oDsUsers.Tables.Count>0)
						xtlUsers.DataSource = oDsUsers.Tables[0].DefaultView; 
					xtlUsers.KeyFieldName = "LOGIN_NAMe";
					// AcceptChanges only resets the DataRow states. ROW_STATUS is an ordinary
					// column value, so the "A" and "D" marks survive for btnOK_Click.
					oDsUsers.AcceptChanges(); 
					xtlUsers.EndUpdate();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(MsgManager.GetMessage( "M_1152"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
				}	
				catch{}
			}
		}

		/// <summary>
		/// Only a positive iCategoryId from the dialog replaces the parent; closing it without a
		/// choice keeps the current one. The button is enabled only for new groups.
		/// </summary>
		private void btnSelectLevel_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectDiscussionGroupLevel frmObj = new frmSelectDiscussionGroupLevel(ref oTools);
				frmObj.ShowDialog();
				if(frmObj.iCategoryId>0)
				{
					txtCategoryLevel.Tag = frmObj.iCategoryId;
					txtCategoryLevel.Text = frmObj.sCategoryLevelPath;
				}
				frmObj.Dispose();
				frmObj = null;
			}
			
			catch(Exception ex)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1607"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
				}		
				catch{}
			}
		}

		/// <summary>
		/// Clears the parent. btnOK_Click maps the empty Tag to -1, so the group is saved at top
		/// level with a path equal to its name.
		/// </summary>
		private void btnRemoveLevel_Click(object sender, System.EventArgs e)
		{
			try
			{
				txtCategoryLevel.Text = string.Empty;
				txtCategoryLevel.Tag = string.Empty;
				
			}
			
			catch(Exception ex)
			{
				MessageBox.Show(MsgManager.GetMessage("M_1186"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				try
				{
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
				}		
				catch{}
			}
		}

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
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
