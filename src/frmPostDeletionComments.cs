using System;
using System.Windows.Forms;

namespace MeltaVo
{
    public partial class frmPostDeletionComments : Form
    {
        private Shared.Tools oTools = null;
        /// <summary>
        /// The reason entered. It stays empty unless OK is clicked with some text, so a cancelled
        /// dialog hands back string.Empty.
        /// </summary>
        public string sComments = string.Empty;

        public frmPostDeletionComments(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a completely empty box is rejected, as in the other entry forms.
                if (txtComments.Text == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2495"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtComments.Focus();
                    return;
                }
                sComments = txtComments.Text;
                Close();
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

        private void btnCancel_Click(object sender, EventArgs e)
        {
            sComments = string.Empty;
            Close();
        }
    }
}
