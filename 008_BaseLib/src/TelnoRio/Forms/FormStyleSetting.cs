/*
 * Lets the user edit a colour and font scheme for three areas (market grid, chart, trade grid) and
 * shows the result on demo grids and a painted panel. The constructor builds the demo tables from
 * config files and picks a skin, and selecting a skin in comboColorStyle loads or clones it into
 * configList as the working `config`. Each font, colour, row-height and up/down handler writes one
 * value into `config` by name, then calls Reset, which copies every value back into the editors
 * and redraws the demos. Set swaps the edited copies into ZDSkinManager.SkinList, saves them and
 * clears configList; Cancel only closes, so unsaved clones are dropped with the form.
 */
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms
{
    public partial class FormStyleSetting : ZDBaseForm
    {
        #region 成员变量
        /// <summary>
        /// Rows for the market demo grid; bindDataGrid fills its three columns by index from a
        /// '@'-separated file, so the column order set in the constructor matters.
        /// </summary>
        public DataTable hangqingSetTable;
        /// <summary>
        /// Rows for the trade demo grid, filled the same way as hangqingSetTable from the second
        /// config file.
        /// </summary>
        public DataTable otherSetTable;
        /// <summary>
        /// Working copy being shown and edited; the comboColorStyle handler sets it to an entry of
        /// configList, and every editor handler, Reset and the paint code read or write it.
        /// </summary>
        private SystemColorConfig config;
        /// <summary>
        /// Vertical drawing cursor shared by the Draw helpers during one paint; panPic_Paint resets
        /// it to 0 and each helper moves it down, so the call order in panPic_Paint decides the
        /// layout.
        /// </summary>
        private int top;
        /// <summary>
        /// Point where DrawTenLine draws its horizontal and vertical cross lines.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Edited copies of skins, at most one per DefaultConfig.ID, kept until Set; switching
        /// skins reuses the copy here so earlier edits survive.
        /// </summary>
        private List<SystemColorConfig> configList = new List<SystemColorConfig>();
        #endregion
        #region 构造函数

        public FormStyleSetting()
        {
            try
            {
                InitializeComponent();
                // Paint code looks up extra colours by GlobalValues.selectedStyle, so an empty key
                // is replaced before any lookup happens.
                if (string.IsNullOrEmpty(GlobalValues.selectedStyle))
                {
                    GlobalValues.selectedStyle = "hei";
                }
                GlobalFunctions.createSetting("style" + ".ini");
                GlobalFunctions.viewCurrentStyle();
                // Columns must be set up before the tables are bound, and iniData runs last
                // because it fills the tables and selects the skin that sets config.
                initDataGridView();
                hangqingSetTable = new DataTable();
                hangqingSetTable.Columns.Add("currencyName");
                hangqingSetTable.Columns.Add("name");
                hangqingSetTable.Columns.Add("currPrice");
                otherSetTable = new DataTable();
                otherSetTable.Columns.Add("code");
                otherSetTable.Columns.Add("buySale");
                otherSetTable.Columns.Add("tradePrice");
                // The grids are bound to the empty tables first; bindDataGrid later clears and
                // refills the same table objects, so the bindings stay in place.
                dataGridViewDemo.DataSource = hangqingSetTable;
                dataGridOtherDemo.DataSource = otherSetTable;
                iniData();
            }
            catch (Exception ex)
            {
                // A failure anywhere above is only logged, so the form can still open with part of
                // its setup missing.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 其他方法

        /// <summary>
        /// 重置选中配置值
        /// </summary>
        private void Reset()
        {
            // Fonts are shown as "Name Size" text, e.g. a 10.5 pt Tahoma font reads "Tahoma 10.5";
            // colours are shown as the BackColor of the swatch labels, which btnColor_Click later
            // reads as the dialog's starting colour.
            ctl_market_font.Text = string.Format("{0} {1}", config.MarketGridConfig.Font.Name, config.MarketGridConfig.Font.Size);
            ctl_market_RowForeColor.BackColor = config.MarketGridConfig.RowForeColor;
            ctl_market_RowBackColor.BackColor = config.MarketGridConfig.RowBackColor;
            ctl_market_HeaderForeColor.BackColor = config.MarketGridConfig.HeaderForeColor;
            ctl_market_HeaderBackColor.BackColor = config.MarketGridConfig.HeaderBackColor;
            ctl_market_SelectionBackColor.BackColor = config.MarketGridConfig.SelectionBackColor;
            // Assigning a different value here can raise the editor's change event, whose handler
            // writes the same value back into config and calls Reset again.
            ctl_market_RowHeight.EditValue = config.MarketGridConfig.RowHeight;
            // The radio items carry the values 1 and 2, so an item is selected only when the
            // enum's numeric value equals one of them.
            ctl_default_up_down_mode.EditValue = (int)config.DefaultConfig.UpDownColorMode;

            ctl_chart_font.Text = string.Format("{0} {1}", config.ChartConfig.Font.Name, config.ChartConfig.Font.Size);
            ctl_chart_BackColor.BackColor = config.ChartConfig.BackColor;
            ctl_chart_TrendLineColor.BackColor = config.ChartConfig.TrendLineColor;
            ctl_chart_AverageLineColor.BackColor = config.ChartConfig.AverageLineColor;
            ctl_chart_LineColor1.BackColor = config.ChartConfig.LineColor1;
            ctl_chart_LineColor2.BackColor = config.ChartConfig.LineColor2;
            ctl_chart_LineColor3.BackColor = config.ChartConfig.LineColor3;
            ctl_chart_LineColor4.BackColor = config.ChartConfig.LineColor4;
            ctl_chart_LineColor5.BackColor = config.ChartConfig.LineColor5;
            ctl_chart_LineColor6.BackColor = config.ChartConfig.LineColor6;
            ctl_chart_LineColor7.BackColor = config.ChartConfig.LineColor7;
            ctl_chart_LineColor8.BackColor = config.ChartConfig.LineColor8;
            ctl_chart_LineColor9.BackColor = config.ChartConfig.LineColor9;
            ctl_chart_LineColor10.BackColor = config.ChartConfig.LineColor10;

            ctl_trade_Font.Text = string.Format("{0} {1}", config.TradeGridConfig.Font.Name, config.TradeGridConfig.Font.Size);

            // Called last so the demos reflect every value pushed above.
            RefreshDemoStyle();
        }

        /// <summary>
        /// 重绘示例GRID和图表
        /// </summary>
        private void RefreshDemoStyle()
        {
            // The market demo takes the whole config, while the trade demo only receives the trade
            // grid font.
            dataGridViewDemo.RefreshStyle(config);

            dataGridOtherDemo.Font = config.TradeGridConfig.Font;
            gridView1.Appearance.Row.Font = config.TradeGridConfig.Font;
            // Refresh repaints panPic at once, which runs panPic_Paint with the current config.
            panPic.Refresh();
        }
        #endregion

        #region 按钮事件

        private void btn_reDefault_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体默认风格按钮操作");
                // Reloads the skin's file from the Skins folder into the working copy only; if the
                // file is missing nothing changes, and nothing is saved until Set.
                var file = GlobalFunctions.getCurrentDirectory() + @"\Skins\" + config.FileName;
                if (!File.Exists(file)) return;
                config.InitFromFile(file);
                // After loading, the up/down mode is set to red-up, green-down no matter what the
                // file holds.
                config.DefaultConfig.UpDownColorMode = UpDownColorMode.RedUp_GreenDown;
                Reset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体确定按钮操作");
                // Close is skipped if Set throws, so the form stays open after a failed save.
                Set();
                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体取消按钮操作");
                // Closes without Set, so edits held in configList are never written to SkinList or
                // disk.
                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体应用按钮操作");
                // Saves like OK but keeps the form open for more edits.
                Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region INIT

        private void initDataGridView()
        {
            try
            {
                dataGridViewDemo.BorderStyle = BorderStyle.None;
                dataGridViewDemo.ReadOnly = true;
                dataGridViewDemo.AllowDrop = true;
                // Stops the grid from adding columns for the DataTable's own columns, so only
                // those from the display file appear.
                dataGridViewDemo.AutoGenerateColumns = false;
                dataGridViewDemo.InitColumns(GlobalValues.ColumnDisplayFile_Hangqing_setstyle, false);

                dataGridViewDemo.Margin = new Padding(0, 0, 0, 0);

                // Reset calls RefreshStyle again once a skin is selected, so the style applied
                // here is replaced.
                dataGridViewDemo.RefreshStyle(config);
                dataGridViewDemo.VirtualMode = true;
                dataGridOtherDemo.AllowDrop = true;

                // Futures-only setups (futures flag on, HK stock flag off) use the futures column
                // file and every other combination uses the stock file; iniData makes the same
                // test when it picks the data files, so the two must stay in step.
                if (GlobalValues.CanUseFuturesOutFlag == true && GlobalValues.CanUseStockHKAMFlag == false)
                {
                    gridView1.InitColumns(GlobalValues.ColumnDisplayFile_Otherfutures_setstyle);
                }
                else
                {
                    gridView1.InitColumns(GlobalValues.ColumnDisplayFile_Otherstock_setstyle);
                }
                dataGridOtherDemo.Margin = new Padding(0, 0, 0, 0);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void iniData()
        {
            try
            {
                // The order of this list decides which entry FormSetting_Shown selects by index.
                cmbType.DataSource = MultiLanguage.GetComboxList("FormSetting_cmbType");

                comboColorStyle.DataSource = ZDSkinManager.SkinList;
                // Selects the skin currently in use by Name, which is the ValueMember; the
                // EditValueChanged handler then sets config.
                comboColorStyle.EditValue = GlobalValues.SystemColorConfig.Name;
                // Falls back to the first skin when the current name is not in the list.
                if (comboColorStyle.SelectedIndex < 0)
                    comboColorStyle.SelectedIndex = 0;

                // Offers row heights from 20 to 40 inclusive, 21 entries.
                for (int i = 20; i <= 40; i++)
                {
                    ctl_market_RowHeight.Properties.Items.Add(i);
                }

                string filePath = "", filePath2 = "";
                if (GlobalValues.CanUseFuturesOutFlag == true && GlobalValues.CanUseStockHKAMFlag == false)
                {
                    filePath = GlobalFunctions.getCurrentDirectory() + @"\config\List_Style_hangqingfutures.cfg";
                    filePath2 = GlobalFunctions.getCurrentDirectory() + @"\config\List_Style_otherfutures.cfg";
                    bindDataGrid(filePath, hangqingSetTable);
                    bindDataGrid(filePath2, otherSetTable);
                }
                else
                {
                    filePath = GlobalFunctions.getCurrentDirectory() + @"\config\List_Style_hangqingstock.cfg";
                    filePath2 = GlobalFunctions.getCurrentDirectory() + @"\config\List_Style_otherstock.cfg";
                    bindDataGrid(filePath, hangqingSetTable);
                    bindDataGrid(filePath2, otherSetTable);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void bindDataGrid(string filePath, DataTable setTable)
        {
            try
            {
                // Clearing first means repeated calls do not add duplicate rows; a missing file
                // leaves the table empty.
                setTable.Clear();
                List<string> contentList = new List<string>();
                if (File.Exists(filePath))
                {
                    contentList = GlobalFunctions.getFileContent(filePath).ToList();
                    foreach (string s in contentList)
                    {
                        if (!String.IsNullOrEmpty(s))
                        {
                            DataRow newRow = setTable.NewRow();
                            // Only lines with exactly three '@' parts become rows, each part
                            // trimmed: "A @ B @ C" gives A, B, C, while "A@B" or "A@B@C@D" is
                            // skipped.
                            string[] arr = s.Split('@');
                            if (arr.Count() == 3)
                            {
                                newRow[0] = arr[0].Trim();
                                newRow[1] = arr[1].Trim();
                                newRow[2] = arr[2].Trim();

                                setTable.Rows.Add(newRow);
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

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体图形列表选择操作");
                // The selected value is turned into a StyleGroupType; exactly one settings table
                // is shown for a known type, and none for any other value.
                StyleGroupType type = (StyleGroupType)cmbType.SelectedValue.Int();
                table_market.Visible = type == StyleGroupType.Mraket;
                table_chart.Visible = type == StyleGroupType.Chart;
                table_trade.Visible = type == StyleGroupType.Trade;
                // All three demos fill panel3, so bringing one to the front is what makes it the
                // visible preview.
                if (type == StyleGroupType.Mraket)
                {
                    dataGridViewDemo.BringToFront();
                }

                if (type == StyleGroupType.Chart)
                {
                    panPic.BringToFront();
                }
                if (type == StyleGroupType.Trade)
                {
                    dataGridOtherDemo.BringToFront();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体字体按钮操作");
                // Edits are addressed by two Tags: the parent TableLayoutPanel's Tag names the
                // config section and the control's Tag names the property, so a new editor must
                // sit directly in a tagged table and carry the property name as its Tag.
                var control = sender as Control;
                var dialog = fontDialog1;
                dialog.ShowColor = false;
                dialog.ShowEffects = false;
                dialog.FontMustExist = false;
                dialog.Font = SystemColorConfig.GetValue(config, control.Parent.Tag.ToString(), control.Tag.ToString()) as Font;
                // Cancelling the dialog returns before anything in config changes.
                if (dialog.ShowDialog() != DialogResult.OK) return;
                SystemColorConfig.SetValue(config, control.Parent.Tag.ToString(), control.Tag.ToString(), dialog.Font);
                Reset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体颜色按钮操作");
                var control = sender as Control;
                var dialog = colorDialog1;
                dialog.AllowFullOpen = true;
                dialog.AnyColor = true;
                dialog.FullOpen = true;
                dialog.SolidColorOnly = false;
                dialog.ShowHelp = false;
                // Starts from the swatch colour that Reset last set from config.
                dialog.Color = control.BackColor;
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // Only the working copy changes; Reset then updates the swatch and the demos.
                SystemColorConfig.SetValue(config, control.Parent.Tag.ToString(), control.Tag.ToString(), dialog.Color);
                Reset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ctl_market_RowHeight_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体其他列表行高操作");
                var control = sender as Control;
                // The parent table_market's Tag gives the section and this editor's Tag names
                // RowHeight; e.g. picking 28 stores the integer 28 in MarketGridConfig.RowHeight.
                SystemColorConfig.SetValue(config, control.Parent.Tag.ToString(), control.Tag.ToString(), ctl_market_RowHeight.EditValue.ToString().Int());
                Reset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ctl_default_up_down_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体操作  UpDownColorMode");
                var control = sender as Control;
                // The section is written out because the radio group sits in table_market, whose
                // Tag names the market grid section; choosing the second item stores 2.
                SystemColorConfig.SetValue(config, "DefaultConfig", control.Tag.ToString(), ctl_default_up_down_mode.EditValue.ToString().Int());
                Reset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboColorStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads SelectedItem rather than sender, which is why Set can call this handler
                // with null arguments.
                var skinConfig = comboColorStyle.SelectedItem as SystemColorConfig;
                if (skinConfig == null) return;
                // Reuses an existing working copy with the same DefaultConfig.ID so edits made
                // before switching skins are kept.
                this.config = configList.FirstOrDefault(x => x.DefaultConfig.ID == skinConfig.DefaultConfig.ID);
                if (this.config == null)
                {
                    // Edits go to a clone, so the SkinList entry stays as it was until Set.
                    this.config = skinConfig.CloneObject();
                    configList.Add(this.config);
                }
                Reset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panPic_Paint(object sender, PaintEventArgs e)
        {

            try
            {
                // Drawing starts from the panel's top on every paint; the picture is built in an
                // off-screen bitmap of the panel's size and copied to the screen in one call at
                // the end.
                top = 0;
                Image img = new Bitmap((sender as Panel).Width, (sender as Panel).Height);
                Graphics g = System.Drawing.Graphics.FromImage(img);
                DrawPicBack(g, config.ChartConfig.BackColor, sender);
                // Rising samples use BuyColor and falling samples use SaleColor; the no-change
                // colour comes from the style settings under selectedStyle.
                Color redColor = config.DefaultConfig.BuyColor;
                Color greenColor = config.DefaultConfig.SaleColor;

                Color nochangeColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_NO_CHANGE_COLOR"));
                DrawPicKLine(g, redColor, greenColor, nochangeColor);
                Color textColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR"));
                DrawText(g, textColor, config.ChartConfig.Font);
                DrawTradVol(g, redColor, greenColor, nochangeColor);
                DrawPerLine(g);
                DrawXYLine(g);
                DrawTenLine(g, sender);
                DrawHLLog(g);
                DarwOther(g);
                e.Graphics.DrawImage(img, new Point(0, 0));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DrawPicBack(Graphics g, Color back, Object sender)
        {
            try
            {
                Brush b = new SolidBrush(back);
                g.FillRectangle(b, (sender as Panel).Left, (sender as Panel).Top, (sender as Panel).Width, (sender as Panel).Height);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绘制K线示例
        /// </summary>
        /// <param name="g"></param>
        /// <param name="cUp">上涨颜色</param>
        /// <param name="cDown">下跌颜色</param>
        /// <param name="nChange">平盘颜色</param>
        private void DrawPicKLine(Graphics g, Color cUp, Color cDown, Color nChange)
        {
            try
            {
                Pen p = new Pen(new SolidBrush(cUp));
                Brush b = new SolidBrush(cDown);
                Pen p2 = new Pen(b);

                // Three candle samples at x 10, 20 and 30, each starting 2 px below the previous.
                // With top at 0: the rising candle has a wick from 2 to 7, a hollow body from 7 to
                // 15 and a wick from 15 to 20; the falling candle repeats this from 4 with a
                // filled body; the flat sample is a cross from 6 to 24 with its bar at 15.
                top += 2;
                g.DrawLine(p, new Point(10, top), new Point(10, top + 5));
                g.DrawRectangle(p, 7, top + 5, 6, 8);
                g.DrawLine(p, new Point(10, top + 13), new Point(10, top + 18));
                top += 2;
                g.DrawLine(p2, new Point(20, top), new Point(20, top + 5));
                g.DrawRectangle(p2, 17, top + 5, 6, 8);
                g.FillRectangle(b, 17, top + 5, 6, 8);
                g.DrawLine(p2, new Point(20, top + 13), new Point(20, top + 18));
                top += 2;
                Pen p3 = new Pen(nChange);
                g.DrawLine(p3, new Point(30, top), new Point(30, top + 18));
                g.DrawLine(p3, new Point(27, top + 9), new Point(33, top + 9));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DrawText(Graphics g, Color tColot, Font font)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DrawTradVol(Graphics g, Color cUp, Color cDown, Color nChange)
        {
            try
            {
                Pen p = new Pen(new SolidBrush(cUp));
                Brush b = new SolidBrush(cDown);
                Pen p2 = new Pen(b);
                // Leaves a 10 px gap below the candles, then draws three filled 6x8 volume bars at
                // x 7, 17 and 27; after the candles top is 6, so the bars start at 21, 23 and 25
                // and top ends at 20.
                top += 10;

                g.DrawRectangle(p, 7, top + 5, 6, 8);
                g.FillRectangle(new SolidBrush(cUp), 7, top + 5, 6, 8);

                top += 2;
                g.DrawRectangle(p2, 17, top + 5, 6, 8);
                g.FillRectangle(b, 17, top + 5, 6, 8);

                top += 2;
                Pen p3 = new Pen(nChange);
                g.DrawRectangle(p3, 27, top + 5, 6, 8);
                g.FillRectangle(new SolidBrush(nChange), 27, top + 5, 6, 8);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DrawPerLine(Graphics g)
        {
            try
            {
                top += 20.ToDpiSize();
                int left = 80.ToDpiSize();
                int right = 250.ToDpiSize();
                for (int i = 1; i <= 10; i++)
                {
                    top += 20.ToDpiSize();
                    // Reads LineColor1 to LineColor10 by property name; when a value comes back
                    // null, that row is not drawn but top still moves down.
                    object lineColor = GlobalFunctions.GetPropertyValue<SystemColorConfig.ChartColorConfig>(config.ChartConfig, "LineColor" + i.ToString());
                    if (lineColor != null)
                    {
                        var brush = new SolidBrush((Color)lineColor);
                        g.DrawString(i.ToString(), config.ChartConfig.Font, brush, new Rectangle(10, top - 10.ToDpiSize(), left, 20.ToDpiSize()));
                        g.DrawLine(new Pen(brush), new Point(left, top), new Point(right, top));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DrawXYLine(Graphics g)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DrawTenLine(Graphics g, Object sender)
        {
            try
            {
                // Draws the cross lines across the whole panel in the style's cross colour.
                Color crossColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "CROSS_COLOR"));

                int panelWidth = (sender as Panel).Width;
                int panelHeight = (sender as Panel).Height;
                Pen p = new Pen(new SolidBrush(crossColor));
                g.DrawLine(p, new Point(0, mousePoint.Y), new Point(panelWidth, mousePoint.Y));
                g.DrawLine(p, new Point(mousePoint.X, 0), new Point(mousePoint.X, panelHeight));
                Color xyLine = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_TIPS_COLOR"));
                Font ff = new Font("宋体", 10.0f);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DrawHLLog(Graphics g)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void DarwOther(Graphics g)
        {
            try
            {
                // At scale 1, top is 240 after the indicator lines, so the trend label is drawn at
                // 255 with its line at 265, and the average label at 275 with its line at 285,
                // spanning the same x range as the indicator lines.
                top += 15.ToDpiSize();
                Color c = config.ChartConfig.TrendLineColor;
                Color c2 = config.ChartConfig.AverageLineColor;
                Font font = new Font("宋体", 10.0f);
                g.DrawString("走势线", font, new SolidBrush(c), new PointF(10, top));
                Pen pen = new Pen(new SolidBrush(c));
                g.DrawLine(pen, new Point(80.ToDpiSize(), top + 10), new Point(250.ToDpiSize(), top + 10));

                top += 20.ToDpiSize();
                g.DrawString("均线", font, new SolidBrush(c2), new PointF(10, top));
                Pen pen2 = new Pen(new SolidBrush(c2));
                g.DrawLine(pen2, new Point(80.ToDpiSize(), top + 10), new Point(250.ToDpiSize(), top + 10));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 鼠标事件
        private void panPic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormSetting_Shown(object sender, EventArgs e)
        {
            try
            {
                // A pending search request opens the second cmbType entry and is then cleared, so
                // the next opening starts again on the first entry; setting SelectedIndex runs
                // cmbType_SelectedIndexChanged, which shows the matching table.
                GlobalValues.isStyleFlag = false;
                if (GlobalValues.isSearchStyleFlag == true)
                {
                    cmbType.SelectedIndex = 1;
                    GlobalValues.isSearchStyleFlag = false;
                    return;
                }
                cmbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormStyleSetting_Load(object sender, EventArgs e)
        {
            // Replaces the designer's label texts with resource strings when the form loads.
            ControlTextTranslateExtend();
        }
        #endregion
        private void dataGridViewDemo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Only column index 2 is coloured. Rows whose index divides by 3 keep the default
                // colour; of the rest, even rows get BuyColor and odd rows get SaleColor, e.g.
                // rows 0, 3 and 6 default, rows 2, 4 and 8 buy, rows 1, 5 and 7 sale.
                if (e.ColumnIndex != 2)
                    return;
                if (e.RowIndex % 3 == 0)
                    return;
                if (e.RowIndex % 2 == 0)
                {
                    e.CellStyle.ForeColor = config.DefaultConfig.BuyColor;
                }
                else
                {
                    e.CellStyle.ForeColor = config.DefaultConfig.SaleColor;
                }
                // Keeps the same text colour when the row is selected.
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region -----Set------
        /// <summary>
        /// 确定
        /// </summary>
        void Set()
        {

            // Each edited copy takes the place of the SkinList entry with the same ID at the same
            // index, so the combo order is unchanged, and is then saved.
            foreach (var item in configList)
            {
                var listedSkin = ZDSkinManager.SkinList.FirstOrDefault(x => x.DefaultConfig.ID == item.DefaultConfig.ID);
                var index = ZDSkinManager.SkinList.IndexOf(listedSkin);
                ZDSkinManager.SkinList.Remove(listedSkin);
                ZDSkinManager.SkinList.Insert(index, item);
                item.Save();
            }
            // With the list empty, the next skin selection clones again from the now-updated
            // SkinList entry.
            configList.Clear();

            comboColorStyle.EditValue = config.Name;
            // Calls the handler directly because the EditValue may not have changed, so config
            // becomes a fresh clone of the saved skin.
            comboColorStyle_SelectedIndexChanged(null,null);
            // Raised only after SkinList and the files have been updated, so anything it reaches
            // sees the saved skins.
            TriggerEvent(this, 2012, null);
        }

        #endregion
        #region 多语言翻译扩展

        /// <summary>
        /// 多语言翻译扩展
        /// </summary>
        void ControlTextTranslateExtend()
        {

            label4.Text = "GRID_FONT_STYLE_NEW".ResourceValue();
            label6.Text = "GRID_FONT_COLOR".ResourceValue();
            label8.Text = "GRID_BACK_COLOR".ResourceValue();
            label7.Text = "GRID_COLUMN_FONT_COLOR".ResourceValue();
            label9.Text = "GRID_COLUMN_BACK_COLOR".ResourceValue();
            label10.Text = "GRID_SELECTED_ROW_BACK_COLOR".ResourceValue();
            label11.Text = "GRID_ROW_HEIGHT".ResourceValue();
            label2.Text = "PIC_FONT_STYLE_NEW".ResourceValue();
            label5.Text = "PIC_BACK_COLOR".ResourceValue();
            ctl_TrendLineColor.Text = "MIN_LINE1_COLOR".ResourceValue();
            ctl_AverageLineColor.Text = "MIN_LINE2_COLOR".ResourceValue();
            // The trade table's font label uses the same key as the market table's font label.
            label39.Text = "GRID_FONT_STYLE_NEW".ResourceValue();

        }
        #endregion
    }
}
