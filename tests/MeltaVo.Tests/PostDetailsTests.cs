using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using Xunit;

namespace MeltaVo.Tests
{
    /// <summary>J31-J43: the post page (frmPostDetails) as the main window opens it, and the dialogs it opens.</summary>
    [Collection("db")]
    public class PostDetailsTests
    {
        /// <summary>Opens the main window as login, goes to the Dashboard (public posts) and opens the post there as
        /// ShowPostDetails does, then runs the body on the page.</summary>
        private static void Open(string login, int post, Action<frmPostDetails, Dialogs, Shared.Tools> body)
        {
            Ui.Sta(() =>
            {
                Shared.Tools t = TestDb.Tools(login);
                using (Dialogs d = new Dialogs())
                using (frmBLOGMain m = new frmBLOGMain(ref t))
                {
                    m.Show();
                    Application.DoEvents();
                    DevExpress.XtraTab.XtraTabControl tabs = Ui.Field<DevExpress.XtraTab.XtraTabControl>(m, "xtbcMain");
                    tabs.SelectedTabPage = Ui.Field<DevExpress.XtraTab.XtraTabPage>(m, "xtpDashBoard");
                    Ui.Call(m, "ShowPostDetails", post);
                    frmPostDetails f = Ui.Field<frmPostDetails>(m, "oFPD");
                    Application.DoEvents();
                    body(f, d, t);
                }
            });
        }

        private static int[] Ids(TreeList tl, string field)
        {
            return Enumerable.Range(0, tl.Nodes.Count).Select(i => Convert.ToInt32(tl.Nodes[i][field])).ToArray();
        }

        private static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        [Fact]
        public void J31_ReadPost()
        {
            World.Reset();
            World.Execute(@"INSERT INTO BLOG_POST_COMMENTS VALUES (10,1,'carol','2026-11-05 10:00','Nice','I agree');
INSERT INTO BLOG_USER_POST_SETTINGS VALUES ('carol',1,0,1);
INSERT INTO BLOG_POST_REFERENCE VALUES (1,3,0,'bob');
INSERT INTO BLOG_POST_RATING VALUES (1,1,1,4,'carol'),(1,1,2,3,'carol');
INSERT INTO BLOG_REQUEST_DETAILS VALUES (20,1,0,'carol','2026-11-05 11:00','bob',0,0,'');");
            Open("bob", 1, (f, d, t) =>
            {
                Assert.Equal("Hello", F<Label>(f, "lblPostTitle").Text);
                Assert.Equal("Bob", F<Label>(f, "lblUserName").Text);
                Assert.Equal("First post", F<TextBox>(f, "txtPostContent").Text);
                Assert.Equal("Comments: 1", F<ToolStripLabel>(f, "tslComments").Text);
                Assert.Equal("Followers: 1", F<ToolStripLabel>(f, "tslFollowers").Text);
                Assert.Equal("Refered Posts: 1", F<ToolStripLabel>(f, "tslReferedPosts").Text);
                Assert.Equal("Overall Rating: 3.5", F<ToolStripLabel>(f, "tslOverAllRating").Text);
                Assert.True(F<Button>(f, "btnPost").Enabled);
                Assert.NotNull(F<DevExpress.XtraTab.XtraTabPage>(f, "xtpSubscribeReq").Parent);
                Assert.Equal(new[] { 3, 2 }, Ids(F<TreeList>(f, "xtlOtherRelPost"), "POST_ID"));
                Assert.Empty(d.Seen);
            });
        }
    }
}
