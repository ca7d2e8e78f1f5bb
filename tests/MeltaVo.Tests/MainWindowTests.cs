/*
 * Drives the main window through its own event handlers against a database that every test resets
 * with World.Reset, then checks grids, labels, tabs, stored rows and the messages shown. Each test
 * seeds rows with World.Execute. Open then runs a body on the window that Ui.Main builds for a
 * login, and the Dialogs object records every message or dialog the window showed in d.Seen. The
 * helpers read private controls and fields by name through Ui.Field and read grid rows by row
 * handle from the focused view. Tab selects a page and confirms that the window recorded it in
 * sSelectedTabName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Xunit;

namespace MeltaVo.Tests
{
    /// <summary>J1-J14, J30: the main window (frmBLOGMain) as the start opens it; also every tab and every form's resources.</summary>
    [Collection("db")]
    public class MainWindowTests
    {
        /// <summary>
        /// Passes an empty start path, so the window stays on the page it opens with, and drops the
        /// third value Ui.Main hands over, so bodies here get only the window and the dialog
        /// recorder.
        /// </summary>
        private static void Open(string login, Action<frmBLOGMain, Dialogs> body)
        {
            Ui.Main(login, new string[0], (m, d, t) => body(m, d));
        }

        /// <summary>
        /// Reads a field of the object by its name through Ui.Field, typed as T, so the tests can
        /// reach controls and state the form keeps private.
        /// </summary>
        private static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        /// <summary>
        /// The grid's focused view is what the user sees, so row handles read from it follow the
        /// shown sort and filter.
        /// </summary>
        private static ColumnView View(frmBLOGMain m, string grid) { return (ColumnView)F<GridControl>(m, grid).FocusedView; }

        /// <summary>The POST_IDs the grid shows, in its order.</summary>
        private static int[] Ids(frmBLOGMain m, string grid, string field = "POST_ID")
        {
            // Reads row handles 0, 1, 2 and so on until GetDataRow returns null, so only the data
            // rows are read, in display order. With three rows shown, handles 0 to 2 give ids and
            // handle 3 ends the loop.
            ColumnView v = View(m, grid);
            List<int> l = new List<int>();
            for (int h = 0; v.GetDataRow(h) != null; h++) l.Add(Convert.ToInt32(v.GetDataRow(h)[field]));
            return l.ToArray();
        }

        /// <summary>
        /// For lists whose order is not under test, the ids are compared ascending.
        /// </summary>
        private static int[] Sorted(frmBLOGMain m, string grid, string field = "POST_ID") { return Ids(m, grid, field).OrderBy(x => x).ToArray(); }

        /// <summary>Focuses the grid's row of that post, as a click on it does.</summary>
        private static void Focus(frmBLOGMain m, string grid, int post, string column = null)
        {
            ColumnView v = View(m, grid);
            // The column is set before the row because some double-click handlers act on the
            // focused column, for example the author's name against the post's content.
            if (column != null) v.FocusedColumn = v.Columns[column];
            // The row handle is the post's position in the shown list. Array.IndexOf gives -1 when
            // the post is not shown.
            v.FocusedRowHandle = Array.IndexOf(Ids(m, grid), post);
        }

        /// <summary>Selects the page as a click on its tab does; the tab control's handler records the page.</summary>
        private static void Tab(frmBLOGMain m, string control, string page)
        {
            F<XtraTabControl>(m, control).SelectedTabPage = F<XtraTabPage>(m, page);
            // Pumps pending messages so the tab control's change handler has run before the
            // recorded page name is checked.
            Application.DoEvents();
            Assert.Equal(page, F<string>(m, "sSelectedTabName"));
        }

        private static void Category(frmBLOGMain m, int group)
        {
            TreeList tl = F<TreeList>(m, "xtlDiscussionGroupCount");
            // Walks every node of the category tree, nested ones included, and focuses the first
            // node whose GROUP_ID matches. First throws when no node matches, which fails the
            // test.
            tl.FocusedNode = CategoryTests.Walk(CategoryTests.Kids(tl.Nodes)).First(n => Convert.ToInt32(n["GROUP_ID"]) == group);
        }

        /// <summary>
        /// Link labels carry their counts in their text, for example "Public Posts (2)", so tests
        /// compare the whole text.
        /// </summary>
        private static string Text(frmBLOGMain m, string field) { return F<Control>(m, field).Text; }

        /// <summary>The texts the grid shows cut: those whose wrapped lines are taller than their line of the grid.</summary>
        internal static string[] Cut(frmBLOGMain m, string grid)
        {
            // Takes the single DataGridView inside the grid and word-wraps each string cell to the
            // cell's width less 4 pixels, with no height limit. A text is reported when its
            // wrapped height is greater than the cell's height. For example, in a cell 20 pixels
            // high, a text that wraps to two 15-pixel lines measures 30 and is listed. Single
            // throws unless exactly one DataGridView is present.
            return F<GridControl>(m, grid).Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Where(c => c.Value is string s && TextRenderer.MeasureText(s, c.InheritedStyle.Font, new Size(c.Size.Width - 4, int.MaxValue), TextFormatFlags.WordBreak).Height > c.Size.Height)
                .Select(c => (string)c.Value).ToArray();
        }

        [Fact]
        public void J1_OpenWorkspace_WithoutModeratorRight()
        {
            World.Reset();
            // bob's own "no moderator" wins over his group's grant.
            World.Execute("INSERT INTO USERS_IN_GROUP VALUES (10,'bob'); INSERT INTO SEC_MODULE_USER_GRP (USER_GROUP_ID, MODULE_ID, CAN_MODERATOR) VALUES (10,18,1);");
            // The user's own setting outranks the moderator right of a group the user belongs to,
            // so the window must open without a Moderator tab.
            Open("bob", (m, d) =>
            {
                Assert.StartsWith("bob - ", F<ToolStripLabel>(m, "tslLoginInfo").Text);
                XtraTabControl tabs = F<XtraTabControl>(m, "xtbcMain");
                // Tab pages are read by name, in their order. Only Home and Dashboard may be
                // present, and a Moderator page here would fail the test.
                Assert.Equal(new[] { "xtpHome", "xtpDashBoard" }, Enumerable.Range(0, tabs.TabPages.Count).Select(i => tabs.TabPages[i].Name));
                Assert.Equal("xtpHome", F<string>(m, "sSelectedTabName"));
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void J2_Home_CountsArchiveAndCategories()
        {
            World.Reset();
            // Adds post 4 in category 2, the same post J7 later focuses by category, so Home, the
            // archive and the category counts include it.
            World.Execute("INSERT INTO BLOG_POST_DETAILS VALUES (4,'carol','2026-11-06 10:00',0,'Fresh','Fresh content',2,1,0,0,1);");
            Open("bob", (m, d) =>
            {
                Assert.Equal(new[] { 1, 3, 4 }, Sorted(m, "gdcHome"));
                Assert.Equal("Public Posts (2)", Text(m, "llblPublicPost"));
                Assert.Equal("Post for me (1)", Text(m, "llblPostforMe"));
                Assert.Equal("My Posts (2)", Text(m, "llblMyPosts"));
                Assert.Equal("Invitations (0)", Text(m, "llblInvitations"));
                Assert.Equal(new[] { 1, 3, 4 }, Sorted(m, "gdcArchive"));
                TreeList tl = F<TreeList>(m, "xtlDiscussionGroupCount");
                // Each category label carries its count in parentheses. Tech is a child of
                // General, and General is the only root node.
                Assert.Equal("General (2)", tl.Nodes[0]["GROUP_NAME_DESCR"]);
                Assert.Equal("Tech (1)", tl.Nodes[0].Nodes[0]["GROUP_NAME_DESCR"]);
                Assert.Equal(1, tl.Nodes.Count);
            });
        }

        [Fact]
        public void J3_DashboardLists_AndFavourites()
        {
            World.Reset();
            // Adds settings rows for posts 1, 3 and 2. Favourites later lists only 1 and 3, so a
            // settings row alone does not put a post there.
            World.Execute("INSERT INTO BLOG_USER_POST_SETTINGS VALUES ('bob',1,1,0), ('bob',3,1,0), ('bob',2,1,0);");
            Open("bob", (m, d) =>
            {
                // Ui.Click runs the named handler. The link also moves the Dashboard to its Posts
                // to User page, which the recorded tab name shows.
                Ui.Click(m, "llblPostforMe_LinkClicked");
                Assert.Equal("xtpPostsToUser", F<string>(m, "sSelectedTabName"));
                Assert.Equal(new[] { 3 }, Ids(m, "gdcDashboard"));
                Ui.Click(m, "llblMyPosts_LinkClicked");
                // Ids is not sorted here, so the order in which My Posts lists the posts (2 before
                // 1) is checked as well.
                Assert.Equal(new[] { 2, 1 }, Ids(m, "gdcDashboard"));
                Ui.Click(m, "llblPublicPost_LinkClicked");
                Assert.Equal(new[] { 1 }, Ids(m, "gdcDashboard"));
                Assert.Equal(new[] { 1, 3 }, Sorted(m, "gdcFavorites"));
                Assert.Empty(d.Seen);
            });
            // Without the blog rights, My Posts offers no new, edit or delete.
            Open("carol", (m, d) =>
            {
                Ui.Click(m, "llblMyPosts_LinkClicked");
                // All three blog commands must be disabled for a user without the blog rights.
                Assert.Equal(new[] { false, false, false }, new[] { "nbiNewPost", "nbiEditPost", "nbiDeletePost" }.Select(n => F<NavBarItem>(m, n).Enabled));
            });
        }

        [Fact]
        public void J4_Search_FiltersByContentPrefix()
        {
            World.Reset();
            Open("bob", (m, d) =>
            {
                // Setting the text filters at once with no button press; the prefix "fir" keeps
                // only post 1, and the empty text shows both posts again.
                F<TextBox>(m, "txtSearch").Text = "fir";
                Assert.Equal(new[] { 1 }, Ids(m, "gdcHome"));
                F<TextBox>(m, "txtSearch").Text = "";
                Assert.Equal(new[] { 1, 3 }, Sorted(m, "gdcHome"));
            });
            // On the first visit to Dashboard, to Moderator and back to its Manage Post, search filters the list shown.
            Open("admin", (m, d) =>
            {
                // Each tuple gives a tab control, a page and the grid that page fills. The page
                // with no post list has a null grid and is skipped after it is selected.
                foreach (var s in new[] { ("xtbcMain", "xtpDashBoard", "gdcDashboard"), ("xtbcMain", "xtpModerator", "gdcManagePosts"),
                    ("xtbcModeratorSub", "xtpManageDG", null), ("xtbcModeratorSub", "xtpManagePost", "gdcManagePosts") })
                {
                    Tab(m, s.Item1, s.Item2);
                    if (s.Item3 == null) continue;
                    // No post content starts with "x", so an empty grid shows the search reached
                    // the list of the page just opened.
                    F<TextBox>(m, "txtSearch").Text = "x";
                    Assert.Empty(Ids(m, s.Item3));
                    F<TextBox>(m, "txtSearch").Text = "";
                }
            });
        }

        [Fact]
        public void J5_Sort_ByComboAndMenu()
        {
            World.Reset();
            World.Execute("INSERT INTO BLOG_POST_COMMENTS VALUES (10,1,'carol','2026-11-05 10:00','Nice','I agree');");
            Open("bob", (m, d) =>
            {
                // On opening, Home lists post 3 before post 1. Index 4 of the sort combo turns
                // this into 1 then 3, and the Posted On menu item gives 3 then 1 again.
                Assert.Equal(new[] { 3, 1 }, Ids(m, "gdcHome"));
                F<ComboBox>(m, "cboSortBy").SelectedIndex = 4;
                Assert.Equal(new[] { 1, 3 }, Ids(m, "gdcHome"));
                Ui.Click(m, "tsmPostedOn_Click");
                Assert.Equal(new[] { 3, 1 }, Ids(m, "gdcHome"));
                Assert.Empty(d.Seen);
            });
            // Written between sessions, so the second window loads post 4 from the start.
            World.Execute("INSERT INTO BLOG_POST_DETAILS VALUES (4,'carol','2026-11-06 10:00',0,'Fresh','Fresh content',1,1,0,0,1);");
            Open("bob", (m, d) =>
            {
                Tab(m, "xtbcMain", "xtpDashBoard");
                // The Dashboard's public list starts with 4 before 1, and the same combo index
                // reverses it.
                Assert.Equal(new[] { 4, 1 }, Ids(m, "gdcDashboard"));
                F<ComboBox>(m, "cboSortBy").SelectedIndex = 4;
                Assert.Equal(new[] { 1, 4 }, Ids(m, "gdcDashboard"));
            });
        }

        [Fact]
        public void J6_Refresh_ReloadsTheList()
        {
            World.Reset();
            Open("bob", (m, d) =>
            {
                Tab(m, "xtbcMain", "xtpDashBoard");
                // The row is written after the window has loaded its lists, so post 4 appears only
                // once Refresh reloads them.
                World.Execute("INSERT INTO BLOG_POST_DETAILS VALUES (4,'carol','2026-11-06 10:00',0,'Fresh','Fresh content',2,1,0,0,1);");
                Ui.Click(m, "tsmRefresh_Click");
                Assert.Equal(new[] { 1, 4 }, Ids(m, "gdcDashboard"));
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void J7_JumpToCategory_FocusesItsFirstPost()
        {
            World.Reset();
            World.Execute("INSERT INTO BLOG_POST_DETAILS VALUES (4,'carol','2026-11-06 10:00',0,'Fresh','Fresh content',2,1,0,0,1);");
            Open("bob", (m, d) =>
            {
                Category(m, 2);
                // Category 2 is focused first, and the double-click handler jumps to that
                // category's first post in the Home grid.
                Ui.Click(m, "xtlDiscussionGroupCount_DoubleClick");
                ColumnView v = View(m, "gdcHome");
                Assert.Equal(4, Convert.ToInt32(v.GetDataRow(v.FocusedRowHandle)["POST_ID"]));
            });
            // The same on the first visit to Dashboard, to Moderator and back to its Manage Post.
            World.Execute("INSERT INTO BLOG_POST_DETAILS VALUES (5,'carol','2026-11-07 10:00',0,'Later','Waits',2,1,0,0,0);");
            // Each tuple holds the login, a space-separated path of control/page pairs to click
            // through, the grid, the post focused beforehand and the post the jump must focus.
            foreach (var s in new[] { ("bob", "xtbcMain/xtpDashBoard", "gdcDashboard", 1, 4), ("admin", "xtbcMain/xtpModerator", "gdcManagePosts", 2, 5),
                ("admin", "xtbcMain/xtpModerator xtbcModeratorSub/xtpManageDG xtbcModeratorSub/xtpManagePost", "gdcManagePosts", 2, 5) })
                Open(s.Item1, (m, d) =>
                {
                    // Splits the path on spaces and then on "/", and selects each page in turn, so
                    // the third case reaches Manage Post after a visit to Manage DG.
                    foreach (string[] p in s.Item2.Split(' ').Select(x => x.Split('/'))) Tab(m, p[0], p[1]);
                    // Another post is focused first, so the check proves the focus moved.
                    Focus(m, s.Item3, s.Item4);
                    Category(m, 2);
                    Ui.Click(m, "xtlDiscussionGroupCount_DoubleClick");
                    ColumnView v = View(m, s.Item3);
                    Assert.Equal(s.Item5, Convert.ToInt32(v.GetDataRow(v.FocusedRowHandle)["POST_ID"]));
                });
        }

        [Fact]
        public void J8_RatingBreakdown_PopupListsCriteria()
        {
            World.Reset();
            // Two ratings of post 1 by one user: criterion 1 with value 4 and criterion 2 with
            // value 3.
            World.Execute("INSERT INTO BLOG_POST_RATING VALUES (1,1,1,4,'carol'),(1,1,2,3,'carol');");
            Open("bob", (m, d) =>
            {
                Focus(m, "gdcHome", 1);
                CancelEventArgs e = new CancelEventArgs();
                // The handler is called directly with a fresh CancelEventArgs. It leaves Cancel
                // false and fills gdcRating with each criterion's sum.
                Ui.Call(m, "ripcRating_QueryPopUp", m, e);
                Assert.False(e.Cancel);
                DataView r = (DataView)F<GridControl>(m, "gdcRating").DataSource;
                Assert.Equal(new[] { "Clarity 4", "Depth 3" }, r.Cast<DataRowView>().Select(x => x["CRITERIA_NAME"] + " " + x["RATING_SUM"]).OrderBy(x => x));
                Focus(m, "gdcHome", 3);
                // The same arguments are passed again with Cancel still false. Post 3 has no
                // ratings, so only the handler can have set Cancel to true.
                Ui.Call(m, "ripcRating_QueryPopUp", m, e);
                Assert.True(e.Cancel);
            });
        }

        [Fact]
        public void J9_OpenPost_FromHomeAndFavourites()
        {
            World.Reset();
            // Makes post 1 a favourite of the login "bob", so it is listed in the Favourites grid.
            World.Execute("INSERT INTO BLOG_USER_POST_SETTINGS VALUES ('bob',1,1,0);");
            Open("bob", (m, d) =>
            {
                Focus(m, "gdcHome", 3);
                Ui.Click(m, "rihlPostContentHome_Click");
                // The content link opens the post page, which the window keeps in its oFPD field,
                // and that page's title label shows the post.
                Assert.Equal("Private note", F<Label>(F<frmPostDetails>(m, "oFPD"), "lblPostTitle").Text);
                Tab(m, "xtbcMain", "xtpDashBoard");
                // Focusing the content column makes the double-click open the post, not the
                // author.
                Focus(m, "gdcFavorites", 1, "POST_CONTENT");
                Ui.Click(m, "gdvFavorites_DoubleClick");
                Assert.Equal("Hello", F<Label>(F<frmPostDetails>(m, "oFPD"), "lblPostTitle").Text);
            });
        }

        [Fact]
        public void J10_UserProfile_OpensForTheAuthor()
        {
            World.Reset();
            Open("bob", (m, d) =>
            {
                string sShown = null;
                // d.On registers a callback that runs when a frmBasicDetails dialog is shown, and
                // the callback records the dialog's caption.
                d.On<Utilities.frmBasicDetails>(f => sShown = f.Text);
                // With the author-name column focused, the double-click opens the author's
                // profile, whose caption is the author's display name.
                Focus(m, "gdcHome", 3, "USER_NAME");
                Ui.Click(m, "bgvHome_DoubleClick");
                Assert.Equal("Administrator", sShown);
            });
        }

        /// <summary>
        /// Lists the pending requests (status 0) made by the login "carol", oldest first, each
        /// reduced to object, object type, request type and the user asked.
        /// </summary>
        private const string MyRequests = "SELECT OBJECT_ID, OBJECT_TYPE, REQUEST_TYPE, REQUESTED_TO FROM BLOG_REQUEST_DETAILS WHERE REQUESTED_BY='carol' AND REQUEST_STATUS=0 ORDER BY REQUEST_ID";

        private static string[] Requests()
        {
            // Joins each row's values with "/", giving for example "1/0/0/bob" for a subscription
            // to post 1 asked of bob.
            return World.Rows(MyRequests).Rows.Cast<DataRow>().Select(r => string.Join("/", r.ItemArray)).ToArray();
        }

        [Fact]
        public void J11_Subscribe_AsksTheAuthor()
        {
            World.Reset();
            // A pending membership request for category 1 must not hide a subscription to post 1.
            World.Execute("INSERT INTO BLOG_REQUEST_DETAILS VALUES (20,1,1,'carol','2026-11-05 11:00','admin',1,0,'');");
            Open("carol", (m, d) =>
            {
                Focus(m, "gdcHome", 1);
                // Subscribing adds a request for post 1 (object type 0) asked of its author. The
                // older category request (object type 1) with the same object id stays, and
                // exactly one message is shown.
                Ui.Click(m, "rihlSubscribe_Click");
                Assert.Equal(new[] { "M_3658" }, d.Seen);
                Assert.Equal(new[] { "1/1/1/admin", "1/0/0/bob" }, Requests());
            });
        }

        [Fact]
        public void J11_Subscribe_AgainWhilePending_IsRefused()
        {
            World.Reset();
            World.Execute("INSERT INTO BLOG_REQUEST_DETAILS VALUES (20,1,0,'carol','2026-11-05 11:00','bob',0,0,'');");
            Open("carol", (m, d) =>
            {
                Focus(m, "gdcHome", 1);
                Ui.Click(m, "rihlSubscribe_Click");
                // The refusal names the post's title, and the request list still holds only the
                // one pending row.
                Assert.True(d.Showed("You have already subscribed to the post 'Hello'. But the concerned user have not responded yet."));
                Assert.Equal(new[] { "1/0/0/bob" }, Requests());
                // Once accepted, asking again adds no second request.
                World.Execute("UPDATE BLOG_REQUEST_DETAILS SET REQUEST_STATUS=1;");
                Ui.Click(m, "rihlSubscribe_Click");
                // The request is accepted now, not pending, yet asking again still leaves a single
                // request in the table.
                Assert.Equal(1L, World.Value("SELECT COUNT(*) FROM BLOG_REQUEST_DETAILS"));
            });
        }

        [Fact]
        public void J12_MembershipRequest_AsksTheModerator()
        {
            World.Reset();
            // A post in category 2 makes the Tech category visible to the login "carol".
            World.Execute("INSERT INTO BLOG_POST_DETAILS VALUES (4,'bob','2026-11-06 10:00',0,'Fresh','Fresh content',2,1,0,0,1);");
            Open("carol", (m, d) =>
            {
                Category(m, 2);
                // The third argument names the control passed to the handler as its sender.
                Ui.Click(m, "llblAddToDG_LinkClicked", "llblAddToDG");
                Assert.Equal(new[] { "M_1993Tech'" }, d.Seen);
                // The membership request names category 2 (object type 1) and goes to the
                // moderator admin.
                Assert.Equal(new[] { "2/1/1/admin" }, Requests());
            });
        }

        [Fact]
        public void J12_MembershipRequest_AlreadyMember_IsRefused()
        {
            World.Reset();
            Open("carol", (m, d) =>
            {
                Category(m, 1);
                Ui.Click(m, "llblAddToDG_LinkClicked", "llblAddToDG");
                // The refusal names the category, and no request is written.
                Assert.Equal(new[] { "You are already existing in the selected category 'General'." }, d.Seen);
                Assert.Empty(Requests());
            });
        }

        [Theory]
        [InlineData("rihlAcceptInvitation_Click", "M_3450", 1)]
        [InlineData("rihlRejectInvitation_Click", "M_3411", 2)]
        public void J13_J14_AnswerInvitation(string handler, string message, int status)
        {
            World.Reset();
            Open("carol", (m, d) =>
            {
                // The Invitations link shows the invitations list, in which post 3 is the only
                // entry.
                Ui.Click(m, "llblInvitations_LinkClicked");
                Assert.Equal(new[] { 3 }, Ids(m, "gdcDashboard"));
                Focus(m, "gdcDashboard", 3);
                Ui.Click(m, handler);
                Assert.Equal(new[] { message }, d.Seen);
                Assert.Equal(status, World.Value("SELECT POST_RCVD_STATUS FROM BLOG_POST_RECEIPIENTS WHERE POST_ID=3 AND LOGIN_NAME='carol'"));
                Assert.Empty(Ids(m, "gdcDashboard"));
            });
        }

        [Fact]
        public void J30_WindowChores()
        {
            World.Reset();
            Open("bob", (m, d) =>
            {
                // Restore leaves the window in Normal state and on top of other windows.
                Ui.Click(m, "tsbRestore_Click");
                Assert.Equal(FormWindowState.Normal, m.WindowState);
                Assert.True(m.TopMost);
                // After the resize handler runs, the close button is no longer available.
                Ui.Click(m, "frmBLOGMain_Resize");
                Assert.False(F<ToolStripButton>(m, "tsbClose").Available);
                Tab(m, "xtbcMain", "xtpDashBoard");
                // Expanding the Favourites group collapses the Discussion Groups group in the
                // navigation bar.
                F<NavBarGroup>(m, "nbgFavorites").Expanded = true;
                Assert.False(F<NavBarGroup>(m, "nbgDiscussionGroups").Expanded);
                Ui.Click(m, "tsbHelp_Click");
                Ui.Click(m, "tsbClose_Click");
                // The close button disposes the window.
                Assert.True(m.IsDisposed);
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void EveryTab_ShowsItsList()
        {
            World.Reset();
            // Adds three posts by the login "bob": post 5 sent to admin with receipt status 1,
            // post 6 an invitation to admin (status 0), and post 7 with 0 in its last column. It
            // also adds a membership request (20) and a deletion request (21) whose long note
            // tests wrapping in the request grid.
            World.Execute(@"INSERT INTO BLOG_POST_DETAILS VALUES
  (5,'bob','2026-11-05 10:00',1,'To admin','Sent to admin',1,1,0,0,1),
  (6,'bob','2026-11-06 10:00',1,'Invite','Invites admin',1,1,0,0,1),
  (7,'bob','2026-11-07 10:00',1,'Group pending','Waits too',1,1,0,0,0);
INSERT INTO BLOG_POST_RECEIPIENTS VALUES (5,'admin',1,0), (6,'admin',0,1);
INSERT INTO BLOG_REQUEST_DETAILS VALUES (20,2,1,'carol','2026-11-05 11:00','admin',1,0,''),
  (21,1,0,'bob','2026-11-05 12:00','admin',2,0,'Remove it, please: it went out twice, and this copy still has last year''s figures in it, which the finance team asked us not to show outside the office');");
            // Each tab in the order a user clicks them, with the grid it fills and the ids that grid shows.
            (string control, string page, string grid, string field, int[] ids)[] steps =
            {
                ("xtbcMain", "xtpDashBoard", "gdcDashboard", "POST_ID", new[] { 1 }),
                ("xtbcDashboardSub", "xtpPostsToUser", "gdcDashboard", "POST_ID", new[] { 5 }),
                ("xtbcDashboardSub", "xtpMyPost", "gdcDashboard", "POST_ID", new[] { 3 }),
                ("xtbcDashboardSub", "xtpInvitations", "gdcDashboard", "POST_ID", new[] { 6 }),
                ("xtbcDashboardSub", "xtpPublicPosts", "gdcDashboard", "POST_ID", new[] { 1 }),
                ("xtbcMain", "xtpModerator", "gdcManagePosts", "POST_ID", new[] { 2 }),
                ("xtbcManagePostSub", "xtpModeratorGroupPost", "gdcManagePosts", "POST_ID", new[] { 7 }),
                ("xtbcManagePostSub", "xtpModeratorPublicPost", "gdcManagePosts", "POST_ID", new[] { 2 }),
                ("xtbcModeratorSub", "xtpManageDG", null, null, null),
                ("xtbcModeratorSub", "xtpHandleRequests", "gdcRequests", "REQUEST_ID", new[] { 20 }),
                ("xtbcHandeReqSub", "xtpDeletionReq", "gdcRequests", "REQUEST_ID", new[] { 21 }),
                ("xtbcHandeReqSub", "xtpMembershipReq", "gdcRequests", "REQUEST_ID", new[] { 20 }),
                ("xtbcModeratorSub", "xtpManagePost", "gdcManagePosts", "POST_ID", new[] { 2 }),
                ("xtbcMain", "xtpHome", "gdcHome", "POST_ID", new[] { 1, 3, 5, 6 }),
            };
            // The steps run in one session, so each page is reached from the one before, as a user
            // would click.
            Open("admin", (m, d) =>
            {
                foreach (var s in steps)
                {
                    Tab(m, s.control, s.page);
                    // Request pages list REQUEST_ID values and post pages list POST_ID values,
                    // compared ascending.
                    if (s.grid != null) Assert.Equal(s.ids, Sorted(m, s.grid, s.field));
                    else Assert.Equal("General (6)", F<TreeList>(m, "xtlDiscussionGroup").Nodes[0]["GROUP_NAME"]);
                    // Runs after each grid is filled, so each page's own layout is measured.
                    if (s.grid != null) Assert.Empty(Cut(m, s.grid));     // each banded line shows all its texts whole
                }
                // Moving through every tab must show no message at all.
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void EveryFormWithResources_GetsThem()
        {
            World.Reset();
            // Ui.Sta runs the body on a thread that can host Windows Forms; the forms are built
            // here without a main window.
            Ui.Sta(() =>
            {
                // The forms receive one shared Tools object for admin by reference.
                Shared.Tools t = TestDb.Tools("admin");
                Func<Form>[] forms =
                {
                    () => new frmBLOGFunctionalSecurity(ref t),
                    () => new frmBlogDiscussionGroupEntry(ref t, 1, "General"),
                    () => new frmBlogDiscussionGroupList(ref t),
                    () => new frmBlogRatigCriteriaGroupList(ref t),
                    () => new frmBlogRatingCriteriaEntry(ref t),
                    () => new frmBlogRatingCriteriaList(ref t),
                    () => new frmPostCreation(ref t),
                    () => new frmPostDetails(ref t, 1, 0),
                    () => new frmPostRating(ref t, 1, 1),
                    () => new frmSelectDiscussionGroupLevel(ref t),
                    () => new frmSelectPost(ref t, 1),
                    () => new frmSelectRatingCriteria(ref t, null),
                    () => new frmSelectRatingCriteriaAndGroup(ref t),
                };
                // Each form is built by its factory and disposed after its checks. A failing
                // caption check reports the form's type name.
                foreach (Func<Form> make in forms)
                    using (Form f = make())
                    {
                        // Reads the form type's own resources, so caption and client size are
                        // compared with the values stored for it.
                        ComponentResourceManager r = new ComponentResourceManager(f.GetType());
                        Assert.False(string.IsNullOrEmpty(f.Text), f.GetType().Name);
                        Assert.Equal(r.GetString("$this.Text"), f.Text);
                        Assert.Equal((Size)r.GetObject("$this.ClientSize"), f.ClientSize);
                    }
            });
        }
    }
}
