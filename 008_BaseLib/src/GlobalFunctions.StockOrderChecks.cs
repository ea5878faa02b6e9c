/*
 * Static order-gating helpers used before trading actions. The stock validators read positions and
 * resting orders from TradeDataManager. When an action must stop, they show a MessageBox and
 * return false, and any exception is logged and also returns false. Other helpers compare exchange
 * codes, check a global flag that allows trading again, and DES-transform text files line by line
 * in place. setTradeTime loads trading-session and daylight-saving tables into a
 * MarketDataAnalysis. It picks the source by market type and falls back to per-exchange stock
 * configuration.
 */
using AxAcroPDFLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static StockCNLib.StockInit;
namespace BaseLib
{
    /// <summary>
    /// 系統使用的輔助Function
    /// </summary>
    public partial class GlobalFunctions
    {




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
                // Only Hong Kong and US stocks are checked here; any other market type skips both
                // branches and returns true.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Only the Hong Kong message gets the trade-department phone number filled in;
                    // the US message at its branch is shown unformatted.
                    message = getTxtByKey("Msg_Content_100671");
                    message = string.Format(message, GlobalValues.TradeDeptPhone);
                    var holdList = TradeDataManager.StockHKEX.ChiCangDataList;
                    var guadanList = TradeDataManager.StockHKEX.GuaDanDataList;
                    // 有足够的卖出股票不能买入交易
                    var holdData = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                    // 有足夠的卖出挂单不能买入交易
                    var holdNum = guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber));

                    // A buy is blocked if a sell-direction holding for this code has nonzero
                    // volume, or if resting orders with addReduce "1" have a nonzero total
                    // remaining quantity. For example, holding volume "0" with resting orders of
                    // 200 and 0 remaining gives a sum of 200, so the trade is refused.
                    if ((holdData != null && PaseInt(holdData.FHoldVol) != 0) || holdNum != 0)
                    {
                        MessageBox.Show(message, getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // The US branch applies the same two conditions against the NASD position and
                    // order lists.
                    message = getTxtByKey("Msg_Content_100672");
                    var holdList = TradeDataManager.StockNASD.ChiCangDataList;
                    var guadanList = TradeDataManager.StockNASD.GuaDanDataList;
                    // 有足够的卖出股票不能买入交易
                    var holdData = holdList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Sell);
                    // 有足夠的卖出挂单不能买入交易
                    var holdNum = guadanList.Where(x => x.code == stock.code && x.addReduce == "1").Sum(x => PaseInt(x.restNumber));

                    // Same test as the Hong Kong branch: either a nonzero sell-side holding or a
                    // nonzero resting total stops the action.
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
                // A failure while reading the lists blocks the trade instead of letting it
                // through.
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
                // A null stock counts as part of the stock group, so callers without a selected
                // instrument get true.
                if (stock == null)
                {
                    return true;
                }
                // Membership is decided only by whether the stock's TradeType is in the
                // TradeType.Stock collection.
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
                // With no stock given, the check covers every Hong Kong resting order in the
                // account.
                if (stock == null)
                {
                    // Counts short-sell orders that still have a nonzero remaining quantity; fully
                    // filled or cancelled ones are ignored.
                    var guadanDataShort = TradeDataManager.StockHKEX.GuaDanDataList.Where(x => x.IsShortSellOrder && PaseInt(x.restNumber) != 0).Count();
                    if (guadanDataShort > 0)
                    {
                        // If ordinary (non-short) orders also remain, the user may still go ahead.
                        var guadanData = TradeDataManager.StockHKEX.GuaDanDataList.Where(x => !x.IsShortSellOrder && PaseInt(x.restNumber) != 0).Count();
                        if (guadanData > 0)
                        {
                            // The short-sell warning and a cancel confirmation are joined into one
                            // OK/Cancel dialog, and the result is true only when OK is pressed.
                            return MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone) + Environment.NewLine + getTxtByKey("Msg_Content_100665"), getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                        }
                        else
                        {
                            // When only short-sell orders remain, the warning is shown and the
                            // cancel is refused outright.
                            MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                            return false;
                        }
                    }
                }
                else
                {
                    // With a stock given, any remaining short-sell order on that code blocks the
                    // action, with no option to confirm.
                    var guadanDataShort = TradeDataManager.StockHKEX.GuaDanDataList.Where(x => x.code == stock.code && x.IsShortSellOrder && PaseInt(x.restNumber) != 0).Count();
                    if (guadanDataShort > 0)
                    {
                        MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                }

                // Reached when no remaining short-sell orders were found.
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
                // Case-sensitive exact match against three codes. A null or differently cased code
                // returns false, because string == does not throw on null.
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
                // Uses the same three codes as isSupportPingJin, so the two methods currently
                // return identical results.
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
            // Every line is transformed on its own, so line breaks survive. Nothing is written
            // until every line has succeeded, and exceptions are not caught here.
            var fileData = File.ReadAllLines(fileNm, Encoding.UTF8);
            for (int i = 0; i < fileData.Length; i++)
            {
                fileData[i] = DecryptDES(fileData[i]);
            }
            // Overwrites the original file in place with the transformed lines.
            File.WriteAllLines(fileNm, fileData, Encoding.UTF8);
        }

        public static void EncryptFile(string fileNm)
        {
            // Mirror of DecryptFile: each line is passed through EncryptDES, and the whole file is
            // rewritten only after the loop finishes.
            var fileData = File.ReadAllLines(fileNm, Encoding.UTF8);
            for (int i = 0; i < fileData.Length; i++)
            {
                fileData[i] = EncryptDES(fileData[i]);
            }
            File.WriteAllLines(fileNm, fileData, Encoding.UTF8);
        }



        public static bool isCanMakeOrder()
        {
            var result = true;
            try
            {
                // When trading has been disabled, the user is told and false is returned; an
                // exception also yields false.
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
        /// 取得交易時間以及夏令時，賦值
        /// </summary>
        /// <param name="marketDataAnalysis"></param>
        /// <param name="stockInfo"></param>
        private static void setTradeTime(MarketDataAnalysis marketDataAnalysis, StockInfo stockInfo)
        {
            try
            {
                // Both futures market types take their daylight-saving data from an exchange code
                // converted from the up-level code and their sessions from a per-commodity lookup.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // 夏令時
                    marketDataAnalysis.setSingeDstInfo(getZdExchangeCodeByUpCode(stockInfo.jiaoyisuo)
                                                                                    , ""
                                                                                    , GlobalValues.lstDstInfo
                                                                                    );
                    // 交易時間
                    string commodityNm = stockInfo.commodityNo;
                    // Inner futures commodity numbers must be converted to the other code form
                    // before the trade-time lookup; outer futures are used as they are.
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        commodityNm = changeInnerCommondityNoFromUpToZd(commodityNm, stockInfo.jiaoyisuo);
                    }
                    marketDataAnalysis.setSingeTradeTime(commodityNm, GlobalValues.lstTradeTimeInfo);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // Each stock market type loads its own global daylight-saving and session
                    // lists, not the per-commodity ones.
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
                    // Fallback for other stock exchanges, looked up by exchange code in the stock
                    // config. It reuses the Hong Kong daylight-saving setter.
                    marketDataAnalysis.setSingeDstInfoStockHK(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].DstInfoList);
                    marketDataAnalysis.SetSingeTradeTimeStock(TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].TradeTimeInfoList);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the analysis object may be left partly set. If no
                // branch matches, nothing is set at all.
                logException(ex);
            }
        }
    }
}
