// Stand-in for the DockPanelSuite theme packages (VS2003, VS2005, VS2012 light), which are not served
// here: one plain theme over DockPanelSuite's ThemeBase, in each named theme's colours.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Plain dock theme of the project: flat captions and tabs in the theme's colours, close
    /// glyphs on captions and document tabs, window splitters that resize by dragging.
    /// VS2003Theme, VS2005Theme and VS2012LightTheme are this theme in their colours.
    /// </summary>
    public class FlatDockTheme : ThemeBase
    {
        /// <summary>
        /// Default colours are system colours. FlatCaption and FlatStrip read them through their
        /// theme reference each time they paint, so a derived theme only has to assign them in its
        /// constructor.
        /// </summary>
        internal Color StripBack = SystemColors.Control;
        internal Color TabBack = SystemColors.ControlLight;
        internal Color TabActiveBack = SystemColors.Window;
        internal Color TabText = SystemColors.ControlText;
        internal Color CaptionBack = SystemColors.InactiveCaption;
        internal Color CaptionActiveBack = SystemColors.ActiveCaption;
        internal Color CaptionText = SystemColors.ActiveCaptionText;

        /// <summary>
        /// The dock skin; the designers set it here, where DockPanelSuite keeps it.
        /// </summary>
        public new DockPanelSkin Skin
        {
            get { return base.Skin; }
            set { base.Skin = value; }
        }

        /// <summary>
        /// The skin is created first, and then every Extender factory is pointed at one shared
        /// Factory. Any pane, strip or splitter the DockPanel creates afterwards is therefore built
        /// by this theme.
        /// </summary>
        public FlatDockTheme()
        {
            Skin = new DockPanelSkin();
            // A single Factory is enough because each Create method is distinct by name or
            // parameter types. It keeps this theme so captions and strips can reach its colours.
            var factory = new Factory(this);
            Extender.AutoHideStripFactory = factory;
            Extender.AutoHideWindowFactory = factory;
            Extender.DockIndicatorFactory = factory;
            Extender.DockOutlineFactory = factory;
            Extender.DockPaneCaptionFactory = factory;
            Extender.DockPaneSplitterControlFactory = factory;
            Extender.DockPaneStripFactory = factory;
            Extender.DockWindowFactory = factory;
            Extender.PaneIndicatorFactory = factory;
            Extender.PanelIndicatorFactory = factory;
            Extender.WindowSplitterControlFactory = factory;
        }

        /// <summary>
        /// Implements every DockPanelExtender factory interface, so DockPanel asks this one object
        /// for all of its themed parts.
        /// </summary>
        private class Factory : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory, DockPanelExtender.IWindowSplitterControlFactory
        {
            private readonly FlatDockTheme theme;
            public Factory(FlatDockTheme theme) { this.theme = theme; }

            /// <summary>
            /// Always returns the zero-size strip, whatever panel asks for it.
            /// </summary>
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new HiddenAutoHideStrip(panel);
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
            /// <summary>
            /// The outline ignores show and close, so dragging a window draws no preview rectangle.
            /// </summary>
            public DockOutlineBase CreateDockOutline() => new NoOutline();
            /// <summary>
            /// Captions and strips get the owning theme so they paint in its colours; the other
            /// parts are built from DockPanelSuite's base types or from the bare classes below.
            /// </summary>
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new FlatCaption(pane, theme);
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new FlatStrip(pane, theme);
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new FlatDockWindow(dockPanel, dockState);
            /// <summary>
            /// Both indicator kinds get a fresh Indicator that ignores the theme argument.
            /// </summary>
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new Indicator();
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new Indicator();
            /// <summary>
            /// This overload takes an ISplitterHost, which tells it apart from the pane splitter
            /// one that takes a DockPane.
            /// </summary>
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new WindowSplitter(host);
        }

        /// <summary>
        /// The code never auto-hides a window, so the strip keeps no size and covers nothing.
        /// </summary>
        private class HiddenAutoHideStrip : AutoHideStripBase
        {
            public HiddenAutoHideStrip(DockPanel panel) : base(panel) { }
            protected override int MeasureHeight() => 0;
            protected override IDockContent HitTest(Point point) => null;
            protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;
            /// <summary>
            /// Whatever bounds the layout asks for, the strip is placed at 0,0 with width and
            /// height 0. Only the BoundsSpecified flags are passed on unchanged.
            /// </summary>
            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) => base.SetBoundsCore(0, 0, 0, 0, specified);
        }

        private class FlatDockWindow : DockWindow
        {
            public FlatDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        /// <summary>
        /// Both overrides are empty, so showing or closing the outline has no visible effect.
        /// </summary>
        private class NoOutline : DockOutlineBase
        {
            protected override void OnShow() { }
            protected override void OnClose() { }
        }

        /// <summary>
        /// Drag indicators are not shown; end-user docking is off where this runs.
        /// </summary>
        private class Indicator : DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            /// <summary>
            /// Location and Visible only store what DockPanel sets; nothing here draws.
            /// </summary>
            public Point Location { get; set; }
            public bool Visible { get; set; }
            public int Left => Location.X;
            public int Top => Location.Y;
            /// <summary>
            /// Right and Bottom equal Left and Top because the indicator has zero width and height.
            /// </summary>
            public int Right => Location.X;
            public int Bottom => Location.Y;
            public Rectangle ClientRectangle => Rectangle.Empty;
            public Rectangle Bounds => Rectangle.Empty;
            public int Width => 0;
            public int Height => 0;
            /// <summary>
            /// An empty path, created once per indicator.
            /// </summary>
            public GraphicsPath DisplayingGraphicsPath { get; } = new GraphicsPath();
            public DockStyle Status { get; set; }
            /// <summary>
            /// Always None, so a drag over an indicator never picks a dock target.
            /// </summary>
            public DockStyle HitTest(Point pt) => DockStyle.None;
        }

        /// <summary>
        /// Splitter between a dock window and the document area; a drag moves it by the distance
        /// dragged.
        /// </summary>
        private class WindowSplitter : SplitterBase
        {
            /// <summary>
            /// The host is only used at mouse-up. A drag moves the splitter only when the host also
            /// implements ISplitterDragSource.
            /// </summary>
            private readonly ISplitterHost host;
            private Point start;
            private bool dragging;
            public WindowSplitter(ISplitterHost host) { this.host = host; }
            /// <summary>
            /// Four pixels thick across the splitter's axis.
            /// </summary>
            protected override int SplitterSize => 4;
            /// <summary>
            /// Records the screen mouse position when the drag begins and captures the mouse, so
            /// the release still arrives here if the pointer leaves the splitter.
            /// </summary>
            protected override void StartDrag()
            {
                dragging = true;
                start = Control.MousePosition;
                Capture = true;
            }
            /// <summary>
            /// The move is applied once, on release, rather than while the mouse moves. A mouse-up
            /// without a StartDrag first is ignored.
            /// </summary>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (!dragging) return;
                dragging = false;
                Capture = false;
                // Capture is released and dragging cleared before this check, so a host that
                // cannot be moved still ends the drag cleanly.
                var source = host as ISplitterDragSource;
                if (source == null) return;
                Point end = Control.MousePosition;
                // The offset is taken along the splitter's axis. Example: a vertical splitter
                // pressed at screen X 300 and released at X 340 is moved by +40; released at 280
                // it is moved by -20.
                source.MoveSplitter(source.IsVertical ? end.X - start.X : end.Y - start.Y);
            }
        }

        private class FlatCaption : DockPaneCaptionBase
        {
            private readonly FlatDockTheme theme;
            public FlatCaption(DockPane pane, FlatDockTheme theme) : base(pane) { this.theme = theme; }
            /// <summary>
            /// Example: a font 15 pixels high gives a caption 21 pixels high.
            /// </summary>
            protected override int MeasureHeight() => Font.Height + 6;
            /// <summary>
            /// A square as tall as the caption at its right edge. With a 21-pixel caption on a
            /// 200-pixel-wide pane it covers X 179 to 199.
            /// </summary>
            private Rectangle CloseRect => new Rectangle(Width - Height, 0, Height, Height);

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // The active background is used while the pane is activated, and the plain caption
                // background otherwise.
                using (var b = new SolidBrush(DockPane.IsActivated ? theme.CaptionActiveBack : theme.CaptionBack))
                    e.Graphics.FillRectangle(b, ClientRectangle);
                // Text starts 4 pixels in and stops where the close square begins, so a long title
                // ends in an ellipsis instead of running under the glyph.
                var textRect = new Rectangle(4, 0, Width - Height - 4, Height);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, textRect, theme.CaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                // The glyph is drawn when the active content's CloseButtonVisible is set; with no
                // active content nothing is drawn.
                if (DockPane.ActiveContent?.DockHandler.CloseButtonVisible ?? false)
                    TextRenderer.DrawText(e.Graphics, "×", Font, CloseRect, theme.CaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                // The pane is closed only on a left-button release inside the glyph square, and
                // only when CloseButton is set on the active content. This check is separate from
                // CloseButtonVisible, which governs drawing.
                if (e.Button == MouseButtons.Left && CloseRect.Contains(e.Location) && (DockPane.ActiveContent?.DockHandler.CloseButton ?? false))
                    DockPane.CloseActiveContent();
            }

            /// <summary>
            /// Repainting is all that is needed, since captions keep no cached state.
            /// </summary>
            protected override void OnRefreshChanges() => Invalidate();
        }

        private class FlatStrip : DockPaneStripBase
        {
            private readonly FlatDockTheme theme;
            public FlatStrip(DockPane pane, FlatDockTheme theme) : base(pane) { this.theme = theme; }
            /// <summary>
            /// Document panes get wider tabs, each with a close glyph; tool window panes get
            /// neither.
            /// </summary>
            private bool IsDocument => Appearance == DockPane.AppearanceStyle.Document;
            /// <summary>
            /// A document strip collapses to height 0 when the DockPanel's ShowTabFlag is off;
            /// every other strip is the font height plus 8.
            /// </summary>
            protected override int MeasureHeight() => IsDocument && !DockPane.DockPanel.ShowTabFlag ? 0 : Font.Height + 8;
            /// <summary>
            /// Tabs are laid out left to right with no scroll offset, so this only asks for a
            /// repaint.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) => Invalidate();

            /// <summary>
            /// Measures each tab's text and places the tabs edge to edge from X 0, each one the
            /// strip's full height. Example: document tab texts measuring 50 and 30 give tabs at 0
            /// to 78 and 78 to 136.
            /// </summary>
            private void LayoutTabs()
            {
                int x = 0;
                using (var g = CreateGraphics())
                {
                    foreach (Tab tab in Tabs)
                    {
                        // A null TabText is measured as empty, giving a tab 28 pixels wide for
                        // documents or 12 for tool windows.
                        int w = TextRenderer.MeasureText(g, tab.Content.DockHandler.TabText ?? "", Font).Width + (IsDocument ? 28 : 12);
                        tab.Rectangle = new Rectangle(x, 0, w, Height);
                        x += w;
                    }
                }
            }

            /// <summary>
            /// Layout runs only when the tab has no rectangle yet; otherwise the bounds from the
            /// last layout are returned.
            /// </summary>
            protected override Rectangle GetTabBounds(Tab tab)
            {
                if (!tab.Rectangle.HasValue) LayoutTabs();
                return tab.Rectangle ?? Rectangle.Empty;
            }

            /// <summary>
            /// The tabs are laid out again before every hit test, so rectangles match the current
            /// texts. Returns -1 when no tab contains the point.
            /// </summary>
            protected override int HitTest(Point point)
            {
                LayoutTabs();
                for (int i = 0; i < Tabs.Count; i++)
                    if (Tabs[i].Rectangle?.Contains(point) ?? false) return i;
                return -1;
            }

            /// <summary>
            /// The tab rectangle is converted to screen coordinates. Each call builds a new path,
            /// which the caller receives.
            /// </summary>
            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                Rectangle r = RectangleToScreen(GetTabBounds(Tabs[index]));
                path.AddRectangle(r);
                return path;
            }

            /// <summary>
            /// A 16-pixel-wide strip ending 2 pixels before the tab's right edge. On a tab spanning
            /// 0 to 78 it covers 60 to 76, inside the 28 pixels that layout added.
            /// </summary>
            private static Rectangle CloseRect(Rectangle tab) => new Rectangle(tab.Right - 18, tab.Top, 16, tab.Height);

            /// <summary>
            /// Layout runs before drawing, so every tab has a Rectangle when it is read below.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                LayoutTabs();
                using (var b = new SolidBrush(theme.StripBack))
                    e.Graphics.FillRectangle(b, ClientRectangle);
                foreach (Tab tab in Tabs)
                {
                    Rectangle r = tab.Rectangle.Value;
                    bool active = DockPane.ActiveContent == tab.Content;
                    using (var b = new SolidBrush(active ? theme.TabActiveBack : theme.TabBack))
                        e.Graphics.FillRectangle(b, r);
                    using (var p = new Pen(SystemColors.ControlDark))
                        e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                    // The text is inset 6 pixels. For documents the width shrinks by 24 so it ends
                    // before the glyph: a 78-pixel tab leaves text 6 to 60 and close area 60 to
                    // 76.
                    var textRect = new Rectangle(r.X + 6, r.Y, r.Width - (IsDocument ? 24 : 6), r.Height);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, textRect, theme.TabText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    // Glyphs are drawn only on document tabs, and only where the content's
                    // CloseButtonVisible is set.
                    if (IsDocument && tab.Content.DockHandler.CloseButtonVisible)
                        TextRenderer.DrawText(e.Graphics, "×", Font, CloseRect(r), theme.TabText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (!IsDocument || e.Button != MouseButtons.Left) return;
                int index = HitTest(e.Location);
                // Closing needs a left-button release inside the hit tab's close rectangle, with
                // that content's CloseButton set. Tool window strips returned earlier, so they
                // never close tabs here.
                if (index >= 0 && CloseRect(Tabs[index].Rectangle.Value).Contains(e.Location) && Tabs[index].Content.DockHandler.CloseButton)
                    TryCloseTab(index);
            }

            protected override void OnRefreshChanges() => Invalidate();
        }
    }

    /// <summary>
    /// Dock theme in Visual Studio 2003 colours.
    /// </summary>
    public class VS2003Theme : FlatDockTheme
    {
    }

    /// <summary>
    /// Dock theme in Visual Studio 2005 colours.
    /// </summary>
    public class VS2005Theme : FlatDockTheme
    {
        /// <summary>
        /// Only the active caption background and the caption text change; the tabs and the
        /// inactive caption keep their system colours.
        /// </summary>
        public VS2005Theme()
        {
            CaptionActiveBack = Color.FromArgb(59, 128, 237);
            CaptionText = Color.White;
        }
    }

    /// <summary>
    /// Dock theme in Visual Studio 2012 light colours.
    /// </summary>
    public class VS2012LightTheme : FlatDockTheme
    {
        /// <summary>
        /// Every theme colour is replaced here, so none of the system defaults set in FlatDockTheme
        /// remain visible.
        /// </summary>
        public VS2012LightTheme()
        {
            StripBack = Color.FromArgb(239, 239, 242);
            TabBack = Color.FromArgb(239, 239, 242);
            TabActiveBack = Color.FromArgb(0, 122, 204);
            TabText = Color.Black;
            CaptionBack = Color.FromArgb(239, 239, 242);
            CaptionActiveBack = Color.FromArgb(0, 122, 204);
            CaptionText = Color.Black;
        }
    }
}
