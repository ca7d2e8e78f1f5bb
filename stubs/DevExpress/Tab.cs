// Stand-in for DevExpress XtraTab (XtraTabControl, XtraTabPage): DevExpress is not served here,
// so this is a System.Windows.Forms.TabControl with only the members the module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        /// <summary>
        /// The appearance objects are only held in this stub and never applied when tabs are drawn,
        /// unlike DevExpress, where they style the page's header and client area.
        /// </summary>
        public PageAppearance Appearance { get; } = new PageAppearance();
    }

    public class XtraTabPageCollection
    {
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count => owner.BasePages.Count;
        public XtraTabPage this[int index] => (XtraTabPage)owner.BasePages[index];
        public void Add(XtraTabPage page) { owner.BasePages.Add(page); owner.PageAdded(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Add(p); }
        public void Remove(XtraTabPage page) { owner.BasePages.Remove(page); owner.PageRemoved(page); }
    }

    /// <summary>Tabs whose SelectedPageChanged is raised whenever the selected page changes, by the user or by code.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage selected, pending;
        private bool initializing, syncing;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; }
        /// <summary>
        /// AppearancePage is likewise held but never drawn.
        /// </summary>
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public event TabPageChangedEventHandler SelectedPageChanged;

        internal TabPageCollection BasePages => base.TabPages;

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value != null && !BasePages.Contains(value)) pending = value;   // designer code may select before adding
                else Select(value);
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; }

        internal void PageAdded(XtraTabPage page)
        {
            if (page == pending) pending = null;
            else if (selected != null) return;
            Select(page);
        }

        internal void PageRemoved(XtraTabPage page)
        {
            if (page == selected) Select(BasePages.Count > 0 ? (XtraTabPage)BasePages[0] : null);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) Select(SelectedTab as XtraTabPage);
        }

        private void Select(XtraTabPage page)
        {
            syncing = true;
            try { if (SelectedTab != page) SelectedTab = page; } finally { syncing = false; }
            if (page == selected) return;
            XtraTabPage prev = selected;
            selected = page;
            if (!initializing) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }
    }
}
