/*
 * A modal options dialog with two tabs: appearance settings shown as live previews, and system
 * parameters entered in text boxes and check boxes. The constructor makes sure a style is
 * selected, fills two preview tables from config files chosen by the enabled market flags, and
 * copies the saved SELF_OPTION values into the controls; Shown then applies every style value to
 * both preview grids and picks the starting category. Colour, font and row-height edits are
 * written straight into the in-memory entries of GlobalValues.gDIcSetting for the current style
 * and set GlobalValues.isStyleFlag. Confirm validates the numbers, writes the options dictionary
 * and style files, raises InfoHandler and closes. On close, FormClosed restores selectedStyle from
 * the saved SELECTED_STYLE value.
 */
using BaseLib;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormSetting : DummyDoc, FormInterface
    {
        /// <summary>
        /// Rows for the main preview grid: three text columns (currencyName, name, currPrice) that
        /// bindDataGrid fills in that order from a '@'-separated config file. setGridStyle colours
        /// cells in rows 0, 1, 2 and 5, so the file must give at least six valid lines.
        /// </summary>
        public DataTable hangqingSetTable;
        /// <summary>
        /// Rows for the second preview grid, with columns code, buySale and tradePrice filled by
        /// position from the matching otherstock or otherfutures config file.
        /// </summary>
        public DataTable otherSetTable;

        /// <summary>
        /// 界面背景图片
        /// </summary>
        private Image WinBackImage;

        /// <summary>
        /// 向外发送风格设置变更通知
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 预览图绘制的当前纵坐标
        /// </summary>
        private int top;

        /// <summary>
        /// Re-applies the form's language. When the call comes from another thread,
        /// ChangeLanguageDelegate is posted with BeginInvoke and the caller does not wait. On the
        /// UI thread GlobalFunctions.changeFormLanguage runs directly.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // InvokeRequired is true only when the caller is not on the thread that owns this
                // form's handle.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(this.ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception e1)
            {
                // Failures are logged and swallowed, so a language switch that fails leaves the
                // form showing its previous texts.
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 鼠标相对于panPic的坐标点
        /// </summary>
        private Point mousePoint;

        /// <summary>
        ///  从其他窗体传来的Key值
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 显示页面调用属性
        /// </summary>
        public Image winBackImage
        {
            // Returns the stored image without any thread marshalling.
            get
            {
                return WinBackImage;
            }
            // The background is redrawn only when a different image reference is assigned.
            // Assigning the current image again does nothing.
            set
            {
                // Reference comparison: with WinBackImage still null from construction, assigning
                // a null GlobalValues.background skips changeFormBackGround entirely.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 改变背景图片
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Uses the synchronous Invoke, unlike changeFormDisplay, so a caller on another thread
            // blocks until the background has been applied on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        /// <summary>
        /// Construction order matters: controls must exist before the grids are configured, the
        /// grids must be configured before their DataSource is set, and the tables must be bound
        /// before iniData fills them, so the rows reach the grids.
        /// </summary>
        public FormSetting()
        {
            try
            {
                InitializeComponent();
                // Later lookups are keyed by GlobalValues.selectedStyle, so an empty value is
                // replaced with "hei" before any settings are read.
                if (string.IsNullOrEmpty(GlobalValues.selectedStyle))
                {
                    GlobalValues.selectedStyle = "hei";
                }
                // Called before viewCurrentStyle and before any getDIcSettingValue lookup in
                // iniData, which read style values for selectedStyle.
                GlobalFunctions.createSetting("style.ini");
                GlobalFunctions.viewCurrentStyle();

                // Sets AutoGenerateColumns to false and loads the column layouts before binding,
                // so the grids show only the configured columns and not one column per DataTable
                // column.
                this.initDataGridView();
                hangqingSetTable = new DataTable();
                hangqingSetTable.Columns.Add("currencyName");
                hangqingSetTable.Columns.Add("name");
                hangqingSetTable.Columns.Add("currPrice");

                otherSetTable = new DataTable();
                otherSetTable.Columns.Add("code");
                otherSetTable.Columns.Add("buySale");
                otherSetTable.Columns.Add("tradePrice");

                // Both grids are bound to empty tables here. bindDataGrid later clears and refills
                // the same table objects, so the binding stays valid.
                dataGridViewDemo.DataSource = hangqingSetTable;
                dataGridOtherDemo.DataSource = otherSetTable;
                // Filling the combos in iniData fires their SelectedIndexChanged handlers, which
                // set GlobalValues.isStyleFlag; FormSetting_Shown clears it again afterwards.
                this.iniData();

                // winlanguage and winBackImage go through their property setters, so assigning
                // them here can trigger a language change and a background redraw.
                this.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                // An exception at any step is only logged, so the form can still be shown with
                // some grids, tables or combos left unfilled.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 接受数据
        /// </summary>
        /// <param name="info"></param>
        public void SendInfoToFrom(InfoData info)
        {
        }

        /// <summary>
        /// 确定类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Validation runs first, so nothing is copied or saved unless all four numeric boxes
            // hold positive integers.
            try
            {
                // Records the button press in the operation log before validation, so aborted
                // confirms are logged as well.
                GlobalFunctions.logOperation("选项窗体确定按钮操作");
                //根据实际情况改写配置文件

                if (!this.checkData())
                {
                    // checkData has already shown a message and turned the bad box red. The form
                    // stays open.
                    return;
                }

                // The validated texts are stored as strings. For example, "15" in txtMulS becomes
                // GlobalValues.anySecs = "15".
                GlobalValues.anyDays = txtMulD.Text;
                GlobalValues.anyMins = txtMulM.Text;
                GlobalValues.anySecs = txtMulS.Text;

                // The checkbox maps onto the two MarketConst codes: unchecked stores UNSHOW_HPRICE
                // and checked stores SHOW_HPRICE, the reverse of how iniData reads them.
                if (!chkHiddenPrice.Checked)
                {
                    GlobalValues.gHidenPrice = MarketConst.UNSHOW_HPRICE;
                }
                else
                {
                    GlobalValues.gHidenPrice = MarketConst.SHOW_HPRICE;
                }

                // Layout flags are kept as the strings "1" and "0". iniData and btnDefault_Click
                // treat only "1" as checked.
                if (chkUseLayout.Checked)
                {
                    GlobalValues.useLayout = "1";
                }
                else
                {
                    GlobalValues.useLayout = "0";
                }

                if (chkAutoSaveLayOut.Checked)
                {
                    GlobalValues.autoSaveLayout = "1";
                }
                else
                {
                    GlobalValues.autoSaveLayout = "0";
                }

                //只要改值，就默认风格切到comm
                if (GlobalValues.isStyleFlag)
                {
                    // The edited in-memory style is written out as comm before selectedStyle is
                    // switched to "comm", so the SELECTED_STYLE stored below names the style that
                    // was just written.
                    GlobalFunctions.writecommStyleToIni();
                    GlobalValues.selectedStyle = "comm";
                }

                // Each option is put under the SELF_OPTION section of
                // GlobalValues.SetInfoParamSetDIC. FormClosed and btnDefault_Click read these same
                // keys back.
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "SELECTED_STYLE", GlobalValues.selectedStyle, GlobalValues.SetInfoParamSetDIC, true);
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "HIDDEN_PRICE", GlobalValues.gHidenPrice, GlobalValues.SetInfoParamSetDIC, true);
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "ANY_SECONDS", GlobalValues.anySecs, GlobalValues.SetInfoParamSetDIC, true);
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "ANY_MINUTES", GlobalValues.anyMins, GlobalValues.SetInfoParamSetDIC, true);
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "ANY_DAYS", GlobalValues.anyDays, GlobalValues.SetInfoParamSetDIC, true);
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "USE_LAYOUT", GlobalValues.useLayout, GlobalValues.SetInfoParamSetDIC, true);
                // LOG_DAYS is taken from the text box directly. No GlobalValues field holds it,
                // unlike the other options.
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "LOG_DAYS", txtLogSaveDays.Text, GlobalValues.SetInfoParamSetDIC, true);
                GlobalFunctions.updateDictionaryValue("SELF_OPTION", "AUTOSAVE_LAYOUT", GlobalValues.autoSaveLayout, GlobalValues.SetInfoParamSetDIC, true);

                // The whole options dictionary is turned into lines and saved as UTF-8 to
                // SelfParamSetFile, overwriting it in full rather than just the changed keys.
                GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfParamSetFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.SetInfoParamSetDIC));
                // The style file is written first, and the next statement reloads
                // GlobalValues.DrabetorGe from SelfDrabetorGeFile, so the global style object
                // matches what was just saved.
                GlobalFunctions.writeSelfDrabetorGeFile();
                //重设fengge
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                // InfoType 2012 is the code that subscribers to InfoHandler receive for this
                // notification.
                InfoData info = new InfoData();
                info.InfoType = 2012;
                // Raised after all files are saved and before Close, so handlers see the new
                // GlobalValues while this form is still open.
                InfoHandler(this, new InfoEvent(info));

                // Closing fires FormSetting_FormClosed, which re-reads SELECTED_STYLE from the
                // dictionary that was just updated, so selectedStyle keeps the confirmed value.
                this.Close();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 取消修改，自动关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing any file. Colour, font and height edits already made to
            // GlobalValues.gDIcSetting are not reverted here.
            try
            {
                GlobalFunctions.logOperation("选项窗体取消按钮操作");
                // FormSetting_FormClosed still runs and resets selectedStyle from the saved
                // SELECTED_STYLE, so a switch to "comm" made by btn_reDefault_Click is dropped.
                this.Close();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 初始化DataGridView列表,与主窗体的DataGridView相同
        /// </summary>
        private void initDataGridView()
        {
            // Configures both preview grids. The main grid's layout is fixed; the second grid's
            // layout depends on the market flags.
            try
            {
                dataGridViewDemo.BorderStyle = BorderStyle.None;
                dataGridViewDemo.ReadOnly = true;
                dataGridViewDemo.AllowDrop = true;
                // With auto-generation off, only the columns created by InitColumns from the
                // column file are shown, whatever columns the bound DataTable has.
                dataGridViewDemo.AutoGenerateColumns = false;

                // The column layout comes from the setstyle column file named by
                // GlobalValues.ColumnDisplayFile_Hangqing_setstyle.
                dataGridViewDemo.InitColumns(GlobalValues.ColumnDisplayFile_Hangqing_setstyle, false);
                dataGridViewDemo.Margin = new Padding(0, 0, 0, 0);
                // Applies the current GlobalValues.DrabetorGe style first; setGridStyle later
                // overrides parts of it with values from gDIcSetting.
                dataGridViewDemo.setStyle(GlobalValues.DrabetorGe, true);

                // VirtualMode and the AppWorkspace background are set after the style, so the
                // background stays AppWorkspace until setGridStyle("") sets GRID_BACK_COLOR.
                dataGridViewDemo.VirtualMode = true;
                dataGridViewDemo.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;

                dataGridOtherDemo.BorderStyle = BorderStyle.None;
                dataGridOtherDemo.ReadOnly = true;
                dataGridOtherDemo.AllowDrop = true;
                dataGridOtherDemo.AutoGenerateColumns = false;

                // Same condition as in iniData: futures enabled and HK stocks disabled selects the
                // futures layout. Otherwise the stock layout is used. Both places must stay in
                // step so the columns match the loaded rows.
                if (GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                {
                    dataGridOtherDemo.InitColumns(GlobalValues.ColumnDisplayFile_Otherfutures_setstyle, false);
                }
                else
                {
                    dataGridOtherDemo.InitColumns(GlobalValues.ColumnDisplayFile_Otherstock_setstyle, false);
                }

                dataGridOtherDemo.Margin = new Padding(0, 0, 0, 0);
                // The second grid gets the search-list style from DrabetorGe, not the style used
                // for the main grid.
                dataGridOtherDemo.setSearchListStyle(GlobalValues.DrabetorGe);

                dataGridOtherDemo.VirtualMode = true;
                dataGridOtherDemo.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化其他数据
        /// </summary>
        private void iniData()
        {
            // Fills the selector combos and copies the saved options into the system tab. A throw
            // at any step skips everything after it.
            try
            {
                // Three category entries are added, and FormSetting_Shown removes the second one.
                // Index 1 in cmbType_SelectedIndexChanged therefore ends up pointing at the text
                // for FormSetting_cmbType3.
                this.cmbType.Items.Add(GlobalFunctions.getTxtByKey("FormSetting_cmbType1"));
                this.cmbType.Items.Add(GlobalFunctions.getTxtByKey("FormSetting_cmbType2"));
                this.cmbType.Items.Add(GlobalFunctions.getTxtByKey("FormSetting_cmbType3"));

                // Two reference modes. The stored UP_DOWN_REFER value is used directly as the
                // index.
                this.cmbUpDown.Items.Add(GlobalFunctions.getTxtByKey("FormSetting_cmbUpDown1"));
                this.cmbUpDown.Items.Add(GlobalFunctions.getTxtByKey("FormSetting_cmbUpDown2"));
                // Setting SelectedIndex fires cmbUpDown_SelectedIndexChanged, which writes the
                // same index back. A stored value other than 0 or 1, or a non-number, throws, and
                // the catch skips the rest of this method.
                this.cmbUpDown.SelectedIndex = int.Parse(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "UP_DOWN_REFER"));

                // Row heights 10 to 80 inclusive, 71 entries in each combo, stored as strings so
                // Text assignment can match them.
                for (int i = 10; i <= 80; i++)
                {
                    this.cmbCellHeight.Items.Add(i.ToString());
                    this.cmbOtherCellHeight.Items.Add(i.ToString());
                }

                // On a DropDownList, setting Text selects the item with that text. For example,
                // "25" selects index 15 and fires cmbCellHeight_SelectedIndexChanged. A value
                // outside 10–80 selects nothing.
                this.cmbCellHeight.Text = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_ROW_HEIGHT");
                this.cmbOtherCellHeight.Text = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_ROW_HEIGHT");

                // Hidden until the second category is chosen in cmbType_SelectedIndexChanged,
                // which is the only place that shows it again.
                panel_other.Visible = false;

                // Each mode has its own pair of files in the config folder under the current
                // directory: one for the main preview rows and one for the second preview rows.
                string bindRoadStockPath = "";
                string bindRoadOtherPath = "";

                // Futures only (no HK stock) picks the futures row files. Every other combination
                // of flags uses the stock files.
                if (GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                {
                    bindRoadStockPath = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_hangqingfutures.cfg";

                    bindRoadOtherPath = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_otherfutures.cfg";

                    this.bindDataGrid(bindRoadStockPath, hangqingSetTable);
                    this.bindDataGrid(bindRoadOtherPath, otherSetTable);
                }
                else
                {
                    bindRoadStockPath = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_hangqingstock.cfg";

                    bindRoadOtherPath = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_otherstock.cfg";

                    this.bindDataGrid(bindRoadStockPath, hangqingSetTable);
                    this.bindDataGrid(bindRoadOtherPath, otherSetTable);
                }
                // The saved options are copied into GlobalValues as well as into the controls, so
                // GlobalValues reflects the file while the dialog is open even if Confirm is never
                // pressed.
                GlobalValues.anyDays = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "ANY_DAYS", GlobalValues.SetInfoParamSetDIC);
                GlobalValues.anyMins = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "ANY_MINUTES", GlobalValues.SetInfoParamSetDIC);
                GlobalValues.anySecs = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "ANY_SECONDS", GlobalValues.SetInfoParamSetDIC);
                GlobalValues.gHidenPrice = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "HIDDEN_PRICE", GlobalValues.SetInfoParamSetDIC);
                GlobalValues.useLayout = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "USE_LAYOUT", GlobalValues.SetInfoParamSetDIC);
                GlobalValues.autoSaveLayout = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "AUTOSAVE_LAYOUT", GlobalValues.SetInfoParamSetDIC);

                // The log-days box is filled here even though it is hidden. checkData still
                // validates it, so an empty or non-numeric LOG_DAYS blocks Confirm.
                txtLogSaveDays.Text = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "LOG_DAYS", GlobalValues.SetInfoParamSetDIC);

                // Text boxes show the raw strings. No validation happens until Confirm or a tab
                // switch.
                txtMulS.Text = GlobalValues.anySecs;
                txtMulM.Text = GlobalValues.anyMins;
                txtMulD.Text = GlobalValues.anyDays;
                // Only an exact UNSHOW_HPRICE value clears the box. Any other value, including an
                // empty one, leaves it checked.
                if (MarketConst.UNSHOW_HPRICE.Equals(GlobalValues.gHidenPrice))
                {
                    chkHiddenPrice.Checked = false;
                }
                else
                {
                    chkHiddenPrice.Checked = true;
                }

                // Only the string "1" checks the box, so "0", "" or "true" all leave it unchecked.
                if ("1".Equals(GlobalValues.useLayout))
                {
                    chkUseLayout.Checked = true;
                }
                else
                {
                    chkUseLayout.Checked = false;
                }

                // Same "1"-only rule for the auto-save flag, matching how btnConfirm_Click writes
                // "1"/"0".
                if ("1".Equals(GlobalValues.autoSaveLayout))
                {
                    chkAutoSaveLayOut.Checked = true;
                }
                else
                {
                    chkAutoSaveLayOut.Checked = false;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 绑定datagridview
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="setTable"></param>
        private void bindDataGrid(string filePath, DataTable setTable)
        {
            // Rebuilds a preview table from a text file with one "a@b@c" row per line.
            try
            {
                // Rows are cleared first, so calling this again replaces the rows instead of
                // appending. A missing file leaves the table empty.
                setTable.Clear();
                //读取当前文件/config/List_Style.cfg中配置,行情列表，SHSZ的五档行情数据静态绑定
                if (File.Exists(filePath))
                {
                    // Blank lines are skipped by the check below rather than producing empty rows.
                    string[] contents = GlobalFunctions.getFileContent(filePath);
                    foreach (string content in contents)
                    {
                        if (!string.IsNullOrEmpty(content))
                        {
                            DataRow sourceItem = setTable.NewRow();
                            // Lines must split into exactly three parts. For example, "X @ Y @
                            // 1.5" gives the trimmed fields "X", "Y", "1.5", while a line with two
                            // or four '@'-separated parts is dropped silently.
                            string[] dataStrs = content.Split(new char[] { '@' });
                            if (dataStrs.Count() == 3)
                            {
                                // Fields are stored by position, so file order must match the
                                // table's column order set in the constructor.
                                sourceItem[0] = dataStrs[0].Trim();
                                sourceItem[1] = dataStrs[1].Trim();
                                sourceItem[2] = dataStrs[2].Trim();
                                setTable.Rows.Add(sourceItem);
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
        /// 类别选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switches which preview and which setting list are shown. Index 0 is the main grid,
            // and index 1 is the second grid. Other indexes change nothing.
            try
            {
                GlobalFunctions.logOperation("选项窗体图形列表选择操作");
                // The main grid preview lives in splitGrid with its colour legend labels. The
                // picture and second-grid panels are hidden so they do not cover it in the shared
                // docked area.
                if (cmbType.SelectedIndex == 0)
                {
                    splitGrid.Visible = true;
                    panPic.Visible = false;
                    pangrid.Visible = false;

                    cmbCellHeight.Visible = true;
                    lblCellHeight.Visible = true;
                    comboColorStyle.Visible = false;
                    lblSolution.Visible = false;
                    // The second grid's row-height combo lives in panel_other, so hiding the panel
                    // hides it for the main grid.
                    panel_other.Visible = false;

                    // Lists the entries of the current style whose category equals
                    // SETTING_TYP_GRID. addClgItem then selects the first one, which updates the
                    // colour and font buttons.
                    this.addClgItem(GlobalValues.SETTING_TYP_GRID);
                }
                else if (cmbType.SelectedIndex == 1)
                {
                    splitGrid.Visible = false;
                    panPic.Visible = false;
                    pangrid.Visible = true;

                    // The second grid is made visible explicitly, in addition to its container.
                    dataGridOtherDemo.Visible = true;

                    cmbCellHeight.Visible = true;
                    lblCellHeight.Visible = true;
                    comboColorStyle.Visible = false;
                    lblSolution.Visible = false;
                    panel_other.Visible = true;

                    // Same list refresh for SETTING_TYP_OTHERGRID entries.
                    this.addClgItem(GlobalValues.SETTING_TYP_OTHERGRID);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 设置指定控件的字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFont_Click(object sender, EventArgs e)
        {
            // Edits the font of the selected list entry. Entries are found by display text (field
            // 1), and their value (field 3) is "name,style,size".
            try
            {
                GlobalFunctions.logOperation("选项窗体字体按钮操作");
                FontDialog dial = new FontDialog();
                dial.ShowColor = false;
                dial.ShowEffects = false;
                dial.FontMustExist = false;

                // With nothing selected, SelectedItem is null; the resulting exception is caught
                // and logged and no dialog opens.
                string selectedValue = lstClg.SelectedItem.ToString();

                // Takes the first entry whose display text matches. For example, a value
                // "宋体,Regular,9" gives name 宋体, style Regular and size 9.
                string[] fontValue = GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[1] == selectedValue)[3].Split(new char[] { ',' });
                string FontName = fontValue[0];
                string FontStyle = fontValue[1];
                string FontSize = fontValue[2];
                // The dialog opens on the font currently stored for the entry.
                dial.Font = GlobalFunctions.getSettingFont(FontName, FontSize, FontStyle);

                if (dial.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Marks the style as changed only after OK, so Cancel in the font dialog
                    // leaves isStyleFlag untouched.
                    GlobalValues.isStyleFlag = true;
                    FontName = dial.Font.Name;
                    // Sizes are rounded up to whole points, so 10.5 is stored as "11".
                    // panPic_Paint parses this size with int.Parse, so it relies on whole numbers.
                    FontSize = Math.Ceiling(dial.Font.Size).ToString();
                    // Only single styles and Bold|Italic are mapped. Any other combination, such
                    // as Bold|Underline, keeps the style text that was read from the stored value.
                    if (dial.Font.Style == System.Drawing.FontStyle.Regular)
                    {
                        FontStyle = "Regular";
                    }
                    else if (dial.Font.Style == System.Drawing.FontStyle.Bold)
                    {
                        FontStyle = "Bold";
                    }
                    else if (dial.Font.Style == System.Drawing.FontStyle.Italic)
                    {
                        FontStyle = "Italic";
                    }
                    else if (dial.Font.Style == System.Drawing.FontStyle.Strikeout)
                    {
                        FontStyle = "Strikeout";
                    }
                    else if (dial.Font.Style == System.Drawing.FontStyle.Underline)
                    {
                        FontStyle = "Underline";
                    }
                    else if (dial.Font.Style == (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))
                    {
                        FontStyle = "Bold | Italic";
                    }

                    // Writes the new value into the shared in-memory entry. Nothing is saved to
                    // disk until Confirm.
                    GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[1] == selectedValue)[3] = FontName + "," + FontStyle + "," + FontSize;
                    // Only visible previews are refreshed. The main grid reapplies just the
                    // "列表文字字体" part, which reads GRID_FONT_STYLE_NEW.
                    if (splitGrid.Visible)
                    {
                        this.setGridStyle("列表文字字体");
                    }
                    if (panPic.Visible)
                    {
                        panPic.Refresh();
                    }
                    if (pangrid.Visible)
                    {
                        this.setOtherGridStyle("其它列表字体");
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 设置指定控件的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnColor_Click(object sender, EventArgs e)
        {
            // Edits the colour of the selected entry. The stored value must be a string that
            // ColorConverter can parse, such as a colour name or "#RRGGBB".
            try
            {
                GlobalFunctions.logOperation("选项窗体颜色按钮操作");
                ColorDialog dialog = new ColorDialog();
                dialog.AllowFullOpen = true;
                dialog.AnyColor = true;
                dialog.FullOpen = true;
                dialog.SolidColorOnly = false;
                dialog.ShowHelp = false;

                // A null selection throws before the dialog opens, and the exception is logged.
                string selectedValue = this.lstClg.SelectedItem.ToString();

                ColorConverter converter = new ColorConverter();
                dialog.Color = (Color)converter.ConvertFromString(GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[1] == selectedValue)[3]);
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    GlobalValues.isStyleFlag = true;
                    // Stored in HTML form. A custom choice of R=255, G=128, B=0 becomes "#FF8000",
                    // which lstClg_SelectedIndexChanged later reads with ColorTranslator.FromHtml.
                    GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[1] == selectedValue)[3] = System.Drawing.ColorTranslator.ToHtml(dialog.Color).ToString();
                    // The swatch next to the buttons shows the new colour immediately.
                    lblColorSample.BackColor = dialog.Color;

                    if (splitGrid.Visible)
                    {
                        // An empty key reapplies every main-grid setting. This covers the colour
                        // keys because the entry being edited is not passed in.
                        this.setGridStyle("");
                    }

                    if (panPic.Visible)
                    {
                        panPic.Refresh();
                    }

                    if (pangrid.Visible)
                    {
                        // Maps the selected entry's display text to the setOtherGridStyle key for
                        // that colour, so only that part of the second grid is reapplied.
                        if (this.lstClg.SelectedItem == (object)GlobalFunctions.getTxtByKey("OTHERGRID_FONT_COLOR"))
                        {
                            this.setOtherGridStyle("其它列表数据字颜色");
                        }
                        else if (this.lstClg.SelectedItem == (object)GlobalFunctions.getTxtByKey("OTHERGRID_BACK_COLOR"))
                        {
                            this.setOtherGridStyle("其它列表数据背景颜色");
                        }
                        else if (this.lstClg.SelectedItem == (object)GlobalFunctions.getTxtByKey("OTHERGRID_COLUMN_FONT_COLOR"))
                        {
                            this.setOtherGridStyle("其它列表表头字颜色");
                        }
                        else if (this.lstClg.SelectedItem == (object)GlobalFunctions.getTxtByKey("OTHERGRID_COLUMN_BACK_COLOR"))
                        {
                            this.setOtherGridStyle("其它列表表头背景颜色");
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 设置列表数据
        /// </summary>
        /// <param name="type"></param>
        private void addClgItem(string type)
        {
            // Refills lstClg with the display names of every setting in the current style whose
            // category field equals type.
            try
            {
                this.lstClg.Items.Clear();
                // Entries are string arrays: 0 category, 1 display text, 2 key, 3 value, 4 value
                // kind. The other handlers in this class rely on these positions.
                List<string[]> result = GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FindAll(p => p[0] == type);

                if ((result != null) && (result.Count > 0))
                {
                    foreach (string[] per in result)           //提取程序名称
                    {
                        this.lstClg.Items.Add(per[1]);
                    }
                }
                // Selecting index 0 fires lstClg_SelectedIndexChanged, which enables the matching
                // button. With no entries this throws and is logged, leaving the list empty.
                this.lstClg.SelectedIndex = 0;
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 设置列表框的风格
        /// </summary>
        private void setGridStyle(string key)
        {
            // An empty key reapplies every part of the main preview style. Any other key reapplies
            // only the block that matches it; the keys are the display texts tested below or
            // "GRID_ROW_HEIGHT".
            try
            {
                ColorConverter converter = new ColorConverter();
                if (string.IsNullOrEmpty(key))
                {
                    // These resets run only for a full apply. Alternating rows are cleared so
                    // every row uses RowsDefaultCellStyle.
                    dataGridViewDemo.AlternatingRowsDefaultCellStyle = null;
                    dataGridViewDemo.GridColor = System.Drawing.Color.DarkRed;
                    dataGridViewDemo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // For example, a stored row height of "22" sets the grid's Height to 22. A
                    // non-numeric value throws, and every block after it is skipped.
                    dataGridViewDemo.Height = int.Parse(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_ROW_HEIGHT"));
                    dataGridViewDemo.EnableHeadersVisualStyles = false;
                    dataGridViewDemo.ColumnHeadersHeight = dataGridViewDemo.Height;
                    dataGridViewDemo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                }
                if ("列表文字字体" == key || string.IsNullOrEmpty(key))
                {
                    // Reads the "name,style,size" value and needs all three parts. A value with
                    // fewer commas throws on the index.
                    string[] fontValue = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_FONT_STYLE_NEW").Split(new char[] { ',' });
                    string FontName = fontValue[0];
                    string FontStyle = fontValue[1];
                    string FontSize = fontValue[2];
                    dataGridViewDemo.Font = GlobalFunctions.getSettingFont(FontName, FontSize, FontStyle);
                }
                if ("列表文字色" == key || string.IsNullOrEmpty(key))
                {
                    // The foreground colour is copied into both default styles and their selection
                    // colours, so selected rows keep the same text colour.
                    dataGridViewDemo.ForeColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_FONT_COLOR"));
                    System.Windows.Forms.DataGridViewCellStyle DefaultCellStyle = dataGridViewDemo.DefaultCellStyle;
                    DefaultCellStyle.ForeColor = dataGridViewDemo.ForeColor;
                    DefaultCellStyle.SelectionForeColor = dataGridViewDemo.ForeColor;
                    System.Windows.Forms.DataGridViewCellStyle RowsDefaultCellStyle = dataGridViewDemo.RowsDefaultCellStyle;
                    RowsDefaultCellStyle.ForeColor = dataGridViewDemo.ForeColor;
                    RowsDefaultCellStyle.SelectionForeColor = dataGridViewDemo.ForeColor;
                }
                if ("列表背景色" == key || string.IsNullOrEmpty(key)) //单明细表背景色
                {
                    // The grid background is also given to the four legend labels and to the panel
                    // behind the grid, so the preview area has one colour.
                    dataGridViewDemo.BackgroundColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_BACK_COLOR"));
                    dataGridViewDemo.DefaultCellStyle.BackColor = dataGridViewDemo.BackgroundColor;
                    dataGridViewDemo.RowsDefaultCellStyle.BackColor = dataGridViewDemo.BackgroundColor;
                    lblUp.BackColor = dataGridViewDemo.BackgroundColor;
                    lblDown.BackColor = dataGridViewDemo.BackgroundColor;
                    lblNoChange.BackColor = dataGridViewDemo.BackgroundColor;
                    lblChange.BackColor = dataGridViewDemo.BackgroundColor;

                    splitGrid.Panel1.BackColor = dataGridViewDemo.BackgroundColor;
                }
                if ("列头文字色" == key || string.IsNullOrEmpty(key))
                {
                    // The header style object is changed and then reassigned so the grid picks up
                    // the new header colours. Headers are centred whenever either header block
                    // runs.
                    System.Windows.Forms.DataGridViewCellStyle ColumnHeadersDefaultCellStyle = dataGridViewDemo.ColumnHeadersDefaultCellStyle;
                    ColumnHeadersDefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_COLUMN_FONT_COLOR"));
                    ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridViewDemo.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                }
                if ("列头背景色" == key || string.IsNullOrEmpty(key))
                {
                    System.Windows.Forms.DataGridViewCellStyle ColumnHeadersDefaultCellStyle = dataGridViewDemo.ColumnHeadersDefaultCellStyle;
                    ColumnHeadersDefaultCellStyle.BackColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_COLUMN_BACK_COLOR"));
                    ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridViewDemo.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                }
                if ("选中行情背景色" == key || string.IsNullOrEmpty(key))
                {
                    System.Windows.Forms.DataGridViewCellStyle DefaultCellStyle = dataGridViewDemo.DefaultCellStyle;
                    // The same selection back colour goes to both style levels, so it applies
                    // whichever style a row takes its colours from.
                    DefaultCellStyle.SelectionBackColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_SELECTED_ROW_BACK_COLOR"));
                    dataGridViewDemo.RowsDefaultCellStyle.SelectionBackColor = DefaultCellStyle.SelectionBackColor;
                }
                if ("上涨文字色" == key || string.IsNullOrEmpty(key))
                {
                    lblUp.ForeColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "UP_COLOR"));
                    // Cell 2 of rows 0 and 2 shows the up colour. This needs at least three bound
                    // rows. Fewer rows throw, and the catch skips the remaining blocks, including
                    // the row height and Refresh.
                    dataGridViewDemo.Rows[0].Cells[2].Style.ForeColor = lblUp.ForeColor;
                    dataGridViewDemo.Rows[2].Cells[2].Style.ForeColor = lblUp.ForeColor;
                }
                if ("下跌文字色" == key || string.IsNullOrEmpty(key))
                {
                    // This block indexes row 5, so a full apply needs at least six preview rows
                    // from the config file.
                    lblDown.ForeColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "DOWN_COLOR"));
                    dataGridViewDemo.Rows[1].Cells[2].Style.ForeColor = lblDown.ForeColor;
                    dataGridViewDemo.Rows[5].Cells[2].Style.ForeColor = lblUp.ForeColor;
                }

                if ("GRID_ROW_HEIGHT".Equals(key) || string.IsNullOrEmpty(key))
                {
                    // The header height is assigned while the size mode allows manual sizing, and
                    // resizing is disabled again afterwards so users cannot drag it.
                    dataGridViewDemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                    // Uses the combo text, not the stored setting. An empty combo gives a
                    // conversion error that is caught and logged.
                    dataGridViewDemo.RowTemplate.Height = Convert.ToInt32(cmbCellHeight.Text);
                    dataGridViewDemo.ColumnHeadersHeight = dataGridViewDemo.RowTemplate.Height;
                    //明细行设置
                    if (dataGridViewDemo.RowCount > 0)
                    {
                        // RowTemplate affects only rows created later, so every existing row is
                        // resized by hand. For example, choosing 30 sets the header and all rows
                        // to 30 pixels.
                        for (int i = 0; i < dataGridViewDemo.RowCount; i++)
                        {
                            dataGridViewDemo.Rows[i].Height = dataGridViewDemo.RowTemplate.Height;
                        }
                    }
                    dataGridViewDemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                }

                // Repaints once after all the chosen blocks have run.
                dataGridViewDemo.Refresh();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 设置其它列表框的风格
        /// </summary>
        private void setOtherGridStyle(string key)
        {
            // Same key scheme as setGridStyle but for the second preview grid, with
            // "OTHERGRID_ROW_HEIGHT" as the height key.
            try
            {
                ColorConverter converter = new ColorConverter();

                if (string.IsNullOrEmpty(key))
                {
                    dataGridOtherDemo.AlternatingRowsDefaultCellStyle = null;
                    dataGridOtherDemo.GridColor = System.Drawing.Color.DarkRed;
                    dataGridOtherDemo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // The full apply reads the main grid's GRID_ROW_HEIGHT setting.
                    dataGridOtherDemo.Height = int.Parse(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_ROW_HEIGHT"));
                    dataGridOtherDemo.EnableHeadersVisualStyles = false;
                    // The header height is read from dataGridViewDemo, so setGridStyle("") must
                    // run first, as it does in Shown and both reset buttons.
                    dataGridOtherDemo.ColumnHeadersHeight = dataGridViewDemo.Height;
                    dataGridOtherDemo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                }
                if ("其它列表字体" == key || string.IsNullOrEmpty(key))
                {
                    string[] fontValue = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_FONT_STYLE").Split(new char[] { ',' });
                    string FontName = fontValue[0];
                    string FontStyle = fontValue[1];
                    string FontSize = fontValue[2];
                    // The second grid reads its font from OTHERGRID_FONT_STYLE in the same
                    // "name,style,size" form.
                    dataGridOtherDemo.Font = GlobalFunctions.getSettingFont(FontName, FontSize, FontStyle);
                }
                if ("其它列表数据字颜色" == key || string.IsNullOrEmpty(key))
                {
                    dataGridOtherDemo.ForeColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_FONT_COLOR"));
                    System.Windows.Forms.DataGridViewCellStyle DefaultCellStyle = dataGridOtherDemo.DefaultCellStyle;
                    DefaultCellStyle.ForeColor = dataGridOtherDemo.ForeColor;
                    DefaultCellStyle.SelectionForeColor = dataGridOtherDemo.ForeColor;
                    System.Windows.Forms.DataGridViewCellStyle RowsDefaultCellStyle = dataGridOtherDemo.RowsDefaultCellStyle;
                    RowsDefaultCellStyle.ForeColor = dataGridOtherDemo.ForeColor;
                    RowsDefaultCellStyle.SelectionForeColor = dataGridOtherDemo.ForeColor;
                }
                if ("其它列表数据背景颜色" == key || string.IsNullOrEmpty(key))
                {
                    dataGridOtherDemo.BackgroundColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_BACK_COLOR"));
                    dataGridOtherDemo.DefaultCellStyle.BackColor = dataGridOtherDemo.BackgroundColor;
                    dataGridOtherDemo.RowsDefaultCellStyle.BackColor = dataGridOtherDemo.BackgroundColor;
                    // splitGrid.Panel1 is also painted by setGridStyle, so whichever of the two
                    // methods runs last decides its colour. In Shown that is this one.
                    splitGrid.Panel1.BackColor = dataGridOtherDemo.BackgroundColor;
                }
                if ("其它列表表头字颜色" == key || string.IsNullOrEmpty(key))
                {
                    System.Windows.Forms.DataGridViewCellStyle ColumnHeadersDefaultCellStyle = dataGridOtherDemo.ColumnHeadersDefaultCellStyle;
                    ColumnHeadersDefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_COLUMN_FONT_COLOR"));
                    ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridOtherDemo.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                }
                if ("其它列表表头背景颜色" == key || string.IsNullOrEmpty(key))
                {
                    System.Windows.Forms.DataGridViewCellStyle ColumnHeadersDefaultCellStyle = dataGridOtherDemo.ColumnHeadersDefaultCellStyle;
                    ColumnHeadersDefaultCellStyle.BackColor = (Color)converter.ConvertFromString(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_COLUMN_BACK_COLOR"));
                    ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridOtherDemo.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                }

                if ("OTHERGRID_ROW_HEIGHT".Equals(key) || string.IsNullOrEmpty(key))
                {
                    dataGridOtherDemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                    // The row height comes from cmbOtherCellHeight, and each existing row is
                    // resized below for the same reason as in setGridStyle.
                    dataGridOtherDemo.RowTemplate.Height = Convert.ToInt32(cmbOtherCellHeight.Text);
                    dataGridOtherDemo.ColumnHeadersHeight = dataGridOtherDemo.RowTemplate.Height;
                    //明细行设置
                    if (dataGridOtherDemo.RowCount > 0)
                    {
                        for (int i = 0; i < dataGridOtherDemo.RowCount; i++)
                        {
                            dataGridOtherDemo.Rows[i].Height = dataGridOtherDemo.RowTemplate.Height;
                        }
                    }
                    dataGridOtherDemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                }

                // One repaint after all selected blocks.
                dataGridOtherDemo.Refresh();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Fires for user picks and for Text assignments made in code (iniData and both reset
        /// buttons), which is why FormSetting_Shown clears isStyleFlag after setup.
        /// </summary>
        private void cmbCellHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体行情列表行高操作");
                // Any height change counts as a style edit, so Confirm will then save the style as
                // comm.
                GlobalValues.isStyleFlag = true;
                // Writes the new height into the first entry whose key (field 2) is
                // GRID_ROW_HEIGHT. If no such entry exists, the null result throws and is logged.
                GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[2] == "GRID_ROW_HEIGHT")[3] = this.cmbCellHeight.Text;
                // Reapplies only the height block, so colours and fonts are left as they are.
                this.setGridStyle("GRID_ROW_HEIGHT");
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Mirror of cmbCellHeight_SelectedIndexChanged for the second grid, keyed by
        /// OTHERGRID_ROW_HEIGHT.
        /// </summary>
        private void cmbOtherCellHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体其他列表行高操作");
                GlobalValues.isStyleFlag = true;
                // Only the value is stored here. setOtherGridStyle then reads the combo text again
                // for the actual row height.
                GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[2] == "OTHERGRID_ROW_HEIGHT")[3] = this.cmbOtherCellHeight.Text;
                this.setOtherGridStyle("OTHERGRID_ROW_HEIGHT");
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Stores the chosen reference mode as "0" or "1". isStyleFlag is not set, so this change
        /// alone does not move the style to comm.
        /// </summary>
        private void cmbUpDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体涨跌参照操作");
                // Also runs when iniData sets SelectedIndex, writing back the value it just read.
                GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[2] == "UP_DOWN_REFER")[3] = this.cmbUpDown.SelectedIndex.ToString();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 未实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboColorStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables the button that matches the kind of value the selected entry holds.
        /// </summary>
        private void lstClg_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体列表属性设置操作");
                // SelectedItem is null while the list is being cleared, and the exception that
                // causes is caught and logged.
                string selectedValue = this.lstClg.SelectedItem.ToString();
                // Looks up by display text, so two entries with the same text would always resolve
                // to the first one.
                string[] typeProgArrayTmp = GlobalValues.gDIcSetting[GlobalValues.selectedStyle].FirstOrDefault(p => p[1] == selectedValue);
                // Colour entries enable only the colour button and show their current colour in
                // the swatch, parsed as HTML.
                if (GlobalValues.SETTING_TYP_COLOR.Equals(typeProgArrayTmp[4]))
                {
                    btnColor.Enabled = true;
                    btnFont.Enabled = false;
                    lblColorSample.Visible = true;
                    lblColorSample.BackColor = ColorTranslator.FromHtml(typeProgArrayTmp[3]);
                }
                // Font entries enable only the font button and hide the swatch. Other kinds leave
                // the buttons as they were.
                if (GlobalValues.SETTING_TYP_FONT.Equals(typeProgArrayTmp[4]))
                {
                    btnColor.Enabled = false;
                    btnFont.Enabled = true;
                    lblColorSample.Visible = false;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 关闭时恢复已保存的风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether by Confirm, Cancel or the title bar.
            try
            {
                // Calls createSetting("style.ini") again, the same call the constructor makes,
                // before selectedStyle is read back.
                GlobalFunctions.createSetting("style.ini");
                // selectedStyle goes back to the SELECTED_STYLE last written to the dictionary.
                // After Confirm that is the new value; otherwise it is the value from before the
                // dialog opened.
                GlobalValues.selectedStyle = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "SELECTED_STYLE", GlobalValues.SetInfoParamSetDIC);
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 检查控件的输入是否合
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Checks the four numeric boxes in order and stops at the first failure, so only one
            // message appears and only that box turns red.
            try
            {
                if (!this.chenkNumber(txtMulS))
                {
                    return false;
                }
                if (!this.chenkNumber(txtMulM))
                {
                    return false;
                }
                if (!this.chenkNumber(txtMulD))
                {
                    return false;
                }
                // The hidden log-days box is checked too, so its value must also be a positive
                // integer.
                if (!this.chenkNumber(this.txtLogSaveDays))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
                return false;
            }
        }

        /// <summary>
        /// 检查输入是否为大于0的整数
        /// </summary>
        /// <param name="txtNumber"></param>
        /// <returns></returns>
        private bool chenkNumber(TextBox txtNumber)
        {
            // The text turns black first, so a box that passes loses any red left from an earlier
            // failure.
            try
            {
                txtNumber.ForeColor = Color.Black;
                // "0" or "-3" fail this test. "abc", "", "1.5" or "99999999999" make int.Parse
                // throw, and the catch below treats them the same way.
                if (int.Parse((txtNumber.Text)) <= 0)
                {
                    txtNumber.ForeColor = Color.Red;
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100342"));
                    return false;
                }
            }
            catch
            {
                // Any parse failure gives the same red text and message as a non-positive number.
                txtNumber.ForeColor = Color.Red;
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100342"));
                return false;
            }
            // Reached only when the text parsed to a value of 1 or more.
            return true;
        }

        /// <summary>
        /// 选项卡切换校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabSetting_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Runs before the new tab is shown. Setting e.Cancel keeps the current tab.
            try
            {
                GlobalFunctions.logOperation("选项窗体Tab切换操作");
                TabControl tab = (TabControl)sender;
                // SelectedIndex still refers to the tab being left. Leaving tab 1 skips
                // validation, and leaving tab 0 runs checkData on the system-tab values.
                if (tab.SelectedIndex == 1)
                {
                    return;
                }
                if (!this.checkData())
                {
                    // A failed check keeps the user on the current tab, with the bad box red and a
                    // message shown.
                    e.Cancel = true;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 重置按钮，是什么颜色设置回什么
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Resets only the tab that is showing. The other tab's edits stay as they are.
            try
            {
                GlobalFunctions.logOperation("选项窗体重置按钮操作");
                if (tabSetting.SelectedIndex == 0)
                {
                    // Reloads the current style's values from the style ini at
                    // configStyleFilePath, replacing unsaved in-memory edits for that style.
                    GlobalFunctions.readStyleFromIni(GlobalValues.selectedStyle, GlobalValues.configStyleFilePath);

                    // These Text assignments fire the height handlers when the selection changes,
                    // which sets isStyleFlag again.
                    cmbCellHeight.Text = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_ROW_HEIGHT");
                    cmbOtherCellHeight.Text = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_ROW_HEIGHT");

                    // Reselecting the first entry updates the buttons and swatch to the reloaded
                    // values.
                    lstClg.SelectedIndex = 0;
                    // Main grid first, so the second grid's full apply reads the restored
                    // dataGridViewDemo height.
                    this.setGridStyle("");
                    this.setOtherGridStyle("");
                    panPic.Refresh();
                }
                else if (tabSetting.SelectedIndex == 1)
                {
                    // System-tab values come back from the saved options dictionary, so the boxes
                    // show what was last confirmed, not fixed defaults.
                    txtMulS.Text = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "ANY_SECONDS", GlobalValues.SetInfoParamSetDIC);
                    txtMulM.Text = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "ANY_MINUTES", GlobalValues.SetInfoParamSetDIC);
                    txtMulD.Text = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "ANY_DAYS", GlobalValues.SetInfoParamSetDIC);
                    string hidden_price = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "HIDDEN_PRICE", GlobalValues.SetInfoParamSetDIC);
                    // Uses the same mapping as iniData: only UNSHOW_HPRICE leaves the box
                    // unchecked.
                    if (MarketConst.UNSHOW_HPRICE.Equals(hidden_price))
                    {
                        chkHiddenPrice.Checked = false;
                    }
                    else
                    {
                        chkHiddenPrice.Checked = true;
                    }

                    string useLayout = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "USE_LAYOUT", GlobalValues.SetInfoParamSetDIC);

                    // Only "1" checks the box, as in iniData.
                    if ("1".Equals(useLayout))
                    {
                        chkUseLayout.Checked = true;
                    }
                    else
                    {
                        chkUseLayout.Checked = false;
                    }

                    string autoSaveLayout = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "AUTOSAVE_LAYOUT", GlobalValues.SetInfoParamSetDIC);

                    // Only "1" checks the auto-save box.
                    if ("1".Equals(autoSaveLayout))
                    {
                        chkAutoSaveLayOut.Checked = true;
                    }
                    else
                    {
                        chkAutoSaveLayOut.Checked = false;
                    }

                    // Restores the hidden log-days box as well, which keeps it valid for checkData
                    // if the saved value is a positive integer.
                    txtLogSaveDays.Text = GlobalFunctions.getIniValueFromDic("SELF_OPTION", "LOG_DAYS", GlobalValues.SetInfoParamSetDIC);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 重绘K线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panPic_Paint(object sender, PaintEventArgs e)
        {
            // Draws the chart colour preview. Each Draw helper moves the shared top field down
            // from where the previous one ended, so the order of the calls below sets the layout.
            try
            {
                // Reset on every paint. Without this, each repaint would start below the previous
                // one.
                top = 0;
                // Everything is drawn into an off-screen bitmap the size of the panel and copied
                // in one DrawImage call at the end.
                Image img = new Bitmap((sender as Panel).Width, (sender as Panel).Height);
                Graphics g = Graphics.FromImage(img);

                // All chart colours are read with ColorTranslator.FromHtml, so stored values must
                // be HTML colour strings.
                Color back = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_BACK_COLOR"));
                this.DrawPicBack(g, back, sender);

                Color upColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_UP_COLOR"));
                Color downColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_DOWN_COLOR"));
                Color noChangeColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_NO_CHANGE_COLOR"));
                this.DrawPicKLine(g, upColor, downColor, noChangeColor);

                Color tColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR"));
                // Only the name and the size are used; the style part of the "name,style,size"
                // value is ignored here.
                string[] fontValue = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_STYLE_NEW").Split(new char[] { ',' });
                string FontName = fontValue[0];
                // For example, "宋体,Regular,9" gives size 9. A fractional size would throw, but
                // btnFont_Click stores sizes rounded up to whole numbers.
                int FontSize = int.Parse(fontValue[2]);
                FontFamily ffa = new FontFamily(FontName);
                this.DrawText(g, tColor, ffa, FontSize);

                this.DrawTradVol(g, upColor, downColor, noChangeColor);

                // DrawPerLine and DrawXYLine work as a pair: DrawXYLine steps top back to the
                // first of the ten lines and then restores it.
                this.DrawPerLine(g);

                this.DrawXYLine(g);

                // The crosshair does not move top, so it can be drawn anywhere in the sequence.
                this.DrawTenLine(g, sender);

                this.DrawHLLog(g);

                this.DarwOther(g);

                // Copies the finished bitmap to the panel at the origin.
                e.Graphics.DrawImage(img, new Point(0, 0));
                // The font family, graphics and bitmap are created on every paint and released
                // here.
                ffa.Dispose();
                g.Dispose();
                img.Dispose();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画背景
        /// </summary>
        private void DrawPicBack(Graphics g, Color back, object sender)
        {
            // Fills the bitmap with the background colour over a rectangle of the panel's size.
            try
            {
                Brush brushA = new SolidBrush(back);
                g.FillRectangle(brushA, (sender as Panel).Left, (sender as Panel).Top, (sender as Panel).Width, (sender as Panel).Height);
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画K 线部分
        /// </summary>
        private void DrawPicKLine(Graphics g, Color cUp, Color cDown, Color nChange)
        {
            // Draws three sample candles, each 2 pixels lower than the one before.
            try
            {
                Pen bUp = new Pen(new SolidBrush(cUp));
                Brush bDown = new SolidBrush(cDown);
                Pen bDown1 = new Pen(bDown);

                // Starting from top 0, the up candle has its upper wick at y 2–7, an outline body
                // at 7–15 (height 18 − 10 = 8) and its lower wick at 15–20, at x 10.
                top += 2;
                g.DrawLine(bUp, new Point(10, top), new Point(10, top + 5));
                g.DrawRectangle(bUp, 7, top + 5, 6, 18 - 10);
                g.DrawLine(bUp, new Point(10, top + 5 + 8), new Point(10, top + 5 + 13));

                // The down candle sits at top 4, at x 20. Its body is both outlined and filled in
                // the down colour, unlike the hollow up candle.
                top += 2;
                g.DrawLine(bDown1, new Point(20, top), new Point(20, top + 5));
                g.DrawRectangle(bDown1, 17, top + 5, 6, 18 - 10);
                g.FillRectangle(bDown, 17, top + 5, 6, 18 - 10);
                g.DrawLine(bDown1, new Point(20, top + 5 + 8), new Point(20, top + 5 + 13));

                // At top 6 the unchanged mark is a vertical line at x 30 from y 6 to 24, with a
                // short cross bar at y 15.
                top += 2;
                Pen bN = new Pen(nChange);
                g.DrawLine(bN, new Point(30, top), new Point(30, top + 18));
                g.DrawLine(bN, new Point(30 - 3, top + 9), new Point(30 + 3, top + 9));
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画文字
        /// </summary>
        private void DrawText(Graphics g, Color tColot, FontFamily ffa, int fontSize)
        {
            // Stacks two sample lines in the configured chart font and one title line in a fixed
            // 10-point font.
            try
            {
                // After the candles top is 6, so the first line is drawn at y 28.
                top += 22;
                Brush b = new SolidBrush(tColot);
                Font fon = new Font(ffa, fontSize);
                g.DrawString("ABCDEFG", fon, b, 20, top);
                // Each line moves down by 8 plus the font size. With size 9 the second line is at
                // y 45 and the title at y 62.
                top = top + 8 + fontSize;
                g.DrawString("测试字体，示例软件", fon, b, 40, top);
                top = top + 8 + fontSize;
                Font fon2 = new Font("宋体", 10);
                // The title line uses its own FIVE_PRICE_TITLE colour rather than the chart text
                // colour.
                Brush b2 = new SolidBrush(ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "FIVE_PRICE_TITLE")));
                g.DrawString("五档行情标题", fon2, b2, 40, top);
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画成交量的标识
        /// </summary>
        private void DrawTradVol(Graphics g, Color cUp, Color cDown, Color nChange)
        {
            // Draws three filled volume bars at x 7, 17 and 27, each 2 pixels lower than the one
            // before.
            try
            {
                Pen bUp = new Pen(new SolidBrush(cUp));
                Brush bDown = new SolidBrush(cDown);
                Pen bDown1 = new Pen(bDown);

                // With font size 9, top goes from 62 to 72, so the up bar's body spans y 77–85.
                top += 10;
                g.DrawRectangle(bUp, 7, top + 5, 6, 18 - 10);
                g.FillRectangle(new SolidBrush(cUp), 7, top + 5, 6, 18 - 10);

                top += 2;
                g.DrawRectangle(bDown1, 17, top + 5, 6, 18 - 10);
                g.FillRectangle(bDown, 17, top + 5, 6, 18 - 10);

                top += 2;
                Pen bN = new Pen(nChange);
                g.DrawRectangle(bN, 27, top + 5, 6, 18 - 10);
                g.FillRectangle(new SolidBrush(nChange), 27, top + 5, 6, 18 - 10);
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画走势中的各种线
        /// </summary>
        private void DrawPerLine(Graphics g)
        {
            try
            {
                // Leaves a 40-pixel gap, so with font size 9 the first of the ten lines is at y
                // 116.
                top += 40;

                // Ten indicator lines, K_LINE1_COLOR to K_LINE10_COLOR, are drawn 8 pixels apart
                // from x 10 to 80. With the numbers above, the last one lands at y 188.
                Color lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE1_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE2_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE3_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE4_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE5_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE6_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE7_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE8_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE9_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));

                top += 8;
                lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_LINE10_COLOR"));

                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(10, top), new Point(80, top));
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画坐标线及其书名
        /// </summary>
        private void DrawXYLine(Graphics g)
        {
            try
            {
                // Steps back 9 × 8 = 72 pixels to the first indicator line, so the grid spans the
                // same height as the ten lines beside it.
                top -= 9 * 8;
                Color lineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_COLOR"));

                // Five vertical lines, 25 pixels apart, from x 100 to 200.
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(100, top), new Point(100, top + 8 * 9));
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(125, top), new Point(125, top + 8 * 9));
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(150, top), new Point(150, top + 8 * 9));
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(175, top), new Point(175, top + 8 * 9));
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(200, top), new Point(200, top + 8 * 9));

                // Four horizontal lines at offsets 0, 24, 48 and 72 divide the area into three
                // bands.
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(100, top), new Point(200, top));
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(100, top + 8 * 3), new Point(200, top + 8 * 3));
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(100, top + 8 * 6), new Point(200, top + 8 * 6));
                g.DrawLine(new Pen(new SolidBrush(lineColor)), new Point(100, top + 8 * 9), new Point(200, top + 8 * 9));

                Font fon = new Font("宋体", 10);
                Brush b = new SolidBrush(ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR")));
                g.DrawString("123", fon, b, 200, top);
                // Moves top back to the last indicator line, where DrawPerLine left it.
                top += 8 * 9;
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画十字线
        /// </summary>
        /// <param name="g"></param>
        private void DrawTenLine(Graphics g, object sender)
        {
            // Draws full-width and full-height lines through the last mouse position. Before any
            // mouse move, mousePoint is (0, 0), so the lines run along the top and left edges.
            try
            {
                Color JLineColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "CROSS_COLOR"));
                int sindex = (sender as Panel).Width;
                int hindex = (sender as Panel).Height;
                Pen shp = new Pen(new SolidBrush(JLineColor));

                g.DrawLine(shp, new Point(0, this.mousePoint.Y), new Point(sindex, mousePoint.Y));
                g.DrawLine(shp, new Point(this.mousePoint.X, 0), new Point(mousePoint.X, hindex));

                //十字光标文字
                Color shcolotr = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_TIPS_COLOR"));
                Font sfon = new Font("宋体", 10);
                Brush b = new SolidBrush(shcolotr);
                // One label sits 50 pixels from the right edge at the mouse's height, and the
                // other 20 pixels above the bottom at the mouse's x.
                g.DrawString("十字光标", sfon, b, sindex - 50, mousePoint.Y);
                g.DrawString("十字光标", sfon, b, mousePoint.X, hindex - 20);
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画最高最低价标识
        /// </summary>
        private void DrawHLLog(Graphics g)
        {
            try
            {
                // Starts 10 pixels below the grid, at y 198 with font size 9.
                top += 10;
                Color hlcolotr = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "K_HIGH_LOW_PRICE_COLOR"));
                Pen hlp = new Pen(new SolidBrush(hlcolotr));
                hlp.DashCap = DashCap.Triangle;

                g.DrawString("最高最低价标识", new Font("宋体", 10), new SolidBrush(hlcolotr), 50, top);
                // A short diagonal sample line from (150, top+10) to (250, top+20) in the same
                // colour as the label.
                g.DrawLine(hlp, new Point(150, top + 10), new Point(250, top + 20));
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 画分时走势线及均线标识
        /// </summary>
        private void DarwOther(Graphics g)
        {
            try
            {
                // With font size 9 the trend-line row is at y 213 and the average-line row 15
                // pixels below it.
                top += 15;
                Color sfColotr = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "MIN_LINE1_COLOR"));
                Font sfon = new Font("宋体", 10);
                g.DrawString("走势线", sfon, new SolidBrush(sfColotr), 10, top);
                Pen p = new Pen(new SolidBrush(sfColotr));
                // Each sample line runs from x 80 to 250, 10 pixels below its label's top.
                g.DrawLine(p, new Point(80, top + 10), new Point(80 + 170, top + 10));
                top += 15;
                sfColotr = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "MIN_LINE2_COLOR"));
                g.DrawString("均线", sfon, new SolidBrush(sfColotr), 10, top);
                Pen p1 = new Pen(new SolidBrush(sfColotr));
                g.DrawLine(p1, new Point(80, top + 10), new Point(80 + 170, top + 10));
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// Stores the pointer position for DrawTenLine.
        /// </summary>
        private void panPic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                this.mousePoint.X = e.X;
                this.mousePoint.Y = e.Y;
                // Refresh repaints at once, so the whole preview is redrawn on every mouse move.
                panPic.Refresh();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Returns the fixed key 2006 for FormInterface callers. It is the same for every instance.
        /// </summary>
        public int GetFromKey()
        {
            return 2006;
        }
        /// <summary>
        /// Stores the key passed in. No other code in this class reads AddKey.
        /// </summary>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// Completes setup once the form is first shown: full style apply, flag reset, tab and
        /// category setup.
        /// </summary>
        private void FormSetting_Shown(object sender, EventArgs e)
        {
            try
            {
                // Main grid first, because the second grid's full apply reads
                // dataGridViewDemo.Height.
                this.setGridStyle("");
                this.setOtherGridStyle("");
                // Clears the flag set by the height handlers when iniData filled the combos, so
                // only edits made after this point cause Confirm to save the style as comm.
                GlobalValues.isStyleFlag = false;
                // With only CN stocks enabled, the system tab is removed, leaving the appearance
                // tab alone.
                if (GlobalValues.CanUseStockCNFlag && !GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag)
                {
                    tabSetting.TabPages.Remove(tabPageSystem);
                }
                // Drops the second category entry so that index 1 selects the second grid. The
                // count check keeps this from running twice.
                if (this.cmbType.Items.Count == 3)
                {
                    this.cmbType.Items.RemoveAt(1);
                }

                // A one-shot request: the dialog opens on the second grid's settings, and the flag
                // is cleared so the next opening starts on the main grid.
                if (GlobalValues.isSearchStyleFlag)
                {
                    this.cmbType.SelectedIndex = 1;
                    GlobalValues.isSearchStyleFlag = false;
                }
                else
                {
                    // Setting the index fires cmbType_SelectedIndexChanged, which fills lstClg and
                    // selects its first entry.
                    this.cmbType.SelectedIndex = 0;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Switches the preview to the comm style without saving. Confirm writes it, and Cancel or
        /// closing restores the saved style name.
        /// </summary>
        private void btn_reDefault_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体默认风格按钮操作");
                // Every gDIcSetting lookup from here on reads the comm entries.
                GlobalValues.selectedStyle = "comm";
                // Reloads DrabetorGe from the base fengge.ini in the config folder, not from
                // SelfDrabetorGeFile. Nothing is saved until Confirm.
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalFunctions.getCurrentDirectory() + "\\config\\fengge.ini");
                // Called after the style switch, as in the constructor, so the lookups below read
                // the comm values.
                GlobalFunctions.viewCurrentStyle();

                // Changing the selected heights fires their handlers, which store the value and
                // set isStyleFlag.
                cmbCellHeight.Text = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "GRID_ROW_HEIGHT");
                cmbOtherCellHeight.Text = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "OTHERGRID_ROW_HEIGHT");

                // Reselects the first entry so the buttons and swatch match the comm values.
                lstClg.SelectedIndex = 0;
                // Full reapply of both grids, main grid first, then a repaint of the chart
                // preview.
                this.setGridStyle("");
                this.setOtherGridStyle("");
                panPic.Refresh();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
    }
}
