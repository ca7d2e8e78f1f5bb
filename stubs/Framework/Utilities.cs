// Stand-in for the suite's Utilities library: MailTools (no mail server here: each mail is written as a file in the
// folder the setting "MailOutbox" names), DocumentTools (files kept in the folder the setting "FileStore" names, one
// FILE_INDEX row each) and frmBasicDetails (a user's USER_MSTR row and picture).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Stubs.Framework;

namespace Utilities
{
    public class MailTools
    {
        private readonly Shared.Tools oTools;

        public MailTools(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>Mails one user, named by login.</summary>
        public int SendMail(string sFrom, string sTo, int iMailType, string sSubject, string sBody, DataSet oDsAttachments,
            int iPriority, int iModule, int iObjectId, Shared.Enumerators.Mail.ExternalMailList eList, ref string sErr)
        {
            return Send(sFrom, new[] { sTo }, sSubject, sBody, ref sErr);
        }

        /// <summary>Mails every user whose LOGIN_NAME is in the rows of the recipients' Tables[0].</summary>
        public int SendMail(string sFrom, DataSet oDsRecipients, string sSubject, string sBody, DataSet oDsAttachments,
            int iPriority, string sObjectName, int iObjectId, Shared.Enumerators.Mail.ExternalMailList eList, ref string sErr)
        {
            List<string> oLogins = new List<string>();
            if (oDsRecipients != null && oDsRecipients.Tables.Count > 0)
                foreach (DataRow dr in oDsRecipients.Tables[0].Rows) oLogins.Add(dr["LOGIN_NAME"].ToString());
            return Send(sFrom, oLogins, sSubject, sBody, ref sErr);
        }

        /// <summary>Writes one file per recipient into the outbox; 1 when every recipient got one, else -1 with sErr.</summary>
        private int Send(string sFrom, IEnumerable<string> oLogins, string sSubject, string sBody, ref string sErr)
        {
            string sOutbox = oTools.Setting("MailOutbox");
            if (string.IsNullOrEmpty(sOutbox)) { sErr = "The setting MailOutbox is not set."; return -1; }
            string sSender = Address(sFrom, ref sErr);
            if (sSender == null) return -1;
            int iRet = 1;
            Directory.CreateDirectory(sOutbox);
            foreach (string sLogin in oLogins)
            {
                string sRecipient = Address(sLogin, ref sErr);
                if (sRecipient == null) { iRet = -1; continue; }
                string sText = "From: " + sSender + "\r\nTo: " + sRecipient + "\r\nDate: " + DateTime.Now.ToString("R") +
                    "\r\nSubject: " + sSubject + "\r\n\r\n" + sBody + "\r\n";
                File.WriteAllText(Path.Combine(sOutbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N") + ".txt"),
                    sText, Encoding.UTF8);
            }
            return iRet;
        }

        /// <summary>"USER_NAME &lt;LOGIN_NAME&gt;" of a USER_MSTR row, or null with sErr set.</summary>
        private string Address(string sLogin, ref string sErr)
        {
            DataTable dt = Db.Query(oTools, "SELECT LOGIN_NAME,USER_NAME FROM USER_MSTR WHERE LOGIN_NAME=@p0", ref sErr, sLogin);
            if (dt == null) return null;
            if (dt.Rows.Count == 0) { sErr = "No user " + sLogin + "."; return null; }
            return dt.Rows[0]["USER_NAME"] + " <" + dt.Rows[0]["LOGIN_NAME"] + ">";
        }
    }

    public class DocumentTools
    {
        private readonly Shared.Tools oTools;

        public DocumentTools(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>Copies a file into the store under a new FILE_INDEX row; iFileId gets its FILE_ID, or -1 with sErr.</summary>
        public int Add_File(ref int iFileId, string sPath, ref string sErr, Shared.NucleusEnumerators.Document.DocumentType eType)
        {
            iFileId = -1;
            try
            {
                DataTable dt = Db.Query(oTools, "SELECT COALESCE(MAX(FILE_ID),0)+1 AS ID FROM FILE_INDEX", ref sErr);
                if (dt == null) return -1;
                int iNew = Convert.ToInt32(dt.Rows[0]["ID"]);
                string sTarget = FileStore.PathOf(oTools, iNew);
                Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
                File.Copy(sPath, sTarget, true);
                if (!Db.Execute(oTools, "INSERT INTO FILE_INDEX (FILE_ID,ORIGINAL_F_NAME) VALUES (@p0,@p1)", ref sErr,
                    iNew, Path.GetFileName(sPath.Replace('\\', '/'))))
                {
                    File.Delete(sTarget);
                    return -1;
                }
                iFileId = iNew;
                return 1;
            }
            catch (Exception ex) { sErr = ex.Message; return -1; }
        }

        /// <summary>Deletes a stored file and its FILE_INDEX row; 1, or -1 with sErr.</summary>
        public int Remove_File(int iFileId, ref string sErr)
        {
            try
            {
                if (!Db.Execute(oTools, "DELETE FROM FILE_INDEX WHERE FILE_ID=@p0", ref sErr, iFileId)) return -1;
                File.Delete(FileStore.PathOf(oTools, iFileId));
                return 1;
            }
            catch (Exception ex) { sErr = ex.Message; return -1; }
        }

        public int View_File(int iFileId, ref string sMsg)
        {
            try { FileStore.View(oTools, iFileId); return 1; }
            catch (Exception ex) { sMsg = ex.Message; return -1; }
        }

        /// <summary>Asks where to and copies a stored file there; sTarget gets the path (empty when the user cancels).</summary>
        public int Copy_File(int iFileId, ref string sTarget, ref string sMsg)
        {
            try { sTarget = FileStore.SaveAs(oTools, iFileId) ?? string.Empty; return 1; }
            catch (Exception ex) { sMsg = ex.Message; return -1; }
        }
    }

    /// <summary>Shows one user's USER_MSTR row and, when IMAGE_FILE_ID names a stored file, the picture.</summary>
    public class frmBasicDetails : Form
    {
        public frmBasicDetails(ref Shared.Tools roTools, string sLoginName)
        {
            Text = sLoginName;
            ClientSize = new Size(460, 260);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            PictureBox pbPicture = new PictureBox { Dock = DockStyle.Left, Width = 160, SizeMode = PictureBoxSizeMode.Zoom };
            ListView lvDetails = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };
            lvDetails.Columns.Add("", 120);
            lvDetails.Columns.Add("", 170);
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnClose);
            CancelButton = btnClose;
            Controls.Add(lvDetails);
            Controls.Add(pbPicture);
            Controls.Add(pnlButtons);

            string sErr = string.Empty;
            DataTable dt = Db.Query(roTools, "SELECT * FROM USER_MSTR WHERE LOGIN_NAME=@p0", ref sErr, sLoginName);
            if (dt == null || dt.Rows.Count == 0)
            {
                lvDetails.Items.Add(dt == null ? sErr : "No user " + sLoginName + ".");
                return;
            }
            DataRow dr = dt.Rows[0];
            foreach (DataColumn dc in dt.Columns)
                if (dc.ColumnName != "IMAGE_FILE_ID")
                    lvDetails.Items.Add(new ListViewItem(new[] { dc.ColumnName, dr[dc].ToString() }));
            Text = dr["USER_NAME"].ToString();
            int iImage;
            if (dt.Columns.Contains("IMAGE_FILE_ID") && int.TryParse(dr["IMAGE_FILE_ID"].ToString(), out iImage))
            {
                try { pbPicture.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(FileStore.PathOf(roTools, iImage)))); }
                catch (Exception) { }
            }
        }
    }
}
