// Stand-in for the DevExpress WinForms controls (DevExpress.XtraBars.Navigation: navigation bars, frames and
// tile panes drawn over Windows Forms controls), an outside library that is not served here. Only the members
// the parts use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Navigation
{
    public enum CustomizationButtonVisibility { Default, Always }

    public class NavigationBarItemEventArgs : EventArgs
    {
        public NavigationBarItemEventArgs(NavigationBarItem item) { Item = item; }
        public NavigationBarItem Item { get; }
    }
    public delegate void NavigationBarItemClickEventHandler(object sender, NavigationBarItemEventArgs e);

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase page) { Page = page; }
        public NavigationPageBase Page { get; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class NavElementEventArgs : EventArgs { }
    public delegate void NavElementClickEventHandler(object sender, NavElementEventArgs e);

    /// <summary>Normal, hovered and selected looks of navigation items.</summary>
    public class NavigationItemAppearances
    {
        public NavigationItemAppearances(Action changed)
        {
            foreach (var a in new[] { Normal, Hovered, Selected }) a.Changed += (s, e) => changed?.Invoke();
        }
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    /// <summary>An item of an office navigation bar.</summary>
    public class NavigationBarItem : Component
    {
        string text = "";
        bool visible = true, enabled = true;
        internal OfficeNavigationBar owner;
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; owner?.Invalidate(); } }
        public bool Visible { get { return visible; } set { visible = value; owner?.Invalidate(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; owner?.Invalidate(); } }
        public object Tag { get; set; }
        public override string ToString() { return text; }
    }

    public class NavigationBarItemCollection : NotifyList<NavigationBarItem> { }

    /// <summary>A row of text items; clicking one selects it.</summary>
    public class OfficeNavigationBar : Control, ISupportInitialize
    {
        /// <summary>
        /// Both calls are empty here, so every property change repaints at once; DevExpress
        /// controls hold back updates between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        NavigationBarItem selected, hot;
        public OfficeNavigationBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AppearanceItem = new NavigationItemAppearances(Invalidate);
            Items.ListChanged += (s, e) => { foreach (var i in Items) i.owner = this; Invalidate(); };
            Height = 30;
        }
        public NavigationBarItemCollection Items { get; } = new NavigationBarItemCollection();
        public NavigationItemAppearances AppearanceItem { get; }
        public Padding ItemPadding { get; set; } = new Padding(10, 0, 10, 0);
        /// <summary>
        /// Only stored: this stub never draws a customization button, while the DevExpress bar can
        /// show one next to its items.
        /// </summary>
        public CustomizationButtonVisibility CustomizationButtonVisibility { get; set; }
        /// <summary>
        /// Nothing in this stub reads LookAndFeel, since it paints flat rectangles and text, while
        /// the DevExpress bar draws its items with the skin that LookAndFeel selects.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event NavigationBarItemClickEventHandler ItemClick, SelectedItemChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigationBarItem SelectedItem
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                Invalidate();
                SelectedItemChanged?.Invoke(this, new NavigationBarItemEventArgs(value));
            }
        }

        IEnumerable<KeyValuePair<NavigationBarItem, Rectangle>> Layout()
        {
            int x = 0;
            foreach (var i in Items.Where(i => i.Visible))
            {
                var a = i == selected ? AppearanceItem.Selected : AppearanceItem.Normal;
                int w = TextRenderer.MeasureText(i.Text, a.GetFont(AppearanceItem.Normal.GetFont(Font))).Width + ItemPadding.Horizontal;
                yield return new KeyValuePair<NavigationBarItem, Rectangle>(i, new Rectangle(x, 0, w, Height));
                x += w;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var normal = AppearanceItem.Normal;
            foreach (var p in Layout())
            {
                var a = p.Key == selected ? AppearanceItem.Selected : p.Key == hot ? AppearanceItem.Hovered : normal;
                Color back = a.GetBackColor(normal.GetBackColor(BackColor));
                using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, p.Value);
                Color fore = p.Key.Enabled ? a.GetForeColor(normal.GetForeColor(ForeColor)) : SystemColors.GrayText;
                TextRenderer.DrawText(e.Graphics, p.Key.Text, a.GetFont(normal.GetFont(Font)), p.Value, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                if (p.Key == selected) using (var pen = new Pen(a.Options.UseBorderColor ? a.BorderColor : fore, 2)) e.Graphics.DrawLine(pen, p.Value.Left, p.Value.Bottom - 1, p.Value.Right, p.Value.Bottom - 1);
            }
        }

        NavigationBarItem ItemAt(Point pt) { foreach (var p in Layout()) if (p.Value.Contains(pt)) return p.Key; return null; }

        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); var i = ItemAt(e.Location); if (i != hot) { hot = i; Invalidate(); } }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var i = ItemAt(e.Location);
            if (i == null || !i.Enabled) return;
            ItemClick?.Invoke(this, new NavigationBarItemEventArgs(i));
            SelectedItem = i;
        }
    }

    /// <summary>A page of a navigation frame.</summary>
    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
    }

    public class NavigationPage : NavigationPageBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class TransitionAnimationProperties
    {
        public int FrameInterval { get; set; }
    }

    public class NavigationPageCollection : NotifyList<NavigationPageBase> { }

    /// <summary>A frame that shows one of its pages at a time.</summary>
    public class NavigationFrame : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        NavigationPageBase selected;
        public NavigationFrame() { Pages.ListChanged += (s, e) => SyncPages(); }
        public NavigationPageCollection Pages { get; } = new NavigationPageCollection();
        /// <summary>
        /// FrameInterval is stored but unused, since ShowSelected switches pages at once, while the
        /// DevExpress frame can animate the change from one page to the next.
        /// </summary>
        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event SelectedPageChangedEventHandler SelectedPageChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigationPageBase SelectedPage
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                ShowSelected();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(value));
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedPageIndex
        {
            get { return selected == null ? -1 : Pages.IndexOf(selected); }
            set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; }
        }

        void SyncPages()
        {
            foreach (var p in Pages) if (p.Parent != this) Controls.Add(p);
            if (selected == null && Pages.Count > 0) selected = Pages[0];
            ShowSelected();
        }

        void ShowSelected()
        {
            foreach (var p in Pages) { p.Dock = DockStyle.Fill; p.Visible = p == selected; }
            selected?.BringToFront();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPageBase p && !Pages.Contains(p)) Pages.Add(p);
        }
    }

    /// <summary>An element of a tile navigation pane.</summary>
    public class NavElement : Component
    {
        string caption = "";
        bool visible = true;
        internal TileNavPane owner;
        public NavElement() { Appearance.Changed += (s, e) => owner?.Invalidate(); }
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; owner?.Invalidate(); } }
        public bool Visible { get { return visible; } set { visible = value; owner?.Invalidate(); } }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public Padding Padding { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event NavElementClickEventHandler ElementClick;
        internal void RaiseClick() { ElementClick?.Invoke(this, new NavElementEventArgs()); }
    }

    public class NavButton : NavElement { }

    public class NavElementCollection : NotifyList<NavElement> { }

    public class TileNavDropDownOptions
    {
        public Color BeakColor { get; set; }
    }

    public class TileNavTile
    {
        public TileNavDropDownOptions DropDownOptions { get; } = new TileNavDropDownOptions();
    }

    public class TileNavCategory : NavElement
    {
        public object OwnerCollection { get; set; }
        public TileNavTile Tile { get; } = new TileNavTile();
    }

    /// <summary>A pane of buttons in a row; clicking one raises its ElementClick.</summary>
    public class TileNavPane : Control, ISupportInitialize
    {
        NavElement hot;
        public TileNavPane()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Buttons.ListChanged += (s, e) => { foreach (var b in Buttons) b.owner = this; Invalidate(); };
            foreach (var a in new[] { Appearance, AppearanceHovered, AppearanceSelected }) a.Changed += (s, e) => Invalidate();
        }
        public NavElementCollection Buttons { get; } = new NavElementCollection();
        /// <summary>
        /// The category's tiles are never shown in this stub, because only Buttons are laid out and
        /// painted; the DevExpress pane drops down a tile bar for its categories.
        /// </summary>
        public TileNavCategory DefaultCategory { get; } = new TileNavCategory();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        /// <summary>
        /// OnPaint never uses AppearanceSelected, because this stub keeps no selected element and
        /// only the hovered look differs from the normal one; the DevExpress pane paints its
        /// selected element with this appearance.
        /// </summary>
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        IEnumerable<KeyValuePair<NavElement, Rectangle>> Layout()
        {
            int x = 0;
            foreach (var b in Buttons.Where(b => b.Visible))
            {
                var f = b.Appearance.GetFont(Appearance.GetFont(Font));
                int w = TextRenderer.MeasureText(b.Caption, f).Width + b.Padding.Horizontal + 8;
                yield return new KeyValuePair<NavElement, Rectangle>(b, new Rectangle(x, 0, w, Height));
                x += w;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var p in Layout())
            {
                var b = p.Key;
                var a = b == hot ? AppearanceHovered : Appearance;
                Color back = b.Appearance.GetBackColor(a.GetBackColor(Appearance.GetBackColor(BackColor)));
                using (var br = new SolidBrush(back)) e.Graphics.FillRectangle(br, p.Value);
                TextRenderer.DrawText(e.Graphics, b.Caption, b.Appearance.GetFont(a.GetFont(Appearance.GetFont(Font))), p.Value,
                    b.Appearance.GetForeColor(a.GetForeColor(Appearance.GetForeColor(ForeColor))), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        NavElement At(Point pt) { foreach (var p in Layout()) if (p.Value.Contains(pt)) return p.Key; return null; }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); var b = At(e.Location); if (b != hot) { hot = b; Invalidate(); } }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); var b = At(e.Location); if (b != null && b.Enabled) b.RaiseClick(); }
    }
}
