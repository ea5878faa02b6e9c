using BaseLib.Input;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Walks only the direct children of control and dispatches each one by its runtime type.
        /// Only the branches that call back into this method descend further, so a child matched by
        /// no recursing branch is left unvisited along with everything inside it; a plain
        /// UserControl is one example. The else-if chain stops at the first type that matches, so a
        /// derived type must be tested before its base: LinkLabel before Label, TableLayoutPanel
        /// before Panel. Moving a base-class test upward silently routes derived controls through
        /// the wrong branch.
        /// </summary>
        public static void changeFormLanguage(Control control)
        {
            // One try covers the whole walk. An exception thrown while handling any child skips
            // the remaining siblings and every deeper level of this call. It is only logged, and
            // the caller never sees an error. The text helpers called below catch their own
            // exceptions, so their failures do not stop the walk.
            try
            {
                if (control != null)
                {
                    // Theme colours are read from GlobalValues on every call. Calling again after
                    // the skin changes therefore recolours the tree as well as retranslating it.
                    if (control is Form)
                    {
                        (control as Form).BackColor = GlobalValues.MainBackColor;
                        (control as Form).ForeColor = GlobalValues.MainFontColor;
                        Form form = control as Form;
                        // The title key is the form name plus "_Title", for example
                        // "FormOrder_Title". A missing or empty translation keeps the designer
                        // caption.
                        string txt = getTxtByKey(control.Name + "_Title");
                        if (!string.IsNullOrEmpty(txt))
                        {
                            control.Text = txt;
                        }
                        form.Icon = SystemImageConfig.Icon;
                        changeCodeName(form);
                    }

                    if (control.Controls != null)
                    {
                        foreach (Control c in control.Controls)
                        {
                            // This test is not part of the else-if chain. SetValue runs for every
                            // child that implements IInitValue, whatever branch that child also
                            // takes below.
                            if (c is IInitValue)
                            {
                                (c as IInitValue).SetValue();
                            }
                            // This heads the chain, so a control implementing IRefreshStyle gets
                            // no text, Tag or colour handling from the branches below. Its
                            // children are not walked here either.
                            if (c is IRefreshStyle)
                            {
                                (c as IRefreshStyle).RefreshStyle();
                            }
                            else if (c is MenuStrip)
                            {
                                (c as MenuStrip).Tag = 9999;
                                changeTxt(c as MenuStrip);
                            }
                            else if (c is Form)
                            {
                                Form form = c as Form;
                                string txt = getTxtByKey(form.Name + "_Title");
                                if (!string.IsNullOrEmpty(txt))
                                {
                                    control.Text = txt;
                                }
                                form.Icon = SystemImageConfig.Icon;
                                changeCodeName(form);
                                changeFormLanguage(form);
                            }
                            else if (c is TableLayoutPanel)
                            {
                                (c as TableLayoutPanel).Tag = 9999;
                                changeFormLanguage(c as TableLayoutPanel);
                            }
                            else if (c is Panel)
                            {
                                // Any Panel-derived type not tested above lands here and is
                                // recursed into. Its Tag is left as it is.
                                changeFormLanguage(c as Panel);
                            }
                            else if (c is TabControlEx)
                            {
                                TabControlEx tab = c as TabControlEx;
                                tab.ResetColor();
                                // The tab control is passed together with this container, not with
                                // itself, as the parent used for naming.
                                changeTabControlLanguage(tab, control);
                            }
                            else if (c is TabControl)
                            {
                                changeTabControlLanguage(c as TabControl, control);
                            }
                            else if (c is ListView)
                            {
                                ListView lv = c as ListView;
                                lv.Tag = 9999;
                                // Header keys use the zero-based column position, so the first
                                // column of listView1 reads "listView1_Header_0". Reordering the
                                // columns in the designer changes which text each column receives.
                                int index = 0;
                                foreach (ColumnHeader ch in lv.Columns)
                                {
                                    string txt = getTxtByKey(lv.Name + "_Header_" + index);
                                    if (!string.IsNullOrEmpty(txt))
                                    {
                                        ch.Text = txt;
                                    }
                                    // This runs for every column, even when no translation was
                                    // found.
                                    changeCodeName(ch);
                                    ++index;
                                }
                            }
                            else if (c is LinkLabel)
                            {
                                LinkLabel label = c as LinkLabel;
                                label.Tag = 9999;
                                label.ForeColor = GlobalValues.MainFontColor;
                                // LinkLabel derives from Label. This branch must stay above the
                                // Label branch, or the LinkLabel overload of setLabelTxt is never
                                // reached.
                                setLabelTxt(control, label);
                            }
                            else if (c is Label)
                            {
                                Label label = c as Label;
                                label.Tag = 9999;
                                label.ForeColor = GlobalValues.MainFontColor;
                                setLabelTxt(control, label);
                            }
                            else if (c is PanelWithCustomBorder)
                            {
                                //无文本，不重置名称
                                (c as PanelWithCustomBorder).Tag = 9999;
                                (c as PanelWithCustomBorder).BorderColor = GlobalValues.MainFontColor;
                            }
                            else if (c is CheckBox)
                            {
                                CheckBox checkBox = c as CheckBox;
                                checkBox.Tag = 9999;
                                setCheckBoxTxt(control, checkBox);
                            }
                            else if (c is RadioButton)
                            {
                                RadioButton radio = c as RadioButton;
                                radio.Tag = 9999;
                                string txt = getTxtByKey(control.Name + "_" + radio.Name);
                                radio.Text = txt;
                                changeCodeName(radio);
                            }
                            else if (c is ZDButton)
                            {
                                ZDButton button = c as ZDButton;
                                button.BackColor = GlobalValues.MainBackColor;
                                button.ForeColor = GlobalValues.MainFontColor;
                                setZDButtonTxt(control, button);
                                button.RefreshColor();
                            }
                            else if (c is ZDUserToolBotton)
                            {
                                ZDUserToolBotton buttonBar = c as ZDUserToolBotton;

                                string baseName = buttonBar.Name;
                                // The base name drops the last underscore and everything after it,
                                // so "bar_query_1" becomes "bar_query". A name with no underscore,
                                // or whose only underscore is the first character, is kept whole
                                // because the index must be above zero.
                                int baseIndex = baseName.LastIndexOf("_");
                                if (baseIndex > 0)
                                {
                                    baseName = baseName.Substring(0, baseIndex);
                                }
                                // When the base name is a common group, only the entry keyed by
                                // the full control name is used. If that entry is absent or empty,
                                // the text stays unchanged and the per-form keys below are not
                                // tried.
                                if (GlobalValues.multiLanDicCommon.ContainsKey(baseName))
                                {
                                    Dictionary<string, MultiLanTxt> reminderMultiLanDic = GlobalValues.multiLanDicCommon[baseName];
                                    //查找当前更改标签的多语言文本，修改其标签
                                    List<string> keyList = reminderMultiLanDic.Keys.ToList();
                                    for (int i = 0; i < keyList.Count; ++i)
                                    {
                                        if (keyList[i] == buttonBar.Name)
                                        {
                                            string value = reminderMultiLanDic[keyList[i]].getValue(GlobalValues.currentLanguage);
                                            if (string.IsNullOrEmpty(value))
                                            {
                                                break;
                                            }
                                            buttonBar.Text = value;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // The first key is built from the immediate parent's name, not
                                    // the form's. A bar inside panel1 looks up "panel1_" plus its
                                    // own name, then falls back to its bare name.
                                    string txt = getTxtByKey(control.Name + "_" + buttonBar.Name);
                                    if (!string.IsNullOrEmpty(txt))
                                    {
                                        buttonBar.Text = txt;
                                    }
                                    else
                                    {
                                        txt = getTxtByKey(buttonBar.Name);
                                        if (!string.IsNullOrEmpty(txt))
                                        {
                                            buttonBar.Text = txt;
                                        }
                                    }
                                }
                            }
                            else if (c is Button)
                            {
                                Button button = c as Button;
                                button.BackColor = GlobalValues.MainBackColor;
                                button.ForeColor = GlobalValues.MainFontColor;
                                // Plain buttons try only the parent-qualified key. There is no
                                // bare-name fallback here, unlike ZDButton and the labels.
                                string txt = getTxtByKey(control.Name + "_" + button.Name);
                                if (!string.IsNullOrEmpty(txt))
                                {
                                    button.Text = txt;
                                }
                                changeCodeName(button);
                            }
                            else if (c is ZDComboBoxBack)
                            {
                                ZDComboBoxBack combo = c as ZDComboBoxBack;
                                combo.Tag = 9999;
                                combo.ForeColor = GlobalValues.MainFontColor;
                                combo.ColorBorder = GlobalValues.BtnBorderkColor;
                                combo.setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.DataGridGridColor);
                                combo.ColorDropButton = GlobalValues.MainFontColor;
                                generateComboboxList(control, combo);
                            }
                            else if (c is ZDComboBox)
                            {
                                ZDComboBox combo = c as ZDComboBox;
                                combo.Tag = 9999;
                                combo.ForeColor = GlobalValues.MainFontColor;
                                combo.ColorBorder = GlobalValues.BtnBorderkColor;
                                combo.ColorDropButton = GlobalValues.MainFontColor;
                                generateComboboxList(control, combo);
                            }
                            else if (c is ComboBox)
                            {
                                ComboBox combo = c as ComboBox;
                                combo.Tag = 9999;
                                generateComboboxList(control, combo);
                            }
                            else if (c is DoubleBufferDataGridView)
                            {
                                (c as DoubleBufferDataGridView).Tag = 9999;
                                (c as DoubleBufferDataGridView).Font = GlobalValues.MainFontSongTi;
                            }
                            else if (c is DataGridView)
                            {
                                (c as DataGridView).Tag = 9999;
                                (c as DataGridView).Font = GlobalValues.MainFontSongTi;
                            }
                            else if (c is ZDNumericUpDown)
                            {
                                (c as ZDNumericUpDown).Tag = 9999;
                                (c as ZDNumericUpDown).setColor(GlobalValues.MainBackColor, GlobalValues.DataGridGridColor);
                            }
                            else if (c is NumericUpDown)
                            {
                                (c as NumericUpDown).Tag = 9999;
                            }
                            else if (c is TreeView)
                            {
                                TreeView treeView = c as TreeView;
                                treeView.Tag = 9999;
                                generateTreeViewList(control, treeView);
                            }
                            else if (c is SplitContainer)
                            {
                                (c as SplitContainer).Tag = 9999;
                                // The Controls of a SplitContainer are its two SplitterPanel
                                // children. These derive from Panel, so the next level walks them
                                // through the Panel branch.
                                changeFormLanguage(c as SplitContainer);
                            }
                            else if (c is ZDTextBoxWithUpDown)
                            {
                                (c as ZDTextBoxWithUpDown).Tag = 9999;
                                (c as ZDTextBoxWithUpDown).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                            }
                            else if(c is ZDTextBoxBack)
                            {
                                (c as ZDTextBoxBack).Tag = 9999;
                                (c as ZDTextBoxBack).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);

                            }                            
                            else if(c is ZDTextBoxTouMing)
                            {
                                (c as ZDTextBoxTouMing).Tag = 9999;
                                (c as ZDTextBoxTouMing).setColor(GlobalValues.MainFontColor, GlobalValues.MainFontColor);
                            }
                            else if(c is ZDTextBox)
                            {
                                (c as ZDTextBox).Tag = 9999;
                                (c as ZDTextBox).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);                                
                            }
                            else if(c is AlphaBlendTextBox)
                            {
                                (c as AlphaBlendTextBox).Tag = 9999;
                                (c as AlphaBlendTextBox).ForeColor = GlobalValues.MainFontColor;
                            }
                            else if (c is TextBox)
                            {
                                (c as TextBox).Tag = 9999;
                                (c as TextBox).ForeColor = GlobalValues.MainFontColor;
                            }
                            else if (c is SwitchMenu)
                            {
                                (c as SwitchMenu).Tag = 9999;
                                SwitchMenu menu = c as SwitchMenu;
                                // The menu's own children are translated before its hot keys are
                                // registered and its colours set. RegisterHotKey runs on every
                                // pass of this method.
                                changeFormLanguage(menu);
                                menu.RegisterHotKey();
                                menu.RefreshStyle(GlobalValues.SystemColorConfig.DefaultBackColor, GlobalValues.SystemColorConfig.DefaultBorderColor, GlobalValues.SystemColorConfig.MenuForeColor, GlobalValues.SystemColorConfig.MenuBackColor, GlobalValues.SystemColorConfig.MenuMouseEnterForeColor, GlobalValues.SystemColorConfig.MenuMouseEnterBackColor, GlobalValues.SystemColorConfig.MenuSelectForeColor, GlobalValues.SystemColorConfig.MenuSelectBackColor);                                
                            }
                            else if (c is GroupBox)
                            {
                                (c as GroupBox).Tag = 9999;
                                changeFormLanguage(c as GroupBox);
                            }
                            else if (c is DevExpress.XtraLayout.LayoutControl ||
                                c is DevExpress.XtraTab.XtraTabControl ||
                                c is DevExpress.XtraTab.XtraTabPage)
                            {
                                changeFormLanguage(c);
                            }
                            else if (c is DevExpress.XtraEditors.XtraScrollableControl ||
                                c is DevExpress.XtraBars.Navigation.NavigationFrame)
                            {
                                changeFormLanguage(c);
                            }

                            if (c is DevExpress.XtraTab.XtraTabControl || c is DevExpress.XtraTab.XtraTabPage
                                )
                            {
                                changeFormLanguage(c);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// This is the text-only counterpart of changeFormLanguage. It uses the same keys,
        /// fallbacks and Tag marking, but sets no theme colours and has no IRefreshStyle branch. It
        /// does not call TabControlEx.ResetColor or SwitchMenu.RefreshStyle. It does not recurse
        /// into XtraTabControl or XtraTabPage. When a control type is added, both chains need the
        /// same branch order.
        /// </summary>
        public static void ChangeFormLanguage(Control control)
        {
            // As in changeFormLanguage, one exception ends the rest of this level and everything
            // below it. The exception is only logged.
            try
            {
                if (control != null)
                {
                    if (control is Form)
                    {
                        Form form = control as Form;
                        string txt = getTxtByKey(control.Name + "_Title");
                        if (!string.IsNullOrEmpty(txt))
                        {
                            control.Text = txt;
                        }
                        form.Icon = SystemImageConfig.Icon;
                        changeCodeName(form);
                    }

                    if (control.Controls != null)
                    {
                        foreach (Control c in control.Controls)
                        {
                            // This runs for every child implementing IInitValue, independent of
                            // the type chain that follows.
                            if (c is IInitValue)
                            {
                                (c as IInitValue).SetValue();
                            }
                            // Without an IRefreshStyle branch, controls implementing that
                            // interface fall through to whichever type branch matches them here.
                            if (c is MenuStrip)
                            {
                                (c as MenuStrip).Tag = 9999;
                                changeTxt(c as MenuStrip);
                            }
                            else if (c is Form)
                            {
                                Form form = c as Form;
                                string txt = getTxtByKey(form.Name + "_Title");
                                if (!string.IsNullOrEmpty(txt))
                                {
                                    control.Text = txt;
                                }
                                form.Icon = SystemImageConfig.Icon;
                                changeCodeName(form);
                                ChangeFormLanguage(form);
                            }
                            else if (c is TableLayoutPanel)
                            {
                                (c as TableLayoutPanel).Tag = 9999;
                                ChangeFormLanguage(c as TableLayoutPanel);
                            }
                            else if (c is Panel)
                            {
                                ChangeFormLanguage(c as Panel);
                            }
                            else if (c is TabControlEx)
                            {
                                // Unlike the themed walk, tab colours are not reset here; only the
                                // captions change.
                                changeTabControlLanguage(c as TabControlEx, control);
                            }
                            else if (c is TabControl)
                            {
                                changeTabControlLanguage(c as TabControl, control);
                            }
                            else if (c is ListView)
                            {
                                ListView lv = c as ListView;
                                lv.Tag = 9999;
                                int index = 0;
                                foreach (ColumnHeader ch in lv.Columns)
                                {
                                    string txt = getTxtByKey(lv.Name + "_Header_" + index);
                                    if (!string.IsNullOrEmpty(txt))
                                    {
                                        ch.Text = txt;
                                    }
                                    changeCodeName(ch);
                                    ++index;
                                }
                            }
                            else if (c is LinkLabel)
                            {
                                LinkLabel label = c as LinkLabel;
                                label.Tag = 9999;
                                // The static type LinkLabel selects the LinkLabel overload of
                                // setLabelTxt. This branch must therefore stay above the Label
                                // branch.
                                setLabelTxt(control, label);
                            }
                            else if (c is Label)
                            {
                                Label label = c as Label;
                                label.Tag = 9999;
                                setLabelTxt(control, label);
                            }
                            else if (c is PanelWithCustomBorder)
                            {
                                (c as PanelWithCustomBorder).Tag = 9999;
                            }
                            else if (c is CheckBox)
                            {
                                CheckBox checkBox = c as CheckBox;
                                checkBox.Tag = 9999;
                                setCheckBoxTxt(control, checkBox);
                            }
                            else if (c is RadioButton)
                            {
                                RadioButton radio = c as RadioButton;
                                radio.Tag = 9999;
                                string txt = getTxtByKey(control.Name + "_" + radio.Name);
                                radio.Text = txt;
                                changeCodeName(radio);
                            }
                            else if (c is ZDButton)
                            {
                                ZDButton button = c as ZDButton;
                                setZDButtonTxt(control, button);
                            }
                            else if (c is ZDUserToolBotton)
                            {
                                ZDUserToolBotton buttonBar = c as ZDUserToolBotton;

                                string baseName = buttonBar.Name;
                                int baseIndex = baseName.LastIndexOf("_");
                                if (baseIndex > 0)
                                {
                                    baseName = baseName.Substring(0, baseIndex);
                                }
                                if (GlobalValues.multiLanDicCommon.ContainsKey(baseName))
                                {
                                    Dictionary<string, MultiLanTxt> reminderMultiLanDic = GlobalValues.multiLanDicCommon[baseName];
                                    //查找当前更改标签的多语言文本，修改其标签
                                    List<string> keyList = reminderMultiLanDic.Keys.ToList();
                                    for (int i = 0; i < keyList.Count; ++i)
                                    {
                                        if (keyList[i] == buttonBar.Name)
                                        {
                                            string value = reminderMultiLanDic[keyList[i]].getValue(GlobalValues.currentLanguage);
                                            if (string.IsNullOrEmpty(value))
                                            {
                                                break;
                                            }
                                            buttonBar.Text = value;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    string txt = getTxtByKey(control.Name + "_" + buttonBar.Name);
                                    if (!string.IsNullOrEmpty(txt))
                                    {
                                        buttonBar.Text = txt;
                                    }
                                    else
                                    {
                                        txt = getTxtByKey(buttonBar.Name);
                                        if (!string.IsNullOrEmpty(txt))
                                        {
                                            buttonBar.Text = txt;
                                        }
                                    }
                                }
                            }
                            else if (c is Button)
                            {
                                Button button = c as Button;
                                // As in the themed walk, plain buttons only try the
                                // parent-qualified key.
                                string txt = getTxtByKey(control.Name + "_" + button.Name);
                                if (!string.IsNullOrEmpty(txt))
                                {
                                    button.Text = txt;
                                }
                                changeCodeName(button);
                            }
                            else if (c is ZDComboBoxBack)
                            {
                                ZDComboBoxBack combo = c as ZDComboBoxBack;
                                combo.Tag = 9999;
                                generateComboboxList(control, combo);
                            }
                            else if (c is ZDComboBox)
                            {
                                ZDComboBox combo = c as ZDComboBox;
                                combo.Tag = 9999;
                                generateComboboxList(control, combo);
                            }
                            else if (c is ComboBox)
                            {
                                ComboBox combo = c as ComboBox;
                                combo.Tag = 9999;
                                generateComboboxList(control, combo);
                            }
                            else if (c is DoubleBufferDataGridView)
                            {
                                (c as DoubleBufferDataGridView).Tag = 9999;
                                (c as DoubleBufferDataGridView).Font = GlobalValues.MainFontSongTi;
                            }
                            else if (c is DataGridView)
                            {
                                (c as DataGridView).Tag = 9999;
                                (c as DataGridView).Font = GlobalValues.MainFontSongTi;
                            }
                            else if (c is ZDNumericUpDown)
                            {
                                (c as ZDNumericUpDown).Tag = 9999;
                            }
                            else if (c is NumericUpDown)
                            {
                                (c as NumericUpDown).Tag = 9999;
                            }
                            else if (c is TreeView)
                            {
                                TreeView treeView = c as TreeView;
                                treeView.Tag = 9999;
                                generateTreeViewList(control, treeView);
                            }
                            else if (c is SplitContainer)
                            {
                                (c as SplitContainer).Tag = 9999;
                                ChangeFormLanguage(c as SplitContainer);
                            }
                            else if (c is ZDTextBoxWithUpDown)
                            {
                                (c as ZDTextBoxWithUpDown).Tag = 9999;
                            }
                            else if (c is ZDTextBoxBack)
                            {
                                (c as ZDTextBoxBack).Tag = 9999;
                            }
                            else if (c is ZDTextBoxTouMing)
                            {
                                (c as ZDTextBoxTouMing).Tag = 9999;
                            }
                            else if (c is ZDTextBox)
                            {
                                (c as ZDTextBox).Tag = 9999;
                            }
                            else if (c is AlphaBlendTextBox)
                            {
                                (c as AlphaBlendTextBox).Tag = 9999;
                            }
                            else if (c is TextBox)
                            {
                                (c as TextBox).Tag = 9999;
                            }
                            else if (c is SwitchMenu)
                            {
                                (c as SwitchMenu).Tag = 9999;
                                SwitchMenu menu = c as SwitchMenu;
                                ChangeFormLanguage(menu);
                                menu.RegisterHotKey();
                            }
                            else if (c is GroupBox)
                            {
                                (c as GroupBox).Tag = 9999;
                                ChangeFormLanguage(c as GroupBox);
                            }
                            else if (c is DevExpress.XtraLayout.LayoutControl)
                            {
                                // Only LayoutControl is descended into among these DevExpress
                                // containers. Tab pages inside an XtraTabControl are not
                                // translated by this method.
                                ChangeFormLanguage(c);
                            }
                            else if (c is DevExpress.XtraEditors.XtraScrollableControl ||
                                c is DevExpress.XtraBars.Navigation.NavigationFrame)
                            {
                                ChangeFormLanguage(c);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        ///根据报单状态获取颜色     
        /// </summary>
        public static Color getStatusColor(string status)
        {
            // A null status and any status that matches no group below both give Gray.
            if (status == null) return Color.Gray;
            // String.Equals(string) compares ordinally and is case-sensitive, so the status text
            // must match a constant exactly. The groups are tested in order and the first match
            // wins. A value present in two groups takes the colour of the earlier one.
            if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YIQINGQIU) ||
                status.Equals(GlobalConstants.TRADE_STATUS_DAISONGCHU) ||
                status.Equals(GlobalConstants.TRADE_STATUS_DAIGENGGAI) ||
                status.Equals(GlobalConstants.TRADE_STATUS_DAICHEDAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_WEICHUFA) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YICHUFA) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGGUADAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGGUADAN))
            {
                if (GlobalValues.currentSkinNo != 3)
                {
                    return Color.Blue;
                }
                else
                {
                    return Color.Blue;
                }
            }
            if (status.Equals(GlobalConstants.TRADE_STATUS_BUFEN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_WANQUAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGBUFEN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGWANQUAN) ||
                           status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGBUFEN))
            {
                return Color.Green;
            }
            if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN_DEL) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN_DEL) ||
                status.Equals(GlobalConstants.TRADE_STATUS_TIAOJIANDAN_DEL) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YICHEXIAO) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGYIPINGCANG) ||
                status.Equals(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YIZHONGZHI))
            {
                return Color.RosyBrown;
            }
            if (status.Equals(GlobalConstants.TRADE_STATUS_ZHILING_FAIL) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZIJIN_LESS) ||
                status.Equals(GlobalConstants.TRADE_STATUS_FILLEDEXCEPTION) ||
                status == GlobalConstants.TRADE_STATUS_ZHUDONGPINGCANG)
            {
                return Color.Red;
            }
            return Color.Gray;
        }

        /// <summary>
        /// Applies GlobalValues.background to a control and every descendant. Each recursive call
        /// has its own try, so a failure on one child is logged and its siblings still receive the
        /// image.
        /// </summary>
        public static void changeFormBackGround(Control control)
        {
            try
            {
                // With no background configured nothing is changed, including fore colours.
                if (GlobalValues.background == null)
                {
                    return;
                }

                if (control != null)
                {
                    // Buttons and the four named buy and sale controls keep their own background.
                    // The recursion below still runs for their children, which are not excluded.
                    if (!(control is Button) && control.Name != "panel_buttonSale" &&
                        control.Name != "panel_buttonBuy" && control.Name != "label_buy" && control.Name != "label_sale") 
                    {
                        control.BackgroundImage = GlobalValues.background;
                        // The fore colour is forced to white only for this background file name.
                        // Any other name leaves the existing fore colour.
                        if(GlobalValues.backgroundFileName == "1")
                        {
                            control.ForeColor = Color.White;
                        }
                    }



                    if (control.Controls != null)
                    {
                        foreach (Control c in control.Controls)
                        {
                            changeFormBackGround(c);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// 修改CheckBox多语言文本
        /// </summary>
        private static void setCheckBoxTxt(Control control, CheckBox lb)
        {
            // The lookup order is the common dictionary by base name first. If the base name is a
            // common group, the per-form keys are never consulted. Otherwise the parent-qualified
            // key is tried, then the bare control name. An empty result keeps the designer text.
            // Exceptions are logged and not rethrown, so the caller's walk continues with the next
            // sibling.
            try
            {
                //先采用通用文本的方式查找文本，查找不到采用特定标签的文本查找方式
                //将下划线后的字符串删掉
                string baseName = lb.Name;
                // "checkBox_all_2" gives the base name "checkBox_all". A name whose only
                // underscore is at index 0 is used whole.
                int baseIndex = baseName.LastIndexOf("_");
                if (baseIndex > 0)
                {
                    baseName = baseName.Substring(0, baseIndex);
                }
                if (GlobalValues.multiLanDicCommon.ContainsKey(baseName))
                {
                    Dictionary<string, MultiLanTxt> reminderMultiLanDic = GlobalValues.multiLanDicCommon[baseName];
                    //查找当前更改标签的多语言文本，修改其标签
                    List<string> keyList = reminderMultiLanDic.Keys.ToList();
                    for (int i = 0; i < keyList.Count; ++i)
                    {
                        string value = reminderMultiLanDic[keyList[i]].getValue(GlobalValues.currentLanguage);
                        if (!string.IsNullOrEmpty(value))
                        {
                            lb.Text = value;
                        }
                        changeCodeName(lb);
                    }
                }
                else
                {
                    // The key is built from the immediate parent's name, which may be a panel or
                    // group box rather than the form. "groupBox1_checkBox_all" is one example.
                    String txt = getTxtByKey(control.Name + "_" + lb.Name);
                    if (!string.IsNullOrEmpty(txt))
                    {
                        lb.Text = txt;
                    }
                    else
                    {
                        txt = getTxtByKey(lb.Name);
                        if (!string.IsNullOrEmpty(txt))
                        {
                            lb.Text = txt;
                        }
                    }
                    changeCodeName(lb);
                }                
            }
            catch(Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 修改label多语言文本
        /// </summary>
        public static void setLabelTxt(Control control, Label lb)
        {
            // This follows the same lookup order as setCheckBoxTxt: common group by base name,
            // then the parent-qualified key, then the bare name. It is public, so it can also be
            // called outside the form walk with any parent control as the naming prefix.
            try
            {
                //先采用通用文本的方式查找文本，查找不到采用特定标签的文本查找方式
                //将下划线后的字符串删掉
                string baseName = lb.Name;
                // The underscore must be past index 0 for the suffix to be dropped.
                // "label_price_1" becomes "label_price", while "labelPrice" stays whole.
                int baseIndex = baseName.LastIndexOf("_");
                if (baseIndex > 0)
                {
                    baseName = baseName.Substring(0, baseIndex);
                }
                if (GlobalValues.multiLanDicCommon.ContainsKey(baseName))
                {
                    Dictionary<string, MultiLanTxt> reminderMultiLanDic = GlobalValues.multiLanDicCommon[baseName];
                    //查找当前更改标签的多语言文本，修改其标签
                    List<string> keyList = reminderMultiLanDic.Keys.ToList();
                    for (int i = 0; i < keyList.Count; ++i)
                    {
                       string value = reminderMultiLanDic[keyList[i]].getValue(GlobalValues.currentLanguage);
                        if (!string.IsNullOrEmpty(value))
                        {
                            lb.Text = value;
                        }
                        changeCodeName(lb);
                    }
                }
                else
                {
                    // The first key joins the parent's name and the label's name with an
                    // underscore, for example "panel1_label_price".
                    String txt = getTxtByKey(control.Name + "_" + lb.Name);
                    if (!string.IsNullOrEmpty(txt))
                    {
                        lb.Text = txt;
                    }
                    else
                    {
                        txt = getTxtByKey(lb.Name);
                        if (!string.IsNullOrEmpty(txt))
                        {
                            lb.Text = txt;
                        }
                    }
                    changeCodeName(lb);
                }                
            }
            catch(Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// ZDButton skips the common dictionary entirely. It tries the parent-qualified key, then
        /// the bare button name. changeCodeName runs whether or not a translation was found.
        /// </summary>
        private static void setZDButtonTxt(Control control,ZDButton lb)
        {
            try
            {
                // The parent here is the container that holds the button, so the same button
                // placed in another panel needs a different key.
                string txt = getTxtByKey(control.Name + "_" + lb.Name);
                if (!string.IsNullOrEmpty(txt))
                {
                    lb.Text = txt;
                }
                else
                {
                    txt = getTxtByKey(lb.Name);
                    if (!string.IsNullOrEmpty(txt))
                    {
                        lb.Text = txt;
                    }
                }
                changeCodeName(lb);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }


        /// <summary>
        /// 修改label多语言文本
        /// </summary>
        private static void setLabelTxt(Control control, LinkLabel lb)
        {
            // This overload is chosen at compile time only where the argument's static type is
            // LinkLabel. A LinkLabel passed as a Label goes to the Label overload.
            try
            {
                //先采用通用文本的方式查找文本，查找不到采用特定标签的文本查找方式
                //将下划线后的字符串删掉
                string baseName = lb.Name;
                // The base name follows the same rule as for labels: the suffix is dropped only
                // when the last underscore is after the first character.
                int baseIndex = baseName.LastIndexOf("_");
                if (baseIndex > 0)
                {
                    baseName = baseName.Substring(0, baseIndex);
                }
                if (GlobalValues.multiLanDicCommon.ContainsKey(baseName))
                {
                    Dictionary<string, MultiLanTxt> reminderMultiLanDic = GlobalValues.multiLanDicCommon[baseName];
                    //查找当前更改标签的多语言文本，修改其标签
                    List<string> keyList = reminderMultiLanDic.Keys.ToList();
                    for (int i = 0; i < keyList.Count; ++i)
                    {
                        string value = reminderMultiLanDic[keyList[i]].getValue(GlobalValues.currentLanguage);
                        if (!string.IsNullOrEmpty(value))
                        {
                            lb.Text = value;
                        }
                        changeCodeName(lb);
                    }
                }
                else
                {
                    // Falls back to the bare link label name when the parent-qualified key has no
                    // text.
                    String txt = getTxtByKey(control.Name + "_" + lb.Name);
                    if (!string.IsNullOrEmpty(txt))
                    {
                        lb.Text = txt;
                    }
                    else
                    {
                        txt = getTxtByKey(lb.Name);
                        if (!string.IsNullOrEmpty(txt))
                        {
                            lb.Text = txt;
                        }
                    }
                    changeCodeName(lb);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
