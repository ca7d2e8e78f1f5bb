namespace MeltaVo
{
    partial class frmBlogRatingCriteriaGroupEntry
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.lstCriteria = new System.Windows.Forms.ListBox();
            this.btnSelectCriteria = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(12, 15);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Text = "Group Name:";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(100, 12);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(272, 20);
            this.txtGroupName.TabIndex = 0;
            // 
            // lblCriteria
            // 
            this.lblCriteria.AutoSize = true;
            this.lblCriteria.Location = new System.Drawing.Point(12, 44);
            this.lblCriteria.Name = "lblCriteria";
            this.lblCriteria.Text = "Criteria:";
            // 
            // lstCriteria
            // 
            this.lstCriteria.IntegralHeight = false;
            this.lstCriteria.Location = new System.Drawing.Point(12, 62);
            this.lstCriteria.Name = "lstCriteria";
            this.lstCriteria.Size = new System.Drawing.Size(360, 160);
            this.lstCriteria.TabIndex = 1;
            // 
            // btnSelectCriteria
            // 
            this.btnSelectCriteria.Location = new System.Drawing.Point(12, 232);
            this.btnSelectCriteria.Name = "btnSelectCriteria";
            this.btnSelectCriteria.Size = new System.Drawing.Size(110, 25);
            this.btnSelectCriteria.TabIndex = 2;
            this.btnSelectCriteria.Text = "Select Criteria...";
            this.btnSelectCriteria.UseVisualStyleBackColor = true;
            this.btnSelectCriteria.Click += new System.EventHandler(this.btnSelectCriteria_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(297, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmBlogRatingCriteriaGroupEntry
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 269);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.lblCriteria);
            this.Controls.Add(this.lstCriteria);
            this.Controls.Add(this.btnSelectCriteria);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBlogRatingCriteriaGroupEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rating Criteria Group";
            this.Load += new System.EventHandler(this.frmBlogRatingCriteriaGroupEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.ListBox lstCriteria;
        private System.Windows.Forms.Button btnSelectCriteria;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
