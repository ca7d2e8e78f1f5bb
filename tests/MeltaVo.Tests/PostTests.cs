/*
 * Drives the blog's main window through writing, editing and asking to delete posts, and through
 * the moderator's review of pending posts and requests. It then checks the database rows, the
 * messages shown and the mails written. Every test calls World.Reset, adds its own rows with
 * World.Execute and opens the window for one login on a path of tabs. Each d.On is set up before
 * the click that brings up that form. Pick, Listed, AcceptAndReject and Mailed hold the steps
 * several tests share. The "db" collection makes xUnit run these tests one after another with the
 * others in that collection, which matters because every test truncates and reseeds the same
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Stubs.Framework;
using Xunit;

namespace MeltaVo.Tests
{
    /// <summary>J15-J25: writing, editing and asking to delete posts (Dashboard, My Post), and the moderator's
    /// review of pending posts and of membership and deletion requests (Moderator tab), from the main window.</summary>
    [Collection("db")]
    public class PostTests
    {
        private static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        /// <summary>Ticks the picker's entries that contain one of the texts and presses OK.</summary>
        private static void Pick(CheckedPicker p, params string[] texts)
        {
            CheckedListBox clb = F<CheckedListBox>(p, "clbItems");
            // Sets every entry's check state rather than only ticking: an entry containing none of
            // the texts is unchecked, so earlier ticks are cleared. The match is a case-sensitive
            // substring test, so an entry containing "(admin)" is ticked and one containing
            // neither "(admin)" nor "(carol)" is unchecked.
            for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, texts.Any(x => clb.Items[i].ToString().Contains(x)));
            ((Button)p.AcceptButton).PerformClick();
        }

        private static int[] Listed(GridControl g, string column)
        {
            // The grid's DataSource must be a DataView, or the cast throws. Values are sorted so
            // that the comparison ignores grid order: rows 21 then 20 give [20, 21], and an empty
            // view gives an empty array.
            return ((DataView)g.DataSource).Cast<DataRowView>().Select(r => Convert.ToInt32(r[column])).OrderBy(x => x).ToArray();
        }

        /// <summary>On the moderator's open requests 20 and 21: accepts 20 and rejects 21, as the row links do;
        /// both leave the list.</summary>
        private static void AcceptAndReject(frmBLOGMain m, Dialogs d)
        {
            GridControl g = F<GridControl>(m, "gdcRequests");
            // Proves the list holds exactly these two requests before acting, so the empty check
            // afterwards shows that both left because of the two clicks.
            Assert.Equal(new[] { 20, 21 }, Listed(g, "REQUEST_ID"));
            Assert.Empty(MainWindowTests.Cut(m, "gdcRequests"));
            // Each request is focused before its link is clicked, which is how these tests choose
            // the row a row link applies to.
            Ui.Focus(g, "REQUEST_ID", 20);
            Ui.Click(m, "rihlAcceptRequest_Click", "rihlAcceptRequest");
            Ui.Focus(g, "REQUEST_ID", 21);
            Ui.Click(m, "rihlRejectRequest_Click", "rihlRejectRequest");
            Assert.Empty(Listed(g, "REQUEST_ID"));
            // Both messages must have appeared; their order is not checked.
            Assert.True(d.Showed("M_3457") && d.Showed("M_3458"));
        }

        /// <summary>The mails in the outbox, after checking there is one for each "recipient|subject".</summary>
        private static string[] Mailed(Shared.Tools t, params string[] mails)
        {
            string[] sent = TestDb.Mails(t);
            // p[0] is the recipient and p[1] the subject, cut at the first '|'. The subject is
            // matched up to its "\r\n", so a subject that is only the start of a longer one does
            // not count.
            foreach (string[] p in mails.Select(x => x.Split('|')))
                Assert.Contains(sent, x => x.Contains("To: " + p[0]) && x.Contains("Subject: " + p[1] + "\r\n"));
            // Returns every mail in the outbox, not only the matched ones, so J18 can also check
            // the total.
            return sent;
        }

        [Fact]
        public void J15_CreatePost()
        {
            World.Reset();
            // Adds category 7 under 5 (path 'Sports-->Football') with carol as its only member,
            // and document 8, which the attachment query below finds through DOC_INFO.
            World.Execute(@"INSERT INTO BLOG_DISCUSSION_GROUP VALUES (5,'Sports','admin',-1,'Sports'), (7,'Football','admin',5,'Sports-->Football');
INSERT INTO BLOG_DISCUSSION_GROUP_USERS VALUES (7,'carol');
INSERT INTO FILE_INDEX VALUES (50,'spec.pdf'); INSERT INTO DOC_INFO VALUES (8,50,'spec.pdf');");
            string sFile = Path.Combine(Path.GetTempPath(), "t2-note.txt");
            // A real file for the open-file dialog to pick; its name is what the disk attachment
            // row must show.
            File.WriteAllText(sFile, "note");
            Ui.Main("bob", new[] { "xtbcMain/xtpDashBoard", "xtbcDashboardSub/xtpMyPost" }, (m, d, t) =>
            {
                d.On<frmPostCreation>(f =>
                {
                    F<TextBox>(f, "txtPostTitle").Text = "Match";
                    F<TextBox>(f, "txtPostContent").Text = "Tonight";
                    d.On<frmSelectDiscussionGroupLevel>(p =>
                    {
                        TreeList tl = F<TreeList>(p, "xtlGroupLevel");
                        TreeListNode sports = Enumerable.Range(0, tl.Nodes.Count).Select(i => tl.Nodes[i]).First(n => n["GROUP_NAME"].ToString() == "Sports");
                        // Takes Sports' first child when it has one. Here that is Football (7),
                        // which is why the post's DISCUSSION_GROUP_ID is expected to be 7.
                        tl.FocusedNode = sports.Nodes.Count > 0 ? sports.Nodes[0] : sports;
                        Ui.Click(p, "btnOK_Click");
                    });
                    Ui.Click(f, "btnSelectLevel_Click");
                    d.On<CheckedPicker>(p => Pick(p, "(admin)", "(carol)"));
                    Ui.Click(f, "lbllShowUsers_LinkClicked");
                    // A document removed before publishing is dropped; the next row is numbered past the highest.
                    F<RadioButton>(f, "rbtWrenchDoc").Checked = true;
                    d.On<CheckedPicker>(p => Pick(p, "spec.pdf"));
                    Ui.Click(f, "lbllAttachments_LinkClicked");
                    F<RadioButton>(f, "rbtFromDisk").Checked = true;
                    OpenFileDialog ofd = F<OpenFileDialog>(f, "ofdAddAttachment");
                    d.OnFileDialog(x => { F<ComboBox>(ofd, "fileNameComboBox").Text = sFile; F<Button>(ofd, "openSaveButton").PerformClick(); });
                    Ui.Click(f, "lbllAttachments_LinkClicked");
                    // At this point spec.pdf holds number 1 and the disk file number 2. The first
                    // node, spec.pdf, is deleted and then added again, so it takes 3, which gives
                    // the expected 't2-note.txt,2,0;spec.pdf,3,1'.
                    TreeList tl = F<TreeList>(f, "xtlAttachments");
                    tl.FocusedNode = tl.Nodes[0];
                    Ui.Click(f, "rihlDelete_Click", "rihlDelete");
                    F<RadioButton>(f, "rbtWrenchDoc").Checked = true;
                    Ui.Click(f, "lbllAttachments_LinkClicked");
                    Ui.Click(f, "btnPublish_Click");
                });
                Ui.Click(m, "nbiNewPost_LinkClicked");
                // POST_ID>3 skips the three seeded posts; 101 is the first id after the counter
                // that Reset sets to 100.
                Assert.Equal("101,bob,1,Match,Tonight,7,1,1,0", World.RowsText("SELECT POST_ID,CREATED_BY,POST_TYPE,POST_TITLE,POST_CONTENT,DISCUSSION_GROUP_ID,ALLOW_COMMENTS,HAS_ATTACHMENT,POST_STATUS FROM BLOG_POST_DETAILS WHERE POST_ID>3"));
                // Both picked users are stored, with different flags for carol (a member of
                // category 7) and admin (not a member).
                Assert.Equal("admin,0,1;carol,1,0", World.RowsText("SELECT LOGIN_NAME,POST_RCVD_STATUS,USER_TYPE FROM BLOG_POST_RECEIPIENTS WHERE POST_ID=101 ORDER BY 1"));
                // The two LEFT JOINs pick the name table by ATTACH_TYPE, 0 from FILE_INDEX and 1
                // from DOC_INFO, and COALESCE keeps whichever matched.
                Assert.Equal("t2-note.txt,2,0;spec.pdf,3,1", World.RowsText("SELECT COALESCE(F.ORIGINAL_F_NAME,D.ORIGINAL_F_NAME),SL_NO,ATTACH_TYPE FROM BLOG_POST_ATTACHMENTS A LEFT JOIN FILE_INDEX F ON A.ATTACH_TYPE=0 AND F.FILE_ID=A.FILE_ID LEFT JOIN DOC_INFO D ON A.ATTACH_TYPE=1 AND D.IDOC_ID=A.FILE_ID ORDER BY SL_NO"));
                Assert.Contains("M_3063", d.Seen);
                // The dashboard grid lists the new post once the click returns.
                Assert.Contains(101, Listed(F<GridControl>(m, "gdcDashboard"), "POST_ID"));
            });
        }

        [Fact]
        public void J15_PublishWithoutTitleOrCategory()
        {
            World.Reset();
            Ui.Main("bob", new[] { "xtbcMain/xtpDashBoard", "xtbcDashboardSub/xtpMyPost" }, (m, d, t) =>
            {
                d.On<frmPostCreation>(f =>
                {
                    F<TextBox>(f, "txtPostContent").Text = "Tonight";
                    // The first publish has content only; the second adds a title but still no
                    // category. Each is refused with its own message and no post is written.
                    Ui.Click(f, "btnPublish_Click");
                    F<TextBox>(f, "txtPostTitle").Text = "Match";
                    Ui.Click(f, "btnPublish_Click");
                });
                Ui.Click(m, "nbiNewPost_LinkClicked");
                // The exact sequence: the form, then one message for each refused publish.
                Assert.Equal(new[] { "frmPostCreation", "M_2511", "M_2885" }, d.Seen);
                // Only the three seeded posts remain.
                Assert.Equal(3L, World.Value("SELECT COUNT(*) FROM BLOG_POST_DETAILS"));
            });
        }

        [Fact]
        public void J16_EditOwnPost()
        {
            World.Reset();
            // Gives post 3 one attachment row and sets HAS_ATTACHMENT, so the edit form opens with
            // exactly one attachment node.
            World.Execute(@"INSERT INTO FILE_INDEX VALUES (50,'spec.pdf'),(8,'old.txt'); INSERT INTO DOC_INFO VALUES (8,50,'spec.pdf');
INSERT INTO BLOG_POST_ATTACHMENTS VALUES (3,8,1,1); UPDATE BLOG_POST_DETAILS SET HAS_ATTACHMENT=1 WHERE POST_ID=3;");
            Ui.Main("admin", new[] { "xtbcMain/xtpDashBoard", "xtbcDashboardSub/xtpMyPost" }, (m, d, t) =>
            {
                d.On<frmPostCreation>(f =>
                {
                    TreeList dg = F<TreeList>(f, "xtlDGUsers");
                    // The form lists the two recipients seeded for post 3.
                    Assert.Equal(new[] { "bob", "carol" }, Enumerable.Range(0, dg.Nodes.Count).Select(i => dg.Nodes[i]["LOGIN_NAME"].ToString()).OrderBy(x => x));
                    F<TextBox>(f, "txtPostTitle").Text += "!";
                    // Turns the seeded private post public; the checks below expect POST_TYPE 0
                    // and no recipient rows left anywhere.
                    F<RadioButton>(f, "rbtPublic").Checked = true;
                    TreeList tl = F<TreeList>(f, "xtlAttachments");
                    Assert.Equal(1, tl.Nodes.Count);
                    tl.FocusedNode = tl.Nodes[0];
                    Ui.Click(f, "rihlDelete_Click", "rihlDelete");
                    Ui.Click(f, "btnPublish_Click");
                });
                // The edit applies to the dashboard row focused here, post 3.
                Ui.Focus(F<GridControl>(m, "gdcDashboard"), "POST_ID", 3);
                Ui.Click(m, "nbiEditPost_LinkClicked");
                // 'Private note!' is the seeded title with the appended '!'.
                Assert.Equal("Private note!,0,0,1", World.RowsText("SELECT POST_TITLE,POST_TYPE,HAS_ATTACHMENT,POST_STATUS FROM BLOG_POST_DETAILS WHERE POST_ID=3"));
                Assert.Equal(0L, World.Value("SELECT COUNT(*) FROM BLOG_POST_ATTACHMENTS"));
                Assert.Equal(0L, World.Value("SELECT COUNT(*) FROM BLOG_POST_RECEIPIENTS"));
                Assert.Equal(new[] { "frmPostCreation", "M_3063" }, d.Seen);
            });
        }

        [Fact]
        public void J17_AskToDeleteOwnPost()
        {
            World.Reset();
            Ui.Main("bob", new[] { "xtbcMain/xtpDashBoard", "xtbcDashboardSub/xtpMyPost" }, (m, d, t) =>
            {
                // Post 1 is bob's own approved post.
                Ui.Focus(F<GridControl>(m, "gdcDashboard"), "POST_ID", 1);
                d.On<frmPostDeletionComments>(f =>
                {
                    F<TextBox>(f, "txtComments").Text = "Outdated";
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(m, "nbiDeletePost_LinkClicked");
                // One request from bob to admin about post 1, numbered 101 from the reset counter.
                // REQUEST_TYPE 2 and OBJECT_TYPE 0 match the deletion requests seeded in J24.
                Assert.Equal("101,1,0,bob,admin,2,0,Outdated", World.RowsText("SELECT REQUEST_ID,OBJECT_ID,OBJECT_TYPE,REQUESTED_BY,REQUESTED_TO,REQUEST_TYPE,REQUEST_STATUS,REQUEST_COMMENTS FROM BLOG_REQUEST_DETAILS"));
                Assert.True(d.Showed("M_702"));
            });
        }

        [Fact]
        public void J17_AskWithoutReason()
        {
            World.Reset();
            Ui.Main("bob", new[] { "xtbcMain/xtpDashBoard", "xtbcDashboardSub/xtpMyPost" }, (m, d, t) =>
            {
                Ui.Focus(F<GridControl>(m, "gdcDashboard"), "POST_ID", 1);
                d.On<frmPostDeletionComments>(f =>
                {
                    // OK with an empty comment box is refused; Cancel then closes the form.
                    Ui.Click(f, "btnOK_Click");
                    Ui.Click(f, "btnCancel_Click");
                });
                Ui.Click(m, "nbiDeletePost_LinkClicked");
                // Only the first two entries are compared, so anything shown after the message
                // does not affect the check.
                Assert.Equal(new[] { "frmPostDeletionComments", "M_2495" }, d.Seen.Take(2));
                Assert.True(d.Showed("Comment not entered."));
                Assert.Equal(0L, World.Value("SELECT COUNT(*) FROM BLOG_REQUEST_DETAILS"));
            });
        }

        /// <summary>J18-J20: the moderator's lists of pending public and group posts; approving one mails its
        /// author and, with SEND_MAIL, its recipients; rejecting one mails its author.</summary>
        [Fact]
        public void J18_J19_J20_ReviewApproveRejectPosts()
        {
            World.Reset();
            // Makes post 3 pending as well and sets SEND_MAIL, so approving it also mails its
            // recipients.
            World.Execute("UPDATE BLOG_POST_DETAILS SET POST_STATUS=0, SEND_MAIL=1 WHERE POST_ID=3;");
            Ui.Main("admin", new[] { "xtbcMain/xtpModerator" }, (m, d, t) =>
            {
                GridControl g = F<GridControl>(m, "gdcManagePosts");
                // Only post 2 appears here; post 3, with POST_TYPE 1, appears under the group-post
                // tab selected below.
                Assert.Equal(new[] { 2 }, Listed(g, "POST_ID"));
                Ui.Focus(g, "POST_ID", 2);
                Ui.Click(m, "rihlReject_Click", "rihlReject");
                Assert.True(d.Showed("M_3452"));
                Assert.Empty(Listed(g, "POST_ID"));
                // The same grid is read again after the sub tab changes; it then lists the pending
                // group post.
                F<XtraTabControl>(m, "xtbcManagePostSub").SelectedTabPage = F<XtraTabPage>(m, "xtpModeratorGroupPost");
                Assert.Equal(new[] { 3 }, Listed(g, "POST_ID"));
                Ui.Focus(g, "POST_ID", 3);
                Ui.Click(m, "rihlAccept_Click", "rihlAccept");
                Assert.True(d.Showed("M_3450"));
                Assert.Empty(Listed(g, "POST_ID"));
                // RowsText joins rows with ';', which is replaced here to compare one list: post 2
                // is now 2 after the rejection, and post 3 is now 1 like the approved post 1.
                Assert.Equal("1,2,1", World.RowsText("SELECT POST_STATUS FROM BLOG_POST_DETAILS ORDER BY POST_ID").Replace(";", ","));
                // Four mails: the rejection to post 2's author, the approval to post 3's author,
                // and one to each of post 3's two recipients.
                Assert.Equal(4, Mailed(t, "Bob <bob>|Post Pending post Rejected.", "Administrator <admin>|Post Private note Accepted.",
                    "Bob <bob>|A new post Private note has been created.", "Carol <carol>|You have received an invitation for the post Private note.").Length);
            });
        }

        /// <summary>J21-J23: the moderator's membership requests; accepting one adds the member, rejecting one
        /// closes it; each mails the requester.</summary>
        [Fact]
        public void J21_J22_J23_MembershipRequests()
        {
            World.Reset();
            // Requests 20 and 21 ask admin for membership of category 2. Request 22 is a deletion
            // request and must stay out of the membership list.
            World.Execute(@"INSERT INTO BLOG_REQUEST_DETAILS VALUES (20,2,1,'carol','2026-11-05 11:00','admin',1,0,''),
  (21,2,1,'bob','2026-11-05 12:00','admin',1,0,''), (22,1,0,'bob','2026-11-05 12:00','admin',2,0,'Old');");
            // Coming back to Handle Requests from Deletion Requests shows the membership requests under their tab.
            Ui.Main("admin", new[] { "xtbcMain/xtpModerator", "xtbcModeratorSub/xtpHandleRequests", "xtbcHandeReqSub/xtpDeletionReq",
                "xtbcModeratorSub/xtpManagePost", "xtbcModeratorSub/xtpHandleRequests" }, (m, d, t) =>
            {
                AcceptAndReject(m, d);
                // Only the accepted requester joins category 2.
                Assert.Equal("2,carol", World.RowsText("SELECT GROUP_ID,LOGIN_NAME FROM BLOG_DISCUSSION_GROUP_USERS WHERE GROUP_ID=2"));
                // Request 20 is accepted (1), 21 rejected (2), and the deletion request 22 stays
                // untouched at 0.
                Assert.Equal("20,1;21,2;22,0", World.RowsText("SELECT REQUEST_ID,REQUEST_STATUS FROM BLOG_REQUEST_DETAILS ORDER BY 1"));
                Mailed(t, "Carol <carol>|Membership request accepted", "Bob <bob>|Membership request rejected");
                F<XtraTabControl>(m, "xtbcHandeReqSub").SelectedTabPage = F<XtraTabPage>(m, "xtpDeletionReq");
                // The deletion tab lists only request 22.
                Assert.Equal(new[] { 22 }, Listed(F<GridControl>(m, "gdcRequests"), "REQUEST_ID"));
            });
        }

        /// <summary>J21, J24, J25: the moderator's deletion requests; accepting one deletes the post from seven
        /// tables and closes the post's other requests, rejecting one closes it; each mails the requester.</summary>
        [Fact]
        public void J24_J25_DeletionRequests()
        {
            World.Reset();
            // Request 22 is addressed to bob, not admin, so admin's list shows only 20 and 21.
            // Accepting 20 must still close 22, because both are about post 1. The remaining
            // inserts give post 1 a row in every table the deletion has to clear.
            World.Execute(@"INSERT INTO BLOG_REQUEST_DETAILS VALUES (20,1,0,'bob','2026-11-05 11:00','admin',2,0,'Old'),
  (21,3,0,'bob','2026-11-05 12:00','admin',2,0,'Wrong'), (22,1,0,'carol','2026-11-05 12:00','bob',0,0,'');
INSERT INTO BLOG_POST_COMMENTS VALUES (10,1,'carol','2026-11-05 10:00','Nice','I agree');
INSERT INTO BLOG_USER_POST_SETTINGS VALUES ('carol',1,0,1);
INSERT INTO BLOG_POST_REFERENCE VALUES (1,3,0,'bob');
INSERT INTO BLOG_POST_RATING VALUES (1,1,1,4,'carol');
INSERT INTO BLOG_POST_RECEIPIENTS VALUES (1,'carol',1,0);
INSERT INTO BLOG_POST_ATTACHMENTS VALUES (1,8,1,1);");
            Ui.Main("admin", new[] { "xtbcMain/xtpModerator", "xtbcModeratorSub/xtpHandleRequests", "xtbcHandeReqSub/xtpDeletionReq" }, (m, d, t) =>
            {
                AcceptAndReject(m, d);
                // Each name gets the BLOG_ prefix, and the table is checked for rows of post 1.
                foreach (string s in new[] { "POST_DETAILS", "POST_RECEIPIENTS", "POST_ATTACHMENTS", "USER_POST_SETTINGS", "POST_COMMENTS", "POST_RATING", "POST_REFERENCE" })
                    Assert.Equal(0L, World.Value("SELECT COUNT(*) FROM BLOG_" + s + " WHERE POST_ID=1"));
                // Posts 2 and 3 remain.
                Assert.Equal(2L, World.Value("SELECT COUNT(*) FROM BLOG_POST_DETAILS"));
                // Request 22 ends at 3, unlike the 1 and 2 of the two requests handled directly.
                Assert.Equal("20,1;21,2;22,3", World.RowsText("SELECT REQUEST_ID,REQUEST_STATUS FROM BLOG_REQUEST_DETAILS ORDER BY 1"));
                Mailed(t, "Bob <bob>|Post deletion request accepted.", "Bob <bob>|Post deletion request rejected.");
            });
        }
    }
}
