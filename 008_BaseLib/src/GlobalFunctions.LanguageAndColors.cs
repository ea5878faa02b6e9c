/*
 * Looks up display text in the shared multi-language dictionary and applies it to menus and tab
 * pages. It also recolors whole control trees from the palette values kept in GlobalValues.
 * getTxtByKey is the lookup the other text methods build on: it loads the resources the first time
 * the dictionary is found empty, and it returns an empty string when a key is missing. The color
 * methods walk a control's Controls collection, handle each child by its type, and then recurse
 * into chosen container types. Every method catches its own exceptions and logs them, so a failure
 * partway through keeps the changes already made.
 */
using BaseLib.Input;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#region using 添加的命名空间
using System.Runtime.InteropServices;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using BaseLib.ZDMenuTrip;
using BaseLib.UITools;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
#endregion

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 获取文本相关---------------------------------------------------

        /// <summary>
        /// 获取股票单位名称
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static string getUnitNameByStockInfo(StockInfo stock)
        {
            // Starting from an empty string means an exception caught below also makes the method
            // return "".
            String unitName = "";
            try
            {
                // A null stock returns "" at once, without logging anything.
                if (stock == null)
                {
                    return "";
                }
                // Only the two futures market types take the futures unit key. Every other market
                // type, including any unknown value, falls through to the stock unit key.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut || stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // getTxtByKey returns "" for a missing key or a failed lookup, so the result
                    // can be empty even for a valid stock.
                    unitName = getTxtByKey("Common_UnitName_Futures");
                }
                else
                {
                    unitName = getTxtByKey("Common_UnitName_Stock");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return unitName;
        }

        /// <summary>
        /// 通过键值获取资源文本
        /// 增加参数后，可以输出如 现有资金：{0} 这样的文本
        /// 且兼容之前获取文本的接口
        /// </summary>
        /// <param name="key"></param>
        /// <param name="param">参数列表，文本中的 {0}、{1} 分别对应第一个参数、第二个参数</param>
        /// <returns></returns>
        public static string getTxtByKey(string key, params string[] param)
        {
            try
            {
                // Resources are loaded lazily. If loadResourceData still leaves the dictionary
                // empty, the load is tried again on every later call.
                if (GlobalValues.multiLanDic.Count == 0)
                {
                    loadResourceData();
                }
                // A missing key yields "" rather than the key itself. Callers such as changeTxt
                // treat an empty result as "no translation" and keep the existing text.
                if (GlobalValues.multiLanDic.ContainsKey(key))
                {
                    // 无参数，则不用处理
                    if (param == null)
                    {
                        return GlobalValues.multiLanDic[key].getValue(GlobalValues.currentLanguage);
                    }
                    else
                    {
                        // This branch also runs when no extra arguments are given, because params
                        // then passes an empty array rather than null. The loop below runs zero
                        // times and the raw text comes back unchanged.
                        var txt = GlobalValues.multiLanDic[key].getValue(GlobalValues.currentLanguage);
                        // Placeholders are filled with plain string replacement, not
                        // string.Format, so stray braces never throw. For example, "Cash: {0} of
                        // {1}" with the single argument "5" becomes "Cash: 5 of {1}", and the
                        // unmatched placeholder stays as literal text.
                        for (var i = 0; i < param.Length; i++)
                        {
                            // Replacements run in index order on the growing string. If the value
                            // inserted for {0} itself contains "{1}", the next pass replaces it
                            // too. If getValue returns null, Replace throws here and the catch
                            // below returns "".
                            txt = txt.Replace("{" + i + "}", param[i]);
                        }
                        return txt;
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an exception while loading resources, is logged and turned
                // into the same "" a missing key gives.
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 通过key获取一组多语言资源
        /// </summary>
        /// <param name="key">资源key的首字符串</param>
        /// <returns></returns>
        public static List<KeyValuePair<string, MultiLanTxt>> getListByKey(string key)
        {
            // The list is created before the try block, so entries gathered before an exception
            // are still returned.
            List<KeyValuePair<string, MultiLanTxt>> list = new List<KeyValuePair<string, MultiLanTxt>>();
            try
            {
                // This uses the same lazy first-use load as getTxtByKey.
                if (GlobalValues.multiLanDic.Count == 0)
                {
                    loadResourceData();
                }
                // Matching is by key prefix, and the results follow the dictionary's enumeration
                // order. An empty key matches every entry. A null key makes StartsWith throw; that
                // is caught, and the list comes back empty.
                foreach (KeyValuePair<string, MultiLanTxt> kvp in GlobalValues.multiLanDic)
                {
                    if (kvp.Key.StartsWith(key))
                    {
                        list.Add(kvp);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return list;
        }
        #endregion

        #region 修改控件的颜色
        /// <summary>
        /// 根据多语言资源，修改下拉菜单的文本
        /// </summary>
        /// <param name="dropdownMenu"></param>
        public static void changeTxt(ToolStripMenuItem dropdownMenu)
        {
            // Translates every menu item under a drop-down, depth first, using each item's Name as
            // its resource key.
            try
            {
                if (dropdownMenu != null)
                {
                    // DropDownItems can also hold separators and other ToolStrip items, and only
                    // ToolStripMenuItem entries are processed.
                    foreach (var menuItemObj in dropdownMenu.DropDownItems)
                    {
                        if (menuItemObj is ToolStripMenuItem)
                        {
                            ToolStripMenuItem subMenuItem = (menuItemObj as ToolStripMenuItem);
                            // When no text is found, the item keeps the text it already had.
                            var itemName = getTxtByKey(subMenuItem.Name);
                            if (!String.IsNullOrEmpty(itemName))
                            {
                                subMenuItem.Text = itemName;
                                // For user type "1", the codeNameFutures substring in the
                                // translated text is swapped for codeNameStockHK. The swap only
                                // happens when a translation was found.
                                if (GlobalValues.CurrentUserType == "1" && itemName.IndexOf(GlobalValues.codeNameFutures) >= 0)
                                {
                                    subMenuItem.Text = itemName.Replace(GlobalValues.codeNameFutures, GlobalValues.codeNameStockHK);
                                }
                            }
                            // Submenus are visited whether or not this item was translated.
                            if (subMenuItem.DropDownItems.Count > 0)
                            {
                                // The recursive call has its own try/catch, so a failure deep in a
                                // submenu is logged there and the loop over this level's siblings
                                // carries on.
                                changeTxt(subMenuItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 根据多语言资源，修改菜单的文本
        /// </summary>
        /// <param name="item"></param>
        public static void changeTxt(MenuStrip item)
        {
            // Translates the top-level items of a MenuStrip, then hands each item's drop-down to
            // the ToolStripMenuItem overload.
            try
            {
                if (item != null)
                {
                    foreach (var menuItemObj in item.Items)
                    {
                        if (menuItemObj is ToolStripMenuItem)
                        {
                            ToolStripMenuItem subMenuItem = (menuItemObj as ToolStripMenuItem);
                            var itemName = getTxtByKey(subMenuItem.Name);
                            if (!String.IsNullOrEmpty(itemName))
                            {
                                subMenuItem.Text = itemName;
                            }
                            // changeCodeName runs on every top-level item, even when no
                            // translation was found for it.
                            changeCodeName(subMenuItem);
                            if (subMenuItem.DropDownItems.Count > 0)
                            {
                                // Nested items are handled by the other overload. There, user-type
                                // text substitution is used instead of changeCodeName.
                                changeTxt(subMenuItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets each tab page's caption from the resources. It tries the common dictionary first,
        /// keyed by the page name without its last suffix, then falls back to a key built from the
        /// control name and page name. Each page is then passed to changeFormLanguage.
        /// </summary>
        private static void changeTabControlLanguage(TabControl tabControl, Control form)
        {
            try
            {
                foreach (TabPage tabControlTabPage in tabControl.TabPages)
                {
                    var name = tabControlTabPage.Name;
                    // Drops everything from the last underscore on: "page_A_2" becomes "page_A".
                    // The check suffixIndex > 0 means a name with no underscore, or whose only
                    // underscore is its first character, is used whole.
                    var suffixIndex = name.LastIndexOf("_");
                    if (suffixIndex > 0)
                    {
                        name = name.Substring(0, suffixIndex);
                    }
                    // Unlike getTxtByKey, this lookup does not trigger a resource load when the
                    // common dictionary is empty.
                    if (GlobalValues.multiLanDicCommon.ContainsKey(name))
                    {
                        Dictionary<string, MultiLanTxt> _tempDic = GlobalValues.multiLanDicCommon[name];
                        var keysList = _tempDic.Keys.ToList();
                        // Every entry under the common key is tried in turn. Each non-empty value
                        // overwrites the caption, so the last non-empty entry in enumeration order
                        // wins, and changeCodeName runs once per non-empty value.
                        for (int i = 0; i < keysList.Count; i++)
                        {
                            var newText = _tempDic[keysList[i]].getValue(GlobalValues.currentLanguage);
                            if (!string.IsNullOrEmpty(newText))
                            {
                                tabControlTabPage.Text = newText;
                                changeCodeName(tabControlTabPage);
                            }
                        }
                    }
                    else
                    {
                        //查找多语言资源
                        var itemText = getTxtByKey(tabControl.Name + "_" + tabControlTabPage.Name);
                        // The fallback key uses the full, unstripped page name, for example
                        // "tabMain_page_A_2".
                        if (!String.IsNullOrEmpty(itemText))
                        {
                            tabControlTabPage.Text = itemText;
                            changeCodeName(tabControlTabPage);
                        }
                    }
                    // Every page is passed on, whether or not its caption changed. Because the try
                    // wraps the whole loop, an exception on one page skips all pages after it.
                    changeFormLanguage(tabControlTabPage);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 修改Menu控件颜色
        /// </summary>
        /// <param name="control"></param>
        public static void ChangeControlColorMenu(Control control)
        {
            // Applies the menu palette (MainMenu* colors) to a control and its children, recursing
            // only through panels and table layouts.
            try
            {
                // The parent's own colors are set before its children are visited.
                control.BackColor = GlobalValues.MainMenuBackColor;
                control.ForeColor = GlobalValues.MainMenuFontColor;
                foreach (Control subControl in control.Controls)
                {

                    // The two login buttons get a transparent background. They still receive the
                    // menu font color after the type checks.
                    if (subControl.Name == "FormLoginPanel_button_Login" || subControl.Name == "FormLoginPanel_button_LoginInner")
                    {
                        subControl.BackColor = System.Drawing.Color.Transparent;
                    }
                    else if (subControl is DoubleBufferDataGridView)
                    {
                        // Only the header background, the grid background, the grid lines and the
                        // font are set here. Cell styles other than the column header default are
                        // left alone.
                        var dataGridView = subControl as DoubleBufferDataGridView;
                        dataGridView.ColumnHeadersDefaultCellStyle.BackColor = GlobalValues.MainMenuBackColor;
                        dataGridView.BackgroundColor = GlobalValues.MainMenuBackColor;
                        dataGridView.GridColor = GlobalValues.DataGridGridColor;
                        // A new Font is built on every call. It keeps the face name, takes its
                        // size from GridFontSize, and resets the style to Regular.
                        dataGridView.Font = new Font(dataGridView.Font.Name, GlobalValues.GridFontSize, FontStyle.Regular);
                    }
                    else if (subControl is ZDComboBoxBack)
                    {
                        (subControl as ZDComboBoxBack).setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (subControl is ZDComboBox)
                    {
                        (subControl as ZDComboBox).setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (subControl is ZDButton)
                    {
                        var btn = subControl as ZDButton;
                        btn.setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.MainMouseEnterBackColor, GlobalValues.DataGridGridColor);
                        if (btn.Tag != null && btn.Tag.ToString() == "buy")
                        {
                            btn.ForeColor = GlobalValues.buyForeColor;
                        }
                        else if (btn.Tag != null && btn.Tag.ToString() == "sale")
                        {
                            btn.ForeColor = GlobalValues.saleForeColor;
                        }
                    }
                    else if (subControl is ZDTextBoxBack)
                    {
                        (subControl as ZDTextBoxBack).setColor(GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainMenuBackColor);
                    }
                    else if (subControl is ZDTextBoxTouMing)
                    {
                        (subControl as ZDTextBoxTouMing).setColor(GlobalValues.MainMenuFontColor, GlobalValues.MainMenuFontColor);
                    }
                    else if (subControl is BaseLib.Input.ZDTextBox)
                    {
                        (subControl as BaseLib.Input.ZDTextBox).setColor(GlobalValues.MainMenuFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainMenuBackColor);
                    }
                    else if (subControl is AlphaBlendTextBox)
                    {
                        (subControl as AlphaBlendTextBox).ForeColor = GlobalValues.MainMenuFontColor;
                    }
                    else if (subControl is ZDNumericUpDown)
                    {
                        (subControl as ZDNumericUpDown).setColor(GlobalValues.MainMenuBackColor, GlobalValues.DataGridGridColor);
                    }
                    else if (subControl is PanelWithCustomBorder)
                    {
                        (subControl as PanelWithCustomBorder).Tag = 9999;
                        (subControl as PanelWithCustomBorder).BorderColor = GlobalValues.MainMenuFontColor;
                    }
                    else if (subControl is TabControlEx)
                    {
                        (subControl as TabControlEx).setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.MainMouseEnterBackColor, GlobalValues.MainSelectBackColor, GlobalValues.MainSelectForeColor, GlobalValues.DataGridGridColor);
                    }
                    else if (subControl is SwitchMenu)
                    {
                        (subControl as SwitchMenu).Tag = 9999;
                        (subControl as SwitchMenu).RefreshStyle(GlobalValues.SystemColorConfig.DefaultBackColor, GlobalValues.SystemColorConfig.DefaultBorderColor, GlobalValues.SystemColorConfig.MenuForeColor, GlobalValues.SystemColorConfig.MenuBackColor, GlobalValues.SystemColorConfig.MenuMouseEnterForeColor, GlobalValues.SystemColorConfig.MenuMouseEnterBackColor, GlobalValues.SystemColorConfig.MenuSelectForeColor, GlobalValues.SystemColorConfig.MenuSelectBackColor);
                    }
                    else if (!(subControl is ComboBox) && !(subControl is TextBox) && !(subControl is DataGridView) && !(subControl is UpDownBase))
                    {
                        // Standard ComboBox, TextBox, DataGridView and UpDownBase controls keep
                        // their own background. Only the first matching branch in this chain runs,
                        // so its order decides which handling a derived type gets.
                        subControl.BackColor = GlobalValues.MainMenuBackColor;
                    }
                    // This runs for every child after the type branch, including controls whose
                    // colors were just set through setColor.
                    subControl.ForeColor = GlobalValues.MainMenuFontColor;

                    // Only these three container kinds are descended into. Controls inside any
                    // other container keep their colors.
                    if (subControl is Panel || subControl is PanelWithCustomBorder || subControl is TableLayoutPanel)
                    {
                        ChangeControlColorMenu(subControl);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更改背景色和前景色根据GlobalValues.cs(共用)
        /// </summary>
        /// <param name="control">窗体传入控件</param>
        public static void ChangeControlColor(Control control)
        {
            // Applies the main palette (MainBackColor and MainFontColor) to a control tree.
            // Controls that implement IRefreshStyle restyle themselves, and specific custom
            // controls get their own setColor or reset calls.
            try
            {
                control.BackColor = GlobalValues.MainBackColor;
                // The foreground is left untouched for the buy and sale max-volume labels. For a
                // ZDTextBoxBack named textBox_direct, it follows the text instead: text equal to
                // TRADE_BUYSALE_BUY gets the buy color, and any other text gets the sale color.
                if ((control is ZDTextBoxBack && control.Name == "textBox_direct") || (control is Label && control.Name == "lbl_BuyMaxVol") || (control is Label && control.Name == "lbl_SaleMaxVol"))
                {
                    if (control is ZDTextBoxBack && control.Name == "textBox_direct")
                    {
                        if (control.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            control.ForeColor = GlobalValues.buyForeColor;
                        }
                        else
                        {
                            control.ForeColor = GlobalValues.saleForeColor;
                        }
                    }
                }
                else
                {
                    control.ForeColor = GlobalValues.MainFontColor;
                }
                foreach (Control subControl in control.Controls)
                {

                    // This check is separate from the chain below, so a login button is also
                    // styled by whichever branch matches its type.
                    if (subControl.Name == "FormLoginPanel_button_Login" || subControl.Name == "FormLoginPanel_button_LoginInner")
                    {
                        subControl.BackColor = System.Drawing.Color.Transparent;
                        subControl.ForeColor = GlobalValues.MainFontColor;
                    }
                    // IRefreshStyle is checked first, so a control that implements it restyles
                    // itself with false and skips every type-specific branch, including the grid
                    // branch.
                    if (subControl is IRefreshStyle)
                    {
                        (subControl as IRefreshStyle).RefreshStyle(false);
                    }
                    else if (subControl is DoubleBufferDataGridView)
                    {
                        var dataGridView = subControl as DoubleBufferDataGridView;
                        dataGridView.ColumnHeadersDefaultCellStyle.BackColor = GlobalValues.MainBackColor;
                        dataGridView.BackgroundColor = GlobalValues.MainBackColor;
                        // The context-menu renderer is reset only when the grid's menu is a
                        // ZDContextMenuStrip.
                        if (dataGridView.ContextMenuStrip != null && dataGridView.ContextMenuStrip is ZDContextMenuStrip)
                        {
                            (dataGridView.ContextMenuStrip as ZDContextMenuStrip).setRander();
                        }
                        subControl.ForeColor = GlobalValues.MainFontColor;
                    }
                    else if (subControl is Label)
                    {
                        // The max-volume labels keep their foreground color but still get the main
                        // background.
                        if (!(subControl.Name == "lbl_BuyMaxVol") && !(subControl.Name == "lbl_SaleMaxVol"))
                        {
                            subControl.ForeColor = GlobalValues.MainFontColor;
                        }
                        subControl.BackColor = GlobalValues.MainBackColor;
                    }
                    else if (subControl is ZDComboBoxBack)
                    {
                        (subControl as ZDComboBoxBack).setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (subControl is ZDComboBox)
                    {
                        (subControl as ZDComboBox).setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (subControl is ZDButtonPrice)
                    {
                        var btn = subControl as ZDButtonPrice;
                        // Skin number 4 passes MainMenuBackColor as the fourth color, where every
                        // other skin passes MainMouseEnterBackColor.
                        if (GlobalValues.currentSkinNo == 4)
                        {
                            btn.setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.MainFontColor, GlobalValues.MainMenuBackColor, GlobalValues.DataGridGridColor);
                        }
                        else
                        {
                            btn.setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.MainFontColor, GlobalValues.MainMouseEnterBackColor, GlobalValues.DataGridGridColor);
                        }
                        // Buttons tagged "buy" or "sale" get a second setColor call after the
                        // skin-based one. That call passes the buy or sale color first, white for
                        // three of the slots, and MainBorderColor.
                        if (btn.Tag != null && btn.Tag.ToString() == "buy")
                        {
                            btn.setColor(GlobalValues.buyForeColor, Color.White, Color.White, GlobalValues.MainBorderColor, Color.White);
                        }
                        else if (btn.Tag != null && btn.Tag.ToString() == "sale")
                        {
                            btn.setColor(GlobalValues.saleForeColor, Color.White, Color.White, GlobalValues.MainBorderColor, Color.White);
                        }
                    }
                    else if (subControl is ZDButton)
                    {
                        (subControl as ZDButton).RefreshColor();
                    }
                    else if (subControl is ZDTextBoxWithUpDown)
                    {
                        var zdTextBox = subControl as ZDTextBoxWithUpDown;
                        // This tests the parent control's name, not the child's. The buy/sale
                        // coloring applies to children whose parent is named textBox_direct.
                        if (control.Name == "textBox_direct")
                        {
                            zdTextBox.BackColor = GlobalValues.MainBackColor;
                            if (zdTextBox.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                zdTextBox.ForeColor = GlobalValues.buyForeColor;
                            }
                            else
                            {
                                zdTextBox.ForeColor = GlobalValues.saleForeColor;
                            }
                        }
                        else
                        {
                            // All other instances get the standard three-color setColor: font,
                            // grid line and background.
                            zdTextBox.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                        }
                    }
                    else if (subControl is ZDTextBoxBack)
                    {
                        var zdTextBox = subControl as ZDTextBoxBack;
                        if (control.Name == "textBox_direct")
                        {
                            zdTextBox.BackColor = GlobalValues.MainBackColor;
                            if (zdTextBox.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                zdTextBox.ForeColor = GlobalValues.buyForeColor;
                            }
                            else
                            {
                                zdTextBox.ForeColor = GlobalValues.saleForeColor;
                            }
                        }
                        else
                        {
                            // This mirrors the ZDTextBoxWithUpDown branch above for the plain
                            // ZDTextBoxBack type.
                            zdTextBox.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                        }
                    }
                    else if (subControl is ZDTextBoxTouMing)
                    {
                        (subControl as ZDTextBoxTouMing).setColor(GlobalValues.MainFontColor, GlobalValues.MainFontColor);
                    }
                    else if (subControl is BaseLib.Input.ZDTextBox)
                    {
                        (subControl as BaseLib.Input.ZDTextBox).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                    }
                    else if (subControl is AlphaBlendTextBox)
                    {
                        (subControl as AlphaBlendTextBox).ForeColor = GlobalValues.MainFontColor;
                    }
                    else if (subControl is ZDNumericUpDown)
                    {
                        (subControl as ZDNumericUpDown).setColor(GlobalValues.MainBackColor, GlobalValues.DataGridGridColor);
                    }
                    else if (subControl is PanelWithCustomBorder)
                    {
                        (subControl as PanelWithCustomBorder).Tag = 9999;
                        (subControl as PanelWithCustomBorder).BorderColor = GlobalValues.MainFontColor;
                        // The border and foreground both take the main font color.
                        subControl.ForeColor = GlobalValues.MainFontColor;
                    }
                    else if (subControl is TabControlEx)
                    {
                        (subControl as TabControlEx).ResetColor();
                    }
                    else if (subControl is SwitchMenu)
                    {
                        (subControl as SwitchMenu).Tag = 9999;
                        (subControl as SwitchMenu).RefreshStyle(GlobalValues.SystemColorConfig.DefaultBackColor, GlobalValues.SystemColorConfig.DefaultBorderColor, GlobalValues.SystemColorConfig.MenuForeColor, GlobalValues.SystemColorConfig.MenuBackColor, GlobalValues.SystemColorConfig.MenuMouseEnterForeColor, GlobalValues.SystemColorConfig.MenuMouseEnterBackColor, GlobalValues.SystemColorConfig.MenuSelectForeColor, GlobalValues.SystemColorConfig.MenuSelectBackColor);
                    }
                    else if (subControl is ZDCheckBoxEX)
                    {
                        ((ZDCheckBoxEX)subControl).ResertColor();
                    }
                    else if (subControl is FundPropertyControl)
                    {
                        (subControl as FundPropertyControl).RefreshStyle();
                    }
                    else if (subControl is FundSummaryControl)
                    {
                        (subControl as FundSummaryControl).RefreshStyle();
                    }
                    else if (subControl is ZDHoldInfoControl)
                    {
                        (subControl as ZDHoldInfoControl).RstColor();
                    }
                    else if (subControl is ZDSearchInput)
                    {
                        (subControl as ZDSearchInput).SetControlColor(GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);
                    }
                    else if (!(subControl is ComboBox) && !(subControl is TextBox) && !(subControl is DataGridView) && !(subControl is UpDownBase))
                    {
                        // This fallback sets both colors for any child no branch above claimed,
                        // except the standard input and grid controls.
                        subControl.BackColor = GlobalValues.MainBackColor;
                        subControl.ForeColor = GlobalValues.MainFontColor;
                    }

                    // Recursion is checked separately from the styling chain. A container is
                    // descended into even when it matched IRefreshStyle or another branch above.
                    // The set of container types is wider than in ChangeControlColorMenu.
                    if (subControl is Panel || subControl is PanelWithCustomBorder || subControl is TableLayoutPanel || subControl is TabControlEx || subControl is DoubleBufferDataGridView || subControl is SplitContainer || subControl is TabPage || subControl is XtraTabControl || subControl is XtraTabPage)
                    {
                        ChangeControlColor(subControl);
                    }
                    else if (subControl is DevExpress.XtraLayout.LayoutControl || subControl is System.Windows.Forms.TabControl)
                    {
                        ChangeControlColor(subControl);
                    }
                    else if (subControl is DevExpress.XtraEditors.XtraScrollableControl)
                    {
                        ChangeControlColor(subControl);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更改交易窗体背景色和前景色根据GlobalValues.cs(共用)
        /// </summary>
        /// <param name="control">窗体传入控件</param>
        public static void ChangeTradeControlColor(Control control, bool useCustomerStyle, bool isTradeForm)
        {
            // Recolors a trading-form tree with the trade default colors from SystemColorConfig.
            // Only the root, labels and grids are colored directly, and the method recurses
            // through container types.
            try
            {
                // The root and labels take the trade palette, while grids below still take
                // MainBackColor and MainFontColor.
                control.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                control.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                foreach (Control subControl in control.Controls)
                {
                    if (subControl.Name == "FormLoginPanel_button_Login" || subControl.Name == "FormLoginPanel_button_LoginInner")
                    {
                        subControl.BackColor = System.Drawing.Color.Transparent;
                        // The two login buttons get a transparent background and the main font
                        // color, on top of whatever the chain below does.
                        subControl.ForeColor = GlobalValues.MainFontColor;
                    }
                    // ResetSize runs for every child that implements IResetSize, before and apart
                    // from any color handling.
                    if (subControl is IResetSize)
                    {
                        (subControl as IResetSize).ResetSize();
                    }
                    // Only when both the caller's flag and the control's own UseCustomerStyle are
                    // true does the control restyle itself. Otherwise it goes through the type
                    // checks below.
                    if (useCustomerStyle && subControl is IRefreshStyle && (subControl as IRefreshStyle).UseCustomerStyle) //设置自定义样式的控件，只改变实际颜色，不修改其它东西
                    {
                        (subControl as IRefreshStyle).RefreshStyle(isTradeForm);
                    }
                    else if (subControl is DoubleBufferDataGridView)
                    {
                        var dataGridView = subControl as DoubleBufferDataGridView;
                        dataGridView.ColumnHeadersDefaultCellStyle.BackColor = GlobalValues.MainBackColor;
                        dataGridView.BackgroundColor = GlobalValues.MainBackColor;
                        subControl.ForeColor = GlobalValues.MainFontColor;
                    }
                    else if (subControl is Label)
                    {
                        // As in ChangeControlColor, the max-volume labels keep their foreground
                        // color.
                        if (!(subControl.Name == "lbl_BuyMaxVol") && !(subControl.Name == "lbl_SaleMaxVol"))
                        {
                            subControl.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                        }
                        subControl.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    }
                    else if (subControl is Panel || subControl is PanelWithCustomBorder || subControl is TableLayoutPanel
                          || subControl is TabControlEx || subControl is DoubleBufferDataGridView || subControl is SplitContainer
                          || subControl is TabPage)
                    {
                        // Recursion sits in the same else-if chain as the styling branches. A
                        // child that matched an earlier branch, such as a custom-styled container,
                        // is not descended into.
                        ChangeTradeControlColor(subControl, useCustomerStyle, isTradeForm);
                    }
                    else if (subControl is DevExpress.XtraLayout.LayoutControl)
                    {
                        ChangeTradeControlColor(subControl, useCustomerStyle, isTradeForm);
                    }
                    else if (subControl is DevExpress.XtraEditors.XtraScrollableControl)
                    {
                        ChangeTradeControlColor(subControl, useCustomerStyle, isTradeForm);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Prepares a DummyDoc for a skin change: it fixes scaling and the font, then runs
        /// ChangeControlColor over the whole form.
        /// </summary>
        public static void changeFormSkinNo(DummyDoc control)
        {
            try
            {
                // With automatic scaling and auto-size off, replacing the font on the next line
                // does not rescale or resize the form.
                control.AutoScaleMode = AutoScaleMode.None;
                control.AutoSize = false;
                // Keeps the current family and size, resets the style to Regular in point units,
                // and passes character-set byte 134 as given.
                control.Font = new Font(control.Font.FontFamily, control.Font.Size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                //背景色和前景色
                ChangeControlColor(control);
            }
            catch (Exception ex)
            {
                // A failure here, such as a null control, is logged, and the form is left partly
                // updated.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
