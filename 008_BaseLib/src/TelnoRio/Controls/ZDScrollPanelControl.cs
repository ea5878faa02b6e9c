/*
 * Two horizontally scrolling strips that host a row of child controls inside nested panels. Items
 * enter panel_controlContainer through ZDControlCollection, which keeps a list and that panel's
 * children in step. CalWidth sets the inner panel's width to the sum of item widths, and the size
 * handler compares it with the control's width to show or hide the right-hand button panel and to
 * stretch panel_scroll when it has a horizontal scroll bar. ZDScrollControl offers a '+' overflow
 * button raising OnOverflowButtonClick; ZDScrollPanelControl offers '<' and '>' labels that page
 * the view. Colours go from GlobalValues into a MenuControlColorTable, chosen by whether Tag is
 * set, then onto the panels.
 */
namespace BaseLib.TelnoRio.Controls
{
    using BaseLib;
    using CommonClassLib;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Strip variant whose right-hand panel holds a single '+' overflow button instead of scroll
    /// arrows.
    /// </summary>
    public class ZDScrollControl : ZDBaseUserControl
    {
        private System.ComponentModel.IContainer components;
        private Panel panel_button;
        private Panel panel_scroll;
        /// <summary>
        /// Docked left inside panel_scroll and parent of every item; its width (TabHeadWidth) sets
        /// how far panel_scroll can scroll.
        /// </summary>
        private Panel panel_controlContainer;
        /// <summary>
        /// Fills the control and clips panel_scroll, which can be made taller than it.
        /// </summary>
        private Panel panel_scrollContainer;
        /// <summary>
        /// Assigning a new collection here does not move or remove controls already in
        /// panel_controlContainer.
        /// </summary>
        public virtual ZDControlCollection<Control> Items { get; set; }
        /// <summary>
        /// Raised on the overflow button's mouse press unless label_overflow_Click finds its Tag
        /// flag set.
        /// </summary>
        public event EventHandler OnOverflowButtonClick;
        private SimpleButton label_overflow;
        /// <summary>
        /// InitializeComponent must run first, because Items binds to panel_controlContainer, which
        /// it creates. The extra hook makes panel_scroll's own resizes rerun the layout check.
        /// </summary>
        public ZDScrollControl()
        {
            this.InitializeComponent();
            this.MenuControlColorTable = new MenuControlColorTable();
            this.Items = new ZDControlCollection<Control>(this.panel_controlContainer);
            this.panel_scroll.SizeChanged += new EventHandler(this.Panel_scroll_SizeChanged);
        }

        /// <summary>
        /// Scrolls back by one visible width. AutoScrollPosition reads as a negative offset but is
        /// set with a positive one, hence the negation. At offset 300 with width 200, the read
        /// value is -300 and the new position is 100.
        /// </summary>
        private void button_left_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Point autoScrollPosition = new System.Drawing.Point(-this.panel_scroll.AutoScrollPosition.X - this.panel_scroll.Width, 0);
                this.panel_scroll.AutoScrollPosition = autoScrollPosition;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Scrolls forward one visible width, then snaps to the item at the new left edge. With
        /// width 200 and a read position of -100, the target is 300. If an item spans x = 300, the
        /// view is moved to that item's Location so it starts flush left.
        /// </summary>
        private void button_right_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Point autoScrollPosition = new System.Drawing.Point(this.panel_scroll.Width - this.panel_scroll.AutoScrollPosition.X, 0);
                this.panel_scroll.AutoScrollPosition = autoScrollPosition;
                Control childAtPoint = this.panel_controlContainer.GetChildAtPoint(new System.Drawing.Point(autoScrollPosition.X, 0));
                // With no item at that x, for example past the last one, the plain page scroll
                // stands.
                if (childAtPoint == null)
                {
                    return;
                }
                this.panel_scroll.AutoScrollPosition = childAtPoint.Location;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Runs on MouseDown, not Click. Tag is true when WndProc last saw message 0x210 while
        /// ZDStockFutureMenu's context menu was visible. In that case the press is swallowed
        /// without raising the event, and the flag stays set until WndProc sees that message again
        /// with the menu hidden.
        /// </summary>
        private void label_overflow_Click(object sender, EventArgs e)
        {
            if (this.label_overflow.Tag != null)
            {
                return;
            }
            this.label_overflow.Tag = null;
            OnOverflowButtonClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Applies one fore/back colour pair to a control; a null control is ignored.
        /// </summary>
        private void SetStyle(Control ctrl, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            if (ctrl == null)
            {
                return;
            }
            ctrl.ForeColor = foreColor;
            ctrl.BackColor = backColor;
        }

        /// <summary>
        /// Before base handling, each message 0x210 records in label_overflow.Tag whether the
        /// shared ZDStockFutureMenu.contextMenuStrip is visible, for label_overflow_Click to read.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x210)
            {
                if (BaseLib.Menu.ZDStockFutureMenu.contextMenuStrip.Visible)
                {
                    this.label_overflow.Tag = true;
                }
                else
                {
                    this.label_overflow.Tag = null;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Writes into the existing MenuControlColorTable rather than a new one. A null Tag selects
        /// the tab palette, whose hover and selection use the main-menu selection fore colour. Any
        /// non-null Tag selects the commodity-item background and keeps the default fore colour on
        /// hover and selection.
        /// </summary>
        public override void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                if (this.Tag == null)
                {
                    this.MenuControlColorTable.BackColor = GlobalValues.SystemColorConfig.TabBackColor;
                    this.MenuControlColorTable.ItemBackColor = GlobalValues.SystemColorConfig.TabBackColor;
                    this.MenuControlColorTable.ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    this.MenuControlColorTable.ItemMouseEnterBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                    this.MenuControlColorTable.ItemSelectBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemSelectForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                }
                else
                {
                    this.MenuControlColorTable.BackColor = GlobalValues.SystemColorConfig.CommondityItemBackColor;
                    this.MenuControlColorTable.ItemBackColor = GlobalValues.SystemColorConfig.CommondityItemBackColor;
                    this.MenuControlColorTable.ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    this.MenuControlColorTable.ItemMouseEnterBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    this.MenuControlColorTable.ItemSelectBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemSelectForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                }
                // Calls the parameterless virtual overload, so a subclass override of it also
                // runs.
                this.RefreshStyle();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Hidden from designer serialization, so generated designer code never sets it; the
        /// constructor supplies the default table.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MenuControlColorTable MenuControlColorTable { get; set; }


        /// <summary>
        /// Adopts a caller's table and repaints. Null is ignored and leaves both the current table
        /// and the colours unchanged.
        /// </summary>
        public void RefreshStyle(MenuControlColorTable colorTable)
        {
            try
            {
                if (colorTable == null)
                {
                    return;
                }
                this.MenuControlColorTable = colorTable;
                this.RefreshStyle();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Pushes the table's background onto this control and its three panels, and its item
        /// colours onto the overflow button. Hover uses the Select colours; the MouseEnter colours
        /// are not read here.
        /// </summary>
        protected virtual void RefreshStyle()
        {
            try
            {
                this.BackColor = this.MenuControlColorTable.BackColor;
                this.panel_scrollContainer.BackColor = this.MenuControlColorTable.BackColor;
                this.panel_scroll.BackColor = this.MenuControlColorTable.BackColor;
                this.panel_controlContainer.BackColor = this.MenuControlColorTable.BackColor;

                this.label_overflow.Appearance.BackColor = this.MenuControlColorTable.ItemBackColor;
                this.label_overflow.Appearance.ForeColor = this.MenuControlColorTable.ItemForeColor;
                this.label_overflow.AppearanceHovered.BackColor = this.MenuControlColorTable.ItemSelectBackColor;
                this.label_overflow.AppearanceHovered.ForeColor = this.MenuControlColorTable.ItemSelectForeColor;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Width of panel_controlContainer, meant to equal the total width of all items. The getter
        /// logs any failure and returns 0.
        /// </summary>
        public int TabHeadWidth
        {
            get
            {
                try
                {
                    return this.panel_controlContainer.Width;
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                    return 0;
                }
            }
            set
            {
                this.panel_controlContainer.Width = value;
            }
        }

        /// <summary>
        /// Call after items are added, removed or resized, because the collection never updates
        /// this width itself. Items 120, 80 and 150 wide give 350; in a control 300 wide the button
        /// panel then shows.
        /// </summary>
        public void CalWidth()
        {
            try
            {
                this.TabHeadWidth = Enumerable.Sum<Control>(this.Items, x => x.Width);
                this.ZDScrollPanelControl_SizeChanged(null, null);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void ZDScrollPanelControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The button panel appears only while the items are wider than the whole control,
                // e.g. 350 > 300.
                if (this.TabHeadWidth > base.Width)
                {
                    this.panel_button.Visible = true;
                    // SendToBack puts panel_button last in the z-order. WinForms then docks it
                    // first, so it claims its right-hand strip before panel_scrollContainer fills
                    // the rest.
                    this.panel_button.SendToBack();
                }
                else
                {
                    this.panel_button.Visible = false;
                }
                // With a horizontal scroll bar, panel_scroll grows past the control by 17 scaled
                // by SystemDpi and rounded up. Its bottom strip, where that bar is drawn, falls
                // outside panel_scrollContainer and is clipped. At Height 30 and SystemDpi 1.25,
                // 21.25 rounds to 22 and the height becomes 52.
                if (this.panel_scroll.HorizontalScroll.Visible)
                {
                    this.panel_scroll.Height = base.Height + (int)Math.Ceiling((double)(GlobalValues.SystemDpi * 17f));
                }
                else
                {
                    this.panel_scroll.Height = base.Height;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Setting panel_scroll.Height above raises this event again, so the check reruns with the
        /// new size.
        /// </summary>
        private void Panel_scroll_SizeChanged(object sender, EventArgs e)
        {
            this.ZDScrollPanelControl_SizeChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nesting is control → panel_scrollContainer (Fill) → panel_scroll (Top, AutoScroll) →
        /// panel_controlContainer (Left, 1000 wide), with panel_button docked Right around
        /// label_overflow.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_button = new Panel();
            this.label_overflow = new SimpleButton();
            this.panel_scrollContainer = new Panel();
            this.panel_scroll = new Panel();
            this.panel_controlContainer = new Panel();
            this.panel_button.SuspendLayout();
            this.panel_scrollContainer.SuspendLayout();
            this.panel_scroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.label_overflow);
            this.panel_button.Dock = DockStyle.Right;
            this.panel_button.Location = new System.Drawing.Point(862, 0);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(25, 221);
            this.panel_button.TabIndex = 2;
            // 
            // label_overflow
            // 
            this.label_overflow.ButtonStyle = BorderStyles.NoBorder;
            this.label_overflow.Dock = DockStyle.Fill;
            this.label_overflow.Location = new System.Drawing.Point(0, 0);
            this.label_overflow.Name = "label_overflow";
            this.label_overflow.ShowFocusRectangle = DefaultBoolean.False;
            this.label_overflow.Size = new System.Drawing.Size(25, 221);
            this.label_overflow.TabIndex = 2;
            this.label_overflow.Text = "+";
            this.label_overflow.MouseDown += new MouseEventHandler(this.label_overflow_Click);
            // 
            // panel_scrollContainer
            // 
            this.panel_scrollContainer.Controls.Add(this.panel_scroll);
            this.panel_scrollContainer.Dock = DockStyle.Fill;
            this.panel_scrollContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_scrollContainer.Name = "panel_scrollContainer";
            this.panel_scrollContainer.Size = new System.Drawing.Size(862, 221);
            this.panel_scrollContainer.TabIndex = 9;
            // 
            // panel_scroll
            // 
            this.panel_scroll.AutoScroll = true;
            this.panel_scroll.Controls.Add(this.panel_controlContainer);
            this.panel_scroll.Dock = DockStyle.Top;
            this.panel_scroll.Location = new System.Drawing.Point(0, 0);
            this.panel_scroll.Name = "panel_scroll";
            this.panel_scroll.Size = new System.Drawing.Size(862, 158);
            this.panel_scroll.TabIndex = 9;
            // 
            // panel_controlContainer
            // 
            this.panel_controlContainer.AutoScroll = true;
            this.panel_controlContainer.Dock = DockStyle.Left;
            this.panel_controlContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_controlContainer.Name = "panel_controlContainer";
            this.panel_controlContainer.Size = new System.Drawing.Size(1000, 141);
            this.panel_controlContainer.TabIndex = 10;
            // 
            // ZDScrollControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_scrollContainer);
            this.Controls.Add(this.panel_button);
            this.Name = "ZDScrollControl";
            this.Size = new System.Drawing.Size(887, 221);
            this.SizeChanged += new EventHandler(this.ZDScrollPanelControl_SizeChanged);
            this.panel_button.ResumeLayout(false);
            this.panel_scrollContainer.ResumeLayout(false);
            this.panel_scroll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// List that mirrors its changes into a container's Controls. Its methods hide, not
        /// override, the List ones, so calls through a base List or IList reference change only the
        /// list. So do members not redefined here, such as AddRange or the indexer setter. List
        /// order runs opposite to child index: the last list item is child 0.
        /// </summary>
        public class ZDControlCollection<T> : List<T> where T : Control
        {
            private Control container;
            public ZDControlCollection(Control container)
            {
                this.container = container;
            }

            /// <summary>
            /// Nulls are skipped. The item moves to child index 0, the front of the z-order. If
            /// items are docked Left, WinForms docks front controls last, so each new item lands
            /// right of earlier ones.
            /// </summary>
            public new void Add(T item)
            {
                try
                {
                    if (item == null)
                    {
                        return;
                    }
                    base.Add(item);
                    container.Controls.Add(item);
                    container.Controls.SetChildIndex(item, 0);
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }
            /// <summary>
            /// Keeps the reversed mapping: after inserting, Count - 1 - index is the child
            /// position. Inserting at 1 into three items gives Count 4 and child index 2. A bad
            /// index throws in List.Insert and is only logged.
            /// </summary>
            public new void Insert(int index, T item)
            {
                try
                {
                    if (item == null)
                    {
                        return;
                    }
                    base.Insert(index, item);
                    container.Controls.Add(item);
                    container.Controls.SetChildIndex(item, this.Count - 1 - index);
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }

            /// <summary>
            /// Also removes any container children not added through this collection;
            /// Controls.Clear does not dispose them.
            /// </summary>
            public new void Clear()
            {
                try
                {
                    base.Clear();
                    container.Controls.Clear();
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }

            /// <summary>
            /// Detaches the control first, then reports whether the list held it; any exception
            /// yields false.
            /// </summary>
            public new bool Remove(T item)
            {
                try
                {
                    container.Controls.Remove(item);
                    return base.Remove(item);
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }

                return false;
            }

            /// <summary>
            /// Goes through Remove so the container stays in step; a bad index throws in the
            /// indexer and is logged, with nothing removed.
            /// </summary>
            public new void RemoveAt(int index)
            {
                try
                {
                    this.Remove(this[index]);
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }
        }
    }

    public partial class ZDScrollPanelControl : ZDBaseUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_button;
        /// <summary>
        /// Arrow labels inside panel_button, each 12 wide; clicking one pages panel_scroll by one
        /// visible width.
        /// </summary>
        private System.Windows.Forms.Label button_right;
        private System.Windows.Forms.Label button_left;
        private System.Windows.Forms.Panel panel_scrollContainer;
        private System.Windows.Forms.Panel panel_scroll;
        private System.Windows.Forms.Panel panel_controlContainer;

        /// <summary>
        /// Replacing the collection leaves existing children of panel_controlContainer in place.
        /// </summary>
        public virtual ZDControlCollection<Control> Items { get; set; }

        /// <summary>
        /// InitializeComponent creates panel_controlContainer, so it must run before Items is bound
        /// to it.
        /// </summary>
        public ZDScrollPanelControl()
        {
            InitializeComponent();
            this.MenuControlColorTable = new MenuControlColorTable();
            this.Items = new ZDControlCollection<Control>(panel_controlContainer);
            panel_scroll.SizeChanged += Panel_scroll_SizeChanged;
        }

        /// <summary>
        /// Same paging as ZDScrollControl: at offset 300 with width 200, the view moves back to
        /// 100.
        /// </summary>
        private void button_left_Click(object sender, EventArgs e)
        {
            try
            {
                Point target = new Point(-panel_scroll.AutoScrollPosition.X - panel_scroll.Width, 0);
                panel_scroll.AutoScrollPosition = target;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Pages forward one width, then aligns the item found at the new left edge to the start of
        /// the view; with no item there, the page scroll stands.
        /// </summary>
        private void button_right_Click(object sender, EventArgs e)
        {
            try
            {
                Point target = new Point(panel_scroll.Width - panel_scroll.AutoScrollPosition.X, 0);
                panel_scroll.AutoScrollPosition = target;

                Control ctrl = panel_controlContainer.GetChildAtPoint(new Point(target.X, 0));
                if (ctrl == null)
                {
                    return;
                }
                panel_scroll.AutoScrollPosition = ctrl.Location;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Null controls are ignored.
        /// </summary>
        private void SetStyle(Control ctrl, Color foreColor, Color backColor)
        {
            if (ctrl == null)
            {
                return;
            }
            ctrl.ForeColor = foreColor;
            ctrl.BackColor = backColor;
        }

        /// <summary>
        /// Kept out of designer code; the constructor gives the default table.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MenuControlColorTable MenuControlColorTable { get; set; }

        /// <summary>
        /// Tag chooses the palette exactly as in ZDScrollControl, and the values overwrite the
        /// existing table.
        /// </summary>
        public override void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                if (this.Tag == null)
                {
                    this.MenuControlColorTable.BackColor = GlobalValues.SystemColorConfig.TabBackColor;
                    this.MenuControlColorTable.ItemBackColor = GlobalValues.SystemColorConfig.TabBackColor;
                    this.MenuControlColorTable.ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    this.MenuControlColorTable.ItemMouseEnterBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                    this.MenuControlColorTable.ItemSelectBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemSelectForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                }
                else
                {
                    this.MenuControlColorTable.BackColor = GlobalValues.SystemColorConfig.CommondityItemBackColor;
                    this.MenuControlColorTable.ItemBackColor = GlobalValues.SystemColorConfig.CommondityItemBackColor;
                    this.MenuControlColorTable.ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    this.MenuControlColorTable.ItemMouseEnterBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    this.MenuControlColorTable.ItemSelectBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    this.MenuControlColorTable.ItemSelectForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                }

                RefreshStyle();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A null table is ignored and the current colours stay.
        /// </summary>
        public void RefreshStyle(MenuControlColorTable colorTable)
        {
            try
            {
                if (colorTable == null)
                {
                    return;
                }
                this.MenuControlColorTable = colorTable;
                RefreshStyle();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike ZDScrollControl, only the background panels are coloured here; the arrow labels
        /// keep their own colours.
        /// </summary>
        protected virtual void RefreshStyle()
        {
            try
            {
                this.BackColor = this.MenuControlColorTable.BackColor;
                this.panel_scrollContainer.BackColor = this.MenuControlColorTable.BackColor;
                this.panel_scroll.BackColor = this.MenuControlColorTable.BackColor;
                this.panel_controlContainer.BackColor = this.MenuControlColorTable.BackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int TabHeadWidth
        {
            get
            {
                try
                {
                    return this.panel_controlContainer.Width;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                    return 0;
                }
            }
            set
            {
                this.panel_controlContainer.Width = value;
            }
        }

        /// <summary>
        /// Sums item widths into TabHeadWidth, e.g. 120 + 80 + 150 = 350, then reruns the layout
        /// check; call it after item changes.
        /// </summary>
        public void CalWidth()
        {
            try
            {
                this.TabHeadWidth = Items.Sum(x => x.Width);
                ZDScrollPanelControl_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZDScrollPanelControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.TabHeadWidth > this.Width)
                {
                    this.panel_button.Visible = true;
                    // Sent to the back so it docks first and keeps its right strip.
                    this.panel_button.SendToBack();
                }
                else
                {
                    this.panel_button.Visible = false;
                }
                if (this.panel_scroll.HorizontalScroll.Visible)
                {
                    // The added height, 17 × SystemDpi rounded up, pushes the horizontal scroll
                    // bar below panel_scrollContainer's clipped area.
                    this.panel_scroll.Height = this.Height + (int)Math.Ceiling(17 * GlobalValues.SystemDpi);
                }
                else
                {
                    this.panel_scroll.Height = this.Height;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fires again when the handler resets panel_scroll.Height.
        /// </summary>
        private void Panel_scroll_SizeChanged(object sender, EventArgs e)
        {
            ZDScrollPanelControl_SizeChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same nesting as ZDScrollControl, but panel_button holds '&lt;' docked Left and '&gt;'
        /// docked Right inside its 25-wide strip, both wired to Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_button = new System.Windows.Forms.Panel();
            this.button_right = new System.Windows.Forms.Label();
            this.button_left = new System.Windows.Forms.Label();
            this.panel_scrollContainer = new System.Windows.Forms.Panel();
            this.panel_scroll = new System.Windows.Forms.Panel();
            this.panel_controlContainer = new System.Windows.Forms.Panel();
            this.panel_button.SuspendLayout();
            this.panel_scrollContainer.SuspendLayout();
            this.panel_scroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.button_right);
            this.panel_button.Controls.Add(this.button_left);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_button.Location = new System.Drawing.Point(862, 0);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(25, 221);
            this.panel_button.TabIndex = 2;
            // 
            // button_right
            // 
            this.button_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_right.Location = new System.Drawing.Point(13, 0);
            this.button_right.Name = "button_right";
            this.button_right.Size = new System.Drawing.Size(12, 221);
            this.button_right.TabIndex = 1;
            this.button_right.Text = ">";
            this.button_right.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_right.Click += new System.EventHandler(this.button_right_Click);
            // 
            // button_left
            // 
            this.button_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_left.Location = new System.Drawing.Point(0, 0);
            this.button_left.Name = "button_left";
            this.button_left.Size = new System.Drawing.Size(12, 221);
            this.button_left.TabIndex = 0;
            this.button_left.Text = "<";
            this.button_left.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_left.Click += new System.EventHandler(this.button_left_Click);
            // 
            // panel_scrollContainer
            // 
            this.panel_scrollContainer.Controls.Add(this.panel_scroll);
            this.panel_scrollContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_scrollContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_scrollContainer.Name = "panel_scrollContainer";
            this.panel_scrollContainer.Size = new System.Drawing.Size(862, 221);
            this.panel_scrollContainer.TabIndex = 9;
            // 
            // panel_scroll
            // 
            this.panel_scroll.AutoScroll = true;
            this.panel_scroll.Controls.Add(this.panel_controlContainer);
            this.panel_scroll.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_scroll.Location = new System.Drawing.Point(0, 0);
            this.panel_scroll.Name = "panel_scroll";
            this.panel_scroll.Size = new System.Drawing.Size(862, 158);
            this.panel_scroll.TabIndex = 9;
            // 
            // panel_controlContainer
            // 
            this.panel_controlContainer.AutoScroll = true;
            this.panel_controlContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_controlContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_controlContainer.Name = "panel_controlContainer";
            this.panel_controlContainer.Size = new System.Drawing.Size(1000, 141);
            this.panel_controlContainer.TabIndex = 10;
            // 
            // ZDScrollPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_scrollContainer);
            this.Controls.Add(this.panel_button);
            this.Name = "ZDScrollPanelControl";
            this.Size = new System.Drawing.Size(887, 221);
            this.SizeChanged += new System.EventHandler(this.ZDScrollPanelControl_SizeChanged);
            this.panel_button.ResumeLayout(false);
            this.panel_scrollContainer.ResumeLayout(false);
            this.panel_scroll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Same mirroring collection as ZDScrollControl.ZDControlCollection, but declared
        /// separately, so the two types are not interchangeable.
        /// </summary>
        public class ZDControlCollection<T> : List<T> where T : Control
        {
            private Control container;
            public ZDControlCollection(Control container)
            {
                this.container = container;
            }

            public new void Add(T item)
            {
                try
                {
                    if (item == null)
                    {
                        return;
                    }
                    base.Add(item);
                    container.Controls.Add(item);
                    // Child index 0 is the front of the z-order, the reverse of list order.
                    container.Controls.SetChildIndex(item, 0);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
            public new void Insert(int index, T item)
            {
                try
                {
                    if (item == null)
                    {
                        return;
                    }
                    base.Insert(index, item);
                    container.Controls.Add(item);
                    // E.g. inserting at 1 into three items gives child index 4 - 1 - 1 = 2.
                    container.Controls.SetChildIndex(item, this.Count - 1 - index);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            public new void Clear()
            {
                try
                {
                    base.Clear();
                    // Removes every container child, not just collection items, without disposing
                    // them.
                    container.Controls.Clear();
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            public new bool Remove(T item)
            {
                try
                {
                    // Detached from the container first; exceptions yield false.
                    container.Controls.Remove(item);
                    return base.Remove(item);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                return false;
            }
            public new void RemoveAt(int index)
            {
                try
                {
                    Remove(this[index]);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }
    }

}
