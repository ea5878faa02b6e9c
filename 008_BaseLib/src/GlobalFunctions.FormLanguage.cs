/*
 * Applies the current language's text and the theme colors from GlobalValues to a WinForms control
 * tree. changeFormLanguage looks at the direct children of a control and picks one branch per
 * child from a long if/else chain. Container branches call the method again on that child, so the
 * whole tree is covered. Leaf branches look up text with getTxtByKey, usually keyed by the
 * parent's name joined with the child's name, or pass the parent to a helper that builds the key.
 * Many branches also set Tag to 9999. Any exception ends work on that level and is passed to
 * logException.
 */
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
        /// A null control does nothing. For a Form, the form itself is styled first, and then its
        /// children are visited. Any other control only has its children visited, so its own text
        /// and colors are left as they are.
        /// </summary>
        public static void changeFormLanguage(Control control)
        {
            // Each recursive call has its own try. An exception inside a nested container stops
            // only that container's remaining children; the caller's loop then goes on with its
            // next sibling.
            try
            {
                if (control != null)
                {
                    // A form gets the main back and font colors. It also gets the title stored
                    // under "<Name>_Title". For example, a form named "MainForm" looks up
                    // "MainForm_Title". An empty lookup result keeps the text already on the form.
                    if (control is Form)
                    {
                        (control as Form).BackColor = GlobalValues.MainBackColor;
                        (control as Form).ForeColor = GlobalValues.MainFontColor;
                        Form form = control as Form;
                        string txt = getTxtByKey(control.Name + "_Title");
                        if (!string.IsNullOrEmpty(txt))
                        {
                            control.Text = txt;
                        }
                        // The shared icon is set and changeCodeName is given the form after the
                        // title, so it sees the title as already translated.
                        form.Icon = SystemImageConfig.Icon;
                        changeCodeName(form);
                    }

                    // Only direct children are iterated here. Deeper controls are reached only
                    // through the branches that recurse, so the children of a type with no
                    // recursing branch, such as a Label, are not visited.
                    if (control.Controls != null)
                    {
                        foreach (Control c in control.Controls)
                        {
                            // This check stands outside the type chain below, so SetValue runs for
                            // every IInitValue child before any styling or text is applied to it.
                            if (c is IInitValue)
                            {
                                (c as IInitValue).SetValue();
                            }
                            // IRefreshStyle is tested first. A control that implements it skips
                            // every type-specific branch below, even when it is also a Panel,
                            // Button or ComboBox.
                            if (c is IRefreshStyle)
                            {
                                (c as IRefreshStyle).RefreshStyle();
                            }
                            else if (c is MenuStrip)
                            {
                                (c as MenuStrip).Tag = 9999;
                                // Menu strips get their text from changeTxt instead of a key
                                // lookup here.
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
                                // In the recursive call the nested form matches the Form test at
                                // the top, so its colors, icon and title are applied again before
                                // its children are walked.
                                changeFormLanguage(form);
                            }
                            else if (c is TableLayoutPanel)
                            {
                                (c as TableLayoutPanel).Tag = 9999;
                                // TableLayoutPanel derives from Panel, so it must be tested before
                                // Panel. Only this branch marks the control with Tag 9999.
                                changeFormLanguage(c as TableLayoutPanel);
                            }
                            else if (c is Panel)
                            {
                                // A panel is not styled itself; only its children are handled.
                                changeFormLanguage(c as Panel);
                            }
                            else if (c is TabControlEx)
                            {
                                // TabControlEx is tested before TabControl so that its colors are
                                // reset before the shared tab-language routine runs. The parent
                                // control is passed so that routine can build its keys.
                                TabControlEx tab = c as TabControlEx;
                                tab.ResetColor();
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
                                // Header keys have the form "<ListViewName>_Header_<index>". For
                                // example, a list view "lvData" with three columns looks up
                                // "lvData_Header_0" through "lvData_Header_2".
                                int index = 0;
                                foreach (ColumnHeader ch in lv.Columns)
                                {
                                    string txt = getTxtByKey(lv.Name + "_Header_" + index);
                                    if (!string.IsNullOrEmpty(txt))
                                    {
                                        ch.Text = txt;
                                    }
                                    changeCodeName(ch);
                                    // The index goes up even when no text is found, so each column
                                    // stays paired with its own position.
                                    ++index;
                                }
                            }
                            else if (c is LinkLabel)
                            {
                                // LinkLabel derives from Label, so it must be tested first. Its
                                // handling is the same, and setLabelTxt gets the parent so it can
                                // build the key.
                                LinkLabel label = c as LinkLabel;
                                label.Tag = 9999;
                                label.ForeColor = GlobalValues.MainFontColor;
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
                                // setCheckBoxTxt receives the parent control, which it can use to
                                // build its lookup key.
                                CheckBox checkBox = c as CheckBox;
                                checkBox.Tag = 9999;
                                setCheckBoxTxt(control, checkBox);
                            }
                            else if (c is RadioButton)
                            {
                                RadioButton radio = c as RadioButton;
                                radio.Tag = 9999;
                                // The key joins parent and radio names. For example, parent
                                // "pnlMode" and radio "rbAuto" look up "pnlMode_rbAuto". An empty
                                // result keeps the current text.
                                string txt = getTxtByKey(control.Name + "_" + radio.Name);
                                if (!string.IsNullOrEmpty(txt))
                                {
                                    radio.Text = txt;
                                }
                                changeCodeName(radio);
                            }
                            else if (c is ZDButton)
                            {
                                // ZDButton is tested before Button. Colors are assigned first,
                                // then the text, and RefreshColor runs last so it works on the
                                // final values.
                                ZDButton button = c as ZDButton;
                                button.BackColor = GlobalValues.MainBackColor;
                                button.ForeColor = GlobalValues.MainFontColor;
                                setZDButtonTxt(control, button);
                                button.RefreshColor();
                            }
                            else if (c is ZDUserToolBotton)
                            {
                                ZDUserToolBotton buttonBar = c as ZDUserToolBotton;

                                // The part after the last underscore is removed to get the group
                                // name. For example, "tool_save_1" becomes "tool_save". A name
                                // with no underscore, or with one only at index 0, is used whole
                                // because baseIndex must be above 0.
                                string baseName = buttonBar.Name;
                                int baseIndex = baseName.LastIndexOf("_");
                                if (baseIndex > 0)
                                {
                                    baseName = baseName.Substring(0, baseIndex);
                                }
                                // When the group exists in the common dictionary, only that group
                                // is searched. If the full name is missing from the group, or its
                                // value for the current language is empty, the text stays
                                // unchanged and there is no fallback to getTxtByKey.
                                if (GlobalValues.multiLanDicCommon.ContainsKey(baseName))
                                {
                                    Dictionary<string, MultiLanTxt> reminderMultiLanDic = GlobalValues.multiLanDicCommon[baseName];
                                    //查找当前更改标签的多语言文本，修改其标签
                                    List<string> keyList = reminderMultiLanDic.Keys.ToList();
                                    // This scan finds the entry whose key equals the full control
                                    // name. The loop stops at the first match.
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
                                    // Without a group, the parent-qualified key "<parent>_<name>"
                                    // is tried first. Only if that is empty is the bare control
                                    // name tried.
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
                                // Plain buttons get the theme colors and a "<parent>_<name>" text
                                // key. Any ZDButton or ZDUserToolBotton has already been caught by
                                // an earlier branch.
                                string txt = getTxtByKey(control.Name + "_" + button.Name);
                                if (!string.IsNullOrEmpty(txt))
                                {
                                    button.Text = txt;
                                }
                                changeCodeName(button);
                            }
                            else if (c is ZDComboBoxBack)
                            {
                                // ZDComboBoxBack is tested before ZDComboBox and gets the extra
                                // setColor call. Both branches then fill their items through
                                // generateComboboxList, using the parent as context.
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
                                // A plain ComboBox gets no colors, only the Tag mark and its item
                                // list.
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
                                // Tree nodes are filled by generateTreeViewList, with the parent
                                // control as context.
                                TreeView treeView = c as TreeView;
                                treeView.Tag = 9999;
                                generateTreeViewList(control, treeView);
                            }
                            else if (c is SplitContainer)
                            {
                                (c as SplitContainer).Tag = 9999;
                                // The two panes of a SplitContainer are Panel instances, so this
                                // recursion reaches their contents through the Panel branch.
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
                                // The menu's children are handled first. Then hotkeys are
                                // registered, and finally the menu's styles are refreshed from the
                                // system color configuration.
                                changeFormLanguage(menu);
                                menu.RegisterHotKey();
                                menu.RefreshStyle(GlobalValues.SystemColorConfig.DefaultBackColor, GlobalValues.SystemColorConfig.DefaultBorderColor, GlobalValues.SystemColorConfig.MenuForeColor, GlobalValues.SystemColorConfig.MenuBackColor, GlobalValues.SystemColorConfig.MenuMouseEnterForeColor, GlobalValues.SystemColorConfig.MenuMouseEnterBackColor, GlobalValues.SystemColorConfig.MenuSelectForeColor, GlobalValues.SystemColorConfig.MenuSelectBackColor);                                
                            }
                            else if (c is GroupBox)
                            {
                                (c as GroupBox).Tag = 9999;
                                // A group box is marked and recursed into, but its own caption is
                                // not looked up here.
                                changeFormLanguage(c as GroupBox);
                            }
                            else if (c is DevExpress.XtraLayout.LayoutControl ||
                                c is DevExpress.XtraTab.XtraTabControl ||
                                c is DevExpress.XtraTab.XtraTabPage)
                            {
                                // These DevExpress containers are only recursed into; no colors or
                                // text are applied to the container itself.
                                changeFormLanguage(c);
                            }
                            else if (c is DevExpress.XtraEditors.XtraScrollableControl ||
                                c is DevExpress.XtraBars.Navigation.NavigationFrame)
                            {
                                changeFormLanguage(c);
                            }

                            // This test stands outside the chain above. An XtraTabControl or
                            // XtraTabPage is therefore walked a second time here, having already
                            // been walked by the branch above unless an earlier branch such as
                            // IRefreshStyle claimed it.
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
                // Logging the exception ends this call. Children after the failing one at this
                // level are not processed.
                logException(e);
            }
        }







    }
}
