/*
 * Shows rating-criteria groups as a two-level tree, with each group's linked criteria under it,
 * and lets the user search, add, edit and delete groups. FillCriteriaGroups drives every refresh:
 * it runs one UNION query, optionally filtered by a group-name prefix from the toolbar combo,
 * numbers the rows, points each criterion row at its group's new number and binds the table to the
 * tree. The Add, Properties and Remove handlers each pass two permission checks through one lazily
 * created CSecurity before they act, and then call FillCriteriaGroups again. The dataset, the
 * security object and the last check result are fields shared by all handlers.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Shared;
using WMsg;
using System.Data;
using WSecurity;

namespace MeltaVo
{
    public partial class frmBlogRatigCriteriaGroupList : Form
    {
        /// <summary>
        /// Passed in by reference and used by every handler for data access, messages, help and
        /// error logging, so it must be set before Load runs.
        /// </summary>
        Tools oTools = null;
        /// <summary>
        /// Reused on every reload; GetData fills it by reference, and its first table becomes the
        /// tree's data source.
        /// </summary>
        DataSet oDsView = new DataSet();
        /// <summary>
        /// Created on first use by Add, Properties or Remove and then reused by all three.
        /// </summary>
        CSecurity oCsecurity = null;
        /// <summary>
        /// Holds only the result of the latest permission check; each handler resets it to false
        /// before checking.
        /// </summary>
        bool bSecurity = false;
        /// <summary>
        /// Stores the tools only; nothing is queried until the Load event fires.
        /// </summary>
        public frmBlogRatigCriteriaGroupList(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Fills the tree first and then initialises CWEIManager with this assembly's module name
        /// and the form name; a return value of 1 leads to no action and the caption comes back
        /// unused.
        /// </summary>
        private void frmBlogRatigCriteriaGroupList_Load(object sender, EventArgs e)
        {
            try
            {
                FillCriteriaGroups();

                Shared.CWEIManager oWEIManager = null;
                object ofrmRef;
                oWEIManager = new Shared.CWEIManager(ref oTools);
                ofrmRef = this;
                string strCaption = string.Empty;
                if (oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref ofrmRef, ref strCaption) == 1)
                {

                }
            }
            catch (Exception ex)
            {
                // The inner try keeps a failure while writing the error log from escaping the Load
                // handler; the same pattern is used by every catch below.
                MessageBox.Show(MsgManager.GetMessage("M_1428"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from the database using the combo text as a group-name prefix,
        /// then refills the combo's search list.
        /// </summary>
        private void FillCriteriaGroups()
        {
            // Starts at 1, so binding is skipped only when GetData explicitly returns -1.
            int iRes = 1;
            string[] arrSQL = new string[1];
            string strErr = string.Empty;
            try
            {
                // Group rows get PARENT_ID -1 and OBJECT_ID = GROUP_ID; criterion rows get
                // PARENT_ID = their GROUP_ID and OBJECT_ID = CRITERIA_ID. ID is 0 on every row and
                // is filled in below. With text, both halves of the UNION are filtered by the same
                // prefix, so criteria are listed only under groups whose names match, for example
                // typing "Qu" keeps "Quality" and its criteria.
                if (tsbCmbLookFor.Text == string.Empty)
                    arrSQL[0] = "*,SELECT -1 as PARENT_ID,GROUP_ID AS OBJECT_ID,GROUP_NAME AS OBJECT_NAME,0 as ID FROM BLOG_RATING_CRITERIA_GROUPS "
                        + "UNION SELECT A.GROUP_ID as PARENT_ID,B.CRITERIA_ID,C.CRITERIA_NAME,0 as ID  FROM BLOG_RATING_CRITERIA_GROUPS A "
                        + "INNER JOIN BLOG_CRITERIA_GROUP_LINKING B ON A.GROUP_ID=B.GROUP_ID INNER JOIN BLOG_RATING_CRITERIAS C "
                        + "ON B.CRITERIA_ID=C.CRITERIA_ID ";
                else
                    arrSQL[0] = "*,SELECT -1 as PARENT_ID,GROUP_ID AS OBJECT_ID,GROUP_NAME AS OBJECT_NAME,0 as ID FROM BLOG_RATING_CRITERIA_GROUPS "
                        + "WHERE GROUP_NAME LIKE '" + oTools.CompileSQL(tsbCmbLookFor.Text) + "%'"
                        + "UNION SELECT A.GROUP_ID as PARENT_ID,B.CRITERIA_ID,C.CRITERIA_NAME,0 as ID  FROM BLOG_RATING_CRITERIA_GROUPS A "
                        + "INNER JOIN BLOG_CRITERIA_GROUP_LINKING B ON A.GROUP_ID=B.GROUP_ID INNER JOIN BLOG_RATING_CRITERIAS C "
                        + "ON B.CRITERIA_ID=C.CRITERIA_ID WHERE GROUP_NAME LIKE '" + oTools.CompileSQL(tsbCmbLookFor.Text) + "%'";

                //Get data from BLOG_RATING_CRITERIA_GROUPS table and bining it to the DataSet.
                iRes = oTools.GetData(oTools.Native, arrSQL, ref oDsView, ref strErr);

                // On -1 the tree is left as it was, but the search combo below is still refilled.
                if (iRes != -1)
                {
                    if (oDsView != null && oDsView.Tables != null)
                    {
                        // Gives every row a unique key 1..n in table order, because a CRITERIA_ID
                        // can equal a GROUP_ID and the source ids alone cannot key the tree. Three
                        // returned rows get IDs 1, 2 and 3.
                        int iLoop = 0;
                        // Reset the Id column
                        foreach (DataRow drRow in oDsView.Tables[0].Rows)
                        {
                            iLoop++;
                            drRow["ID"] = iLoop;
                        }
                        // Marks every row Unchanged so the Unchanged filter in the child lookup
                        // below sees all rows before any remapping.
                        oDsView.Tables[0].AcceptChanges();
                        DataRow[] drarrChildren = null;
                        int iObjectID;
                        int iParentID;
                        int iNewID;

                        DataRow[] drarr;

                        // Only group rows have PARENT_ID -1. Each of their child rows is pointed
                        // at the group's new sequential ID instead of its GROUP_ID. For example,
                        // if group 7 got ID 1, its criteria rows change from PARENT_ID 7 to
                        // PARENT_ID 1. Rows already remapped are no longer Unchanged, so a later
                        // group whose GROUP_ID is 1 does not take them.
                        drarr = oDsView.Tables[0].Select("PARENT_ID=-1");

                        foreach (DataRow drParent in drarr)
                        {
                            iObjectID = 0;
                            iParentID = 0;
                            iNewID = 0;

                            // TryParse leaves the value at 0 when a column cannot be parsed.
                            int.TryParse(drParent["OBJECT_ID"].ToString(), out iObjectID);
                            int.TryParse(drParent["PARENT_ID"].ToString(), out iParentID);
                            int.TryParse(drParent["ID"].ToString(), out iNewID);

                            if (iParentID == -1)
                            {
                                // Finds rows still pointing at this group's GROUP_ID that have not
                                // been remapped yet.
                                drarrChildren = oDsView.Tables[0].Select("PARENT_ID= " + iObjectID, "", DataViewRowState.Unchanged);
                                foreach (DataRow drChild in drarrChildren)
                                {
                                    drChild["PARENT_ID"] = iNewID;
                                }
                            }
                        }
                        // Commits the remapped parents so the bound view shows the final values
                        // and every row is Unchanged again.
                        oDsView.Tables[0].AcceptChanges();

                        // Links each row to the row whose ID equals its PARENT_ID, so criteria
                        // hang under the group row whose sequential ID they now hold.
                        xtlGroups.ParentFieldName = "PARENT_Id";
                        xtlGroups.KeyFieldName = "Id";
                        xtlGroups.DataSource = oDsView.Tables[0].DefaultView;
                    }


                    // Selecting the first node after each reload leaves Properties and Remove with
                    // a selection when the tree is not empty.
                    if (xtlGroups.Nodes.Count > 0)
                    {
                        xtlGroups.Nodes.FirstNode.Selected = true;
                    }
                }
                // Runs after each load attempt, including one where GetData returned -1.
                Search.CommomSearch oWrenchSearch;
                oWrenchSearch = new Search.CommomSearch(ref oTools);
                oWrenchSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.BLOGRATINGCRITERIAGROUP);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1291"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Reloads using whatever is in the combo as the name prefix.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                FillCriteriaGroups();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1604"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Clearing the text first makes FillCriteriaGroups take the unfiltered branch.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                tsbCmbLookFor.Text = "";
                FillCriteriaGroups();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1187"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Needs module-level Tools access and then add rights on criteria objects. A failed check
        /// shows its message only when the check returned text, then returns without opening
        /// anything.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string strSecurity = string.Empty;
                string strEntrySecurity = string.Empty;
                //check for the user permission for add a module
                bSecurity = false;
                if (oCsecurity == null)
                    oCsecurity = new CSecurity(ref oTools);

                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BlogModule, -1
                                                        , oTools.LoginName, CSecurity.SecurityAccess.Tools, ref strSecurity);
                if (!bSecurity)
                {
                    if (strSecurity != string.Empty)
                        MessageBox.Show(strSecurity, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BlogEntry, (int)Shared.NucleusEnumerators.BlogEntryObjectTypes.Criteria
                                            , oTools.LoginName, CSecurity.SecurityAccess.WrenchAdd, ref strEntrySecurity);
                if (!bSecurity)
                {
                    if (strEntrySecurity != string.Empty)
                        MessageBox.Show(strEntrySecurity, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The dialog's result is not checked, so the tree reloads whether the user saved
                // or cancelled.
                frmBlogRatingCriteriaGroupEntry oNewCriteriaGroup;
                oNewCriteriaGroup = new frmBlogRatingCriteriaGroupEntry(ref oTools);
                oNewCriteriaGroup.ShowDialog();
                oNewCriteriaGroup.Dispose();
                oNewCriteriaGroup = null;

                FillCriteriaGroups();
                // Focuses, scrolls to and selects the last top-level node after the reload.
                if (xtlGroups.Nodes.Count > 0)
                {
                    xtlGroups.FocusedNode = xtlGroups.Nodes.LastNode;
                    xtlGroups.MakeNodeVisible(xtlGroups.Nodes.LastNode);
                    xtlGroups.Nodes.LastNode.Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1223"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Checks the selection before the permission checks, and both checks write into the same
        /// strSecurity, the second with modify rights.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlGroups.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2753"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string strSecurity = string.Empty;
                if (oCsecurity == null)
                    oCsecurity = new CSecurity(ref oTools);
                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BlogModule, -1
                                                        , oTools.LoginName, CSecurity.SecurityAccess.Tools, ref strSecurity);
                if (!bSecurity)
                {
                    if (strSecurity != string.Empty)
                        MessageBox.Show(strSecurity, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BlogEntry, (int)Shared.NucleusEnumerators.BlogEntryObjectTypes.Criteria
                                            , oTools.LoginName, CSecurity.SecurityAccess.WrenchModify, ref strSecurity);
                if (!bSecurity)
                {
                    if (strSecurity != string.Empty)
                        MessageBox.Show(strSecurity, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A group node gives its own OBJECT_ID, while a criterion node gives its parent
                // node's OBJECT_ID, which is the GROUP_ID. The criterion's PARENT_ID cannot be
                // used because it now holds the remapped sequential ID. Selecting a criterion
                // under group 7 opens group 7.
                int intSelectedRow = -1;
                if (Convert.ToInt32(xtlGroups.Selection[0]["PARENT_ID"].ToString()) == -1)
                    intSelectedRow = Convert.ToInt32(xtlGroups.Selection[0]["OBJECT_ID"].ToString());
                else
                    intSelectedRow = Convert.ToInt32(xtlGroups.Selection[0].ParentNode["OBJECT_ID"].ToString());
                frmBlogRatingCriteriaGroupEntry oNewCriteriaGroup;
                oNewCriteriaGroup = new frmBlogRatingCriteriaGroupEntry(ref oTools, intSelectedRow);
                oNewCriteriaGroup.ShowDialog();
                oNewCriteriaGroup.Dispose();
                oNewCriteriaGroup = null;

                // After editing, the first node is selected again rather than the edited group.
                FillCriteriaGroups();
                if (xtlGroups.Nodes.Count > 0)
                {
                    xtlGroups.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1270"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Runs both permission checks, with delete rights for the second one, before looking at
        /// the selection, then hands off to DeleteData.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string strSecurity = string.Empty;
            try
            {
                if (oCsecurity == null)
                    oCsecurity = new CSecurity(ref oTools);
                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BlogModule, -1
                                                        , oTools.LoginName, CSecurity.SecurityAccess.Tools, ref strSecurity);
                if (!bSecurity)
                {
                    if (strSecurity != string.Empty)
                        MessageBox.Show(strSecurity, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BlogEntry, (int)Shared.NucleusEnumerators.BlogEntryObjectTypes.Criteria
                                            , oTools.LoginName, CSecurity.SecurityAccess.WrenchDelete, ref strSecurity);
                if (!bSecurity)
                {
                    if (strSecurity != string.Empty)
                        MessageBox.Show(strSecurity, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (xtlGroups.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2753"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DeleteData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1236"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Deletes the group that owns the selected node together with its criterion links, after
        /// the user confirms.
        /// </summary>
        private void DeleteData()
        {
            int iRes = 1;
            string[] arrSQL = new string[2];
            string strErr = string.Empty;
            int intSelectedRow = 0;
            string[] arrRetSPNames = new string[2];
            try
            {
                // Resolves the group id the same way as Properties, so deleting from a criterion
                // row removes that criterion's whole group.
                if (Convert.ToInt32(xtlGroups.Selection[0]["PARENT_ID"].ToString()) == -1)
                    intSelectedRow = Convert.ToInt32(xtlGroups.Selection[0]["OBJECT_ID"].ToString());
                else
                    intSelectedRow = Convert.ToInt32(xtlGroups.Selection[0].ParentNode["OBJECT_ID"].ToString());
                // An id of 0 or less returns without asking or deleting.
                if (intSelectedRow > 0)
                {

                    // No is the default button, and answering No returns with nothing changed.
                    if (MessageBox.Show(MsgManager.GetMessage("M_316"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;


                    // Link rows go first, so the group row is not deleted while linking rows still
                    // name it; both statements are passed in one ExecuteSQL call.
                    arrSQL[0] = "DELETE  FROM BLOG_CRITERIA_GROUP_LINKING WHERE GROUP_ID =" + intSelectedRow;
                    arrSQL[1] = "DELETE  FROM BLOG_RATING_CRITERIA_GROUPS WHERE GROUP_ID =" + intSelectedRow;

                    iRes = oTools.ExecuteSQL(oTools.Native, arrSQL, ref arrRetSPNames, ref strErr);

                    // On success the tree is rebuilt; on -1 a message built by GetMessage from a
                    // text and a numeric code is shown and the tree is left as it was.
                    if (iRes != -1)
                        FillCriteriaGroups();
                    else
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7980"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Uses the same message as the Remove handler, so the user sees one text for a
                // failure in either step.
                MessageBox.Show(MsgManager.GetMessage("M_1236"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "MeltaVo"); }
                catch { }
            }
        }

        /// <summary>
        /// Delegates to the shared tools to show help.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }
    }
}
