using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using WSecurity;
using SecurityAccess = WSecurity.CSecurity.SecurityAccess;

namespace MeltaVo.Tests
{
    /// <summary>The stand-ins for the suite's libraries (stubs/Framework) on the test database.</summary>
    [Collection("db")]
    public class FrameworkTests
    {
        private static readonly string sRun = Guid.NewGuid().ToString("N").Substring(0, 8);
        private static readonly Shared.NucleusEnumerators.Nucleus_Objects eObj = Shared.NucleusEnumerators.Nucleus_Objects.NUCLEUS_BLOG_MANAGER;

        private static Shared.Tools Tools(string sLogin) { return TestDb.Tools(sLogin); }

        private static void Exec(Shared.Tools oTools, string sSQL, params object[] oValues)
        {
            string sErr = "";
            Assert.True(oTools.ExecuteParams(sSQL, oValues, ref sErr) == 1, sErr);
        }

        private static string AddUser(Shared.Tools oTools, string sName)
        {
            string sLogin = sName + "_" + sRun;
            Exec(oTools, "INSERT INTO USER_MSTR (LOGIN_NAME,USER_NAME) VALUES (@p0,@p1)", sLogin, sName.ToUpper() + " " + sRun);
            return sLogin;
        }

        /// <summary>Saves rights for one group or user the way frmBLOGFunctionalSecurity's save button builds the DataSet.</summary>
        private static void Save(Shared.Tools oTools, object oGroup, string sLogin, int iAdd, int iDelete, int iModerator)
        {
            Nucleus_GateWay.cSecurity oSec = new Nucleus_GateWay.cSecurity(ref oTools);
            DataSet oFetch = new DataSet(), oCached = new DataSet(), oIn = null;
            string sErr = "";
            oSec.GetSchemaForFetchSecurityDetails(ref oFetch, sLogin != null, 4, ref sErr);
            DataRow dr = oFetch.Tables["INPUT_MAIN"].NewRow();
            if (sLogin != null) dr["LOGIN_NAME"] = ""; else dr["USER_GROUP_ID"] = -1;
            dr["MODULE_ID"] = 18;
            oFetch.Tables["INPUT_MAIN"].Rows.Add(dr);
            Assert.Equal(Shared.NucleusEnumerators.ReturnCode_Nucleus.n_SUCCESS, oSec.GetSecurityDetails(ref oFetch, ref oCached, 4, ref sErr));

            oSec.GetSchemaManageSecurity(4, ref oIn, ref sErr);
            dr = oIn.Tables["INPUT_MAIN"].NewRow(); dr["PROCESS_ID"] = 1; dr["MODULE_ID"] = 18; oIn.Tables["INPUT_MAIN"].Rows.Add(dr);
            if (sLogin != null) { dr = oIn.Tables["INPUT_USERS"].NewRow(); dr["LOGIN_NAME"] = sLogin; }
            else { dr = oIn.Tables["INPUT_GROUPS"].NewRow(); dr["GROUP_ID"] = oGroup; }
            dr["PROCESS_ID"] = 1;
            dr.Table.Rows.Add(dr);
            foreach (DataColumn dc in oCached.Tables[0].Columns)
            {
                int iId = oSec.GetSecurityAccessFieldID(4, 18, dc.ColumnName);
                if (iId == -1) continue;
                dr = oIn.Tables["INPUT_SECURITY_DETAILS"].NewRow();
                dr["PROCESS_ID"] = 1; dr["SECURITY_ID"] = iId;
                dr["VALUE"] = dc.ColumnName == "CAN_ADD" ? iAdd : dc.ColumnName == "CAN_DELETE" ? iDelete : iModerator;
                oIn.Tables["INPUT_SECURITY_DETAILS"].Rows.Add(dr);
            }
            Assert.Equal(3, oIn.Tables[3].Rows.Count);
            Assert.True(oSec.ManageSecurity(4, ref oIn, ref sErr) == Shared.NucleusEnumerators.ReturnCode_Nucleus.n_SUCCESS, sErr);
        }

        private static bool Check(Shared.Tools oTools, string sLogin, SecurityAccess eAccess)
        {
            string sMsg = "";
            return new CSecurity(ref oTools).SM_CheckSecurity(eObj, -1, sLogin, eAccess, ref sMsg);
        }

        [Fact]
        public void RightsSavedByTheSecurityScreenAnswerTheChecks_UserBeforeGroup()
        {
            Shared.Tools oTools = Tools("admin");
            string sOwn = AddUser(oTools, "own"), sMember = AddUser(oTools, "member");
            int iGroup = new Random().Next(100000, int.MaxValue);
            Exec(oTools, "INSERT INTO USER_GROUP_MSTR (GROUP_CODE,GROUP_DESC) VALUES (@p0,@p1)", iGroup, "G " + sRun);
            Exec(oTools, "INSERT INTO USERS_IN_GROUP (GROUP_CODE,LOGIN_NAME) VALUES (@p0,@p1),(@p0,@p2)", iGroup, sOwn, sMember);
            Assert.False(Check(oTools, sMember, SecurityAccess.NUCLEUS_BLOG_MANAGER_NEW_POST));

            Save(oTools, iGroup, null, 1, 2, 1);
            Save(oTools, null, sOwn, 0, 2, 2);
            Assert.True(Check(oTools, sMember, SecurityAccess.NUCLEUS_BLOG_MANAGER_NEW_POST));
            Assert.False(Check(oTools, sOwn, SecurityAccess.NUCLEUS_BLOG_MANAGER_NEW_POST));
            Assert.True(Check(oTools, sOwn, SecurityAccess.REPORT));
            Assert.False(Check(oTools, sMember, SecurityAccess.NUCLEUS_BLOG_MANAGER_DELETE_POST));

            Save(oTools, null, sOwn, 1, 1, 0);
            Assert.True(Check(oTools, sOwn, SecurityAccess.NUCLEUS_BLOG_MANAGER_NEW_POST));
            Assert.True(Check(oTools, sOwn, SecurityAccess.NUCLEUS_BLOG_MANAGER_DELETE_POST));
            Assert.False(Check(oTools, sOwn, SecurityAccess.NUCLEUS_BLOG_MANAGER_BLOG_MANAGE));

            // Rights no screen here sets belong to administrators only.
            string sErr = "";
            Assert.False(Check(oTools, sOwn, SecurityAccess.WrenchAdd));
            Assert.Equal(0, new WSecurity.Tools(ref oTools).GetAdminAccess(sOwn, ref sErr));
            Exec(oTools, "INSERT INTO SEC_ADMINISTRATORS (LOGIN_NAME) VALUES (@p0)", sOwn);
            Assert.True(Check(oTools, sOwn, SecurityAccess.WrenchAdd));
            Assert.Equal(1, new WSecurity.Tools(ref oTools).GetAdminAccess(sOwn, ref sErr));
        }

        [Fact]
        public void SendMailWritesOneFileForEachRecipient()
        {
            Shared.Tools oTools = Tools("admin");
            string sFrom = AddUser(oTools, "from"), sTo1 = AddUser(oTools, "to1"), sTo2 = AddUser(oTools, "to2");
            DataSet oDsRecipients = new DataSet();
            DataTable dt = oDsRecipients.Tables.Add();
            dt.Columns.Add("LOGIN_NAME");
            dt.Rows.Add(sTo1);
            dt.Rows.Add(sTo2);
            string sErr = "";
            Utilities.MailTools oMail = new Utilities.MailTools(ref oTools);
            Assert.Equal(1, oMail.SendMail(sFrom, oDsRecipients, "Subj " + sRun, "Body text", new DataSet(), 0, "x", 0,
                Shared.Enumerators.Mail.ExternalMailList.SendExternalEMail, ref sErr));
            Assert.Equal(1, oMail.SendMail(sFrom, sTo1, 0, "Single", "One", new DataSet(), 0, 24, 0,
                Shared.Enumerators.Mail.ExternalMailList.FMS, ref sErr));

            string[] saMails = Directory.GetFiles(oTools.Setting("MailOutbox")).Select(File.ReadAllText).ToArray();
            Assert.Equal(3, saMails.Length);
            Assert.Single(saMails, s => s.Contains("To: TO2 " + sRun + " <" + sTo2 + ">") && s.Contains("Subject: Subj " + sRun) && s.Contains("Body text"));
            Assert.All(saMails, s => Assert.Contains("From: FROM " + sRun + " <" + sFrom + ">", s));
        }

        [Fact]
        public void AddedFileCopiesOutWithTheSameBytes()
        {
            Shared.Tools oTools = Tools("admin");
            string sSource = Path.Combine(Path.GetTempPath(), "meltavo-h4-" + sRun + ".bin");
            byte[] baContent = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(sSource, baContent);
            int iFileId = -1;
            string sErr = "";
            new Utilities.DocumentTools(ref oTools).Add_File(ref iFileId, sSource, ref sErr, Shared.NucleusEnumerators.Document.DocumentType.Blog);
            Assert.True(iFileId > 0, sErr);

            string sCopy = Path.Combine(Path.GetTempPath(), "meltavo-h4-" + sRun, "Cache", "BLOG_" + iFileId);
            Assert.Equal(1, new FileManager.FileManager(ref oTools).Copy(iFileId, sCopy, ref sErr));
            Assert.Equal(baContent, File.ReadAllBytes(sCopy));

            Assert.Equal(1, new Utilities.DocumentTools(ref oTools).Remove_File(iFileId, ref sErr));
            Assert.Equal(-1, new FileManager.FileManager(ref oTools).Copy(iFileId, sCopy + "_2", ref sErr));
        }

        [Fact]
        public void SearchHistoryIsKeptPerLoginAndScreen()
        {
            Shared.Tools oTools = Tools("searcher_" + sRun), oOther = Tools("other_" + sRun);
            ToolStripComboBox tsc = new ToolStripComboBox { Text = "  blog " };
            new Search.CommomSearch(ref oTools).SaveSearchCombo(tsc, Search.CommomSearch.SearhModule.POST_SEARCH);

            ToolStripComboBox tscMine = new ToolStripComboBox(), tscOtherScreen = new ToolStripComboBox(), tscOtherLogin = new ToolStripComboBox();
            new Search.CommomSearch(ref oTools).FillSearchCombo(tscMine, Search.CommomSearch.SearhModule.POST_SEARCH);
            new Search.CommomSearch(ref oTools).FillSearchCombo(tscOtherScreen, Search.CommomSearch.SearhModule.BlogRatingCriteria);
            new Search.CommomSearch(ref oOther).FillSearchCombo(tscOtherLogin, Search.CommomSearch.SearhModule.POST_SEARCH);
            Assert.Equal(new object[] { "blog" }, tscMine.Items.Cast<object>().ToArray());
            Assert.Empty(tscOtherScreen.Items);
            Assert.Empty(tscOtherLogin.Items);
        }

        [Fact]
        public void UserPickerMergesTheChoiceWithRowStatus()
        {
            DataTable dtUsers = new DataTable();
            dtUsers.Columns.Add("LOGIN_NAME");
            dtUsers.Columns.Add("USER_NAME");
            foreach (string s in new[] { "a", "b", "c" }) dtUsers.Rows.Add(s, s.ToUpper());
            DataRow[] drUser = dtUsers.Select("", "LOGIN_NAME");

            DataSet oDs = new DataSet();               // as loaded from the database: no ROW_STATUS
            oDs.Tables.Add(dtUsers.Clone());
            oDs.Tables[0].ImportRow(drUser[0]);
            oDs.Tables[0].ImportRow(drUser[1]);
            Search.CommomSearch.MergeSelection(oDs, new[] { drUser[1], drUser[2] });
            Assert.Equal("a:D b:O c:A", Statuses(oDs));
            Assert.Equal("C", oDs.Tables[0].Select("LOGIN_NAME='c'")[0]["USER_NAME"]);

            Search.CommomSearch.MergeSelection(oDs, new[] { drUser[0], drUser[1] });
            Assert.Equal("a:O b:O", Statuses(oDs));
        }

        private static string Statuses(DataSet oDs)
        {
            return string.Join(" ", oDs.Tables[0].Select("", "LOGIN_NAME").Select(r => r["LOGIN_NAME"] + ":" + r["ROW_STATUS"]));
        }
    }
}
