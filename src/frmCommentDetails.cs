/*
 * Shows one blog comment and lets its author edit and save its title and text. The constructor
 * fills the boxes and decides, from the author name and the login in Tools, whether editing is
 * allowed. btnSave_Click then checks both fields and writes them back to the comment's row.
 */
using System;
using System.Windows.Forms;

namespace MeltaVo
{
    public partial class frmCommentDetails : Form
    {
        private Shared.Tools oTools = null;
        /// <summary>
        /// The COMMENT_ID that the save updates; the constructor sets it once.
        /// </summary>
        private int iCommentID = -1;

        /// <summary>
        /// Shows one comment. Only its author (sCreatedBy equal to the login, compared without
        /// case as SQL Server compares logins) may change and save it; for anyone else the boxes
        /// are read-only and there is no Save button.
        /// </summary>
        public frmCommentDetails(ref Shared.Tools roTools, string sCommentTitle, string sCommentDescr, int iCommentId, string sCreatedBy)
        {
            InitializeComponent();
            oTools = roTools;
            iCommentID = iCommentId;
            txtCommentTitle.Text = sCommentTitle;
            txtCommentContent.Text = sCommentDescr;
            // A case-insensitive compare; a null author never equals a non-null login.
            bool bAuthor = string.Compare(sCreatedBy, oTools.LoginName, true) == 0;
            txtCommentTitle.ReadOnly = !bAuthor;
            txtCommentContent.ReadOnly = !bAuthor;
            btnSave.Visible = bAuthor;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // The same checks and messages as posting a new comment.
                if (txtCommentTitle.Text.Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2494"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCommentTitle.Focus();
                    return;
                }
                // The title is checked first, so with both boxes empty only the title message
                // appears.
                if (txtCommentContent.Text.Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2495"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtCommentContent.Focus();
                    return;
                }
                // Title and text are written together in one UPDATE keyed only by iCommentID; any
                // return other than 1 counts as a failure.
                if (oTools.ExecuteParams("UPDATE BLOG_POST_COMMENTS SET COMMENT_TITLE=@p0,COMMENT_DESCR=@p1 WHERE COMMENT_ID=@p2",
                        new object[] { txtCommentTitle.Text, txtCommentContent.Text, iCommentID }, ref sErr) != 1)
                {
                    // On failure the error text in sErr is logged and the form stays open with the
                    // edits intact.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1465"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        oTools.ErrorLog(sErr, sErr, "", this.Name, "MeltaVo");
                    }
                    catch
                    {
                    }
                    return;
                }
                // The dialog closes only after a successful save.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_593"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            catch (Exception ex)
            {
                // An exception shows the same save-failed message as a failed UPDATE.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1465"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
