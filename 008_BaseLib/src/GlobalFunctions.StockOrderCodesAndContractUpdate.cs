/*
 * Static helpers for the stock trading client. They work out the largest short-sell order from
 * account cash or a held sell position, turn order-type and trade-type codes into display text or
 * one-letter codes, and compute spendable cash for a Hong Kong stock account from its package and
 * user type. They also open a mail draft in Outlook, scroll a grid, and build K-line requests from
 * the selected stock. Adding or updating contracts reads and writes shared lists and dictionaries
 * in GlobalValues. Most methods log exceptions through logException and return a default (0, "" or
 * false) rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;
using System.Reflection;
using System.Diagnostics;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 公共函数类
    /// </summary>
    public partial class GlobalFunctions
    {


        /// <summary>
        /// 计算卖空商品的最大下单数量
        /// </summary>
        public static Int64 CalMaxOrderQuantityStockSellEmpty(StockInfo stock, string buySale, string price, string vol, string orderType)
        {
            // The result stays 0 on every early exit: null stock, FCanSell false, no fund info,
            // zero price, no base account, a balance at or below zero, or zero or negative margin
            // per share.
            Int64 nMyMaxOrderQuantity = 0;
            try
            {
                if (stock == null)
                {
                    return nMyMaxOrderQuantity;
                }

                if (!stock.FCanSell)
                {
                    return nMyMaxOrderQuantity;
                }
                // 资金类型不确定
                ZiJinInfo zj = getZiJinInfoByStockInfo(stock);
                if (zj == null)
                {
                    return nMyMaxOrderQuantity;
                }
                decimal nPrice = 0;
                decimal nVol = PaseLong(vol);
                // 买卖方向是买
                if (buySale == "1")
                {
                    // Order types other than "2" and "6" use the price the user typed. "2" and "6"
                    // use the stock's LogicPrice, so an empty or unparsable typed price matters
                    // only for the other types.
                    if (orderType != "2" && orderType != "6")
                    {                        
                        nPrice = PaseDecimal(price);
                    }
                    else
                    {
                        nPrice = stock.LogicPrice;
                    }
                    if (nPrice == 0)
                    {
                        return nMyMaxOrderQuantity;
                    }
                    // The price is converted to the base currency with the fund record's
                    // currencyRate, so it can be divided into the base account balance below.
                    decimal nMyVarietyPrice = transferMoneyToBase(nPrice.ToString(), zj.currencyRate);
                    
                    // Cash always comes from the HK stock fund entry whose accountNo equals
                    // baseAccountNo, whatever market the stock belongs to.
                    var accountInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    if (accountInfo == null)
                    {
                        return nMyMaxOrderQuantity;
                    }
                    decimal nMyBaseAccountBalance = PaseDecimal(accountInfo.cashable);
                    decimal nMyHoldVarietyPrice = 0;

                    // 余额小于等于0
                    if (nMyBaseAccountBalance <= 0)
                    {
                        return nMyMaxOrderQuantity;
                    }
                    // 卖空每股所需保证金 = 价格 *（保证金比例-1）
                    Decimal nMySellEmptyVolume = nMyVarietyPrice * (stock.FSellRate - 1);
                    // Margin per share is price × (FSellRate − 1). For example, price 10 and
                    // FSellRate 1.5 give 10 × 0.5 = 5. FSellRate at or below 1 makes this zero or
                    // negative and returns 0, which also keeps the division below from dividing by
                    // zero.
                    if (nMySellEmptyVolume <= 0)
                    {
                        return nMyMaxOrderQuantity;
                    }
                    // 卖空最大数量 = 余额 / 卖空需要的保证金
                    var  nMyMaySoldEmptyVolume = (Int64)((nMyBaseAccountBalance + nMyHoldVarietyPrice) / nMySellEmptyVolume);

                    // The quantity is (balance + nMyHoldVarietyPrice) / margin, cut to an integer.
                    // nMyHoldVarietyPrice is always 0 here, so for example balance 1003 and margin
                    // 5 give 200 (200.6 truncated). StockAM stocks take this count as it is, and
                    // other markets round it down to whole lots.
                    if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        nMyMaxOrderQuantity = nMyMaySoldEmptyVolume;
                    }
                    else
                    {
                        if (PaseInt(stock.FLotSize) != 0)
                        {
                            // This rounds down to a multiple of the lot size: 200 shares with a
                            // lot size of 30 give 200 − 200 % 30 = 180. A lot size of 0 skips this
                            // branch, which avoids a modulo by zero.
                            nMyMaxOrderQuantity = nMyMaySoldEmptyVolume - nMyMaySoldEmptyVolume % PaseInt(stock.FLotSize);
                        }
                        else
                        {
                            nMyMaxOrderQuantity = nMyMaySoldEmptyVolume;
                        }
                    }

                } else { // 买卖方向是卖
                    // Only a held position with Direction Sell counts, and its FCanTradeVol
                    // becomes the maximum. No position, or a buy-side one, leaves 0.
                    HoldInfoDispStockHK holdInfo = getHoldInfoStock(stock);
                    if (holdInfo != null && holdInfo.Direction == BuySellDirection.Sell)
                    {
                        nMyMaxOrderQuantity = PaseLong(holdInfo.FCanTradeVol);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception is logged, and whatever was assigned before it is returned, which
                // here is still 0 in every path that can throw.
                GlobalFunctions.logException(ex);
            }

            return nMyMaxOrderQuantity;
        }


        /// <summary>
        /// 取订单类型码表
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getOrderTypeByCdStockSGXQ(string code)
        {
            /*
            1-限价、 2-市价、 3-止损限价、 4-止损市价
            C、错误         
             */
            switch (code)
            {
                // Only code "1" has text, looked up under the StockAM order-type key built from
                // the prefix plus the code. Every other code, including null, gives an empty
                // string.
                case "1":
                    return getTxtByKey("Common_comboBox_OrderType_StockAM_" + code);
                default:
                    return ""; ;
            }
        }

        /// <summary>
        /// 取订单类型码表
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getOrderTypeByCdStockKRX(string code)
        {
            // This is the same mapping as the SGXQ variant: only "1" is translated, using the
            // StockAM text key, and anything else is empty.
            switch (code)
            {
                case "1":
                    return getTxtByKey("Common_comboBox_OrderType_StockAM_" + code);
                default:
                    return ""; ;
            }
        }

        /// <summary>
        /// 取得港股账户可用资金
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static decimal getCashableStockHK(ZiJinInfo info, decimal MortgageMoney)
        {
            // Spendable cash depends on PackageTypeStockHK ("1" or "2") and on whether
            // userTypeStockHK is "M". Any other package type falls through and returns 0.
            decimal nMyAvailable = 0;
            decimal nMyMessage = 0;
            try
            {
                // 普通套餐
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    // 现金账户|融资账户

                    // 现金账户
                    if (GlobalValues.userTypeStockHK != "M")
                    {
                        // Package 1 for a non-"M" user is todayTotal + tradeLimit.
                        nMyAvailable = PaseDecimal(info.todayTotal);
                        nMyMessage = PaseDecimal(info.tradeLimit);
                        nMyAvailable += nMyMessage;
                    }
                    // 融资账户
                    else
                    {
                        nMyAvailable = PaseDecimal(info.todayTotal) + PaseDecimal(info.tradeLimit);

                        decimal nMyMarginLimit = PaseDecimal(info.MarginLimit);
                        // An "M" user adds the smaller of MarginLimit and MortgageMoney. For
                        // example, todayTotal 1000, tradeLimit 0, MarginLimit 500 and
                        // MortgageMoney 300 give 1300, while MortgageMoney 800 gives 1500. Equal
                        // values take the else branch with the same result.
                        if (nMyMarginLimit > MortgageMoney)
                        {
                            nMyAvailable += MortgageMoney;
                        }
                        else
                        {
                            nMyAvailable += nMyMarginLimit;
                        }
                    }

                    // 特别套餐
                }
                else if (GlobalValues.PackageTypeStockHK == "2")
                {
                    // 现金账户|融资账户

                    // 现金账户
                    if (GlobalValues.userTypeStockHK != "M")
                    {
                        // Package 2 for a non-"M" user uses the same sum as package 1.
                        nMyAvailable = PaseDecimal(info.todayTotal) + PaseDecimal(info.tradeLimit);
                    }
                    // 融资账户
                    else
                    {
                        // Package 2 for an "M" user takes credit in place of tradeLimit, then adds
                        // min(MarginLimit, MortgageMoney) as in package 1.
                        nMyAvailable = PaseDecimal(info.todayTotal) + PaseDecimal(info.credit);
                        nMyMessage = PaseDecimal(info.MarginLimit);
                        if (nMyMessage > MortgageMoney)
                        {
                            nMyAvailable += MortgageMoney;
                        }
                        else
                        {
                            nMyAvailable += nMyMessage;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A null info throws on its first field read, so this logs and returns 0.
                logException(ex);
            }
            return nMyAvailable;
        }




        /// <summary>
        /// Starts Outlook through COM interop and builds a mail item with recipient, subject and
        /// body. Display only shows the draft for the user to send. The method returns true once
        /// the draft is shown and false if any interop call throws.
        /// </summary>
        public static bool sendMail(string sendToMailAddress, string mailTitle, string mailContent)
        {
            try
            {
                Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook._MailItem mailItem = (Microsoft.Office.Interop.Outlook._MailItem)app.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                mailItem.To = sendToMailAddress;
                mailItem.Subject = mailTitle;
                mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatRichText;
                mailItem.Body = mailContent;
                mailItem.Display(Type.Missing);
                app = null;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
            return true;
        }









        /// <summary>
        /// 使DataGridView首行显示在最上方
        /// </summary>
        public static void displayDataGridFirstRow(DoubleBufferDataGridView view, int rowIndex = 0)
        {
            try
            {
                // A null grid or a negative index does nothing.
                if (view == null || rowIndex < 0)
                {
                    return;
                }
                // 显示的行数
                int displayRowCount = view.DisplayedRowCount(false);

                // The grid scrolls only when at least one row is visible, the index is within
                // Rows.Count, and that row is not already at the top. This skips assignments that
                // would change nothing.
                if (displayRowCount > 0 && view.Rows.Count > rowIndex && view.FirstDisplayedScrollingRowIndex != rowIndex)
                {
                    view.FirstDisplayedScrollingRowIndex = rowIndex;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// The marketType argument sets klineType, while the MarketType field is copied from the
        /// selected stock. With no stock selected, only klineType is filled.
        /// </summary>
        public static KLineInfo createKlineInfo(string marketType)
        {
            KLineInfo klineInfo = new KLineInfo();
            if (GlobalValues.currSelectedStockInfo != null)
            {
                klineInfo.MarketType = GlobalValues.currSelectedStockInfo.MarketType;
                klineInfo.exChangeNo = GlobalValues.currSelectedStockInfo.jiaoyisuo;
                klineInfo.commodityNo = GlobalValues.currSelectedStockInfo.commodityNo;
                // The contract part is the stock code with every occurrence of commodityNo
                // removed. For example, code "CL2412" with commodityNo "CL" gives "2412".
                klineInfo.contactNo = GlobalValues.currSelectedStockInfo.code.Replace(klineInfo.commodityNo, "");
            }
            klineInfo.klineType = marketType;
            return klineInfo;
        }

        /// <summary>
        /// Maps a trade-type name to a one-letter code. Names that isNull accepts return "", and
        /// unmatched names fall back to "C", the same code as the market type.
        /// </summary>
        public static string getTradeTypeCodeByName(string name)
        {
            try
            {
                if(isNull(name)){
                    return "";
                }
                if (name == GlobalConstants.TRADE_TRADETYPE_MARKET)
                {
                    return "C";
                }
                else if (name == GlobalConstants.TRADE_TRADETYPE_FORCE)
                {
                    return "R";
                }
                else if (name == GlobalConstants.TRADE_TRADETYPE_DEALER)
                {
                    return "D";
                }
                else if (name == GlobalConstants.TRADE_TRADETYPE_YINGSUN)
                {
                    return "Y";
                }
                return "C";
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 更新或添加商品资料
        /// </summary>
        /// <param name="tmp"></param>
        public static void AddOrUpdateContractStockHK(ContractStockHK tmp)
        {
            try
            {
                // A new commodity number is added to every cache. A known one is updated in place
                // on the cached object, so references already held in the lists see the new
                // values.
                if (!GlobalValues.ContractDataDicStockHK.ContainsKey(tmp.FCommodityNo))
                {
                    // The decimal places are set only on first add: HK exchange contracts get 3
                    // and StockAM contracts get 4. Contracts from other exchanges keep the
                    // incoming FDotNum.
                    if (isStockHKContract(tmp.FExchangeNo))
                    {
                        // 使用系统设置的商品小数位
                        tmp.FDotNum = 3;
                    }
                    else if (isStockAMContract(tmp.FExchangeNo))
                    {
                        // 使用系统设置的商品小数位
                        tmp.FDotNum = 4;
                    }
                    // 加入商品缓存集合
                    GlobalValues.ContractListStockHK.Add(tmp);
                    // 加入商品缓存字典
                    GlobalValues.ContractDataDicStockHK.TryAdd(tmp.FCommodityNo, tmp);

                    #region 商品搜索
                    // Search entries are built only when CanUseStockHKAMFlag is set. Each entry is
                    // "commodity no：name" and is keyed by its pinyin string from
                    // ChinesePY.GetPYString. TryAdd keeps the first entry if two entries share a
                    // pinyin key, while glstKeyWords still gets both.
                    if (GlobalValues.CanUseStockHKAMFlag)
                    {
                        string contractName = getContractNameByContractStockHK(tmp);
                        string searchInfo = tmp.FCommodityNo + "：" + contractName;
                        // 加入关键字列表和字典
                        GlobalValues.glstKeyWords.Add(searchInfo);
                        GlobalValues.glstKeyWordsDic.TryAdd(ChinesePY.GetPYString(searchInfo), searchInfo);
                        // 做加入商品序号
                        int code = PaseInt(tmp.FCommodityNo.Replace(".HK", ""));
                        if (code > 0)
                        {
                            GlobalValues.stockHKCodeIndexDic.TryAdd(searchInfo, code);
                            GlobalValues.stockHKCodeListDic.TryAdd(tmp.FCommodityNo, code);
                        }
                    }
                    #endregion

                    // 加入股票商品缓存
                    if (!GlobalValues.CommondityDataDicStock.ContainsKey(tmp.FCommodityNo))
                    {
                        GlobalValues.CommondityListStock.Add(tmp);
                        GlobalValues.CommondityDataDicStock.TryAdd(tmp.FCommodityNo, tmp);
                    }
                }
                else
                {
                    // The indexer cannot miss here because ContainsKey was checked above.
                    ContractStockHK info = GlobalValues.ContractDataDicStockHK[tmp.FCommodityNo];
                    // 更新商品记录
                    updateContractInfoStockHK(info, tmp);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

       
        /// <summary>
        /// 更新商品资料内容
        /// </summary>
        /// <param name="oldContract"></param>
        /// <param name="newContract"></param>
        public static void updateContractInfoFutures(UseContract oldContract, UseContract newContract)
        {
            // Every listed field is copied from newContract onto oldContract in place, so anyone
            // holding oldContract sees the new values. A null newContract throws on the first read
            // and is logged, leaving oldContract unchanged.
            try
            {
                oldContract.code = newContract.code;//用户自定义商品代码
                oldContract.CommodityFCurrencyNo = newContract.CommodityFCurrencyNo;
                oldContract.CommodityFName = newContract.CommodityFName;
                oldContract.ContractFName = newContract.ContractFName;
                oldContract.CurrencyFName = newContract.CurrencyFName;
                oldContract.FCommodityNo = newContract.FCommodityNo;
                oldContract.FCommodityType = newContract.FCommodityType;//商品类型
                oldContract.FContractNo = newContract.FContractNo;//合约代码
                oldContract.FCriticalMinChangedPrice = newContract.FCriticalMinChangedPrice;//临界变化价格
                oldContract.FCriticalPrice = newContract.FCriticalPrice;//临界价格
                oldContract.FDotNum = newContract.FDotNum;
                oldContract.FDotNum_Carry = newContract.FDotNum_Carry;//报价使用小数位
                oldContract.FExchangeNo = newContract.FExchangeNo;//交易所
                oldContract.FFeeMoney = newContract.FFeeMoney;
                oldContract.FFeePercent = newContract.FFeePercent;//费率
                oldContract.FFirstNoticeDay = newContract.FFirstNoticeDay;
                oldContract.FFreezenMoney = newContract.FFreezenMoney;
                oldContract.FFreezenPercent = newContract.FFreezenPercent;
                oldContract.FLastTradeDay = newContract.FLastTradeDay;//最后交易日
                oldContract.FLastUpdateDay = newContract.FLastUpdateDay;//最后更新时间
                oldContract.FLowerTick = newContract.FLowerTick;//临界价格下最小变动价位
                oldContract.FName = newContract.FName;//商品代码（自定）
                oldContract.FPrice = newContract.FPrice;// (string)//固定价格
                oldContract.FPriceStrike = newContract.FPriceStrike;
                oldContract.FProductDot = newContract.FProductDot;//产品小数位
                oldContract.FProductDotStrike = newContract.FProductDotStrike;
                oldContract.FTradeMonth = newContract.FTradeMonth;//交易月份
                oldContract.FUpperTick = newContract.FUpperTick;
                oldContract.FUpperTick_Carry = newContract.FUpperTick_Carry;
                oldContract.FUpperTickStrike = newContract.FUpperTickStrike;
                oldContract.FExchange2 = newContract.FExchange2;
                oldContract.FOptionCommodityNo = newContract.FOptionCommodityNo;
                oldContract.FOptionContractNo = newContract.FOptionContractNo;
                oldContract.FOptionMonth = newContract.FOptionMonth;
                oldContract.FOptionStrikePrice = newContract.FOptionStrikePrice;
                oldContract.FOptionType = newContract.FOptionType;
                oldContract.FOptionStyle = newContract.FOptionStyle;
                oldContract.FisSFuture = newContract.FisSFuture;
                oldContract.FCommdityOrder = newContract.FCommdityOrder;//排序
                oldContract.FContractOrder = newContract.FContractOrder;//排序
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
