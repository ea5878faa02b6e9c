// Stand-in for the DevExpress WinForms controls (DevExpress.Utils and the look-and-feel, skin and data
// namespaces), an outside library that is not served here. Only the members the parts use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates the DevExpress WinForms types the program uses, mostly as plain holders of the
    /// values set on them. Setting an appearance value turns its Use flag on, and ApplyTo copies
    /// the values in force onto a Windows Forms control. FlyoutPanel places itself on its owner's
    /// form, and with CloseOnOuterClick it hides on a mouse press outside it through an application
    /// message filter.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap }
    public enum Trimming { Default }
    public enum FormatType { None, DateTime }
    public enum ToolTipIconType { None, Question }
    public enum BeakPanelBeakLocation { Default, Left, Top }

    /// <summary>Which of an appearance's values are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        internal bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        internal bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
    }

    public class TextOptions
    {
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        internal event EventHandler Changed;
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }

        /// <summary>The alignment as a content alignment of Windows Forms.</summary>
        internal ContentAlignment ToContentAlignment()
        {
            int col = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Font, colours and text alignment of one visual element; the owner applies what it can draw.</summary>
    public class AppearanceObject
    {
        Font font;
        Color foreColor, backColor, borderColor;
        Image image;
        public AppearanceObject() { TextOptions.Changed += (s, e) => { Options.UseTextOptions = true; OnChanged(); }; }
        internal event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        /// <summary>
        /// GradientMode, FontSizeDelta and FontStyleDelta are only kept in this stub and are never
        /// drawn, unlike DevExpress, which paints the gradient and changes the font's size and
        /// style by these deltas.
        /// </summary>
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get { return image; } set { image = value; Options.UseImage = value != null; OnChanged(); } }
        public ContentAlignment ImageAlign { get; set; }
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }

        internal Font GetFont(Font fallback) { return Options.UseFont && font != null ? font : fallback; }
        internal Color GetForeColor(Color fallback) { return Options.UseForeColor && !foreColor.IsEmpty ? foreColor : fallback; }
        internal Color GetBackColor(Color fallback) { return Options.UseBackColor && !backColor.IsEmpty ? backColor : fallback; }

        /// <summary>Copies the font and colours that are in force onto a Windows Forms control.</summary>
        internal void ApplyTo(Control c)
        {
            if (c == null) return;
            if (Options.UseFont && font != null && !c.Font.Equals(font)) c.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            // A text box can't be see-through: it keeps its own background.
            if (Options.UseBackColor && !backColor.IsEmpty && !(backColor.A < 255 && c is TextBoxBase)) c.BackColor = backColor;
        }

    }

    /// <summary>Display format of a value: a .NET format string applied by type.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && val is IFormattable f)
            {
                try { return FormatString.Contains("{") ? string.Format(FormatString, val) : f.ToString(FormatString, null); }
                catch (FormatException) { }
            }
            return val.ToString();
        }
    }

    /// <summary>Tool tips of controls, over the Windows Forms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        internal static ToolTipController DefaultController { get; } = new ToolTipController();
        internal void SetToolTip(Control c, string text, string title)
        {
            tip.ToolTipTitle = title ?? "";
            tip.SetToolTip(c, text);
        }
    }

    public class FlyoutPanelOptions
    {
        public Win.PopupToolWindowAnchor AnchorType { get; set; }
        public Point Location { get; set; }
        public bool CloseOnOuterClick { get; set; }
    }

    public class FlyoutPanelBeakOptions
    {
        public Color BorderColor { get; set; }
        public BeakPanelBeakLocation BeakLocation { get; set; }
    }

    /// <summary>A panel that pops up over its owner control.</summary>
    public class FlyoutPanel : XtraEditors.PanelControl, IMessageFilter
    {
        bool filtering;
        public FlyoutPanel() { Visible = false; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelBeakOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakOptions();
        public Control OwnerControl { get; set; }

        /// <summary>
        /// The immediate argument is ignored in this stub, whereas DevExpress uses it to show or
        /// hide the panel without animation.
        /// </summary>
        public void ShowPopup(bool immediate) { ShowPopup(); }
        public void HidePopup(bool immediate) { HidePopup(); }

        /// <summary>Shows the panel over its owner's form; a Manual location is relative to the owner control.</summary>
        void ShowPopup()
        {
            Control host = OwnerControl?.FindForm() ?? OwnerControl ?? Parent;
            if (host == null) return;
            if (Parent != host) host.Controls.Add(this);
            Point p;
            var anchor = OwnerControl ?? host;
            switch (Options.AnchorType)
            {
                case Win.PopupToolWindowAnchor.Manual: p = Options.Location; if (anchor != host) p = host.PointToClient(anchor.PointToScreen(p)); break;
                case Win.PopupToolWindowAnchor.Left: p = host.PointToClient(anchor.PointToScreen(Point.Empty)); break;
                case Win.PopupToolWindowAnchor.Right: p = host.PointToClient(anchor.PointToScreen(new Point(anchor.Width - Width, 0))); break;
                case Win.PopupToolWindowAnchor.Bottom: p = host.PointToClient(anchor.PointToScreen(new Point(0, anchor.Height - Height))); break;
                case Win.PopupToolWindowAnchor.Center: p = host.PointToClient(anchor.PointToScreen(new Point((anchor.Width - Width) / 2, (anchor.Height - Height) / 2))); break;
                default: p = host.PointToClient(anchor.PointToScreen(Point.Empty)); break;
            }
            Location = p;
            Visible = true;
            BringToFront();
            if (Options.CloseOnOuterClick && !filtering) { Application.AddMessageFilter(this); filtering = true; }
        }

        public void ShowBeakForm() { ShowPopup(); }
        /// <summary>Shows the panel with its corner at a point of the screen.</summary>
        public void ShowBeakForm(Point screenPoint, bool immediate = false) { ShowPopup(); if (Parent != null) Location = Parent.PointToClient(screenPoint); }

        void HidePopup()
        {
            Visible = false;
            if (filtering) { Application.RemoveMessageFilter(this); filtering = false; }
        }

        /// <summary>With CloseOnOuterClick, a mouse press outside the panel hides it.</summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_NCLBUTTONDOWN = 0xA1;
            if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_NCLBUTTONDOWN) return false;
            var target = Control.FromHandle(m.HWnd);
            for (var c = target; c != null; c = c.Parent) if (c == this) return false;
            HidePopup();
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (filtering) { Application.RemoveMessageFilter(this); filtering = false; }
            base.Dispose(disposing);
        }
    }

    /// <summary>The client area of a FlyoutPanel.</summary>
    public class FlyoutPanelControl : XtraEditors.PanelControl
    {
        public FlyoutPanel FlyoutPanel { get; set; }
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, Left, Right, Bottom, Center }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin choice of a control; the stand-in keeps it and draws with Windows Forms.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
        /// <summary>
        /// In this stub SetSkinStyle only records the name, whereas DevExpress switches the skin of
        /// controls that use the default look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Skins
{
    /// <summary>Registry of skin assemblies; skins are not drawn by the stand-in.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        readonly System.Collections.Generic.List<System.Reflection.Assembly> assemblies = new System.Collections.Generic.List<System.Reflection.Assembly>();
        /// <summary>
        /// In this stub the assembly is only remembered, whereas DevExpress loads the skins it
        /// contains.
        /// </summary>
        public void RegisterAssembly(System.Reflection.Assembly asm) { if (!assemblies.Contains(asm)) assemblies.Add(asm); }
    }
}

namespace DevExpress.UserSkins.ZDSkinManager
{
    /// <summary>Marker of the in-house skin assembly that the program registers; its skins are not here.</summary>
    public class ZDSkinManager { }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Object }
    public enum SummaryItemType { Sum, Count }
    public enum ColumnSortOrder { None, Ascending, Descending }

    public class CurrencyDataController
    {
        /// <summary>
        /// In this stub this is only a stored flag, whereas DevExpress uses it to turn off its
        /// checks for data access from other threads.
        /// </summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
