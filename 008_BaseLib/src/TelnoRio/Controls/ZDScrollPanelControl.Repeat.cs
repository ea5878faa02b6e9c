/*
 * Hosts a horizontal strip of controls that is scrolled with left and right arrow labels instead
 * of a visible scrollbar. Items adds controls to panel_controlContainer, which sits inside the
 * auto-scrolling panel_scroll. CalWidth sets the container's width to the items' total, and the
 * size handler then shows the arrow panel when that total exceeds the control's width. When
 * panel_scroll shows a horizontal bar, the handler makes panel_scroll taller so the bar falls
 * below the clipping panel_scrollContainer. The arrows move AutoScrollPosition by one panel width,
 * and RefreshStyle picks a color table by whether Tag is set and paints the panels' background
 * from it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 带向左、向右滚动按钮的控件
    /// </summary>
    public class ZDScrollPanelControl : ZDBaseUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_button;
        private System.Windows.Forms.Label button_right;
        private System.Windows.Forms.Label button_left;
        private System.Windows.Forms.Panel panel_scrollContainer;
        private System.Windows.Forms.Panel panel_scroll;
        private System.Windows.Forms.Panel panel_controlContainer;

        /// <summary>
        /// Hidden from designer serialization, so the color table is not written into a form's
        /// designer code; the constructor creates a fresh one instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MenuControlColorTable MenuControlColorTable { get; set; }

        /// <summary>
        /// 所有Tab标题的容器
        /// </summary>
        public virtual ZDControlCollection<Control> Items { get; set; }

        public ZDScrollPanelControl()
        {
            InitializeComponent();
            this.MenuControlColorTable = new MenuControlColorTable();
            // Controls added through Items land in panel_controlContainer, which is the content
            // that panel_scroll scrolls.
            this.Items = new ZDControlCollection<Control>(this.panel_controlContainer);
            this.panel_scroll.SizeChanged += this.Panel_scroll_SizeChanged;
        }

        /// <summary>
        /// 绑定左右切换按钮事件
        /// </summary>
        private void button_left_Click(object sender, EventArgs e)
        {
            try
            {
                // AutoScrollPosition reads back negative offsets but is set with positive ones, so
                // -X is the current offset, and one panel width is subtracted from it; e.g. offset
                // 1000 with width 862 gives 138.
                Point point = new Point(-this.panel_scroll.AutoScrollPosition.X - this.panel_scroll.Width, 0);
                this.panel_scroll.AutoScrollPosition = point;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void button_right_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same sign rule and adds one panel width to the current offset; e.g.
                // offset 300 with width 862 gives 1162.
                Point point = new Point(this.panel_scroll.Width - this.panel_scroll.AutoScrollPosition.X, 0);
                this.panel_scroll.AutoScrollPosition = point;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        //set backcolor and forecolor
        private void SetStyle(Control ctrl, Color foreColor, Color backColor)
        {
            if (ctrl == null)
            {
                return;
            }
            ctrl.ForeColor = foreColor;
            ctrl.BackColor = backColor;
        }

        public override void RefreshStyle(bool isTradeForm = false)
        {
            // A null Tag selects the main-window colors. Any other Tag selects the trade colors,
            // which also keep DefaultForeColor for hovered and selected items.
            try
            {
                //非交易界面样式(主界面,适用于MDI_Main窗体的ribbonControl1上所有按钮样式一致情况下)
                if (Tag == null)
                {
                    MenuControlColorTable.BackColor = GlobalValues.SystemColorConfig.TabBackColor;
                    MenuControlColorTable.ItemBackColor = GlobalValues.SystemColorConfig.TabBackColor;
                    MenuControlColorTable.ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    MenuControlColorTable.ItemMouseEnterBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    MenuControlColorTable.ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                    MenuControlColorTable.ItemSelectBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    MenuControlColorTable.ItemSelectForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                }
                else
                {
                    //交易界面样式
                    MenuControlColorTable.BackColor = GlobalValues.SystemColorConfig.CommondityItemBackColor;
                    MenuControlColorTable.ItemBackColor = GlobalValues.SystemColorConfig.CommondityItemBackColor;
                    MenuControlColorTable.ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    MenuControlColorTable.ItemMouseEnterBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    MenuControlColorTable.ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    MenuControlColorTable.ItemSelectBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                    MenuControlColorTable.ItemSelectForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                }

                // Applies the table just filled to this control's panels.
                RefreshStyle();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        public void RefreshStyle(MenuControlColorTable colorTable)
        {
            try
            {
                // A null table is ignored and the current one is kept. Otherwise the caller's
                // instance itself is stored, so later changes to it are seen here.
                if (colorTable == null)
                {
                    return;
                }
                MenuControlColorTable = colorTable;

                RefreshStyle();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        protected virtual void RefreshStyle()
        {
            try
            {
                // Only BackColor is applied, to the control and all three panels, and the item
                // colors in the table are not used here.
                BackColor = MenuControlColorTable.BackColor;
                panel_scrollContainer.BackColor = MenuControlColorTable.BackColor;
                panel_scroll.BackColor = MenuControlColorTable.BackColor;
                panel_controlContainer.BackColor = MenuControlColorTable.BackColor;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Tab标题的总宽度
        /// </summary>
        public int TabHeadWidth
        {
            get
            {
                try
                {
                    // The content width is the container's width, which CalWidth sets and the size
                    // handler compares with this control's width.
                    return this.panel_controlContainer.Width;
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); return 0; }
            }
            set
            {
                this.panel_controlContainer.Width = value;
            }
        }

        public void CalWidth()
        {
            try
            {
                // Sums the widths of every item, giving 0 for an empty list, then re-runs the size
                // check; e.g. items 120, 150 and 200 wide give 470, which in a 400-wide control
                // shows the arrows.
                this.TabHeadWidth = this.Items.Sum(x => x.Width);
                ZDScrollPanelControl_SizeChanged(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void ZDScrollPanelControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The arrows show only when the content is wider than the whole control.
                // SendToBack makes panel_button dock before the Fill-docked panel_scrollContainer,
                // so it takes the right edge and the scroll area shrinks beside it.
                if (TabHeadWidth > this.Width)
                {
                    this.panel_button.Visible = true;
                    this.panel_button.SendToBack();
                }
                else
                {
                    this.panel_button.Visible = false;
                }

                // A visible horizontal bar is pushed out of view by making panel_scroll taller
                // than this control by 17 pixels times SystemDpi, rounded up; e.g. SystemDpi 1.25
                // gives 21.25, so 22. panel_scrollContainer does not scroll, so the extra height
                // is clipped.
                if (this.panel_scroll.HorizontalScroll.Visible)
                {
                    this.panel_scroll.Height = this.Height + (int)Math.Ceiling(17 * GlobalValues.SystemDpi);
                }
                else
                {
                    this.panel_scroll.Height = this.Height;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void Panel_scroll_SizeChanged(object sender, EventArgs e)
        {
            // Re-runs the same check, because panel_scroll's scrollbar visibility can change with
            // its size.
            ZDScrollPanelControl_SizeChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
        /// A List that mirrors each change into the container's Controls. Its methods hide List's
        /// methods with new, so calls made through a List&lt;T&gt; or interface reference skip the
        /// container. Items is declared with this type, so calls on Items use these methods.
        /// </summary>
        public class ZDControlCollection<T> : List<T> where T : Control
        {
            private Control container;
            public ZDControlCollection(Control container)
            {
                this.container = container;
            }

            /// <summary>
            /// Null items are ignored. Each added item goes to child index 0, so container order is
            /// the reverse of list order and list index i sits at child index Count-1-i; e.g.
            /// adding A, B and C gives children C, B, A.
            /// </summary>
            public new void Add(T item)
            {
                try
                {
                    if (item == null) {
                        return;
                    }
                    base.Add(item);
                    this.container.Controls.Add(item);
                    //为了保证MDI_Main的默认顶部按钮在所有按钮左边
                    this.container.Controls.SetChildIndex(item, 0);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }

            public new void Insert(int index, T item)
            {
                try
                {
                    if (item == null) {
                        return;
                    }
                    // An index past Count throws here and is logged, and nothing reaches the
                    // container. The child index mirrors the list index, as Add does, only while
                    // the container holds nothing but these items.
                    base.Insert(index, item);
                    this.container.Controls.Add(item);
                    // E.g. a list A, B, C with children C, B, A: Insert(1, X) makes Count 4 and
                    // the child index 4-1-1=2, giving C, B, X, A.
                    this.container.Controls.SetChildIndex(item, this.Count - 1 - index);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }

            public new void Clear()
            {
                try
                {
                    // Clears the container's Controls collection as a whole, not only the listed
                    // items.
                    base.Clear();
                    this.container.Controls.Clear();
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }

            public new bool Remove(T item)
            {
                try
                {
                    // The item leaves the container first and then the list. The return value is
                    // the list's result, or false if an exception was logged.
                    this.container.Controls.Remove(item);
                    return base.Remove(item);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
                return false;
            }

            public new void RemoveAt(int index)
            {
                try
                {
                    // Removes by item, not by position. An index out of range throws and is
                    // logged, and if the item appears more than once, its first copy is the one
                    // removed from the list.
                    this.Remove(this[index]);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }
        }
    }
}
