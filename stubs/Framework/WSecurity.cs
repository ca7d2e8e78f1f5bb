// Stand-in for the suite's security library (WSecurity): CSecurity answers the module's rights checks from the
// module-18 rights that frmBLOGFunctionalSecurity saves (SEC_MODULE_USER, SEC_MODULE_USER_GRP), Tools answers
// whether a login is an administrator (SEC_ADMINISTRATORS, stubs/suite.sql). Constants are the suite's result codes.
using System.Data;
using Stubs.Framework;

namespace WSecurity
{
    public enum Constants { SUCCESS = 1, FAILURE = -1 }

    public class CSecurity
    {
        public enum SecurityAccess
        {
            NUCLEUS_BLOG_MANAGER_NEW_POST, NUCLEUS_BLOG_MANAGER_DELETE_POST, NUCLEUS_BLOG_MANAGER_BLOG_MANAGE, REPORT,
            BLOG_DISCUSSION_GROUPS_EDIT, EDIT, CREATE, DELETE, Tools, WrenchAdd, WrenchModify, WrenchDelete,
            Use, Write, New, Delete
        }

        private readonly Shared.Tools oTools;

        public CSecurity(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>
        /// The module-18 column a right is kept in: Create (CAN_ADD) for new and edit post, Remove (CAN_DELETE) for
        /// delete post, Moderator (CAN_MODERATOR) for the moderator tab and managing categories. Null for the rights
        /// of the master screens (categories, rating criteria), which no screen here can grant: administrators only.
        /// </summary>
        internal static string RightColumn(SecurityAccess eAccess)
        {
            switch (eAccess)
            {
                case SecurityAccess.NUCLEUS_BLOG_MANAGER_NEW_POST: return "CAN_ADD";
                case SecurityAccess.NUCLEUS_BLOG_MANAGER_DELETE_POST: return "CAN_DELETE";
                case SecurityAccess.NUCLEUS_BLOG_MANAGER_BLOG_MANAGE:
                case SecurityAccess.REPORT: return "CAN_MODERATOR";
                default: return null;
            }
        }

        /// <summary>
        /// True when the login holds the right: its own stored 1 or 0 decides first, else a 1 stored for any of its
        /// groups (USERS_IN_GROUP). Nothing stored means denied. On false, sMsg says why.
        /// </summary>
        public bool SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects eObject, int iObjectId, string sLoginName,
            SecurityAccess eAccess, ref string sMsg)
        {
            string sErr = string.Empty;
            string sColumn = RightColumn(eAccess);
            bool bAllowed;
            if (sColumn == null)
            {
                Shared.Tools oShared = oTools;
                int iAdmin = new Tools(ref oShared).GetAdminAccess(sLoginName, ref sErr);
                if (iAdmin == -1) { sMsg = sErr; return false; }
                bAllowed = iAdmin == 1;
            }
            else
            {
                DataTable dt = Db.Query(oTools, "SELECT " + sColumn + " AS VAL FROM SEC_MODULE_USER WHERE LOGIN_NAME=@p0 AND MODULE_ID=18",
                    ref sErr, sLoginName);
                if (dt == null) { sMsg = sErr; return false; }
                string sOwn = dt.Rows.Count > 0 ? dt.Rows[0]["VAL"].ToString() : "";
                if (sOwn == "1" || sOwn == "0")
                    bAllowed = sOwn == "1";
                else
                {
                    dt = Db.Query(oTools, "SELECT COUNT(*) AS N FROM SEC_MODULE_USER_GRP G INNER JOIN USERS_IN_GROUP U ON U.GROUP_CODE=G.USER_GROUP_ID" +
                        " WHERE U.LOGIN_NAME=@p0 AND G.MODULE_ID=18 AND G." + sColumn + "=1", ref sErr, sLoginName);
                    if (dt == null) { sMsg = sErr; return false; }
                    bAllowed = System.Convert.ToInt32(dt.Rows[0]["N"]) > 0;
                }
            }
            if (!bAllowed)
                sMsg = sLoginName + " has no " + eAccess + " right on " + eObject + ".";
            return bAllowed;
        }
    }

    public class Tools
    {
        private readonly Shared.Tools oTools;

        public Tools(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>1 when the login is listed in SEC_ADMINISTRATORS, 0 when not, -1 when the check failed.</summary>
        public int GetAdminAccess(string sLoginName, ref string sErr)
        {
            DataTable dt = Db.Query(oTools, "SELECT COUNT(*) AS N FROM SEC_ADMINISTRATORS WHERE LOGIN_NAME=@p0", ref sErr, sLoginName);
            if (dt == null) return -1;
            return System.Convert.ToInt32(dt.Rows[0]["N"]) > 0 ? 1 : 0;
        }
    }
}
