/*
 * Sets up the Hong Kong stock quote grid and the right-click menu shared by that grid and
 * dataGrid_NXZ, and keeps live quote requests matched to the rows on screen. initDataGridView
 * configures dataGrid_HangQing from its column file, attaches the cell, scroll, selection and size
 * handlers, and ends by calling initContentMenu, so dataGrid_NXZ must already exist when it runs.
 * Menu handlers decide which grid is meant from the selected tab, open modal dialogs, change the
 * color style, or send InfoData messages through InfoHandler. The size-change handlers recompute a
 * window of visible rows, move needFreshFlag from the old window to the new one, and then call
 * sendMarketDataRequestMessageReal. While they do this they hold
 * GlobalValues.startReceiveMarketDataFlag false, and a finally block sets it back to true.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using NewsLib;

namespace FenneLio
{
    /// <summary>
    /// 港股行情窗体
    /// </summary>
    public partial class FormStockHKList : DummyDoc, FormInterface
    {
        /// <summary>
        /// 初始化行情列表
        /// </summary>
        public void initDataGridView()
        {
            // Any failure during setup is only logged, so the grid can be left partly configured
            // without the caller knowing.
            try
            {
                this.dataGrid_HangQing.BorderStyle = BorderStyle.None;
                this.dataGrid_HangQing.ReadOnly = true;
                this.dataGrid_HangQing.AllowDrop = true;
                // Columns come only from the column file loaded by InitColumns; if this were left
                // true, a bound data source would add its own columns beside them.
                this.dataGrid_HangQing.AutoGenerateColumns = false;

                // The column layout is read from the Hong Kong stock column display file, the same
                // file that the column header dialog edits for tabs 0 and 2.
                this.dataGrid_HangQing.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StockHK, false);
                // Logging the column count gives a quick check that the column file produced
                // columns at all.
                GlobalFunctions.logOperation("港股行情列数：" + this.dataGrid_HangQing.ColumnCount);

                this.dataGrid_HangQing.Margin = new Padding(0, 0, 0, 0);
                // The style applied here comes from GlobalValues.DrabetorGe, which the style menu
                // handlers below reload from the style file.
                this.dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);
                // In virtual mode, a DataGridView asks for the values of unbound cells through
                // CellValueNeeded and does not store them itself.
                this.dataGrid_HangQing.VirtualMode = true;

                //设置事件
                this.dataGrid_HangQing.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_Market_CellDoubleClick);
                // Each handler is added with +=, so calling initDataGridView a second time would
                // attach every handler again and each event would run it twice.
                this.dataGrid_HangQing.CellClick += new DataGridViewCellEventHandler(DataGridView_Market_CellClick);
                this.dataGrid_HangQing.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_Market_CellFormatting);
                this.dataGrid_HangQing.Scroll += new ScrollEventHandler(DataGridView_Market_Scroll);
                this.dataGrid_HangQing.SelectionChanged += new EventHandler(DataGridView_Market_SelectionChanged);
                // The size handler recomputes which rows need live quotes whenever the grid is
                // resized.
                this.dataGrid_HangQing.SizeChanged += new EventHandler(DataGridView_Market_SizeChanged);

                // Runs only after the columns have been built by InitColumns and the handlers have
                // been attached.
                setCodeNameColumnIndex();

                // The menu is built last because it is assigned to both grids and needs both to
                // exist.
                initContentMenu();
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so the grid may stay partly
                // initialized.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                // Every call creates new item instances and a new menu strip, replacing the ones
                // held in these fields.
                this.toolStripMenuItem_ViewFiveMarket = new ToolStripMenuItem();
                this.toolStripMenuItem_ViewTenMarket = new ToolStripMenuItem();
                this.toolStripMenuItem_AddSelfDefine = new ToolStripMenuItem();
                this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
                this.toolStripMenuItem_SetStyle = new ToolStripMenuItem();
                this.toolStripMenuItem_PicKLine = new ToolStripMenuItem();
                this.toolStripMenuItem_PicTicks = new ToolStripMenuItem();
                this.toolStripMenuItem_PicMinute = new ToolStripMenuItem();
                this.toolStripMenuItem_FrushStockMarket = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleHei = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleBai = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleLv = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleHui = new ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new ToolStripMenuItem();

                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
                // One menu instance serves both grids, so its handlers cannot tell the grids apart
                // by the sender and use the selected tab of tabControl_HangQing instead.
                this.dataGrid_HangQing.ContextMenuStrip = this.MarketPopMenu;
                this.dataGrid_NXZ.ContextMenuStrip = this.MarketPopMenu;

                //
                // MarketPopMenu
                //
                this.MarketPopMenu.Items.AddRange(new ToolStripItem[] {
                    this.toolStripMenuItem_ViewFiveMarket,
                    this.toolStripMenuItem_ViewTenMarket,
                    this.toolStripMenuItem_AddSelfDefine,
                    this.toolStripMenuItem_SetColumnHead,
                    this.toolStripMenuItem_FrushStockMarket});
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new Size(181, 154);
                // MarketPopMenu_Opening runs each time the menu is about to show, on either grid.
                this.MarketPopMenu.Opening += new CancelEventHandler(this.MarketPopMenu_Opening);

                //
                //toolStripMenuItem_ViewFiveMarket
                //
                if (GlobalValues.CanUseStockHKAMFlag == true)
                {
                    this.toolStripMenuItem_ViewFiveMarket.Visible = false;
                }
                else
                {
                    this.toolStripMenuItem_ViewTenMarket.Visible = false;
                }
                this.toolStripMenuItem_ViewFiveMarket.Name = "toolStripMenuItem_ViewFiveMarket";
                this.toolStripMenuItem_ViewFiveMarket.Size = new Size(120, 22);
                // With CheckOnClick, the checked state flips before Click fires, but the
                // five-level handler ignores Checked and toggles by the panel's visibility.
                this.toolStripMenuItem_ViewFiveMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewFiveMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewFiveMarket_1");
                this.toolStripMenuItem_ViewFiveMarket.Click += toolStripMenuItem_ViewFiveMarket_Click;

                //
                //toolStripMenuItem_ViewTenMarket
                //
                this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
                this.toolStripMenuItem_ViewTenMarket.Size = new Size(120, 22);
                // The ten-level handler reads Checked, which CheckOnClick has already flipped, so
                // it sees the new state.
                this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
                this.toolStripMenuItem_ViewTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTenMarket_1");
                this.toolStripMenuItem_ViewTenMarket.Click += new EventHandler(toolStripMenuItem_ViewTenMarket_Click);

                //
                //toolStripMenuItem_AddSelfDefine
                //
                this.toolStripMenuItem_AddSelfDefine.Name = "toolStripMenuItem_AddSelfDefine";
                this.toolStripMenuItem_AddSelfDefine.Size = new Size(120, 22);
                this.toolStripMenuItem_AddSelfDefine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AddSelfDefine_1");
                this.toolStripMenuItem_AddSelfDefine.Click += toolStripMenuItem_AddSelfDefine_Click;

                //
                //toolStripMenuItem_SetColumnHead
                //
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += toolStripMenuItem_SetColumnHead_Click;

                //
                //toolStripMenuItem_SetStyle
                //
                this.toolStripMenuItem_SetStyle.Name = "toolStripMenuItem_SetStyle";
                this.toolStripMenuItem_SetStyle.Size = new Size(120, 22);
                // This entry has no Click handler and only serves as the parent of the style
                // submenu filled in at the end of this method.
                this.toolStripMenuItem_SetStyle.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetStyle_1");

                //
                //toolStripMenuItem_PicKLine
                //
                this.toolStripMenuItem_PicKLine.Name = "toolStripMenuItem_PicKLine";
                this.toolStripMenuItem_PicKLine.Size = new Size(120, 22);
                this.toolStripMenuItem_PicKLine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicKLine_1");
                this.toolStripMenuItem_PicKLine.Click += toolStripMenuItem_PicKLine_Click;

                //
                //toolStripMenuItem_PicTicks
                //
                this.toolStripMenuItem_PicTicks.Name = "toolStripMenuItem_PicTicks";
                this.toolStripMenuItem_PicTicks.Size = new Size(120, 22);
                this.toolStripMenuItem_PicTicks.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicTicks_1");
                this.toolStripMenuItem_PicTicks.Click += toolStripMenuItem_PicTicks_Click;

                //
                //toolStripMenuItem_PicMinute
                //
                this.toolStripMenuItem_PicMinute.Name = "toolStripMenuItem_PicMinute";
                this.toolStripMenuItem_PicMinute.Size = new Size(120, 22);
                this.toolStripMenuItem_PicMinute.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicMinute_1");
                this.toolStripMenuItem_PicMinute.Click += toolStripMenuItem_PicMinute_Click;

                //
                //toolStripMenuItem_FrushStockMarket
                //
                this.toolStripMenuItem_FrushStockMarket.Name = "toolStripMenuItem_FrushStockMarket";
                this.toolStripMenuItem_FrushStockMarket.Size = new Size(120, 22);
                this.toolStripMenuItem_FrushStockMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_FrushStockMarket_1");
                this.toolStripMenuItem_FrushStockMarket.Click += toolStripMenuItem_FrushStockMarket_Click;

                //
                //toolStripMenuItem_StyleHei
                //
                this.toolStripMenuItem_StyleHei.Name = "toolStripMenuItem_StyleHei";
                this.toolStripMenuItem_StyleHei.Size = new Size(120, 22);
                this.toolStripMenuItem_StyleHei.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHei_1");
                this.toolStripMenuItem_StyleHei.Click += toolStripMenuItem_StyleHei_Click;

                //
                //toolStripMenuItem_StyleBai
                //
                this.toolStripMenuItem_StyleBai.Name = "toolStripMenuItem_StyleBai";
                this.toolStripMenuItem_StyleBai.Size = new Size(120, 22);
                this.toolStripMenuItem_StyleBai.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleBai_1");
                this.toolStripMenuItem_StyleBai.Click += toolStripMenuItem_StyleBai_Click;

                //
                //toolStripMenuItem_StyleLv
                //
                this.toolStripMenuItem_StyleLv.Name = "toolStripMenuItem_StyleLv";
                this.toolStripMenuItem_StyleLv.Size = new Size(120, 22);
                this.toolStripMenuItem_StyleLv.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleLv_1");
                this.toolStripMenuItem_StyleLv.Click += toolStripMenuItem_StyleLv_Click;

                //
                //toolStripMenuItem_StyleHui
                //
                this.toolStripMenuItem_StyleHui.Name = "toolStripMenuItem_StyleHui";
                this.toolStripMenuItem_StyleHui.Size = new Size(120, 22);
                this.toolStripMenuItem_StyleHui.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleHui_1");
                this.toolStripMenuItem_StyleHui.Click += toolStripMenuItem_StyleHui_Click;

                //
                //toolStripMenuItem_StyleSelf
                //
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += toolStripMenuItem_StyleSelf_Click;

                // The style submenu lists black, white, green, grey and then the custom entry that
                // opens the settings dialog.
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHei);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleBai);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleLv);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleHui);
                this.toolStripMenuItem_SetStyle.DropDownItems.Add(this.toolStripMenuItem_StyleSelf);
            }
            catch (Exception ex)
            {
                // A failure here is logged, and the grids may be left without a working menu.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单是否展示多档行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewFiveMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单是否显示五档行情操作");
                // The toggle follows the panel's visibility, not the menu item's checked state, so
                // the two can drift apart if the panel is shown or hidden elsewhere.
                if (this.panel_FiveMarket.Visible == true)
                {
                    this.panel_FiveMarket.Visible = false;
                    // With the panel hidden, the grid takes the full form width and
                    // ViewFiveMarketFlag is set to "1", so "1" means the depth panel is hidden.
                    this.dataGrid_HangQing.Width = this.Width;
                    GlobalValues.ViewFiveMarketFlag = "1";
                }
                else
                {
                    this.panel_FiveMarket.Visible = true;
                    // Showing the panel leaves 220 pixels for it on the grid's side, so a form
                    // 1000 wide gets a grid 780 wide, and the flag becomes "0".
                    this.dataGrid_HangQing.Width = this.Width - 220;
                    GlobalValues.ViewFiveMarketFlag = "0";
                }
                // showFiveMarket is called in both branches so the panel content matches the new
                // visibility.
                showFiveMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单是否展示多档行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ViewTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单是否显示十档行情操作");
                // Checked already holds the state after this click, so the global flag follows
                // whatever the user just chose.
                if (this.toolStripMenuItem_ViewTenMarket.Checked)
                {
                    GlobalValues.showTenMarket = true;
                }
                else
                {
                    GlobalValues.showTenMarket = false;
                }
                // The ten-level view uses the same refresh routine as the five-level view, which
                // reads GlobalValues.showTenMarket.
                showFiveMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单添加当前品种到自选股
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开加入自选操作");
                // Tabs 0 and 2 take the selection from the main grid, and every other tab takes it
                // from dataGrid_NXZ.
                if (this.tabControl_HangQing.SelectedIndex == 0 || this.tabControl_HangQing.SelectedIndex == 2)
                {
                    if (this.dataGrid_HangQing.SelectedRows != null && this.dataGrid_HangQing.SelectedRows.Count > 0)
                    {
                        // Only the first selected row is used, and the cast with as gives null
                        // when the bound item is not a StockInfo.
                        StockInfo stockInfo = this.dataGrid_HangQing.SelectedRows[0].DataBoundItem as StockInfo;
                        // Called from the UI thread, Invoke runs the delegate right away, so the
                        // modal dialog blocks here until it closes.
                        this.Invoke((MethodInvoker)delegate()
                        {
                            FormAddSelfDefine fad = new FormAddSelfDefine(stockInfo);
                            fad.ShowDialog();
                        });
                    }
                    else
                    {
                        // With no selected row, the user gets a message whose text and title are
                        // looked up by resource key.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                }
                else
                {
                    // This branch serves every tab other than 0 and 2 and reads dataGrid_NXZ the
                    // same way the first branch reads the main grid.
                    if (this.dataGrid_NXZ.SelectedRows != null && this.dataGrid_NXZ.SelectedRows.Count > 0)
                    {
                        StockInfo stockInfo = this.dataGrid_NXZ.SelectedRows[0].DataBoundItem as StockInfo;
                        this.Invoke((MethodInvoker)delegate()
                        {
                            FormAddSelfDefine fad = new FormAddSelfDefine(stockInfo);
                            fad.ShowDialog();
                        });
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100000"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单打开设置列头显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开设置列头显示操作");
                // Tabs 0 and 2 edit the main grid's column file, and every other tab edits the
                // certificate grid's file.
                if (this.tabControl_HangQing.SelectedIndex == 0 || this.tabControl_HangQing.SelectedIndex == 2)
                {
                    string columnDisplayFile = GlobalValues.ColumnDisplayFile_HangQing_StockHK;
                    DoubleBufferDataGridView dataGridView = dataGrid_HangQing;
                    // The dialog gets this form's key, the column file and the grid it applies to,
                    // so tabs 0 and 2 edit only the main grid's columns.
                    FormSetColumnHead fsch = new FormSetColumnHead(this.GetFromKey(), columnDisplayFile, dataGridView);
                    // ShowDialog is modal, so the menu handler returns only after the column
                    // dialog closes.
                    fsch.ShowDialog();
                }
                else
                {
                    // Every other tab edits the dataGrid_NXZ column file together with that grid.
                    string columnDisplayFile = GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ;
                    DoubleBufferDataGridView dataGridView = dataGrid_NXZ;
                    FormSetColumnHead fsch = new FormSetColumnHead(this.GetFromKey(), columnDisplayFile, dataGridView);
                    fsch.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置黑风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleHei_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开经典黑风格操作");
                // The steps run in order: the style key is stored, the style file is written, and
                // DrabetorGe is reloaded from SelfDrabetorGeFile before the InfoType 2012 message
                // goes out, so receivers see the new style data.
                GlobalValues.selectedStyle = "hei";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                InfoData infoHx = new InfoData();
                infoHx.InfoType = 2012;
                // Repainting is left to whoever handles InfoHandler, and this handler does not
                // restyle the grid itself.
                InfoHandler(this, new InfoEvent(infoHx));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置白风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleBai_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开象牙白风格操作");
                // Same sequence as the black style, with the style key "bai".
                GlobalValues.selectedStyle = "bai";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                InfoData infoHx = new InfoData();
                infoHx.InfoType = 2012;
                InfoHandler(this, new InfoEvent(infoHx));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置绿风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleLv_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开清新绿风格操作");
                // Same sequence as the black style, with the style key "lv".
                GlobalValues.selectedStyle = "lv";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                InfoData infoHx = new InfoData();
                infoHx.InfoType = 2012;
                InfoHandler(this, new InfoEvent(infoHx));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置灰风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleHui_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开天空灰风格操作");
                // Same sequence as the black style, with the style key "hui".
                GlobalValues.selectedStyle = "hui";
                GlobalFunctions.writeSelfDrabetorGeFile();
                GlobalValues.DrabetorGe = GlobalFunctions.LoadDrabetorGeInfo(GlobalValues.SelfDrabetorGeFile);

                InfoData infoHx = new InfoData();
                infoHx.InfoType = 2012;
                InfoHandler(this, new InfoEvent(infoHx));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置自定义风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开选项设置操作");
                FormSetting fs = new FormSetting();
                // Messages raised by the settings dialog are passed on to this form's InfoHandler,
                // so a custom style chosen there travels the same route as the fixed styles.
                fs.InfoHandler += new InfoEvent.InfoEventHander(this.InfoHandler);
                // The dialog is modal, so this handler returns only after it closes.
                fs.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_PicKLine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开K线图操作");
                InfoData infoKLine = new InfoData();
                // The form does not open the chart itself; it sends an InfoData with this InfoType
                // through InfoHandler and leaves opening to the receiver.
                infoKLine.InfoType = InfoType.Market_Send_Message_OpenPicKLine;
                InfoHandler(this, new InfoEvent(infoKLine));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_PicTicks_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开闪电图操作");
                InfoData infoKLine = new InfoData();
                // Same route as the K-line entry, with the ticks chart message type.
                infoKLine.InfoType = InfoType.Market_Send_Message_OpenPicTicks;
                InfoHandler(this, new InfoEvent(infoKLine));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_PicMinute_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开分时图操作");
                InfoData infoKLine = new InfoData();
                // Same route as the K-line entry, with the minute chart message type.
                infoKLine.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                InfoHandler(this, new InfoEvent(infoKLine));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单刷新行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_FrushStockMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单刷新实时行情操作");
                // IsLoadingDataFlag is set to false before the real-time request is sent again.
                GlobalValues.IsLoadingDataFlag = false;
                sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体右键菜单打开操作");
                // A sender that is not a ContextMenuStrip ends the handler after the log line.
                ContextMenuStrip cs = sender as ContextMenuStrip;
                if (cs == null)
                {
                    return;
                }
                // SourceControl is the control the menu was opened on, which is one of the two
                // grids sharing this menu.
                Control ctrl = cs.SourceControl;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股行情列表大小改变
        /// </summary>
        private void DataGridView_Market_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // With no dock pane, the form cannot be the active content, so the handler stops
                // here.
                if (this.PanelPane == null)
                {
                    return;
                }

                // The handler skips the work when the grid is not the active content of its pane,
                // or when the height changed by 2 pixels or less; with oldHeight 400, a new height
                // of 402 is skipped and 403 is handled.
                if (sender == null || this.dataGrid_HangQing == null || this.PanelPane.ActiveContent != this || Math.Abs(this.oldHeight - this.dataGrid_HangQing.Height) <= 2)
                {
                    return;
                }
                GlobalFunctions.logOperation("港股行情窗体行情列表大小改变操作:width=" + this.dataGrid_HangQing.Width + ";height=" + this.dataGrid_HangQing.Height + ";oldheight=" + this.oldHeight);
                // oldHeight is updated before any other work, and the dataGrid_NXZ size handler
                // also reads and writes this same field.
                this.oldHeight = this.dataGrid_HangQing.Height;
                // The row window is kept per exchange in hangqingInfoListStockHK; if no entry
                // matches this.exchangeNo, no request is sent, and the finally block still
                // restores the receive flag.
                DataGridInfo dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault((DataGridInfo p) => p.exchangeNo == this.exchangeNo);
                if (dataGrid != null)
                {
                    // Live data intake is paused while the row flags change, and the finally block
                    // turns it back on at every exit from this handler.
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // The first visible row is the scroll offset divided by the fixed row height:
                    // an offset of 250 with rows 25 high gives row 10, and 20 displayed rows give
                    // an end of 30.
                    int beginrow = this.dataGrid_HangQing.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int endrow = beginrow + this.dataGrid_HangQing.DisplayedRowCount(true);
                    // totalrow is the index of the last row, which is RowCount minus one.
                    int totalrow = this.dataGrid_HangQing.RowCount - 1;
                    // One extra row is added on each side as a margin. endrow was already taken
                    // from the original beginrow, so 10..30 becomes 9..31 when more rows follow.
                    if (beginrow > 0)
                    {
                        beginrow--;
                    }

                    if (endrow < totalrow)
                    {
                        endrow++;
                    }
                    else if (endrow > totalrow)
                    {
                        endrow = totalrow;
                    }
                    // When the window has not changed, nothing is marked and no request is sent;
                    // the flag is restored here and again in the finally block.
                    if (dataGrid.oldBeginRow == beginrow && dataGrid.oldEndRow == endrow)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }

                    // Rows of the old window, from oldBeginRow up to but not including oldEndRow,
                    // stop being refreshed. The bounds check skips indexes outside the collection.
                    for (int i = dataGrid.oldBeginRow; i < dataGrid.oldEndRow; i++)
                    {
                        if (i >= 0 && dataGrid.StockDataCollection.Count > i)
                        {
                            // The remembered selected row keeps needFreshFlag even after it leaves
                            // the window, so its quotes stay live.
                            if (dataGrid.oldSelectedRow >= 0 && dataGrid.oldSelectedRow == i)
                            {
                                continue;
                            }
                            dataGrid.StockDataCollection[i].needFreshFlag = false;
                        }
                    }

                    // Rows of the new window, from beginrow to endrow inclusive, are marked for
                    // refresh. Rows that already hold MarketData first get updateMarketData so
                    // their shown values catch up.
                    for (int i = beginrow; i <= endrow; i++)
                    {
                        if (i >= 0 && dataGrid.StockDataCollection.Count > i)
                        {
                            if (dataGrid.StockDataCollection[i].MarketData != null)
                            {
                                dataGrid.StockDataCollection[i].updateMarketData();
                            }
                            dataGrid.StockDataCollection[i].needFreshFlag = true;
                        }
                    }

                    // The new window is stored so the next resize can compare against it and clear
                    // exactly these rows.
                    dataGrid.oldBeginRow = beginrow;
                    dataGrid.oldEndRow = endrow;

                    GlobalFunctions.logOperation("行情列表大小改变后请求行情，开始行：" + dataGrid.oldBeginRow + ";结束行" + dataGrid.oldEndRow + ";总行数：" + dataGrid.StockDataCollection.Count + ";交易所：" + dataGrid.exchangeNo);
                    // The request is sent only after the flags and the stored window have been
                    // updated.
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // The return adds nothing, because the finally block runs in any case and turns
                // data intake back on.
                return;
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so data intake
                // is never left paused by this handler.
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 港股牛熊证行情列表大小改变
        /// </summary>
        private void DataGridViewNXZ_Market_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler checks Pane, whereas the main grid handler checks PanelPane; both
                // only continue when this form is the pane's active content.
                if (this.Pane == null)
                {
                    return;
                }

                // Same 2-pixel threshold as the main grid handler, and it compares against the
                // same shared oldHeight field.
                if (sender == null || this.dataGrid_NXZ == null || this.Pane.ActiveContent != this || Math.Abs(this.oldHeight - this.dataGrid_NXZ.Height) <= 2)
                {
                    return;
                }
                GlobalFunctions.logOperation("港股牛熊证行情窗体行情列表大小改变操作:width=" + this.dataGrid_NXZ.Width + ";height=" + this.dataGrid_NXZ.Height + ";oldheight=" + this.oldHeight);
                this.oldHeight = this.dataGrid_NXZ.Height;
                // The dataGrid_NXZ grid keeps its row window in the entry whose exchangeNo is
                // fixed as "WLNXZ", not in the entry for this.exchangeNo.
                DataGridInfo dataGrid = GlobalValues.hangqingInfoListStockHK.FirstOrDefault((DataGridInfo p) => p.exchangeNo == "WLNXZ");
                if (dataGrid != null)
                {
                    // Data intake is paused for the flag changes and turned back on in the finally
                    // block, as in the main grid handler.
                    GlobalValues.startReceiveMarketDataFlag = false;
                    // The window is computed the same way as for the main grid: scroll offset
                    // divided by row height, one row of margin on each side, and the end capped at
                    // the last row index.
                    int beginrow = this.dataGrid_NXZ.VerticalScrollingOffset / GlobalValues.MarketListRowHeight;
                    int endrow = beginrow + this.dataGrid_NXZ.DisplayedRowCount(true);
                    int totalrow = this.dataGrid_NXZ.RowCount - 1;
                    if (beginrow > 0)
                    {
                        beginrow--;
                    }

                    if (endrow < totalrow)
                    {
                        endrow++;
                    }
                    else if (endrow > totalrow)
                    {
                        endrow = totalrow;
                    }
                    // An unchanged window leaves every flag as it is and sends no request.
                    if (dataGrid.oldBeginRow == beginrow && dataGrid.oldEndRow == endrow)
                    {
                        GlobalValues.startReceiveMarketDataFlag = true;
                        return;
                    }

                    // Old window rows lose needFreshFlag, except oldSelectedRow; the end index is
                    // excluded.
                    for (int i = dataGrid.oldBeginRow; i < dataGrid.oldEndRow; i++)
                    {
                        if (i >= 0 && dataGrid.StockDataCollection.Count > i)
                        {
                            if (dataGrid.oldSelectedRow >= 0 && dataGrid.oldSelectedRow == i)
                            {
                                continue;
                            }
                            dataGrid.StockDataCollection[i].needFreshFlag = false;
                        }
                    }

                    // New window rows, with both ends included, are refreshed from their
                    // MarketData when present and then marked for refresh.
                    for (int i = beginrow; i <= endrow; i++)
                    {
                        if (i >= 0 && dataGrid.StockDataCollection.Count > i)
                        {
                            if (dataGrid.StockDataCollection[i].MarketData != null)
                            {
                                dataGrid.StockDataCollection[i].updateMarketData();
                            }
                            dataGrid.StockDataCollection[i].needFreshFlag = true;
                        }
                    }

                    // The stored window becomes the baseline for the next resize of dataGrid_NXZ.
                    dataGrid.oldBeginRow = beginrow;
                    dataGrid.oldEndRow = endrow;

                    GlobalFunctions.logOperation("港股牛熊证行情列表大小改变后请求行情，开始行：" + dataGrid.oldBeginRow + ";结束行" + dataGrid.oldEndRow + ";总行数：" + dataGrid.StockDataCollection.Count + ";交易所：" + dataGrid.exchangeNo);
                    // The request goes out after the dataGrid_NXZ window and its flags are
                    // updated.
                    sendMarketDataRequestMessageReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return;
            }
            finally
            {
                // Data intake is restored on every exit path, just as in the main grid handler.
                GlobalValues.startReceiveMarketDataFlag = true;
            }
        }

        /// <summary>
        /// 选中当前行情
        /// </summary>
        public void selectCurrStockInfo()
        {
            try
            {
                // Only tab 1 routes to the dataGrid_NXZ selection handler here; any other index,
                // including 2, uses the main grid's handler, unlike the menu handlers, which treat
                // only tabs 0 and 2 as the main grid.
                if (this.tabControl_HangQing.SelectedIndex == 1)
                {
                    // The selection handler is called directly with a null sender and null event
                    // args, not raised as an event.
                    DataGridViewNXZ_Market_SelectionChanged(null, null);
                }
                else
                {
                    DataGridView_Market_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                // A failure while reselecting is only logged, and the caller carries on.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
