/*
 * Builds a vertical switch menu of labels for a fixed set of options, split into an "OverView"
 * group and an "Instance" group, with one group visible at a time. InitMenu picks the options from
 * GlobalValues feature flags, and assigning MenuItemList makes CreateMenu rebuild one docked label
 * per item. Clicking a label sets MenuOption, whose setter restyles the old and new labels,
 * switches the visible group and appends to GlobalValues.historyOperationList before TriggerEvent
 * is raised. Labels are linked to their options by the name "label_" plus the enum name, which
 * SetStyle, the hover handlers and RefreshStyle all match on. RefreshStyle must run before any
 * en-US label paints, because Label_Paint draws with the brushes it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace BaseLib
{
    [DefaultEvent("MenuItemClick")]
    public partial class ZDSwitchMenu : ZDBaseUserControl
    {
        #region public 属性
        public Color ContainerBackColor { get; set; }
        public Color BorderColor { get; set; }

        public Color ItemForeColor { get; set; }
        public Color ItemBackColor { get; set; }
        public Color ItemMouseEnterForeColor { get; set; }
        public Color ItemMouseEnterBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color ItemSelectBackColor { get; set; }

        public Brush ItemForeColorBrush { get; set; }
        public Brush ItemSelectForeColorBrush { get; set; }
        #endregion

        #region public 自定义属性
        /// <summary>
        /// Backing field; it holds the previous option while SelectedMenuOptionChanged runs, so it
        /// has to be written after that call, never before.
        /// </summary>
        MenuOption menuOption = MenuOption.None;
        [Browsable(true)]
        public MenuOption MenuOption
        {
            get
            {
                return menuOption;
            }
            set
            {
                // Setting the same option again does nothing: no restyle and no new history entry.
                if (menuOption == value)
                {
                    return;
                }

                // Called before the field is updated so it can compare the outgoing option with
                // the incoming one.
                SelectedMenuOptionChanged(value);
                menuOption = value;
                GlobalValues.historyOperationList.Add(value);
            }
        }

        #endregion

        #region private 属性
        List<MenuItem> menuItemList;

        /// <summary>
        /// Hidden from designer serialization, so the items come only from InitMenu or from code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MenuItem> MenuItemList
        {
            get
            {
                // Created lazily, so the getter never returns null; adding to the returned list
                // does not rebuild the menu, only assigning a list does.
                if (menuItemList == null)
                {
                    menuItemList = new List<MenuItem>();
                }
                return menuItemList;
            }
            set
            {
                menuItemList = value;
                // Each assignment rebuilds every label and resets the selection to
                // OverView_MarketSelf.
                CreateMenu();
            }
        }
        #endregion

        #region 构造函数
        public ZDSwitchMenu()
        {
            try
            {
                InitializeComponent();

                // Registers this control in InstanceList, the list that the base class keeps.
                InstanceList.Add(this);
                // Set after InitializeComponent, so it overrides the Font scaling mode the
                // designer assigns.
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region public 方法
        /// <summary>
        /// Builds the option list in display order and assigns it through MenuItemList, which makes
        /// CreateMenu run.
        /// </summary>
        public void InitMenu()
        {
            try
            {
                List<MenuItem> list = new List<MenuItem>();

                //菜单按key排序
                MenuItem item = new MenuItem(MenuOption.OverView_MarketSelf);
                list.Add(item);

                // Five options are always present and five depend on flags, so the menu holds
                // between 5 and 10 items; CanUseStockHKAMFlag alone gates three of them.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    item = new MenuItem(MenuOption.OverView_StockHA);
                    list.Add(item);
                }

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    item = new MenuItem(MenuOption.OverView_FuturesOut);
                    list.Add(item);
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    item = new MenuItem(MenuOption.OverView_FuturesCN);
                    list.Add(item);
                }

                item = new MenuItem(MenuOption.OverView_Option);
                list.Add(item);

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    item = new MenuItem(MenuOption.OverView_News);
                    list.Add(item);                    
                }

                item = new MenuItem(MenuOption.Instance_PicMinute);
                list.Add(item);

                item = new MenuItem(MenuOption.Instance_PicKLine);
                list.Add(item);

                item = new MenuItem(MenuOption.Instance_PicTick);
                list.Add(item);

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    item = new MenuItem(MenuOption.Instance_News);
                    list.Add(item);
                }

                // Assigning through the property, not the field, is what triggers the rebuild.
                MenuItemList = list;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region private 方法
        /// <summary>
        /// 创建菜单选项
        /// </summary>
        private void CreateMenu()
        {
            try
            {
                // Removes the previous labels so a rebuild never leaves duplicates behind.
                panel_Container.Controls.Clear();
                //菜单倒序加入容器
                for (int i = MenuItemList.Count - 1; i >= 0; i--)
                {
                    MenuItem item = MenuItemList[i];
                    CreateMenuItem(item);
                }
                // en-US labels carry no Text because Label_Paint draws them rotated, so their
                // height is set by hand to the text's measured width plus 20 pixels.
                if (GlobalValues.currentLanguage == "en-US")
                {
                    foreach (var _item in panel_Container.Controls)
                    {
                        Label _label = _item as Label;
                        MenuItem _menu = _label.Tag as MenuItem;
                        if (_menu != null)
                        {
                            _label.AutoSize = false;
                            // Controls[0] is just a convenient font source: every label gets the
                            // same 10-point font in CreateMenuItem.
                            _label.Height = GlobalFunctions.GetFontWidth(_menu.Text, panel_Container.Controls[0].Font) + 20;
                        }
                    }                    
                }
                else
                {
                    // Other languages keep the height that AutoSize computed from the stacked
                    // text, then turn AutoSize off so that height stays fixed.
                    foreach (var _item in panel_Container.Controls)
                    {
                        Label _label = _item as Label;
                        int _height = _label.Height;
                        _label.AutoSize = false;
                        _label.Height = _height;
                    }
                }                
                // This resets the selection after each rebuild. The field is cleared first so the
                // setter always restyles and regroups the rebuilt labels.
                menuOption = MenuOption.None;
                MenuOption = MenuOption.OverView_MarketSelf;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates one top-docked label for an item, tags it with that item so handlers can get its
        /// option back, and adds it to the container.
        /// </summary>
        private void CreateMenuItem(MenuItem item)
        {
            try
            {
                Label label = new Label();
                
                Font fnt;

                label.Dock = DockStyle.Top;
                if (GlobalValues.currentLanguage == "en-US")
                {
                    fnt = new Font(GlobalValues.MainFontYaHei.Name, 10F, FontStyle.Regular);
                    // Only en-US labels are painted by hand; the label gets no Text, so the base
                    // class draws no text of its own.
                    label.Paint += Label_Paint;
                }
                else
                {
                    fnt = new Font(GlobalValues.MainFontYaHei.Name, 10F, FontStyle.Regular);                    
                    // Puts a line break between characters so the text reads top to bottom, e.g.
                    // "AB" becomes "A\r\nB"; item.Text itself is overwritten with the stacked
                    // form.
                    item.Text = string.Join("\r\n", item.Text.ToCharArray());                    
                    label.Text = item.Text;
                }                         
                label.Font = fnt;
                label.ForeColor = GlobalValues.MainMenuFontColor;
                label.BackColor = GlobalValues.MainMenuBackColor;
                label.Location = new System.Drawing.Point(0, 0);
                // This name is the key that SetStyle, the hover handlers, MenuItem_Click and
                // RefreshStyle all search for.
                label.Name = "label_" + item.Name;
                label.Size = new System.Drawing.Size(90, 28);
                // AutoSize lets the label size itself to its stacked text first; CreateMenu then
                // fixes the height.
                label.AutoSize = true;
                label.TabIndex = 26;
                // The Tag carries the MenuItem, which the click and paint handlers read back.
                label.Tag = item;
                
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Padding = new Padding(0, 10, 0, 10);

                // All labels share one set of handlers, which tell the clicked label by its name
                // and Tag.
                label.Click += MenuItem_Click;
                label.MouseEnter += MenuItem_MouseEnter;
                label.MouseLeave += MenuItem_MouseLeave;

                panel_Container.Controls.Add(label);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion             

        #region private event method
        /// <summary>
        /// 计算菜单字符横向占用的角度，然后旋转画布，纵向写入；
        /// 横向字符是最后一个底部与下一个横向字符顶部紧贴的，所以要增加上下边界的间隙。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Rotates the canvas 270 degrees about the label centre and draws the text centred
                // on that point, so it reads bottom to top.
                Label lbl = sender as Label;
                MenuItem item = lbl.Tag as MenuItem;
                if(item == null)
                {
                    return;
                }

                Brush brush;
                // Only the selected option's label is drawn with the selected brush.
                if (item.MarketType == menuOption)
                {
                    brush = ItemSelectForeColorBrush;
                }
                else
                {
                    brush = ItemForeColorBrush;
                }
                Graphics g = e.Graphics;
                Font font = lbl.Font;
                // Width and height are halved as integers, e.g. a 31 x 80 label gives an origin of
                // (15, 40).
                PointF origin = new PointF(lbl.Width / 2, lbl.Height / 2);
                SizeF strSize = g.MeasureString(item.Text, font);

                System.Drawing.Drawing2D.Matrix rotatedMatrix = new System.Drawing.Drawing2D.Matrix();
                rotatedMatrix.RotateAt(270, origin, System.Drawing.Drawing2D.MatrixOrder.Append);
                g.Transform = rotatedMatrix;                
                // Pulling the start point back by half the measured size centres the string on the
                // origin after rotation.
                g.DrawString(item.Text, font, brush, origin.X - strSize.Width / 2f, origin.Y - strSize.Height / 2f);  
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SwitchMenu_Load(object sender, EventArgs e)
        {
            try
            {
                // Sizing happens on Load, after the designer has built the container.
                ResizeSwitchMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Control menu = sender as Control;
                if (menu == null)
                {
                    return;
                }
                // A click on the label that is already selected does nothing, not even raise the
                // event.
                if (menu.Name.IndexOf(menuOption.ToString()) != -1)
                {
                    return;
                }
                MenuItem _MenuItem = menu.Tag as MenuItem;
                if (_MenuItem != null)
                {
                    // Selecting through the property restyles the labels and may switch the
                    // visible group before listeners are told.
                    MenuOption = _MenuItem.MarketType;
                }
                // Raises the switch notification with the clicked option's value.
                TriggerEvent(this, (int)TAG_Enum.TAG_SwitchMenuItem, (menu.Tag as MenuItem).MarketType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null)
                {
                    return;
                }

                // The selected label keeps its selection colours while the mouse is over it.
                if (label.Name.IndexOf(menuOption.ToString()) != -1)
                {
                    return;
                }
                label.BackColor = ItemMouseEnterBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null)
                {
                    return;
                }

                // On leave, only labels that are not selected go back to the normal back colour.
                if (label.Name.IndexOf(menuOption.ToString()) != -1)
                {
                    return;
                }
                label.BackColor = ItemBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// Restyles the outgoing option's label as normal and the incoming one as selected, then
        /// shows only the incoming option's group if the group has changed.
        /// </summary>
        private void SelectedMenuOptionChanged(MenuOption newItem)
        {
            // menuOption is still the old value here; if it is None, SetStyle finds no label and
            // returns.
            SetStyle(menuOption, ItemForeColor, ItemBackColor);
            SetStyle(newItem, ItemSelectForeColor, ItemSelectBackColor);

            // Any option whose name does not contain "OverView" falls into the "Instance" group.
            string mainKey = newItem.ToString().Contains("OverView") ? "OverView" : "Instance";
            // Within one group, e.g. OverView_MarketSelf to OverView_Option, the visibility stays
            // as it is.
            if (menuOption.ToString().Contains(mainKey))
            {
                return;
            }
            foreach (Control item in panel_Container.Controls)
            {
                // Labels are named after their option, so a name test is enough to tell the groups
                // apart.
                item.Visible = item.Name.Contains(mainKey);
            }            
        }

        private void SetStyle(MenuOption menuOption, Color foreColor, Color backColor)
        {
            string menuKey = "label_" + menuOption.ToString();
            // Searches child controls recursively, so it also finds labels inside panel_Container.
            Control item = this.Controls.Find(menuKey, true).FirstOrDefault();
            if (item == null)
            {
                return;
            }
            item.ForeColor = foreColor;
            item.BackColor = backColor;
        }
        #endregion

        #region override 方法

        /// <summary>
        /// Copies the theme colours into the properties, builds the brushes Label_Paint uses, then
        /// restyles every label according to whether it is selected.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                BackColor = colorConfig.DefaultBackColor;
                ContainerBackColor = colorConfig.MenuBackColor;
                BorderColor = colorConfig.DefaultBorderColor;
                ItemForeColor = colorConfig.TabForeColor;
                ItemBackColor = colorConfig.TabBackColor;
                ItemMouseEnterForeColor = colorConfig.TabMouseEnterForeColor;
                ItemMouseEnterBackColor = colorConfig.TabMouseEnterBackColor;
                ItemSelectForeColor = colorConfig.MenuSelectForeColor;
                ItemSelectBackColor = colorConfig.MenuSelectBackColor;

                // New brushes are made on each call, so a colour change shows up the next time an
                // en-US label paints.
                ItemForeColorBrush = new SolidBrush(ItemForeColor);
                ItemSelectForeColorBrush = new SolidBrush(ItemSelectForeColor);

                panel_Container.BackColor = ContainerBackColor;

                foreach (Control item in panel_Container.Controls)
                {
                    // The selected label is found by a substring match on its name, the same test
                    // the hover and click handlers use.
                    if (item.Name.IndexOf(menuOption.ToString()) != -1)
                    {
                        item.ForeColor = ItemSelectForeColor;
                        item.BackColor = ItemSelectBackColor;
                    }
                    else
                    {
                        item.BackColor = ItemBackColor;
                        item.ForeColor = ItemForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resizes again whenever the font changes.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            ResizeSwitchMenu();
        }

        /// <summary>
        /// 调整切换菜单尺寸
        /// </summary>
        private void ResizeSwitchMenu()
        {
            // The measurement sample is two characters long, or seven in en-US, which gives a
            // wider menu there.
            string strCh = "国国";
            if (GlobalValues.currentLanguage == "en-US")
            {                
                strCh = "国国国国国国国";
            }
            // The font is set to the same face and size the labels use, so the measurement matches
            // them.
            this.Font = new Font(GlobalValues.MainFontYaHei.Name, 10F, FontStyle.Regular);
            SizeF strSize = this.CreateGraphics().MeasureString(strCh, this.Font);

            // Three pixels are added to the measured height as a margin.
            int height = (int)strSize.Height + 3;

            for (int i = MenuItemList.Count - 1; i >= 0; i--)
            {
                MenuItem item = MenuItemList[i];
                // Only items with a matching "panel_" container are resized, and each such
                // container is expected to hold a "label_" and a "lbl_sel_" label.
                Control[] cts = panel_Container.Controls.Find("panel_" + item.Name, false);
                if(cts == null || cts.Length == 0)
                {
                    continue;
                }
                Panel pl = cts[0] as Panel;
                Label lb = pl.Controls.Find("label_" + item.Name, false)[0] as Label;
                Label lbl = pl.Controls.Find("lbl_sel_" + item.Name, false)[0] as Label;
                pl.Height = height;
                lb.Height = height;
                lbl.Height = height;
                // The selection marker gets 5% of the measured width, e.g. a 40-pixel sample gives
                // a 2-pixel marker.
                lbl.Width = (int)(strSize.Width * 0.05);
            }
            // The control's width is the sample's width plus the right padding.
            this.Width = (int)strSize.Width + this.Padding.Right;
            
        }
        #endregion    

        #region MenuItem类
        /// <summary>
        /// Pairs an option with its enum name, which is used in control names, and its display
        /// text.
        /// </summary>
        public class MenuItem
        {
            public MenuItem(MenuOption option)
            {
                Name = option.ToString();
                // Display text is looked up under the key "MenuOption_" plus the enum name.
                Text = GlobalFunctions.getTxtByKey("MenuOption_" + Name);
                MarketType = option;
            }

            public string Name { get; set; }
            public string Text { get; set; }
            public MenuOption MarketType { get; set; }
        }
        #endregion        
    }
}
