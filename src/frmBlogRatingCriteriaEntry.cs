/*
 * A fixed-size dialog that adds a rating criterion to, or renames one in, the
 * BLOG_RATING_CRITERIAS table. The caller passes a shared Shared.Tools object, plus an ID and name
 * when editing. The load handler shows the name and hands the form to a CWEIManager. The OK
 * handler checks the text, gets the server date, then builds and runs an UPDATE or an INSERT
 * through that same Tools object. Errors show a warning and are written to the log, and any
 * failure while logging is swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
#region DevExpress
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Frames;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
#endregion

namespace MeltaVo
{
	public class frmBlogRatingCriteriaEntry : Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtCriteriaName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// -1 selects insert mode. btnOK_Click treats only IDs above zero as an update, so an ID of
		/// 0 also inserts.
		/// </summary>
		private int igCriteriaID=-1;
		private string sgCriteriaName=string.Empty;
		Shared.Tools oTools=null;

		#region Dispose functions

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
		#endregion Dispose functions
		/// <summary>
		/// Edit constructor: the fields are set before Load fires, so the load handler and
		/// btnOK_Click see the ID and name.
		/// </summary>
		public frmBlogRatingCriteriaEntry(ref Shared.Tools roTools,int iCrID,string sCrName)
		{
			InitializeComponent();
			igCriteriaID=iCrID;
			sgCriteriaName=sCrName;
			oTools=roTools;
		}
	
		/// <summary>
		/// Insert constructor: the ID stays -1 and the name stays empty, so OK takes the insert
		/// path.
		/// </summary>
		public frmBlogRatingCriteriaEntry(ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools=roTools;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlogRatingCriteriaEntry));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtCriteriaName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtCriteriaName);
			this.groupBox1.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// txtCriteriaName
			// 
			resources.ApplyResources(this.txtCriteriaName, "txtCriteriaName");
			this.txtCriteriaName.Name = "txtCriteriaName";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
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
			// frmBlogRatingCriteriaEntry
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBlogRatingCriteriaEntry";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmBlogRatingCriteriaEntry_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private void frmBlogRatingCriteriaEntry_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Only a non-empty name is copied, so in insert mode the text box keeps its
				// resource default.
				if(sgCriteriaName!=string.Empty)
					txtCriteriaName.Text=sgCriteriaName;
				//To set values in CWEI
				Shared.CWEIManager oCWEIMgr=null;
				object objCWEI=null;
				oCWEIMgr=new Shared.CWEIManager(ref oTools);
				objCWEI=this;
				string status=string.Empty;

				// Passes the module file name, the form's Name and the form itself by reference;
				// the returned status is not read afterwards.
				oCWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref objCWEI, ref status);
			}
			catch(Exception exc)
			{
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1437"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				// Logging has its own try so that a failing logger cannot throw out of the Load
				// handler.
				try
				{
					oTools.ErrorLog(exc.ToString(),exc.Message,"",this.Name,"MeltaVo");
				}
				catch
				{
				}
			}
		}
		

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string []InsertSQLResult=null;
			string []sSQl=null;
			try
			{
				// Only an exactly empty string is rejected; text made only of spaces is accepted.
				if(txtCriteriaName.Text==string.Empty)
				{
					System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2405"),oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
				sSQl=new string[1];
				InsertSQLResult=new string[1];
				int ret=-1;
				int iCrID=-1;
				string sDate=string.Empty;
				string sEventDate=string.Empty;
				string sCrName=string.Empty;
				//get the app server date
				ret=oTools.GetDate(ref sDate,ref sEventDate);
				// For example, ID 7 gives "... WHERE CRITERIA_ID=7", while -1 or 0 goes to the
				// insert branch.
				if(this.igCriteriaID>0)//update
				{
					// The name and the login go inside quotes after CompileSQL; the ID is appended
					// as a bare number.
					sSQl[0]="UPDATE BLOG_RATING_CRITERIAS SET CRITERIA_NAME='"+this.oTools.CompileSQL(txtCriteriaName.Text)+"'"+
						",LAST_EDITED_BY='"+oTools.CompileSQL(oTools.LoginName)+"'"+
						",LAST_EDITED_ON='"+sDate+"' WHERE CRITERIA_ID="+this.igCriteriaID;
					// A result of -1 means failure, and the form then stays open so the user can
					// try again.
					ret=oTools.ExecuteSQL(oTools.Native,sSQl,ref InsertSQLResult,ref sEventDate);
					if(ret==-1)
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_1683"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					else
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_639"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						Close();
					}
				}
				else//insert
				{
					//get the criteria id count
					ret=this.oTools.GetNextID("CRITERIA_ID","BLOG_COUNTERS",ref iCrID,ref sEventDate);
					// The ID comes from the counter table before the insert, so a criterion number
					// is taken even if the insert then fails. Without an ID nothing is inserted.
					if(ret==-1)
					{
						// The same message is shown when getting the ID fails, when the insert
						// fails and when an exception occurs.
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_1224"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
					sSQl[0]="INSERT INTO BLOG_RATING_CRITERIAS (CRITERIA_ID,CRITERIA_NAME,LAST_EDITED_BY,LAST_EDITED_ON)"+
						" VALUES("+iCrID+",'"+this.oTools.CompileSQL(txtCriteriaName.Text)+"'"+
						",'"+oTools.CompileSQL(oTools.LoginName)+"'"+
						",'"+sDate+"')";
					ret=oTools.ExecuteSQL(oTools.Native,sSQl,ref InsertSQLResult,ref sEventDate);
					if(ret==-1)
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_1224"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					else
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_638"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						Close();
					}
				}				
			}
			catch(Exception exc)
			{
				// An exception on either path shows this same message and leaves the form open.
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1224"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				try
				{
					oTools.ErrorLog(exc.ToString(),exc.Message,"",this.Name,"MeltaVo");
				}
				catch
				{
				}
			}
			finally
			{
				sSQl=null;
				InsertSQLResult=null;
			}	
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without writing anything.
			Close();
		}
	}
}
