/*
 * Recolors and relabels trees of WinForms and DevExpress controls from shared static settings in
 * GlobalValues, SystemColorConfig and the multi-language tables. ChangeControlColor applies the
 * main skin colors to a container and its children. ChangeTradeControlColor does a similar pass
 * with the trade colors and can let controls style themselves. changeFormSkinNo resets scaling and
 * font on a document before running ChangeControlColor on it. changeFormLanguage looks up
 * translated texts by keys built from the parent's name and the child's name, sets some colors and
 * Tag values, and recurses into containers. Each method catches and logs its own exceptions, so a
 * failure stops only the rest of the container being walked at that level.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    //实用函数
    public partial class GlobalFunctions
    {
        #region change skin
        /// <summary>
        /// 对界面控件进行可视化设置
        /// </summary>
        public static void ChangeControlColor(Control control)
        {
            // Each recursive call has its own try, so an exception abandons only the remaining
            // children of this container; the caller's loop then goes on with its next sibling.
            try
            {
                // The container is colored before its children. BackColor is set even for the few
                // named controls whose fore color is kept below.
                control.BackColor = GlobalValues.MainBackColor;
                // && binds tighter than ||, so this is true for a ZDTextBoxBack named
                // textBox_direct, or a Label named lbl_BuyMaxVol or lbl_SaleMaxVol. Those keep
                // their fore color here; every other container gets MainFontColor.
                if (control is ZDTextBoxBack && control.Name == "textBox_direct" || control is Label && control.Name == "lbl_BuyMaxVol"
                    || control is Label && control.Name == "lbl_SaleMaxVol")
                {

                }
                else
                {
                    control.ForeColor = GlobalValues.MainFontColor;
                }
                // The textBox_direct box takes its fore color from its text: exactly
                // TRADE_BUYSALE_BUY gives buyForeColor, and any other text, including empty, gives
                // saleForeColor.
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
                // Only direct children are styled in this loop. Deeper levels are reached only
                // through the recursive calls at the end of the loop body, and only for the
                // container types listed there, so children of other composite controls are not
                // visited.
                foreach (Control c in control.Controls)
                {
                    // This check is outside the else-if chain below. A later branch can still
                    // recolor these buttons; for example, the final fallback sets MainBackColor
                    // again if the button matches no earlier type.
                    if (c.Name == "FormLoginPanel_button_Login"||c.Name== "FormLoginPanel_button_LoginInner")
                    {
                        c.BackColor = Color.Transparent;
                        c.ForeColor = GlobalValues.MainFontColor;
                    }
                    // Each child gets at most one styling branch, namely the first test it
                    // matches. Any control implementing IRefreshStyle styles itself, and none of
                    // the type-specific branches below run for it. Where one listed type derives
                    // from a later one, the earlier branch wins.
                    if (c is IRefreshStyle)
                    {
                        (c as IRefreshStyle).RefreshStyle();
                    }
              
                    else if (c is DoubleBufferDataGridView)
                    {
                        DoubleBufferDataGridView dg = c as DoubleBufferDataGridView;
                        // The grid gets the main colors on its header style and background. Its
                        // context menu is re-rendered only when it is a ZDContextMenuStrip; other
                        // menu types and a null menu are left alone.
                        dg.ColumnHeadersDefaultCellStyle.BackColor = GlobalValues.MainBackColor;
                        dg.BackgroundColor = GlobalValues.MainBackColor;
                        if (dg.ContextMenuStrip != null && dg.ContextMenuStrip is ZDMenuTrip.ZDContextMenuStrip)
                        {
                            (dg.ContextMenuStrip as ZDMenuTrip.ZDContextMenuStrip).setRander();
                        }
                        c.ForeColor=GlobalValues.MainFontColor;
                    }
                    else if (c is Label)
                    {
                        // The same two max-volume labels exempted at the top keep their fore
                        // color. Their back color is still set, as for every label.
                        if (c.Name == "lbl_BuyMaxVol" || c.Name == "lbl_SaleMaxVol")
                        {

                        }
                        else
                        {
                            c.ForeColor = GlobalValues.MainFontColor;
                        }
                        c.BackColor = GlobalValues.MainBackColor;
                    }
                    else if (c is ZDComboBoxBack)
                    {
                        (c as ZDComboBoxBack).setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (c is ZDComboBox)
                    {
                        (c as ZDComboBox).setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.DataGridGridColor);
                    }
                    else if (c is ZDButtonPrice)
                    {
                        ZDButtonPrice btn = c as ZDButtonPrice;
                        // Skin number 4 passes MainMenuBackColor as the fourth color, and every
                        // other skin passes MainMouseEnterBackColor. The other four arguments are
                        // the same in both calls.
                        if(GlobalValues.currentSkinNo == 4)
                        {
                            btn.setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.MainFontColor, GlobalValues.MainMenuBackColor, GlobalValues.DataGridGridColor);
                        }
                        else
                        {
                            btn.setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.MainFontColor, GlobalValues.MainMouseEnterBackColor, GlobalValues.DataGridGridColor);
                        }
                        // This runs after the skin colors above, so a button tagged "buy" or
                        // "sale" gets setColor twice and the second call wins, giving white text
                        // on the buy or sale color. The Tag is compared through ToString, so the
                        // string "buy" matches; a null Tag keeps the skin colors.
                        if (btn.Tag != null && btn.Tag.ToString() == "buy")
                        {
                            btn.setColor(GlobalValues.buyForeColor, System.Drawing.Color.White, System.Drawing.Color.White, GlobalValues.MainBorderColor, System.Drawing.Color.White);
                        }
                        else if (btn.Tag != null && btn.Tag.ToString() == "sale")
                        {
                            btn.setColor(GlobalValues.saleForeColor, System.Drawing.Color.White, System.Drawing.Color.White, GlobalValues.MainBorderColor, System.Drawing.Color.White);
                        }
                    }
                    else if (c is ZDButton)
                    {
                        (c as ZDButton).RefreshColor();
                    }
                    else if (c is ZDTextBoxWithUpDown)
                    {
                        ZDTextBoxWithUpDown textBox = c as ZDTextBoxWithUpDown;
                        if (control.Name == "textBox_direct")
                        {
                            textBox.BackColor = GlobalValues.MainBackColor;
                            if (textBox.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                textBox.ForeColor = GlobalValues.buyForeColor;
                            }
                            else
                            {
                                textBox.ForeColor = GlobalValues.saleForeColor;
                            }
                        }
                        else
                        {
                            // Text boxes other than the direction box get font, grid-line and back
                            // colors through the control's own setColor.
                            textBox.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                        }
                    }
                    else if (c is ZDTextBoxBack)
                    {
                        ZDTextBoxBack textBox = c as ZDTextBoxBack;
                        if (control.Name == "textBox_direct")
                        {
                            textBox.BackColor = GlobalValues.MainBackColor;
                            if (textBox.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                textBox.ForeColor = GlobalValues.buyForeColor;
                            }
                            else
                            {
                                textBox.ForeColor = GlobalValues.saleForeColor;
                            }
                        }
                        else
                        {
                            textBox.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                        }
                    }
                    else if (c is ZDTextBoxTouMing)
                    {
                        (c as ZDTextBoxTouMing).setColor(GlobalValues.MainFontColor, GlobalValues.MainFontColor);
                    }
                    else if (c is BaseLib.Input.ZDTextBox)
                    {
                        (c as BaseLib.Input.ZDTextBox).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                    }
                    else if (c is AlphaBlendTextBox)
                    {
                        (c as AlphaBlendTextBox).ForeColor = GlobalValues.MainFontColor;
                    }
                    else if (c is ZDNumericUpDown)
                    {
                        (c as ZDNumericUpDown).setColor(GlobalValues.MainBackColor, GlobalValues.DataGridGridColor);
                    }
                    else if (c is PanelWithCustomBorder)
                    {
                        (c as PanelWithCustomBorder).Tag = 9999;
                        (c as PanelWithCustomBorder).BorderColor = GlobalValues.MainFontColor;
                        c.ForeColor = GlobalValues.MainFontColor;
                    }
                    else if (c is TabControlEx)
                    {
                        (c as TabControlEx).ResetColor();
                    }
                    else if (c is SwitchMenu)
                    {
                        (c as SwitchMenu).Tag = 9999;
                        (c as SwitchMenu).RefreshStyle(GlobalValues.SystemColorConfig.DefaultBackColor, GlobalValues.SystemColorConfig.DefaultBorderColor, GlobalValues.SystemColorConfig.MenuForeColor, GlobalValues.SystemColorConfig.MenuBackColor, GlobalValues.SystemColorConfig.MenuMouseEnterForeColor, GlobalValues.SystemColorConfig.MenuMouseEnterBackColor, GlobalValues.SystemColorConfig.MenuSelectForeColor, GlobalValues.SystemColorConfig.MenuSelectBackColor);
                    }
                    else if (c is ZDCheckBoxEX)
                    {
                        (c as ZDCheckBoxEX).ResertColor();
                    }
                    else if (c is FundPropertyControl)
                    {
                        (c as FundPropertyControl).RefreshStyle();
                    }
                    else if (c is FundSummaryControl)
                    {
                        (c as FundSummaryControl).RefreshStyle();
                    }
                    else if (c is BaseLib.UITools.ZDHoldInfoControl)
                    {
                        (c as BaseLib.UITools.ZDHoldInfoControl).RstColor();
                    }
                    else if (c is ZDSearchInput)
                    {
                        (c as ZDSearchInput).SetControlColor(GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);
                    }
                    else if (!(c is ComboBox) && !(c is TextBox) && !(c is DataGridView) && !(c is UpDownBase))
                    {
                        // This is the fallback for children that matched no branch above.
                        // ComboBox, TextBox, DataGridView and UpDownBase descendants that reach
                        // this point are excluded, so standard editors keep whatever colors they
                        // already have.
                        c.BackColor = GlobalValues.MainBackColor;
                        c.ForeColor = GlobalValues.MainFontColor;
                    }
                    // After a child is styled, only these container types are descended into. A
                    // DoubleBufferDataGridView is recolored again as a container and its own child
                    // controls are walked.
                    if (c is System.Windows.Forms.Panel || c is PanelWithCustomBorder
                        || c is System.Windows.Forms.TableLayoutPanel || c is TabControlEx ||
                         c is DoubleBufferDataGridView || c is System.Windows.Forms.SplitContainer
                        || c is TabPage || c is DevExpress.XtraTab.XtraTabControl || c is DevExpress.XtraTab.XtraTabPage)
                    {
                        ChangeControlColor(c);
                    }
                    else if (c is DevExpress.XtraLayout.LayoutControl ||c is TabControl)
                    {
                        ChangeControlColor(c);
                    }
                    else if (c is DevExpress.XtraEditors.XtraScrollableControl)
                    {
                        ChangeControlColor(c);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers never see a failure from
                // this method.
                logException(ex);
            }


        }      
        #endregion change skin

        /// <summary>
        /// Walks a container with the trade default colors from SystemColorConfig. A child with
        /// IRefreshStyle styles itself, passing isTradeForm, only when both the caller's
        /// useCustomerStyle and the control's own UseCustomerStyle are true. Grids still use the
        /// main skin colors. Recursion sits inside the same else-if chain as the styling branches,
        /// so only children matched by no earlier branch are descended into.
        /// </summary>
        public static void ChangeTradeControlColor(Control control, bool useCustomerStyle, bool isTradeForm)
        {
            try
            {
                // Unlike ChangeControlColor, the container's colors are set with no name-based
                // exemption.
                control.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                control.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                foreach (Control c in control.Controls)
                {
                    // As in ChangeControlColor, the two login buttons are made transparent with
                    // the main font color.
                    if (c.Name == "FormLoginPanel_button_Login" || c.Name == "FormLoginPanel_button_LoginInner")
                    {
                        c.BackColor = Color.Transparent;
                        c.ForeColor = GlobalValues.MainFontColor;
                    }
                    // ResetSize runs for every IResetSize child before, and independent of, the
                    // styling chain, whatever the style flags are.
                    if (c is IResetSize)
                    {
                        (c as IResetSize).ResetSize();
                    }
                    // If either flag is false, the control falls through to the type checks below.
                    // That way an IRefreshStyle panel can still be descended into, while a
                    // self-styled container is not.
                    if (useCustomerStyle && c is IRefreshStyle && (c as IRefreshStyle).UseCustomerStyle)
                    {
                        (c as IRefreshStyle).RefreshStyle(isTradeForm);
                    }
                    else if (c is DoubleBufferDataGridView)
                    {
                        // Grids here use the main skin colors, not the trade colors, and their
                        // context menu is not touched.
                        DoubleBufferDataGridView dg = c as DoubleBufferDataGridView;
                        dg.ColumnHeadersDefaultCellStyle.BackColor = GlobalValues.MainBackColor;
                        dg.BackgroundColor = GlobalValues.MainBackColor;
                        c.ForeColor = GlobalValues.MainFontColor;
                    }
                    else if (c is Label)
                    {
                        // The max-volume labels keep their fore color; every label gets the trade
                        // back color.
                        if (c.Name == "lbl_BuyMaxVol" || c.Name == "lbl_SaleMaxVol")
                        {
                        }
                        else
                        {
                            c.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                        }
                        c.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                    }
 
                    else if (c is System.Windows.Forms.Panel || c is PanelWithCustomBorder
                            || c is TableLayoutPanel || c is TabControlEx ||
                              c is DoubleBufferDataGridView || c is SplitContainer || c is TabPage)
                    {
                        // Children matching none of these branches, such as buttons or text boxes,
                        // get only the ResetSize step and keep their colors.
                        ChangeTradeControlColor(c, useCustomerStyle, isTradeForm);
                    }
                    else if (c is DevExpress.XtraLayout.LayoutControl)
                    {
                        ChangeTradeControlColor(c, useCustomerStyle, isTradeForm);
                    }
                    else if (c is DevExpress.XtraEditors.XtraScrollableControl)
                    {
                        ChangeTradeControlColor(c, useCustomerStyle, isTradeForm);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #region multi-language

        /// <summary>
        /// Switches the document to no automatic scaling and no auto-size, and rebuilds its font,
        /// before recoloring the whole tree. The font is replaced before ChangeControlColor runs,
        /// so the recolor pass sees the new font.
        /// </summary>
        public static void changeFormSkinNo(BaseLib.DummyDoc control)
        {
            try
            {
                control.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                control.AutoSize = false;
                // A new Font keeps the old family and size in points but forces Regular style, so
                // any bold or italic is dropped. The last argument is the Font constructor's GDI
                // character set parameter.
                control.Font = new System.Drawing.Font(control.Font.FontFamily, control.Font.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                ChangeControlColor(control as Control);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Walks the direct children of a control, translating texts through getTxtByKey with keys
        /// usually formed as parentName + "_" + childName. A null or empty lookup leaves the
        /// existing text unchanged. Many branches also set Tag to 9999 and apply main colors.
        /// Containers are handled by recursion. A null control does nothing.
        /// </summary>
        public static void changeFormLanguage(Control control)
        {
            try
            {
                if (control != null)
                {
                    // Only a Form gets the title lookup. The key is its Name plus "_Title", so a
                    // form named FormMain looks up "FormMain_Title". The form also gets the shared
                    // icon and a changeCodeName call.
                    if (control is Form)
                    {
                        //窗体样式
                        (control as Form).BackColor = GlobalValues.MainBackColor;
                        (control as Form).ForeColor = GlobalValues.MainFontColor;
                        Form form = control as Form;
                        string title = getTxtByKey(control.Name + "_Title");
                        if (!string.IsNullOrEmpty(title))
                        {
                            control.Text = title;
                        }
                        form.Icon = SystemImageConfig.Icon;
                        changeCodeName(form);
                    }
                    // This guard is only for the children loop; a control with no children just
                    // skips it.
                    if (control.Controls != null)
                    {
                        foreach (Control c in control.Controls)
                        {
                            // SetValue is outside the styling chain, so it runs for every
                            // IInitValue child before that child is styled or translated.
                            if (c is IInitValue)
                            {
                                (c as IInitValue).SetValue();
                            }
                            // A control implementing IRefreshStyle only restyles itself. It gets
                            // no text lookup and no recursion from this method.
                            if (c is IRefreshStyle)
                            {
                                (c as IRefreshStyle).RefreshStyle();
                            }
                            else if (c is MenuStrip)
                            {
                                (c as MenuStrip).Tag = 9999;
                                // Menu item texts are handled by changeTxt, not by the key scheme
                                // used below.
                                changeTxt(c as System.Windows.Forms.MenuStrip);
                            }
                            else if (c is Form)
                            {
                                // A Form nested as a child gets the same title, icon and
                                // changeCodeName treatment and is then walked recursively.
                                Form f = c as Form;
                                string title = getTxtByKey(f.Name + "_Title");
                                if (!string.IsNullOrEmpty(title))
                                {
                                    f.Text = title;
                                }
                                f.Icon = SystemImageConfig.Icon;
                                changeCodeName(f);
                                changeFormLanguage(f);
                            }
                            else if (c is TableLayoutPanel)
                            {
                                (c as TableLayoutPanel).Tag = 9999;
                                // TableLayoutPanel derives from Panel, so it has to be tested
                                // before the Panel branch to get its Tag set. The Panel branch
                                // recurses without touching Tag.
                                changeFormLanguage(c as TableLayoutPanel);
                            }
                            else if (c is Panel)
                            {
                                changeFormLanguage(c as Panel);
                            }
                            else if (c is TabControlEx)
                            {
                                TabControlEx tbxEx = c as TabControlEx;

                                // The tab control's colors are reset before its pages are
                                // translated. The parent control is passed along, presumably for
                                // key building as in the other branches.
                                tbxEx.ResetColor();

                                changeTabControlLanguage(tbxEx, control);
                            }
                            else if (c is TabControl)
                            {
                                changeTabControlLanguage(c as TabControl, control);
                            }
                            else if (c is ListView)
                            {
                                ListView lvw = c as ListView;
                                lvw.Tag = 9999;
                                // Column header keys use the list's name, "_Header_" and the
                                // zero-based column position. For example, the third column of
                                // lvwOrders looks up "lvwOrders_Header_2". The index grows even
                                // when no text is found, so keys always follow column positions.
                                int index = 0;
                                foreach (ColumnHeader ch in lvw.Columns)
                                {
                                    string lvwColumnTxt = getTxtByKey(lvw.Name + "_Header_" + index);
                                    if (!string.IsNullOrEmpty(lvwColumnTxt))
                                    {
                                        ch.Text = lvwColumnTxt;
                                    }
                                    changeCodeName(ch);
                                    index++;
                                }
                            }
                            else if (c is LinkLabel)
                            {
                                // LinkLabel derives from Label, so it is tested first. Both
                                // branches do the same work, passing the parent to setLabelTxt.
                                LinkLabel lbl = c as LinkLabel;
                                lbl.Tag = 9999;
                                lbl.ForeColor = GlobalValues.MainFontColor;
                                setLabelTxt(control, lbl);
                            }
                            else if (c is Label)
                            {
                                Label lbl = c as Label;
                                lbl.Tag = 9999;
                                lbl.ForeColor = GlobalValues.MainFontColor;
                                setLabelTxt(control, lbl);
                            }
                            else if (c is PanelWithCustomBorder)
                            {
                                (c as PanelWithCustomBorder).Tag = 9999;
                                (c as PanelWithCustomBorder).BorderColor = GlobalValues.MainFontColor;
                            }
                            else if (c is CheckBox)
                            {
                                // The check box text is resolved by setCheckBoxTxt, which is also
                                // given the parent control.
                                CheckBox ckb = c as CheckBox;
                                ckb.Tag = 9999;
                                setCheckBoxTxt(control, ckb);
                            }
                            else if (c is RadioButton)
                            {
                                RadioButton rdb = c as RadioButton;
                                rdb.Tag = 9999;
                                // A missing or empty translation keeps the existing text, as in
                                // the other branches.
                                string rdbText = getTxtByKey(control.Name + "_" + rdb.Name);
                                if (!string.IsNullOrEmpty(rdbText))
                                {
                                    rdb.Text = rdbText;
                                }
                                // changeCodeName is called whether or not a translation was found.
                                changeCodeName(rdb);
                            }
                            else if (c is ZDButton)
                            {
                                // The button gets the main colors and its text through
                                // setZDButtonTxt, and RefreshColor is called last, after both.
                                ZDButton btn = c as ZDButton;
                                btn.BackColor = GlobalValues.MainBackColor;
                                btn.ForeColor = GlobalValues.MainFontColor;
                                setZDButtonTxt(control, btn);
                                btn.RefreshColor();
                            }
                            else if (c is ZDUserToolBotton)
                            {
                                // The group key is the name up to its last underscore. For
                                // example, "tool_btn_3" gives "tool_btn". A name with no
                                // underscore, or with its only underscore at position 0, is used
                                // whole.
                                ZDUserToolBotton ubtn = c as ZDUserToolBotton;
                                string name = ubtn.Name;
                                int index = name.LastIndexOf("_");
                                if (index > 0)
                                {
                                    name = name.Substring(0, index);
                                }
                                // If the group exists, its keys are searched for the button's
                                // exact name, and the value for currentLanguage is used unless it
                                // is empty. A button missing from an existing group gets no
                                // fallback lookup.
                                if (GlobalValues.multiLanDicCommon.ContainsKey(name))
                                {
                                    Dictionary<string, MultiLanTxt> dicContainer = GlobalValues.multiLanDicCommon[name];
                                    List<string> keyLst = dicContainer.Keys.ToList();
                                    for (int i = 0; i < keyLst.Count; i++)
                                    {
                                        if (keyLst[i] == ubtn.Name)
                                        {
                                            string val = dicContainer[keyLst[i]].getValue(GlobalValues.currentLanguage);
                                            if (string.IsNullOrEmpty(val))
                                            {
                                                break;
                                            }
                                            ubtn.Text = val;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a group, the parent-qualified key is tried first,
                                    // then the button's bare name. If both are empty, the text
                                    // stays.
                                    string tenBtnText = getTxtByKey(control.Name + "_" + ubtn.Name);
                                    if (!string.IsNullOrEmpty(tenBtnText))
                                    {
                                        ubtn.Text = tenBtnText;
                                    }
                                    else
                                    {
                                        tenBtnText = getTxtByKey(ubtn.Name);
                                        if (!string.IsNullOrEmpty(tenBtnText))
                                        {
                                            ubtn.Text = tenBtnText;
                                        }
                                    }
                                }
                            }
                            else if (c is System.Windows.Forms.Button)
                            {
                                // Plain buttons get only the parent-qualified key, with no
                                // bare-name fallback, and changeCodeName is called either way.
                                System.Windows.Forms.Button btn = c as System.Windows.Forms.Button;
                                btn.BackColor = GlobalValues.MainBackColor;
                                btn.ForeColor = GlobalValues.MainFontColor;
                                string btnText = getTxtByKey(control.Name + "_" + btn.Name);
                                if (!string.IsNullOrEmpty(btnText))
                                {
                                    btn.Text = btnText;
                                }
                                changeCodeName(btn);
                            }
                            else if (c is ZDComboBoxBack)
                            {
                                // The combo box's colors, border and drop button color are set
                                // before generateComboboxList is called with the parent control.
                                ZDComboBoxBack cbo = c as ZDComboBoxBack;
                                cbo.Tag = 9999;
                                cbo.ForeColor = GlobalValues.MainFontColor;
                                cbo.ColorBorder = GlobalValues.BtnBorderkColor;
                                cbo.setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.DataGridGridColor);
                                cbo.ColorDropButton = GlobalValues.MainFontColor;
                                generateComboboxList(control, cbo);
                            }
                            else if (c is ZDComboBox)
                            {
                                // Unlike the ZDComboBoxBack branch, no setColor call is made here;
                                // only fore, border and drop button colors are set.
                                ZDComboBox cbo = c as ZDComboBox;
                                cbo.Tag = 9999;
                                cbo.ForeColor = GlobalValues.MainFontColor;
                                cbo.ColorBorder = GlobalValues.BtnBorderkColor;
                                cbo.ColorDropButton = GlobalValues.MainFontColor;
                                generateComboboxList(control, cbo);
                            }
                            else if (c is ComboBox)
                            {
                                ComboBox cbo = c as ComboBox;
                                cbo.Tag = 9999;
                                generateComboboxList(control, cbo);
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
                                TreeView tvw = c as TreeView;
                                tvw.Tag = 9999;
                                // The tree's nodes are handled by generateTreeViewList, which
                                // receives the parent control.
                                generateTreeViewList(control, tvw);
                            }
                            else if (c is SplitContainer)
                            {
                                (c as SplitContainer).Tag = 9999;
                                // A SplitContainer's children are its two SplitterPanels. These
                                // derive from Panel, so the recursive call descends through the
                                // Panel branch into their contents.
                                changeFormLanguage(c as SplitContainer);
                            }
                            else if (c is ZDTextBoxWithUpDown)
                            {
                                (c as ZDTextBoxWithUpDown).Tag = 9999;
                                (c as ZDTextBoxWithUpDown).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                            }
                            else if (c is ZDTextBoxBack)
                            {
                                (c as ZDTextBoxBack).Tag = 9999;
                                (c as ZDTextBoxBack).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                            }
                            else if (c is ZDTextBoxTouMing)
                            {
                                (c as ZDTextBoxTouMing).Tag = 9999;
                                (c as ZDTextBoxTouMing).setColor(GlobalValues.MainFontColor, GlobalValues.MainFontColor);
                            }
                            else if (c is BaseLib.Input.ZDTextBox)
                            {
                                (c as BaseLib.Input.ZDTextBox).Tag = 9999;
                                (c as BaseLib.Input.ZDTextBox).setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                            }
                            else if (c is AlphaBlendTextBox)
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
                                // The menu's children are translated first. Then RegisterHotKey is
                                // called, and finally the menu is restyled with the eight
                                // SystemColorConfig menu colors.
                                SwitchMenu tenMenu = c as SwitchMenu;
                                changeFormLanguage(tenMenu);
                                tenMenu.RegisterHotKey();
                                tenMenu.RefreshStyle(GlobalValues.SystemColorConfig.DefaultBackColor, GlobalValues.SystemColorConfig.DefaultBorderColor, GlobalValues.SystemColorConfig.MenuForeColor, GlobalValues.SystemColorConfig.MenuBackColor, GlobalValues.SystemColorConfig.MenuMouseEnterForeColor, GlobalValues.SystemColorConfig.MenuMouseEnterBackColor, GlobalValues.SystemColorConfig.MenuSelectForeColor, GlobalValues.SystemColorConfig.MenuSelectBackColor);
                            }
                            else if (c is GroupBox)
                            {
                                (c as GroupBox).Tag = 9999;
                                // A GroupBox is walked so its children are translated, but no text
                                // lookup is made for the group box's own caption here.
                                changeFormLanguage(c as GroupBox);
                            }
                            else if( c is DevExpress.XtraLayout.LayoutControl || c is DevExpress.XtraTab.XtraTabControl 
                                || c is DevExpress.XtraTab.XtraTabPage)
                            {
                                // DevExpress layout and tab containers are walked recursively
                                // without setting their Tag.
                                changeFormLanguage(c);
                            }
                            else if(c  is DevExpress.XtraEditors.XtraScrollableControl || c is DevExpress.XtraBars.Navigation.NavigationFrame)
                            {
                                changeFormLanguage(c);
                            }
                            if( c is DevExpress.XtraTab.XtraTabControl || c is DevExpress.XtraTab.XtraTabPage)
                            {
                                changeFormLanguage(c);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; children already processed keep their
                // new texts and colors.
                logException(ex);
            }

        }

        #endregion change language
    }
}
