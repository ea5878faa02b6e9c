using BaseLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// The strategy window's left menu (data check, import, export, trading sessions, sound
    /// settings, tips): each item is a panel holding an icon panel and a caption, and a click on
    /// either runs the item.
    /// </summary>
    public partial class FormStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// Records each item's icon panel with its icon, so the icon is kept when the item is
        /// recoloured.
        /// </summary>
        private void InitMenuIconDic()
        {
            menuIconDic.Clear();
            foreach (Control icon in new Control[] { panel5, panel16, panel4, panel14, panel12, panel10, panel8, panel6 })
            {
                menuIconDic[icon] = new List<Bitmap> { icon.BackgroundImage as Bitmap };
            }
        }

        private void InitMenuColor()
        {
            foreach (Control icon in menuIconDic.Keys)
            {
                SetMenuItemColor(icon, GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);
            }
        }

        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            SetMenuItemColor(MenuItemChild(sender), GlobalValues.MainFontColor, GlobalValues.MainMouseEnterBackColor);
        }

        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            SetMenuItemColor(MenuItemChild(sender), GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);
        }

        /// <summary>
        /// A control inside the item, whichever of the item or its parts raised the event.
        /// </summary>
        private static Control MenuItemChild(object sender)
        {
            Control control = sender as Control;
            return control != null && control.Name.StartsWith("panel_strategy_leftMenu_") && control.Controls.Count > 0 ? control.Controls[0] : control;
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                Control item = control != null && control.Name.StartsWith("panel_strategy_leftMenu_") ? control : control?.Parent;
                if (item == panel_strategy_leftMenu_checkdata)
                {
                    GlobalFunctions.logOperation("策略窗体数据校验菜单操作");
                    doStrategyOrderDataCheck();
                }
                else if (item == panel_strategy_leftMenu_export)
                {
                    new FormStrategyExport().ShowDialog();
                }
                else if (item == panel_strategy_leftMenu_import)
                {
                    FormStrategyImport f = new FormStrategyImport();
                    f.InfoHandler += this.InfoHandler;
                    f.ShowDialog();
                }
                else if (item == panel_strategy_leftMenu_tradeTime)
                {
                    new Strategy.FormTimeSpanChoose().ShowDialog();
                }
                else if (item == panel_strategy_leftMenu_set)
                {
                    new FormStrategySet2().ShowDialog();
                }
                else if (item == panel_strategy_leftMenu_tip)
                {
                    GlobalValues.ZDToolTip.IsNeddTip = !GlobalValues.ZDToolTip.IsNeddTip;
                    if (GlobalValues.ZDToolTip.IsNeddTip)
                    {
                        BindControlTip();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
