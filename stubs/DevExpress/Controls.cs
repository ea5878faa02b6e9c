// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors: buttons, labels, panels, forms and
// split containers over their Windows Forms bases), an outside library that is not served here. Only the
// members the parts use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>Tool tip text of a control, shown through its ToolTipController or the default one.</summary>
    internal static class ToolTipHelper
    {
        public static void Apply(Control c, ToolTipController ctl, string text, string title)
        {
            (ctl ?? ToolTipController.DefaultController).SetToolTip(c, text ?? "", title);
        }
    }

    public class SimpleButtonImageOptions
    {
        internal Action Changed;
        Image image;
        ImageLocation location;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        public ImageLocation Location { get { return location; } set { location = value; Changed?.Invoke(); } }
        /// <summary>
        /// AllowGlyphSkinning and ImageList are only stored by this stub; in DevExpress the first
        /// tints the image with skin colours and the second supplies the image by index.
        /// </summary>
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ImageList ImageList { get; set; }
    }

    /// <summary>A push button with appearances for its normal, hovered and pressed states.</summary>
    public class SimpleButton : Button
    {
        bool hovered;
        string toolTip;
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
            AppearanceHovered.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed = ApplyImage;
        }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
        /// <summary>
        /// ButtonStyle is only stored here, while DevExpress draws the button's border by it.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        /// <summary>NoBorder draws the button flat without a border.</summary>
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; if (value == BorderStyles.NoBorder) { FlatStyle = FlatStyle.Flat; FlatAppearance.BorderSize = 0; } } }
        BorderStyles borderStyle;
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTipHelper.Apply(this, null, toolTip, null); } }
        public override Font Font { get { return base.Font; } set { base.Font = value; } }
        public override string Text { get { return base.Text; } set { base.Text = value; } }

        protected override bool ShowFocusCues { get { return ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues; } }

        void ApplyAppearance()
        {
            var a = hovered && Enabled ? AppearanceHovered : Appearance;
            Appearance.ApplyTo(this);
            if (a != Appearance) a.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment();
            if (Appearance.Options.UseBackColor || AppearanceHovered.Options.UseBackColor)
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderColor = Appearance.Options.UseBorderColor ? Appearance.BorderColor : SystemColors.ControlDark;
                if (AppearanceHovered.Options.UseBackColor) FlatAppearance.MouseOverBackColor = AppearanceHovered.BackColor;
            }
        }

        void ApplyImage()
        {
            base.Image = ImageOptions.Image;
            switch (ImageOptions.Location)
            {
                case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.BottomCenter: ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
                // Default and any location not named above centre the image over the text in this
                // stub, whereas DevExpress places a default image to the left of the caption.
                default: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { hovered = true; ApplyAppearance(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hovered = false; ApplyAppearance(); base.OnMouseLeave(e); }
    }

    /// <summary>A label whose appearance sets its font, colours, alignment and image.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        string toolTip, toolTipTitle;
        ToolTipController toolTipController;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceHovered is never applied to a label in this stub, unlike DevExpress, which
        /// uses it while the pointer is over the label.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        /// <summary>
        /// BorderStyle is only stored, so a label never shows a border here, unlike DevExpress.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ToolTipHelper.Apply(this, toolTipController, toolTip, toolTipTitle); } }
        public string ToolTipTitle { get { return toolTipTitle; } set { toolTipTitle = value; ToolTipHelper.Apply(this, toolTipController, toolTip, toolTipTitle); } }
        public ToolTipController ToolTipController { get { return toolTipController; } set { toolTipController = value; ToolTipHelper.Apply(this, value, toolTip, toolTipTitle); } }
        public override Font Font { get { return base.Font; } set { base.Font = value; } }
        public override string Text { get { return base.Text; } set { base.Text = value; FitHeight(); } }

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment();
            if (Appearance.Image != null) { Image = Appearance.Image; ImageAlign = ContentAlignment.MiddleLeft; }
            FitHeight();
        }

        /// <summary>With the vertical mode the width stays and the height grows to the wrapped text.</summary>
        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var s = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = s.Height + Padding.Vertical;
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); FitHeight(); }

        /// <summary>A text whose first line is taller than the label, which the base label drops, is drawn clipped to the label.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            Rectangle r = Rectangle.FromLTRB(Padding.Left, Padding.Top, ClientSize.Width - Padding.Right, ClientSize.Height - Padding.Bottom);
            int a = (int)TextAlign, chars, lines;
            using (var format = new StringFormat(StringFormatFlags.LineLimit) { Alignment = (a & 0x222) != 0 ? StringAlignment.Center : (a & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Near,
                LineAlignment = (a & 0x70) != 0 ? StringAlignment.Center : (a & 0x700) != 0 ? StringAlignment.Far : StringAlignment.Near })
            {
                e.Graphics.MeasureString(Text, Font, r.Size, format, out chars, out lines);
                if (lines > 0) return;
                format.FormatFlags = 0;
                using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText)) e.Graphics.DrawString(Text, Font, brush, r, format);
            }
        }
    }

    /// <summary>A label drawn as a link.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.Blue; }
    }

    /// <summary>A panel with the border styles of the editors.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        BorderStyles borderStyle;
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            // Every style other than NoBorder gives the same single line here, while DevExpress
            // draws each style, such as Style3D or Simple, its own way.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    /// <summary>A panel drawn as a group box, whose caption has an appearance of its own (a panel control, as the
    /// real one: the forms' language walk goes into panel controls and so reaches the lists inside a group).</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            AppearanceCaption.Changed += (s, e) => { if (AppearanceCaption.Options.UseForeColor) ForeColor = AppearanceCaption.ForeColor; };
        }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        /// <summary>
        /// This BorderStyle is only stored and the frame is always drawn, unlike DevExpress, where
        /// NoBorder hides the group's frame.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
        public override Font Font { get { return base.Font; } set { base.Font = value; } }
        // the caption's line is kept free, as a group box's
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(3, Font.Height + 3, Math.Max(0, ClientSize.Width - 6), Math.Max(0, ClientSize.Height - Font.Height - 6)); }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int top = Font.Height / 2;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, top, Width - 1, Height - top - 1);
            if (!string.IsNullOrEmpty(Text))
            {
                Size size = TextRenderer.MeasureText(Text, Font);
                using (Brush back = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(back, 6, 0, size.Width, size.Height);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), ForeColor);
            }
        }
    }

    /// <summary>A form that keeps a look-and-feel setting.</summary>
    public class XtraForm : Form
    {
        /// <summary>Whether the title bar shows its close box.</summary>
        public bool CloseBox { get { return ControlBox; } set { ControlBox = value; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// Appearance is never applied to the form in this stub, while DevExpress takes the form's
        /// colours and font from it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A panel that scrolls its content.</summary>
    public class XtraScrollableControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public XtraScrollableControl() { AutoScroll = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A horizontal line between other controls.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public SeparatorControl() { SetStyle(ControlStyles.Selectable, false); Padding = new Padding(9); }
        public int LineThickness { get; set; } = 1;
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        public Orientation LineOrientation { get; set; } = Orientation.Horizontal;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(SystemColors.ControlDark, LineThickness) { DashStyle = LineStyle })
            {
                if (LineOrientation == Orientation.Horizontal) e.Graphics.DrawLine(pen, Padding.Left, Height / 2, Width - Padding.Right, Height / 2);
                else e.Graphics.DrawLine(pen, Width / 2, Padding.Top, Width / 2, Height - Padding.Bottom);
            }
        }
    }

    public class SplitGroupPanelCollapsedEventArgs : EventArgs
    {
        public SplitGroupPanelCollapsedEventArgs(bool collapsed) { Collapsed = collapsed; }
        public bool Collapsed { get; }
    }

    /// <summary>A panel of a split container.</summary>
    public class SplitGroupPanel : Panel { }

    /// <summary>A split container with a visibility choice for its panels.</summary>
    public class SplitContainerControl : SplitContainer
    {
        SplitPanelVisibility panelVisibility;
        public int SplitterPosition { get { return SplitterDistance; } set { if (value > 0) try { SplitterDistance = value; } catch (InvalidOperationException) { } } }
        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }
        /// <summary>DevExpress raises SplitterMoved as a plain EventHandler.</summary>
        public new event EventHandler SplitterMoved;
        /// <summary>
        /// Panel1 and Panel2 stay the base SplitterPanel objects here, not SplitGroupPanel as in
        /// DevExpress.
        /// </summary>
        public SplitContainerControl()
        {
            base.SplitterMoved += (s, e) => SplitterMoved?.Invoke(this, e);
        }
    }
}
