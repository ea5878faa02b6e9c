/*
 * Applies the current language, form icon and background image to a tree of WinForms controls.
 * Alongside that it holds helpers for trade-status colors, money conversion, local order numbers,
 * the quote request string and a pre-order check. ChangeFormLanguage walks a control's direct
 * children through one else-if chain, sets Tag to 9999 on many of them, and either recurses into
 * containers or hands leaf controls to the text setters and combo-box builders below. Those
 * setters look up text first in GlobalValues.multiLanDicCommon, under the control name cut at its
 * last underscore, and then through getTxtByKey under "parent_child" and the bare name. The
 * local-number and request-string helpers keep their state in GlobalValues, taking locks around
 * the counters and the shared lists they read.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Security.Cryptography;
using CommonClassLib;
using System.ComponentModel;
using BaseLib.Bean;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Recursive walk: for each direct child, only the first matching branch of the chain below
        /// runs, so a type listed earlier wins over its base types further down (LinkLabel before
        /// Label, TableLayoutPanel before Panel). Containers recurse with themselves as the new
        /// parent, so keys built from control.Name use the nearest container, not the form: label
        /// "lblQty" inside panel "pnlTop" is looked up as "pnlTop_lblQty". Children of no listed
        /// type are left untouched and their own children are not visited.
        /// </summary>
        public static void ChangeFormLanguage(System.Windows.Forms.Control control)
        {
            // Each recursive call has its own try, so a failure inside a nested container is
            // logged there and this level goes on. A failure in a step handled directly in this
            // loop, such as ListView headers, radio buttons or plain buttons, ends the loop for
            // the remaining siblings at this level.
            try
            {
                if (control != null)//如果传进来的控件不为null
                {
                    // Only the root Form is handled here; Forms found among the children go
                    // through their own branch in the loop.
                    if (control is Form)
                    {
                        Form control_form = (Form)(control as Form);
                        // The title key is the form name plus "_Title", e.g. "FrmMain_Title". An
                        // empty or missing translation keeps the current Text, while the icon
                        // below is replaced on every call.
                        string title = GlobalFunctions.getTxtByKey(control.Name + "_Title", null);
                        if (!string.IsNullOrEmpty(title))
                        {
                            control.Text = title;
                        }

                        control_form.Icon = SystemImageConfig.Icon;
                        GlobalFunctions.changeCodeName(control_form);
                    }
                    if (control.Controls != null)
                    {
                        foreach (System.Windows.Forms.Control child in control.Controls)
                        {
                            // This test is separate from the else-if chain below, so an IInitValue
                            // control still goes through its type branch afterwards.
                            if (child is IInitValue)//前台保存的临时值在切换语言后应该恢复
                            {
                                (child as IInitValue).SetValue();
                            }
                            if (child is System.Windows.Forms.MenuStrip)
                            {
                                ((System.Windows.Forms.MenuStrip)(child as System.Windows.Forms.MenuStrip)).Tag = 9999;
                                // Menu strips are handed to changeTxt after their Tag is set; this
                                // method does not walk their items itself.
                                GlobalFunctions.changeTxt((System.Windows.Forms.MenuStrip)(child as System.Windows.Forms.MenuStrip));
                            }
                            else if (child is System.Windows.Forms.Form)
                            {
                                // A Form nested as a child gets its title and icon set here, then
                                // the recursive call walks its own children with that form as
                                // parent.
                                System.Windows.Forms.Form control_form = (System.Windows.Forms.Form)(child as System.Windows.Forms.Form);
                                string title = GlobalFunctions.getTxtByKey(control_form.Name + "_Title", null);
                                if (!string.IsNullOrEmpty(title))
                                {
                                    control_form.Text = title;
                                }


                                control_form.Icon = SystemImageConfig.Icon;
                                GlobalFunctions.changeCodeName(control_form);
                                GlobalFunctions.ChangeFormLanguage(control_form);
                            }
                            else if (child is System.Windows.Forms.TableLayoutPanel)
                            {
                                ((TableLayoutPanel)(child as System.Windows.Forms.TableLayoutPanel)).Tag = 9999;
                                GlobalFunctions.ChangeFormLanguage((System.Windows.Forms.TableLayoutPanel)(child as System.Windows.Forms.TableLayoutPanel));
                            }
                            else if (child is System.Windows.Forms.Panel)
                            {
                                // This branch also takes Panel subclasses not matched above, such
                                // as TabPage, FlowLayoutPanel and the SplitterPanels of a
                                // SplitContainer, so their children are reached with the panel as
                                // parent.
                                GlobalFunctions.ChangeFormLanguage((System.Windows.Forms.Panel)(child as System.Windows.Forms.Panel));
                            }
                            else if (child is TabControlEx)
                            {
                                // Both tab-control branches pass the current parent along, not the
                                // tab control itself.
                                GlobalFunctions.changeTabControlLanguage((TabControlEx)(child as TabControlEx), control);
                            }
                            else if (child is System.Windows.Forms.TabControl)
                            {
                                GlobalFunctions.changeTabControlLanguage((System.Windows.Forms.TabControl)(child as System.Windows.Forms.TabControl), control);
                            }
                            else if (child is System.Windows.Forms.ListView)
                            {
                                System.Windows.Forms.ListView lb = (System.Windows.Forms.ListView)(child as System.Windows.Forms.ListView);
                                lb.Tag = 9999;

                                // Header keys use the column's index, not its name: the third
                                // column of ListView "lvOrders" is looked up as
                                // "lvOrders_Header_2". A missing key keeps that header's text.
                                int i = 0;
                                foreach(System.Windows.Forms.ColumnHeader eachHead in lb.Columns)
                                {
                                    string head_str = GlobalFunctions.getTxtByKey(lb.Name + "_Header_" + i, null);
                                    if (!string.IsNullOrEmpty(head_str))
                                    {
                                        eachHead.Text = head_str;
                                    }
                                    changeCodeName(eachHead);
                                    i++;
                                }
                            }
                            else if (child is System.Windows.Forms.LinkLabel)
                            {
                                System.Windows.Forms.LinkLabel lb = (System.Windows.Forms.LinkLabel)(child as System.Windows.Forms.LinkLabel);
                                lb.Tag = 9999;
                                // lb is typed LinkLabel here, so overload resolution picks the
                                // private LinkLabel overload of setLabelTxt rather than the public
                                // Label one.
                                GlobalFunctions.setLabelTxt(control, lb);
                            }
                            else if (child is System.Windows.Forms.Label)
                            {
                                System.Windows.Forms.Label lb = (System.Windows.Forms.Label)(child as System.Windows.Forms.Label);
                                lb.Tag = 9999;


                                GlobalFunctions.setLabelTxt(control, lb);
                            }
                            else if (child is PanelWithCustomBorder)
                            {
                                ((PanelWithCustomBorder)(child as PanelWithCustomBorder)).Tag = 9999;
                            }
                            else if (child is System.Windows.Forms.CheckBox)
                            {
                                System.Windows.Forms.CheckBox lb = (System.Windows.Forms.CheckBox)(child as System.Windows.Forms.CheckBox);
                                lb.Tag = 9999;

                                GlobalFunctions.setCheckBoxTxt(control, lb);
                            }
                            else if (child is System.Windows.Forms.RadioButton)
                            {
                                System.Windows.Forms.RadioButton lb = (System.Windows.Forms.RadioButton)(child as System.Windows.Forms.RadioButton);
                                lb.Tag = 9999;

                                // Radio buttons try only the parent-qualified key. Unlike labels
                                // and check boxes, they get no group lookup and no fallback to the
                                // bare name.
                                string k = GlobalFunctions.getTxtByKey(control.Name + "_" + lb.Name, null);
                                if (!string.IsNullOrEmpty(k))
                                {
                                    lb.Text = k;
                                }
                                GlobalFunctions.changeCodeName(lb);
                            }
                            else if (child is ZDButton)
                            {
                                ZDButton lb = (ZDButton)(child as ZDButton);

                                GlobalFunctions.setZDButtonTxt(control, lb);

                            }
                            else if (child is ZDUserToolBotton)
                            {
                                ZDUserToolBotton lb = (ZDUserToolBotton )(child as ZDUserToolBotton);

                                // The group name is the control name cut at its last underscore:
                                // "btnTool_Buy_2" gives "btnTool_Buy". A name with no underscore,
                                // or whose last underscore is its first character, stays whole
                                // because lastIndex must be above 0.
                                string newKey = lb.Name;
                                int lastIndex = newKey.LastIndexOf("_");
                                if (lastIndex > 0)
                                {
                                    newKey = newKey.Substring(0, lastIndex);
                                }

                                if (GlobalValues.multiLanDicCommon.ContainsKey(newKey))
                                {
                                    Dictionary<string, MultiLanTxt> tmpdicbyname = GlobalValues.multiLanDicCommon[newKey];
                                    List<string> tmplist = tmpdicbyname.Keys.ToList<string>();
                                    // Within the group, only the entry whose key equals the full
                                    // control name counts. The first match ends the loop whether
                                    // or not it has text for the current language.
                                    for (int it = 0; it < tmplist.Count; it++)
                                    {
                                        if (tmplist[it] == lb.Name)
                                        {
                                            // An empty value for GlobalValues.currentLanguage
                                            // leaves the button's text as it was.
                                            string fjsd = tmpdicbyname[tmplist[it]].getValue(GlobalValues.currentLanguage);
                                            if (string.IsNullOrEmpty(fjsd))
                                            {
                                                break;
                                            }
                                            lb.Text = fjsd;

                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // When the cut name has no group, "parent_name" is tried first
                                    // and then the bare name; if both are empty the text stays
                                    // unchanged.
                                    string k = GlobalFunctions.getTxtByKey(control.Name + "_" + lb.Name, null);
                                    if (!string.IsNullOrEmpty(k))
                                    {
                                        lb.Text = k;
                                    }
                                    else
                                    {
                                        k = GlobalFunctions.getTxtByKey(lb.Name, null);
                                        if (!string.IsNullOrEmpty(k))
                                        {
                                            lb.Text = k;
                                        }
                                    }
                                }
                            }
                            else if (child is System.Windows.Forms.Button)
                            {
                                System.Windows.Forms.Button lb = (System.Windows.Forms.Button)(child as System.Windows.Forms.Button);

                                // Plain buttons, like radio buttons, try only "parent_name", and
                                // their Tag is left as it is.
                                string k = GlobalFunctions.getTxtByKey(control.Name + "_" + lb.Name, null);
                                if (!string.IsNullOrEmpty(k))
                                {
                                    lb.Text = k;
                                }
                                GlobalFunctions.changeCodeName(lb);
                            }
                            else if (child is ZDComboBoxBack)
                            {
                                ZDComboBoxBack lb = (ZDComboBoxBack)(child as ZDComboBoxBack);
                                lb.Tag = 9999;

                                // The static type of lb selects the ZDComboBoxBack overload; the
                                // two branches below reach the ZDComboBox and ComboBox overloads
                                // the same way, so each branch's cast decides which builder runs.
                                GlobalFunctions.generateComboboxList(control, lb);

                            }
                            else if (child is ZDComboBox)
                            {
                                ZDComboBox lb = (ZDComboBox)(child as ZDComboBox);
                                lb.Tag = 9999;

                                GlobalFunctions.generateComboboxList(control, lb);
                                
                            }
                            else if (child is System.Windows.Forms.ComboBox)
                            {
                                System.Windows.Forms.ComboBox lb = (System.Windows.Forms.ComboBox)(child as System.Windows.Forms.ComboBox);
                                lb.Tag = 9999;

                                GlobalFunctions.generateComboboxList(control, lb);

                            }
                            else if (child is DoubleBufferDataGridView)
                            {
                                ((DoubleBufferDataGridView)(child as DoubleBufferDataGridView)).Tag = 9999;
                                ((DoubleBufferDataGridView)(child as DoubleBufferDataGridView)).Font = GlobalValues.MainFontSongTi;
                            }
                            else if (child is System.Windows.Forms.DataGridView)
                            {
                                ((System.Windows.Forms.DataGridView)(child as System.Windows.Forms.DataGridView)).Tag = 9999;
                                ((System.Windows.Forms.DataGridView)(child as System.Windows.Forms.DataGridView)).Font = GlobalValues.MainFontSongTi;
                            }
                            else if (child is ZDNumericUpDown)
                            {
                                ((ZDNumericUpDown)(child as ZDNumericUpDown)).Tag = 9999;
                            }
                            else if (child is System.Windows.Forms.NumericUpDown)
                            {
                                ((System.Windows.Forms.NumericUpDown)(child as System.Windows.Forms.NumericUpDown)).Tag = 9999;
                            }
                            else if (child is System.Windows.Forms.TreeView)
                            {
                                System.Windows.Forms.TreeView lb = (System.Windows.Forms.TreeView)(child as System.Windows.Forms.TreeView);
                                lb.Tag = 9999;

                                GlobalFunctions.generateTreeViewList(control, lb);
                            }
                            else if (child is System.Windows.Forms.SplitContainer)
                            {
                                ((System.Windows.Forms.SplitContainer)(child as System.Windows.Forms.SplitContainer)).Tag = 9999;
                                // Recursing into the SplitContainer reaches its two SplitterPanels
                                // through the Panel branch.
                                GlobalFunctions.ChangeFormLanguage((System.Windows.Forms.SplitContainer)(child as System.Windows.Forms.SplitContainer));
                            }
                            else if (child is ZDTextBoxWithUpDown)
                            {
                                ((ZDTextBoxWithUpDown)(child as ZDTextBoxWithUpDown)).Tag = 9999;
                            }
                            else if (child is ZDTextBoxBack)
                            {
                                ((ZDTextBoxBack)(child as ZDTextBoxBack)).Tag = 9999;
                            }
                            else if (child is ZDTextBoxTouMing)
                            {
                                ((ZDTextBoxTouMing)(child as ZDTextBoxTouMing)).Tag = 9999;
                            }
                            else if (child is BaseLib.Input.ZDTextBox)
                            {
                                ((BaseLib.Input.ZDTextBox)(child as BaseLib.Input.ZDTextBox)).Tag = 9999;
                            }
                            else if (child is AlphaBlendTextBox)
                            {
                                ((AlphaBlendTextBox)(child as AlphaBlendTextBox)).Tag = 9999;
                            }
                            else if (child is System.Windows.Forms.TextBox)
                            {
                                ((System.Windows.Forms.TextBox)(child as System.Windows.Forms.TextBox)).Tag = 9999;
                            }
                            else if (child is SwitchMenu)
                            {
                                ((SwitchMenu)(child as SwitchMenu)).Tag = 9999;
                                SwitchMenu switchMenu = (SwitchMenu)(child as SwitchMenu);
                                // Hot keys are registered after the menu's children have been
                                // translated, and again on every call of this method that reaches
                                // this menu.
                                GlobalFunctions.ChangeFormLanguage(switchMenu);
                                switchMenu.RegisterHotKey();
                            }
                            else if (child is GroupBox)
                            {
                                ((System.Windows.Forms.GroupBox)(child as System.Windows.Forms.GroupBox)).Tag = 9999;
                                GlobalFunctions.ChangeFormLanguage((System.Windows.Forms.GroupBox)(child as System.Windows.Forms.GroupBox));
                            }
                            else if (child is DevExpress.XtraLayout.LayoutControl)
                            {
                                // DevExpress containers are only recursed into; they get no Tag
                                // and no text of their own.
                                ChangeFormLanguage(child);
                            }
                            else if (child is DevExpress.XtraEditors.XtraScrollableControl || child is DevExpress.XtraBars.Navigation.NavigationFrame)
                            {
                                ChangeFormLanguage(child);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so the caller cannot tell that part of the
                // tree was skipped.
                GlobalFunctions.logException(e);
            }
        }
        
        /// <summary>
        /// Maps a trade status to a display color by exact matches against four groups of
        /// GlobalConstants values. Null and any unlisted status give gray.
        /// </summary>
        public static Color getStatusColor(string status) {
            if (status == null)
            {
                return Color.Gray;
            }
            // string.Equals(string) compares ordinally and case-sensitively, so a status differing
            // only in case or surrounding spaces falls through to gray.
            if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN) || status.Equals(GlobalConstants.TRADE_STATUS_YIQINGQIU)
                || status.Equals(GlobalConstants.TRADE_STATUS_DAISONGCHU) || status.Equals(GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                || status.Equals(GlobalConstants.TRADE_STATUS_DAICHEDAN) || status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN) || status.Equals(GlobalConstants.TRADE_STATUS_WEICHUFA)
                || status.Equals(GlobalConstants.TRADE_STATUS_YICHUFA)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGGUADAN) || status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGGUADAN))
            {
                // All three skin branches return blue, so this group's color does not vary with
                // currentSkinNo.
                if (GlobalValues.currentSkinNo == 3)
                {
                    return Color.Blue;
                }
                else if (GlobalValues.currentSkinNo == 1)
                {
                    return Color.Blue;
                }
                else
                {
                    return Color.Blue;
                }
            }
            else if (status.Equals(GlobalConstants.TRADE_STATUS_BUFEN)
                || status.Equals(GlobalConstants.TRADE_STATUS_WANQUAN) || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGBUFEN)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGWANQUAN) || status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGBUFEN))
            {
                return Color.Green;
            }
            else if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN_DEL)
                || status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN_DEL) || status.Equals(GlobalConstants.TRADE_STATUS_TIAOJIANDAN_DEL)
                || status.Equals(GlobalConstants.TRADE_STATUS_YICHEXIAO) || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGYIPINGCANG)
                || status.Equals(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI) || status.Equals(GlobalConstants.TRADE_STATUS_YIZHONGZHI))
            {
                return Color.RosyBrown;
            }
            else if (status.Equals(GlobalConstants.TRADE_STATUS_ZHILING_FAIL) || status.Equals(GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                || status.Equals(GlobalConstants.TRADE_STATUS_FILLEDEXCEPTION) || status == GlobalConstants.TRADE_STATUS_ZHUDONGPINGCANG)
            {
                // The last test uses == instead of Equals; for two strings both compare values
                // ordinally, so the outcome is the same.
                return Color.Red;
            }
            return Color.Gray;
        }

        /// <summary>
        /// Recursively sets GlobalValues.background on control and every descendant, skipping
        /// Buttons and five controls picked by name. Nothing happens at all while no background
        /// image is set.
        /// </summary>
        public static void changeFormBackGround(System.Windows.Forms.Control control)
        {
            try
            {
                if (GlobalValues.background == null)
                {
                    return;
                }
                if (control != null)//如果传进来的控件不为null
                {
                    // Excluded controls keep their own image and fore color, but their children
                    // are still visited below, so a label inside "panel_buttonBuy" is painted
                    // unless it is itself excluded.
                    if (!(control is System.Windows.Forms.Button) && control.Name != "panel_buttonSale" && control.Name != "panel_buttonBuy" && control.Name != "label_buy" && control.Name != "label_sale")
                    {
                        control.BackgroundImage = GlobalValues.background;
                        // White text is applied only when the background file name is "1". For any
                        // other name, ForeColor is left as it was, not reset.
                        if (GlobalValues.backgroundFileName == "1")
                        {
                            control.ForeColor = Color.White;
                        }
                    }
                    if (control.Controls != null)
                    {
                        foreach (object child in control.Controls)
                        {
                            // Each recursive call has its own try, so one failing child is logged
                            // and its siblings are still painted.
                            GlobalFunctions.changeFormBackGround((System.Windows.Forms.Control)child);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Check-box text lookup: the name cut at its last underscore selects a group in
        /// multiLanDicCommon. Otherwise getTxtByKey is tried with "parent_name" and then with the
        /// bare name.
        /// </summary>
        private static void setCheckBoxTxt(System.Windows.Forms.Control control, CheckBox lb) {
            try
            {
                string newKey = lb.Name;
                int lastIndex = newKey.LastIndexOf("_");
                if (lastIndex > 0)
                {
                    newKey = newKey.Substring(0, lastIndex);
                }
                if (GlobalValues.multiLanDicCommon.ContainsKey(newKey))
                {
                    Dictionary<string, MultiLanTxt> tmpdicbyname = GlobalValues.multiLanDicCommon[newKey];
                    List<string> tmplist = tmpdicbyname.Keys.ToList<string>();
                    // Every entry of the group is applied in turn, so the last entry with text for
                    // the current language wins, and changeCodeName runs once per entry. An empty
                    // group changes nothing and never calls changeCodeName.
                    for (int it = 0; it < tmplist.Count; it++)
                    {
                        string fjsd = tmpdicbyname[tmplist[it]].getValue(GlobalValues.currentLanguage);
                        if (!string.IsNullOrEmpty(fjsd))
                        {
                            lb.Text = fjsd;
                        }
                        GlobalFunctions.changeCodeName(lb);
                    }

                }
                else
                {
                    // Empty translations never overwrite: with no text under either key, the check
                    // box keeps its existing text.
                    string k = GlobalFunctions.getTxtByKey(control.Name + "_" + lb.Name, null);
                    if (!string.IsNullOrEmpty(k))
                    {
                        lb.Text = k;
                    }
                    else
                    {
                        k = GlobalFunctions.getTxtByKey(lb.Name, null);
                        if (!string.IsNullOrEmpty(k))
                        {
                            lb.Text = k;
                        }
                    }
                    GlobalFunctions.changeCodeName(lb);
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Public Label version of the lookup used for check boxes. The private LinkLabel overload
        /// below repeats it, so ChangeFormLanguage picks one by static type.
        /// </summary>
        public static void setLabelTxt(System.Windows.Forms.Control control, Label lb)
        {
            try
            {
                string newKey = lb.Name;
                int lastIndex = newKey.LastIndexOf("_");
                if (lastIndex > 0)
                {
                    newKey = newKey.Substring(0, lastIndex);
                }
                if (GlobalValues.multiLanDicCommon.ContainsKey(newKey))
                {
                    Dictionary<string, MultiLanTxt> tmpdicbyname = GlobalValues.multiLanDicCommon[newKey];
                    List<string> tmplist = tmpdicbyname.Keys.ToList<string>();
                    // Same rule as for check boxes: each later non-empty entry overwrites the
                    // earlier ones.
                    for (int it = 0; it < tmplist.Count; it++)
                    {
                        string fjsd = tmpdicbyname[tmplist[it]].getValue(GlobalValues.currentLanguage);
                        if (!string.IsNullOrEmpty(fjsd))
                        {
                            lb.Text = fjsd;
                        }
                        GlobalFunctions.changeCodeName(lb);
                    }

                }
                else
                {
                    string k = GlobalFunctions.getTxtByKey(control.Name + "_" + lb.Name, null);
                    if (!string.IsNullOrEmpty(k))
                    {
                        lb.Text = k;
                    }
                    else
                    {
                        k = GlobalFunctions.getTxtByKey(lb.Name, null);
                        if (!string.IsNullOrEmpty(k))
                        {
                            lb.Text = k;
                        }
                    }
                    GlobalFunctions.changeCodeName(lb);
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// ZDButton text comes only from getTxtByKey, "parent_name" first and the bare name second;
        /// multiLanDicCommon is not consulted.
        /// </summary>
        private static void setZDButtonTxt(System.Windows.Forms.Control control, ZDButton lb)
        {
            try
            {
                string k = GlobalFunctions.getTxtByKey(control.Name + "_" + lb.Name, null);
                if (!string.IsNullOrEmpty(k))
                {
                    lb.Text = k;
                }
                else
                {
                    k = GlobalFunctions.getTxtByKey(lb.Name, null);
                    if (!string.IsNullOrEmpty(k))
                    {
                        lb.Text = k;
                    }
                }
                GlobalFunctions.changeCodeName(lb);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Private twin of setLabelTxt for LinkLabel; overload resolution sends LinkLabels here
        /// because LinkLabel is the closer match.
        /// </summary>
        private static void setLabelTxt(System.Windows.Forms.Control control, LinkLabel lb)
        {
            try
            {
                string newKey = lb.Name;
                int lastIndex = newKey.LastIndexOf("_");
                if (lastIndex > 0)
                {
                    newKey = newKey.Substring(0, lastIndex);
                }
                if (GlobalValues.multiLanDicCommon.ContainsKey(newKey))
                {
                    Dictionary<string, MultiLanTxt> tmpdicbyname = GlobalValues.multiLanDicCommon[newKey];
                    List<string> tmplist = tmpdicbyname.Keys.ToList<string>();
                    for (int it = 0; it < tmplist.Count; it++)
                    {
                        string fjsd = tmpdicbyname[tmplist[it]].getValue(GlobalValues.currentLanguage);
                        if (!string.IsNullOrEmpty(fjsd))
                        {
                            lb.Text = fjsd;
                        }
                        GlobalFunctions.changeCodeName(lb);
                    }

                }
                else
                {
                    string k = GlobalFunctions.getTxtByKey(control.Name + "_" + lb.Name, null);
                    if (!string.IsNullOrEmpty(k))
                    {
                        lb.Text = k;
                    }
                    else
                    {
                        k = GlobalFunctions.getTxtByKey(lb.Name, null);
                        if (!string.IsNullOrEmpty(k))
                        {
                            lb.Text = k;
                        }
                    }
                    GlobalFunctions.changeCodeName(lb);
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }


        /// <summary>
        /// Fills a ComboBox once from the language tables, then sets the display column for the
        /// current language on every call. Items already present, from the designer or an earlier
        /// call, are kept, so a language switch only re-picks DisplayMember.
        /// </summary>
        private static void generateComboboxList(System.Windows.Forms.Control control, System.Windows.Forms.ComboBox lb)
        {
            try
            {
                if (lb.Items.Count == 0)//只有在是空的情况下生成combobox的数据源
                {
                    BindingList<ComboboxInfo> dataSourceSys = new BindingList<ComboboxInfo>();
                    // The group name is the control name cut at its last underscore ("cbxSide_1"
                    // gives "cbxSide"). If that group exists its entries are used; otherwise
                    // getListByKey is called with "parent_name".
                    string newKey = lb.Name;
                    int lastIndex = newKey.LastIndexOf("_");
                    if (lastIndex > 0)
                    {
                        newKey = newKey.Substring(0, lastIndex);
                    }
                    if (GlobalValues.multiLanDicCommon.ContainsKey(newKey))
                    {
                        Dictionary<string, MultiLanTxt> tmpdicbyname = GlobalValues.multiLanDicCommon[newKey];
                        List<string> tmplist = tmpdicbyname.Keys.ToList<string>();
                        for (int it = 0; it < tmplist.Count; it++)
                        {
                            MultiLanTxt fjsd = tmpdicbyname[tmplist[it]];
                            // Each item's value is the text after the key's last underscore: key
                            // "cbxSide_Buy_1" gives value "1". Keys with no underscore, or with
                            // only a leading one, are dropped.
                            int lastIndexInside = fjsd.key.LastIndexOf("_");
                            if (lastIndexInside > 0)
                            {
                                string valueInside = fjsd.key.Substring(lastIndexInside + 1);
                                ComboboxInfo info = new ComboboxInfo();
                                info.key = fjsd.key;
                                info.value = valueInside;
                                info.txt_en_US = fjsd.txt_en_US;
                                info.txt_zh_CN = fjsd.txt_zh_CN;
                                info.txt_zh_TW = fjsd.txt_zh_TW;
                                dataSourceSys.Add(info);
                            }
                        }
                    }
                    else
                    {

                        // The order in which getListByKey yields its pairs becomes the item order.
                        foreach (KeyValuePair<string, MultiLanTxt> kvp in GlobalFunctions.getListByKey(control.Name + "_" + lb.Name))
                        {
                            int lastIndexInside = kvp.Key.LastIndexOf("_");
                            if (lastIndexInside > 0)
                            {
                                string valueInside = kvp.Key.Substring(lastIndexInside + 1);
                                ComboboxInfo info = new ComboboxInfo();
                                info.key = kvp.Key;
                                info.value = valueInside;
                                info.txt_en_US = kvp.Value.txt_en_US;
                                info.txt_zh_CN = kvp.Value.txt_zh_CN;
                                info.txt_zh_TW = kvp.Value.txt_zh_TW;
                                dataSourceSys.Add(info);
                            }
                        }
                    }
                    // An empty list is still bound, leaving Items empty, so the next call tries to
                    // build the list again.
                    lb.DataSource = dataSourceSys;
                    lb.ValueMember = "value";
                }
                // Runs whether or not the list was just built, which is what updates the shown
                // text after a language change.
                setComboboxListDisplayMember(lb);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Same build as the ComboBox overload, for ZDComboBoxBack.
        /// </summary>
        private static void generateComboboxList(System.Windows.Forms.Control control, ZDComboBoxBack lb)
        {
            try
            {
                if (lb.Items.Count == 0)//只有在是空的情况下生成combobox的数据源
                {
                    BindingList<ComboboxInfo> dataSourceSys = new BindingList<ComboboxInfo>();
                    string newKey = lb.Name;
                    int lastIndex = newKey.LastIndexOf("_");
                    if (lastIndex > 0)
                    {
                        newKey = newKey.Substring(0, lastIndex);
                    }
                    if (GlobalValues.multiLanDicCommon.ContainsKey(newKey))
                    {
                        Dictionary<string, MultiLanTxt> tmpdicbyname = GlobalValues.multiLanDicCommon[newKey];
                        List<string> tmplist = tmpdicbyname.Keys.ToList<string>();
                        for (int it = 0; it < tmplist.Count; it++)
                        {
                            MultiLanTxt fjsd = tmpdicbyname[tmplist[it]];
                            int lastIndexInside = fjsd.key.LastIndexOf("_");
                            if (lastIndexInside > 0)
                            {
                                string valueInside = fjsd.key.Substring(lastIndexInside + 1);
                                ComboboxInfo info = new ComboboxInfo();
                                info.key = fjsd.key;
                                info.value = valueInside;
                                info.txt_en_US = fjsd.txt_en_US;
                                info.txt_zh_CN = fjsd.txt_zh_CN;
                                info.txt_zh_TW = fjsd.txt_zh_TW;
                                dataSourceSys.Add(info);
                            }
                        }
                    }
                    else
                    {

                        foreach (KeyValuePair<string, MultiLanTxt> kvp in GlobalFunctions.getListByKey(control.Name + "_" + lb.Name))
                        {
                            int lastIndexInside = kvp.Key.LastIndexOf("_");
                            if (lastIndexInside > 0)
                            {
                                string valueInside = kvp.Key.Substring(lastIndexInside + 1);
                                ComboboxInfo info = new ComboboxInfo();
                                info.key = kvp.Key;
                                info.value = valueInside;
                                info.txt_en_US = kvp.Value.txt_en_US;
                                info.txt_zh_CN = kvp.Value.txt_zh_CN;
                                info.txt_zh_TW = kvp.Value.txt_zh_TW;
                                dataSourceSys.Add(info);
                            }
                        }
                    }
                    lb.DataSource = dataSourceSys;
                    lb.ValueMember = "value";
                }
                setComboboxListDisplayMember(lb);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Same build as the ComboBox overload, except that a non-empty new list selects its first
        /// item.
        /// </summary>
        private static void generateComboboxList(System.Windows.Forms.Control control, ZDComboBox lb)
        {
            try
            {
                if (lb.Items.Count == 0)//只有在是空的情况下生成combobox的数据源
                {
                    BindingList<ComboboxInfo> dataSourceSys = new BindingList<ComboboxInfo>();
                    string newKey = lb.Name;
                    int lastIndex = newKey.LastIndexOf("_");
                    if (lastIndex > 0)
                    {
                        newKey = newKey.Substring(0, lastIndex);
                    }
                    if (GlobalValues.multiLanDicCommon.ContainsKey(newKey))
                    {
                        Dictionary<string, MultiLanTxt> tmpdicbyname = GlobalValues.multiLanDicCommon[newKey];
                        List<string> tmplist = tmpdicbyname.Keys.ToList<string>();
                        for (int it = 0; it < tmplist.Count; it++)
                        {
                            MultiLanTxt fjsd = tmpdicbyname[tmplist[it]];
                            int lastIndexInside = fjsd.key.LastIndexOf("_");
                            if (lastIndexInside > 0)
                            {
                                string valueInside = fjsd.key.Substring(lastIndexInside + 1);
                                ComboboxInfo info = new ComboboxInfo();
                                info.key = fjsd.key;
                                info.value = valueInside;
                                info.txt_en_US = fjsd.txt_en_US;
                                info.txt_zh_CN = fjsd.txt_zh_CN;
                                info.txt_zh_TW = fjsd.txt_zh_TW;
                                dataSourceSys.Add(info);
                            }
                        }
                    }
                    else
                    {

                        foreach (KeyValuePair<string, MultiLanTxt> kvp in GlobalFunctions.getListByKey(control.Name + "_" + lb.Name))
                        {
                            int lastIndexInside = kvp.Key.LastIndexOf("_");
                            if (lastIndexInside > 0)
                            {
                                string valueInside = kvp.Key.Substring(lastIndexInside + 1);
                                ComboboxInfo info = new ComboboxInfo();
                                info.key = kvp.Key;
                                info.value = valueInside;
                                info.txt_en_US = kvp.Value.txt_en_US;
                                info.txt_zh_CN = kvp.Value.txt_zh_CN;
                                info.txt_zh_TW = kvp.Value.txt_zh_TW;
                                dataSourceSys.Add(info);
                            }
                        }
                    }
                    lb.DataSource = dataSourceSys;
                    lb.ValueMember = "value";
                    // SelectedIndex 0 is set only right after building; later calls leave the
                    // user's choice alone.
                    if (dataSourceSys.Count > 0)
                    {
                        lb.SelectedIndex = 0;
                    }
                }
                setComboboxListDisplayMember(lb);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Chooses which ComboboxInfo property to show: "zh-CN" gives txt_zh_CN, "zh-TW" gives
        /// txt_zh_TW and "en-US" gives txt_en_US. Any other language leaves DisplayMember empty,
        /// and WinForms then shows each item's ToString().
        /// </summary>
        public static void setComboboxListDisplayMember(System.Windows.Forms.ComboBox combobox) {
            try
            {
                string DisplayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    DisplayMember = "txt_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    DisplayMember = "txt_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    DisplayMember = "txt_en_US";
                }
                combobox.DisplayMember = DisplayMember;
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// ZDComboBox copy of the same language-to-property mapping.
        /// </summary>
        public static void setComboboxListDisplayMember(ZDComboBox combobox) {
            try
            {
                string DisplayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    DisplayMember = "txt_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    DisplayMember = "txt_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    DisplayMember = "txt_en_US";
                }
                combobox.DisplayMember = DisplayMember;
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// ZDComboBoxBack copy of the same language-to-property mapping.
        /// </summary>
        public static void setComboboxListDisplayMember(ZDComboBoxBack combobox)
        {
            try
            {
                string DisplayMember = "";
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    DisplayMember = "txt_zh_CN";
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    DisplayMember = "txt_zh_TW";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    DisplayMember = "txt_en_US";
                }
                combobox.DisplayMember = DisplayMember;
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Multiplies the parsed amount by rate: if PaseDecimal reads "12.5" as 12.5 and rate is
        /// 7.8, the result is 97.5. Null or empty input gives 0, and any exception, decimal
        /// overflow included, is logged and also gives 0, so a result of 0 does not tell failure
        /// from a real zero.
        /// </summary>
        public static decimal transferMoneyToBase(string money, decimal rate)
        {
            try
            {
                if (!string.IsNullOrEmpty(money))
                {
                    return (GlobalFunctions.PaseDecimal(money) * rate);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
            return 0;
        }




        /// <summary>
        /// The lock makes the increment and the read one step, so concurrent callers get distinct
        /// numbers. With the counter at 41, the call stores 42 and returns the prefix followed by
        /// "42"; the first number handed out is one past the counter's starting value.
        /// </summary>
        public static string getNextLocalNumberStockHK()
        {
            lock (GlobalValues.lockStockHKLocalNo)
            {
                GlobalValues.localCurrentNumberStockHK++;
                return GlobalConstants.STOCKHK_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberStockHK.ToString();
            }
        }

        /// <summary>
        /// Same scheme with its own lock, counter and prefix, so callers for different markets
        /// never wait on each other.
        /// </summary>
        public static string getNextLocalNumberStockAM()
        {
            lock (GlobalValues.lockStockAMLocalNo)
            {
                GlobalValues.localCurrentNumberStockAM++;
                return GlobalConstants.STOCKAM_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberStockAM.ToString();
            }
        }

        /// <summary>
        /// Same scheme for the KRX counter and prefix.
        /// </summary>
        public static string getNextLocalNumberStockKRX()
        {
            lock (GlobalValues.lockStockKRXLocalNo)
            {
                GlobalValues.localCurrentNumberStockKRX++;
                return GlobalConstants.STOCKKRX_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberStockKRX.ToString();
            }
        }

        /// <summary>
        /// Same scheme for the SGQ counter, with the STOCKSGXQ prefix.
        /// </summary>
        public static string getNextLocalNumberStockSGQ()
        {
            lock (GlobalValues.lockStockSGQLocalNo)
            {
                GlobalValues.localCurrentNumberStockSGQ++;
                return GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberStockSGQ.ToString();
            }
        }

        /// <summary>
        /// Same scheme for the CN counter and prefix.
        /// </summary>
        public static string getNextLocalNumberStockCN()
        {
            lock (GlobalValues.lockStockCNLocalNo)
            {
                GlobalValues.localCurrentNumberStockCN++;
                return GlobalConstants.STOCKCN_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberStockCN.ToString();
            }
        }

        /// <summary>
        /// The market maker's orders number themselves like the other markets, with their own
        /// lock, counter and prefix.
        /// </summary>
        public static string getNextLocalNumberMarketMaker()
        {
            lock (GlobalValues.lockMarketMakerLocanNo)
            {
                GlobalValues.localCurrentNumberMarketMaker++;
                return GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberMarketMaker.ToString();
            }
        }

        /// <summary>
        /// 生成行情请求字符串. The quote subscriptions are the rows the grid shows (oldBeginRow to
        /// oldEndRow), the selected instrument, both legs of every market-maker set and the legs of
        /// every strategy shown (the grid's strategy rows and the strategy window's list): futures go
        /// to currMarketFuturesRequestStr and currRequestedMarketFuturesList, the other markets to
        /// the stock ones, each entry "exchange,code", joined by ";". The strategies go to
        /// currRequestedMarketSelfStrategyList, and marketRequestStrategyDic lists them under each
        /// leg's code, so that a leg's quote marks them for the strategy loop. A null grid stands
        /// for the active one. Returns the futures and the stock string joined the same way.
        /// </summary>
        public static string generateMarketRequestStringByDataGridInfo(DataGridInfo dataGridInfo, StockInfo selectedDataInfo = null)
        {
            try
            {
                dataGridInfo = dataGridInfo ?? GlobalValues.activedMarketDataGridInfo;
                List<StockInfo> stocks = new List<StockInfo>();
                if (dataGridInfo != null && dataGridInfo.StockDataCollection != null)
                {
                    // Clamps the shown range: oldBeginRow -1, oldEndRow 20 and 10 rows give rows 0
                    // to 9. An end below the begin adds no rows.
                    for (int i = Math.Max(0, dataGridInfo.oldBeginRow); i <= dataGridInfo.oldEndRow && i < dataGridInfo.StockDataCollection.Count; i++)
                    {
                        stocks.Add(dataGridInfo.StockDataCollection[i]);
                    }
                }
                // Added even when null; nulls are skipped in both loops below.
                stocks.Add(selectedDataInfo ?? GlobalValues.currSelectedStockInfo);
                // the calls and puts of the option chain's shown rows, which ZDOptionCtrl.AskMarketInfo lists
                if (GlobalValues.needAddOptionSelectList)
                {
                    stocks.AddRange(GlobalValues.optionSelectList);
                }
                // Enumerated under a lock on the list itself, so code that changes it under the
                // same lock cannot do so mid-loop. Only rows with a MarketMaker contribute, two
                // legs each.
                lock (GlobalValues.MakerStockInfoDispalyList)
                {
                    foreach (StockInfo maker in GlobalValues.MakerStockInfoDispalyList.Where(x => x.MarketMaker != null))
                    {
                        stocks.Add(maker.MarketMaker.marketFuture);
                        stocks.Add(maker.MarketMaker.marketStock);
                    }
                }
                lock (GlobalValues.StrategyMarketDataList)
                {
                    stocks.AddRange(GlobalValues.StrategyMarketDataList);
                }
                // Both strategy collections are rebuilt from scratch on each call, so strategies
                // no longer shown drop out.
                GlobalValues.currRequestedMarketSelfStrategyList.Clear();
                GlobalValues.marketRequestStrategyDic.Clear();
                // ToList() materialises the strategies first because the loop appends legs to
                // stocks, and enumerating stocks lazily while adding to it would throw. Distinct()
                // uses StockInfo's equality, so a strategy found both in the grid and in
                // StrategyMarketDataList is registered once.
                foreach (StockInfo strategy in stocks.Where(x => x != null && x.MarketType == GlobalConstants.MarketType_Strategy && x.strategyInfo != null).Distinct().ToList())
                {
                    GlobalValues.currRequestedMarketSelfStrategyList.Add(strategy);
                    // Legs that getStockInfoByStrategyDetailInfo cannot resolve are dropped. Two
                    // strategies sharing a leg code both land in that code's list, and a strategy
                    // with two legs of the same code is listed there twice.
                    foreach (StockInfo leg in strategy.strategyInfo.selfList.Select(getStockInfoByStrategyDetailInfo).Where(x => x != null))
                    {
                        stocks.Add(leg);
                        GlobalValues.marketRequestStrategyDic.GetOrAdd(leg.code, k => new List<StockInfo>()).Add(strategy);
                    }
                }
                List<string> futures = new List<string>(), others = new List<string>();
                // Cleared here and refilled below with only the first StockInfo for each
                // "exchange,code", in the order met: grid rows, selection, options, makers,
                // strategy rows, then legs.
                GlobalValues.currRequestedMarketFuturesList.Clear();
                GlobalValues.currRequestedMarketStockList.Clear();
                foreach (StockInfo stock in stocks)
                {
                    // Strategy and maker rows are no instruments of an exchange: their legs are asked for.
                    if (stock == null || stock.MarketType == GlobalConstants.MarketType_Strategy || stock.MarketType == GlobalConstants.MarketType_Maker)
                    {
                        continue;
                    }
                    // Only MarketType_FuturesOut goes to the futures side; every other market type
                    // counts as stock.
                    bool isFutures = stock.MarketType == GlobalConstants.MarketType_FuturesOut;
                    List<string> list = isFutures ? futures : others;
                    string item = stock.jiaoyisuo + "," + stock.code;
                    // The duplicate check is a linear search on the text key: once "EX1,ABC" is
                    // present, a later instrument with that exchange and code is skipped, even if
                    // it is a different object.
                    if (!list.Contains(item))
                    {
                        list.Add(item);
                        (isFutures ? GlobalValues.currRequestedMarketFuturesList : GlobalValues.currRequestedMarketStockList).Add(stock);
                    }
                }
                GlobalValues.currMarketFuturesRequestStr = string.Join(";", futures);
                GlobalValues.currMarketStockRequestStr = string.Join(";", others);
                // Futures come first: futures "A,1" and others "B,2;C,3" give "A,1;B,2;C,3". With
                // nothing requested the result is "".
                return string.Join(";", futures.Concat(others));
            }
            catch (Exception ex)
            {
                // If an exception occurs part-way, the cleared shared lists keep only what was
                // added before it, and the two request strings keep their previous values unless
                // they were already reassigned.
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 用户检查委托: an instrument can be ordered only while it trades, that is, up to its last
        /// trading day (a blank day never ends). Otherwise the operator is told and false comes back.
        /// </summary>
        public static bool DoOrderFilter(StockInfo stockInfo)
        {
            // A null instrument is refused without a message.
            if (stockInfo == null)
            {
                return false;
            }
            // The two days are compared as strings, so both must share one fixed-width format for
            // string order to match date order. A last trading day equal to the trade date still
            // passes.
            if (!isNull(stockInfo.FLastTradeDay) && nvl(stockInfo.FLastTradeDay).CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0)
            {
                // The message shows the code, a translated label and the raw last trading day
                // under a translated title, and blocks until the operator closes it.
                MessageBox.Show(stockInfo.code + ": " + getTxtByKey("ZDOption_LastTradeDate_MultiLevel") + " " + stockInfo.FLastTradeDay, getTxtByKey("Msg_Title_200000"));
                return false;
            }
            return true;
        }
    }
}
