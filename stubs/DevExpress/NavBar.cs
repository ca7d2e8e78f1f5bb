// Stand-in for DevExpress XtraNavBar (NavBarControl, groups, items, control containers, views): DevExpress is not
// served here, so this is a small WinForms control (a vertical stack of groups) with only the members the module calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, SmallIconsText, LargeIconsText, SmallIconsList, LargeIconsList, ControlContainer }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    /// <summary>
    /// ExpandedWidth is only stored in this stub and nothing reads it, while DevExpress uses it for
    /// the width of an expanded navigation pane.
    /// </summary>
    public class OptionsNavPane { public int ExpandedWidth { get; set; } }

    /// <summary>The client area of a group in ControlContainer style; hosts any controls.</summary>
    public class NavBarGroupControlContainer : Panel { }

    public class NavBarItem : Component
    {
        private string caption = string.Empty;
        private bool visible = true, enabled = true;
        internal NavBarControl NavBar;

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; NavBar?.Arrange(); } }
        public bool Visible { get { return visible; } set { visible = value; NavBar?.Arrange(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; NavBar?.Invalidate(); } }
        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            if (enabled) LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
    }

    public class NavBarGroup : Component
    {
        private string caption = string.Empty;
        private bool visible = true, expanded;
        private int groupClientHeight = 80;
        private NavBarGroupControlContainer container;
        internal NavBarControl NavBar;

        public string Name { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); }

        public NavBarItemLinkCollection ItemLinks { get; }
        public string Caption { get { return caption; } set { caption = value; NavBar?.Arrange(); } }
        public bool Visible { get { return visible; } set { visible = value; NavBar?.Arrange(); } }
        public int GroupClientHeight { get { return groupClientHeight; } set { groupClientHeight = value; NavBar?.Arrange(); } }
        public NavBarGroupControlContainer ControlContainer { get { return container; } set { container = value; NavBar?.Arrange(); } }

        /// <summary>Raises the bar's GroupExpanded or GroupCollapsed when the value really changes.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                NavBar?.Arrange();
                NavBar?.RaiseExpandedChanged(this);
            }
        }
    }

    public class NavBarItemLinkCollection : List<NavBarItemLink>
    {
        private readonly NavBarGroup group;
        internal NavBarItemLinkCollection(NavBarGroup group) { this.group = group; }
        public void AddRange(NavBarItemLink[] links) { base.AddRange(links); group.NavBar?.Arrange(); }
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        private readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup g in groups) g.NavBar = owner;
            base.AddRange(groups);
            owner.Arrange();
        }
    }

    public class NavBarItemCollection : List<NavBarItem>
    {
        private readonly NavBarControl owner;
        internal NavBarItemCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarItem[] items)
        {
            foreach (NavBarItem i in items) i.NavBar = owner;
            base.AddRange(items);
            owner.Arrange();
        }
    }

    /// <summary>An explorer bar: each visible group is a header (a click toggles Expanded) followed, when expanded,
    /// by its control container or by its item links.</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 24, LinkHeight = 20;
        private readonly List<KeyValuePair<Rectangle, object>> hits = new List<KeyValuePair<Rectangle, object>>();
        private bool initializing;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            BackColor = Color.FromArgb(214, 223, 247);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; }
        /// <summary>
        /// ActiveGroup is only stored here and changes nothing on screen, while in a DevExpress
        /// navigation pane it picks the group that is shown.
        /// </summary>
        public NavBarGroup ActiveGroup { get; set; }
        public BaseViewInfoRegistrator View { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public event NavBarGroupEventHandler GroupExpanded;
        public event NavBarGroupEventHandler GroupCollapsed;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Arrange(); }

        internal void RaiseExpandedChanged(NavBarGroup group)
        {
            if (initializing) return;
            (group.Expanded ? GroupExpanded : GroupCollapsed)?.Invoke(this, new NavBarGroupEventArgs(group));
        }

        /// <summary>Places the groups' headers, links and containers from the top down.</summary>
        internal void Arrange()
        {
            hits.Clear();
            int y = 0, w = ClientSize.Width;
            foreach (NavBarGroup g in Groups)
            {
                // Every style but ControlContainer is drawn here as caption text with no icons,
                // unlike DevExpress, whose icon styles such as SmallIconsText or LargeIconsList
                // draw the items' images.
                NavBarGroupControlContainer c = g.GroupStyle == NavBarGroupStyle.ControlContainer ? g.ControlContainer : null;
                if (c != null) c.Visible = g.Visible && g.Expanded;
                if (!g.Visible) continue;
                hits.Add(new KeyValuePair<Rectangle, object>(new Rectangle(0, y, w, HeaderHeight), g));
                y += HeaderHeight;
                if (g.Expanded && c != null)
                {
                    c.SetBounds(1, y, Math.Max(w - 2, 0), g.GroupClientHeight);
                    y += g.GroupClientHeight;
                }
                else if (g.Expanded)
                    foreach (NavBarItemLink l in g.ItemLinks)
                        if (l.Item.Visible)
                        {
                            hits.Add(new KeyValuePair<Rectangle, object>(new Rectangle(12, y + 2, Math.Max(w - 16, 0), LinkHeight), l));
                            y += LinkHeight;
                        }
                y += 6;
            }
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Arrange(); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); Arrange(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (Font under = new Font(Font, FontStyle.Underline))
                foreach (KeyValuePair<Rectangle, object> h in hits)
                {
                    Rectangle r = h.Key;
                    if (h.Value is NavBarGroup g)
                    {
                        using (Brush b = new SolidBrush(Color.FromArgb(120, 150, 210))) e.Graphics.FillRectangle(b, r);
                        TextRenderer.DrawText(e.Graphics, (g.Expanded ? "\u25B4 " : "\u25BE ") + g.Caption, bold,
                            new Rectangle(r.X + 6, r.Y, r.Width - 6, r.Height), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    }
                    else
                    {
                        NavBarItem i = ((NavBarItemLink)h.Value).Item;
                        TextRenderer.DrawText(e.Graphics, i.Caption, i.Enabled ? under : Font, r,
                            i.Enabled ? Color.FromArgb(0, 51, 153) : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    }
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = HitAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            object hit = HitAt(e.Location);
            if (hit is NavBarGroup g) g.Expanded = !g.Expanded;
            else if (hit is NavBarItemLink l) l.Item.RaiseLinkClicked(l);
        }

        private object HitAt(Point p)
        {
            foreach (KeyValuePair<Rectangle, object> h in hits)
                if (h.Key.Contains(p)) return h.Value;
            return null;
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>Chooses a NavBarControl's look; this stand-in draws a single explorer-bar look.</summary>
    public class BaseViewInfoRegistrator { }

    public class AdvExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator { }
}
