using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
            // The start path uses the same control/page form as the main window tests and opens
            // the Dashboard's public posts before the post is shown.
            Ui.Main(login, new[] { "xtbcMain/xtpDashBoard" }, (m, d, t) =>
            {
                Ui.Call(m, "ShowPostDetails", post);
                // Lets the page's load handlers finish before the body reads its controls.
                Application.DoEvents();
                body(Ui.Field<frmPostDetails>(m, "oFPD"), d, t);
            });
        }

        /// <summary>
        /// Reads only the top-level nodes, in their shown order.
        /// </summary>
        private static int[] Ids(TreeList tl, string field)
        {
            return Enumerable.Range(0, tl.Nodes.Count).Select(i => Convert.ToInt32(tl.Nodes[i][field])).ToArray();
        }

        private static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        private static IEnumerable<Control> Controls(Control c)
        {
            // Lists every descendant control depth-first, each parent before its children, so
            // controls nested inside the file dialog can be found.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
        }

        [Fact]
        public void J31_ReadPost()
        {
            World.Reset();
            // Seeds one comment, one follower row, one reference to post 3, two ratings (4 and 3)
            // and one pending subscription request, so each count on the toolbar is 1.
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
                // The overall rating is the mean of the two ratings: (4 + 3) / 2 = 3.5.
                Assert.Equal("Overall Rating: 3.5", F<ToolStripLabel>(f, "tslOverAllRating").Text);
                Assert.True(F<Button>(f, "btnPost").Enabled);
                // The subscriptions tab is attached because the post belongs to the user who
                // opened it.
                Assert.NotNull(F<DevExpress.XtraTab.XtraTabPage>(f, "xtpSubscribeReq").Parent);
                // Other related posts are listed 3 before 2.
                Assert.Equal(new[] { 3, 2 }, Ids(F<TreeList>(f, "xtlOtherRelPost"), "POST_ID"));
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void J32_AddComment()
        {
            World.Reset();
            // The author follows post 1 (last column), so a new comment sends the author a mail.
            World.Execute("INSERT INTO BLOG_USER_POST_SETTINGS VALUES ('bob',1,0,1);");
            Open("carol", 1, (f, d, t) =>
            {
                F<TextBox>(f, "txtCommentTitle").Text = "Question";
                F<TextBox>(f, "txtCommentContent").Text = "Why?";
                Ui.Click(f, "btnPost_Click", "btnPost");
                DataTable c = World.Rows("SELECT COMMENT_ID,POST_ID,CREATED_BY,COMMENT_TITLE,COMMENT_DESCR FROM BLOG_POST_COMMENTS");
                // The one stored row is the new comment, with id 101, the post, the commenter and
                // both texts.
                Assert.Equal(new object[] { 101, 1, "carol", "Question", "Why?" }, c.Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Equal(new[] { "M_593" }, d.Seen);
                Assert.Equal("Comments: 1", F<ToolStripLabel>(f, "tslComments").Text);
                // Posting clears the title box and raises the comment count.
                Assert.Equal("", F<TextBox>(f, "txtCommentTitle").Text);
                // Exactly one mail is sent, addressed to the author and naming the commenter and
                // the post.
                string sMail = TestDb.Mails(t).Single();
                Assert.Contains("To: Bob <bob>", sMail);
                Assert.Contains("User Carol has made a new comment to the post Hello", sMail);
            });
        }

        [Fact]
        public void J32_AddComment_EmptyTitle()
        {
            World.Reset();
            Open("carol", 1, (f, d, t) =>
            {
                F<TextBox>(f, "txtCommentContent").Text = "Why?";
                Ui.Click(f, "btnPost_Click", "btnPost");
                // An empty title shows a message and stores no comment.
                Assert.Equal(new[] { "M_2494" }, d.Seen);
                Assert.Equal(0L, World.Value("SELECT COUNT(*) FROM BLOG_POST_COMMENTS"));
            });
        }

        /// <summary>
        /// Two comments on post 1: id 10 by the post's author and id 11 by another user.
        /// </summary>
        private const string Comments = "INSERT INTO BLOG_POST_COMMENTS VALUES (10,1,'bob','2026-11-05 10:00','Mine','First words'),(11,1,'carol','2026-11-05 11:00','Hers','I agree');";

        /// <summary>A double-click on a comment (not on its author's name) opens it; its author may change and save it, nobody else.</summary>
        [Fact]
        public void J33_EditComment()
        {
            World.Reset();
            World.Execute(Comments);
            Open("bob", 1, (f, d, t) =>
            {
                GridControl g = F<GridControl>(f, "gdcComments");
                // Registered before the double-click, the callback runs on the open comment
                // dialog: it checks the loaded title, edits both fields and saves.
                d.On<frmCommentDetails>(c =>
                {
                    Assert.Equal("Mine", F<TextBox>(c, "txtCommentTitle").Text);
                    F<TextBox>(c, "txtCommentTitle").Text = "Mine, edited";
                    F<TextBox>(c, "txtCommentContent").Text = "Second words";
                    Ui.Click(c, "btnSave_Click", "btnSave");
                });
                Ui.Focus(g, "COMMENT_TITLE", "Mine");
                Ui.Click(f, "bgvComments_DoubleClick", "bgvComments");
                // The recorder lists the dialog by its type name, then the message shown after
                // saving.
                Assert.Equal(new[] { "frmCommentDetails", "M_593" }, d.Seen);
                Assert.Equal("Mine, edited|Second words", World.Value("SELECT COMMENT_TITLE || '|' || COMMENT_DESCR FROM BLOG_POST_COMMENTS WHERE COMMENT_ID=10"));
                // The grid shows the new title, so it reloads after the save.
                Assert.True(Ui.Row(g, "COMMENT_TITLE", "Mine, edited") >= 0);

                // Starting values are the opposite of the expected ones, so the assertions fail if
                // the callback never runs.
                bool bReadOnly = false, bSave = true;
                // For another user's comment, the callback records whether both text boxes are
                // read-only and whether Save is visible.
                d.On<frmCommentDetails>(c => { bReadOnly = F<TextBox>(c, "txtCommentTitle").ReadOnly && F<TextBox>(c, "txtCommentContent").ReadOnly; bSave = F<Button>(c, "btnSave").Visible; });
                Ui.Focus(g, "COMMENT_TITLE", "Hers");
                Ui.Click(f, "bgvComments_DoubleClick", "bgvComments");
                Assert.True(bReadOnly);
                Assert.False(bSave);
            });
        }

        [Fact]
        public void J33_EditComment_EmptyTitle()
        {
            World.Reset();
            World.Execute(Comments);
            Open("bob", 1, (f, d, t) =>
            {
                d.On<frmCommentDetails>(c =>
                {
                    F<TextBox>(c, "txtCommentTitle").Text = "";
                    Ui.Click(c, "btnSave_Click", "btnSave");
                });
                Ui.Focus(F<GridControl>(f, "gdcComments"), "COMMENT_TITLE", "Mine");
                Ui.Click(f, "bgvComments_DoubleClick", "bgvComments");
                // Saving with an empty title shows a message and leaves the stored title
                // unchanged.
                Assert.Equal(new[] { "frmCommentDetails", "M_2494" }, d.Seen);
                Assert.Equal("Mine", World.Value("SELECT COMMENT_TITLE FROM BLOG_POST_COMMENTS WHERE COMMENT_ID=10"));
            });
        }

        [Fact]
        public void J34_FlagAsFavorite()
        {
            World.Reset();
            Open("carol", 1, (f, d, t) =>
            {
                Ui.Click(f, "nbiFlagAsFavorite_LinkClicked", "nbiFlagAsFavorite");
                // Two messages are shown, and one settings row marks the post as a favourite of
                // the login "carol".
                Assert.Equal(new[] { "M_359", "M_4201" }, d.Seen);
                Assert.Equal("carol|1|1", World.Value("SELECT LOGIN_NAME || '|' || POST_ID || '|' || FAVORITE FROM BLOG_USER_POST_SETTINGS"));
            });
        }

        /// <summary>J35 follows the post (the followers list shows the user), J36 follows every post of its author.</summary>
        [Fact]
        public void J35_J36_FollowPostAndAuthor()
        {
            World.Reset();
            // The user already has post 1 as a favourite, so following updates this row instead of
            // adding one.
            World.Execute("INSERT INTO BLOG_USER_POST_SETTINGS VALUES ('carol',1,1,0);");
            Open("carol", 1, (f, d, t) =>
            {
                Assert.Equal("Followers: 0", F<ToolStripLabel>(f, "tslFollowers").Text);
                Ui.Click(f, "nbiFollowThisPost_LinkClicked", "nbiFollowThisPost");
                // The same row now reads favourite 1 and follow 1, and the followers count goes
                // from 0 to 1.
                Assert.Equal("carol|1|1|1", World.Value("SELECT LOGIN_NAME || '|' || POST_ID || '|' || FAVORITE || '|' || FOLLOW_POST FROM BLOG_USER_POST_SETTINGS"));
                Assert.Equal("Followers: 1", F<ToolStripLabel>(f, "tslFollowers").Text);
                Ui.Click(f, "nbiFollowAllPosts_LinkClicked", "nbiFollowAllPosts");
                // Following all posts stores the follower and the post's author in the follower
                // list.
                Assert.Equal("carol|bob", World.Value("SELECT POST_RECIPIENT || '|' || POST_CREATED_USER FROM BLOG_FOLLOWER_LIST"));
                Assert.Equal(new[] { "M_360", "M_4939", "M_3451" }, d.Seen);
            });
        }

        [Fact]
        public void J37_ReferPosts()
        {
            World.Reset();
            // Post 4 belongs to another author; the search below offers only post 3.
            World.Execute("INSERT INTO BLOG_POST_DETAILS VALUES (4,'admin','2026-11-05 10:00',0,'Other','Other words',1,1,0,0,1);");
            Open("bob", 1, (f, d, t) =>
            {
                int[] iOffered = null;
                d.On<frmSelectPost>(p =>
                {
                    // The search runs on the text "For" and the offered post ids are recorded.
                    // Setting ICHK to 1 on post 3 ticks it before Select.
                    F<ToolStripComboBox>(p, "tsmcbLookFor").Text = "For";
                    Ui.Click(p, "tsmbtnSearch_Click", "tsmbtnSearch");
                    DataTable dt = (DataTable)F<TreeList>(p, "xtlPosts").DataSource;
                    iOffered = dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["POST_ID"])).ToArray();
                    dt.Select("POST_ID=3")[0]["ICHK"] = 1;
                    Ui.Click(p, "tsmbtnSelect_Click", "tsmbtnSelect");
                });
                Ui.Click(f, "nbiReferPost_LinkClicked", "nbiReferPost");
                Assert.Equal(new[] { "M_362", "frmSelectPost" }, d.Seen);
                Assert.Equal(new[] { 3 }, iOffered);
                // The reference is stored with type 0 for the user who made it and is shown in the
                // referred posts tree.
                Assert.Equal("1|3|0|bob", World.Value("SELECT POST_ID || '|' || REFERED_POST_ID || '|' || REFER_TYPE || '|' || LOGIN_NAME FROM BLOG_POST_REFERENCE"));
                Assert.Equal(new[] { 3 }, Ids(F<TreeList>(f, "xtlReferedPosts"), "REFERED_POST_ID"));
            });
        }

        [Fact]
        public void J38_RatePost()
        {
            World.Reset();
            // Before the change, post 1's ratings are 4 and 2 from one user and 1 and 1 from the
            // login "carol".
            World.Execute("INSERT INTO BLOG_POST_RATING VALUES (1,1,1,4,'bob'),(1,1,2,2,'bob'),(1,1,1,1,'carol'),(1,1,2,1,'carol');");
            Open("carol", 1, (f, d, t) =>
            {
                d.On<frmPostRating>(r =>
                {
                    // Criterion 1 becomes 6 and every other criterion becomes 4, then Apply saves
                    // them.
                    foreach (DataRowView x in (DataView)F<GridControl>(r, "gdcRating").DataSource)
                        x["RATING_VALUE"] = Convert.ToInt32(x["RATING_CRITERIA_ID"]) == 1 ? 6 : 4;
                    Ui.Click(r, "btnApply_Click", "btnApply");
                });
                Ui.Click(f, "llblRatePost_LinkClicked", "llblRatePost");
                Assert.Equal(new[] { "frmPostRating", "M_3103" }, d.Seen);
                Assert.Equal("1:6 2:4", World.Value("SELECT string_agg(RATING_CRITERIA_ID || ':' || RATING_VALUE, ' ' ORDER BY RATING_CRITERIA_ID) FROM BLOG_POST_RATING WHERE LOGIN_NAME='carol' AND POST_ID=1 AND RATING_GROUP_ID=1"));
                // The overall rating is the mean of all four rows: (4 + 2 + 6 + 4) / 4 = 4.
                Assert.Equal("Overall Rating: 4", F<ToolStripLabel>(f, "tslOverAllRating").Text);
            });
        }

        /// <summary>The post's author allows one subscription request (J39) and declines the other (J40); each requester gets a mail.</summary>
        [Fact]
        public void J39_J40_SubscriptionRequests()
        {
            World.Reset();
            World.Execute("INSERT INTO BLOG_REQUEST_DETAILS VALUES (20,1,0,'carol','2026-11-05 11:00','bob',0,0,''),(21,1,0,'admin','2026-11-05 12:00','bob',0,0,'');");
            Open("bob", 1, (f, d, t) =>
            {
                // Requests are found by the requester's display name in the REQ_BY_USER column.
                GridControl g = F<GridControl>(f, "gdcRequests");
                Ui.Focus(g, "REQ_BY_USER", "Carol");
                Ui.Click(f, "rihlAcceptRequest_Click", "rihlAcceptRequest");
                // After one acceptance, the tab text counts one subscription.
                Assert.Equal("1 Subscription(s) for this post", F<DevExpress.XtraTab.XtraTabPage>(f, "xtpSubscribeReq").Text);
                Ui.Focus(g, "REQ_BY_USER", "Administrator");
                Ui.Click(f, "rihlRejectRequest_Click", "rihlRejectRequest");
                Assert.Equal(new[] { "M_3456", "M_3458" }, d.Seen);
                // Request 20 now has status 1 (accepted) and request 21 has status 2 (rejected).
                Assert.Equal("20:1 21:2", World.Value("SELECT string_agg(REQUEST_ID || ':' || REQUEST_STATUS, ' ' ORDER BY REQUEST_ID) FROM BLOG_REQUEST_DETAILS"));
                // Only the accepted requester becomes a recipient of post 1, with receipt status 1
                // and user type 1.
                Assert.Equal("carol|1|1", World.Value("SELECT LOGIN_NAME || '|' || POST_RCVD_STATUS || '|' || USER_TYPE FROM BLOG_POST_RECEIPIENTS WHERE POST_ID=1"));
                string[] sMails = TestDb.Mails(t);
                Assert.Contains(sMails, m => m.Contains("To: Carol <carol>") && m.Contains("Subject: Subscription request for the post Hello accepted."));
                Assert.Contains(sMails, m => m.Contains("To: Administrator <admin>") && m.Contains("Subject: Subscription request for the post Hello rejected."));
            });
        }

        /// <summary>J41 opens the attachment (a copy goes to the desktop opener, here a stand-in script that keeps it) and
        /// J42 saves a copy where the user says in the save dialog.</summary>
        [Fact]
        public void J41_J42_Attachments()
        {
            World.Reset();
            // Two attachment rows for post 1 point to file 500; the list shows "notes.txt" and
            // "other.txt" in attachment order.
            World.Execute("INSERT INTO FILE_INDEX VALUES (500,'notes.txt'),(501,'other.txt'); INSERT INTO DOC_INFO VALUES (500,501,'other.txt'); INSERT INTO BLOG_POST_ATTACHMENTS VALUES (1,500,1,0),(1,500,2,1);");
            // A fresh temporary folder holds the script, the opened copy and the saved copy.
            string sDir = Path.Combine(Path.GetTempPath(), "meltavo-t3-" + Path.GetRandomFileName());
            Directory.CreateDirectory(sDir);
            // A shell script named xdg-open copies the file it is given to "opened" in that
            // folder, and chmod makes it executable.
            File.WriteAllText(Path.Combine(sDir, "xdg-open"), "#!/bin/sh\ncp \"$1\" '" + sDir + "/opened'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(sDir, "xdg-open")).WaitForExit();
            string sPath = Environment.GetEnvironmentVariable("PATH");
            // The folder is put first on PATH so this script is found before any other xdg-open.
            // The finally block puts the old PATH back.
            Environment.SetEnvironmentVariable("PATH", sDir + ":" + sPath);
            try
            {
                Open("bob", 1, (f, d, t) =>
                {
                    // The stored file is written under the file store setting, named by its file
                    // id 500.
                    Directory.CreateDirectory(t.Setting("FileStore"));
                    File.WriteAllText(Path.Combine(t.Setting("FileStore"), "500"), "attached words");
                    ListBox lst = F<ListBox>(f, "lstAttachments");
                    Assert.Equal(new[] { "1. notes.txt", "2. other.txt" }, lst.Items.Cast<object>().Select(lst.GetItemText));
                    lst.SelectedIndex = 0;
                    Ui.Click(f, "lstAttachments_MouseDoubleClick", "lstAttachments");
                    // The opener runs as its own process, so the test waits up to 100 × 50 ms, 5
                    // seconds, for the copy to appear.
                    for (int i = 0; i < 100 && !File.Exists(Path.Combine(sDir, "opened")); i++) System.Threading.Thread.Sleep(50);
                    Assert.Equal("attached words", File.ReadAllText(Path.Combine(sDir, "opened")));

                    // The save dialog: the file name typed, then Save.
                    d.OnFileDialog(s =>
                    {
                        Control[] all = Controls(s).ToArray();
                        // Finds the file name box by its default text, the attachment's name,
                        // replaces it with a full path and presses Save.
                        all.OfType<ComboBox>().First(c => c.Text == "notes.txt").Text = Path.Combine(sDir, "copy.txt");
                        all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    });
                    Ui.Click(f, "tsmCopy_Click", "tsmCopy");
                    Assert.Equal("attached words", File.ReadAllText(Path.Combine(sDir, "copy.txt")));
                    // Only the save dialog was recorded; opening the attachment showed no message.
                    Assert.Equal(new[] { "DialogForm" }, d.Seen);
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", sPath);
            }
        }

        /// <summary>Moving on shows the other post's own state, and nothing of the post before: the Post button, the
        /// author's picture, the attachments, the subscriptions tab (own posts only), the way back, and a toolbar with room for it.</summary>
        [Fact]
        public void J43_MoveBetweenPosts()
        {
            World.Reset();
            // Post 1 refers to post 3, the author has picture file 700 and post 1 has one
            // attachment.
            World.Execute(@"INSERT INTO BLOG_POST_REFERENCE VALUES (1,3,0,'bob'); UPDATE USER_MSTR SET IMAGE_FILE_ID=700 WHERE LOGIN_NAME='bob';
INSERT INTO FILE_INDEX VALUES (500,'notes.txt'); INSERT INTO BLOG_POST_ATTACHMENTS VALUES (1,500,1,0);");
            Open("bob", 1, (f, d, t) =>
            {
                Directory.CreateDirectory(t.Setting("FileStore"));
                // A 2 × 2 PNG is written as the author's picture in the file store.
                new System.Drawing.Bitmap(2, 2).Save(Path.Combine(t.Setting("FileStore"), "700"), System.Drawing.Imaging.ImageFormat.Png);
                TreeList tlRefered = F<TreeList>(f, "xtlReferedPosts"), tlOther = F<TreeList>(f, "xtlOtherRelPost");
                ToolStripLabel tslBackToOrg = F<ToolStripLabel>(f, "tslBacktoOriginalPost");
                Button btnPost = F<Button>(f, "btnPost");
                PictureBox pct = F<PictureBox>(f, "pctImage");
                // Focuses post 2 in the other related posts tree by its id, as a click would.
                tlOther.FocusedNode = tlOther.Nodes[Array.IndexOf(Ids(tlOther, "POST_ID"), 2)];
                Ui.Click(f, "xtlOtherRelPost_MouseDoubleClick", "xtlOtherRelPost");
                Assert.Equal("Pending post", F<Label>(f, "lblPostTitle").Text);
                // Post 2 shows the Post button disabled and the author's picture, and offers the
                // way back.
                Assert.False(btnPost.Enabled);
                Assert.NotNull(pct.Image);
                Assert.True(tslBackToOrg.Available);
                Ui.Click(f, "tslBacktoOriginalPost_Click", "tslBacktoOriginalPost");
                Assert.Equal("Hello", F<Label>(f, "lblPostTitle").Text);
                // Back on post 1 the Post button is enabled again and the way back is hidden.
                Assert.True(btnPost.Enabled);
                Assert.False(tslBackToOrg.Available);
                tlRefered.FocusedNode = tlRefered.Nodes[0];
                Ui.Click(f, "xtlReferedPosts_MouseDoubleClick", "xtlReferedPosts");
                // Post 3 has no picture and no attachments, and because it is another author's
                // post the subscriptions tab is detached (no parent).
                Assert.Equal("Private note", F<Label>(f, "lblPostTitle").Text);
                Assert.True(tslBackToOrg.Available);
                Assert.Null(pct.Image);
                Assert.Empty(F<ListBox>(f, "lstAttachments").Items);
                Assert.Null(F<DevExpress.XtraTab.XtraTabPage>(f, "xtpSubscribeReq").Parent);
                // Every toolbar item on the strip itself, none in its overflow menu.
                Assert.All(F<ToolStrip>(f, "toolStrip1").Items.Cast<ToolStripItem>().Where(i => i.Available), i => Assert.Equal(ToolStripItemPlacement.Main, i.Placement));
                Ui.Click(f, "tslBacktoOriginalPost_Click", "tslBacktoOriginalPost");
                // Returning to the author's own post attaches the subscriptions tab again.
                Assert.NotNull(F<DevExpress.XtraTab.XtraTabPage>(f, "xtpSubscribeReq").Parent);
                Ui.Click(f, "tslComments_Click", "tslComments");
                // The comments label selects the comments tab.
                Assert.Same(F<DevExpress.XtraTab.XtraTabPage>(f, "xtpComments"), F<DevExpress.XtraTab.XtraTabControl>(f, "xtbcComments").SelectedTabPage);
                Ui.Click(f, "tslBack_Click", "tslBack");
                // The back button closes and disposes the post page, and no message is shown at
                // any step.
                Assert.True(f.IsDisposed);
                Assert.Empty(d.Seen);
            });
        }
    }
}
