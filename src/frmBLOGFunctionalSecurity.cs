/*
 * Edits three rights, stored as CAN_ADD, CAN_DELETE and CAN_MODERATOR under module id 18, for user
 * groups on one tab and for single logins on the other. On load the form asks WSecurity for the
 * caller's admin level, fetches the stored group and user rights once through cSecurity into two
 * cached DataSets, and binds the group list. Tree clicks then filter those caches to set
 * three-state check boxes, where Checked, Unchecked and Indeterminate stand for 1, 0 and 2. The
 * shared save button copies the boxes into the i* or iU* fields, turns each selected group or
 * login into numbered rows of a cSecurity input DataSet, sends them through ManageSecurity and
 * refetches both caches. Other public methods write the same three columns by composing SQL text
 * for oTools.ExecuteSQL, either for the first selected node (look up, then insert or update) or as
 * one IF EXISTS statement per selected node.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;
using WMsg;
using System.Reflection;

namespace MeltaVo
{
    /// <summary>
    /// Both tabs share one save button and one exit button. The group tab uses the chkBlog* boxes,
    /// xtlBlogUserGroups and the i* fields; the user tab uses the chkBlogU* boxes, xtlBlogUser and
    /// the iU* fields. The save code chooses between the two sets by the tab control's
    /// SelectedIndex, while each handler works on the controls that raised its event.
    /// </summary>
    public class frmBLOGFunctionalSecurity : Form
    {
        #region Instance Variables declaration
        /// <summary>
        /// Shared services handed in by the constructor. Database reads and writes (GetData,
        /// ExecuteSQL), the server date, the login name, message texts, status-bar text and error
        /// logging all go through it.
        /// </summary>
        private Tools oTools = null;
        /// <summary>
        /// Form-level DataSet. The methods below that need a result set each declare a local oDs,
        /// which hides this field inside them.
        /// </summary>
        private DataSet oDs = new DataSet();
        private DataSet oDsFillValues = null;
        /// <summary>
        /// Gate for the tree click handlers and the tab Selected handler. It stays false until Load
        /// has fetched both caches and bound the group list, so selection events raised while
        /// binding do nothing. The tab Selected handler and the group tree's AfterFocusNode handler
        /// also set it to true.
        /// </summary>
        bool bflag = false;
        string sDoccat = "";
        /// <summary>
        /// Ten functional areas numbered 0 to 9. Within this form only CBS is used, as the initial
        /// value of oCBSDFS.
        /// </summary>
        public enum DefaultFunSecurity
        {
            Project = 0, WBS = 1, Transmittal = 2, MOM = 3, DCR = 4, DCN = 5, WorkFlow = 6, Timesheet = 7, Report = 8, CBS = 9
        }

        
        /// <summary>
        /// Public and preset to CBS; nothing in this form changes it.
        /// </summary>
        public DefaultFunSecurity oCBSDFS = DefaultFunSecurity.CBS;
        /// <summary>
        /// True only when GetAdminAccess returned 1. Every statement that turns btnBlogSaveGrp back
        /// on tests this flag first, so for a non-admin neither clicks nor check-box changes
        /// re-enable saving.
        /// </summary>
        public bool bIsAdminAccess = false;
        /// <summary>
        /// Cached result of GetExistingGroupSecurity. Its first table serves two roles:
        /// fcheckboxselectGroup filters it by USER_GROUP_ID to show one group's rights, and the
        /// save handler walks its column names to decide which security ids to send.
        /// </summary>
        private DataSet oDs_Group_Security = null;
        /// <summary>
        /// User counterpart of oDs_Group_Security. GetExistingUserSecuritySettings fills it,
        /// fcheckboxselectUser filters it by LOGIN_NAME for display, and its columns drive the user
        /// branch of the save.
        /// </summary>
        private DataSet oDs_User_Security = null;

        /// <summary>
        /// Group-tab rights as last read from the check boxes: 1 = Checked, 0 = Unchecked, 2 =
        /// Indeterminate. They are only as fresh as the last call to
        /// fInsertCheckBoxValuesUserGrpSec, which every group save path makes just before it builds
        /// its statements.
        /// </summary>
        public int iCreate = 0;
        private int iManage = 0;
        public int iModerator = 0;
        private int iRemove = 0;

        /// <summary>
        /// User-tab rights with the same 0/1/2 coding. fInsertCheckBoxValuesUserSec refreshes them
        /// before each user save.
        /// </summary>
        public int iUCreate = 0;
        private int iUManage = 0;
        public int iUModerator = 0;
        private int iURemove = 0;

        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the caller's Tools object. No data is read here; the Load event runs the queries
        /// once the controls exist.
        /// </summary>
        public frmBLOGFunctionalSecurity(ref Tools roTools)
        {
            // Creates the controls, applies the resource layout and attaches every event handler.
            // It must run before anything uses a field that names a control.
            InitializeComponent();

            oTools = roTools;


        }
        #endregion

        #region Blog check box values

        #region CheckBox Values User Group
        /// <summary>
        /// Reads the group-tab check boxes into the fields the save paths write. Each box maps
        /// Checked to 1, Indeterminate (unspecified) to 2 and Unchecked to 0. The Moderator box is
        /// stored in iModerator, which is written to CAN_MODERATOR. Always returns 1.
        /// </summary>
        public int fInsertCheckBoxValuesUserGrpSec()
        {

            if (chkBlogCreate.CheckState == CheckState.Checked)
                iCreate = 1;
            else if (chkBlogCreate.CheckState == CheckState.Indeterminate)
                iCreate = 2;
            else
                iCreate = 0;

            if (chkBlogRemove.CheckState == CheckState.Checked)
                iRemove = 1;
            else if (chkBlogRemove.CheckState == CheckState.Indeterminate)
                iRemove = 2;
            else
                iRemove = 0;

            if (chkBlogModerator.CheckState == CheckState.Checked)
                iModerator = 1;
            else if (chkBlogModerator.CheckState == CheckState.Indeterminate)
                iModerator = 2;
            else
                iModerator = 0;

            return 1;
        }
#endregion

        #region CheckBox Values User
        /// <summary>
        /// Reads the user-tab check boxes with the same mapping: 1 = Checked, 2 = Indeterminate, 0
        /// = Unchecked. The Moderator box is stored in iUModerator, which is written to
        /// CAN_MODERATOR.
        /// </summary>
        public int fInsertCheckBoxValuesUserSec()
        {
            if (chkBlogUCreate.CheckState == CheckState.Checked)
                iUCreate = 1;
            else if (chkBlogUCreate.CheckState == CheckState.Indeterminate)
                iUCreate = 2;
            else
                iUCreate = 0;

            if (chkBlogURemove.CheckState == CheckState.Checked)
                iURemove = 1;
            else if (chkBlogURemove.CheckState == CheckState.Indeterminate)
                iURemove = 2;
            else
                iURemove = 0;

            if (chkBlogUModerator.CheckState == CheckState.Checked)
                iUModerator = 1;
            else if (chkBlogUModerator.CheckState == CheckState.Indeterminate)
                iUModerator = 2;
            else
                iUModerator = 0;

            return 1;
        }
        #endregion
        #endregion

        #region Form Events
        /// <summary>
        /// Form Load - Gets existing Group details and User Details.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region frmBLOGFunctionalSecurity_Load
        private void frmBLOGFunctionalSecurity_Load(object sender, EventArgs e)
        {
            // Shows a status text and a wait cursor. The finally block resets both on every exit,
            // including the early returns below.
            oTools.Msg("Initilising...");
            Cursor.Current = Cursors.WaitCursor;

            int iReturn = -1;
            string sError = "";
            try
            {
                // The result is tested for 0, -1 and 1 below. Any other value leaves the buttons
                // enabled and bIsAdminAccess false, so saving can then never be re-enabled by the
                // handlers.
                WSecurity.Tools oWsecurity = new WSecurity.Tools(ref oTools);
                iReturn = oWsecurity.GetAdminAccess(oTools.LoginName, ref sError);
                if (iReturn == 0)
                {
                    // With a result of 0 the form still loads its data, but every editing,
                    // filtering and save button is turned off, which leaves a read-only view. Exit
                    // is not among these buttons.
                    btnBlogDeselect.Enabled = false;
                    btnBlogdeselectall.Enabled = false;
                    btnBlogFilter.Enabled = false;
                    btnBlogSaveGrp.Enabled = false;
                    btnBlogSelect.Enabled = false;
                    btnBlogselectall.Enabled = false;
                    btnBlogunSp.Enabled = false;
                    btnBlogUnSpecify.Enabled = false;
                }
                if (iReturn == -1)
                {
                    // On -1 the form stops here. No cache is fetched, no list is bound and bflag
                    // stays false, so the tree handlers ignore clicks until a tab change sets
                    // bflag.
                    MessageBox.Show(oTools.GetMessage(sError.ToString(), 1600047, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (iReturn == 1)
                {
                    bIsAdminAccess = true;
                }

                #region Group Tab Execution

                // Both caches are fetched before the group list is bound. Binding can move the
                // tree focus, and AfterFocusNode runs the click handler, which reads
                // oDs_Group_Security.
                tpBlogGroup.Select();
                GetExistingGroupSecurity();
                GetExistingUserSecuritySettings();

                #region FillTreelistUserGroup
                // A -1 here shows a warning and returns before bflag is set. An empty group table
                // is not treated as an error: FillTreelistUserGroup then returns 1 and leaves the
                // list empty.
                iReturn = FillTreelistUserGroup(xtlBlogUserGroups);
                if (iReturn == -1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1063"), 1600048, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                #endregion

                #endregion
                // From here on, tree clicks and tab changes refresh the check boxes and the lists.
                bflag = true;

                #region Initialize AutoLogObj
                CWEIManager oCWEI = null;
                object oInstance = null;
                oCWEI = new CWEIManager(ref oTools);
                oInstance = this;
                string sErrMsg = string.Empty;
                // Registers this form instance with CWEIManager under the executing assembly's
                // module name and the form name. Its return value changes nothing in the form.
                if (oCWEI.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oInstance, ref sErrMsg) == 1)
                {
                }
                #endregion
            }
            catch (Exception ex)
            {
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                // Runs after success, an early return or an exception. It clears the status text
                // and restores the cursor.
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }

        }
        #endregion
        #endregion
        #region Group Tab Events

        #region FillTreelistUserGroup
        /// <summary>
        /// Loads the distinct groups from USER_GROUP_MSTR and binds them to the given tree, keyed
        /// on GROUP_CODE. It returns GetData's code, which is 1 also for an empty table, or -1
        /// after an exception. The tree is cleared before the query, so any failure leaves it
        /// empty.
        /// </summary>
        public int FillTreelistUserGroup(DevExpress.XtraTreeList.TreeList xtlUserGroups)
        {
            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            xtlUserGroups.ClearNodes();

            try
            {
                sSQL[0] = "*,SELECT DISTINCT GROUP_CODE,GROUP_DESC FROM USER_GROUP_MSTR";
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sError);
                // An empty group table clears the three group boxes, so no rights from an earlier
                // selection stay on screen.
                if (iRetVal == 1 && oDs.Tables[0].Rows.Count.Equals(0))
                {
                    checkGroup();
                }
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600039, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                // iRetVal is 1 at this point, so the caller sees an empty table as success.
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    return iRetVal;
                }
                // DISTINCT covers both GROUP_CODE and GROUP_DESC. If two rows share a code with
                // different descriptions, setting this key throws, and the catch shows the message
                // and returns -1.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["GROUP_CODE"] };

                oDs.AcceptChanges();
                xtlUserGroups.KeyFieldName = "GROUP_CODe";
                xtlUserGroups.DataSource = oDs.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                iRetVal = -1;
            }
            return iRetVal;

        }
#endregion

        #region Tab Control - Selected
        /// <summary>
        /// Refills the list on the tab just opened: the group list for tpBlogGroup, or the full
        /// user list and the group filter combo for tpBlogUser. The caches are not refetched here,
        /// so the rights shown still come from the last Load or save.
        /// </summary>
        private void tcBlogFunctionalSecurity_Selected(object sender, TabControlEventArgs e)
        {
            try
            {
                // Before Load finishes, the refill is skipped. bflag is set to true below either
                // way, so a tab change after a failed Load switches the tree handlers on.
                if (bflag)
                {
                    if (e.TabPage.Name.Equals("tpBlogGroup"))
                    {
                        oTools.Msg("Initilising...");
                        Cursor.Current = Cursors.WaitCursor;

                        FillTreelistUserGroup(xtlBlogUserGroups);
                    }
                    else if (e.TabPage.Name.Equals("tpBlogUser"))
                    {
                        oTools.Msg("Initilising...");
                        Cursor.Current = Cursors.WaitCursor;

                        // The user list is always refilled unfiltered and the combo is reset to
                        // <ALL>, so any earlier filter is dropped each time this tab opens.
                        FillTreelistUsers(xtlBlogUser);
                        FillComboUserGroup();
                    }
                }
                bflag = true;
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }
#endregion

        #region Fill Combo - User Group
        /// <summary>
        /// Binds all groups, plus an extra &lt;ALL&gt; row, to cboBlogUserGroup and selects that
        /// row. It returns 1 on success, GetData's code when the query fails and -1 after an
        /// exception.
        /// </summary>
        public int FillComboUserGroup()
        {
            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            try
            {
                sSQL[0] = "*, SELECT GROUP_CODE,GROUP_DESC FROM USER_GROUP_MSTR";
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sError);
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600042, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                DataRow orwInsertRow = oDs.Tables[0].NewRow();
                // The <ALL> row carries GROUP_CODE 0. btnBlogFilter_Click compares SelectedValue
                // with 0 to choose the unfiltered list.
                orwInsertRow["GROUP_CODE"] = 0;
                orwInsertRow["GROUP_DESC"] = "<ALL>";
                oDs.Tables[0].Rows.Add(orwInsertRow);
                oDs.AcceptChanges();
                cboBlogUserGroup.DataSource = oDs.Tables[0];
                cboBlogUserGroup.ValueMember = "GROUP_CODE";
                cboBlogUserGroup.DisplayMember = "GROUP_DESC";
                if (cboBlogUserGroup.Items.Count > 0)
                {
                    // The <ALL> row was added last, so Rows.Count - 1 selects it. With three
                    // groups fetched, the table has four rows and index 3 is <ALL>.
                    cboBlogUserGroup.SelectedIndex = oDs.Tables[0].Rows.Count - 1;
                }
            }
            catch (Exception ex)
            {
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                iRetVal = -1;
                return iRetVal;

            }
            iRetVal = 1;

            return iRetVal;

        }
#endregion

        #region User Group Click
        /// <summary>
        /// Fill all the user groups to the checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region xtlBlogUserGroups_Click()
        private void xtlBlogUserGroups_Click(object sender, EventArgs e)
        {
            try
            {
                if (bflag)
                {
                    // Re-enables save for admins. CheckUnspecifiedMultiGroup may disable it again
                    // just below when several groups are selected.
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;

                    // With exactly one group selected, its stored rights are shown. With two or
                    // more, all boxes become unspecified and save is disabled. With none, all
                    // boxes are cleared.
                    if (xtlBlogUserGroups.Selection.Count > 0)
                    {
                        {
                            if (xtlBlogUserGroups.Selection.Count == 1)
                            {
                                fcheckboxselectGroup();
                            }
                            else if (xtlBlogUserGroups.Selection.Count > 1)
                            {
                                CheckUnspecifiedMultiGroup();
                            }
                        }
                    }
                    else
                    {
                        checkGroup();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Logging has its own try block, so a failure to log cannot stop the message
                    // below.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Security");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Clears any status text and wait cursor left by an earlier step. It runs even after
            // an exception.
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
#endregion

        #region checkGroup() - clears the checkbox
        /// <summary>
        /// Sets the three group boxes to Unchecked. Each change raises that box's CheckStateChanged
        /// handler, which re-enables save for an admin.
        /// </summary>
        private void checkGroup()
        {
            try
            {
                chkBlogCreate.Checked = false;
                chkBlogModerator.Checked = false;
                chkBlogRemove.Checked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
#endregion

        #region GetExistingGroupSecurity()
        /// <summary>
        /// Fetches stored blog rights for all groups into oDs_Group_Security. fcheckboxselectGroup
        /// later filters this cache per group instead of querying again; Save fetches it again.
        /// </summary>
        public void GetExistingGroupSecurity()
        {
            cSecurity oCSecurity = null;
            System.Data.DataSet oDsInputGroup = null;
            System.Data.DataRow drow = null;
            int iModuleId = -1;

            int iUser_Group_ID = -1;
            // false asks for the group form of the fetch schema; the user fetch passes true.
            bool iRevokeCheckForUsers = false;
            string sError = string.Empty;

            try
            {
                oCSecurity = new cSecurity(ref oTools);

                // Module id 18 is the one every query and save in this form uses.
                iModuleId = 18;

                // The request carries group id -1. fcheckboxselectGroup later filters the returned
                // table for each group.
                iUser_Group_ID = -1;

                oDsInputGroup = new DataSet();

                if (oCSecurity.GetSchemaForFetchSecurityDetails(ref oDsInputGroup, iRevokeCheckForUsers, 4, ref sError) !=
                     NucleusEnumerators.ReturnCode_Nucleus.n_SUCCESS)
                {
                    // Failures throw into the catch below, which only shows the message. If the
                    // schema call fails, the cache keeps its earlier value, which is null on the
                    // first load.
                    throw new Exception(sError);
                }
                drow = oDsInputGroup.Tables["INPUT_MAIN"].NewRow();
                drow["USER_GROUP_ID"] = iUser_Group_ID;
                drow["MODULE_ID"] = iModuleId;
                oDsInputGroup.Tables["INPUT_MAIN"].Rows.Add(drow);
                oDsInputGroup.AcceptChanges();

                // The cache is replaced before the fetch. A failed fetch can therefore leave an
                // empty DataSet, and the next single-group click then shows the M_4083 warning
                // instead of old rights.
                oDs_Group_Security = new DataSet();
                if (oCSecurity.GetSecurityDetails(ref oDsInputGroup, ref oDs_Group_Security, 4, ref sError) !=
                    NucleusEnumerators.ReturnCode_Nucleus.n_SUCCESS)
                {
                    throw new Exception(sError);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
#endregion

        #region fcheckboxselectGroup()
        /// <summary>
        /// To set the check box status from the wrench table
        /// </summary>
        /// <returns></returns>
        public int fcheckboxselectGroup()
        {
            // No path below sets iRetVal to anything but -1, and the click handler does not read
            // the result.
            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            int iCheckGrpCreate = -1;
            int iCheckGrpRemove = -1;
            int iCheckGrpModerator = -1;
            try
            {
                // A missing cache is reported with a warning. A cache with no rows shows all three
                // rights as unspecified.
                if (oDs_Group_Security == null || oDs_Group_Security.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs_Group_Security.Tables[0].Rows.Count.Equals(0))
                {
                    CheckUnspecifiedGroup();
                    return iRetVal;
                }
                // The boxes are cleared first, so a right whose stored value is none of 0, 1 or 2
                // ends up Unchecked.
                checkGroup();
                // Filters the cache's shared DefaultView down to the first selected group, and the
                // filter stays on the view until the next call. Convert.ToInt16 throws on a code
                // that is not a number from -32768 to 32767; the catch then shows the message and
                // the boxes stay cleared.
                oDs_Group_Security.Tables[0].DefaultView.RowFilter = "" + "USER_GROUP_ID" + " = " +
                        Convert.ToInt16(xtlBlogUserGroups.Selection[0]["GROUP_CODE"].ToString().Trim());

                DataTable dtTemp = new DataTable();
                // ToTable copies only the filtered rows, and only the first of them is read.
                dtTemp = oDs_Group_Security.Tables[0].DefaultView.ToTable();
                if (dtTemp.Rows.Count > 0)
                {
                    // TryParse sets the out value to 0 when parsing fails. A DBNull column, whose
                    // text is empty, therefore reads as 0 and shows as Unchecked. The -1 starting
                    // values survive only when no row matched.
                    Int32.TryParse(dtTemp.Rows[0]["CAN_ADD"].ToString(), out iCheckGrpCreate);
                    Int32.TryParse(dtTemp.Rows[0]["CAN_MODERATOR"].ToString(), out iCheckGrpModerator);
                    Int32.TryParse(dtTemp.Rows[0]["CAN_DELETE"].ToString(), out iCheckGrpRemove);
                }

                // A value of 1 gives Checked; 2, or no stored row for the group, gives
                // Indeterminate; 0 gives Unchecked. For example, CAN_ADD "2" shows Create as
                // unspecified, and a group with no row shows all three boxes unspecified.
                if (iCheckGrpCreate.Equals(1))
                    chkBlogCreate.CheckState = CheckState.Checked;
                else if (iCheckGrpCreate.Equals(2) || dtTemp.Rows.Count == 0)
                    chkBlogCreate.CheckState = CheckState.Indeterminate;
                else if (iCheckGrpCreate.Equals(0))
                    chkBlogCreate.CheckState = CheckState.Unchecked;

                if (iCheckGrpModerator.Equals(1))
                    chkBlogModerator.CheckState = CheckState.Checked;
                else if (iCheckGrpModerator.Equals(2) || dtTemp.Rows.Count == 0)
                    chkBlogModerator.CheckState = CheckState.Indeterminate;
                else if (iCheckGrpModerator.Equals(0))
                    chkBlogModerator.CheckState = CheckState.Unchecked;

                if (iCheckGrpRemove.Equals(1))
                    chkBlogRemove.CheckState = CheckState.Checked;
                else if (iCheckGrpRemove.Equals(2) || dtTemp.Rows.Count == 0)
                    chkBlogRemove.CheckState = CheckState.Indeterminate;
                else if (iCheckGrpRemove.Equals(0))
                    chkBlogRemove.CheckState = CheckState.Unchecked;

            }
            catch (Exception ex)
            {
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                iRetVal = -1;
            }

            return iRetVal;
        }
#endregion

        #region CheckUnspecifiedMultiGroup()
        /// <summary>
        /// Save is disabled before the boxes change. Setting Create and then Moderator to
        /// Indeterminate can re-enable it for an admin while another box is still definite. The
        /// handler of the last box that actually changes, however, sees all three unspecified with
        /// several groups selected and disables save again. If the boxes were already unspecified,
        /// no handler fires and the first statement's disabling holds.
        /// </summary>
        private void CheckUnspecifiedMultiGroup()
        {
            try
            {
                btnBlogSaveGrp.Enabled = false;
                chkBlogCreate.CheckState = CheckState.Indeterminate;
                chkBlogModerator.CheckState = CheckState.Indeterminate;
                chkBlogRemove.CheckState = CheckState.Indeterminate;
            }
            catch (Exception e)
            {
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "CheckUnspecifiedMultiGroup", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }
#endregion

        #region CheckUnspecifiedGroup()
        /// <summary>
        /// Sets the three group boxes to Indeterminate without touching save directly. With at most
        /// one group selected, the CheckStateChanged handlers re-enable save for an admin.
        /// </summary>
        private void CheckUnspecifiedGroup()
        {
            try
            {
                chkBlogCreate.CheckState = CheckState.Indeterminate;
                chkBlogModerator.CheckState = CheckState.Indeterminate;
                chkBlogRemove.CheckState = CheckState.Indeterminate;
            }
            catch (Exception ex)
            {
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }
#endregion

        #region xtlBlogUserGroups_AfterFocusNode() - Calls User Click Event
        /// <summary>
        /// Sets bflag itself, so moving the focus runs the click handler even before Load has set
        /// the flag.
        /// </summary>
        private void xtlBlogUserGroups_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            bflag = true;
            xtlBlogUserGroups_Click(sender, e);
        }
#endregion

        #region xtlBlogUserGroups_SelectionChanged() - Calls Group Click Event
        /// <summary>
        /// One mouse action can raise Click, SelectionChanged and AfterFocusNode, so the click
        /// handler can run more than once. Each run reads the current selection, so each run
        /// reaches the same state.
        /// </summary>
        private void xtlBlogUserGroups_SelectionChanged(object sender, EventArgs e)
        {
            xtlBlogUserGroups_Click(sender, e);

        }
#endregion

        #region Button Events
        #region btnBlogSelect_Click
        /// <summary>
        /// Checks all the Checkboxes of the Group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBlogSelect_Click(object sender, EventArgs e)
        {
            // Clearing first matters. For an Indeterminate box, Checked already reads true, so
            // assigning true would leave the box Indeterminate. From Unchecked, the assignment
            // moves it to Checked.
            checkGroup();
            chkBlogCreate.Checked = true;
            chkBlogModerator.Checked = true;
            chkBlogRemove.Checked = true;
        }
#endregion

        #region btnBlogunSp_Click - Sets the group checkboxes to unspecified
        /// <summary>
        /// Sets the group boxes to unspecified. The save button and the single-group methods then
        /// store 2 for each right, while UpdateMultiGrpSec leaves those rights out.
        /// </summary>
        private void btnBlogunSp_Click(object sender, EventArgs e)
        {
            CheckUnspecifiedGroup();
        }
#endregion

        #region btnBlogDeselect_Click - Clears the group checkboxes
        /// <summary>
        /// Clears the group boxes, so each right is saved as 0.
        /// </summary>
        private void btnBlogDeselect_Click(object sender, EventArgs e)
        {
            checkGroup();
        }
#endregion

        #region btnBlogSaveGrp_Click() - Group Save Button
        /// <summary>
        /// Update the group sec setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBlogSaveGrp_Click(object sender, EventArgs e)
        {
            // Serves both tabs. Tab index 0 saves the selected groups and index 1 saves the
            // selected logins, each with the values of its own tab's boxes.
            oTools.Msg("Saving Security details...");
            Cursor.Current = Cursors.WaitCursor;

            string sError = string.Empty;

            cSecurity oCSecurity = new cSecurity(ref oTools);
            DataSet oDsInputGroup = null;
            DataRow drow = null;
            NucleusEnumerators.ReturnCode_Nucleus iResult = NucleusEnumerators.ReturnCode_Nucleus.n_ERROR;

            int iUserGroupCount = -1;
            //this will increment for every input entered
            int iProcessCounter = 0;
            int iModuleId = -1;
            // Passed to GetSecurityAccessFieldID; it is set to module id 18 before use.
            int iUserGrpProcId = 1;
            int iSecurityID = -1;

            try
            {
                // On n_ERROR the message is shown and the method carries on. If no schema DataSet
                // came back, the first table access throws into the catch below.
                if ((oCSecurity.GetSchemaManageSecurity(4, ref oDsInputGroup, ref sError)) == NucleusEnumerators.ReturnCode_Nucleus.n_ERROR)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (tcBlogFunctionalSecurity.SelectedIndex == 0)
                {
                    if (xtlBlogUserGroups.Selection.Count > 0)
                    {
                        fInsertCheckBoxValuesUserGrpSec();
                        iModuleId = 18;
                        iUserGrpProcId = iModuleId;
                        iUserGroupCount = xtlBlogUserGroups.Selection.Count;

                        // Each selected group gets one process number, shared by its INPUT_MAIN
                        // row, its INPUT_GROUPS row and its INPUT_SECURITY_DETAILS rows. For
                        // example, with groups 7 and 9 selected, group 7 gets process 1 and group
                        // 9 gets process 2.
                        for (int iCount = 0; iCount < iUserGroupCount; iCount++)
                        {
                            drow = oDsInputGroup.Tables["INPUT_MAIN"].NewRow();
                            iProcessCounter++;

                            drow["PROCESS_ID"] = iProcessCounter;
                            drow["MODULE_ID"] = iModuleId;
                            oDsInputGroup.Tables["INPUT_MAIN"].Rows.Add(drow);

                            drow = oDsInputGroup.Tables["INPUT_GROUPS"].NewRow();
                            drow["PROCESS_ID"] = iProcessCounter;
                            drow["GROUP_ID"] = xtlBlogUserGroups.Selection[iCount]["GROUP_CODE"];
                            oDsInputGroup.Tables["INPUT_GROUPS"].Rows.Add(drow);

                            // The columns of the cached group table decide which rights are sent.
                            // Key and audit columns are skipped, and every other column name is
                            // looked up as a security field for module 18. A lookup result of -1
                            // skips that column.
                            for (int l = 0; l < oDs_Group_Security.Tables[0].Columns.Count; l++)
                            {
                                string sColName = string.Empty;
                                sColName = oDs_Group_Security.Tables[0].Columns[l].ColumnName;

                                if ((sColName != "MODULE_ID") && (sColName != "USER_GROUP_ID") &&
                                    (sColName != "GROUP_DESC") && (sColName != "LOGIN_NAME") &&
                                    (sColName != "LAST_EDITED_BY") && (sColName != "LAST_EDITED_ON"))
                                {
                                    iSecurityID = -1;
                                    iSecurityID = oCSecurity.GetSecurityAccessFieldID(4, iUserGrpProcId, sColName);
                                    if (iSecurityID != -1)
                                    {
                                        drow = oDsInputGroup.Tables["INPUT_SECURITY_DETAILS"].NewRow();
                                        drow["PROCESS_ID"] = iProcessCounter;
                                        drow["SECURITY_ID"] = iSecurityID;
                                        // Only the three rights get a VALUE; any other column that
                                        // resolves to an id is added with VALUE left unassigned.
                                        // For example, Create Checked, Remove Indeterminate and
                                        // Moderator Unchecked send CAN_ADD 1, CAN_DELETE 2 and
                                        // CAN_MODERATOR 0.
                                        switch (sColName)
                                        {
                                            case "CAN_ADD":
                                                drow["VALUE"] = iCreate;
                                                break;
                                            case "CAN_DELETE":
                                                drow["VALUE"] = iRemove;
                                                break;
                                            case "CAN_MODERATOR":
                                                drow["VALUE"] = iModerator;
                                                break;

                                        }
                                        
                                        oDsInputGroup.Tables["INPUT_SECURITY_DETAILS"].Rows.Add(drow);
                                    }
                                }
                            }
                        }

                    }
                }
                else if (tcBlogFunctionalSecurity.SelectedIndex == 1)
                {
                    if (xtlBlogUser.Selection.Count > 0)
                    {
                        fInsertCheckBoxValuesUserSec();
                        iModuleId = 18;
                        iUserGrpProcId = iModuleId;

                        iUserGroupCount = xtlBlogUser.Selection.Count;

                        for (int iCount = 0; iCount < iUserGroupCount; iCount++)
                        {
                            drow = oDsInputGroup.Tables["INPUT_MAIN"].NewRow();
                            iProcessCounter++;

                            drow["PROCESS_ID"] = iProcessCounter;
                            drow["MODULE_ID"] = iModuleId;
                            oDsInputGroup.Tables["INPUT_MAIN"].Rows.Add(drow);

                            // Uses the same layout as the group branch, with the login in
                            // INPUT_USERS in place of a group in INPUT_GROUPS.
                            drow = oDsInputGroup.Tables["INPUT_USERS"].NewRow();
                            drow["PROCESS_ID"] = iProcessCounter;
                            drow["LOGIN_NAME"] = xtlBlogUser.Selection[iCount]["LOGIN_NAME"];
                            oDsInputGroup.Tables["INPUT_USERS"].Rows.Add(drow);

                            #region Check for existing User Data Security
                            for (int l = 0; l < oDs_User_Security.Tables[0].Columns.Count; l++)
                            {
                                string sColName = string.Empty;
                                sColName = oDs_User_Security.Tables[0].Columns[l].ColumnName;
                                // The user table has no USER_GROUP_ID or GROUP_DESC columns to
                                // skip, so the excluded set is shorter.
                                if ((sColName != "MODULE_ID") && (sColName != "LOGIN_NAME") &&
                                    (sColName != "LAST_EDITED_BY") && (sColName != "LAST_EDITED_ON"))
                                {
                                    iSecurityID = -1;
                                    iSecurityID = oCSecurity.GetSecurityAccessFieldID(4, iUserGrpProcId, sColName);
                                    if (iSecurityID != -1)
                                    {
                                        drow = oDsInputGroup.Tables["INPUT_SECURITY_DETAILS"].NewRow();
                                        drow["PROCESS_ID"] = iProcessCounter;
                                        drow["SECURITY_ID"] = iSecurityID;
                                        switch (sColName)
                                        {
                                            case "CAN_ADD":
                                                drow["VALUE"] = iUCreate;
                                                break;
                                            case "CAN_DELETE":
                                                drow["VALUE"] = iURemove;
                                                break;
                                            case "CAN_MODERATOR":
                                                drow["VALUE"] = iUModerator;
                                                break;
                                        }
                                        oDsInputGroup.Tables["INPUT_SECURITY_DETAILS"].Rows.Add(drow);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }

                // ManageSecurity is called only when the schema has tables, its first table has a
                // row and the table at index 3 is not empty. With nothing selected, or no column
                // mapped to an id, the click saves nothing and shows nothing.
                if (oDsInputGroup != null && oDsInputGroup.Tables.Count > 0 &&
                    oDsInputGroup.Tables[0].Rows.Count > 0 && oDsInputGroup.Tables[3].Rows.Count > 0)
                {
                    iResult = oCSecurity.ManageSecurity(4, ref oDsInputGroup, ref sError);
                    // Only n_ERROR is reported; any other result code passes silently, with no
                    // success message, and the stored rights are read again.
                    if (iResult == NucleusEnumerators.ReturnCode_Nucleus.n_ERROR)
                    {
                        MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        GetExistingGroupSecurity();
                        GetExistingUserSecuritySettings();
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    // The error is logged under this method's name, then shown with an Information
                    // icon.
                    oTools.ErrorLog(exc.ToString(), exc.Message, "btnBlogSaveGrp_Click()", this.Name, "Security");
                }
                catch
                {

                }
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
#endregion

        #region UpdateMultiGrpSec() - to update multiple group wrench security
        /// <summary>
        /// Builds the update and insert statement parts for the selected security settings
        /// </summary>
        private void GetBlogMultiQuery(ref string sUpdate, ref string sInsert1, ref string sInsert2, ref string sErr)
        {
            int iRetval = -1;
            int icreate = -1;
            int iremove = -1;
            int imoderator = -1;
            int iModuleId = -1;
            string sDate = string.Empty;

            try
            {
                // If reading the server date fails, sErr is set and building continues.
                iRetval = oTools.GetDate(ref sDate, ref sErr);
                string sLoginName = oTools.LoginName;

                // The tab decides both which fields are read and which table the text targets.
                // Index 0 uses iCreate/iRemove/iModerator and SEC_MODULE_USER_GRP; index 1 uses
                // the iU* fields and SEC_MODULE_USER. This local iModuleId only picks the table
                // and is not the module id 18.
                if (tcBlogFunctionalSecurity.SelectedIndex == 0)
                {
                    iModuleId = 0;
                    icreate = iCreate;
                    iremove = iRemove;
                    imoderator = iModerator;
                }
                else if (tcBlogFunctionalSecurity.SelectedIndex == 1)
                {
                    iModuleId = 1;
                    icreate = iUCreate;
                    iremove = iURemove;
                    imoderator = iUModerator;
                }
                // Only values 0 and 1 are written. A value of 2 (unspecified) leaves that right
                // out of both the UPDATE and the INSERT, so an update keeps its stored value. For
                // example, create 1, remove 2 and moderator 0 build "CAN_ADD = 1,CAN_MODERATOR =
                // 0", "CAN_ADD ,CAN_MODERATOR" and "1,0".
                if (icreate == 0 || icreate == 1)
                {
                    sUpdate = sUpdate + "CAN_ADD = " + icreate;
                    sInsert1 = "" + "CAN_ADD ";
                    sInsert2 = icreate + "";
                }
                if (iremove == 0 || iremove == 1)
                {
                    // A comma is added only when an earlier right was written, which relies on
                    // sUpdate arriving empty. Both callers pass empty strings.
                    if (sUpdate.Trim().Length > 0)
                    {
                        sUpdate += ",";
                        sInsert1 += ",";
                        sInsert2 += ",";
                    }
                    sUpdate = sUpdate + "CAN_DELETE = " + iremove;
                    sInsert1 += "CAN_DELETE";
                    sInsert2 = sInsert2 + iremove;
                }
                if (imoderator == 0 || imoderator == 1)
                {
                    if (sUpdate.Trim().Length > 0)
                    {
                        sUpdate += ",";
                        sInsert1 += ",";
                        sInsert2 += ",";
                    }
                    sUpdate = sUpdate + "CAN_MODERATOR = " + imoderator;
                    sInsert1 += "CAN_MODERATOR";
                    sInsert2 = sInsert2 + imoderator;
                }
                // If all three rights are unspecified, the three strings stay empty and are not
                // wrapped into statements.
                if (sUpdate.Trim().Length > 0)
                {
                    if (iModuleId == 0)
                    {
                        #region Group
                        // The parts are left open for the caller. The column list ends after
                        // LAST_EDITED_BY and the value list after the quoted login, so the caller
                        // appends its key columns, key values and closing parenthesis. The UPDATE
                        // ends with WHERE and still needs its key condition, and it does not touch
                        // the audit columns.
                        sInsert1 = " INSERT INTO SEC_MODULE_USER_GRP (" + sInsert1 + ",LAST_EDITED_ON,LAST_EDITED_BY,";
                        sInsert2 = "VALUES(" + sInsert2 + ",'" + oTools.CompileSQL(sDate) + "','" + oTools.CompileSQL(sLoginName) + "'," + "";
                        sUpdate = "UPDATE SEC_MODULE_USER_GRP SET " + sUpdate + " WHERE ";
                        #endregion
                    }
                    else if (iModuleId == 1)
                    {
                        #region User
                        sInsert1 = " INSERT INTO SEC_MODULE_USER (" + sInsert1 + ",LAST_EDITED_ON,LAST_EDITED_BY,";
                        sInsert2 = "VALUES(" + sInsert2 + ",'" + oTools.CompileSQL(sDate) + "','" + oTools.CompileSQL(sLoginName) + "'," + "";
                        sUpdate = "UPDATE SEC_MODULE_USER SET " + sUpdate + " WHERE ";
                        #endregion
                    }
                }

            }
            catch (Exception e)
            {
                // The error goes back in sErr and is logged. The ref strings keep whatever had
                // been built so far.
                sErr = e.Message;
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "GetBlogMultiQuery", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Saves the group-tab boxes for every selected group at once. It builds one T-SQL IF
        /// EXISTS statement per group, which either updates that group's row for module 18 or
        /// inserts a new row with IS_MODIFIED 0. It then runs the whole array through ExecuteSQL
        /// and shows M_3194 or the error.
        /// </summary>
        public void UpdateMultiGrpSec()
        {
            int iRetVal = -1;
            int iRowsAffected = -1;
            string sError = string.Empty;
            string sWhereStmt = string.Empty;
            string sInsert1 = string.Empty;
            string sInsert2 = string.Empty;
            string sSelectStmt = string.Empty;
            string[] sQArray = null;
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            try
            {
                sSelectStmt = "SELECT * FROM SEC_MODULE_USER_GRP where ";

                // The boxes must be read into the fields before GetBlogMultiQuery builds the parts
                // from them. That method picks fields and table by the selected tab, so the group
                // tab must be active for the text to target SEC_MODULE_USER_GRP.
                fInsertCheckBoxValuesUserGrpSec();
                GetBlogMultiQuery(ref sWhereStmt, ref sInsert1, ref sInsert2, ref sError);
                iRowsAffected = xtlBlogUserGroups.Selection.Count;
                sQArray = new string[iRowsAffected];
                for (int iCB = 0; iCB < iRowsAffected; iCB++)
                {
                    // Example for group 7 with create 1, remove 2 and moderator 0: IF
                    // EXISTS(SELECT * FROM SEC_MODULE_USER_GRP where USER_GROUP_ID=7 AND
                    // MODULE_ID= 18) UPDATE SEC_MODULE_USER_GRP SET CAN_ADD = 1,CAN_MODERATOR = 0
                    // WHERE USER_GROUP_ID=7 AND MODULE_ID= 18 else INSERT INTO SEC_MODULE_USER_GRP
                    // (CAN_ADD
                    // ,CAN_MODERATOR,LAST_EDITED_ON,LAST_EDITED_BY,USER_GROUP_ID,MODULE_ID,IS_MODIFIED
                    // )VALUES(1,0,'date','login',7,18,0).
                    sQArray[iCB] = "IF EXISTS(" + sSelectStmt + "USER_GROUP_ID=" + xtlBlogUserGroups.Selection[iCB]["GROUP_CODE"].ToString().Trim() + " AND MODULE_ID= " + 18 + ") " + sWhereStmt +
                        "USER_GROUP_ID=" + xtlBlogUserGroups.Selection[iCB]["GROUP_CODE"].ToString().Trim() + " AND MODULE_ID= " + 18 + "  else" + sInsert1 + "USER_GROUP_ID,MODULE_ID,IS_MODIFIED )" +
                        sInsert2 + xtlBlogUserGroups.Selection[iCB]["GROUP_CODE"].ToString().Trim() + "," + 18 + ",0)";
                }
                // All statements go to the database in one ExecuteSQL call. The result code
                // decides between the success text and sError.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sQArray, ref sSQL, ref sError);
                if (iRetVal == 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3194"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                sError = exc.Message;
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "UpdateMultiGrpSec", this.Name, "MeltaVo");
                }
                catch
                {
                }
                iRetVal = -1;
            }
            finally
            {
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
        }
#endregion

        #region UpdateMultiUserSec() - to update multiple user security
        /// <summary>
        /// User counterpart of UpdateMultiGrpSec, keyed on LOGIN_NAME. The login is passed through
        /// CompileSQL because it is quoted text.
        /// </summary>
        public void UpdateMultiUserSec()
        {
            int iRetVal = -1;
            int iRowsAffected = -1;
            string sError = string.Empty;
            string sWhereStmt = string.Empty;
            string sInsert1 = string.Empty;
            string sInsert2 = string.Empty;
            string sSelectStmt = string.Empty;
            string[] sQArray = null;
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            try
            {
                sSelectStmt = "SELECT * FROM SEC_MODULE_USER where ";

                // Reads the user boxes first. GetBlogMultiQuery chooses by tab, so the user tab
                // must be active for the text to target SEC_MODULE_USER with the iU* values.
                fInsertCheckBoxValuesUserSec();
                GetBlogMultiQuery(ref sWhereStmt, ref sInsert1, ref sInsert2, ref sError);
                iRowsAffected = xtlBlogUser.Selection.Count;
                sQArray = new string[iRowsAffected];
                for (int iCB = 0; iCB < iRowsAffected; iCB++)
                {
                    // Each login appears three times: in the existence test, in the UPDATE's WHERE
                    // clause and among the INSERT values. Each time it is passed through
                    // CompileSQL and placed inside single quotes.
                    sQArray[iCB] = "IF EXISTS(" + sSelectStmt + "LOGIN_NAME= '" + oTools.CompileSQL(xtlBlogUser.Selection[iCB]["LOGIN_NAME"].ToString()) + "' AND MODULE_ID= " + 18 + ") " + sWhereStmt +
                        "LOGIN_NAME='" + oTools.CompileSQL(xtlBlogUser.Selection[iCB]["LOGIN_NAME"].ToString()) + "' AND MODULE_ID= " + 18 + "  else" + sInsert1 + "LOGIN_NAME,MODULE_ID,IS_MODIFIED )" +
                        sInsert2 + "'" + oTools.CompileSQL(xtlBlogUser.Selection[iCB]["LOGIN_NAME"].ToString()) + "'," + 18 + ",0)";
                }

                // Runs all statements in one call; the result picks the success text M_3194 or
                // sError.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sQArray, ref sSQL, ref sError);
                if (iRetVal == 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3194"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                sError = exc.Message;
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "UpdateMultiUserSec", this.Name, "MeltaVo");
                }
                catch
                {
                }
                iRetVal = -1;
            }
            finally
            {
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
        }
#endregion

        #region CheckExistGroup()- To check the existance of the record in database
        /// <summary>
        /// Saves a single group with plain SQL. It looks up the row for the first selected group
        /// and module 18, then calls fUserGroupFuncInsertion when no row exists and
        /// fUserGroupFuncUpdation otherwise. It returns GetData's code, not the insert or update
        /// result, and each of those methods shows its own message.
        /// </summary>
        public int CheckExistGroup()
        {
            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            string sLoginName;
            string sDate;

            DataSet oDs = new DataSet();
            try
            {
                sLoginName = oTools.LoginName;
                sDate = fGetDate();
                fInsertCheckBoxValuesUserGrpSec();
                sSQL[0] = "*,SELECT * FROM SEC_MODULE_USER_GRP where USER_GROUP_ID=" + xtlBlogUserGroups.Selection[0]["GROUP_CODE"] +
                    "AND MODULE_ID= " + 18;
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sError);
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600044, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs.Tables[0].Rows.Count.Equals(0))
                {
                    fUserGroupFuncInsertion();
                }
                else
                {
                    fUserGroupFuncUpdation();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Security");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iRetVal = -1;
            }
            return iRetVal;
        }
#endregion

        #region fUserGroupFuncInsertion() - Inserts the group functional security rights in the wrench table
        /// <summary>
        /// inserts the group functional security rights in the wrench table
        /// </summary>
        public int fUserGroupFuncInsertion()
        {
            int iRetVal = -1;
            string sError = "";
            string sLoginName;
            string sDate;
            string[] sSQL = new string[1];
            string[] sRArray = new string[1];
            try
            {
                sLoginName = oTools.LoginName;
                sDate = fGetDate();
                // Re-reads the boxes so the statement reflects their current state even when this
                // method is called directly. All three values are written as they are, so an
                // unspecified box stores 2.
                fInsertCheckBoxValuesUserGrpSec();

                // The value order must follow the column list: CAN_ADD, CAN_MODERATOR, CAN_DELETE
                // takes iCreate, iModerator, iRemove.
                sSQL[0] = " INSERT INTO SEC_MODULE_USER_GRP (" +
                            "USER_GROUP_ID, " +
                            "CAN_ADD, " +
                            " CAN_MODERATOR, " +
                            "CAN_DELETE, " +
                            " LAST_EDITED_BY, " +
                            "LAST_EDITED_ON, " +
                            "MODULE_ID, " +
                            "IS_MODIFIED) VALUES(" +
                            xtlBlogUserGroups.Selection[0]["GROUP_CODE"].ToString().Trim() + "," +
                            iCreate + "," +
                            iModerator + "," +
                            iRemove + ",'" +
                            oTools.CompileSQL(sLoginName) + "','" +
                            sDate + "', " +
                            18 +
                            ",0 )";
                // Returns 1 with the M_3194 message on success and ExecuteSQL's code with sError
                // otherwise. After an exception it returns -1.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sRArray, ref sError);
                if (iRetVal == 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3194"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iRetVal;
                }
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return iRetVal;
        }
#endregion

        #region GetDate return string value - Used for the saving
        /// <summary>
        /// Returns the server date text from oTools.GetDate for the LAST_EDITED_ON columns. When
        /// GetDate fails, it shows sError and returns whatever dtDate holds, which starts as an
        /// empty string. After an exception it returns the text "Error". Either value is then
        /// quoted into the caller's SQL.
        /// </summary>
        public string fGetDate()
        {
            int iRetVal = -1;
            string sError = "";
            string dtDate = "";
            string sData = "Error";

            try
            {
                iRetVal = oTools.GetDate(ref dtDate, ref sError);
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return dtDate;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return sData;
            }
            return dtDate;
        }
#endregion

        #region fUserGroupFuncUpdation()  - Updates the group functional security rights in the wrench table
        /// <summary>
        /// Updates the three group rights for the first selected group and module 18, returning 1
        /// on success and -1 otherwise. Here sRArray carries the statement and sSQL receives
        /// ExecuteSQL's output, the reverse of fUserGroupFuncInsertion.
        /// </summary>
        public int fUserGroupFuncUpdation()
        {
            int iRetVal = -1;
            string sError = "";
            string sLoginName;
            string sDate;
            string[] sSQL = new string[1];
            string[] sRArray = new string[1];
            try
            {
                sLoginName = oTools.LoginName;
                sDate = fGetDate();
                fInsertCheckBoxValuesUserGrpSec();

                // Unlike the multi-group text, this statement writes all three rights, so an
                // unspecified box stores 2. LAST_EDITED_BY and LAST_EDITED_ON keep their old
                // values.
                sRArray[0] = "UPDATE SEC_MODULE_USER_GRP SET CAN_ADD =" +
                             iCreate + ", CAN_MODERATOR =" +
                             iModerator + ", CAN_DELETE =" +
                            iRemove +
                            " WHERE USER_GROUP_ID=" +
                            xtlBlogUserGroups.Selection[0]["GROUP_CODE"].ToString().Trim() +
                            "AND MODULE_ID= " + 18;
                iRetVal = oTools.ExecuteSQL(oTools.Native, sRArray, ref sSQL, ref sError);
                if (iRetVal == 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3194"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }
        #endregion
        #endregion

        #region Exit Button
        private void btnBlogExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #endregion
        #endregion
        #region Users Tab Events

        #region cboBlogUserGroup_SelectedIndexChanged - Will do nothin
        /// <summary>
        /// Not attached to the combo in InitializeComponent, so changing the group has no effect
        /// until Filter is pressed.
        /// </summary>
        private void cboBlogUserGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
#endregion

        #region btnBlogFilter_Click ()
        /// <summary>
        /// Chooses the full or filtered list by the combo's value. A value of 0 (the &lt;ALL&gt;
        /// row) reloads every user; any other code loads that group's members. The group box
        /// caption is updated to say which list is shown.
        /// </summary>
        private void btnBlogFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboBlogUserGroup.SelectedValue.Equals(0))
                {
                    gboBlogUser.Text = "List Of User Names (Full List)";
                    FillTreelistUsers(xtlBlogUser);
                }
                else
                {
                    gboBlogUser.Text = "List Of User Names (Filtered)";
                    FilterUser(xtlBlogUser);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
#endregion

        #region FilterUser
        /// <summary>
        /// Fill  user names of the Selected Group in checkboxes
        /// </summary>
        public int FilterUser(DevExpress.XtraTreeList.TreeList xtlUser)
        {

            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            xtlUser.ClearNodes();
            try
            {
                sSQL[0] = "*,SELECT DISTINCT USERS_IN_GROUP.LOGIN_NAME, USER_MSTR.USER_NAME "
                            + " FROM USER_MSTR,USERS_IN_GROUP "
                            + " WHERE USER_MSTR.LOGIN_NAME = USERS_IN_GROUP.LOGIN_NAME "
                            + " AND USERS_IN_GROUP.GROUP_CODE=" + cboBlogUserGroup.SelectedValue.ToString().Trim();
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sError);
                // An empty result clears the user boxes. This test runs before the result code is
                // checked, so a failed query that left no table throws here into the catch.
                if (oDs.Tables[0].Rows.Count.Equals(0))
                    checkUser();
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600041, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                xtlUser.KeyFieldName = "LOGIN_NAMe";
                xtlUser.DataSource = oDs.Tables[0].DefaultView;
                // The key is set after binding. A login listed twice with different user names
                // would make this throw into the catch.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["LOGIN_NAME"] };

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iRetVal = -1;
            }
            return iRetVal;
        }
#endregion

        #region FillTreelistUsers
        /// <summary>
        /// Fill  user names in treelist
        /// </summary>
        public int FillTreelistUsers(DevExpress.XtraTreeList.TreeList xtlUser)
        {
            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();

            xtlUser.ClearNodes();
            try
            {
                sSQL[0] = "*,SELECT DISTINCT LOGIN_NAME,USER_NAME FROM USER_MSTR ORDER BY USER_NAME";
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sError);
                if (oDs.Tables[0].Rows.Count.Equals(0))
                    checkUser();
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs == null || oDs.Tables[0].Rows.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600040, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                xtlUser.KeyFieldName = "LOGIN_NAMe";
                xtlUser.DataSource = oDs.Tables[0].DefaultView;


                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["LOGIN_NAME"] };
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Security");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iRetVal = -1;
            }
            return iRetVal;

        }

#endregion

        #region - Clears the checkbox
        /// <summary>
        /// Sets the three user boxes to Unchecked and ignores any exception. The change handlers
        /// then re-enable save for an admin.
        /// </summary>
        private void checkUser()
        {
            try
            {
                chkBlogUCreate.Checked = false;
                chkBlogUModerator.Checked = false;
                chkBlogURemove.Checked = false;
            }
            catch
            {
            }

        }
#endregion

        #region btnBlogUnSpecify_Click - Checks Indetermint Status for Checkboxes
        /// <summary>
        /// Sets the user boxes to unspecified. The save button and the single-user methods then
        /// store 2 for each right, while UpdateMultiUserSec leaves those rights out.
        /// </summary>
        private void btnBlogUnSpecify_Click(object sender, EventArgs e)
        {
            CheckUnspecifiedUser();
        }
#endregion

        #region CheckUnspecifiedMultiUser
        /// <summary>
        /// Same as CheckUnspecifiedMultiGroup, for the user tab. The user change handlers test
        /// xtlBlogUser's selection, so with several logins selected the last box to turn
        /// Indeterminate leaves the shared save button disabled.
        /// </summary>
        private void CheckUnspecifiedMultiUser()
        {
            try
            {
                btnBlogSaveGrp.Enabled = false;
                chkBlogUCreate.CheckState = CheckState.Indeterminate;
                chkBlogUModerator.CheckState = CheckState.Indeterminate;
                chkBlogURemove.CheckState = CheckState.Indeterminate;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "CheckUnspecifiedUser", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }
        }
#endregion

        #region CheckUnspecifiedUser
        /// <summary>
        /// Used by the unspecify button and by fcheckboxselectUser when the user cache is empty.
        /// With at most one login selected, save stays enabled for an admin.
        /// </summary>
        private void CheckUnspecifiedUser()
        {
            try
            {
                chkBlogUCreate.CheckState = CheckState.Indeterminate;
                chkBlogUModerator.CheckState = CheckState.Indeterminate;
                chkBlogURemove.CheckState = CheckState.Indeterminate;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "CheckUnspecifiedUser", this.Name, "MeltaVo");
                }
                catch
                {
                }
            }

        }
#endregion

        #region btnBlogdeselectall_Click - Deslect all the checkboxes
        /// <summary>
        /// Clears the user boxes, so each right is saved as 0.
        /// </summary>
        private void btnBlogdeselectall_Click(object sender, EventArgs e)
        {
            checkUser();
        }
#endregion

        #region btnBlogselectall_Click - Selects All the Checkboxes
        /// <summary>
        /// Checks all the Checkboxes of the User
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBlogselectall_Click(object sender, EventArgs e)
        {
            // Cleared first for the same reason as in btnBlogSelect_Click: assigning Checked =
            // true does not move an Indeterminate box.
            checkUser();
            chkBlogUCreate.Checked = true;
            chkBlogUModerator.Checked = true;
            chkBlogURemove.Checked = true;
        }
#endregion

        #region xtlBlogUser_Click()
        /// <summary>
        /// Fill all the user groups to the checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtlBlogUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (bflag)
                {
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;
                    if (xtlBlogUser.Selection.Count > 0)
                    {
                        {
                            if (xtlBlogUser.Selection.Count == 1)
                            {
                                fcheckboxselectUser();
                            }
                            else if (xtlBlogUser.Selection.Count > 1)
                            {
                                CheckUnspecifiedMultiUser();
                            }

                        }
                    }
                    else
                    {
                        checkUser();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Security");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
#endregion

        #region GetExistingUserSecuritySettings()
        /// <summary>
        /// Gets the existing user security
        /// </summary>
        public void GetExistingUserSecuritySettings()
        {

            cSecurity oCSecurity = null;
            System.Data.DataSet oDsInputUser = null;
            System.Data.DataRow drow = null;
            int iModuleId = -1;

            // true asks for the user form of the fetch schema; the group fetch passes false.
            bool iRevokeCheckForUsers = true;
            string sLoginName = string.Empty;
            string sError = string.Empty;

            try
            {
                oCSecurity = new cSecurity(ref oTools);

                iModuleId = 18;

                // The request carries an empty login. fcheckboxselectUser later filters the
                // returned table for each login.
                sLoginName = string.Empty;

                oDsInputUser = new DataSet();

                if (oCSecurity.GetSchemaForFetchSecurityDetails(ref oDsInputUser, iRevokeCheckForUsers, 4, ref sError) !=
                     NucleusEnumerators.ReturnCode_Nucleus.n_SUCCESS)
                {
                    throw new Exception(sError);
                }

                drow = oDsInputUser.Tables["INPUT_MAIN"].NewRow();
                drow["LOGIN_NAME"] = sLoginName;
                drow["MODULE_ID"] = iModuleId;
                oDsInputUser.Tables["INPUT_MAIN"].Rows.Add(drow);
                oDsInputUser.AcceptChanges();

                // Replaced before the fetch, as with the group cache. An error is only shown to
                // the user.
                oDs_User_Security = new DataSet();
                if (oCSecurity.GetSecurityDetails(ref oDsInputUser, ref oDs_User_Security, 4, ref sError) !=
                    NucleusEnumerators.ReturnCode_Nucleus.n_SUCCESS)
                {
                    throw new Exception(sError);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
#endregion

        #region fcheckboxselectUser()
        /// <summary>
        /// To set the check box status from the wrench table
        /// </summary>
        /// <returns></returns>
        public int fcheckboxselectUser()
        {
            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();

            int iCheckUCreate = -1;
            int iCheckURemove = -1;
            int iCheckUModerator = -1;
            try
            {
                if (oDs_User_Security == null || oDs_User_Security.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600046, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                // A cache with no rows shows all three user rights as unspecified.
                if (oDs_User_Security.Tables[0].Rows.Count.Equals(0))
                {
                    CheckUnspecifiedUser();
                    return iRetVal;
                }

                // Cleared first, so a stored value other than 0, 1 or 2 shows as Unchecked.
                checkUser();
                // Filters by the first selected login, quoted in the filter expression. The filter
                // stays on the cache's shared view until the next call.
                oDs_User_Security.Tables[0].DefaultView.RowFilter = "" + "LOGIN_NAME" + " = '" +
                        oTools.CompileSQL(xtlBlogUser.Selection[0]["LOGIN_NAME"].ToString().Trim()) + "'";

                DataTable dtTemp = new DataTable();
                dtTemp = oDs_User_Security.Tables[0].DefaultView.ToTable();
                if (dtTemp.Rows.Count > 0)
                {
                    // As in the group version, TryParse turns an unparsable or DBNull value into
                    // 0, which shows as Unchecked.
                    Int32.TryParse(dtTemp.Rows[0]["CAN_ADD"].ToString(), out iCheckUCreate);
                    Int32.TryParse(dtTemp.Rows[0]["CAN_MODERATOR"].ToString(), out iCheckUModerator);
                    Int32.TryParse(dtTemp.Rows[0]["CAN_DELETE"].ToString(), out iCheckURemove);
                }

                // When no row matches the login, all three boxes become Indeterminate; otherwise 1
                // gives Checked, 2 gives Indeterminate and 0 gives Unchecked.
                if (iCheckUCreate.Equals(1))
                    chkBlogUCreate.CheckState = CheckState.Checked;
                else if (iCheckUCreate.Equals(2) || dtTemp.Rows.Count == 0)
                    chkBlogUCreate.CheckState = CheckState.Indeterminate;
                else if (iCheckUCreate.Equals(0))
                    chkBlogUCreate.CheckState = CheckState.Unchecked;

                if (iCheckUModerator.Equals(1))
                    chkBlogUModerator.CheckState = CheckState.Checked;
                else if (iCheckUModerator.Equals(2) || dtTemp.Rows.Count == 0)
                    chkBlogUModerator.CheckState = CheckState.Indeterminate;
                else if (iCheckUModerator.Equals(0))
                    chkBlogUModerator.CheckState = CheckState.Unchecked;

                if (iCheckURemove.Equals(1))
                    chkBlogURemove.CheckState = CheckState.Checked;
                else if (iCheckURemove.Equals(2) || dtTemp.Rows.Count == 0)
                    chkBlogURemove.CheckState = CheckState.Indeterminate;
                else if (iCheckURemove.Equals(0))
                    chkBlogURemove.CheckState = CheckState.Unchecked;

            }
            catch (Exception ex)
            {
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                iRetVal = -1;
            }

            return iRetVal;

        }
#endregion

        #region tpBlogUser_Click()
        private void tpBlogUser_Click(object sender, EventArgs e)
        {

        }
#endregion

        #region xtlBlogUser_SelectionChanged()
        private void xtlBlogUser_SelectionChanged(object sender, EventArgs e)
        {
            xtlBlogUser_Click(sender, e);
        }
#endregion

        #region xtlBlogUser_AfterFocusNode()
        /// <summary>
        /// Left empty, unlike the group list's focus handler. Moving the focus in the login list
        /// neither sets bflag nor refreshes the user boxes; only Click and SelectionChanged do.
        /// </summary>
        private void xtlBlogUser_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }
#endregion

        #region CheckExistUser() - Inserts or updates the user functional security rights in the wrench table
        /// <summary>
        /// Checks whether the user security record exists, then inserts or updates it
        /// </summary>
        public int CheckExistUser()
        {

            int iRetVal = -1;
            string sError = "";
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            try
            {
                // Looks up the first selected login for module 18. No row leads to
                // fUserFuncInsertion, and an existing row to fUserFuncUpdation. The method returns
                // GetData's code, not the insert or update result.
                sSQL[0] = "*,SELECT * FROM SEC_MODULE_USER where LOGIN_NAME='" + oTools.CompileSQL(xtlBlogUser.Selection[0]["LOGIN_NAME"].ToString().Trim()) +
                    "' AND MODULE_ID= " + 18;
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sError);
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4083"), 1600045, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
                if (oDs.Tables[0].Rows.Count.Equals(0))
                {
                    fUserFuncInsertion();

                }
                else
                {
                    fUserFuncUpdation();

                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Security");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iRetVal = -1;
            }
            return iRetVal;
        }


        /// <summary>
        /// inserts the user functional security rights in the wrench table
        /// </summary>
        public int fUserFuncInsertion()
        {

            int iRetVal = -1;
            string sError = "";
            string sLoginName;
            string sDate;
            string[] sSQL = new string[1];
            string[] sRArray = new string[1];

            try
            {
                sLoginName = oTools.LoginName;
                sDate = fGetDate();
                fInsertCheckBoxValuesUserSec();

                // Columns and values are paired by position. LOGIN_NAME, LAST_EDITED_BY,
                // LAST_EDITED_ON, CAN_MODERATOR, CAN_DELETE and CAN_ADD take the selected login,
                // the editing login, the date, iUModerator, iURemove and iUCreate; MODULE_ID and
                // IS_MODIFIED get 18 and 0. Reordering one list without the other would swap
                // rights.
                sSQL[0] = " INSERT INTO SEC_MODULE_USER (LOGIN_NAME" +
                          ",LAST_EDITED_BY" +
                          ",LAST_EDITED_ON, " +
                          "CAN_MODERATOR, " +
                          "CAN_DELETE," +
                            "CAN_ADD" +
                          ",MODULE_ID" +
                          ",IS_MODIFIED" +
                           ")VALUES('" +
                          oTools.CompileSQL(xtlBlogUser.Selection[0]["LOGIN_NAME"].ToString().Trim()) + "','" +
                           oTools.CompileSQL(sLoginName) + "','" +
                           sDate + "'," +
                           iUModerator + "," +
                           iURemove + "," +
                           iUCreate + "," +
                           18 +
                           ",0)";
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sRArray, ref sError);
                if (iRetVal == 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3194"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Returns 1 or ExecuteSQL's code, and -1 after an exception.
            return iRetVal;
        }
#endregion

        #region fUserFuncUpdation()  - Updates the user functional security rights in the wrench table
        /// <summary>
        /// Updates all three user rights for the first selected login and module 18, so an
        /// unspecified box stores 2. It returns 1 on success and otherwise the failing code or -1.
        /// </summary>
        public int fUserFuncUpdation()
        {
            int iRetVal = -1;
            string sError = "";
            string sLoginName;
            string sDate;
            string[] sSQL = new string[1];
            string[] sRArray = new string[1];
            try
            {
                sLoginName = oTools.LoginName;
                sDate = fGetDate();
                fInsertCheckBoxValuesUserSec();

                sRArray[0] = "UPDATE SEC_MODULE_USER SET CAN_ADD =" +
                             iUCreate + ", CAN_MODERATOR =" +
                             iUModerator + ",CAN_DELETE =" +
                            iURemove +
                            " WHERE LOGIN_NAME='" +
                            oTools.CompileSQL(xtlBlogUser.Selection[0]["LOGIN_NAME"].ToString().Trim()) + "' AND MODULE_ID= " + 18;
                iRetVal = oTools.ExecuteSQL(oTools.Native, sRArray, ref sSQL, ref sError);
                if (iRetVal == 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3194"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (iRetVal != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRetVal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }
#endregion
        #endregion

        #region User Control Check Box Status

        #region chkBlogCreate_CheckStateChanged()
        /// <summary>
        /// Over checkbox Create Group management - Controls the SaveGrp action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBlogCreate_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // This local iManage hides the field of the same name. It stays -1 when every
                // other box is unspecified and becomes 1 when at least one is definite.
                int iManage = -1;
                if (chkBlogCreate.CheckState != CheckState.Indeterminate)
                {
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;
                }
                else
                {
                    if (chkBlogRemove.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (chkBlogModerator.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (iManage != 1 && xtlBlogUserGroups.Selection.Count > 1)
                        btnBlogSaveGrp.Enabled = false;
                    else
                        if (bIsAdminAccess)
                            btnBlogSaveGrp.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "chkBlogCreate_CheckStateChanged", this.Name, "Security");
                }
                catch
                {
                }
            }
        }
#endregion

        #region chkBlogRemove_CheckStateChanged()
        /// <summary>
        /// Over checkbox Remove Group management - Controls the SaveGrp action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBlogRemove_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                int iManage = -1;
                if (chkBlogRemove.CheckState != CheckState.Indeterminate)
                {
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;
                }
                else
                {
                    if (chkBlogCreate.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (chkBlogModerator.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (iManage != 1 && xtlBlogUserGroups.Selection.Count > 1)
                        btnBlogSaveGrp.Enabled = false;
                    else
                        if (bIsAdminAccess)
                            btnBlogSaveGrp.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "chkBlogRemove_CheckStateChanged", this.Name, "Security");
                }
                catch
                {
                }
            }
        }
#endregion

        #region chkBlogModerator_CheckStateChanged()
        /// <summary>
        /// Over checkbox Moderator - Group management - Controls the SaveGrp action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBlogModerator_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                int iManage = -1;
                if (chkBlogModerator.CheckState != CheckState.Indeterminate)
                {
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;
                }
                else
                {

                    if (chkBlogRemove.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (chkBlogCreate.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (iManage != 1 && xtlBlogUserGroups.Selection.Count > 1)
                        btnBlogSaveGrp.Enabled = false;
                    else
                        if (bIsAdminAccess)
                            btnBlogSaveGrp.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "chkBlogModerator_CheckStateChanged", this.Name, "Security");
                }
                catch
                {
                }
            }
        }
#endregion

        #region chkBlogUCreate_CheckStateChanged
        /// <summary>
        /// Over checkbox Create Users management - Controls the SaveGrp action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBlogUCreate_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                int iManage = -1;
                if (chkBlogUCreate.CheckState != CheckState.Indeterminate)
                {
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;
                }
                else
                {
                    if (chkBlogURemove.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (chkBlogUModerator.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (iManage != 1 && xtlBlogUser.Selection.Count > 1)
                        btnBlogSaveGrp.Enabled = false;
                    else
                        if (bIsAdminAccess)
                            btnBlogSaveGrp.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "chkBlogUCreate_CheckStateChanged", this.Name, "Security");
                }
                catch
                {
                }
            }
        }
#endregion

        #region chkBlogURemove_CheckStateChanged()
        /// <summary>
        /// Over checkbox Remove Users management - Controls the SaveGrp action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBlogURemove_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                int iManage = -1;
                if (chkBlogURemove.CheckState != CheckState.Indeterminate)
                {
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;
                }
                else
                {
                    if (chkBlogUCreate.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (chkBlogUModerator.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (iManage != 1 && xtlBlogUser.Selection.Count > 1)
                        btnBlogSaveGrp.Enabled = false;
                    else
                        if (bIsAdminAccess)
                            btnBlogSaveGrp.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "chkBlogURemove_CheckStateChanged", this.Name, "Security");
                }
                catch
                {
                }
            }
        }

#endregion

        #region - chkBlogUModerator_CheckStateChanged()
        /// <summary>
        ///  Over checkbox Moderator - User management - Controls the SaveGrp action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBlogUModerator_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                int iManage = -1;
                if (chkBlogUModerator.CheckState != CheckState.Indeterminate)
                {
                    if (bIsAdminAccess)
                        btnBlogSaveGrp.Enabled = true;
                }
                else
                {

                    if (chkBlogURemove.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (chkBlogUCreate.CheckState != CheckState.Indeterminate)
                        iManage = 1;
                    if (iManage != 1 && xtlBlogUser.Selection.Count > 1)
                        btnBlogSaveGrp.Enabled = false;
                    else
                        if (bIsAdminAccess)
                            btnBlogSaveGrp.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "chkBlogUModerator_CheckStateChanged", this.Name, "Security");
                }
                catch
                {
                }
            }
        }

#endregion

        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tcFunctionalSecurity;
        private System.Windows.Forms.TabPage tpGroup;
        private System.Windows.Forms.GroupBox gboSecuritySettings;
        private System.Windows.Forms.CheckBox chkReportView;
        private System.Windows.Forms.CheckBox chkRegret;
        private System.Windows.Forms.CheckBox chkBypass;
        private System.Windows.Forms.CheckBox chkreassignresources;
        private System.Windows.Forms.Button btnunSp;
        private System.Windows.Forms.Button btnDeselect;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.CheckBox chkRemove;
        private System.Windows.Forms.CheckBox chkRelease;
        private System.Windows.Forms.CheckBox chkMaintain;
        private System.Windows.Forms.CheckBox chkCreate;
        private System.Windows.Forms.Label lblListofFunctions;
        private DevExpress.XtraTreeList.TreeList xtlListOfFunctions;
        private System.Windows.Forms.TabControl tcBlogFunctionalSecurity;
        private System.Windows.Forms.TabPage tpBlogGroup;
        private System.Windows.Forms.GroupBox gboBlogSecuritySettings;
        private System.Windows.Forms.Button btnBlogunSp;
        private System.Windows.Forms.Button btnBlogDeselect;
        private System.Windows.Forms.Button btnBlogSelect;
        private System.Windows.Forms.CheckBox chkBlogRemove;
        private System.Windows.Forms.CheckBox chkBlogModerator;
        private System.Windows.Forms.CheckBox chkBlogCreate;
        private DevExpress.XtraTreeList.TreeList xtlBlogUserGroups;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupDesc;
        private System.Windows.Forms.Label lblListofUserGrp;
        private System.Windows.Forms.TabPage tpBlogUser;
        private System.Windows.Forms.GroupBox gboBlogUser;
        private DevExpress.XtraTreeList.TreeList xtlBlogUser;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
        private System.Windows.Forms.ComboBox cboBlogUserGroup;
        private System.Windows.Forms.Label lblUserGroup;
        private System.Windows.Forms.Button btnBlogFilter;
        private System.Windows.Forms.GroupBox gboSecurity;
        private System.Windows.Forms.Button btnBlogUnSpecify;
        private System.Windows.Forms.Button btnBlogdeselectall;
        private System.Windows.Forms.Button btnBlogselectall;
        private System.Windows.Forms.CheckBox chkBlogURemove;
        private System.Windows.Forms.CheckBox chkBlogUModerator;
        private System.Windows.Forms.CheckBox chkBlogUCreate;
        private System.Windows.Forms.Button btnBlogExit;
        private System.Windows.Forms.Button btnBlogSaveGrp;

        /// <summary>
        /// Disposes the component container when disposing and the container exists, then lets Form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies sizes, positions and texts from the form's resources, and
        /// wires the handlers. Both lists allow multi-selection and cannot be edited. The six blog
        /// rights boxes are three-state, so a click can also reach Indeterminate, and the group
        /// filter combo is a fixed drop-down list. Layout is suspended while controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBLOGFunctionalSecurity));
            this.tcFunctionalSecurity = new System.Windows.Forms.TabControl();
            this.tpGroup = new System.Windows.Forms.TabPage();
            this.gboSecuritySettings = new System.Windows.Forms.GroupBox();
            this.chkReportView = new System.Windows.Forms.CheckBox();
            this.chkRegret = new System.Windows.Forms.CheckBox();
            this.chkBypass = new System.Windows.Forms.CheckBox();
            this.chkreassignresources = new System.Windows.Forms.CheckBox();
            this.btnunSp = new System.Windows.Forms.Button();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.chkRemove = new System.Windows.Forms.CheckBox();
            this.chkRelease = new System.Windows.Forms.CheckBox();
            this.chkMaintain = new System.Windows.Forms.CheckBox();
            this.chkCreate = new System.Windows.Forms.CheckBox();
            this.lblListofFunctions = new System.Windows.Forms.Label();
            this.xtlListOfFunctions = new DevExpress.XtraTreeList.TreeList();
            this.tcBlogFunctionalSecurity = new System.Windows.Forms.TabControl();
            this.tpBlogGroup = new System.Windows.Forms.TabPage();
            this.btnBlogunSp = new System.Windows.Forms.Button();
            this.gboBlogSecuritySettings = new System.Windows.Forms.GroupBox();
            this.chkBlogRemove = new System.Windows.Forms.CheckBox();
            this.chkBlogModerator = new System.Windows.Forms.CheckBox();
            this.chkBlogCreate = new System.Windows.Forms.CheckBox();
            this.btnBlogDeselect = new System.Windows.Forms.Button();
            this.btnBlogSelect = new System.Windows.Forms.Button();
            this.xtlBlogUserGroups = new DevExpress.XtraTreeList.TreeList();
            this.tlcGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lblListofUserGrp = new System.Windows.Forms.Label();
            this.tpBlogUser = new System.Windows.Forms.TabPage();
            this.btnBlogUnSpecify = new System.Windows.Forms.Button();
            this.btnBlogdeselectall = new System.Windows.Forms.Button();
            this.gboBlogUser = new System.Windows.Forms.GroupBox();
            this.xtlBlogUser = new DevExpress.XtraTreeList.TreeList();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cboBlogUserGroup = new System.Windows.Forms.ComboBox();
            this.lblUserGroup = new System.Windows.Forms.Label();
            this.btnBlogFilter = new System.Windows.Forms.Button();
            this.btnBlogselectall = new System.Windows.Forms.Button();
            this.gboSecurity = new System.Windows.Forms.GroupBox();
            this.chkBlogURemove = new System.Windows.Forms.CheckBox();
            this.chkBlogUModerator = new System.Windows.Forms.CheckBox();
            this.chkBlogUCreate = new System.Windows.Forms.CheckBox();
            this.btnBlogExit = new System.Windows.Forms.Button();
            this.btnBlogSaveGrp = new System.Windows.Forms.Button();
            this.tpGroup.SuspendLayout();
            this.gboSecuritySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlListOfFunctions)).BeginInit();
            this.tcBlogFunctionalSecurity.SuspendLayout();
            this.tpBlogGroup.SuspendLayout();
            this.gboBlogSecuritySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlBlogUserGroups)).BeginInit();
            this.tpBlogUser.SuspendLayout();
            this.gboBlogUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlBlogUser)).BeginInit();
            this.gboSecurity.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcFunctionalSecurity
            // 
            resources.ApplyResources(this.tcFunctionalSecurity, "tcFunctionalSecurity");
            this.tcFunctionalSecurity.Name = "tcFunctionalSecurity";
            this.tcFunctionalSecurity.SelectedIndex = 0;
            // 
            // tpGroup
            // 
            this.tpGroup.Controls.Add(this.gboSecuritySettings);
            this.tpGroup.Controls.Add(this.lblListofFunctions);
            resources.ApplyResources(this.tpGroup, "tpGroup");
            this.tpGroup.Name = "tpGroup";
            // 
            // gboSecuritySettings
            // 
            this.gboSecuritySettings.Controls.Add(this.chkReportView);
            this.gboSecuritySettings.Controls.Add(this.chkRegret);
            this.gboSecuritySettings.Controls.Add(this.chkBypass);
            this.gboSecuritySettings.Controls.Add(this.chkreassignresources);
            this.gboSecuritySettings.Controls.Add(this.btnunSp);
            this.gboSecuritySettings.Controls.Add(this.btnDeselect);
            this.gboSecuritySettings.Controls.Add(this.btnSelect);
            this.gboSecuritySettings.Controls.Add(this.chkRemove);
            this.gboSecuritySettings.Controls.Add(this.chkRelease);
            this.gboSecuritySettings.Controls.Add(this.chkMaintain);
            this.gboSecuritySettings.Controls.Add(this.chkCreate);
            resources.ApplyResources(this.gboSecuritySettings, "gboSecuritySettings");
            this.gboSecuritySettings.Name = "gboSecuritySettings";
            this.gboSecuritySettings.TabStop = false;
            // 
            // chkReportView
            // 
            resources.ApplyResources(this.chkReportView, "chkReportView");
            this.chkReportView.Checked = true;
            this.chkReportView.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkReportView.Name = "chkReportView";
            this.chkReportView.UseVisualStyleBackColor = true;
            // 
            // chkRegret
            // 
            resources.ApplyResources(this.chkRegret, "chkRegret");
            this.chkRegret.Name = "chkRegret";
            this.chkRegret.ThreeState = true;
            // 
            // chkBypass
            // 
            resources.ApplyResources(this.chkBypass, "chkBypass");
            this.chkBypass.Name = "chkBypass";
            this.chkBypass.ThreeState = true;
            // 
            // chkreassignresources
            // 
            resources.ApplyResources(this.chkreassignresources, "chkreassignresources");
            this.chkreassignresources.Name = "chkreassignresources";
            this.chkreassignresources.ThreeState = true;
            // 
            // btnunSp
            // 
            resources.ApplyResources(this.btnunSp, "btnunSp");
            this.btnunSp.Name = "btnunSp";
            // 
            // btnDeselect
            // 
            resources.ApplyResources(this.btnDeselect, "btnDeselect");
            this.btnDeselect.Name = "btnDeselect";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            // 
            // chkRemove
            // 
            resources.ApplyResources(this.chkRemove, "chkRemove");
            this.chkRemove.Name = "chkRemove";
            this.chkRemove.ThreeState = true;
            // 
            // chkRelease
            // 
            resources.ApplyResources(this.chkRelease, "chkRelease");
            this.chkRelease.Name = "chkRelease";
            this.chkRelease.ThreeState = true;
            // 
            // chkMaintain
            // 
            resources.ApplyResources(this.chkMaintain, "chkMaintain");
            this.chkMaintain.Name = "chkMaintain";
            this.chkMaintain.ThreeState = true;
            // 
            // chkCreate
            // 
            resources.ApplyResources(this.chkCreate, "chkCreate");
            this.chkCreate.Name = "chkCreate";
            this.chkCreate.ThreeState = true;
            // 
            // lblListofFunctions
            // 
            resources.ApplyResources(this.lblListofFunctions, "lblListofFunctions");
            this.lblListofFunctions.Name = "lblListofFunctions";
            // 
            // xtlListOfFunctions
            // 
            resources.ApplyResources(this.xtlListOfFunctions, "xtlListOfFunctions");
            this.xtlListOfFunctions.Name = "xtlListOfFunctions";
            // 
            // tcBlogFunctionalSecurity
            // 
            this.tcBlogFunctionalSecurity.Controls.Add(this.tpBlogGroup);
            this.tcBlogFunctionalSecurity.Controls.Add(this.tpBlogUser);
            resources.ApplyResources(this.tcBlogFunctionalSecurity, "tcBlogFunctionalSecurity");
            this.tcBlogFunctionalSecurity.Name = "tcBlogFunctionalSecurity";
            this.tcBlogFunctionalSecurity.SelectedIndex = 0;
            this.tcBlogFunctionalSecurity.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcBlogFunctionalSecurity_Selected);
            // 
            // tpBlogGroup
            // 
            this.tpBlogGroup.Controls.Add(this.btnBlogunSp);
            this.tpBlogGroup.Controls.Add(this.gboBlogSecuritySettings);
            this.tpBlogGroup.Controls.Add(this.btnBlogDeselect);
            this.tpBlogGroup.Controls.Add(this.btnBlogSelect);
            this.tpBlogGroup.Controls.Add(this.xtlBlogUserGroups);
            this.tpBlogGroup.Controls.Add(this.lblListofUserGrp);
            resources.ApplyResources(this.tpBlogGroup, "tpBlogGroup");
            this.tpBlogGroup.Name = "tpBlogGroup";
            // 
            // btnBlogunSp
            // 
            resources.ApplyResources(this.btnBlogunSp, "btnBlogunSp");
            this.btnBlogunSp.Name = "btnBlogunSp";
            this.btnBlogunSp.Click += new System.EventHandler(this.btnBlogunSp_Click);
            // 
            // gboBlogSecuritySettings
            // 
            this.gboBlogSecuritySettings.Controls.Add(this.chkBlogRemove);
            this.gboBlogSecuritySettings.Controls.Add(this.chkBlogModerator);
            this.gboBlogSecuritySettings.Controls.Add(this.chkBlogCreate);
            resources.ApplyResources(this.gboBlogSecuritySettings, "gboBlogSecuritySettings");
            this.gboBlogSecuritySettings.Name = "gboBlogSecuritySettings";
            this.gboBlogSecuritySettings.TabStop = false;
            // 
            // chkBlogRemove
            // 
            resources.ApplyResources(this.chkBlogRemove, "chkBlogRemove");
            this.chkBlogRemove.Name = "chkBlogRemove";
            this.chkBlogRemove.ThreeState = true;
            this.chkBlogRemove.CheckStateChanged += new System.EventHandler(this.chkBlogRemove_CheckStateChanged);
            // 
            // chkBlogModerator
            // 
            resources.ApplyResources(this.chkBlogModerator, "chkBlogModerator");
            this.chkBlogModerator.Name = "chkBlogModerator";
            this.chkBlogModerator.ThreeState = true;
            this.chkBlogModerator.CheckStateChanged += new System.EventHandler(this.chkBlogModerator_CheckStateChanged);
            // 
            // chkBlogCreate
            // 
            resources.ApplyResources(this.chkBlogCreate, "chkBlogCreate");
            this.chkBlogCreate.Name = "chkBlogCreate";
            this.chkBlogCreate.ThreeState = true;
            this.chkBlogCreate.CheckStateChanged += new System.EventHandler(this.chkBlogCreate_CheckStateChanged);
            // 
            // btnBlogDeselect
            // 
            resources.ApplyResources(this.btnBlogDeselect, "btnBlogDeselect");
            this.btnBlogDeselect.Name = "btnBlogDeselect";
            this.btnBlogDeselect.Click += new System.EventHandler(this.btnBlogDeselect_Click);
            // 
            // btnBlogSelect
            // 
            resources.ApplyResources(this.btnBlogSelect, "btnBlogSelect");
            this.btnBlogSelect.Name = "btnBlogSelect";
            this.btnBlogSelect.Click += new System.EventHandler(this.btnBlogSelect_Click);
            // 
            // xtlBlogUserGroups
            // 
            this.xtlBlogUserGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGroupCode,
            this.tlcGroupDesc});
            resources.ApplyResources(this.xtlBlogUserGroups, "xtlBlogUserGroups");
            this.xtlBlogUserGroups.Name = "xtlBlogUserGroups";
            this.xtlBlogUserGroups.OptionsBehavior.Editable = false;
            this.xtlBlogUserGroups.OptionsMenu.EnableColumnMenu = false;
            this.xtlBlogUserGroups.OptionsMenu.EnableFooterMenu = false;
            this.xtlBlogUserGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlBlogUserGroups.OptionsSelection.MultiSelect = true;
            this.xtlBlogUserGroups.OptionsView.ShowFocusedFrame = false;
            this.xtlBlogUserGroups.OptionsView.ShowRoot = false;
            this.xtlBlogUserGroups.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlBlogUserGroups_AfterFocusNode);
            this.xtlBlogUserGroups.SelectionChanged += new System.EventHandler(this.xtlBlogUserGroups_SelectionChanged);
            this.xtlBlogUserGroups.Click += new System.EventHandler(this.xtlBlogUserGroups_Click);
            // 
            // tlcGroupCode
            // 
            resources.ApplyResources(this.tlcGroupCode, "tlcGroupCode");
            this.tlcGroupCode.FieldName = "GROUP_CODE";
            this.tlcGroupCode.Name = "tlcGroupCode";
            this.tlcGroupCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcGroupDesc
            // 
            resources.ApplyResources(this.tlcGroupDesc, "tlcGroupDesc");
            this.tlcGroupDesc.FieldName = "GROUP_DESC";
            this.tlcGroupDesc.Name = "tlcGroupDesc";
            this.tlcGroupDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // lblListofUserGrp
            // 
            resources.ApplyResources(this.lblListofUserGrp, "lblListofUserGrp");
            this.lblListofUserGrp.Name = "lblListofUserGrp";
            // 
            // tpBlogUser
            // 
            this.tpBlogUser.Controls.Add(this.btnBlogUnSpecify);
            this.tpBlogUser.Controls.Add(this.btnBlogdeselectall);
            this.tpBlogUser.Controls.Add(this.gboBlogUser);
            this.tpBlogUser.Controls.Add(this.btnBlogselectall);
            this.tpBlogUser.Controls.Add(this.gboSecurity);
            resources.ApplyResources(this.tpBlogUser, "tpBlogUser");
            this.tpBlogUser.Name = "tpBlogUser";
            this.tpBlogUser.Click += new System.EventHandler(this.tpBlogUser_Click);
            // 
            // btnBlogUnSpecify
            // 
            resources.ApplyResources(this.btnBlogUnSpecify, "btnBlogUnSpecify");
            this.btnBlogUnSpecify.Name = "btnBlogUnSpecify";
            this.btnBlogUnSpecify.Click += new System.EventHandler(this.btnBlogUnSpecify_Click);
            // 
            // btnBlogdeselectall
            // 
            resources.ApplyResources(this.btnBlogdeselectall, "btnBlogdeselectall");
            this.btnBlogdeselectall.Name = "btnBlogdeselectall";
            this.btnBlogdeselectall.Click += new System.EventHandler(this.btnBlogdeselectall_Click);
            // 
            // gboBlogUser
            // 
            this.gboBlogUser.Controls.Add(this.xtlBlogUser);
            this.gboBlogUser.Controls.Add(this.cboBlogUserGroup);
            this.gboBlogUser.Controls.Add(this.lblUserGroup);
            this.gboBlogUser.Controls.Add(this.btnBlogFilter);
            resources.ApplyResources(this.gboBlogUser, "gboBlogUser");
            this.gboBlogUser.Name = "gboBlogUser";
            this.gboBlogUser.TabStop = false;
            // 
            // xtlBlogUser
            // 
            this.xtlBlogUser.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcLoginName,
            this.tlcUserName});
            resources.ApplyResources(this.xtlBlogUser, "xtlBlogUser");
            this.xtlBlogUser.Name = "xtlBlogUser";
            this.xtlBlogUser.OptionsBehavior.Editable = false;
            this.xtlBlogUser.OptionsMenu.EnableColumnMenu = false;
            this.xtlBlogUser.OptionsMenu.EnableFooterMenu = false;
            this.xtlBlogUser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlBlogUser.OptionsSelection.MultiSelect = true;
            this.xtlBlogUser.OptionsView.ShowFocusedFrame = false;
            this.xtlBlogUser.OptionsView.ShowRoot = false;
            this.xtlBlogUser.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlBlogUser_AfterFocusNode);
            this.xtlBlogUser.SelectionChanged += new System.EventHandler(this.xtlBlogUser_SelectionChanged);
            this.xtlBlogUser.Click += new System.EventHandler(this.xtlBlogUser_Click);
            // 
            // tlcLoginName
            // 
            resources.ApplyResources(this.tlcLoginName, "tlcLoginName");
            this.tlcLoginName.FieldName = "LOGIN_NAME";
            this.tlcLoginName.Name = "tlcLoginName";
            this.tlcLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUserName
            // 
            resources.ApplyResources(this.tlcUserName, "tlcUserName");
            this.tlcUserName.FieldName = "USER_NAME";
            this.tlcUserName.Name = "tlcUserName";
            this.tlcUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUserName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // cboBlogUserGroup
            // 
            this.cboBlogUserGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBlogUserGroup.FormattingEnabled = true;
            resources.ApplyResources(this.cboBlogUserGroup, "cboBlogUserGroup");
            this.cboBlogUserGroup.Name = "cboBlogUserGroup";
            // 
            // lblUserGroup
            // 
            resources.ApplyResources(this.lblUserGroup, "lblUserGroup");
            this.lblUserGroup.Name = "lblUserGroup";
            // 
            // btnBlogFilter
            // 
            resources.ApplyResources(this.btnBlogFilter, "btnBlogFilter");
            this.btnBlogFilter.Name = "btnBlogFilter";
            this.btnBlogFilter.Click += new System.EventHandler(this.btnBlogFilter_Click);
            // 
            // btnBlogselectall
            // 
            resources.ApplyResources(this.btnBlogselectall, "btnBlogselectall");
            this.btnBlogselectall.Name = "btnBlogselectall";
            this.btnBlogselectall.Click += new System.EventHandler(this.btnBlogselectall_Click);
            // 
            // gboSecurity
            // 
            this.gboSecurity.Controls.Add(this.chkBlogURemove);
            this.gboSecurity.Controls.Add(this.chkBlogUModerator);
            this.gboSecurity.Controls.Add(this.chkBlogUCreate);
            resources.ApplyResources(this.gboSecurity, "gboSecurity");
            this.gboSecurity.Name = "gboSecurity";
            this.gboSecurity.TabStop = false;
            // 
            // chkBlogURemove
            // 
            resources.ApplyResources(this.chkBlogURemove, "chkBlogURemove");
            this.chkBlogURemove.Name = "chkBlogURemove";
            this.chkBlogURemove.ThreeState = true;
            this.chkBlogURemove.CheckStateChanged += new System.EventHandler(this.chkBlogURemove_CheckStateChanged);
            // 
            // chkBlogUModerator
            // 
            resources.ApplyResources(this.chkBlogUModerator, "chkBlogUModerator");
            this.chkBlogUModerator.Name = "chkBlogUModerator";
            this.chkBlogUModerator.ThreeState = true;
            this.chkBlogUModerator.CheckStateChanged += new System.EventHandler(this.chkBlogUModerator_CheckStateChanged);
            // 
            // chkBlogUCreate
            // 
            resources.ApplyResources(this.chkBlogUCreate, "chkBlogUCreate");
            this.chkBlogUCreate.Name = "chkBlogUCreate";
            this.chkBlogUCreate.ThreeState = true;
            this.chkBlogUCreate.CheckStateChanged += new System.EventHandler(this.chkBlogUCreate_CheckStateChanged);
            // 
            // btnBlogExit
            // 
            resources.ApplyResources(this.btnBlogExit, "btnBlogExit");
            this.btnBlogExit.Name = "btnBlogExit";
            this.btnBlogExit.Click += new System.EventHandler(this.btnBlogExit_Click);
            // 
            // btnBlogSaveGrp
            // 
            resources.ApplyResources(this.btnBlogSaveGrp, "btnBlogSaveGrp");
            this.btnBlogSaveGrp.Name = "btnBlogSaveGrp";
            this.btnBlogSaveGrp.Click += new System.EventHandler(this.btnBlogSaveGrp_Click);
            // 
            // frmBLOGFunctionalSecurity
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBlogExit);
            this.Controls.Add(this.btnBlogSaveGrp);
            this.Controls.Add(this.tcBlogFunctionalSecurity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBLOGFunctionalSecurity";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmBLOGFunctionalSecurity_Load);
            this.tpGroup.ResumeLayout(false);
            this.gboSecuritySettings.ResumeLayout(false);
            this.gboSecuritySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlListOfFunctions)).EndInit();
            this.tcBlogFunctionalSecurity.ResumeLayout(false);
            this.tpBlogGroup.ResumeLayout(false);
            this.gboBlogSecuritySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlBlogUserGroups)).EndInit();
            this.tpBlogUser.ResumeLayout(false);
            this.gboBlogUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlBlogUser)).EndInit();
            this.gboSecurity.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constants
        /// <summary>
        /// Display texts for the functional areas, one constant for each DefaultFunSecurity member
        /// with a matching name. The class is nested, so other code reaches it through
        /// frmBLOGFunctionalSecurity.FunctionalModules.
        /// </summary>
        public static class FunctionalModules
        {
            public const string FM_WBS_Rights = "Work Break Down Structure";
            public const string FM_PROJECT_Rights = "Project Management";
            public const string FM_TRANSMITTAL_Rights = "Document Transmittal";
            public const string FM_MOM_Rights = "MOM";
            public const string FM_DCR_Rights = "CR";
            public const string FM_DCN_Rights = "CN";
            public const string FM_WORKFLOW_Rights = "Work Flow";
            public const string FM_TIMESHEET_Rights = "TimeSheet";
            public const string FM_REPORT_Rights = "Report";
            public const string FM_CBS_Rights = "Certification Break Down Structure";


        }
#endregion
    }
}
