using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace MeltaVo.Tests
{
    /// <summary>J26-J29 and J44-J55: categories, rating criteria, criteria groups and blog rights.</summary>
    [Collection("db")]
    public class CategoryTests
    {
        private static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        /// <summary>Opens the main window as login on Moderator > Manage DG, then runs the body.</summary>
        private static void ManageDG(string login, Action<frmBLOGMain, TreeList, Dialogs> body)
        {
            Screen(login, t => new frmBLOGMain(ref t), (m, d) =>
            {
                // The outer tab goes to Moderator before its sub tab goes to Manage DG, whose tree
                // the body then gets.
                F<DevExpress.XtraTab.XtraTabControl>(m, "xtbcMain").SelectedTabPage = F<DevExpress.XtraTab.XtraTabPage>(m, "xtpModerator");
                F<DevExpress.XtraTab.XtraTabControl>(m, "xtbcModeratorSub").SelectedTabPage = F<DevExpress.XtraTab.XtraTabPage>(m, "xtpManageDG");
                body(m, F<TreeList>(m, "xtlDiscussionGroup"), d);
            });
        }

        /// <summary>Opens a screen as Program.cs opens it (shown, so its Load runs), then runs the body.</summary>
        private static void Screen<TForm>(string login, Func<Shared.Tools, TForm> make, Action<TForm, Dialogs> body) where TForm : Form
        {
            Ui.Sta(() =>
            {
                Shared.Tools t = TestDb.Tools(login);
                using (Dialogs d = new Dialogs())
                using (TForm f = make(t))
                {
                    // DoEvents runs the messages queued by showing the form, so that work is done
                    // before the body reads the form.
                    f.Show();
                    Application.DoEvents();
                    body(f, d);
                }
            });
        }

        /// <summary>The tree's nodes, depth first, as the field's values.</summary>
        private static string[] Shown(TreeList tl, string field)
        {
            // A null or DBNull value reads as an empty string.
            return Walk(Kids(tl.Nodes)).Select(n => Convert.ToString(n[field])).ToArray();
        }

        /// <summary>
        /// Depth first, with each node ahead of its children: General, then Tech.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<TreeListNode> Walk(System.Collections.Generic.IEnumerable<TreeListNode> nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (TreeListNode c in Walk(Kids(n.Nodes))) yield return c;
            }
        }

        internal static System.Collections.Generic.IEnumerable<TreeListNode> Kids(TreeListNodes ns)
        {
            // TreeListNodes is read by index to give a typed sequence that LINQ can walk.
            return Enumerable.Range(0, ns.Count).Select(i => ns[i]);
        }

        private static void Focus(TreeList tl, string field, string value)
        {
            // First throws when no node has the value, so the test fails at the focus step rather
            // than at an assert.
            tl.FocusedNode = Walk(Kids(tl.Nodes)).First(n => Convert.ToString(n[field]) == value);
        }

        /// <summary>Types the text in the screen's look-for box and clicks its search button.</summary>
        private static void Search(Form f, string combo, string button, string text)
        {
            // Only the text is set here. The search uses it when the button's handler runs.
            F<ToolStripComboBox>(f, combo).Text = text;
            Ui.Click(f, button + "_Click", button);
        }

        /// <summary>Ticks the picker's rows with these criterion names, as its check cells do.</summary>
        private static void Tick(DataTable dt, params string[] names)
        {
            // Only the data changes and no check-cell event runs. Names that are not in the table
            // are skipped without error.
            foreach (DataRow r in dt.Rows) if (names.Contains(r["CRITERIA_NAME"].ToString())) r["ICHK"] = 1;
        }

        [Fact]
        public void J26_ListMyCategories()
        {
            World.Reset();
            // Category 3 is bob's, so admin's tree leaves it out: one root, General, with Tech
            // beneath it. Columns: id, name, login, parent (-1 at the root), and the path of names
            // joined by -->.
            World.Execute("INSERT INTO BLOG_DISCUSSION_GROUP VALUES (3,'Other','bob',-1,'Other');");
            ManageDG("admin", (m, tl, d) =>
            {
                Assert.Equal(new[] { "General (3)", "Tech (0)" }, Shown(tl, "GROUP_NAME"));
                Assert.Equal(1, tl.Nodes.Count);
            });
        }

        [Fact]
        public void J27_CreateCategoryUnderTheSelectedOne()
        {
            World.Reset();
            // Style, criterion 3, is in no criteria group; see its -1 row below.
            World.Execute("INSERT INTO BLOG_RATING_CRITERIAS VALUES (3,'Style');");
            ManageDG("admin", (m, tl, d) =>
            {
                Focus(tl, "GROUP_ID", "2");
                // OK with no name is refused with M_2502 and saves nothing, so the count stays at
                // the two categories.
                d.On<frmBlogDiscussionGroupEntry>(f => Ui.Click(f, "btnOK_Click"));
                Ui.Click(m, "nbiCreateDG_LinkClicked", "nbiCreateDG");
                Assert.True(d.Showed("M_2502"));
                Assert.Equal(2L, World.Value("SELECT COUNT(*) FROM BLOG_DISCUSSION_GROUP"));
                // Tech is focused again before the second try. The saved row takes it (2) as its
                // parent.
                Focus(tl, "GROUP_ID", "2");

                d.On<frmBlogDiscussionGroupEntry>(f =>
                {
                    // Registered before btnAddCriteria is clicked, so it answers the picker that
                    // this button opens.
                    d.On<frmSelectRatingCriteriaAndGroup>(p =>
                    {
                        Tick(F<DataSet>(p, "oDsCriteria").Tables[0], "Depth", "Style");
                        Ui.Click(p, "tsmbtnSelect_Click");
                    });
                    F<TextBox>(f, "txtGroupName").Text = "Linux";
                    Ui.Click(f, "btnAddCriteria_Click");
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(m, "nbiCreateDG_LinkClicked", "nbiCreateDG");
                Assert.True(d.Showed("M_516"));
                // New id 101. The path is the parent's path plus the new name: General-->Tech,
                // then -->Linux.
                Assert.Equal("101,Linux,admin,2,General-->Tech-->Linux", World.RowsText("SELECT * FROM BLOG_DISCUSSION_GROUP WHERE GROUP_ID=101"));
                // One row per criterion: GROUP_ID, then 1 for Depth (which criteria group 1 holds)
                // or -1 for Style (which no group holds), then the criterion id.
                Assert.Equal("101,1,2;101,-1,3", World.RowsText("SELECT * FROM BLOG_DISCUSSION_GROUP_RATING_DTLS WHERE GROUP_ID=101 ORDER BY 3"));
                Assert.Contains("Linux (0)", Shown(tl, "GROUP_NAME"));
            });
        }

        [Fact]
        public void J28_EditCategoryFromTheList()
        {
            World.Reset();
            // A second root, News, with its own General and Sub below it: the same names in
            // another branch.
            World.Execute("INSERT INTO BLOG_DISCUSSION_GROUP VALUES (3,'News','admin',-1,'News'), (4,'General','admin',3,'News-->General'),"
                + " (5,'Sub','admin',4,'News-->General-->Sub'); INSERT INTO BLOG_RATING_CRITERIAS VALUES (3,'Style');" + FormGroup);
            Screen("admin", t => new frmBlogDiscussionGroupList(ref t), (l, d) =>
            {
                TreeList tl = F<TreeList>(l, "xtlBlogDG");
                Focus(tl, "GROUP_ID", "1");
                d.On<frmBlogDiscussionGroupEntry>(f =>
                {
                    // News is already the name of another root, so this OK gives M_1809, asserted
                    // below.
                    F<TextBox>(f, "txtGroupName").Text = "News";
                    Ui.Click(f, "btnOK_Click");
                    Ui.Click(f, "btnAddCriteria_Click");
                    d.On<frmSelectRatingCriteriaAndGroup>(p =>
                    {
                        Tick(F<DataSet>(p, "oDsCriteria").Tables[0], "Style");
                        Ui.Click(p, "tsmbtnSelect_Click");
                    });
                    Ui.Click(f, "btnAddCriteria_Click");
                    // World is free, so this OK saves with M_517.
                    F<TextBox>(f, "txtGroupName").Text = "World";
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(l, "btnProperties_Click", "btnProperties");
                Assert.True(d.Showed("M_1809"));
                Assert.True(d.Showed("M_517"));
                // Renaming 1 rewrites the path of its child Tech to World-->Tech. The News branch,
                // with its own General, keeps its paths.
                Assert.Equal("1,World,admin,-1,World;2,Tech,admin,1,World-->Tech;3,News,admin,-1,News;4,General,admin,3,News-->General;5,Sub,admin,4,News-->General-->Sub",
                    World.RowsText("SELECT * FROM BLOG_DISCUSSION_GROUP ORDER BY GROUP_ID"));
                Assert.Equal("1,bob;1,carol", World.RowsText("SELECT * FROM BLOG_DISCUSSION_GROUP_USERS ORDER BY LOGIN_NAME"));
                // Style, ticked in the picker, is added with -1; Clarity and Depth keep 1.
                Assert.Equal("1,1,1;1,1,2;1,-1,3", World.RowsText("SELECT * FROM BLOG_DISCUSSION_GROUP_RATING_DTLS ORDER BY 3,2"));
                Assert.Contains("World", Shown(tl, "GROUP_NAME"));
            });
        }

        [Fact]
        public void J29_DeleteCategoryWithoutChildren()
        {
            World.Reset();
            World.Execute("INSERT INTO BLOG_DISCUSSION_GROUP VALUES (3,'Other','admin',-1,'Other'), (4,'Sub','bob',3,'Other-->Sub');");
            ManageDG("admin", (m, tl, d) =>
            {
                // General still has Tech below it, so the delete is refused with M_3363 and
                // nothing is removed.
                Focus(tl, "GROUP_ID", "1");
                Ui.Click(m, "nbiDeleteDG_LinkClicked", "nbiDeleteDG");
                Assert.True(d.Showed("M_3363"));
                // So does one whose subcategory another user moderates.
                Focus(tl, "GROUP_ID", "3");
                Ui.Click(m, "nbiDeleteDG_LinkClicked", "nbiDeleteDG");
                Assert.Equal(new[] { "M_3363", "M_3363" }, d.Seen);
                // A category with a post stays, members and all.
                World.Execute("INSERT INTO BLOG_DISCUSSION_GROUP_USERS VALUES (2,'carol'); INSERT INTO BLOG_POST_DETAILS (POST_ID, DISCUSSION_GROUP_ID) VALUES (4,2);");
                Focus(tl, "GROUP_ID", "2");
                Ui.Click(m, "nbiDeleteDG_LinkClicked", "nbiDeleteDG");
                Assert.True(d.Showed("M_3364"));
                Assert.Equal("carol", World.RowsText("SELECT LOGIN_NAME FROM BLOG_DISCUSSION_GROUP_USERS WHERE GROUP_ID=2"));
                World.Execute("DELETE FROM BLOG_POST_DETAILS WHERE POST_ID=4;");
                // No refocus: category 2 is still focused after the refused delete. With the post
                // gone, it is removed, with M_356 and M_3210.
                Ui.Click(m, "nbiDeleteDG_LinkClicked", "nbiDeleteDG");
                Assert.True(d.Showed("M_356"));
                Assert.True(d.Showed("M_3210"));
                // Only Tech (2) is gone. Other (3) and its Sub (4) stay.
                Assert.Equal("1;3;4", World.RowsText("SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP ORDER BY 1"));
                // Sub is bob's, so it is not listed under Other.
                Assert.Equal(new[] { "General (3)", "Other (0)" }, Shown(tl, "GROUP_NAME"));
            });
        }

        [Fact]
        public void J44_BrowseAndSearchCategories()
        {
            World.Reset();
            Screen("admin", t => new frmBlogDiscussionGroupList(ref t), (l, d) =>
            {
                TreeList tl = F<TreeList>(l, "xtlBlogDG");
                Assert.Equal(new[] { "General", "Tech" }, Shown(tl, "GROUP_NAME"));
                // Matching is case-blind: te finds Tech but not General, and Tech is listed
                // without General above it.
                Search(l, "tsbCmbLookFor", "btnSearch", "te");
                Assert.Equal(new[] { "Tech" }, Shown(tl, "GROUP_NAME"));
                // The search text is stored under the module name BLOG_DISCUSSION_GROUP.
                Assert.Equal("te", World.Value("SELECT SEARCH_TEXT FROM SEARCH_HISTORY WHERE MODULE_NAME='BLOG_DISCUSSION_GROUP'"));
                Ui.Click(l, "tsbClear_Click", "tsbClear");
                Assert.Equal(new[] { "General", "Tech" }, Shown(tl, "GROUP_NAME"));
                Assert.Empty(d.Seen);
                // A subgroup that the search hides still keeps its parent.
                Search(l, "tsbCmbLookFor", "btnSearch", "ge");
                Focus(tl, "GROUP_ID", "1");
                Ui.Click(l, "btnRemove_Click", "btnRemove");
                Assert.Equal(new[] { "M_3363" }, d.Seen);
                Assert.Equal("1;2", World.RowsText("SELECT GROUP_ID FROM BLOG_DISCUSSION_GROUP ORDER BY 1"));
            });
        }

        [Fact]
        public void J45_BrowseAndSearchCriteria()
        {
            World.Reset();
            Screen("admin", t => new frmBlogRatingCriteriaList(ref t), (l, d) =>
            {
                TreeList tl = F<TreeList>(l, "xtlBlogDG");
                Assert.Equal(new[] { "Clarity", "Depth" }, Shown(tl, "CRITERIA_NAME"));
                // Case-blind as well: de matches Depth only.
                Search(l, "tsbCmbLookFor", "btnSearch", "de");
                Assert.Equal(new[] { "Depth" }, Shown(tl, "CRITERIA_NAME"));
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void J46_AddCriterion()
        {
            World.Reset();
            Screen("admin", t => new frmBlogRatingCriteriaList(ref t), (l, d) =>
            {
                d.On<frmBlogRatingCriteriaEntry>(f =>
                {
                    Ui.Click(f, "btnOK_Click");
                    F<TextBox>(f, "txtCriteriaName").Text = "Style";
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(l, "btnAdd_Click", "btnAdd");
                // Seen lists dialogs in the order they were shown: the entry form, the empty-name
                // refusal, then the save message.
                Assert.Equal(new[] { "frmBlogRatingCriteriaEntry", "M_2405", "M_638" }, d.Seen);
                // Only one row beyond the two seeded criteria: id 101, stamped with the login.
                Assert.Equal("101,Style,admin", World.RowsText("SELECT CRITERIA_ID,CRITERIA_NAME,LAST_EDITED_BY FROM BLOG_RATING_CRITERIAS WHERE CRITERIA_ID>2"));
                Assert.Equal(new[] { "Clarity", "Depth", "Style" }, Shown(F<TreeList>(l, "xtlBlogDG"), "CRITERIA_NAME"));
            });
        }

        [Fact]
        public void J47_RenameCriterion()
        {
            World.Reset();
            Screen("admin", t => new frmBlogRatingCriteriaList(ref t), (l, d) =>
            {
                Focus(F<TreeList>(l, "xtlBlogDG"), "CRITERIA_NAME", "Depth");
                string sShown = null;
                d.On<frmBlogRatingCriteriaEntry>(f =>
                {
                    // The entry opens with the focused criterion's current name.
                    sShown = F<TextBox>(f, "txtCriteriaName").Text;
                    F<TextBox>(f, "txtCriteriaName").Text = "Insight";
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(l, "btnProperties_Click", "btnProperties");
                Assert.Equal("Depth", sShown);
                Assert.True(d.Showed("M_639"));
                // Clarity, never edited, has an empty LAST_EDITED_BY. The rename stamps admin.
                Assert.Equal("1,Clarity,;2,Insight,admin", World.RowsText("SELECT CRITERIA_ID,CRITERIA_NAME,LAST_EDITED_BY FROM BLOG_RATING_CRITERIAS ORDER BY 1"));
            });
        }

        [Fact]
        public void J48_DeleteCriterion()
        {
            World.Reset();
            World.Execute("INSERT INTO BLOG_RATING_CRITERIAS (CRITERIA_ID, CRITERIA_NAME) VALUES (3,'Style');");
            Screen("admin", t => new frmBlogRatingCriteriaList(ref t), (l, d) =>
            {
                TreeList tl = F<TreeList>(l, "xtlBlogDG");
                Focus(tl, "CRITERIA_NAME", "Style");
                Ui.Click(l, "btnRemove_Click", "btnRemove");
                // Style is in no criteria group, and deleting it shows only M_316.
                Assert.Equal(new[] { "M_316" }, d.Seen);
                Assert.Equal("1;2", World.RowsText("SELECT CRITERIA_ID FROM BLOG_RATING_CRITERIAS ORDER BY 1"));
                Assert.Equal(new[] { "Clarity", "Depth" }, Shown(tl, "CRITERIA_NAME"));
            });
        }

        /// <summary>Criteria group 7 Form (criterion Depth) besides 1 Quality, so tree keys differ from group ids.</summary>
        private const string FormGroup = "INSERT INTO BLOG_RATING_CRITERIA_GROUPS VALUES (7,'Form'); INSERT INTO BLOG_CRITERIA_GROUP_LINKING VALUES (7,2);";

        [Fact]
        public void J49_BrowseAndSearchCriteriaGroups()
        {
            World.Reset();
            // Group 5 Voice, with no criteria: its id is the tree key that Form gets.
            World.Execute(FormGroup + "INSERT INTO BLOG_RATING_CRITERIA_GROUPS VALUES (5,'Voice');");
            Screen("admin", t => new frmBlogRatigCriteriaGroupList(ref t), (l, d) =>
            {
                TreeList tl = F<TreeList>(l, "xtlGroups");
                // Three roots: Quality, Form and Voice. Voice has no criteria and is still listed.
                Assert.Equal(3, tl.Nodes.Count);
                // Form holds Depth only. Quality's criteria are sorted before the compare, so
                // their order does not matter.
                Assert.Equal(new[] { "Form", "Depth" }, Walk(new[] { Kids(tl.Nodes).Single(n => (string)n["OBJECT_NAME"] == "Form") }).Select(n => (string)n["OBJECT_NAME"]));
                Assert.Equal(new[] { "Clarity", "Depth" }, Walk(new[] { Kids(tl.Nodes).Single(n => (string)n["OBJECT_NAME"] == "Quality") })
                    .Skip(1).Select(n => (string)n["OBJECT_NAME"]).OrderBy(s => s));
                Assert.Equal(new[] { "Criteria group / Criterion" },
                    tl.Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                // fo matches the group Form, which is listed with its criterion Depth.
                Search(l, "tsbCmbLookFor", "btnSearch", "fo");
                Assert.Equal(new[] { "Form", "Depth" }, Shown(tl, "OBJECT_NAME"));
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void J50_AddCriteriaGroup()
        {
            World.Reset();
            Screen("admin", t => new frmBlogRatigCriteriaGroupList(ref t), (l, d) =>
            {
                d.On<frmBlogRatingCriteriaGroupEntry>(f =>
                {
                    d.On<frmSelectRatingCriteria>(p =>
                    {
                        Tick(F<DataSet>(p, "oDsCriteria").Tables[0], "Clarity");
                        Ui.Click(p, "tsmbtnSelect_Click");
                    });
                    // OK before a name is typed gives M_2405. The picker opens only at
                    // btnSelectCriteria, after that.
                    Ui.Click(f, "btnOK_Click");
                    F<TextBox>(f, "txtGroupName").Text = "Tone";
                    Ui.Click(f, "btnSelectCriteria_Click");
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(l, "btnAdd_Click", "btnAdd");
                Assert.Equal(new[] { "frmBlogRatingCriteriaGroupEntry", "M_2405", "frmSelectRatingCriteria", "M_638" }, d.Seen);
                Assert.Equal("1,Quality;101,Tone", World.RowsText("SELECT * FROM BLOG_RATING_CRITERIA_GROUPS ORDER BY 1"));
                // Tone gets id 101 and one link, to Clarity (1).
                Assert.Equal("101,1", World.RowsText("SELECT * FROM BLOG_CRITERIA_GROUP_LINKING WHERE GROUP_ID=101"));
                Assert.Contains("Tone", Shown(F<TreeList>(l, "xtlGroups"), "OBJECT_NAME"));
            });
        }

        [Fact]
        public void J51_EditCriteriaGroupFromItsCriterion()
        {
            World.Reset();
            World.Execute(FormGroup);
            Screen("admin", t => new frmBlogRatigCriteriaGroupList(ref t), (l, d) =>
            {
                TreeList tl = F<TreeList>(l, "xtlGroups");
                // The focus is on Depth under Form, not on Form itself; Properties still edits the
                // group Form.
                tl.FocusedNode = Kids(tl.Nodes).Single(n => (string)n["OBJECT_NAME"] == "Form").Nodes[0];
                string sShown = null;
                d.On<frmBlogRatingCriteriaGroupEntry>(f =>
                {
                    sShown = F<TextBox>(f, "txtGroupName").Text;
                    F<TextBox>(f, "txtGroupName").Text = "Shape";
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(l, "btnProperties_Click", "btnProperties");
                Assert.Equal("Form", sShown);
                Assert.True(d.Showed("M_639"));
                Assert.Equal("1,Quality;7,Shape", World.RowsText("SELECT * FROM BLOG_RATING_CRITERIA_GROUPS ORDER BY 1"));
                // The links are unchanged: Depth stays in both groups.
                Assert.Equal("1,1;1,2;7,2", World.RowsText("SELECT * FROM BLOG_CRITERIA_GROUP_LINKING ORDER BY 1,2"));
            });
        }

        [Fact]
        public void J52_DeleteCriteriaGroupFromItsCriterion()
        {
            World.Reset();
            World.Execute(FormGroup);
            Screen("admin", t => new frmBlogRatigCriteriaGroupList(ref t), (l, d) =>
            {
                TreeList tl = F<TreeList>(l, "xtlGroups");
                tl.FocusedNode = Kids(tl.Nodes).Single(n => (string)n["OBJECT_NAME"] == "Form").Nodes[0];
                Ui.Click(l, "btnRemove_Click", "btnRemove");
                Assert.Equal(new[] { "M_316" }, d.Seen);
                // Group 7 and its link are removed. Depth keeps its link to Quality.
                Assert.Equal("1,Quality", World.RowsText("SELECT * FROM BLOG_RATING_CRITERIA_GROUPS"));
                Assert.Equal("1,1;1,2", World.RowsText("SELECT * FROM BLOG_CRITERIA_GROUP_LINKING ORDER BY 1,2"));
                Assert.Equal(new[] { "Quality" }, Kids(tl.Nodes).Select(n => (string)n["OBJECT_NAME"]));
            });
        }

        [Fact]
        public void J53_PickRatingCriteria()
        {
            World.Reset();
            Screen("admin", t => new frmSelectRatingCriteria(ref t, null), (p, d) =>
            {
                TreeList tl = F<TreeList>(p, "xtlCriteria");
                Assert.Equal(new[] { "Clarity", "Depth" }, Shown(tl, "CRITERIA_NAME"));
                Assert.Equal(new[] { "1", "2" }, Walk(Kids(tl.Nodes)).Select(n => Convert.ToString(n[F<DevExpress.XtraTreeList.Columns.TreeListColumn>(p, "tlcCriteriaID")])));
                Search(p, "tsmcbLookFor", "tsmbtnSearch", "de");
                Assert.Equal(new[] { "Depth" }, Shown(tl, "CRITERIA_NAME"));
                // Ticked after the search, in the same table that feeds the tree.
                Tick(F<DataSet>(p, "oDsCriteria").Tables[0], "Depth");
                Ui.Click(p, "tsmbtnSelect_Click", "tsmbtnSelect");
                // One selected row, ending with Depth's id 2 and its name.
                Assert.Equal("1,2,Depth", string.Join(";", p.oDtSelectedCr.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
                // This picker stores its search under WHEELOFLIFE_CRITERIA.
                Assert.Equal("de", World.Value("SELECT SEARCH_TEXT FROM SEARCH_HISTORY WHERE MODULE_NAME='WHEELOFLIFE_CRITERIA'"));
            });
        }

        /// <summary>
        /// bob is in Editors (10) and carol in Readers (11). Group 10's CAN_DELETE of 2 is neither
        /// 1 nor 0.
        /// </summary>
        private const string UserGroups = @"INSERT INTO USER_GROUP_MSTR VALUES (10,'Editors'), (11,'Readers');
INSERT INTO USERS_IN_GROUP VALUES (10,'bob'), (11,'carol');
INSERT INTO SEC_MODULE_USER_GRP (USER_GROUP_ID, MODULE_ID, CAN_ADD, CAN_MODERATOR, CAN_DELETE) VALUES (10,18,1,0,2);";

        private static CheckState[] Boxes(Form f, string create, string moderator, string remove)
        {
            // The boxes come back in the order create, moderator, remove.
            return new[] { create, moderator, remove }.Select(n => F<CheckBox>(f, n).CheckState).ToArray();
        }

        [Fact]
        public void J54_ViewBlogRights()
        {
            World.Reset();
            World.Execute(UserGroups);
            Screen("admin", t => new frmBLOGFunctionalSecurity(ref t), (s, d) =>
            {
                TreeList groups = F<TreeList>(s, "xtlBlogUserGroups");
                Assert.Equal(new[] { "Editors", "Readers" }, Shown(groups, "GROUP_DESC"));
                Focus(groups, "GROUP_CODE", "10");
                // CAN_ADD 1, CAN_MODERATOR 0 and CAN_DELETE 2 give checked, unchecked and
                // indeterminate.
                Assert.Equal(new[] { CheckState.Checked, CheckState.Unchecked, CheckState.Indeterminate },
                    Boxes(s, "chkBlogCreate", "chkBlogModerator", "chkBlogRemove"));

                // Index 1 is the users tab.
                F<TabControl>(s, "tcBlogFunctionalSecurity").SelectedIndex = 1;
                TreeList users = F<TreeList>(s, "xtlBlogUser");
                Assert.Equal(new[] { "admin", "bob", "carol" }, Shown(users, "LOGIN_NAME"));
                Focus(users, "LOGIN_NAME", "bob");
                Assert.Equal(new[] { CheckState.Checked, CheckState.Unchecked, CheckState.Checked },
                    Boxes(s, "chkBlogUCreate", "chkBlogUModerator", "chkBlogURemove"));
                // The filter keeps only the members of group 11: carol.
                F<ComboBox>(s, "cboBlogUserGroup").SelectedValue = 11;
                Ui.Click(s, "btnBlogFilter_Click", "btnBlogFilter");
                Assert.Equal(new[] { "carol" }, Shown(users, "LOGIN_NAME"));
                Assert.Empty(d.Seen);
            });
        }

        [Fact]
        public void J55_SetAndSaveGroupRights()
        {
            World.Reset();
            World.Execute(UserGroups);
            Screen("admin", t => new frmBLOGFunctionalSecurity(ref t), (s, d) =>
            {
                TreeList groups = F<TreeList>(s, "xtlBlogUserGroups");
                Focus(groups, "GROUP_CODE", "11");
                // Select ticks all three boxes; Remove is then cleared, so 1, 1, 0 is saved.
                Ui.Click(s, "btnBlogSelect_Click", "btnBlogSelect");
                F<CheckBox>(s, "chkBlogRemove").CheckState = CheckState.Unchecked;
                Ui.Click(s, "btnBlogSaveGrp_Click", "btnBlogSaveGrp");
                // Group 10's row is left as seeded, with no LAST_EDITED_BY. The saved row is
                // stamped admin.
                Assert.Equal("10,1,0,2,;11,1,1,0,admin", World.RowsText("SELECT USER_GROUP_ID,CAN_ADD,CAN_MODERATOR,CAN_DELETE,LAST_EDITED_BY FROM SEC_MODULE_USER_GRP ORDER BY 1"));
                // Selecting the saved group or user again shows what was saved.
                Focus(groups, "GROUP_CODE", "10");
                Focus(groups, "GROUP_CODE", "11");
                Assert.Equal(new[] { CheckState.Checked, CheckState.Checked, CheckState.Unchecked },
                    Boxes(s, "chkBlogCreate", "chkBlogModerator", "chkBlogRemove"));
                F<TabControl>(s, "tcBlogFunctionalSecurity").SelectedIndex = 1;
                TreeList users = F<TreeList>(s, "xtlBlogUser");
                Focus(users, "LOGIN_NAME", "carol");
                Ui.Click(s, "btnBlogdeselectall_Click", "btnBlogdeselectall");
                // The same save button serves the users tab.
                Ui.Click(s, "btnBlogSaveGrp_Click", "btnBlogSaveGrp");
                Focus(users, "LOGIN_NAME", "bob");
                Focus(users, "LOGIN_NAME", "carol");
                Assert.Equal(new[] { CheckState.Unchecked, CheckState.Unchecked, CheckState.Unchecked },
                    Boxes(s, "chkBlogUCreate", "chkBlogUModerator", "chkBlogURemove"));
                Assert.Empty(d.Seen);
            });
        }
    }
}
