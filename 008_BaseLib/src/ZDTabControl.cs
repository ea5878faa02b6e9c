/*
 * Wraps a TabControlEx in a UserControl so a row of tab headers wider than the control can be
 * scrolled sideways with two small buttons or the mouse wheel. The tab strip is undocked and sized
 * to the full width of all its headers. Scrolling sets a negative Left so the chosen header starts
 * at the control's left edge. RstUpDownBtn reruns on resize and on page add/remove: it decides
 * whether the button panel is shown and sets lastDisplayIdx, the furthest index that may be
 * scrolled to. DisplayTabHeader then clamps every scroll to that index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 扩展的TabControl，支持多选项卡放置及切换，可自定义切换按钮
    /// </summary>
    public class ZDTabControl : UserControl
    {
        /// <summary>
        /// Public delegate fields that relay tabCtrl's events with tabCtrl as the sender; the
        /// selection one is called before the header is scrolled into view.
        /// </summary>
        public EventHandler SelectedIndexChanged;
        public MouseEventHandler MouseClick;

        private TabControlEx tabCtrl;
        private TabPage tabPage1;
        private Panel pnlContainer;
        private ZDButton btnLeft;
        private ZDButton btnRight;

        /// <summary>
        /// Index of the tab whose header sits at the left edge, and the highest index it may reach;
        /// the second is recomputed by RstUpDownBtn.
        /// </summary>
        private int currentDisplayIdx;
        private int lastDisplayIdx;

        /// <summary>
        /// No shown code changes this, so the constructor branch always runs.
        /// </summary>
        private bool useCustomDirectBtn = true; //是否使用自定义左右切换按钮

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDTabControl()
        {
            InitializeComponent();
            
            // ControlAdded/ControlRemoved fire as pages are added to or removed from tabCtrl, so
            // the overflow layout tracks the page count.
            tabCtrl.SelectedIndexChanged += tabCtrl_SelectedIndexChanged;
            tabCtrl.MouseClick += tabCtrl_MouseClick;
            tabCtrl.ControlAdded += TabPage_Added;
            tabCtrl.ControlRemoved += TabPage_Removed;

            if(useCustomDirectBtn)
            {
                // Replaces the arrow glyphs set in InitializeComponent.
                btnLeft.Text = "<"; btnRight.Text = ">";
                // Undocking lets tabCtrl become wider than this control and be shifted left by
                // DisplayTabHeader.
                tabCtrl.Dock = DockStyle.None;
                tabCtrl.Location = new Point(this.Padding.Left, this.Padding.Top);
            }

        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Header heights follow the control height; the new ItemSize is applied after the
            // overflow layout is recomputed.
            RstUpDownBtn();
            tabCtrl.ItemSize = new Size(tabCtrl.ItemSize.Width, this.Height);
        }
        private void btnLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Visible is also false while the hidden pnlContainer holds the button, so wheel
            // scrolling does nothing unless the strip overflows.
            if (!btnLeft.Visible) return;
            if (currentDisplayIdx > 0)
                currentDisplayIdx--;
            DisplayTabHeader(currentDisplayIdx);
        }
        private void btnRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (!btnRight.Visible) return;
            // Steps right only while below lastDisplayIdx; DisplayTabHeader clamps again.
            if (currentDisplayIdx <= lastDisplayIdx - 1)
                currentDisplayIdx++;
            DisplayTabHeader(currentDisplayIdx);
        }
        private void TabPage_Added(object sender, ControlEventArgs e)
        {
            RstUpDownBtn();
        }
        private void TabPage_Removed(object sender, ControlEventArgs e)
        {
            RstUpDownBtn();
        }

        /// <summary>
        /// 重写虚拟方法，实现鼠标滚轮切换
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            
            base.OnMouseWheel(e);
            // Wheel up (Delta > 0) scrolls toward earlier tabs, wheel down toward later ones.
            if (!tabCtrl.MouseWheelSwitch) return;
            if (e.Delta > 0)
            {
                btnLeft_MouseDown(this, e);
            }
            else
            {
                btnRight_MouseDown(this, e);
            }

        }

        /// <summary>
        /// 获取TabControlEx的控制器集合
        /// </summary>
        public new Control.ControlCollection Controls
        {
            get 
            {
                // Hides the base collection so pages added through this property land in tabCtrl;
                // InitializeComponent uses base.Controls to host tabCtrl and the panel themselves.
                return tabCtrl.Controls; 
            }
        }
        /// <summary>
        /// 获取TabControlEx的对象
        /// </summary>
        public TabControlEx GetCtrl()
        {
            // Gives access to TabControlEx members that this class does not forward.
            return tabCtrl;
        }
        /// <summary>
        /// 重新设置左右按钮
        /// </summary>
        public void RefreshBtn()
        {
            // Public way into the same layout pass, which otherwise runs only on resize and page
            // add/remove.
            RstUpDownBtn();
        }
        /// <summary>
        ///重新设置左右按钮
        /// </summary>
        private void RstUpDownBtn()
        {
            // Default when every header fits, or when the loop below never finds a cut-off.
            lastDisplayIdx = tabCtrl.TabCount - 1;
            // Strip width is the total header width plus 3 pixels scaled by
            // GlobalValues.SystemDpi.
            tabCtrl.Width = GlobalFunctions.getTabControlHeadWidth(tabCtrl) + (int)(3 * GlobalValues.SystemDpi);
            tabCtrl.Height = this.Height - 2;
            if (tabCtrl.Width > this.Width)
            {
                pnlContainer.Visible = true;
                Rectangle upDownBtnRect = tabCtrl.GetUpDownButtonRect();
                // Example: an up/down rect 40 wide gives a 46-wide panel; with padding 4 each
                // button is 46/2-4 = 19 wide.
                pnlContainer.Width = upDownBtnRect.Width + 6;
                btnLeft.Dock = DockStyle.Left;
                btnLeft.Width = pnlContainer.Width / 2 - pnlContainer.Padding.Left;
                btnRight.Dock = DockStyle.Right;
                btnRight.Width = pnlContainer.Width / 2 - pnlContainer.Padding.Right;
                // The strip runs under the panel, so the panel must be drawn on top.
                pnlContainer.BringToFront();
                
                //计算当前头部标签可见的最后一个下标
                int headwidth = 0;
                for (int i = 0; i < tabCtrl.TabPages.Count; i++)
                {
                    headwidth += tabCtrl.GetTabRect(i).Width;
                    // Stops at the first header after which the rest of the strip fits the area
                    // left of the panel. Example: strip 403, control 300, panel 48 (252 visible),
                    // four tabs of 100: at i=1 the remainder 203 < 252, so i becomes 2 and
                    // lastDisplayIdx = 2.
                    if (tabCtrl.Width - headwidth < this.Width - pnlContainer.Width)
                    {
                        if (i != (tabCtrl.TabPages.Count - 1)) i++; 
                        lastDisplayIdx = i;
                        return;
                    }
                }
            }
            else
            {
                pnlContainer.Visible = false;
                // Everything fits, so the strip goes back to the left edge.
                tabCtrl.Left = 0;
            }

        }

        private void DisplayTabHeader(int idx)
        {
            // Prevents scrolling past the point where the last tabs fill the visible area.
            if (idx > lastDisplayIdx) idx = lastDisplayIdx;
            currentDisplayIdx = idx;
            Rectangle tabRect = tabCtrl.GetTabRect(idx);
            // Shifting by the header's own Left puts it at the left edge, e.g. a header at x=200
            // gives Left = -200.
            tabCtrl.Left = 0 - tabRect.Left;

            tabCtrl.Refresh();
        }

        #region 重载TabControl相关属性和方法

        /// <summary>
        /// Everything in this region forwards directly to tabCtrl.
        /// </summary>
        public bool MouseWheelSwitch { get { return tabCtrl.MouseWheelSwitch; } set { tabCtrl.MouseWheelSwitch = value; } }

        public Color ArrowColor { get { return tabCtrl.ArrowColor; } set { tabCtrl.ArrowColor = value; } }
        public Color BaseColor { get { return tabCtrl.BaseColor; } set { tabCtrl.BaseColor = value; } }
        public Color BorderColor { get { return tabCtrl.BorderColor; } set { tabCtrl.BorderColor = value; } }
        public AnchorStyles Border { get { return tabCtrl.Border; } set { tabCtrl.Border = value; } }
        public void setColor(Color backcolor, Color forecolor, Color entercolor, Color selectedbackcolor, Color selectedforecolor, Color borderColor)
        {
            tabCtrl.setColor(backcolor, forecolor, entercolor, selectedbackcolor, selectedforecolor, borderColor);
        }
        public void setColor(Color backcolor, Color forecolor, Color enterbackcolor, Color enterforecolor, Color selectedbackcolor, Color selectedforecolor, Color borderColor)
        {
            tabCtrl.setColor(backcolor, forecolor, enterbackcolor, enterforecolor, selectedbackcolor, selectedforecolor, borderColor);
        }
        public void ResetColor()
        {
            tabCtrl.ResetColor();
            // The scroll buttons repaint with the reset colors too.
            btnLeft.RefreshColor(); btnRight.RefreshColor();
        }
        private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(sender, e);

            // -1 means no tab is selected; returning avoids asking for a tab rectangle at that
            // index.
            if (SelectedIndex == -1) return;
            Rectangle tabRect = GetTabRect(SelectedIndex);
            // Scrolls only when the strip overflows and the selected header's left edge lies left
            // of the control or beyond the area covered by the panel.
            if (tabCtrl.Width > this.Width && (tabCtrl.Left + tabRect.Left < 0 ||
                tabCtrl.Left + tabRect.Left > this.Width - pnlContainer.Width))
                DisplayTabHeader(SelectedIndex);
        }
        private void tabCtrl_MouseClick(object sender, MouseEventArgs e)
        {
            if (MouseClick != null)
                MouseClick(sender, e);
        }
        public TabDrawMode DrawMode { get { return tabCtrl.DrawMode; } set { tabCtrl.DrawMode = value; } }

        public bool HotTrack { get { return tabCtrl.HotTrack; } set { tabCtrl.HotTrack = value; } }

        /// <summary>
        /// Makes the property grid repaint when the image list changes.
        /// </summary>
        [RefreshPropertiesAttribute(RefreshProperties.Repaint)]
        public ImageList ImageList { get { return tabCtrl.ImageList; } set { tabCtrl.ImageList = value; } }

        public Size ItemSize { get { return tabCtrl.ItemSize; } set { tabCtrl.ItemSize = value; } }

        public bool Multiline { get { return tabCtrl.Multiline; } set { tabCtrl.Multiline = value; } }

        public virtual bool RightToLeftLayout { get { return tabCtrl.RightToLeftLayout; } set { tabCtrl.RightToLeftLayout = value; } }

        public int RowCount { get { return tabCtrl.RowCount; } }

        public int SelectedIndex { get { return tabCtrl.SelectedIndex; } set { tabCtrl.SelectedIndex = value; } }

        /// <summary>
        /// Calls the selection handler directly after assigning, so subscribers are notified and
        /// the scroll-into-view check runs from this setter.
        /// </summary>
        public TabPage SelectedTab { get { return tabCtrl.SelectedTab; } set { tabCtrl.SelectedTab = value; tabCtrl_SelectedIndexChanged(tabCtrl, new EventArgs()); } }

        public TabSizeMode SizeMode { get { return tabCtrl.SizeMode; } set { tabCtrl.SizeMode = value; } }

        public bool ShowToolTips { get { return tabCtrl.ShowToolTips; } set { tabCtrl.ShowToolTips = value; } }

        public int TabCount { get { return tabCtrl.TabCount; } }

        public TabControl.TabPageCollection TabPages { get { return tabCtrl.TabPages; } }

        public TabAlignment Alignment { get { return tabCtrl.Alignment; } set { tabCtrl.Alignment = value; } }

        public TabAppearance Appearance { get { return tabCtrl.Appearance; } set { tabCtrl.Appearance = value; } }

        public void DeselectTab(string tabPageName) { tabCtrl.DeselectTab(tabPageName); }

        public void DeselectTab(TabPage tabPage) { tabCtrl.DeselectTab(tabPage); }

        public void DeselectTab(int index) { tabCtrl.DeselectTab(index); }

        public Control GetControl(int index) { return tabCtrl.GetControl(index); }

        public Rectangle GetTabRect(int index) { return tabCtrl.GetTabRect(index); }

        public void SelectTab(string tabPageName) { tabCtrl.SelectTab(tabPageName); }

        public void SelectTab(TabPage tabPage) { tabCtrl.SelectTab(tabPage); }

        public void SelectTab(int index) { tabCtrl.SelectTab(index); }

        #endregion

        #region ----组件生成的代码----

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when non-null; the base call disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrl = new BaseLib.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.btnLeft = new ZDButton();
            this.btnRight = new ZDButton();
            this.tabCtrl.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();

            // 
            // tabCtrl
            // 
            this.tabCtrl.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabCtrl.Border = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))));
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabCtrl.IsDelayRefresh = false;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.MouseWheelSwitch = false;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(304, 28);
            this.tabCtrl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage1.Location = new System.Drawing.Point(1, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(302, 2);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.btnLeft);
            this.pnlContainer.Controls.Add(this.btnRight);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlContainer.Location = new System.Drawing.Point(256, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Padding = new System.Windows.Forms.Padding(4);
            this.pnlContainer.Size = new System.Drawing.Size(48, 28);
            this.pnlContainer.TabIndex = 1;
            this.pnlContainer.Visible = false;
            // 
            // btnLeft
            // 
            this.btnLeft.alpha = 255;
            this.btnLeft.arc = 2;
            this.btnLeft.BorderColor = System.Drawing.Color.Silver;
            this.btnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLeft.Location = new System.Drawing.Point(4, 4);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.needDrawXuXian = false;
            this.btnLeft.Size = new System.Drawing.Size(20, 20);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.Text = "◀";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseDown);
            // 
            // btnRight
            // 
            this.btnRight.alpha = 255;
            this.btnRight.arc = 2;
            this.btnRight.BorderColor = System.Drawing.Color.Silver;
            this.btnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRight.Location = new System.Drawing.Point(24, 4);
            this.btnRight.Name = "btnRight";
            this.btnRight.needDrawXuXian = false;
            this.btnRight.Size = new System.Drawing.Size(20, 20);
            this.btnRight.TabIndex = 1;
            this.btnRight.Text = "▶";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseDown);
            // 
            // ZDTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.pnlContainer);
            base.Controls.Add(this.tabCtrl);
            this.Name = "ZDTabControl";
            this.Size = new System.Drawing.Size(304, 28);
            this.tabCtrl.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
