using AxAcroPDFLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.UI;
using CommonClassLib;
using CommonClassLib.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZdLang;
using static StockCNLib.StockInit;
namespace BaseLib
{
    /// <summary>
    /// 系統使用的輔助Function
    /// </summary>
    public partial class GlobalFunctions
    {
        public static void DoOrderShortSellHK(StockInfo stock)
        {
            try
            {
                if (TradeLoginValidate(stock))
                {
                    // Every branch here only shows a message, so an HK short sell never proceeds
                    // past this method.
                    if (!stock.FCanSell)
                    {
                        MessageBox.Show(getTxtByKey("Msg_Content_100666"), getTxtByKey("Msg_Title_200000"));
                    }
                    else
                    {
                        if (!GlobalValues.SellStockHK)
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100658"), getTxtByKey("Msg_Title_200000"));
                        }
                        else
                        {
                            MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the user sees no message.
                logException(ex);
            }
        }

        /// <summary>
        ///  美股沽出交易校驗
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="tradeNum"></param>
        /// <param name="tradePrice"></param>
        /// <param name="orderType"></param>
        /// <returns></returns>
        public static bool StockTradeValidateShortSellAM(StockInfo stock, int tradeNum, decimal tradePrice, string orderType, out bool isNeedSell)
        {
            // Set before the try block so the out parameter has a value on every path, including
            // the exception path.
            isNeedSell = false;
            try
            {
                #region 反空
                if (!stock.FCanSell)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100666"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                if (!GlobalValues.SellStockAM)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100658"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // 有足夠的買入股票不能沽空交易
                var holdData = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Buy);
                // Any non-zero long holding blocks the short sell. isNeedSell carries the user's
                // OK so the caller can offer a normal sell instead, but the method still returns
                // false either way.
                if (holdData != null && PaseInt(holdData.FHoldVol) != 0)
                {
                    isNeedSell = MessageBox.Show(getTxtByKey("Msg_Content_100669"), getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                    return false;
                }
                // 有足夠的買入挂单不能沽空交易
                if (TradeDataManager.StockNASD.GuaDanDataList.Where(x => x.code == stock.code && x.buySale == GlobalConstants.TRADE_BUYSALE_BUY && !x.IsShortSellOrder).Sum(x => PaseInt(x.restNumber)) != 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100668"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // 市价单取现价计算
                if (orderType == "2" || orderType == "6")
                {
                    tradePrice = stock.LogicPrice;
                }
                #endregion
                #region 资金是否够买入(港币->人民币)
                // 查询基础账户资金
                if(GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo) == null)
                {
                    return false;
                }
                // 取得可用资金信息
                ZiJinInfo zijin = getZiJinInfoByStockInfo(stock);
                if (zijin == null)
                {
                    return false;
                }
                transferMoneyToBase(tradePrice.ToString(), zijin.currencyRate);
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        ///  美股补回交易校验
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="tradeNum"></param>
        /// <returns></returns>
        public static bool StockTradeValidateClearShortSellAM(StockInfo stock, int tradeNum)
        {
            try
            {
                #region 反空
                if (!stock.FCanSell)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100666"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                if (!GlobalValues.SellStockAM)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100658"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // 有足夠的買入股票不能沽空交易
                var holdData = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                // Covering requires an existing sell-direction holding with non-zero volume.
                if (holdData == null || PaseInt(holdData.FHoldVol) == 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100678"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // The check compares against the magnitude of FCanTradeVol, so the sign of the
                // stored volume does not matter. A value of -300 allows up to 300.
                if (tradeNum > Math.Abs(PaseInt(holdData.FCanTradeVol)))
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100660"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 买入交易校验
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool StcokBuyValidate(StockInfo stock, BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> guadanList)
        {
            try
            {
                // 有足够的卖出股票不能买入交易
                var holdData = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                if (holdData != null && PaseInt(holdData.FHoldVol) != 0)
                {
                    // For markets other than HK, the rejection happens without any message.
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        MessageBox.Show(getTxtByKey("Msg_Content_100684") + "\n" + string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                    }
                    return false;
                }
                // 有足夠的卖出挂单不能买入交易
                if (guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber)) != 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100668"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 买入交易校验
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool StcokBuyValidate(StockInfo stock, BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> guadanList, out HoldInfoDispStockHK sellHold)
        {
            // Assigned first so sellHold stays null on every rejecting path except the US
            // confirmation below.
            sellHold = null;
            try
            {
                // 有足够的卖出股票不能买入交易
                var holdData = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                if (holdData != null && PaseInt(holdData.FHoldVol) != 0)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        MessageBox.Show(getTxtByKey("Msg_Content_100684") + "\n" + string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                    }
                    else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        // For US stocks, confirming hands the sell holding back through sellHold.
                        // The buy itself is still rejected.
                        if (MessageBox.Show(getTxtByKey("Msg_Content_100667"), getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            sellHold = holdData;
                        }
                    }
                    return false;
                }
                // 有足夠的卖出挂单不能买入交易
                if (guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber)) != 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100668"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        /// <summary>
        /// 卖出交易校验
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool StcokSellValidate(StockInfo stock, BindingList<HoldInfoDispStockHK> holdList, BindingList<GuaDanInfo> guadanList, int tradeNum)
        {
            try
            {
                // 有足够的买入股票不能卖出交易
                var holdData = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Buy);
                if (holdData == null || PaseInt(holdData.FHoldVol) == 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100027"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // 有足夠的買入挂单不能沽空交易
                var holdNum = guadanList.Where(x => x.code == stock.code && x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).Sum(x => PaseInt(x.restNumber));
                // 已有买入持仓量与卖出挂单时的差额小于要卖出的数据时，提示账户余额不足
                if (tradeNum > Math.Abs(PaseInt(holdData.FHoldVol)) - holdNum)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100660"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        /// <summary>
        /// 双向持仓点击买入/卖出交易校验
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool StcokBuySellValidate(StockInfo stock)
        {
            try
            {
                string message;
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    message = getTxtByKey("Msg_Content_100671");
                    message = string.Format(message, GlobalValues.TradeDeptPhone);
                    var holdList = TradeDataManager.StockHKEX.ChiCangDataList;
                    var guadanList = TradeDataManager.StockHKEX.GuaDanDataList;
                    // 有足够的卖出股票不能买入交易
                    var holdData = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                    // 有足夠的卖出挂单不能买入交易
                    var holdNum = guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber));

                    // A short holding or pending sell volume blocks both buying and selling.
                    // Markets other than HK and US fall through and return true.
                    if ((holdData != null && PaseInt(holdData.FHoldVol) != 0) || holdNum != 0)
                    {
                        MessageBox.Show(message, getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    message = getTxtByKey("Msg_Content_100672");
                    var holdList = TradeDataManager.StockNASD.ChiCangDataList;
                    var guadanList = TradeDataManager.StockNASD.GuaDanDataList;
                    // 有足够的卖出股票不能买入交易
                    var holdData = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                    // 有足夠的卖出挂单不能买入交易
                    var holdNum = guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber));

                    if ((holdData != null && PaseInt(holdData.FHoldVol) != 0) || holdNum != 0)
                    {
                        MessageBox.Show(message, getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 判斷是否為股票交易類型
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool IsStockHKGroup(StockInfo stock)
        {
            try
            {
                if (stock == null)
                {
                    // A null stock is treated as belonging to the stock group.
                    return true;
                }
                return TradeType.Stock.Contains(stock.TradeType);
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 委托类明细 港股交易所反空警示及撤单确认框
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool StockHKCancelOrderValidate(StockInfo stock = null)
        {
            try
            {
                // With no stock given, all HK orders are checked. A prompt appears only while some
                // short-sell order still has remaining volume.
                if (stock == null)
                {
                    var guadanDataShort = TradeDataManager.StockHKEX.GuaDanDataList.Where(x => x.IsShortSellOrder && PaseInt(x.restNumber) != 0).Count();
                    if (guadanDataShort > 0)
                    {
                        var guadanData = TradeDataManager.StockHKEX.GuaDanDataList.Where(x => !x.IsShortSellOrder && PaseInt(x.restNumber) != 0).Count();
                        // If ordinary orders remain alongside the short-sell ones, the user may
                        // confirm and the method returns true. If only short-sell orders remain,
                        // the cancel is refused.
                        if (guadanData > 0)
                        {
                            return MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone) + Environment.NewLine + getTxtByKey("Msg_Content_100665"), getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                            return false;
                        }
                    }
                }
                else
                {
                    // With a stock given, any live short-sell order on that code refuses the
                    // cancel. Otherwise the method returns true.
                    var guadanDataShort = TradeDataManager.StockHKEX.GuaDanDataList.Where(x => x.code == stock.code && x.IsShortSellOrder && PaseInt(x.restNumber) != 0).Count();
                    if (guadanDataShort > 0)
                    {
                        MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        public static bool DoOrderZijinCrossMaxValidate(StockInfo stock, int tradeNum, decimal tradePrice, string orderType, bool isShortSell)
        {
            try
            {
                if (stock == null)
                {
                    return false;
                }
                // Non-stock trade types skip the cross-limit check. A null stock never reaches
                // this point because it already returned false above.
                if(!IsStockHKGroup(stock))
                {
                    return true;
                }
                var value = "";
                if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                {
                    value = AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"];
                }
                // "0" means the user turned this prompt off. A missing key leaves value as "", so
                // the check still runs.
                if (value == "0")
                {
                    return true;
                }
                ZiJinInfo zijin = getZiJinInfoByStockInfo(stock);
                decimal crossMax = PaseDecimal(zijin.FCrossMax);
                if (crossMax == 0)
                {
                    return true;
                }
                if (orderType == "2" || orderType == "6")
                {
                    tradePrice = stock.LogicPrice;
                }
                decimal todayTotal = PaseDecimal(zijin.todayTotal);
                decimal mortgageMoney = PaseDecimal(zijin.FMortgageMoney);
                mortgageMoney += getGuaDanMortgageMoneyStockAll();
                // Mortgage money, including what pending orders contribute, counts only up to
                // MarginLimit. With 80000 of mortgage money and a limit of 50000, only 50000 is
                // added.
                todayTotal += Math.Min(mortgageMoney, PaseDecimal(zijin.MarginLimit));
                if (isShortSell)
                {
                    // For a short sell only the part of the order value above the sell rate is
                    // deducted. With 1000 shares at 10 and FSellRate 1.5, 1000 × 10 × 0.5 = 5000
                    // comes off todayTotal; a rate of 1 deducts nothing and a rate below 1 adds to
                    // it.
                    todayTotal -= tradeNum * tradePrice * (stock.FSellRate - 1);
                }
                else
                {
                    todayTotal -= tradeNum * tradePrice;
                }
                // The prompt appears only when the shortfall lies strictly inside the cross limit.
                // With crossMax 50000, a total of -20000 prompts; -60000, 0 or any positive total
                // returns true with no prompt.
                if (todayTotal < 0 && todayTotal > -crossMax)
                {
                    FormMsgWithCheckBox fmv = new FormMsgWithCheckBox();
                    if (fmv.ShowDialog() == DialogResult.OK)
                    {
                        // Unticking the checkbox stores "0", so later calls to either overload
                        // skip the prompt. Cancelling the dialog returns false and blocks the
                        // order.
                        if (fmv.IsPromptNext == false)
                        {
                            if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                            {
                                AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"] = "0";
                            }
                            else
                            {
                                AccountManager.StockHK.UserConfigDic.Add("Prompt_CrossMax", "0");
                            }
                        }
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        public static bool DoOrderZijinCrossMaxValidate(StockInfo stock, int tradeNum, decimal tradePrice, int modifyNumber, decimal modifyPrice, bool isShortSell)
        {
            try
            {
                if (stock == null)
                {
                    return false;
                }
                if (!IsStockHKGroup(stock))
                {
                    return true;
                }
                var value = "";
                if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                {
                    value = AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"];
                }
                if (value == "0")
                {
                    return true;
                }
                ZiJinInfo zijin = getZiJinInfoByStockInfo(stock);
                decimal crossMax = PaseDecimal(zijin.FCrossMax);
                if (crossMax == 0)
                {
                    return true;
                }
                decimal todayTotal = PaseDecimal(zijin.todayTotal);
                decimal mortgageMoney = PaseDecimal(zijin.FMortgageMoney);
                mortgageMoney += getGuaDanMortgageMoneyStockAll();
                todayTotal += Math.Min(mortgageMoney, PaseDecimal(zijin.MarginLimit));
                if (isShortSell)
                {
                    // A modification charges only the change in order value. Going from 1000 @ 10
                    // to 1500 @ 10 deducts 5000, while lowering size or price gives a negative
                    // difference that raises the total.
                    todayTotal -= (modifyNumber * modifyPrice - tradeNum * tradePrice) * (stock.FSellRate - 1);
                }
                else
                {
                    todayTotal -= modifyNumber * modifyPrice - tradeNum * tradePrice;
                }

                if (todayTotal < 0 && todayTotal > -crossMax)
                {
                    FormMsgWithCheckBox fmv = new FormMsgWithCheckBox();
                    if (fmv.ShowDialog() == DialogResult.OK)
                    {
                        if (fmv.IsPromptNext == false)
                        {
                            if (AccountManager.StockHK.UserConfigDic.ContainsKey("Prompt_CrossMax"))
                            {
                                AccountManager.StockHK.UserConfigDic["Prompt_CrossMax"] = "0";
                            }
                            else
                            {
                                AccountManager.StockHK.UserConfigDic.Add("Prompt_CrossMax", "0");
                            }
                        }
                        return true;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        /// <summary>
        /// 檢查市場是否支持平今
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns></returns>
        public static bool isSupportPingJin(string jiaoyisuo_code)
        {
            try
            {
                // The comparison is exact and case-sensitive. isSHINEExchange accepts the same
                // three codes, so both lists need to change together.
                if (jiaoyisuo_code == "SHFE"
                || jiaoyisuo_code == "INE"
                || jiaoyisuo_code == "NY-INE"
                )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 是否上期所
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns></returns>
        public static bool isSHINEExchange(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == "SHFE"
                || jiaoyisuo_code == "INE"
                || jiaoyisuo_code == "NY-INE"
                )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        public static void DecryptFile(string fileNm)
        {
            // Each line is processed on its own. Any failure throws before the write, leaving the
            // file as it was, because there is no catch here.
            var fileData = File.ReadAllLines(fileNm, Encoding.UTF8);
            for (int i = 0; i < fileData.Length; i++)
            {
                fileData[i] = DecryptDES(fileData[i]);
            }
            // The file is rewritten in place. Encoding.UTF8 writes a byte-order mark, and line
            // endings become Environment.NewLine.
            File.WriteAllLines(fileNm, fileData, Encoding.UTF8);
        }

        public static void EncryptFile(string fileNm)
        {
            // Same line-by-line handling as DecryptFile. An exception propagates and leaves the
            // file unchanged.
            var fileData = File.ReadAllLines(fileNm, Encoding.UTF8);
            for (int i = 0; i < fileData.Length; i++)
            {
                fileData[i] = EncryptDES(fileData[i]);
            }
            File.WriteAllLines(fileNm, fileData, Encoding.UTF8);
        }

        public static void ToolStripMenuItem_GridViewBorderStyleSet(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tscms = sender as ToolStripMenuItem;
                if (sender == null)
                {
                    return;
                }
                if (!(tscms.GetCurrentParent() is ContextMenuStrip))
                {
                    return;
                }
                // Only a grid that opened the context menu is toggled. Other sources return
                // without change.
                if (!((tscms.GetCurrentParent() as ContextMenuStrip).SourceControl is DataGridView))
                {
                    return;
                }
                DoubleBufferDataGridView dg = (((sender as ToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl) as DoubleBufferDataGridView;
                if (dg.IsShowGridLine)
                {
                    dg.GridColor = GlobalValues.MainBackColor;
                    dg.CellBorderStyle = DataGridViewCellBorderStyle.None;
                }
                else
                {
                    dg.GridColor = GlobalValues.DataGridGridColor;
                    dg.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                }
                // The flag is flipped after the styles are applied, so the next click reverses
                // this one.
                dg.IsShowGridLine = !dg.IsShowGridLine;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        public static void ToolStripMenuItem_GridViewBorderStyleSet2(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tscms = sender as ToolStripMenuItem;
                if (sender == null)
                {
                    return;
                }
                // The current menu text decides the direction. The text is swapped below so that
                // the next click does the opposite.
                bool flag = tscms.Text == getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");
                Color gridColor;
                DataGridViewCellBorderStyle style;
                if (flag)
                {
                    gridColor = GlobalValues.DataGridGridColor;
                    style = DataGridViewCellBorderStyle.Single;
                }
                else
                {
                    gridColor = GlobalValues.MainBackColor;
                    style = DataGridViewCellBorderStyle.None;
                }
                foreach (ZDGridBase dlg in GlobalValues.MarketGridViewList)
                {
                    dlg.GridColor = gridColor;
                    dlg.CellBorderStyle = style;
                    // IsShowGridLine is flipped rather than set from flag, so it stays consistent
                    // with the styles only while every grid starts in the same state.
                    dlg.IsShowGridLine = !dlg.IsShowGridLine;
                }
                if (flag)
                {
                    tscms.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Hide_1");
                }
                else
                {
                    tscms.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");
                }
                // Listeners receive true when grid lines are being shown.
                GlobalEvents.OnGridLineVisibleChanged?.Invoke(flag);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static void GridView_GridLineVisibleSet(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem tscms = sender as ToolStripMenuItem;
                if (sender == null)
                {
                    return;
                }
                // This handler only swaps the menu text and raises the event. Subscribers apply
                // the actual grid styles.
                bool flag = tscms.Text == getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");
                if (flag)
                {
                    tscms.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Hide_1");
                }
                else
                {
                    tscms.Text = getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Show_1");
                }
                GlobalEvents.OnGridLineVisibleChanged?.Invoke(flag);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        public static void ContextMenuStripOpening(ContextMenuStrip menu)
        {
            try
            {
                if (menu == null)
                {
                    return;
                }
                // The shared items are removed first so they are not duplicated, and re-adding
                // them keeps them at the end of whichever menu is opening.
                if (menu.Items.Contains(GlobalValues.ToolStripMenuItem_GridViewBorderStyleSet))
                {
                    menu.Items.Remove(GlobalValues.ToolStripMenuItem_GridViewBorderStyleSet);
                }
                menu.Items.Add(GlobalValues.ToolStripMenuItem_GridViewBorderStyleSet);
                if (menu.Items.Contains(GlobalValues.ToolStripMenuItem_SetAlarm))
                {
                    menu.Items.Remove(GlobalValues.ToolStripMenuItem_SetAlarm);
                }
                menu.Items.Add(GlobalValues.ToolStripMenuItem_SetAlarm);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static bool isCanMakeOrder()
        {
            var result = true;
            try
            {
                // A false flag blocks ordering with a message. An exception also returns false.
                if (GlobalValues.canTradeAgainFlag == false)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100691"));
                    result = false;
                }
            }
            catch (Exception ex)
            {
                result = false;
                logException(ex);
            }
            return result;
        }

        /// <summary>
        /// 取得交易時間
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static List<CommodityTradeTimeInfo> getTradeTimeList(StockInfo stock)
        {
            try
            {
                // Null is returned for a missing stock or code and on any error, so callers must
                // handle null.
                if (stock == null || String.IsNullOrEmpty(stock.code))
                {
                    return null;
                }
                MarketDataAnalysis marke = new MarketDataAnalysis();
                setTradeTime(marke, stock);
                // The schedule is resolved for the local current time.
                return marke.getSingleTradeTimeInfoBySW(DateTime.Now);
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        /// <summary>
        /// 取得交易時間以及夏令時，賦值
        /// </summary>
        /// <param name="marketDataAnalysis"></param>
        /// <param name="stockInfo"></param>
        private static void setTradeTime(MarketDataAnalysis marketDataAnalysis, StockInfo stockInfo)
        {
            try
            {
                // Futures look up daylight-saving data by exchange code and trading hours by
                // commodity. Inner futures first convert the commodity number using the exchange.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // 夏令時
                    marketDataAnalysis.setSingeDstInfo(getZdExchangeCodeByUpCode(stockInfo.jiaoyisuo)
                                                                                    , ""
                                                                                    , GlobalValues.lstDstInfo
                                                                                    );
                    // 交易時間
                    string commodityNm = stockInfo.commodityNo;
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        commodityNm = changeInnerCommondityNoFromUpToZd(commodityNm, stockInfo.jiaoyisuo);
                    }
                    marketDataAnalysis.setSingeTradeTime(commodityNm, GlobalValues.lstTradeTimeInfo);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    marketDataAnalysis.setSingeDstInfoStockHK(GlobalValues.lstDstInfoStockHK);
                    marketDataAnalysis.setSingeTradeTimeStockHK(GlobalValues.lstTradeTimeInfoStockHK);
                }
                else if(stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    marketDataAnalysis.setSingeDstInfoStockSGXQ(GlobalValues.lstDstInfoStockSGXQ);
                    marketDataAnalysis.setSingeTradeTimeStockSGXQ(GlobalValues.lstTradeTimeInfoStockSGXQ);
                }
                else if(stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                {
                    marketDataAnalysis.setSingeDstInfoStockKRX(GlobalValues.lstDstInfoStockKRX);
                    marketDataAnalysis.setSingeTradeTimeStockKRX(GlobalValues.lstTradeTimeInfoStockKRX);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    marketDataAnalysis.setSingeDstInfoStockAM(GlobalValues.lstDstInfoStockAM);
                    marketDataAnalysis.setSingeTradeTimeStockAM(GlobalValues.lstTradeTimeInfoStockAM);
                }
                else if (TradeConfigDataManager.StockInstance.Contains(stockInfo.jiaoyisuo))
                {
                    // That exchange's DST list is passed through the HK setter.
                    marketDataAnalysis.setSingeDstInfoStockHK(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].DstInfoList);
                    marketDataAnalysis.SetSingeTradeTimeStock(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].TradeTimeInfoList);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
