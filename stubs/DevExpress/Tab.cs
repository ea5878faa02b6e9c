// Stand-in for the DevExpress WinForms controls (DevExpress.XtraTab: the tab control over the Windows Forms
// TabControl), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageCancelEventArgs : CancelEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public class TabPageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A tab page that can be hidden and shown again in its place.</summary>
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => { if (Appearance.PageClient.Options.UseBackColor) BackColor = Appearance.PageClient.BackColor; };
            Appearance.Header.Changed += (s, e) => TabControl?.Invalidate();
        }
        public XtraTabPage(string text) : this() { Text = text; }
        public TabPageAppearance Appearance { get; } = new TabPageAppearance();
        public XtraTabControl TabControl { get { return owner; } }
        internal XtraTabControl owner;
        /// <summary>
        /// Only stored: this stub draws no header images, while the DevExpress page shows Image in
        /// its tab header.
        /// </summary>
        public Image Image { get; set; }
        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; owner?.SyncVisiblePages(); }
        }
        public override string Text { get { return base.Text; } set { base.Text = value; } }
    }

    /// <summary>The pages of a tab control, hidden ones included.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> all = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return all.Count; } }
        public XtraTabPage this[int index] { get { return all[index]; } }
        public XtraTabPage Add(XtraTabPage page) { Insert(all.Count, page); return page; }
        public XtraTabPage Add(string text) { return Add(new XtraTabPage(text)); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page)
        {
            if (all.Contains(page)) all.Remove(page);
            all.Insert(Math.Min(index, all.Count), page);
            page.owner = owner;
            owner.SyncVisiblePages();
        }
        public void Remove(XtraTabPage page) { if (all.Remove(page)) { page.owner = null; owner.SyncVisiblePages(); } }
        public void RemoveAt(int index) { Remove(all[index]); }
        public void Clear() { foreach (var p in all) p.owner = null; all.Clear(); owner.SyncVisiblePages(); }
        public bool Contains(XtraTabPage page) { return all.Contains(page); }
        public int IndexOf(XtraTabPage page) { return all.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return all.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return all.GetEnumerator(); }
    }

    /// <summary>A tab control whose pages are XtraTabPages and whose page change raises SelectedPageChanged.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        XtraTabPage current;
        bool syncing;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TabPageAppearance AppearancePage { get; } = new TabPageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        /// <summary>
        /// PaintStyleName, TabPageWidth and HeaderAutoFill are stored but never applied in this
        /// stub; in DevExpress they choose the header paint style, set the header width and stretch
        /// the headers across the control.
        /// </summary>
        public string PaintStyleName { get; set; }
        public int TabPageWidth { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public DefaultBoolean MultiLine { get { return Multiline ? DefaultBoolean.True : DefaultBoolean.False; } set { Multiline = value == DefaultBoolean.True; } }
        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                // Hiding headers here only shrinks them to a fixed 0 by 1 pixel size, so a thin
                // header strip can remain, while DevExpress hides the header area entirely.
                if (value == DefaultBoolean.False) { savedSizeMode = SizeMode; SizeMode = TabSizeMode.Fixed; ItemSize = new Size(0, 1); }
                else if (SizeMode == TabSizeMode.Fixed && ItemSize.Height == 1) { SizeMode = savedSizeMode; ItemSize = Size.Empty; }
            }
        }
        TabSizeMode savedSizeMode;

        public event TabPageChangedEventHandler SelectedPageChanged;
        public new event TabPageCancelEventHandler Selecting;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        /// <summary>Shows the visible pages, in order, in the Windows Forms tab control.</summary>
        internal void SyncVisiblePages()
        {
            var selected = SelectedTabPage;
            syncing = true;
            try
            {
                var shown = TabPages.all.Where(p => p.PageVisible).ToList();
                for (int i = base.TabPages.Count - 1; i >= 0; i--) if (!shown.Contains(base.TabPages[i])) base.TabPages.RemoveAt(i);
                for (int i = 0; i < shown.Count; i++)
                {
                    if (i < base.TabPages.Count && base.TabPages[i] == shown[i]) continue;
                    if (base.TabPages.Contains(shown[i])) base.TabPages.Remove(shown[i]);
                    base.TabPages.Insert(i, shown[i]);
                }
                if (selected != null && base.TabPages.Contains(selected) && SelectedTab != selected) SelectedTab = selected;
            }
            finally { syncing = false; }
            RaiseIfChanged();
        }

        void RaiseIfChanged()
        {
            var now = SelectedTabPage;
            if (now == current) return;
            current = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(now));
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing || e.Cancel) return;
            var a = new TabPageCancelEventArgs(e.TabPage as XtraTabPage);
            Selecting?.Invoke(this, a);
            e.Cancel = a.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) RaiseIfChanged();
        }

        /// <summary>Pages added to Controls by a designer join the page list.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!syncing && e.Control is XtraTabPage p && !TabPages.Contains(p)) { TabPages.all.Add(p); p.owner = this; RaiseIfChanged(); }
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    /// <summary>Placeholder: the parts name this namespace in using lines only.</summary>
    internal class NamespaceAnchor { }
}
