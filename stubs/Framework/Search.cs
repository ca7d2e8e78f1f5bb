// Stand-in for the suite's search library (Search): CommomSearch's user picker over USER_MSTR and the per-login,
// per-screen search history (SEARCH_HISTORY, stubs/suite.sql).
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Stubs.Framework;

namespace Search
{
    public class CommomSearch
    {
        public enum SearhModule { BLOG_DISCUSSION_GROUP, BLOGRATINGCRITERIAGROUP, BlogRatingCriteria, POST_SEARCH, WHEELOFLIFE_CRITERIA, WrenchCriterias }

        private const int iHistoryLength = 10;
        private readonly Shared.Tools oTools;

        public CommomSearch(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>
        /// Lets the user check users of USER_MSTR, starting from the rows of oDsUsers.Tables[0] not marked 'D', and
        /// merges the choice into it (see MergeSelection). 1 on OK; 0 when cancelled or failed (sErr set).
        /// </summary>
        public int Get_SelectUsers(ref DataSet oDsUsers, ref string sErr)
        {
            DataTable dtAll = Db.Query(oTools, "SELECT LOGIN_NAME,USER_NAME FROM USER_MSTR ORDER BY USER_NAME", ref sErr);
            if (dtAll == null) return 0;
            oDsUsers = oDsUsers ?? new DataSet();
            HashSet<string> oCurrent = new HashSet<string>();
            if (oDsUsers.Tables.Count > 0)
                foreach (DataRow dr in oDsUsers.Tables[0].Rows)
                    if (!oDsUsers.Tables[0].Columns.Contains("ROW_STATUS") || dr["ROW_STATUS"].ToString() != "D")
                        oCurrent.Add(dr["LOGIN_NAME"].ToString());
            using (CheckedPicker dlg = new CheckedPicker("Select users", dtAll,
                dr => dr["USER_NAME"] + " (" + dr["LOGIN_NAME"] + ")", dr => oCurrent.Contains(dr["LOGIN_NAME"].ToString())))
            {
                if (dlg.ShowDialog() != DialogResult.OK) return 0;
                MergeSelection(oDsUsers, dlg.CheckedRows());
            }
            return 1;
        }

        /// <summary>
        /// Merges the chosen USER_MSTR rows into oDs.Tables[0] (LOGIN_NAME, USER_NAME, ROW_STATUS): a new login is
        /// added as 'A'; a dropped 'A' row goes, other dropped rows become 'D'; a re-chosen 'D' row is 'O' again;
        /// the rest keep their status ('O' where the table had none).
        /// </summary>
        internal static void MergeSelection(DataSet oDs, IEnumerable<DataRow> oChosen)
        {
            if (oDs.Tables.Count == 0)
            {
                DataTable dtNew = oDs.Tables.Add();
                dtNew.Columns.Add("LOGIN_NAME");
                dtNew.Columns.Add("USER_NAME");
            }
            DataTable dt = oDs.Tables[0];
            if (!dt.Columns.Contains("ROW_STATUS"))
            {
                dt.Columns.Add("ROW_STATUS");
                foreach (DataRow dr in dt.Rows) dr["ROW_STATUS"] = "O";
            }
            Dictionary<string, DataRow> oPicked = new Dictionary<string, DataRow>();
            foreach (DataRow dr in oChosen) oPicked[dr["LOGIN_NAME"].ToString()] = dr;
            foreach (DataRow dr in new List<DataRow>(dt.Select()))
            {
                string sLogin = dr["LOGIN_NAME"].ToString(), sStatus = dr["ROW_STATUS"].ToString();
                if (oPicked.Remove(sLogin)) { if (sStatus == "D") dr["ROW_STATUS"] = "O"; }
                else if (sStatus == "A") dt.Rows.Remove(dr);
                else dr["ROW_STATUS"] = "D";
            }
            foreach (DataRow drUser in oPicked.Values)
            {
                DataRow dr = dt.NewRow();
                dr["LOGIN_NAME"] = drUser["LOGIN_NAME"];
                dr["USER_NAME"] = drUser["USER_NAME"];
                dr["ROW_STATUS"] = "A";
                dt.Rows.Add(dr);
            }
        }

        /// <summary>Fills the combo with this login's latest searches on the screen, newest first.</summary>
        public void FillSearchCombo(ToolStripComboBox tscCombo, SearhModule eModule)
        {
            string sErr = string.Empty;
            DataTable dt = Db.Query(oTools, "SELECT SEARCH_TEXT FROM SEARCH_HISTORY WHERE LOGIN_NAME=@p0 AND MODULE_NAME=@p1" +
                " ORDER BY LAST_USED DESC", ref sErr, oTools.LoginName, eModule.ToString());
            if (dt == null) return;
            tscCombo.Items.Clear();
            for (int i = 0; i < dt.Rows.Count && i < iHistoryLength; i++) tscCombo.Items.Add(dt.Rows[i]["SEARCH_TEXT"].ToString());
        }

        /// <summary>Records the combo's text (when not empty) as this login's latest search on the screen.</summary>
        public void SaveSearchCombo(ToolStripComboBox tscCombo, SearhModule eModule)
        {
            string sText = tscCombo.Text.Trim(), sErr = string.Empty;
            if (sText.Length == 0) return;
            Db.Execute(oTools, "INSERT INTO SEARCH_HISTORY (LOGIN_NAME,MODULE_NAME,SEARCH_TEXT,LAST_USED) VALUES (@p0,@p1,@p2,CURRENT_TIMESTAMP)" +
                " ON CONFLICT (LOGIN_NAME,MODULE_NAME,SEARCH_TEXT) DO UPDATE SET LAST_USED=CURRENT_TIMESTAMP", ref sErr,
                oTools.LoginName, eModule.ToString(), sText);
            if (!tscCombo.Items.Contains(sText)) tscCombo.Items.Insert(0, sText);
        }
    }
}
