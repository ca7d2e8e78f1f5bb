using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Xunit;

namespace MeltaVo.Tests
{
    /// <summary>The DevExpress stand-in's tree, tabs and nav bar, as the module's handlers use them.</summary>
    public class TreeListTests
    {
        private static TreeList ShownTree(Form form, params TreeListColumn[] columns)
        {
            TreeList tree = new TreeList { Dock = DockStyle.Fill };
            tree.Columns.AddRange(columns);
            form.Controls.Add(tree);
            form.Show();
            Application.DoEvents();
            return tree;
        }

        /// <summary>A left click on a cell of the tree's inner grid, as the mouse gives it.</summary>
        private static void ClickCell(TreeList tree, int row, int col)
        {
            DataGridView grid = tree.Controls.OfType<DataGridView>().Single();
            Rectangle r = grid.GetCellDisplayRectangle(col, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
        }

        [Fact]
        public void TreeHangsRowsUnderParentGroupAndFollowsTheView()
        {
            Ui.Sta(() =>
            {
                DataTable t = new DataTable();
                t.Columns.Add("GROUP_ID", typeof(int));
                t.Columns.Add("PARENT_GROUP_ID", typeof(int));
                t.Columns.Add("GROUP_LEVEL_PATH");
                t.Rows.Add(1, -1, "A");
                t.Rows.Add(2, 1, "A-->B");
                t.Rows.Add(3, 2, "A-->B-->C");
                t.Rows.Add(4, 99, "D");
                TreeList tree = new TreeList { ParentFieldName = "PARENT_GROUP_ID", KeyFieldName = "GROUP_Id" };
                tree.Columns.AddRange(new[] { new TreeListColumn { FieldName = "GROUP_ID" } });
                tree.DataSource = t.DefaultView;

                Assert.Same(t.DefaultView, tree.DataSource);
                Assert.Equal(2, tree.Nodes.Count);
                Assert.Equal("A-->B-->C", tree.Nodes.FirstNode.Nodes[0].Nodes[0]["GROUP_LEVEL_PATH"]);
                Assert.Equal(4, tree.Nodes.LastNode.GetValue("group_id"));
                Assert.Equal(1, tree.Selection[0]["GROUP_ID"]);

                tree.FocusedNode = tree.Nodes.LastNode;
                t.Rows[3].Delete();
                Assert.Equal(1, tree.Nodes.Count);
                Assert.Equal(3, tree.Selection[0]["GROUP_ID"]);
            });
        }

        [Fact]
        public void CheckCellWritesValueCheckedIntoTheRow()
        {
            Ui.Sta(() =>
            {
                DataTable t = new DataTable();
                t.Columns.Add("POST_ID", typeof(int));
                t.Columns.Add("ICHK", typeof(int));
                t.Rows.Add(10, 0);
                t.Rows.Add(11, 0);
                RepositoryItemCheckEdit check = new RepositoryItemCheckEdit { ValueChecked = 1, ValueUnchecked = 0 };
                using (Form form = new Form())
                {
                    TreeList tree = ShownTree(form, new TreeListColumn { FieldName = "ICHK", ColumnEdit = check, VisibleIndex = 0 },
                        new TreeListColumn { FieldName = "POST_ID", VisibleIndex = 1 });
                    List<object> seen = new List<object>();
                    check.CheckStateChanged += (s, e) => { tree.PostEditor(); seen.Add(t.Rows[1]["ICHK"]); t.AcceptChanges(); };
                    tree.KeyFieldName = "POST_Id";
                    tree.DataSource = t;

                    ClickCell(tree, 1, 0);
                    Assert.Equal(11, tree.FocusedNode["POST_ID"]);
                    Assert.Equal(new object[] { 1 }, seen);
                    ClickCell(tree, 1, 0);
                    Assert.Equal(0, t.Rows[1]["ICHK"]);
                    Assert.Equal(0, t.Rows[0]["ICHK"]);
                }
            });
        }

        [Fact]
        public void FocusAndMultiSelectionRaiseTheirEvents()
        {
            Ui.Sta(() =>
            {
                DataTable t = new DataTable();
                t.Columns.Add("LOGIN_NAME");
                foreach (string s in new[] { "a", "b", "c" }) t.Rows.Add(s);
                TreeList tree = new TreeList();
                tree.OptionsSelection.MultiSelect = true;
                List<string> events = new List<string>();
                tree.FocusedNodeChanged += (s, e) => events.Add("focus:" + e.Node?["LOGIN_NAME"]);
                tree.AfterFocusNode += (s, e) => events.Add("after:" + tree.Selection.Count);
                tree.SelectionChanged += (s, e) => events.Add("sel:" + tree.Selection.Count);
                tree.KeyFieldName = "LOGIN_NAMe";
                tree.DataSource = t.DefaultView;
                tree.FocusedNode = tree.Nodes.LastNode;
                tree.Nodes.FirstNode.Selected = true;

                Assert.Equal(new[] { "focus:a", "after:1", "sel:1", "focus:c", "after:1", "sel:1", "sel:2" }, events);
                Assert.Equal(new[] { "c", "a" }, new[] { tree.Selection[0]["LOGIN_NAME"], tree.Selection[1]["LOGIN_NAME"] });
            });
        }

        [Fact]
        public void SettingSelectedTabPageRaisesSelectedPageChangedInNestedOrder()
        {
            Ui.Sta(() =>
            {
                XtraTabControl main = new XtraTabControl(), sub = new XtraTabControl();
                XtraTabPage home = new XtraTabPage { Name = "xtpHome" }, dash = new XtraTabPage { Name = "xtpDashBoard" };
                XtraTabPage pub = new XtraTabPage { Name = "xtpPublicPosts" }, mine = new XtraTabPage { Name = "xtpMyPost" };
                main.SelectedTabPage = home;
                main.TabPages.AddRange(new[] { dash, home });
                sub.TabPages.AddRange(new[] { pub, mine });
                dash.Controls.Add(sub);
                List<string> seen = new List<string>();
                main.SelectedPageChanged += (s, e) =>
                {
                    seen.Add(e.PrevPage.Name + ">" + main.SelectedTabPage.Name);
                    if (e.Page == dash) sub.SelectedTabPage = mine;
                    seen.Add("end");
                };
                sub.SelectedPageChanged += (s, e) => seen.Add(sub.SelectedTabPage.Name);

                Assert.Same(home, main.SelectedTabPage);
                main.SelectedTabPage = dash;
                main.SelectedTabPage = dash;
                Assert.Equal(new[] { "xtpHome>xtpDashBoard", "xtpMyPost", "end" }, seen);
            });
        }

        [Fact]
        public void NavGroupRaisesExpandedAndCollapsedOnRealChangesOnly()
        {
            Ui.Sta(() =>
            {
                NavBarControl bar = new NavBarControl();
                NavBarGroup fav = new NavBarGroup { Name = "nbgFavorites" }, dg = new NavBarGroup { Name = "nbgDiscussionGroups" };
                bar.Groups.AddRange(new[] { fav, dg });
                dg.Expanded = true;
                List<string> seen = new List<string>();
                bar.GroupExpanded += (s, e) => { seen.Add("+" + e.Group.Name); if (e.Group == fav) dg.Expanded = false; };
                bar.GroupCollapsed += (s, e) => seen.Add("-" + e.Group.Name);

                fav.Expanded = true;
                fav.Expanded = true;
                Assert.Equal(new[] { "+nbgFavorites", "-nbgDiscussionGroups" }, seen);
            });
        }
    }
}
