/*
 * Drives the order-book panel shown beside the quote grid dataGrid_HangQing and handles what the
 * form does when it becomes active. showFiveMarket either raises an InfoHandler event or resizes
 * the quote grid, depending on GlobalValues flags. WindowActived publishes this form's grid, key
 * and bound list into GlobalValues, then sends a quote request. ProcessCmdKey turns Enter and F6
 * into a minute-chart request. initFiveMarketBuy and initFiveMarketSale style two small grids and
 * set their rowHeight to 18. initPopupList later binds each grid to five placeholder rows and
 * sizes it from that rowHeight, and clearPopupList blanks those rows again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BaseLib;
using BaseLib.UITools;

namespace FenneLio
{
    /// <summary>
    ///  港股行情列表窗体
    /// </summary>
    public partial class FormStockHAList : DummyDoc, FormInterface, SynchroMarketInterface
    {
        #region SynchroMarketInterface 成员和事件处理

        /// <summary>
        /// showFiveMarket
        /// </summary>
        public void showFiveMarket()
        {
            // Any exception in the branches below is logged through GlobalFunctions.logException
            // and not rethrown, so the layout can be left half changed.
            try
            {
                // When CanUseStockHKAMFlag is true the form leaves its own layout alone. It raises
                // Common_Send_ViewTenMarket with Info "0" if showTenMarket is true and "1"
                // otherwise, and the subscriber does the rest.
                if (GlobalValues.CanUseStockHKAMFlag == true)
                {
                    if (GlobalValues.showTenMarket == true)
                    {
                        // With no subscriber attached, nothing happens in this branch.
                        if (InfoHandler != null)
                        {
                            InfoData info = new InfoData();
                            info.Info = "0";
                            info.InfoType = InfoType.Common_Send_ViewTenMarket;
                            InfoHandler(this, new InfoEvent(info));
                        }
                    }
                    else
                    {
                        if (InfoHandler != null)
                        {
                            InfoData info = new InfoData();
                            info.Info = "1";
                            info.InfoType = InfoType.Common_Send_ViewTenMarket;
                            InfoHandler(this, new InfoEvent(info));
                        }
                    }
                }
                else
                {
                    // The ten-level display takes precedence: the five-level menu item is hidden
                    // and unchecked, and the grid gets the full form width. The early return means
                    // ViewFiveMarketFlag is not checked at all in this case.
                    if (GlobalValues.showTenMarket == true)
                    {
                        toolStripMenuItem_ViewFiveMarket.Visible = false;
                        toolStripMenuItem_ViewFiveMarket.Checked = false;
                        //还原列表宽度
                        dataGrid_HangQing.Width = this.Width;

                        return;
                    }

                    // Only the exact string "0" checks the menu item and narrows the grid. The 220
                    // pixels removed equal the 52 + 88 + 80 column widths set in initFiveMarketBuy
                    // and initFiveMarketSale, so a 1000-pixel form gives a 780-pixel quote grid.
                    // Any other value, including null, restores the full width.
                    if (GlobalValues.ViewFiveMarketFlag == "0")
                    {
                        toolStripMenuItem_ViewFiveMarket.Checked = true;
                        int width = this.Width - 220;
                        dataGrid_HangQing.Width = width;
                    }
                    else
                    {
                        toolStripMenuItem_ViewFiveMarket.Checked = false;
                        dataGrid_HangQing.Width = this.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗口被激活
        /// </summary>
        public void WindowActived(bool isManualFlag = false)
        {
            try
            {
                // With linkage off, activation does nothing, not even publishing the grid to
                // GlobalValues.
                if (GlobalValues.linkageFlag == false)
                {
                    return;
                }

                // These two lines run before the floating-window check. A floating window that is
                // not active still becomes GlobalValues.MarketGridView and still syncs its
                // hold-info menu check.
                GlobalValues.MarketGridView = dataGrid_HangQing;
                toolStripMenuItem_ViewHoldInfo.Checked = ZDHoldInfoControl.IsShow;

                //如果是浮动窗口并且不被激活直接返回
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    // Leaving here skips the form key, SynchroForm and the quote request, so an
                    // inactive floating window never becomes the active market form.
                    return;
                }

                // The key is stored before SynchroForm runs, so SynchroForm and anything it
                // triggers see this form as the active one.
                GlobalValues.activedMarketFormKey = GetFromKey();
                SynchroForm();
                // The as cast gives null when DataSource is missing or is not a BindingCollection
                // of StockInfo. That case is handled like an empty list.
                GlobalValues.activedMarketList = ((DataGridView)dataGrid_HangQing).DataSource as BindingCollection<StockInfo>;
                // For a null or empty list the selected stock is cleared, and
                // Common_ClearStockInfo is broadcast with this form's key so that listeners can
                // drop the stock they show.
                if (GlobalValues.activedMarketList == null || GlobalValues.activedMarketList.Count == 0)
                {
                    GlobalValues.currSelectedStockInfo = null;
                    if (InfoHandler != null)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.Common_ClearStockInfo;
                        info.Info = GetFromKey();
                        InfoHandler(this, new InfoEvent(info));
                    }
                }

                //发送行情请求
                GlobalFunctions.logOperation("港股行情列表窗体激活后请求行情。");
                // The request is sent even when the list is empty and a clear was just broadcast.
                sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion SynchroMarketInterface 成员和事件处理

        #region 窗体操作函数

        /// <summary>
        /// Unlike WindowActived, this handler ignores linkageFlag, sends no quote request and does
        /// not call SynchroForm. It only records the form key and moves focus to the quote grid.
        /// </summary>
        private void FormStockHKList_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股行情窗体激活操作");
                GlobalValues.activedMarketFormKey = GetFromKey();
                dataGrid_HangQing.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 快捷键

        /// <summary>
        /// ProcessCmdKey sees command keys before the focused child control does, which is how
        /// Enter and F6 are kept from the DataGridView.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier bits, so only an unmodified Enter or F6 matches.
            // Shift+Enter, for example, falls through to the base handler.
            if ((keyData == Keys.Enter) || (keyData == Keys.F6))
            {
                try
                {
                    // Returning false while the search panel is visible on tabPage_NXZ lets Enter
                    // reach the search controls through normal dispatch instead of opening the
                    // chart.
                    if (tabControl_Market.SelectedTab == tabPage_NXZ && pnlSearch.Visible)
                    {
                        return false;
                    }
                    // InfoHandler is invoked without a null check here. With no subscriber, the
                    // resulting exception is caught and logged, and the key is still reported as
                    // handled.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                    InfoHandler(this, new InfoEvent(info));
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                return true; //作快捷键即可，不让快捷键传入DataGridView
            }

            // All other keys get the default command-key processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion 快捷键

        #endregion 窗体操作函数

        #region 五档盘口

        private void initFiveMarket()
        {
        }

        /// <summary>
        /// Builds the buy grid in place. It binds a one-row list so that AutoGenerateColumns
        /// creates columns from PopupInfo, styles those columns by index, and then wires formatting
        /// and mouse handlers. The column roles therefore depend on the order of PopupInfo's public
        /// properties. An exception part way through is logged and leaves the grid partly
        /// configured.
        /// </summary>
        private void initFiveMarketBuy()
        {
            try
            {
                //基本属性
                ((DataGridView)fiveMarketBuy).ReadOnly = true;
                fiveMarketBuy.Name = "dataGridView_FiveMarketBuy";
                fiveMarketBuy.Margin = new Padding(0, 0, 0, 0);
                fiveMarketBuy.Dock = DockStyle.Top;
                ((DataGridView)fiveMarketBuy).ScrollBars = ScrollBars.None;
                ((DataGridView)fiveMarketBuy).AllowUserToAddRows = true;
                ((DataGridView)fiveMarketBuy).AutoGenerateColumns = true;
                fiveMarketBuy.Tag = 9999;
                //加入白条
                BindingList<PopupInfo> buyPopUpList = new BindingList<PopupInfo>();
                // This single empty row exists so that binding produces columns before the loop
                // below styles them. initPopupListBuy later replaces the DataSource with the
                // five-row list.
                buyPopUpList.Add(new PopupInfo());
                ((DataGridView)fiveMarketBuy).DataSource = buyPopUpList;
                //网格体基本属性
                ((DataGridView)fiveMarketBuy).ColumnHeadersVisible = false;
                fiveMarketBuy.setFiveStyle(GlobalValues.DrabetorGe);
                ColorConverter cc = new ColorConverter();
                // This value is set on the order-book grid itself. The column and row styles below
                // take their colours from dataGrid_HangQing instead, so the panel matches the
                // quote grid.
                fiveMarketBuy.brush_back_data = (Color)cc.ConvertFromString("Control");
                //网格体列样式
                for (int i = 0; i < ((DataGridView)fiveMarketBuy).Columns.Count; i++)
                {
                    //价格列
                    if (i == 0)
                    {
                        ((DataGridView)fiveMarketBuy).Columns[i].Width = 52;
                        // Column 0 is 52 pixels wide and uses the quote grid's data font colour.
                        // Selection colours equal the normal ones in every column, so a selected
                        // row does not look different.
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = dataGrid_HangQing.brush_back_data;
                        style.ForeColor = dataGrid_HangQing.brush_font_data;
                        style.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        style.SelectionForeColor = dataGrid_HangQing.brush_font_data;
                        style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        style.Padding = new Padding(0, 0, 0, 0);
                        ((DataGridView)fiveMarketBuy).Columns[i].DefaultCellStyle = style;
                    }
                    //价格
                    else if (i == 1)
                    {
                        ((DataGridView)fiveMarketBuy).Columns[i].Width = 88;
                        // Columns 1 and 2 use buyColor. Every column after index 2 is hidden, so
                        // only three columns show: 52 + 88 + 80 = 220 pixels.
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = dataGrid_HangQing.brush_back_data;
                        style.ForeColor = buyColor;
                        style.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        style.SelectionForeColor = buyColor;
                        style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        style.Padding = new Padding(1, 0, 1, 0);
                        ((DataGridView)fiveMarketBuy).Columns[i].DefaultCellStyle = style;
                    }
                    //數量
                    else if (i == 2)
                    {
                        ((DataGridView)fiveMarketBuy).Columns[i].Width = 80;
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = dataGrid_HangQing.brush_back_data;
                        style.ForeColor = buyColor;
                        style.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        style.SelectionForeColor = buyColor;
                        style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        style.Padding = new Padding(1, 0, 2, 0);
                        ((DataGridView)fiveMarketBuy).Columns[i].DefaultCellStyle = style;
                    }
                    //次數
                    else
                    {
                        ((DataGridView)fiveMarketBuy).Columns[i].Visible = false;
                    }
                }
                //网格体行样式
                DataGridViewCellStyle cs = new DataGridViewCellStyle();
                // The grid-wide style and the rows default style both use buyColor. DataGridView
                // ranks RowsDefaultCellStyle above column styles, so its fore colour also wins
                // over column 0's font colour.
                cs.BackColor = dataGrid_HangQing.brush_back_data;
                cs.ForeColor = buyColor;
                cs.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                cs.SelectionForeColor = buyColor;
                cs.Alignment = DataGridViewContentAlignment.MiddleRight;
                ((DataGridView)fiveMarketBuy).DefaultCellStyle = cs;
                DataGridViewCellStyle rcs = new DataGridViewCellStyle();
                rcs.BackColor = dataGrid_HangQing.brush_back_data;
                rcs.ForeColor = buyColor;
                rcs.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                rcs.SelectionForeColor = buyColor;
                rcs.Alignment = DataGridViewContentAlignment.MiddleRight;
                ((DataGridView)fiveMarketBuy).RowsDefaultCellStyle = rcs;
                //设置字体
                Font f = new Font(fiveMarketBuy.Font.FontFamily.Name, 10, fiveMarketBuy.Font.Style);
                // This keeps the current font family and style but fixes the size at 10 points.
                fiveMarketBuy.Font = f;
                //设置每行行高
                fiveMarketBuy.rowHeight = 18;
                ((DataGridView)fiveMarketBuy).RowTemplate.Height = fiveMarketBuy.rowHeight;
                //设置选中模式
                ((DataGridView)fiveMarketBuy).SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                //单元格2x单击会变为文本框，需要设置
                ((DataGridView)fiveMarketBuy).AllowUserToResizeColumns = false;
                ((DataGridView)fiveMarketBuy).AllowUserToResizeRows = false;
                //网格体样式
                ((DataGridView)fiveMarketBuy).GridColor = Color.DarkRed;
                ((DataGridView)fiveMarketBuy).BorderStyle = BorderStyle.FixedSingle;
                ((DataGridView)fiveMarketBuy).CellBorderStyle = DataGridViewCellBorderStyle.None;
                ((DataGridView)fiveMarketBuy).AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                ((DataGridView)fiveMarketBuy).CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_FiveMarketBuy_CellFormatting);
                ((DataGridView)fiveMarketBuy).ReadOnly = true;
                // From here the grid subscribes its handlers with +=, so each call to this method
                // adds one more subscription per event.
                fiveMarketBuy.Enabled = true;
                //绑定事件
                ((DataGridView)fiveMarketBuy).CellMouseClick += new DataGridViewCellMouseEventHandler(fiveMarketBuy_CellMouseClick);
                ((DataGridView)fiveMarketBuy).CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(fiveMarketBuy_CellMouseDoubleClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the sell grid the same way as the buy grid, using saleColor. Two settings differ.
        /// AllowUserToAddRows and AutoGenerateColumns are left at their DataGridView defaults
        /// rather than set. VirtualMode is switched on.
        /// </summary>
        private void initFiveMarketSale()
        {
            try
            {
                //基本属性
                ((DataGridView)fiveMarketSale).ReadOnly = true;
                fiveMarketSale.Name = "dataGridView_FiveMarketSale";
                fiveMarketSale.Margin = new Padding(0, 0, 0, 0);
                fiveMarketSale.Dock = DockStyle.Top;
                ((DataGridView)fiveMarketSale).ScrollBars = ScrollBars.None;
                fiveMarketSale.Tag = 9999;
                //加入白条
                BindingList<PopupInfo> salePopUpList = new BindingList<PopupInfo>();
                // As with the buy grid, one placeholder row is bound so that columns exist for the
                // styling loop. initPopupListSale swaps in the five-row list afterwards.
                salePopUpList.Add(new PopupInfo());
                ((DataGridView)fiveMarketSale).DataSource = salePopUpList;
                //网格体基本属性
                ((DataGridView)fiveMarketSale).ColumnHeadersVisible = false;
                fiveMarketSale.setFiveStyle(GlobalValues.DrabetorGe);
                ColorConverter cc = new ColorConverter();
                // As on the buy side, this background is overridden for every cell by the styles
                // below, which read dataGrid_HangQing.brush_back_data.
                fiveMarketSale.brush_back_data = (Color)cc.ConvertFromString("Control");
                //网格体列样式
                for (int i = 0; i < ((DataGridView)fiveMarketSale).Columns.Count; i++)
                {
                    //价格列
                    if (i == 0)
                    {
                        ((DataGridView)fiveMarketSale).Columns[i].Width = 52;
                        // The column widths are the same as on the buy side (52, 88 and 80), so
                        // both grids line up and fill the 220 pixels showFiveMarket reserves.
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = dataGrid_HangQing.brush_back_data;
                        style.ForeColor = dataGrid_HangQing.brush_font_data;
                        style.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        style.SelectionForeColor = dataGrid_HangQing.brush_font_data;
                        style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        style.Padding = new Padding(0, 0, 0, 0);
                        ((DataGridView)fiveMarketSale).Columns[i].DefaultCellStyle = style;
                    }
                    //价格
                    else if (i == 1)
                    {
                        ((DataGridView)fiveMarketSale).Columns[i].Width = 88;
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = dataGrid_HangQing.brush_back_data;
                        style.ForeColor = saleColor;
                        style.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        style.SelectionForeColor = saleColor;
                        style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        style.Padding = new Padding(1, 0, 1, 0);
                        ((DataGridView)fiveMarketSale).Columns[i].DefaultCellStyle = style;
                    }
                    //數量
                    else if (i == 2)
                    {
                        ((DataGridView)fiveMarketSale).Columns[i].Width = 80;
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = dataGrid_HangQing.brush_back_data;
                        style.ForeColor = saleColor;
                        style.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                        style.SelectionForeColor = saleColor;
                        style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        style.Padding = new Padding(1, 0, 2, 0);
                        ((DataGridView)fiveMarketSale).Columns[i].DefaultCellStyle = style;
                    }
                    //次數
                    else
                    {
                        ((DataGridView)fiveMarketSale).Columns[i].Visible = false;
                    }
                }
                //网格体行样式
                DataGridViewCellStyle cs = new DataGridViewCellStyle();
                cs.BackColor = dataGrid_HangQing.brush_back_data;
                // Unlike the buy grid, the grid-wide default here uses the quote grid's font
                // colour. The RowsDefaultCellStyle set next uses saleColor and takes precedence
                // over it, and over the column styles, for every row.
                cs.ForeColor = dataGrid_HangQing.brush_font_data;
                cs.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                cs.SelectionForeColor = dataGrid_HangQing.brush_font_data;
                cs.Alignment = DataGridViewContentAlignment.MiddleRight;
                ((DataGridView)fiveMarketSale).DefaultCellStyle = cs;
                DataGridViewCellStyle rcs = new DataGridViewCellStyle();
                rcs.BackColor = dataGrid_HangQing.brush_back_data;
                rcs.ForeColor = saleColor;
                rcs.SelectionBackColor = dataGrid_HangQing.brush_back_data;
                rcs.SelectionForeColor = saleColor;
                rcs.Alignment = DataGridViewContentAlignment.MiddleRight;
                ((DataGridView)fiveMarketSale).RowsDefaultCellStyle = rcs;
                //设置字体
                Font f = new Font(fiveMarketSale.Font.FontFamily.Name, 10, fiveMarketSale.Font.Style);
                fiveMarketSale.Font = f;
                //设置每行行高
                fiveMarketSale.rowHeight = 18;
                ((DataGridView)fiveMarketSale).RowTemplate.Height = fiveMarketSale.rowHeight;
                //设置选中模式
                ((DataGridView)fiveMarketSale).SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                //单元格2x单击会变为文本框，需要设置
                ((DataGridView)fiveMarketSale).AllowUserToResizeColumns = false;
                ((DataGridView)fiveMarketSale).AllowUserToResizeRows = false;
                //开启虚拟模式
                ((DataGridView)fiveMarketSale).VirtualMode = true;
                //网格体样式
                ((DataGridView)fiveMarketSale).GridColor = Color.DarkRed;
                ((DataGridView)fiveMarketSale).BorderStyle = BorderStyle.FixedSingle;
                ((DataGridView)fiveMarketSale).CellBorderStyle = DataGridViewCellBorderStyle.None;
                ((DataGridView)fiveMarketSale).AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                ((DataGridView)fiveMarketSale).CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_FiveMarketSale_CellFormatting);
                ((DataGridView)fiveMarketSale).ReadOnly = true;
                // The click and double-click handlers attached next are the sell-side counterparts
                // of the buy grid's handlers.
                fiveMarketSale.Enabled = true;
                //绑定事件
                ((DataGridView)fiveMarketSale).CellMouseClick += new DataGridViewCellMouseEventHandler(fiveMarketSale_CellMouseClick);//处理事件
                ((DataGridView)fiveMarketSale).CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(fiveMarketSale_CellMouseDoubleClick);//处理事件
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// initPopupList
        /// </summary>
        private void initPopupList()
        {
            // Both lists are rebuilt from scratch on each call, replacing the popUpListSale and
            // popUpListBuy fields that clearPopupList walks later.
            try
            {
                // The two calls touch separate fields and grids, so either one failing is logged
                // inside that call and does not stop the other.
                initPopupListSale();
                initPopupListBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Fills the sell list with rows for levels five down to one, so row 0 is the fifth level
        /// and row 4 the first. Row labels come from getTxtByKey, and price and quantity start as
        /// FiveMarket_SpaceString. The local saleColor shadows the field of the same name. Columns
        /// above 0 are still repainted with the field value in
        /// DataGridView_FiveMarketSale_CellFormatting.
        /// </summary>
        private void initPopupListSale()
        {
            try
            {
                popUpListSale = new BindingList<PopupInfo>();
                ColorConverter cc = new ColorConverter();
                Color priceColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color saleColor = (Color)cc.ConvertFromString("#FF00AE00");
                PopupInfo popupInfo = null;
                //卖五
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_5");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                popUpListSale.Add(popupInfo);
                //卖四
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_4");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                popUpListSale.Add(popupInfo);
                //卖三
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_3");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                popUpListSale.Add(popupInfo);
                //卖二
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_2");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                popUpListSale.Add(popupInfo);
                //卖一
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_SaleFivePrice_Name_1");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = saleColor;
                popupInfo.cellFontColor_price = saleColor;
                popupInfo.cellFontColor_quantity = saleColor;
                popUpListSale.Add(popupInfo);
                //绑定到Grid
                ((DataGridView)fiveMarketSale).DataSource = popUpListSale;
                // With the rowHeight of 18 set in initFiveMarketSale, the height is 18 * 5 + 3 =
                // 93 pixels. Calling this before that method would size the grid from whatever
                // rowHeight held then.
                fiveMarketSale.Height = fiveMarketSale.rowHeight * 5 + 3;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Fills the buy list in the opposite order to the sell list, levels one to five, so row 0
        /// is the first level. Each row's stored colours come from the local priceColor. The
        /// displayed text colour of columns above 0 is replaced during formatting by the buyColor
        /// field.
        /// </summary>
        private void initPopupListBuy()
        {
            try
            {
                popUpListBuy = new BindingList<PopupInfo>();
                ColorConverter cc = new ColorConverter();
                Color priceColor = (Color)cc.ConvertFromString("#FFFF2D2D");
                Color buyColor = (Color)cc.ConvertFromString("#FF00AE00");
                PopupInfo popupInfo = null;
                //买一
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_1");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = priceColor;
                popupInfo.cellFontColor_price = priceColor;
                popupInfo.cellFontColor_quantity = priceColor;
                popUpListBuy.Add(popupInfo);
                //买二
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_2");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = priceColor;
                popupInfo.cellFontColor_price = priceColor;
                popupInfo.cellFontColor_quantity = priceColor;
                popUpListBuy.Add(popupInfo);
                //买三
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_3");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = priceColor;
                popupInfo.cellFontColor_price = priceColor;
                popupInfo.cellFontColor_quantity = priceColor;
                popUpListBuy.Add(popupInfo);
                //买四
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_4");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = priceColor;
                popupInfo.cellFontColor_price = priceColor;
                popupInfo.cellFontColor_quantity = priceColor;
                popUpListBuy.Add(popupInfo);
                //买五
                popupInfo = new PopupInfo();
                popupInfo.name = GlobalFunctions.getTxtByKey("Common_comboBox_BuyFivePrice_Name_5");
                popupInfo.price = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.quantity = GlobalConstants.FiveMarket_SpaceString;
                popupInfo.cellFontColor_name = priceColor;
                popupInfo.cellFontColor_price = priceColor;
                popupInfo.cellFontColor_quantity = priceColor;
                popUpListBuy.Add(popupInfo);
                //绑定到Grid
                ((DataGridView)fiveMarketBuy).DataSource = popUpListBuy;
                // The "hei" style gets one extra pixel: 18 * 5 + 4 = 94 pixels against 93 for any
                // other style.
                if (GlobalValues.selectedStyle == "hei")
                {
                    fiveMarketBuy.Height = fiveMarketBuy.rowHeight * 5 + 4;
                }
                else
                {
                    fiveMarketBuy.Height = fiveMarketBuy.rowHeight * 5 + 3;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 五档买cell的字体颜色
        /// </summary>
        private void DataGridView_FiveMarketBuy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Returns early on a null argument or a row index beyond the grid's rows. Any
            // exception is logged so painting can continue.
            try
            {
                if (e == null || e.RowIndex >= ((DataGridView)fiveMarketBuy).Rows.Count)
                {
                    return;
                }
                // Only rows 0 to 4 and columns after 0 are recoloured. Column 0 keeps its style
                // colours, and any row past index 4, such as a new-row line if one is shown, is
                // left alone.
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = buyColor;
                    e.CellStyle.SelectionForeColor = buyColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 五档卖cell的字体颜色
        /// </summary>
        private void DataGridView_FiveMarketSale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The same guard as the buy handler, checked against the sell grid's row count.
                if (e == null || e.RowIndex >= ((DataGridView)fiveMarketSale).Rows.Count)
                {
                    return;
                }
                // The same row 0 to 4 and column 1+ rule as the buy side, applying the saleColor
                // field rather than the local colour used in initPopupListSale.
                if (e.RowIndex < 5 && e.ColumnIndex > 0)
                {
                    e.CellStyle.ForeColor = saleColor;
                    e.CellStyle.SelectionForeColor = saleColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除值
        /// </summary>
        private void clearPopupList()
        {
            // Both lists must already exist from initPopupList. Otherwise the null field throws,
            // and the exception is caught and logged with nothing cleared.
            try
            {
                for (int i = 0; i < popUpListBuy.Count; i++)
                {
                    // Only an empty-string name is skipped. A null name passes this test, so that
                    // row is cleared too. Labels are never touched, only price and quantity reset
                    // to the placeholder.
                    if (popUpListBuy[i].name != "")
                    {
                        popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
                // The sell list is cleared under the same name rule, after the buy list. A failure
                // in the buy loop therefore leaves the sell rows as they were.
                for (int i = 0; i < popUpListSale.Count; i++)
                {
                    if (popUpListSale[i].name != "")
                    {
                        popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 五档盘口
    }
}
