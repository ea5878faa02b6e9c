/*
 * Builds a collapsible two-level side menu from menuLst and reports which sub-item the user picks.
 * RstMenu, run on Load, replaces the menu panels: each top-level entry becomes a container panel
 * holding a header (name label plus a triangle label) followed by one label per sub-entry.
 * Clicking the triangle collapses or expands the container, and clicking an enabled sub-label sets
 * SelectedMenuName, which recolours every label through RstPnlColor and raises ValueChanged. Label
 * Tags hold the entry's enabled flag as a bool, and container Tags hold the container's full
 * expanded height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    /// <summary>
    /// 掌订宝的菜单控件
    /// </summary>
    public partial class ZDOBSMenu : UserControl
    {
        /// <summary>
        /// Must be filled before the control loads, or RstMenu must be called again afterwards, for
        /// entries to appear; each entry's subMenuLst must be non-null.
        /// </summary>
        public List<ZDOBSMenuDto> menuLst;
        private string selectedMenu;

        private const string SUB_MENU_LBL_START = "subMenuNmLbl_";
        private const string MAIN_MENU_LBL_START = "menuNmLbl_";
        private const string SIGN_LBL_START = "showLbl_";
        private const string MAIN_MENU_PNL_START = "mainMenu_";
        private const string MAIN_MENU_CONTAINER_START = "menuContainer_";

        /// <summary>
        /// 被选中的子菜单改变时触发
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Used only by RstMenu to measure item size.
        /// </summary>
        public Font Font = GlobalValues.MainFontSongTi;
        /// <summary>
        /// 用于改变菜单的显示符号（三角形的朝向）
        /// </summary>
        string[] Sign = new string[2] { "▲", "▼" };

        /// <summary>
        /// 被选中的子菜单的名称
        /// </summary>
        public string SelectedMenuName
        {
            get { return selectedMenu; }
            set 
            {
                // Assigning the current name again neither recolours nor raises ValueChanged.
                if (selectedMenu != value)
                {
                    selectedMenu = value;
                    RstControlColor();
                    if (ValueChanged != null) { ValueChanged(this, new EventArgs()); }
                }
            }
        }

        public ZDOBSMenu()
        {
            InitializeComponent();
        }

        #region private

        private void ZDOBSMenu_Load(object sender, EventArgs e)
        {
            RstMenu();
        }

        #region 三角形的转向效果
        private void mainMenu_Click(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label lbl = sender as Label;

                // The label's parent is the header panel and its grandparent is the container,
                // whose Tag stores the full height set in RstMenu.
                int maxHeight = int.Parse(lbl.Parent.Parent.Tag.ToString());

                // "▲" means expanded: the container shrinks to the header height and shows "▼";
                // otherwise it is restored to the stored height, e.g. 64 for three sub-items of
                // height 16.
                if (Sign[0] == lbl.Text)
                {
                    lbl.Text = Sign[1];
                    lbl.Parent.Parent.Height = lbl.Parent.Height;
                }
                else
                {
                    lbl.Text = Sign[0];
                    lbl.Parent.Parent.Height = maxHeight;
                }
            }
        }
        #endregion

        #region 点击事件
        private void subMenu_Click(object sender, EventArgs e)
        {
            // Strips the prefix to recover the sub-entry's menuName.
            string menuName = (sender as Label).Name.Replace(SUB_MENU_LBL_START, "");

            // Disabled sub-items (Tag false) ignore clicks.
            if ((bool)(sender as Label).Tag)
            {
                SelectedMenuName = menuName;
            }
        }
        #endregion

        //--------------------------------------------------

        #region 删除所有菜单然后重新添加

        /// <summary>
        /// 更改所有菜单的颜色
        /// </summary>
        public void RstControlColor()
        {
            RstPnlColor(pnlMenu);

            pnlMenu.BorderColor = GlobalValues.DataGridGridColor;
        }

        /// <summary>
        /// 删除所有菜单然后重新添加
        /// </summary>
        public void RstMenu()
        {
            // Only containers made by earlier RstMenu calls, recognised by their name prefix, are
            // removed and disposed.
            foreach (Panel old in pnlMenu.Controls.OfType<Panel>().Where(p => p.Name.StartsWith(MAIN_MENU_CONTAINER_START)).ToList())
            {
                pnlMenu.Controls.Remove(old);
                old.Dispose();
            }

            if (menuLst != null && menuLst.Count > 0)
            {
                // Item width and height come from the size of a seven-character wide-glyph string
                // in Font, rounded up; the whole control takes that width.
                SizeF sizeF = CreateGraphics().MeasureString(
                    "国国国国国国国",
                    Font);
                int itemW = (int)Math.Ceiling(sizeF.Width);
                int itemH = (int)Math.Ceiling(sizeF.Height);

                Width = itemW;

                foreach (ZDOBSMenuDto item in menuLst)
                {
                    Panel menuContainer = new Panel();
                    menuContainer.Dock = DockStyle.Top;
                    menuContainer.Name = MAIN_MENU_CONTAINER_START + item.menuName;

                    Panel mainMenu = new Panel();
                    mainMenu.Dock = DockStyle.Top;
                    mainMenu.Name = MAIN_MENU_PNL_START + item.menuName;

                    #region 父菜单文字
                    Label nameLbl = new Label();
                    nameLbl.Name = MAIN_MENU_LBL_START + item.menuName;
                    nameLbl.AutoSize = false;
                    nameLbl.Dock = DockStyle.Fill;
                    nameLbl.Text = item.menuName;
                    nameLbl.TextAlign = ContentAlignment.MiddleRight;
                    nameLbl.Tag = item.enabled;
                    mainMenu.Controls.Add(nameLbl);
                    #endregion

                    #region 父菜单展开标签
                    Label signLbl = new Label();
                    signLbl.Name = SIGN_LBL_START + item.menuName;
                    signLbl.AutoSize = false;
                    signLbl.Dock = DockStyle.Right;
                    signLbl.Text = Sign[0];
                    signLbl.TextAlign = ContentAlignment.MiddleLeft;
                    signLbl.Width = 25;
                    signLbl.Click += new EventHandler(mainMenu_Click);
                    signLbl.Tag = item.enabled;
                    mainMenu.Controls.Add(signLbl);
                    #endregion

                    mainMenu.Height = itemH;
                    menuContainer.Controls.Add(mainMenu);
                    // WinForms docks controls in reverse z-order, so bringing each Top-docked
                    // control to the front places it below those added before; headers stay above
                    // their sub-items, and containers appear in list order.
                    mainMenu.BringToFront();

                    SetMainMenuByItem(menuContainer, item.subMenuLst, itemH);

                    // Full height is one row for the header plus one per sub-item, e.g. three
                    // sub-items at 16 pixels give 64; the Tag keeps it for re-expanding.
                    menuContainer.Height = (item.subMenuLst.Count + 1) * itemH;

                    menuContainer.Tag = menuContainer.Height;

                    pnlMenu.Controls.Add(menuContainer);
                    menuContainer.BringToFront();
                }
            }
        }


        #endregion

        #region 改变菜单的颜色

        /// <summary>
        /// 更改当前容器内的菜单的的颜色
        /// </summary>
        /// <param name="container"></param>
        private void RstPnlColor(Panel container)
        {
            // Recurses into nested panels so header, triangle and sub-item labels are all
            // recoloured; every label here must carry a bool Tag or the cast throws.
            foreach (Control item in container.Controls)
            {
                if (item is Panel)
                {
                    RstPnlColor(item as Panel);
                }
                else if (item is Label)
                {
                    Label lbl = item as Label;

                    if ((bool)lbl.Tag)
                    {
                        // Matching uses Contains on the label name, so with selectedMenu "A" a
                        // label named subMenuNmLbl_AB, and a header or triangle label containing
                        // "A", are also highlighted.
                        if (!string.IsNullOrEmpty(selectedMenu) && lbl.Name.Contains(selectedMenu))
                        {
                            lbl.ForeColor = GlobalValues.BtnForeColor;
                        }
                        else
                        {
                            lbl.ForeColor = GlobalValues.MainMenuFontColor;
                        }
                    }
                    else
                    {
                        // Disabled entries always use DisableColor, whatever is selected.
                        lbl.ForeColor = GlobalValues.DisableColor;
                    }
                }
            }
        }
        #endregion

        #region 生成主菜单

        /// <summary>
        /// 生成主菜单
        /// </summary>
        /// <param name="mainMenu"></param>
        /// <param name="itemLst"></param>
        private void SetMainMenuByItem(Panel mainMenu, List<ZDOBSMenuDto> itemLst, int menuH)
        {
            // Adds one label per sub-entry; the sub-entries' own subMenuLst values are not read,
            // so the menu has two levels.
            foreach (ZDOBSMenuDto item in itemLst)
            {
                #region 父菜单文字
                Label nameLbl = new Label();
                nameLbl.Name = SUB_MENU_LBL_START + item.menuName;
                nameLbl.AutoSize = false;
                nameLbl.Dock = DockStyle.Top;
                // The two trailing spaces keep the right-aligned text off the panel's right edge.
                nameLbl.Text = item.menuName + "  ";
                nameLbl.Height = menuH;
                nameLbl.TextAlign = ContentAlignment.MiddleRight;
                nameLbl.Tag = item.enabled;
                mainMenu.Controls.Add(nameLbl);
                nameLbl.Click += new EventHandler(subMenu_Click);
                #endregion

                nameLbl.BringToFront();
            }
        }

        #endregion

        #endregion
    }
}
