/*
 * Keeps a market-list docking form in step with shared market state. When the market list for this
 * form's own market type and exchange changes, it rebinds the grid and refreshes the visible rows.
 * It also blocks tab switches started on a thin strip at the tab control's bottom edge and saves
 * the market type and exchange into layout XML. Selection and click handlers write the chosen
 * stock into GlobalValues and the base form's handler, then synchronise other windows unless Ctrl
 * or Shift is held. Each handler, except Dispose, catches and logs exceptions instead of letting
 * them propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using BaseLib.DraraVio;
using FenneLio.FormMarket;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using System.Xml.Linq;

namespace FenneLio
{
    public partial class FormAllMarket : FormMarket.FormMarketBaseForm, FormInterface
    {
        private void GlobalEvents_OnMarketListChanged(ZDEnumCls.MarketType marketType, string exchange)
        {
            try
            {
                // Events for another market type or exchange are ignored, so each form reacts only
                // to its own list.
                if (this.MarketType != marketType || this.Exchange != exchange)
                {
                    return;
                }

                // The event may be raised off the UI thread, so the method calls itself again on
                // the UI thread through Invoke, and the filter above runs a second time there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        GlobalEvents_OnMarketListChanged(marketType, exchange);
                    }));
                    return;
                }

                // Only StockHA forms rebind their grid; other market types stop here after the
                // thread check.
                if (this.MarketType != ZDEnumCls.MarketType.StockHA)
                {
                    return;
                }
                var dgvInfo = this.GetCurrentDataGridInfo();

                var dgv = this.GetCurDgvByMarket();
                if (dgv == null) return;
                // Setting DataSource to null before assigning the new collection makes the grid
                // rebuild its rows even if the same collection object comes back.
                dgv.DataSource = null;
                dgv.DataSource = dgvInfo.GetDataCollection(this);
                // Rebinding happens even when the base form is inactive, but logging and the row
                // refresh only run when it is active or there is no base form.
                if (this.BaseForm != null && !this.BaseForm.IsActivated)
                {
                    return;
                }

                GlobalFunctions.logOperation("FormAllMarket行情窗体-刷新行情操作");
                RefreshMarketTabDisplayRows();
              
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void tabMarket_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                var pos = Control.MousePosition;
                // headerPos is the screen point at the tab control's bottom-left corner. Selection
                // is cancelled when the mouse is across the control's width and no more than 2
                // pixels above that edge; with the bottom at screen Y=500, a mouse Y of 498 to 500
                // cancels and 497 does not.
                var headerPos = this.tabMarket.PointToScreen(new Point(0, this.tabMarket.Height));
                if (pos.X >= headerPos.X && (pos.X <= headerPos.X +this.tabMarket.Width) &&
                    pos.Y >= headerPos.Y - 2 && pos.Y <= headerPos.Y)
                {
                    e.Cancel = true;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {
                // SetElementValue replaces any existing child with the same name, so saving twice
                // does not create duplicate elements.
                contentNode.SetElementValue("MarketType", MarketType.ToString());
                contentNode.SetElementValue("Exchange", Exchange);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }





        private void dataGrid_OptionHangQing_SelectionChanged(StockInfo info)
        {
            try
            {
                // When market sync is turned off globally, a selection change leaves the global,
                // local and handler state untouched.
                if (!GlobalValues.NeedSynMarketInfo) return;
                if (info != null)
                {
                    if (info != null)
                    {
                        GlobalValues.currSelectedStockInfo = info;
                    }
                    else
                    {
                        GlobalValues.currSelectedStockInfo = null;
                    }

                    this.currentStockInfo = info;

                    this.SetTabFooter(info);

                    // Removing the handler before the assignment means any
                    // SelectedStockInfoChanged raised by the assignment is not delivered back to
                    // this form. Removing before adding also keeps exactly one subscription.
                    this.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                    this.BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                    this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                    var isCtrlShift = false;
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control ||
                    (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        isCtrlShift = true;
                    }
                    // Sync is skipped while isAskedToSyn is set, or when Ctrl or Shift is held, as
                    // during a multi-row selection.
                    if (!isAskedToSyn && !isCtrlShift)
                    {
                        this.SynchroStockInfo();
                    }
                }
                else
                {
                    // A null selection clears both the local and the global selection, and here
                    // sync ignores the modifier keys.
                    this.currentStockInfo = null;
                    GlobalValues.currSelectedStockInfo = null;

                    this.BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                    this.BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
                    this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                    if (!isAskedToSyn)
                    {
                        this.SynchroStockInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DoOptionDgvClick(StockInfo info, DataGridView dgv, int colIdx, bool isDbl = false)
        {
            try
            {
                if (info != null)
                {
  
                    GlobalValues.currSelectedStockInfo = info;
                    if (info != null && !string.IsNullOrEmpty(info.code))
                    {
                        GlobalValues.currMouseDoubleClickFlag = true;
                        var colName = dgv.Columns[colIdx].Name;
                        // Buy columns set 1, sell columns set 2, and any other column sets 0; the
                        // "F" variants count the same way, so clicking buyPriceF gives 1.
                        if (colName == "buyPrice" || colName == "buyNumber" || colName == "buyPriceF" || colName == "buyNumberF")
                        {
                            GlobalValues.currMouseClickBuySale = 1;
                        }
                        else if (colName == "salePrice" || colName == "saleNumber" || colName == "salePriceF" || colName == "saleNumberF")
                        {
                            GlobalValues.currMouseClickBuySale = 2;
                        }
                        else
                        {
                            GlobalValues.currMouseClickBuySale = 0;
                        }
                    }
                    var isCtrlShift = false;
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control ||
                    (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        isCtrlShift = true;
                    }
                    if (!isCtrlShift)
                    {
                        this.SynchroStockInfo();
                    }
                }

                // This check does not depend on info, so a double-click sends the
                // open-minute-chart message whenever common_OpenPicMinute is "1", even if no stock
                // is selected.
                if (isDbl && GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) == "1")
                {
                    InfoData info1 = new InfoData();
                    info1.InfoType = InfoType.Market_Send_Message_OpenPicMinute;
                    this.ExecSynchro(info1);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; base.Dispose runs afterwards in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
