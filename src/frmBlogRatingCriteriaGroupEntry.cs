/*
 * Adds or edits one rating-criteria group and the list of criteria linked to it. The constructor
 * used sets igGroupID, and every handler reads it to choose between add and edit. In edit mode,
 * Load fills the name and oDtCriteria from the database. The Select Criteria button swaps
 * oDtCriteria for the picker's result. OK writes the group row and then rewrites its links from
 * oDtCriteria. Each database step runs only when the one before returned 1, so the first failure
 * stops the rest.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MeltaVo
{
    public partial class frmBlogRatingCriteriaGroupEntry : Form
    {
        private Shared.Tools oTools = null;
        /// <summary>
        /// -1 means a new group; any value above 0 is an existing GROUP_ID. btnOK_Click sets it
        /// once a new group row has been inserted.
        /// </summary>
        private int igGroupID = -1;
        /// <summary>
        /// The criteria linked to the group (CRITERIA_ID, CRITERIA_NAME). It is also the table the
        /// picker pre-ticks, and the picker's result replaces it.
        /// </summary>
        private DataTable oDtCriteria = new DataTable();

        /// <summary>
        /// Use this constructor to add a group.
        /// </summary>
        public frmBlogRatingCriteriaGroupEntry(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Use this constructor to edit the group with this GROUP_ID.
        /// </summary>
        public frmBlogRatingCriteriaGroupEntry(ref Shared.Tools roTools, int iGroupID)
        {
            InitializeComponent();
            oTools = roTools;
            igGroupID = iGroupID;
        }

        private void frmBlogRatingCriteriaGroupEntry_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable oDtGroup = new DataTable();
            try
            {
                // In add mode nothing is read, and oDtCriteria stays an empty table with no
                // columns, which binds as an empty list.
                if (igGroupID > 0)
                {
                    // The criteria query runs only if the group query returned 1. Either failure
                    // shows the error text from sErr and leaves the form open with blank fields.
                    if (oTools.GetDataParams("SELECT GROUP_NAME FROM BLOG_RATING_CRITERIA_GROUPS WHERE GROUP_ID=@p0", new object[] { igGroupID }, ref oDtGroup, ref sErr) != 1
                        || oTools.GetDataParams("SELECT B.CRITERIA_ID,C.CRITERIA_NAME FROM BLOG_CRITERIA_GROUP_LINKING B INNER JOIN BLOG_RATING_CRITERIAS C ON B.CRITERIA_ID=C.CRITERIA_ID WHERE B.GROUP_ID=@p0 ORDER BY C.CRITERIA_NAME",
                            new object[] { igGroupID }, ref oDtCriteria, ref sErr) != 1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A GROUP_ID with no row leaves the name box empty, while any links it has are
                    // still listed.
                    if (oDtGroup.Rows.Count > 0)
                        txtGroupName.Text = oDtGroup.Rows[0]["GROUP_NAME"].ToString();
                }
                BindCriteria();
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1437"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        private void BindCriteria()
        {
            // Clearing DataSource first makes the list rebind even when the same table is assigned
            // again. DisplayMember is set before the new source so rows show CRITERIA_NAME from
            // the start.
            lstCriteria.DataSource = null;
            lstCriteria.DisplayMember = "CRITERIA_NAME";
            lstCriteria.DataSource = oDtCriteria;
        }

        private void btnSelectCriteria_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelectRatingCriteria oFrm = new frmSelectRatingCriteria(ref oTools, oDtCriteria);
                oFrm.ShowDialog();
                // The picker's table gets columns only when Select is clicked; closing it any other
                // way keeps the current list.
                if (oFrm.oDtSelectedCr.Columns.Count > 0)
                {
                    // The picker's table becomes the new selection as it is; nothing reaches the
                    // database until OK is clicked.
                    oDtCriteria = oFrm.oDtSelectedCr;
                    BindCriteria();
                }
                oFrm.Dispose();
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Taken once at the start so the messages match the mode the click began in, even
            // though the new-group branch changes igGroupID.
            bool bNew = igGroupID <= 0;
            string sErr = string.Empty;
            int iRet = -1;
            int iGroupID = -1;
            try
            {
                // Only a completely empty name is rejected; a name made of spaces is saved.
                if (txtGroupName.Text == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2405"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtGroupName.Focus();
                    return;
                }
                if (bNew)
                {
                    // The new GROUP_ID comes from the CRITERIA_GROUP_ID counter in BLOG_COUNTERS,
                    // and the INSERT runs only if that call returned 1.
                    iRet = oTools.GetNextID("CRITERIA_GROUP_ID", "BLOG_COUNTERS", ref iGroupID, ref sErr);
                    if (iRet == 1)
                        iRet = oTools.ExecuteParams("INSERT INTO BLOG_RATING_CRITERIA_GROUPS (GROUP_ID,GROUP_NAME) VALUES(@p0,@p1)", new object[] { iGroupID, txtGroupName.Text }, ref sErr);
                    // Once the group row exists, a retry after a failed link save updates it
                    // instead of adding a second group.
                    if (iRet == 1)
                        igGroupID = iGroupID;
                }
                else
                {
                    // Editing replaces the links wholesale: the old rows are deleted here and the
                    // current list is inserted below.
                    iRet = oTools.ExecuteParams("UPDATE BLOG_RATING_CRITERIA_GROUPS SET GROUP_NAME=@p0 WHERE GROUP_ID=@p1", new object[] { txtGroupName.Text, igGroupID }, ref sErr);
                    if (iRet == 1)
                        iRet = oTools.ExecuteParams("DELETE FROM BLOG_CRITERIA_GROUP_LINKING WHERE GROUP_ID=@p0", new object[] { igGroupID }, ref sErr);
                }
                // All links go in one INSERT: (group, criterion 1), (group, criterion 2), ...
                if (iRet == 1 && oDtCriteria.Rows.Count > 0)
                {
                    // Slot 0 holds the group and slots 1 to n hold the criteria. With criteria 7,
                    // 9 and 12, oValues is {group, 7, 9, 12} and sValues is
                    // (@p0,@p1),(@p0,@p2),(@p0,@p3).
                    object[] oValues = new object[oDtCriteria.Rows.Count + 1];
                    string sValues = string.Empty;
                    oValues[0] = igGroupID;
                    for (int i = 0; i < oDtCriteria.Rows.Count; i++)
                    {
                        oValues[i + 1] = Convert.ToInt32(oDtCriteria.Rows[i]["CRITERIA_ID"]);
                        sValues += (i > 0 ? "," : "") + "(@p0,@p" + (i + 1) + ")";
                    }
                    iRet = oTools.ExecuteParams("INSERT INTO BLOG_CRITERIA_GROUP_LINKING (GROUP_ID,CRITERIA_ID) VALUES" + sValues, oValues, ref sErr);
                }
                // An empty criteria list skips the link INSERT, so iRet keeps the result of the
                // previous step and the group is saved with no links.
                if (iRet != 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage(bNew ? "M_1224" : "M_1683"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(sErr, sErr, "", this.Name, "MeltaVo");
                    }
                    catch
                    {
                    }
                    return;
                }
                // Success closes the form; a failure above returns and keeps it open for another
                // try.
                MessageBox.Show(WMsg.MsgManager.GetMessage(bNew ? "M_638" : "M_639"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1224"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            Close();
        }
    }
}
