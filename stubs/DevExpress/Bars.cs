// Stand-in for the DevExpress WinForms controls (DevExpress.XtraBars: a bar manager whose bars are shown as
// Windows Forms tool strips), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarDockStyle { None, Left, Top, Right, Bottom }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemAppearances
    {
        public BarItemAppearances(Action changed) { foreach (var a in new[] { Normal, Hovered, Pressed, Disabled }) a.Changed += (s, e) => changed(); }
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class BarItemImageOptions
    {
        internal Action Changed;
        Image image;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        /// <summary>
        /// AllowGlyphSkinning is only stored in this stub, while in DevExpress it tints the item's
        /// image with the skin's colours.
        /// </summary>
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    /// <summary>An item of a bar, shown as a tool strip item.</summary>
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        internal event Action Changed;
        public BarItem() { ItemAppearance = new BarItemAppearances(OnChanged); ImageOptions.Changed = OnChanged; }
        void OnChanged() { Changed?.Invoke(); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        public BarItemAppearances ItemAppearance { get; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event ItemClickEventHandler ItemClick;
        internal void RaiseClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }
    }

    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { }

    /// <summary>An item placed in a bar.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    /// <summary>A shown item of a bar and where it is.</summary>
    public class BarItemLink
    {
        internal ToolStripItem strip;
        internal BarItemLink(BarItem item, ToolStripItem strip) { Item = item; this.strip = strip; }
        public BarItem Item { get; }
        public Rectangle Bounds { get { return strip.Bounds; } }
        public bool Visible { get { return strip.Visible; } }
    }

    public class LinksInfo : NotifyList<LinkPersistInfo> { }

    /// <summary>
    /// None of these options changes how a bar is shown in this stub; in DevExpress, MultiLine, for
    /// one, wraps the bar's items onto more rows.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A bar: its linked items, shown in a tool strip docked in the manager's dock control.</summary>
    public class Bar
    {
        internal BarManager manager;
        internal readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top, CanOverflow = true };
        readonly List<BarItemLink> links = new List<BarItemLink>();
        public Bar() { LinksPersistInfo.ListChanged += (s, e) => Rebuild(); }
        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// DockCol and DockRow are only stored: this stub places bars by dock side alone, while
        /// DevExpress orders the bars within a dock by them.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public List<BarItemLink> VisibleLinks { get { return links.Where(l => l.Item.Visibility != BarItemVisibility.Never).ToList(); } }
        public bool Visible { get { return strip.Visible; } set { strip.Visible = value; } }

        /// <summary>Makes the tool strip show the linked items.</summary>
        internal void Rebuild()
        {
            if (manager != null && manager.initLock > 0) return;
            strip.SuspendLayout();
            strip.Items.Clear();
            links.Clear();
            foreach (var info in LinksPersistInfo)
            {
                var item = info.Item;
                ToolStripItem ti = item is BarStaticItem ? (ToolStripItem)new ToolStripLabel() : new ToolStripButton();
                var link = new BarItemLink(item, ti);
                links.Add(link);
                ti.Click += (s, e) => { if (item.Enabled) item.RaiseClick(link); };
                ti.MouseEnter += (s, e) => Style(item, ti, true);
                ti.MouseLeave += (s, e) => Style(item, ti, false);
                item.Changed -= Restyle;
                item.Changed += Restyle;
                Style(item, ti, false);
                strip.Items.Add(ti);
            }
            strip.ResumeLayout();
            if (manager != null) manager.PlaceBar(this);
        }

        void Restyle() { foreach (var l in links) Style(l.Item, l.strip, false); }

        static void Style(BarItem item, ToolStripItem ti, bool hovered)
        {
            var n = item.ItemAppearance.Normal;
            var a = hovered ? item.ItemAppearance.Hovered : n;
            ti.Text = item.Caption;
            ti.Name = item.Name;
            ti.Image = item.ImageOptions.Image;
            ti.DisplayStyle = ti.Image != null && string.IsNullOrEmpty(item.Caption) ? ToolStripItemDisplayStyle.Image : ti.Image != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            ti.Enabled = item.Enabled;
            ti.Visible = item.Visibility != BarItemVisibility.Never;
            if (n.Options.UseFont && n.Font != null) ti.Font = n.Font;
            // Only the Normal and Hovered appearances are read, so Pressed and Disabled have no
            // effect here, unlike DevExpress, which uses them for pressed and disabled items.
            Color fore = a.GetForeColor(n.GetForeColor(Color.Empty)), back = a.GetBackColor(n.GetBackColor(Color.Empty));
            if (!fore.IsEmpty) ti.ForeColor = fore;
            if (!back.IsEmpty) ti.BackColor = back;
        }
    }

    public class BarCollection : NotifyList<Bar> { }

    public class BarAppearances
    {
        public BarItemAppearances MainMenuAppearance { get; } = new BarItemAppearances(() => { });
    }

    public class BarAndDockingController : Component
    {
        public BarAppearances AppearancesBar { get; } = new BarAppearances();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>The place at an edge of the form where bars dock.</summary>
    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>Keeps the bars of a form and shows them in its dock controls.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        internal int initLock;
        BarAndDockingController controller;
        public BarManager() { Controller = null; Bars.ListChanged += (s, e) => { foreach (var b in Bars) { b.manager = this; b.Rebuild(); } }; }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarCollection Bars { get; } = new BarCollection();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller
        {
            get { return controller; }
            set
            {
                controller = value ?? new BarAndDockingController();
                var a = controller.AppearancesBar.MainMenuAppearance.Normal;
                a.Changed += (s, e) => { foreach (var b in Bars) if (a.Options.UseBackColor) b.strip.BackColor = a.BackColor; };
            }
        }
        public void BeginInit() { initLock++; }
        public void EndInit() { if (initLock > 0 && --initLock == 0) foreach (var b in Bars) b.Rebuild(); }

        internal void PlaceBar(Bar bar)
        {
            DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            Control host = DockControls.FirstOrDefault(d => d.Dock == side) ?? Form;
            if (host == null || bar.strip.Parent == host) return;
            bar.strip.Dock = side == DockStyle.Left || side == DockStyle.Right ? side : DockStyle.Top;
            host.Controls.Add(bar.strip);
            // The dock control takes the height of the bar just added rather than of all bars
            // docked on that side, unlike DevExpress, whose dock control grows to hold every bar.
            if (host is BarDockControl && (side == DockStyle.Top || side == DockStyle.Bottom)) host.Height = bar.strip.Height;
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Placeholder: the parts name this namespace in using lines only (no DockPanel here, the docking
    /// library has one).</summary>
    internal class NamespaceAnchor { }
}
