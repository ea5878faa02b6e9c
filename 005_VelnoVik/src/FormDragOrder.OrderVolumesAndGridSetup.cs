/*
 * Keeps a per-price table of resting order volumes (guadanDic) and copies it onto the rows of
 * dragOrderList, which is bound to dataGridView_Order. Order data comes from the TradeDataManager
 * pending-order lists. It is either rebuilt in full or changed one order at a time, and the totals
 * are then recomputed with updateSumData. The same part also styles the grid, picks the form's
 * display mode on load and pairs its event subscriptions with removals on close. The mouse wheel
 * scrolls the price ladder by moving rows. While it does, the shared needUpdate flag is false, so
 * incremental volume updates arriving then are ignored.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace VelnoVik
{
    public partial class FormDragOrder : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        #region 根据委托情况显示当前量
        /// <summary>
        /// 委托量变化
        /// </summary>
        private void UpdateStockOrderVol()
        {
            try
            {
                // Full rebuild for the current code. Leaving without a stock keeps the previous
                // table and rows untouched; otherwise the filtered futures list is regrouped and
                // every row is refreshed.
                if (stock == null) return;
                var pendingOrders = BaseLib.TradeDataManager.Futures.GuaDanDataList.Where(x => x.code == stock.code);

                // Cleared before regrouping, so a price whose orders are all gone no longer has an
                // entry, and its row receives null in the copy loop below.
                guadanDic.Clear();

                // Stop-limit and stop-market orders are placed at their trigger price and all
                // other orders at their trade price. For example, a buy stop-limit with trigger
                // 3500 and limit 3498 counts toward the 3500 row, with its remaining quantity.
                // Grouping uses the price text, and the dictionary key is its decimal value. Two
                // texts with the same value, such as "3500" and "3500.0", would give a duplicate
                // key: ToDictionary then throws, the catch logs it, and guadanDic stays empty.
                // Each stop flag is true when at least one order of that side and type sits in the
                // group.
                var dic = pendingOrders.Select(x => new
                {
                    //触价单应该触价的那个价格是合理的，并且要显示对应的手数
                    Price = x.priceType == OrderType.StopLimit.GetValue() ||
                    x.priceType == OrderType.StopMarket.GetValue() ?
                    x.triggerPrice : x.tradePrice,
                    Direction = x.buySale,
                    Vol = x.restNumber,
                    PriceType = x.priceType
                })
                .GroupBy(x => x.Price)
                .ToDictionary(x => x.Key.Decimal(),
                x => new BaseLib.Bean.DragOrderInfo()
                {
                    price = x.Key, priceReal = x.Key.Decimal(),
                    buyOrderVolReal = x.Where(y => y.Direction == GlobalConstants.TRADE_BUYSALE_BUY).Sum(y => y.Vol.Int()),
                    saleOrderVolReal = x.Where(y => y.Direction == GlobalConstants.TRADE_BUYSALE_SALE).Sum(y => y.Vol.Int()),
                    BuyStopLimitFlag = x.FirstOrDefault(y => y.Direction == GlobalConstants.TRADE_BUYSALE_BUY && y.PriceType == OrderType.StopLimit.GetValue()) != null,
                    BuyStopMarketFlag = x.FirstOrDefault(y => y.Direction == GlobalConstants.TRADE_BUYSALE_BUY && y.PriceType == OrderType.StopMarket.GetValue()) != null,
                    SaleStopLimitFlag = x.FirstOrDefault(y => y.Direction == GlobalConstants.TRADE_BUYSALE_SALE && y.PriceType == OrderType.StopLimit.GetValue()) != null,
                    SaleStopMarketFlag = x.FirstOrDefault(y => y.Direction == GlobalConstants.TRADE_BUYSALE_SALE && y.PriceType == OrderType.StopMarket.GetValue()) != null,
                });
                foreach (var key in dic.Keys)
                {
                    DragOrderInfo val = dic[key];
                    // Entries whose price comes out as zero are left out of guadanDic, so no row
                    // can match them.
                    if (val == null || val.priceReal == 0m)
                    {
                        continue;
                    }
                    {
                        guadanDic.TryAdd(key, val);

                        // A zero total is shown as empty text, so the cell looks blank instead of
                        // showing 0.
                        val.buyOrderVol = val.buyOrderVolReal == 0 ? "" : val.buyOrderVolReal.ToString();
                        val.saleOrderVol = val.saleOrderVolReal == 0 ? "" : val.saleOrderVolReal.ToString();
                    }
                }
                // Each ladder row is matched by exact decimal price. A row with no entry gets
                // null.
                foreach (var item in dragOrderList)
                {
                    item.Copy(guadanDic.ContainsKey(item.priceReal) ? guadanDic[item.priceReal] : null);
                }

                // Totals are recomputed only after all rows carry their new volumes.
                updateSumData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies one order change to the table instead of rebuilding it. It does nothing while
        /// the wheel is scrolling (needUpdate false), for another code, or for a zero volume or
        /// price. For example, a buy add of 2 at 3500 on an entry holding 3 gives 5 and the text
        /// "5". A later remove of 5 gives 0 and empty text. buySale "1" is buy and "2" is sale; any
        /// other value changes no volume, though a new entry is still created.
        /// </summary>
        private void updateOrderVol(string code, decimal price, ChangeDirection direct, string buySale, int vol)
        {
            try
            {
                if (!needUpdate) return;
                if (stock == null || stock.code != code || vol == 0 || price == decimal.Zero) return;
                DragOrderInfo val = null;
                bool isNew = false;
                // An unknown price gets a fresh entry, with display text formatted to the stock's
                // decimal count from getDotLen(0).
                if (guadanDic.ContainsKey(price))
                {
                    val = guadanDic[price];
                }
                else
                {
                    val = new DragOrderInfo();
                    val.priceReal = price;
                    val.price = BaseLib.GlobalFunctions.getFormatMoney(price.ToString(), stock.getDotLen(0));
                    guadanDic.TryAdd(price, val);

                    isNew = true;
                }
                if (val == null) return;
                if (buySale == "1")
                {
                    if (direct == ChangeDirection.Add)
                    {
                        val.buyOrderVolReal += vol;
                        val.buyOrderVol = val.buyOrderVolReal == 0 ? "" : val.buyOrderVolReal.ToString();
                    }
                    else
                    {
                        val.buyOrderVolReal -= vol;
                        val.buyOrderVol = val.buyOrderVolReal == 0 ? "" : val.buyOrderVolReal.ToString();
                        
                    }
                }
                else if (buySale == "2")
                {
                    if (direct == ChangeDirection.Add)
                    {
                        val.saleOrderVolReal += vol;
                        val.saleOrderVol = val.saleOrderVolReal == 0 ? "" : val.saleOrderVolReal.ToString();
                    }
                    else
                    {
                        val.saleOrderVolReal -= vol;
                        val.saleOrderVol = val.saleOrderVolReal == 0 ? "" : val.saleOrderVolReal.ToString();
                    }
                }

                if (!isNew)
                {
                    // The visible row is updated only when addedGuaDanList has nothing at this
                    // price. The four volume fields are then copied onto the dragOrderList row
                    // with the same price. A price outside the displayed ladder has no row, so
                    // only guadanDic changes.
                    if (addedGuaDanList.FirstOrDefault(p => p.priceReal == val.priceReal) == null)
                    {
                        var model = dragOrderList.FirstOrDefault(p => p.priceReal == val.priceReal);
                        if (model != null)
                        {
                            model.buyOrderVol = val.buyOrderVol;
                            model.buyOrderVolReal = val.buyOrderVolReal;
                            model.saleOrderVol = val.saleOrderVol;
                            model.saleOrderVolReal = val.saleOrderVolReal;
                        }

                    }


                }
                else
                {
                    if (addedGuaDanList.FirstOrDefault(p => p.priceReal == val.priceReal) == null)
                    {

                        var model = dragOrderList.FirstOrDefault(p => p.priceReal == val.priceReal);
                        if (model != null)
                        {
                            model.buyOrderVol = val.buyOrderVol;
                            model.buyOrderVolReal = val.buyOrderVolReal;
                            model.saleOrderVol = val.saleOrderVol;
                            model.saleOrderVolReal = val.saleOrderVolReal;
                        }

                    }

                }
                // Totals are refreshed after every accepted change, whether or not a row was
                // found.
                updateSumData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Public refresh by code. For a futures stock it always does the full rebuild above,
        /// regardless of code or needUpdate. Other trade types need needUpdate and a matching code.
        /// This path zeroes every row's volumes and rebuilds guadanDic from the list for the
        /// stock's trade type.
        /// </summary>
        public void updateOrderVol(string code)
        {

            try
            {
                if (stock != null && stock.TradeType == TradeType.Futures)
                {
                    UpdateStockOrderVol();
                    return;
                }
                
                if (!needUpdate || stock == null || stock.code != code) return;

                // Rows are blanked both as text and as number, so totals read from either field
                // start at zero.
                guadanDic.Clear();
                foreach (var item in dragOrderList)
                {
                    item.buyOrderVol = "";
                    item.saleOrderVol = "";
                    item.buyOrderVolReal = 0;
                    item.saleOrderVolReal = 0;
                }

                TradeDataInfo data = TradeDataManager.Instance[stock.TradeType];
                // No data source for this trade type leaves the rows blank and the table empty.
                if (data == null) return;

                // Walks the list from the end and sums remaining quantity per trade price. Here
                // stop orders are grouped by trade price too, unlike the futures path, and any
                // side other than buy counts as sale.
                for (int i = data.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo guadan = data.GuaDanDataList[i];
                    if (guadan.code != stock.code) continue;
                    DragOrderInfo val = null;
                    // The price text is parsed to a decimal, so "3500" and "3500.00" fall into the
                    // same entry.
                    decimal price = GlobalFunctions.PaseDecimal(guadan.tradePrice);
                    if (guadanDic.ContainsKey(price))
                    {
                        val = guadanDic[price];
                    }
                    else
                    {
                        val = new DragOrderInfo();
                        val.priceReal = price;
                        val.price = BaseLib.GlobalFunctions.getFormatMoney(val.priceReal.ToString(), stock.getDotLen(0));
                        guadanDic.TryAdd(val.priceReal, val);
                    }
                    if (guadan.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        val.buyOrderVolReal += GlobalFunctions.PaseInt(guadan.restNumber);
                        val.buyOrderVol = val.buyOrderVolReal == 0 ? "" : val.buyOrderVolReal.ToString();
                    }
                    else
                    {
                        val.saleOrderVolReal += GlobalFunctions.PaseInt(guadan.restNumber);
                        val.saleOrderVol = val.saleOrderVolReal == 0 ? "" : val.saleOrderVolReal.ToString();
                    }
                }

            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void initDataGrid()
        {
            try
            {
                // Columns come from the drag-order column file and are cleared first, so calling
                // this again does not duplicate them.
                dataGridView_Order.setStyle(GlobalValues.DrabetorGe, true);
                dataGridView_Order.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                dataGridView_Order.AllowUserToOrderColumns = false;
                dataGridView_Order.AllowUserToResizeColumns = true;
                dataGridView_Order.AllowDrop = true;

                dataGridView_Order.Columns.Clear();

                dataGridView_Order.InitColumns(GlobalValues.ColumnDisplayFile_DragOrder, false);

                // Row height scales with the DPI factor; with scaleRate 1.5 a row is 36 pixels.
                dataGridView_Order.RowTemplate.Height = (int)(24 * scaleRate);

                ColorConverter colorConverter = new System.Drawing.ColorConverter();

                // "Control" converts to the system Control colour, used as the data background for
                // columns 0 and 2.
                dataGridView_Order.brush_back_data = (Color)colorConverter.ConvertFromString("Control");

                // Only the first four columns get their own style. Column 1 uses firstColor and
                // column 3 uses endColor. Column 2 is centred and the others are right-aligned.
                // Selection colours equal the normal ones, so a selected cell looks unchanged. Any
                // further columns keep the grid default.
                for (int i = 0; i < dataGridView_Order.Columns.Count; i++)
                {
                    if (i == 0)
                    {
                        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                        dataGridViewCellStyle.BackColor = dataGridView_Order.brush_back_data;
                        dataGridViewCellStyle.ForeColor = dataGridView_Order.brush_font_data;
                        dataGridViewCellStyle.SelectionBackColor = dataGridViewCellStyle.BackColor;
                        dataGridViewCellStyle.SelectionForeColor = dataGridViewCellStyle.ForeColor;
                        dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridViewCellStyle.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);

                        dataGridView_Order.Columns[i].DefaultCellStyle = dataGridViewCellStyle;
                    }
                    else if (i == 1)
                    {
                        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                        dataGridViewCellStyle.BackColor = firstColor;
                        dataGridViewCellStyle.ForeColor = dataGridView_Order.brush_font_data;
                        dataGridViewCellStyle.SelectionBackColor = dataGridViewCellStyle.BackColor;
                        dataGridViewCellStyle.SelectionForeColor = dataGridViewCellStyle.ForeColor;
                        dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridViewCellStyle.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);

                        dataGridView_Order.Columns[i].DefaultCellStyle = dataGridViewCellStyle;
                    }
                    else if (i == 2)
                    {
                        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                        dataGridViewCellStyle.BackColor = dataGridView_Order.brush_back_data;
                        dataGridViewCellStyle.ForeColor = dataGridView_Order.brush_font_data;
                        dataGridViewCellStyle.SelectionBackColor = dataGridViewCellStyle.BackColor;
                        dataGridViewCellStyle.SelectionForeColor = dataGridViewCellStyle.ForeColor;
                        dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dataGridViewCellStyle.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);

                        dataGridView_Order.Columns[i].DefaultCellStyle = dataGridViewCellStyle;
                    }
                    else if (i == 3)
                    {
                        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                        dataGridViewCellStyle.BackColor = endColor;
                        dataGridViewCellStyle.ForeColor = dataGridView_Order.brush_font_data;
                        dataGridViewCellStyle.SelectionBackColor = dataGridViewCellStyle.BackColor;
                        dataGridViewCellStyle.SelectionForeColor = dataGridViewCellStyle.ForeColor;
                        dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridViewCellStyle.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);

                        dataGridView_Order.Columns[i].DefaultCellStyle = dataGridViewCellStyle;
                    }
                }

                // Binding after the styles are set means the bound rows show these column styles
                // from the start.
                dataGridView_Order.DataSource = dragOrderList;

                if (dataGridView_Order.Rows.Count > 0)
                {
                    // With at least one row, the second cell of the first row starts selected.
                    dataGridView_Order.Rows[0].Cells[1].Selected = true;
                }
            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void FormDragOrder_Load(object sender, EventArgs e)
        {
            try
            {

                lbl_hold_buy.Text = GlobalFunctions.getTxtByKey("Common_Noposition");
                lbl_hold_sale.Text = GlobalFunctions.getTxtByKey("Common_Noposition");
                lbl_hold_sale.Visibility = LayoutVisibility.Never;
                zdButton_buy.Text = GlobalFunctions.getTxtByKey("panel_button_buy_zdButton_buy");
                zdButton_sale.Text = GlobalFunctions.getTxtByKey("panel_button_sale_zdButton_sale");

                // The DPI factor is taken only when the system scale is not 1 and the app does not
                // resize by DPI itself. It is set before initFormData, so anything sized there
                // sees it.
                if (GlobalValues.SystemDpi != 1 && !GlobalValues.isResizeByDPI)
                {
                    scaleRate = GlobalValues.SystemDpi;
                }
                initFormData();

                closeBox.Click += TradeModeClose_Click;
                closeBox.MouseEnter += TradeModeClose_MouseEnter;
                closeBox.MouseLeave += TradeModeClose_MouseLeave;
                changeFormSkinNo();

                // The selection handler is attached to the base form's handler when one exists,
                // otherwise to the global event. The closing handler removes it from the same
                // place.
                if (BaseForm != null)
                    BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                else
                    GlobalValues.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                // Called once directly so the form shows the currently selected instrument without
                // waiting for a change.
                Handler_SelectedStockInfoChanged();
                btn_Fold.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

                dataGridView_Order.ScrollBars = ScrollBars.None;
                checkBox_stopLoss.Checked = false;
                // The display mode follows the base form. Under the default layout form it is
                // Float when hosted in a FormControlContainer and Normal otherwise; under any
                // other base form it is Container.
                if (this.BaseForm == GlobalValues.DefaultLayoutForm)
                {
                    if (this.TopLevelControl != null && this.TopLevelControl is FormControlContainer)
                    {
                        formType = ClickOrderFormType.Float;
                    }
                    else
                    {
                        formType = ClickOrderFormType.Normal;
                    }
                }
                else
                {
                    formType = ClickOrderFormType.Container;
                }
                // panel14 and the custom close box appear only in Normal mode, and the add-form
                // button is hidden only in Float mode. The container's own close button is used in
                // every mode except Normal.
                panel14.Visible = formType == ClickOrderFormType.Normal;
                bool isNormal = formType == ClickOrderFormType.Normal;
                this.btn_addForm.Visible = formType != ClickOrderFormType.Float;
                this.closeBox.Visible = isNormal;
                this.CloseButton = (this.CloseButtonVisible = !isNormal);
                // With both header pieces hidden, the code label takes the whole header and
                // centres its text.
                if (!panel14.Visible && !closeBox.Visible)
                {
                    lbl_Code.Dock = DockStyle.Fill;
                    lbl_Code.TextAlign = ContentAlignment.MiddleCenter;
                }

                // The reset button keeps its caption as a tooltip only and matches the height of
                // the market buy button.
                this.button_reset.ToolTip = this.button_reset.Text;
                this.button_reset.Text = "";
                this.button_reset.Height = this.zdButton_market_buy.Height;

                // Runs the label layout once now that visibilities are final.
                lbl_Code_TextChanged(null, null);

                // Both hold events share one handler; FormClosing removes both.
                GlobalEvents.OnHoldListReceived += GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateHoldRecord += GlobalEvents_OnHoldListReceived;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);

                // Re-running the label layout on each resize keeps the header fitted.
                lbl_Code_TextChanged(null, null);//更改布局可能继续引起OnSizeChanged，避免这儿设置影响其他地方
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 关闭窗体.
        /// </summary>
        private void TradeModeClose_Click(object sender, EventArgs e)
        {
            // A floating form closes itself. Other modes raise a TradeMode_Close InfoEvent instead
            // of closing directly.
            if (formType == ClickOrderFormType.Float)
            {
                this.Close();
                return;
            }
            InfoData infoData = new InfoData();
            infoData.InfoType = InfoType.TradeMode_Close;
            TriggerEvent(this, new InfoEvent(infoData));
        }
        private void TradeModeClose_MouseEnter(object sender, EventArgs e)
        {
            closeBox.BackColor = GlobalValues.BtnMouseEnterBackColor;

        }
        private void TradeModeClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the close box to its parent's colour, which undoes the hover colour set on
            // enter.
            closeBox.BackColor = closeBox.Parent.BackColor;
        }

        private void FormDragOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("拖拉下单窗体关闭操作");
                // Resets the active trade form key to -1 and removes this form from the registry
                // under its AddKey.
                GlobalValues.activedTradeFormKey = -1;
                BaseLib.GlobalFunctions.RemoveForm(this.AddKey);

                // The refresh timer is stopped, disposed and nulled so no tick can call fillData
                // after the form has closed.
                if (timerfresh != null)
                {
                    timerfresh.Stop();
                    timerfresh.Dispose();
                    timerfresh = null;
                }

                if (BaseForm != null)
                    BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                else
                    GlobalValues.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                this.checkBox_stopLoss.Enabled = true;

                GlobalEvents.OnHoldListReceived -= GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateHoldRecord -= GlobalEvents_OnHoldListReceived;
                // Removing a delegate that was never added to a C# event has no effect, so these
                // removals are harmless either way.
                GlobalEvents.OnUpdateOrderVol -= GlobalEvents_OnUpdateOrderVol;
                GlobalEvents.ZDOrderEvent.OnOrderingChanged -= GlobalEvents_ZDOrderEvent_OnOrderChanged;
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void timerfresh_Tick(object sender, EventArgs e)
        {
            try
            {
                fillData();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置表格大小的计时器
        /// </summary>
        private void SetSizetimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // One-shot timer: the size adjustment runs at most once, guarded by
                // sizeChangedFlag. The timer is then stopped, disposed and nulled so it cannot
                // tick again.
                if (!sizeChangedFlag)
                {
                    dataGridView_Order_SizeChanged();
                    sizeChangedFlag = true;
                }

                if (SetSizetimer != null)
                {
                    SetSizetimer.Stop();
                    SetSizetimer.Dispose();
                    SetSizetimer = null;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #region 列表相关
        private void dataGridView_Order_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Outside continuous-market mode, header clicks do nothing here.
                if (!this.isContinuousMarket)//继续无需下单时，不增加重置窗体功能
                    return;

                // Only a header click (RowIndex below 0) on the price column counts. The click
                // position is relative to the cell, so resetClickRect must be in header-cell
                // coordinates.
                if (e.RowIndex < 0 && this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "price" && resetClickRect.Contains(e.X, e.Y))
                {
                    ResetGridView();
                    dataGridView_Order.Refresh();
                }

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            finally
            {
            }
        }
        private void dataGridView_Order_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void dataGridView_Order_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void dataGridView_Order_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void dataGridView_Order_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // The configured row count sets how many single-row moves one wheel notch
                // performs. A value of 0 or less moves nothing.
                int speed = GlobalValues.ParameterConfig.Common.ClickOrderScrollRowCount;
                // Incremental volume updates are ignored while rows are being moved; the finally
                // block turns them back on even after an early return or exception.
                needUpdate = false;
                if (e.Delta > 0)
                {
                    // Wheel up: each step takes the last row and inserts it at index 1, so row 0
                    // stays fixed. The moved row is then recomputed against the row now below it
                    // at index 2. A count of 3 repeats this three times.
                    while (speed-- > 0)
                    {
                        const int index = 1;
                        var last = dragOrderList.LastOrDefault();
                        dragOrderList.Remove(last);
                        dragOrderList.Insert(index, last);
                        updateOneRowDataByMinPriceChange(index + 1, index);

                        RefreshClickOrderInfoNumber(dragOrderList[index]);
                    }
                }
                else
                {
                    while (speed-- > 0)
                    {
                        // The index is taken before the move; Add followed by RemoveAt keeps the
                        // count unchanged, so it then points at the row just moved to the end.
                        var index = dragOrderList.Count - 1;
                        var first = dragOrderList[1];
                        // Scrolling down stops once the bottom row's price is zero. The hover and
                        // range refresh after the loop is then skipped, though needUpdate is still
                        // restored.
                        if (dragOrderList.LastOrDefault().priceReal == decimal.Zero)
                        {
                            return;
                        }
                        // Wheel down: row 1 moves to the end and is recomputed against the row
                        // above it.
                        dragOrderList.Add(first);
                        dragOrderList.RemoveAt(1);
                        updateOneRowDataByMinPriceChange(index - 1, index);
                        RefreshClickOrderInfoNumber(dragOrderList[index]);
                    }
                }
                // Leaving and re-entering the last hovered cell refreshes hover state for the row
                // that now sits under the cursor. The range type and the per-row order data are
                // then refreshed for the new layout.
                dataGridView_Order_CellMouseLeave(this.dataGridView_Order, this.currentEventArgs);
                dataGridView_Order_CellMouseEnter(this.dataGridView_Order, this.currentEventArgs);
                RefreshRangeType();
                RefreshGridDataOrderQuality();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                needUpdate = true;
            }
        }
        #endregion

    }
}
