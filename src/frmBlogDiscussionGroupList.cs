/*
 * Lists blog discussion groups from the BLOG_DISCUSSION_GROUP table as a parent/child tree and
 * lets the user search, add, edit and delete them. The Load handler calls LoadData, which fills
 * the shared oDsView dataset and binds its first table to the tree. SearchData refills the same
 * dataset with a name-prefix filter, and DeleteData removes a group in the database and then drops
 * its row from oDsView without reloading. The add, edit and remove buttons each run two permission
 * checks through a lazily created CSecurity before acting, and after the entry dialog closes the
 * tree is reloaded from the database. Most handlers catch exceptions, show a warning message and
 * log through oTools, ignoring any failure of the log call itself.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using WSecurity;
using WMsg;
using Search;


namespace MeltaVo
{
    public partial class frmBlogDiscussionGroupList : System.Windows.Forms.Form
    {

        /// <summary>
        /// Shared helper handed in by the caller; every query, delete, message lookup, log entry
        /// and help call on this form goes through it.
        /// </summary>
        private Shared.Tools oTools = null;

        /// <summary>
        /// Holds the rows bound to the tree. LoadData and SearchData pass it by ref to GetData, and
        /// DeleteData removes rows from its first table, so all three work on the same object.
        /// </summary>
        private DataSet oDsView = new DataSet();
        /// <summary>
        /// Result of the most recent permission check; each check resets it to false before
        /// assigning.
        /// </summary>
        private bool bSecurity = false;
        private WSecurity.Tools oSecurity;
        /// <summary>
        /// Created on the first add, edit or remove click and reused by later clicks.
        /// </summary>
        private WSecurity.CSecurity oCsecurity;


        /// <summary>
        /// InitializeComponent runs first so the controls exist before any handler can use oTools.
        /// </summary>
        public frmBlogDiscussionGroupList(ref Shared.Tools roTools)
        {
            InitializeComponent();


            oTools = roTools;
        }

        /// <summary>
        /// Reloads every group ordered by name and rebinds the tree, then refills the search
        /// combo's items. Called on load, on clear, and after the entry dialog closes.
        /// </summary>
        private void LoadData()
        {
            int iRet = (int)Constants.SUCCESS;
            string[] strData = new string[1];
            string strErr = string.Empty;
            try
            {

                // The query string is prefixed with "*," in the same way as the one SearchData
                // builds.
                strData[0] = "*,";
                strData[0] += "SELECT  GROUP_ID, GROUP_NAME,MODERATOR,PARENT_GROUP_ID,GROUP_LEVEL_PATH FROM BLOG_DISCUSSION_GROUP ORDER BY GROUP_NAME";
               

                // GetData fills oDsView by reference and reports its outcome through the return
                // code and strErr.
                iRet = oTools.GetData(oTools.Native, strData, ref oDsView, ref strErr);

                if (iRet != (int)Constants.FAILURE)
                {
                    // The tree is rebound only when the first table has rows; with an empty result
                    // the previous DataSource stays in place.
                    if ((oDsView != null) && (oDsView.Tables != null) && (oDsView.Tables[0].Rows.Count > 0))
                    {
                        // ParentFieldName makes the tree nest each group under the row whose key
                        // matches its PARENT_GROUP_ID.
                        xtlBlogDG.ParentFieldName = "PARENT_GROUP_ID";

                        xtlBlogDG.KeyFieldName = "GROUP_Id";

                        xtlBlogDG.DataSource = oDsView.Tables[0].DefaultView;
                    }

                    // Selects the first root node so the edit and remove buttons have a selection
                    // to act on right after loading.
                    if (xtlBlogDG.Nodes.Count > 0)
                    {
                        xtlBlogDG.Nodes.FirstNode.Selected = true;
                    }
                }

                // The combo is refilled even when GetData reported failure, since this step sits
                // outside the result check.
                CommomSearch oSearchFrm = new CommomSearch(ref oTools);
                oSearchFrm.FillSearchCombo(tsbCmbLookFor, CommomSearch.SearhModule.BLOG_DISCUSSION_GROUP);


            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1293"), oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // Logging is wrapped separately so that a failing ErrorLog cannot throw out of the
                // catch block.
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the group query, filtered by a name prefix when the combo holds text, and rebinds
        /// the tree. The wait cursor is reset on each early return and again in finally.
        /// </summary>
        private void SearchData()
        {
            string[] strData = new string[1];

            int iRet = (int)Constants.FAILURE;

            string error = "";
            string strSearchBy = string.Empty;
            
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                strData[0] = "*,";
                // Rows whose GROUP_ID is '-999' are always excluded. The trailing space lets the
                // name filter below be appended directly.
                strData[0] += "SELECT GROUP_ID, GROUP_NAME,MODERATOR,PARENT_GROUP_ID,GROUP_LEVEL_PATH FROM BLOG_DISCUSSION_GROUP WHERE GROUP_ID<>'-999' ";


                // Text of only spaces with an item selected passes these two checks, but fails the
                // trimmed check further down, so no filter is added. ORDER BY is appended only
                // together with the filter, so an unfiltered search returns rows without an
                // ordering clause.
                if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                {

                    if (!(tsbCmbLookFor.Text.Equals("")))
                    {

                        tsbCmbLookFor.Visible = true;
                        // For example, " news " becomes "NEWS", producing GROUP_NAME like 'NEWS%'.
                        strSearchBy = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                        if (!(tsbCmbLookFor.Text.ToString().Trim().Equals("")))
                        {
                            // The search text passes through oTools.CompileSQL before being
                            // concatenated into the LIKE clause.
                            strData[0] += "And GROUP_NAME  like '" + oTools.CompileSQL(strSearchBy.ToString()) + "%'"; 
                            strData[0] += " ORDER BY GROUP_NAME";
                        }
                    }
                }
                // The combo's entries are saved only when a non-empty search term was used.
                if (!(strSearchBy.Equals("")))
                {
                    CommomSearch oSearchFrm = new CommomSearch(ref oTools);
                    oSearchFrm.SaveSearchCombo(tsbCmbLookFor, CommomSearch.SearhModule.BLOG_DISCUSSION_GROUP);
                }
                // oDsView is replaced or refilled here, so the primary key has to be set again on
                // the new table.
                iRet = oTools.GetData(oTools.Native, strData, ref oDsView, ref error);
                if (iRet == (int)Constants.FAILURE)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                else
                {
                    // With no tables there is nothing to bind, so the tree keeps its current
                    // nodes.
                    if ((oDsView == null) || oDsView.Tables.Count == 0)
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    
                    else
                    {
                        // A primary key on GROUP_ID lets rows be looked up by id with Rows.Find.
                        oDsView.Tables[0].PrimaryKey = new DataColumn[]{ oDsView.Tables[0].Columns["GROUP_ID"]};
                        oDsView.Tables[0].AcceptChanges();
                    }
                    // Existing nodes are cleared before the new view is bound.
                    xtlBlogDG.ClearNodes();
                    xtlBlogDG.ParentFieldName = "PARENT_GROUP_ID";
                    xtlBlogDG.KeyFieldName = "GROUP_Id";
                    xtlBlogDG.DataSource = oDsView.Tables[0].DefaultView;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1603"), oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {

                }
            }

            finally
            {
                Cursor.Current = Cursors.Default;

            }
        
        }

        /// <summary>
        /// LoadData handles its own exceptions, so this catch mainly covers the custom-module setup
        /// that follows.
        /// </summary>
        private void frmBlogDiscussionGroupList_Load(object sender, EventArgs e)
        {

            try
            {
                string strErr = string.Empty;

                // The tree is filled before custom modules are initialised, so they receive a form
                // that already has data.
                LoadData();

                #region Invoke custom modules interface

                Shared.CWEIManager CWEIMain = null;

                CWEIMain = new Shared.CWEIManager(ref oTools);

                object owin = this;

                string strOptional = string.Empty;
                // A non-success result from Initialise leads to no action; the form stays open and
                // usable either way.
                if (CWEIMain.Initialise(
                    System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    //specify only the form name, not the entire namespace
                    this.Name, ref owin, ref strOptional) != (int)Constants.SUCCESS)
                {
                }

                #endregion
            }


            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1437"), oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// SearchData catches its own exceptions; this outer catch handles anything that escapes
        /// it.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchData();
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1603"), oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Restores the unfiltered list and empties the search text.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                // LoadData refills the combo's items first, and only then is the typed text
                // cleared.
                LoadData();
                tsbCmbLookFor.Text = "";
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1188"), oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Opens the entry dialog for the first selected group once the user passes both permission
        /// checks, then reloads the list.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection is checked before any permission check, unlike the remove handler,
                // which checks permissions first.
                if (xtlBlogDG.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3277"),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int iRet = (int)Constants.FAILURE;
                string error = string.Empty;

                // The same CSecurity instance is shared by the add, edit and remove handlers.
                if (oCsecurity == null)
                    oCsecurity = new CSecurity(ref oTools);

                //Check for Edit Attribute at Structure level.
                /////Security Check
                bSecurity = false;
                // First check: blog-level edit right for discussion groups. When it fails, a
                // message is shown only if the check wrote text into error; otherwise the click
                // returns silently.
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BLOGGER,
                -1, oTools.LoginName,
                                       CSecurity.SecurityAccess.BLOG_DISCUSSION_GROUPS_EDIT, ref error);
                if (!bSecurity)
                {
                    if (error != string.Empty)
                        MessageBox.Show(error,
                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ////check for edit security at Folder level
                bSecurity = false;
                // Second check: edit right on the web folder object with id 75, checked only after
                // the blog-level check passes.
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.WEBFOLDER,
                     75, oTools.LoginName, CSecurity.SecurityAccess.EDIT, ref error);
                if (!bSecurity)
                {
                    if (error != string.Empty)
                        MessageBox.Show(error,
                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // GROUP_ID is read from the first selected node and converted through its string
                // form to an int.
                frmBlogDiscussionGroupEntry frmPro = new frmBlogDiscussionGroupEntry(ref oTools, System.Convert.ToInt32(xtlBlogDG.Selection[0].GetValue("GROUP_ID").ToString()));
                frmPro.StartPosition = FormStartPosition.CenterScreen;
                frmPro.ShowDialog();
                // The list is reloaded after the modal dialog closes, and the first node is
                // selected rather than the group that was edited.
                LoadData();
                if (xtlBlogDG.Nodes.Count > 0)
                {
                    xtlBlogDG.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1276"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Checks create permission and opens the entry dialog for a new group, passing the
        /// selected group's id and level path.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                int iRet = (int)Constants.FAILURE;
                string error = string.Empty;

                if (oCsecurity == null)
                    oCsecurity = new CSecurity(ref oTools);

                //Check for Edit Attribute at Structure level.
                /////Security Check
                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BLOGGER,
                -1, oTools.LoginName,
                                       CSecurity.SecurityAccess.BLOG_DISCUSSION_GROUPS_EDIT, ref error);
                // Unlike the other failed checks, this one shows the message box whether or not
                // error holds text.
                if (!bSecurity)
                {

                    MessageBox.Show(error,
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ////check for create security at Folder level
                bSecurity = false;
                // Folder-level check for the CREATE right, on the same folder object id used by
                // the edit and remove handlers.
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.WEBFOLDER,
                     75, oTools.LoginName, CSecurity.SecurityAccess.CREATE, ref error);
                if (!bSecurity)
                {
                    if (error != string.Empty)
                        MessageBox.Show(error,
                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // iSelID stays -1 when nothing is selected, or when the selected node's
                // PARENT_GROUP_ID is DBNull, whose ToString is empty.
                int iSelID=-1;
                string sSelGroupLevelPath = string.Empty;
                if (xtlBlogDG.Selection.Count > 0)
                {
                    // The level path is taken from the selected node even when iSelID stays -1, so
                    // a selected top-level group still passes its path.
                    if (xtlBlogDG.Selection[0].GetValue("PARENT_GROUP_ID").ToString() != string.Empty)
                    iSelID = System.Convert.ToInt32(xtlBlogDG.Selection[0].GetValue("GROUP_ID").ToString());
                    sSelGroupLevelPath = xtlBlogDG.Selection[0].GetValue("GROUP_LEVEL_PATH").ToString();
                }
                frmBlogDiscussionGroupEntry frmPro = new frmBlogDiscussionGroupEntry(ref oTools, iSelID, sSelGroupLevelPath);
                frmPro.StartPosition = FormStartPosition.CenterScreen;
                frmPro.ShowDialog();
                LoadData();
                if (xtlBlogDG.Nodes.Count > 0)
                {
                    // Nodes holds only the root-level nodes, so LastNode is the last of those.
                    // Focusing, scrolling and selecting it keeps the focus and the selection on
                    // the same node.
                    xtlBlogDG.FocusedNode = xtlBlogDG.Nodes.LastNode;
                    xtlBlogDG.MakeNodeVisible(xtlBlogDG.Nodes.LastNode);
                    xtlBlogDG.Nodes.LastNode.Selected = true;
                }
                
            }
            catch(Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1222"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Deletes the first selected group after checking for subgroups and asking the user to
        /// confirm, then removes its row from oDsView instead of reloading the whole list.
        /// </summary>
        private void DeleteData()
        {
            int iRet = (int)Constants.SUCCESS;
            string[] strData = new string[2];
            string strErr = string.Empty;
            int iId=0;
            string[] strClause = new string[2];
            try
            {
                iId = System.Convert.ToInt32(xtlBlogDG.Selection[0].GetValue("GROUP_ID").ToString());
                // Ids of zero or below pass through without any delete or message.
                if (iId > 0)
                {
                    // Subgroups are looked up in the database, not among the rows that a search
                    // left in oDsView. Any row with this PARENT_GROUP_ID blocks the delete before
                    // the confirmation is shown.
                    DataTable oDtSubGroups = null;
                    if (oTools.GetDataParams("SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP WHERE PARENT_GROUP_ID=@p0", new object[] { iId }, ref oDtSubGroups, ref strErr) != 1)
                        throw new Exception(strErr);
                    DataRow[] row = oDtSubGroups.Select();
                    if (row.Length > 0)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3363"), 1100343, false),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Button2 (No) is the default, so pressing Enter cancels the delete.
                    if (MessageBox.Show(MsgManager.GetMessage("M_316"),
                                oTools.ApplicationName, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;


                    // The membership rows are deleted before the group row; both statements are
                    // sent together in one ExecuteSQL call.
                    strData[0] = "DELETE  FROM BLOG_DISCUSSION_GROUP_USERS WHERE GROUP_ID =" + iId;


                    strData[1] = "DELETE  FROM BLOG_DISCUSSION_GROUP WHERE GROUP_ID =" + iId;

                    // Any result other than FAILURE is treated as success.
                    iRet = oTools.ExecuteSQL(
                        "NATIVE",
                        strData,
                        ref strClause,
                        ref strErr);
                    if (iRet != (int)Constants.FAILURE)
                    {
                        // The key is set again here because SearchData or LoadData may have
                        // replaced the table after the last time it was set.
                        oDsView.Tables[0].PrimaryKey = new DataColumn[]{ oDsView.Tables[0].Columns["GROUP_ID"]};
                        DataRow rowToDelete = oDsView.Tables[0].Rows.Find(iId);
                        oDsView.Tables[0].Rows.Remove(rowToDelete);
                        oDsView.AcceptChanges();
                        // When the deleted row was the last one, the tree's binding is not
                        // reassigned.
                        if ((oDsView != null) && (oDsView.Tables != null) && (oDsView.Tables[0].Rows.Count > 0))
                        {
                            xtlBlogDG.KeyFieldName = "GROUP_Id";

                            xtlBlogDG.DataSource = oDsView.Tables[0].DefaultView;
                        }

                        // Focus moves to the first root node after the delete.
                        if (xtlBlogDG.Nodes.Count > 0)
                        {
                            xtlBlogDG.FocusedNode = xtlBlogDG.Nodes.FirstNode;
                        }
                    }
                    else
                    {
                        // The failure text is built by oTools.GetMessage from the message key and
                        // the fixed number 1100343.
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3364"), 1100343, false),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1235"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the blog-level edit check and the folder-level DELETE check before requiring a
        /// selection, then hands off to DeleteData.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int iRet = (int)Constants.FAILURE;
            string error = string.Empty;
            try
            {
                if (oCsecurity == null)
                    oCsecurity = new CSecurity(ref oTools);

                //Check for Edit Attribute at Structure level.
                /////Security Check
                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BLOGGER,
                -1, oTools.LoginName,
                                       CSecurity.SecurityAccess.BLOG_DISCUSSION_GROUPS_EDIT, ref error);
                if (!bSecurity)
                {
                    if (error != string.Empty)
                        MessageBox.Show(error,
                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ////check for delete security at Folder level
                bSecurity = false;
                bSecurity = oCsecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.WEBFOLDER,
                     75, oTools.LoginName, CSecurity.SecurityAccess.DELETE, ref error);
                if (!bSecurity)
                {
                    if (error != string.Empty)
                        MessageBox.Show(error,
                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A missing selection is reported only after both permission checks have passed.
                if (xtlBlogDG.Selection.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3277"),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // DeleteData handles its own confirmation, subgroup check and errors.
                DeleteData();

            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1235"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }


            }
        }

        /// <summary>
        /// Returns early when nothing is selected and performs no other work; the catch reports any
        /// exception raised while reading Selection.
        /// </summary>
        private void xtlBlogDG_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlBlogDG.Selection.Count == 0)
                    return;


            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1640"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Left empty; InitializeComponent subscribes it to SelectionChanged, so removing it would
        /// break that wiring.
        /// </summary>
        private void xtlBlogDG_SelectionChanged(object sender, EventArgs e)
        {
          
        }

        private void xtlBlogDG_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                if (xtlBlogDG.Selection.Count == 0)
                    return;
               
            }
            catch (Exception err)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1640"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "MeltaVo");
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Help is delegated to oTools. This handler has no try/catch, so an exception goes to the
        /// WinForms event loop.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }



     

    }
}
