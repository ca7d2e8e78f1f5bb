using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Xunit;

namespace MeltaVo.Tests;
// The forms' own T-SQL through Shared.Tools on PostgreSQL, giving what SQL Server gives.
[Collection("db")]
public class ToolsTests
{
    private static int iSeed = new Random().Next(1000, 200000) * 10000;
    private static int NewId() { return Interlocked.Add(ref iSeed, 10); }

    private static void Exec(Shared.Tools t, params string[] sql)
    {
        string[] r = new string[sql.Length]; string err = null;
        Assert.True(t.ExecuteSQL(t.Native, sql, ref r, ref err) == 1, err);
    }

    private static DataTable Get(Shared.Tools t, string sql)
    {
        DataSet ds = new DataSet(); string err = null;
        Assert.True(t.GetData(t.Native, new[] { sql }, ref ds, ref err) == 1, err);
        return ds.Tables[0];
    }

    // A login, a category it moderates and an approved public post of Jan 2021, all numbered id.
    private static Shared.Tools Seed(out int id, out string login)
    {
        id = NewId(); login = "h1_" + id;
        Shared.Tools t = TestDb.Tools(login);
        Exec(t, "INSERT INTO USER_MSTR VALUES ('" + login + "','Name " + id + "')",
        "INSERT INTO BLOG_DISCUSSION_GROUP VALUES (" + id + ",'G" + id + "','" + login + "',-1,'G')",
        "INSERT INTO BLOG_POST_DETAILS (POST_ID,CREATED_BY,CREATED_ON,POST_TYPE,POST_TITLE,DISCUSSION_GROUP_ID) VALUES (" +
            id + ",'" + login + "','2021-01-05 13:05:00',0,'T" + id + "',"  + id + ")",
        "UPDATE BLOG_POST_DETAILS SET POST_STATUS=1 WHERE POST_ID=" + id);
        return t;
    }
    [Fact]
    public void HomeListGivesSqlServerTexts()
    {
        int iPostId; string login;
        Shared.Tools oTools = Seed(out iPostId, out login);
        int c1 = NewId(), c2 = c1 + 1, g = NewId();
        Exec(oTools, "INSERT INTO BLOG_RATING_CRITERIAS (CRITERIA_ID,CRITERIA_NAME) VALUES (" + c1 + ",'A'),(" + c2 + ",'B')",
        "INSERT INTO BLOG_RATING_CRITERIA_GROUPS (GROUP_ID,GROUP_NAME) VALUES (" + g + ",'RG')",
            // criterion A rated 4 and 3 (integer average 3), B rated 4: overall (3+4)/2 = 3.5
        "INSERT INTO BLOG_POST_RATING VALUES (" + iPostId + "," + g + "," + c1 + ",4,'a'),(" + iPostId + "," + g + "," + c1 + ",3,'b'),(" + iPostId + "," + g + "," + c2 + ",4,'a')",
        "INSERT INTO BLOG_USER_POST_SETTINGS (LOGIN_NAME,POST_ID,FOLLOW_POST) VALUES ('a'," + iPostId + ",1)",
        "INSERT INTO BLOG_POST_COMMENTS (COMMENT_ID,POST_ID) VALUES (" + NewId() + "," + iPostId + "),(" + NewId() + "," + iPostId + ")");
        // frmBLOGMain.2.cs DisplayPostsforHome
        DataRow r = Get(oTools, "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR,'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,'Subscribe' as SUBSCRIBE_POST,YEAR(CREATED_ON) AS CREATED_YEAR,DATENAME(month, CREATED_ON) AS CREATED_MONTH, 'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT,'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT, 'Overall Rating: ' + CONVERT(VARCHAR,(select ROUND(Convert(float,sum(RATING_SUM))/Count(*),1) from (select sum(rating_value)/count(LOGIN_NAME) as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A)) AS OVERALL_RATING, (SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1) AS FOLLOWERS_COUNT_VALUE,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID) AS COMMENT_COUNT_VALUE, (SELECT ROUND(Convert(float,sum(RATING_SUM))/Count(*),1) from (select sum(rating_value)/count(LOGIN_NAME) as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A) AS OVERALL_RATING_VALUE FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE  POST_STATUS=1 ")
            .Select("POST_ID=" + iPostId).Single();
        Assert.Equal("Posted On: Jan  5 2021  1:05PM", r["POSTED_ON"]);
        Assert.Equal(2021, r["CREATED_YEAR"]);
        Assert.Equal("January", r["CREATED_MONTH"]);
        Assert.Equal("Followers: 1", r["FOLLOWERS_COUNT"]);
        Assert.Equal("Comments: 2", r["COMMENT_COUNT"]);
        Assert.Equal("Overall Rating: 3.5", r["OVERALL_RATING"]);
        Assert.Equal(3.5, r["OVERALL_RATING_VALUE"]);
        Assert.Equal("Name " + iPostId, oTools.UserName);
    }
    [Fact]
    public void MyPostsDashboardAndModeratorQueue()
    {
        int first; string login;
        Shared.Tools oTools = Seed(out first, out login);
        int pending = NewId();
        Exec(oTools, "INSERT INTO BLOG_POST_DETAILS (POST_ID,CREATED_BY,CREATED_ON,POST_TYPE,POST_TITLE,DISCUSSION_GROUP_ID) VALUES (" + pending + ",'" + login + "','2022-03-01 09:00:00',0,'P'," + first + ")");
        // frmBlogMain.cs DisplayPostsInDashboard, DASHBOARD_USER_POST
        DataTable dt = Get(oTools, "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR," +
        "'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, " +
        "CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,YEAR(CREATED_ON) AS CREATED_YEAR, " +
        "DATENAME(month, CREATED_ON) AS CREATED_MONTH,'Double click the post to View the details' as VIEW_OPTIONS, " +
        "'Followers: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1)) AS FOLLOWERS_COUNT," +
        "'Comments: ' + CONVERT(VARCHAR,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID)) AS COMMENT_COUNT, " +
        "'Overall Rating: ' + CONVERT(VARCHAR,(select ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
        "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A)) AS OVERALL_RATING," +
        " (SELECT COUNT(*) FROM BLOG_USER_POST_SETTINGS WHERE POST_ID=PD.POST_ID AND FOLLOW_POST=1) AS FOLLOWERS_COUNT_VALUE,(SELECT COUNT(*) FROM BLOG_POST_COMMENTS WHERE POST_ID=PD.POST_ID) AS COMMENT_COUNT_VALUE, " +
        "(SELECT ROUND(Convert(float,sum(RATING_SUM))/CASE COUNT(1) WHEN 0 THEN 1 ELSE COUNT(1) END,1) from " +
        "(select sum(rating_value)/CASE COUNT(LOGIN_NAME) WHEN 0 THEN 1 ELSE COUNT(LOGIN_NAME) END as RATING_SUM from BLOG_POST_RATING where post_id=PD.POST_ID group by rating_group_id,rating_criteria_id) A) AS OVERALL_RATING_VALUE " +
        "FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP " +
        " DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME" +
        " WHERE CREATED_BY='" + oTools.CompileSQL(oTools.LoginName) + "'" +
        " ORDER BY CREATED_ON DESC");
        Assert.Equal(new[] { pending, first }, dt.Rows.Cast<DataRow>().Select(r => (int)r["POST_ID"]));
        Assert.Equal("Posted On: Mar  1 2022  9:00AM", dt.Rows[0]["POSTED_ON"]);
        Assert.Equal(DBNull.Value, dt.Rows[0]["OVERALL_RATING"]);
        // frmBLOGMain.2.cs, the public moderator queue: only the pending post (POST_STATUS defaults to 0)
        dt = Get(oTools, "*,SELECT POST_ID,POST_TITLE,POST_CONTENT,'Title: ' + POST_TITLE AS POST_TITLE_DESCR,'Content: ' + POST_CONTENT AS POST_CONTENT_DESCR,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT, CREATED_BY,USER_NAME,IMAGE_FILE_ID,CREATED_ON,PD.SEND_MAIL,'Posted On: ' + CONVERT(VARCHAR,CREATED_ON) AS POSTED_ON,GROUP_NAME,DG.GROUP_LEVEL_PATH,DG.PARENT_GROUP_ID,'Accept' as ACCEPT,'Reject' as REJECT ,YEAR(CREATED_ON) AS CREATED_YEAR,DATENAME(month, CREATED_ON) AS CREATED_MONTH FROM BLOG_POST_DETAILS PD INNER JOIN BLOG_DISCUSSION_GROUP  DG ON PD.DISCUSSION_GROUP_ID=DG.GROUP_ID LEFT JOIN USER_MSTR U ON PD.CREATED_BY=U.LOGIN_NAME WHERE POST_TYPE=0 AND POST_STATUS=0 AND DISCUSSION_GROUP_ID IN (SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP WHERE MODERATOR='" + oTools.CompileSQL(oTools.LoginName) + "') ORDER BY CREATED_ON DESC");
        Assert.Equal(pending, (int)dt.Rows.Cast<DataRow>().Single()["POST_ID"]);
    }
    [Fact]
    public void MembershipRequestIsInsertedOnlyOnce()
    {
        int iGroupID; string login;
        Shared.Tools oTools = Seed(out iGroupID, out login);
        string sDate = null, err = null, sModerator = "mod";
        Assert.Equal(1, oTools.GetDate(ref sDate, ref err));
        for (int n = 0; n < 2; n++)
        {
            int iReqID = 0;
            Assert.Equal(1, oTools.GetNextID("REQUEST_ID", "BLOG_COUNTERS", ref iReqID, ref err));
            // frmBLOGMain.3.cs, the membership request
            Exec(oTools, " IF NOT EXISTS (SELECT OBJECT_ID FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY ='" + oTools.CompileSQL(oTools.LoginName) +
        "' AND OBJECT_ID =" + iGroupID + " AND REQUEST_TYPE=1 AND REQUEST_STATUS<>2) INSERT INTO BLOG_REQUEST_DETAILS (REQUEST_ID,OBJECT_ID,OBJECT_TYPE,"
        + "REQUESTED_BY,REQUESTED_ON,REQUESTED_TO,REQUEST_TYPE,REQUEST_STATUS) VALUES (" + iReqID + "," + iGroupID + ",1,'" + oTools.CompileSQL(oTools.LoginName)
        + "','" + sDate + "','" + oTools.CompileSQL(sModerator) + "',1,0)", "", null);
        }
        Assert.Equal(Convert.ToDateTime(sDate), Get(oTools, "*,SELECT REQUESTED_ON FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY='" + login + "'").Rows.Cast<DataRow>().Single()[0]);
    }
    [Fact]
    public void RatingUpsertInsertsThenUpdates()
    {
        int iPostId; string login;
        Shared.Tools oTools = Seed(out iPostId, out login);
        int c = NewId();
        Exec(oTools, "INSERT INTO BLOG_RATING_CRITERIAS (CRITERIA_ID,CRITERIA_NAME) VALUES (" + c + ",'A')");
        foreach (int v in new[] { 3, 7 })
        {
            var dr = new Dictionary<string, object> { { "RATING_GROUP_ID", -1 }, { "RATING_CRITERIA_ID", c }, { "RATING_VALUE", v } };
            // frmPostRating.cs ApplyRating
            Exec(oTools, " IF EXISTS (SELECT POST_ID FROM BLOG_POST_RATING WHERE RATING_GROUP_ID=" + dr["RATING_GROUP_ID"].ToString() + " AND RATING_CRITERIA_ID=" + dr["RATING_CRITERIA_ID"].ToString() + " AND LOGIN_NAME ='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" + iPostId + ")" +
        " UPDATE BLOG_POST_RATING SET RATING_VALUE=" + dr["RATING_VALUE"].ToString() + " WHERE RATING_GROUP_ID=" + dr["RATING_GROUP_ID"].ToString() + " AND RATING_CRITERIA_ID=" + dr["RATING_CRITERIA_ID"].ToString() + " AND LOGIN_NAME ='" + oTools.CompileSQL(oTools.LoginName) + "' AND POST_ID =" + iPostId + "" +
        " ELSE " +
        " INSERT INTO BLOG_POST_RATING (POST_ID,RATING_GROUP_ID,RATING_CRITERIA_ID,RATING_VALUE,LOGIN_NAME) VALUES (" + iPostId + "," + dr["RATING_GROUP_ID"].ToString() + "," + dr["RATING_CRITERIA_ID"].ToString() + "," + dr["RATING_VALUE"].ToString() + ",'" + oTools.CompileSQL(oTools.LoginName) + "')");
        }
        Assert.Equal(7, Get(oTools, "*,SELECT RATING_VALUE FROM BLOG_POST_RATING WHERE POST_ID=" + iPostId).Rows.Cast<DataRow>().Single()[0]);
    }
    [Fact]
    public void TranslationRules()
    {
        int id = NewId();
        Shared.Tools t = TestDb.Tools("h1_" + id);
        Exec(t, "INSERT INTO BLOG_RATING_CRITERIAS (CRITERIA_ID,CRITERIA_NAME) VALUES (" + id + ",'H1q" + id + "'),(" + (id + 1) + ",'x" + id + "')");
        // frmBlogRatingCriteriaList.cs search
        DataTable dt = Get(t, "*,SELECT CRITERIA_ID, CRITERIA_NAME FROM BLOG_RATING_CRITERIAS WHERE CRITERIA_ID<>'-999' And CRITERIA_NAME  like 'H1Q" + id + "%' ORDER BY CRITERIA_NAME");
        Assert.Equal(id, (int)dt.Rows.Cast<DataRow>().Single()["CRITERIA_ID"]);
        dt = Get(t, "*,SELECT 'IF x LIKE CONVERT(VARCHAR, y) + ''z''' AS S, 'a' + 'b' + 'c' AS J WHERE 1=1AND 2=2");
        Assert.Equal("IF x LIKE CONVERT(VARCHAR, y) + 'z'", dt.Rows[0]["S"]);
        Assert.Equal("abc", dt.Rows[0]["J"]);
    }
    [Fact]
    public void GetDataReplacesTablesInOrder()
    {
        Shared.Tools t = TestDb.Tools("h1");
        DataSet ds = new DataSet(); string err = null;
        ds.Tables.Add("OLD");
        Assert.Equal(1, t.GetData(t.Native, new[] { "*,SELECT 1 AS a WHERE 1=0", null, "*, SELECT 'x' AS b" }, ref ds, ref err));
        Assert.Equal(new[] { "A", "B" }, ds.Tables.Cast<DataTable>().Select(x => x.Columns[0].ColumnName));
        ds.Tables[1].Rows[0]["B"] = "y";
        Assert.Equal(-1, t.GetData(t.Native, new[] { "*,SELECT NO_SUCH FROM USER_MSTR" }, ref ds, ref err));
        Assert.Contains("no_such", err);
    }
    [Fact]
    public void FailedBatchRollsBack()
    {
        int iGroupID; string login, err = null;
        Shared.Tools oTools = Seed(out iGroupID, out login);
        string[] r = new string[2];
        Exec(oTools, "INSERT INTO BLOG_DISCUSSION_GROUP_USERS (GROUP_ID,LOGIN_NAME) VALUES (" + iGroupID + ",'u')");
        Assert.Equal(-1, oTools.ExecuteSQL(oTools.Native, new[] { "UPDATE BLOG_POST_DETAILS SET POST_TITLE='changed' WHERE POST_ID=" + iGroupID, "UPDATE NO_SUCH SET A=1" }, ref r, ref err));
        // frmBLOGMain.2.cs DeleteDiscussionGroups on a category that still has a post
        Assert.Equal(-1, oTools.ExecuteSQL(oTools.Native, new[] { "DELETE FROM BLOG_DISCUSSION_GROUP_USERS WHERE GROUP_ID=" + iGroupID, "DELETE FROM BLOG_DISCUSSION_GROUP WHERE GROUP_ID=" + iGroupID }, ref r, ref err));
        Assert.Contains("Data is used by other modules, cannot proceed", err);
        Assert.Equal("T" + iGroupID, Get(oTools, "*,SELECT POST_TITLE FROM BLOG_POST_DETAILS WHERE POST_ID=" + iGroupID).Rows[0][0]);
        Assert.Single(Get(oTools, "*,SELECT LOGIN_NAME FROM BLOG_DISCUSSION_GROUP_USERS WHERE GROUP_ID=" + iGroupID).Rows);
    }
    [Fact]
    public void GetNextIdIsAtomic()
    {
        Shared.Tools t = TestDb.Tools("h1");
        int[] ids = Enumerable.Range(0, 8).AsParallel().Select(_ => { int id = 0; string err = null; t.GetNextID("POST_ID", "BLOG_COUNTERS", ref id, ref err); return id; }).ToArray();
        Assert.Equal(8, ids.Where(id => id > 0).Distinct().Count());
    }
}
