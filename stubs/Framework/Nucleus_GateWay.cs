// Stand-in for the suite's gateway library (Nucleus_GateWay): cSecurity keeps the module rights that
// frmBLOGFunctionalSecurity edits, per user group (SEC_MODULE_USER_GRP) and per user (SEC_MODULE_USER);
// ScreenModules names the suite's modules; UIOperations closes the suite's windows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Stubs.Framework;
using ReturnCode = Shared.NucleusEnumerators.ReturnCode_Nucleus;

namespace Nucleus_GateWay
{
    public enum ScreenModules { MeltaVo, Masters }

    public static class UIOperations
    {
        private static readonly HashSet<Form> oClosing = new HashSet<Form>();

        /// <summary>Closes the form. Called from the form's own FormClosing, so a nested call does nothing.</summary>
        public static void Close(string sFormText, Form oForm)
        {
            if (oForm == null || oForm.IsDisposed || !oClosing.Add(oForm)) return;
            try { oForm.Close(); }
            finally { oClosing.Remove(oForm); }
        }
    }

    public class cSecurity
    {
        // The rights of module 18 and the security ids the save DataSet carries for them.
        private static readonly string[] saRights = { "CAN_ADD", "CAN_DELETE", "CAN_MODERATOR" };
        private readonly Shared.Tools oTools;

        public cSecurity(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>INPUT_MAIN with the fetch criteria: LOGIN_NAME and MODULE_ID for users, USER_GROUP_ID and MODULE_ID for groups.</summary>
        public ReturnCode GetSchemaForFetchSecurityDetails(ref DataSet oDsInput, bool bRevokeCheckForUsers, int iGateway, ref string sErr)
        {
            oDsInput = oDsInput ?? new DataSet();
            DataTable dt = oDsInput.Tables.Add("INPUT_MAIN");
            if (bRevokeCheckForUsers) dt.Columns.Add("LOGIN_NAME", typeof(string));
            else dt.Columns.Add("USER_GROUP_ID", typeof(int));
            dt.Columns.Add("MODULE_ID", typeof(int));
            return ReturnCode.n_SUCCESS;
        }

        /// <summary>
        /// The stored rights of the module in INPUT_MAIN, for one user or group, or for all when the login is empty or
        /// the group -1: Tables[0] with MODULE_ID, USER_GROUP_ID, GROUP_DESC (groups) or LOGIN_NAME (users),
        /// LAST_EDITED_BY, LAST_EDITED_ON, CAN_ADD, CAN_DELETE, CAN_MODERATOR.
        /// </summary>
        public ReturnCode GetSecurityDetails(ref DataSet oDsInput, ref DataSet oDsOutput, int iGateway, ref string sErr)
        {
            DataRow drIn = oDsInput.Tables["INPUT_MAIN"].Rows[0];
            DataTable dt;
            if (drIn.Table.Columns.Contains("LOGIN_NAME"))
                dt = Db.Query(oTools, "SELECT MODULE_ID,LOGIN_NAME,LAST_EDITED_BY,LAST_EDITED_ON,CAN_ADD,CAN_DELETE,CAN_MODERATOR" +
                    " FROM SEC_MODULE_USER WHERE MODULE_ID=@p0 AND (@p1='' OR LOGIN_NAME=@p1)", ref sErr,
                    drIn["MODULE_ID"], drIn["LOGIN_NAME"].ToString());
            else
                dt = Db.Query(oTools, "SELECT S.MODULE_ID,S.USER_GROUP_ID,G.GROUP_DESC,S.LAST_EDITED_BY,S.LAST_EDITED_ON,S.CAN_ADD,S.CAN_DELETE,S.CAN_MODERATOR" +
                    " FROM SEC_MODULE_USER_GRP S LEFT JOIN USER_GROUP_MSTR G ON G.GROUP_CODE=S.USER_GROUP_ID" +
                    " WHERE S.MODULE_ID=@p0 AND (@p1=-1 OR S.USER_GROUP_ID=@p1)", ref sErr,
                    drIn["MODULE_ID"], Convert.ToInt32(drIn["USER_GROUP_ID"]));
            if (dt == null) return ReturnCode.n_ERROR;
            oDsOutput = oDsOutput ?? new DataSet();
            oDsOutput.Tables.Clear();
            oDsOutput.Tables.Add(dt);
            return ReturnCode.n_SUCCESS;
        }

        /// <summary>The save DataSet, in this order: INPUT_MAIN, INPUT_GROUPS, INPUT_USERS, INPUT_SECURITY_DETAILS.</summary>
        public ReturnCode GetSchemaManageSecurity(int iGateway, ref DataSet oDsInput, ref string sErr)
        {
            oDsInput = new DataSet();
            DataTable dt = oDsInput.Tables.Add("INPUT_MAIN");
            dt.Columns.Add("PROCESS_ID", typeof(int));
            dt.Columns.Add("MODULE_ID", typeof(int));
            dt = oDsInput.Tables.Add("INPUT_GROUPS");
            dt.Columns.Add("PROCESS_ID", typeof(int));
            dt.Columns.Add("GROUP_ID", typeof(int));
            dt = oDsInput.Tables.Add("INPUT_USERS");
            dt.Columns.Add("PROCESS_ID", typeof(int));
            dt.Columns.Add("LOGIN_NAME", typeof(string));
            dt = oDsInput.Tables.Add("INPUT_SECURITY_DETAILS");
            dt.Columns.Add("PROCESS_ID", typeof(int));
            dt.Columns.Add("SECURITY_ID", typeof(int));
            dt.Columns.Add("VALUE", typeof(int));
            return ReturnCode.n_SUCCESS;
        }

        /// <summary>The security id of a rights column of module 18 (1 CAN_ADD, 2 CAN_DELETE, 3 CAN_MODERATOR), else -1.</summary>
        public int GetSecurityAccessFieldID(int iGateway, int iModuleId, string sColumnName)
        {
            int i = Array.IndexOf(saRights, sColumnName);
            return iModuleId == 18 && i >= 0 ? i + 1 : -1;
        }

        /// <summary>
        /// Stores, for each INPUT_MAIN process, the rights in its INPUT_SECURITY_DETAILS rows for its group
        /// (INPUT_GROUPS) or user (INPUT_USERS): the row is updated, or inserted when the group or user has none yet.
        /// </summary>
        public ReturnCode ManageSecurity(int iGateway, ref DataSet oDsInput, ref string sErr)
        {
            foreach (DataRow drMain in oDsInput.Tables["INPUT_MAIN"].Rows)
            {
                string sProcess = "PROCESS_ID=" + drMain["PROCESS_ID"];
                DataRow[] drGroups = oDsInput.Tables["INPUT_GROUPS"].Select(sProcess);
                DataRow[] drUsers = oDsInput.Tables["INPUT_USERS"].Select(sProcess);
                string sTable, sKey;
                object oKey;
                if (drGroups.Length > 0) { sTable = "SEC_MODULE_USER_GRP"; sKey = "USER_GROUP_ID"; oKey = Convert.ToInt32(drGroups[0]["GROUP_ID"]); }
                else if (drUsers.Length > 0) { sTable = "SEC_MODULE_USER"; sKey = "LOGIN_NAME"; oKey = drUsers[0]["LOGIN_NAME"].ToString(); }
                else continue;

                List<object> oValues = new List<object> { oKey, Convert.ToInt32(drMain["MODULE_ID"]), oTools.LoginName };
                string sSet = "LAST_EDITED_BY=@p2,LAST_EDITED_ON=CURRENT_TIMESTAMP", sCols = "", sVals = "";
                foreach (DataRow drRight in oDsInput.Tables["INPUT_SECURITY_DETAILS"].Select(sProcess))
                {
                    int iId = Convert.ToInt32(drRight["SECURITY_ID"]);
                    if (drRight["VALUE"] == DBNull.Value || iId < 1 || iId > saRights.Length) continue;
                    string sParam = "@p" + oValues.Count;
                    oValues.Add(Convert.ToInt32(drRight["VALUE"]));
                    sSet += "," + saRights[iId - 1] + "=" + sParam;
                    sCols += "," + saRights[iId - 1];
                    sVals += "," + sParam;
                }
                if (!Db.Execute(oTools, "INSERT INTO " + sTable + " (" + sKey + ",MODULE_ID,LAST_EDITED_BY,LAST_EDITED_ON,IS_MODIFIED" + sCols + ")" +
                        " VALUES (@p0,@p1,@p2,CURRENT_TIMESTAMP,0" + sVals + ") ON CONFLICT (" + sKey + ",MODULE_ID) DO UPDATE SET " + sSet,
                        ref sErr, oValues.ToArray()))
                    return ReturnCode.n_ERROR;
            }
            return ReturnCode.n_SUCCESS;
        }
    }
}
