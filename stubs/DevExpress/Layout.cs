// Stand-in for the DevExpress WinForms controls (DevExpress.XtraLayout: a layout control that places its
// items and their controls by their location and size), an outside library that is not served here. Only the
// members the parts use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>An item of a layout: a place with a size and an optional caption.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        LayoutVisibility visibility = LayoutVisibility.Always;
        internal LayoutControlGroup parent;
        public BaseLayoutItem() { AppearanceItemCaption.Changed += (s, e) => OnChanged(); }
        public string Name { get; set; }
        public string Text { get { return text; } set { if (text == value) return; text = value ?? ""; OnChanged(); TextChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler TextChanged;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public TextAlignModeItem TextAlignMode { get; set; }
        /// <summary>
        /// Padding is stored but never read, so it adds no inner spacing here, unlike DevExpress,
        /// where it insets the item's content.
        /// </summary>
        public Utils.Padding Padding { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public object Tag { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutVisibility Visibility { get { return visibility; } set { if (visibility == value) return; visibility = value; OnChanged(); } }
        public bool Visible { get { return visibility != LayoutVisibility.Never; } }
        public LayoutControlGroup Parent { get { return parent; } }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
        private protected void OnChanged() { parent?.Owner?.LayoutItems(); }

        /// <summary>The width the item takes: its own, or its caption's when it sizes to the text.</summary>
        internal virtual int PreferredWidth(Font font)
        {
            if (TextAlignMode == TextAlignModeItem.AutoSize && TextVisible)
                return TextRenderer.MeasureText(Text, AppearanceItemCaption.GetFont(font)).Width + 6;
            return Size.Width;
        }
        internal virtual void Place(Rectangle r, LayoutControl owner) { }
        internal virtual void Hide(LayoutControl owner) { }
    }

    /// <summary>An item with a caption.</summary>
    public class LayoutItem : BaseLayoutItem { }

    /// <summary>A caption without a control, shown as a label.</summary>
    public class SimpleLabelItem : LayoutItem
    {
        Label label;
        internal override void Place(Rectangle r, LayoutControl owner)
        {
            if (label == null) { label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent }; owner.Controls.Add(label); }
            label.Font = AppearanceItemCaption.GetFont(owner.Font);
            label.ForeColor = AppearanceItemCaption.GetForeColor(owner.ForeColor);
            if (AppearanceItemCaption.Options.UseTextOptions) label.TextAlign = AppearanceItemCaption.TextOptions.ToContentAlignment();
            label.Text = Text;
            label.Bounds = r;
            label.Visible = true;
        }
        internal override void Hide(LayoutControl owner) { if (label != null) label.Visible = false; }
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public new void Add(BaseLayoutItem item) { base.Add(item); item.parent = group; group.Owner?.LayoutItems(); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) { base.Add(i); i.parent = group; } group.Owner?.LayoutItems(); }
    }

    /// <summary>A group of items; the root group fills the layout control.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        internal LayoutControl Owner { get { return owner ?? parent?.Owner; } set { owner = value; } }
        LayoutControl owner;

        /// <summary>Places the items row by row: items of a row (same Y) left to right, hidden ones leaving no gap.</summary>
        internal void Arrange(Rectangle area, LayoutControl ctl)
        {
            var pad = GroupBordersVisible ? new Rectangle(area.X + 4, area.Y + 4, area.Width - 8, area.Height - 8) : area;
            foreach (var row in Items.GroupBy(i => i.Location.Y).OrderBy(g => g.Key))
            {
                int x = pad.X;
                foreach (var item in row.OrderBy(i => i.Location.X))
                {
                    if (!item.Visible) { item.Hide(ctl); continue; }
                    int w = item.PreferredWidth(ctl.Font);
                    int h = item.Size.Height > 0 ? item.Size.Height : 24;
                    var r = new Rectangle(x, pad.Y + row.Key, w, h);
                    if (item is LayoutControlGroup g) g.Arrange(r, ctl); else item.Place(r, ctl);
                    x += w;
                }
            }
        }
    }

    /// <summary>A container that places its items' controls and captions.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;
        int initLock;
        public LayoutControl() { Root = new LayoutControlGroup { Name = "Root" }; }
        public LayoutControlGroup Root { get { return root; } set { root = value; if (value != null) value.Owner = this; LayoutItems(); } }
        /// <summary>
        /// Stored but never read: no customization menu or form opens here, unlike DevExpress,
        /// which offers run-time customization when this is true.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        /// <summary>
        /// LookAndFeel and Appearance are only held here and change no painting, unlike DevExpress,
        /// which applies them to the control and its items.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { initLock++; }
        public void EndInit() { if (initLock > 0) initLock--; LayoutItems(); }

        internal void LayoutItems()
        {
            if (initLock > 0 || root == null) return;
            SuspendLayout();
            root.Arrange(ClientRectangle, this);
            ResumeLayout();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutItems(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutItems(); }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    /// <summary>Inner spacing of a layout item.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
