using System;
using System.Data;
using System.Linq;
using Npgsql;

namespace MeltaVo.Tests
{
    /// <summary>
    /// The jobs' test data on the test database, made anew by Reset: users admin (administrator and moderator of
    /// both categories), bob (may post and ask for deletion) and carol (no rights); categories 1 General and
    /// 2 General-->Tech (bob and carol members of 1); criteria 1 Clarity and 2 Depth in criteria group 1 Quality,
    /// both rated in category 1; post 1 public and approved by bob, post 2 public and pending by bob, post 3 sent to
    /// users by admin (bob a member recipient, carol invited). Counters start at 100.
    /// </summary>
    public static class World
    {
        private const string Seed = @"
TRUNCATE USER_MSTR, USER_GROUP_MSTR, USERS_IN_GROUP, SEC_MODULE_USER_GRP, SEC_MODULE_USER, FILE_INDEX, DOC_INFO,
  SEC_ADMINISTRATORS, SEARCH_HISTORY, BLOG_DISCUSSION_GROUP, BLOG_DISCUSSION_GROUP_USERS, BLOG_RATING_CRITERIAS,
  BLOG_RATING_CRITERIA_GROUPS, BLOG_CRITERIA_GROUP_LINKING, BLOG_DISCUSSION_GROUP_RATING_DTLS, BLOG_POST_DETAILS,
  BLOG_POST_RATING, BLOG_POST_COMMENTS, BLOG_USER_POST_SETTINGS, BLOG_FOLLOWER_LIST, BLOG_POST_RECEIPIENTS,
  BLOG_POST_ATTACHMENTS, BLOG_POST_REFERENCE, BLOG_REQUEST_DETAILS CASCADE;
UPDATE BLOG_COUNTERS SET POST_ID=100, GROUP_ID=100, CRITERIA_ID=100, COMMENT_ID=100, REQUEST_ID=100, CRITERIA_GROUP_ID=100;
INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME) VALUES ('admin','Administrator'), ('bob','Bob'), ('carol','Carol');
INSERT INTO SEC_ADMINISTRATORS VALUES ('admin');
INSERT INTO SEC_MODULE_USER (LOGIN_NAME, MODULE_ID, CAN_ADD, CAN_MODERATOR, CAN_DELETE) VALUES ('admin',18,1,1,1), ('bob',18,1,0,1);
INSERT INTO BLOG_DISCUSSION_GROUP VALUES (1,'General','admin',-1,'General'), (2,'Tech','admin',1,'General-->Tech');
INSERT INTO BLOG_DISCUSSION_GROUP_USERS VALUES (1,'bob'), (1,'carol');
INSERT INTO BLOG_RATING_CRITERIAS (CRITERIA_ID, CRITERIA_NAME) VALUES (1,'Clarity'), (2,'Depth');
INSERT INTO BLOG_RATING_CRITERIA_GROUPS VALUES (1,'Quality');
INSERT INTO BLOG_CRITERIA_GROUP_LINKING VALUES (1,1), (1,2);
INSERT INTO BLOG_DISCUSSION_GROUP_RATING_DTLS VALUES (1,1,1), (1,1,2);
INSERT INTO BLOG_POST_DETAILS VALUES
  (1,'bob','2026-11-02 10:00',0,'Hello','First post',1,1,0,0,1),
  (2,'bob','2026-11-03 10:00',0,'Pending post','Waits for the moderator',1,1,0,1,0),
  (3,'admin','2026-11-04 10:00',1,'Private note','For members',1,1,0,0,1);
INSERT INTO BLOG_POST_RECEIPIENTS VALUES (3,'bob',1,0), (3,'carol',0,1);";

        public static void Reset() { Execute(Seed); }

        public static void Execute(string sql)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(TestDb.ConnectionString))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The rows of a query, for asserting what a job wrote.</summary>
        public static DataTable Rows(string sql)
        {
            DataTable t = new DataTable();
            using (NpgsqlDataAdapter a = new NpgsqlDataAdapter(sql, TestDb.ConnectionString)) a.Fill(t);
            return t;
        }

        /// <summary>The rows of a query as text: values joined by ',', rows by ';'.</summary>
        public static string RowsText(string sql)
        {
            return string.Join(";", Rows(sql).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        public static object Value(string sql)
        {
            DataTable t = Rows(sql);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }
    }
}
