using BaseLib.Bean;
using BaseLib.TelnoRio.Common;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;

///<summary>
/// ソフト共通関数群（静的メソッドだけ）
///</summary>
///2013.10.07
namespace BaseLib
{
    public partial class GlobalFunctions
    {
        // 直接注文方式
        public static bool fillDirect(ZDAutoMatchTextEdit direct)
        {
            string oldDirect = direct.Text;
            try
            {
                // Double-click fill: 1 puts sell in the field and 2 puts buy. Any other value only
                // fills an empty field with buy.
                if (GlobalValues.currMouseDoubleClickFlag)
                {
                    if (GlobalValues.currMouseClickBuySale == 1)
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else if (GlobalValues.currMouseClickBuySale == 2)
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (direct.Text.Equals(""))
                    {
                        // The empty-field default sets a fixed red, not the configured
                        // buyForeColor.
                        direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        direct.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else if (direct.Text.Equals(""))
                {
                    direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    direct.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // Returns true when the text did not change and false when it did. direct must not be
            // null, because its text is read before the try block.
            if (direct.Text == oldDirect) return true;
            return false;
        }
        public static bool fillDirect(ZDTextEdit direct)
        {
            string oldDirect = direct.Text;
            try
            {
                if (GlobalValues.currMouseDoubleClickFlag)
                {
                    if (GlobalValues.currMouseClickBuySale == 1)
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else if (GlobalValues.currMouseClickBuySale == 2)
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (direct.Text.Equals(""))
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        direct.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else if (direct.Text.Equals(""))
                {
                    direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    direct.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            if (direct.Text == oldDirect) return true;
            return false;
        }
        /// <summary>
        /// Same fill rules as the other overloads, but nothing is returned.
        /// </summary>
        public static void fillDirect(ZDTextBoxTouMing direct)
        {
            try
            {
                if (GlobalValues.currMouseDoubleClickFlag)
                {
                    if (GlobalValues.currMouseClickBuySale == 1)
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else if (GlobalValues.currMouseClickBuySale == 2)
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (direct.Text.Equals(""))
                    {
                        direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        direct.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else if (direct.Text.Equals(""))
                {
                    direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    direct.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #region < 根据股票买卖信息，取得资金信息类  >
        /// <summary>
        /// 根据股票买卖信息，取得资金信息类
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        public static Bean.ZiJinInfo getZiJinInfoByGuaDanInfo(Bean.GuaDanInfo weituo)
        {
            try
            {
                // Lookup order is the stock quote table, then futures by code and exchange, then
                // spot gold. A code found in an earlier table wins even if a later one also has
                // it. A null weituo throws inside the try and ends as a logged null.
                StockInfo stock = null;
                stock = getStockInfoStockHK(weituo.code);
                if (stock == null) stock = getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                if (stock == null) stock = getStockInfoSpotGold(weituo.code);
                return getZiJinInfoByStockInfo(stock);
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        #endregion
        #region < 根据股票买卖信息，取得资金信息类  >
        /// <summary>
        /// 根据股票买卖信息，取得资金信息类
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        public static Bean.ZiJinInfo getZiJinInfoByWeiTuoInfo(Bean.WeiTuoInfo weituo)
        {
            try
            {
                // Unlike the GuaDanInfo overload, a null order is turned away before any lookup.
                if (weituo == null) return null;
                StockInfo stock = null;
                stock = getStockInfoStockHK(weituo.code);
                if (stock == null) stock = getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                if (stock == null) stock = getStockInfoSpotGold(weituo.code);
                return getZiJinInfoByStockInfo(stock);
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        #endregion
        #region < 用文华合约取得资金信息 >
        /// <summary>
        /// 用文华合约取得资金信息
        /// </summary>
        /// <param name="contract"></param>
        /// <returns></returns>
        public static Bean.ZiJinInfo getZiJinInfoFuturesByUseContract(CommonClassLib.UseContract contract)
        {
            try
            {
                if (contract == null) return null;
                Bean.ZiJinInfo zijin = null;
                // Only the exact, case-sensitive exchange "NY-INE" selects the INE account list.
                // Every other exchange uses the general futures list.
                if (isInnerContractNengYuan(contract.FExchangeNo))
                {
                    // The first account in the contract's commodity currency wins, skipping the
                    // base account of that list. Null means there is no such account.
                    zijin = GlobalValues.ZiJinDataINEList.FirstOrDefault(
                                                k => k.currencyNo == contract.CommodityFCurrencyNo
                                                && k.accountNo != GlobalConstants.baseAccountNoINE);
                }
                else
                {
                    zijin = GlobalValues.ZiJinDataList.FirstOrDefault(
                                                k => k.currencyNo == contract.CommodityFCurrencyNo
                                                && k.accountNo != GlobalConstants.baseAccountNo);
                }
                return zijin;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        #endregion
        #region < 根据股票买卖信息，取得资金信息类  >
        /// <summary>
        /// 根据股票买卖信息，取得资金信息类
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static Bean.ZiJinInfo getZiJinInfoByStockInfo(StockInfo stock)
        {
            try
            {
                if (stock == null) return null;
                // The TradeType tests come before the MarketType tests and the first match wins.
                // Reordering them can move a contract to a different account list.
                if (stock.TradeType == TradeType.FuturesCNOut)
                {
                    return GlobalValues.ZiJinDataINEList.FirstOrDefault(p => (p.currencyNo == stock.currencyNo)
                                                                          && p.accountNo != GlobalConstants.baseAccountNoINE);
                }
                else if (stock.TradeType == TradeType.Futures)
                {
                    return GlobalValues.ZiJinDataList.FirstOrDefault(p => (p.currencyNo == stock.currencyNo)
                                                                          && p.accountNo != GlobalConstants.baseAccountNo);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner && GlobalValues.InnerTradeFlag)
                {
                    return GlobalValues.ZiJinDataListFuturesCN.FirstOrDefault(p => (p.currencyNo == stock.currencyNo)
                                                                                  && p.accountNo != GlobalConstants.baseAccountNo);
                }
                else if (ZDExtensionMethods.Contains(TradeType.Stock, stock.TradeType))
                {
                    return GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => (p.currencyNo == stock.currencyNo)
                                                                                  && p.accountNo != GlobalConstants.baseAccountNo);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    return GlobalValues.ZiJinDataListStockCN.FirstOrDefault(p => (p.currencyNo == stock.currencyNo));
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    return GlobalValues.ZiJinDataListSpot.FirstOrDefault(p => (p.currencyNo == stock.currencyNo));
                }
                // Null means no account list applies to this contract, or no account in that list
                // has its currency.
                return null;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }
        #endregion
        /// <summary>
        /// 通过合约接口对象获得交易账户的类型
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static string getTradeTypeByStockInfo(StockInfo stock)
        {
            try
            {
                // The result is the TradeServerType number as a string. An empty string means no
                // trade server matches.
                if (stock == null) return "";
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    return ((int)TradeServerType.OutFutures).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    return ((int)TradeServerType.StockHK).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    return ((int)TradeServerType.StockCN).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    return ((int)TradeServerType.StockAM).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    return ((int)TradeServerType.SpotGold).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    return ((int)TradeServerType.InnerFutures).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    return ((int)TradeServerType.StockKR).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    return ((int)TradeServerType.StockSG).ToString();
                }
                else if (stock.MarketType == ZDExtensionMethods.GetTradeTypeConfig(TradeType.StockASX).Text)//澳股
                {
                    return ((int)TradeServerType.StockASX).ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 根据界面下拉菜单状态，转换成MarketType
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetMarketTypeByType(BaseLib.DraraVio.ZDEnumCls.DefaultOrderType type)
        {
            try
            {
                switch (type)
                {
                    case ZDEnum.ZDEnumCls.DefaultOrderType.FUTURE:
                        return GlobalConstants.MarketType_FuturesOut;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_HK:
                        return GlobalConstants.MarketType_StockHK;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_CN:
                        return GlobalConstants.MarketType_StockCN;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_AM:
                        return GlobalConstants.MarketType_StockAM;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.FUTURE_CN:
                        return GlobalConstants.MarketType_FuturesInner;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.SPOTGOLD:
                        return GlobalConstants.MarketType_Spot;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_KR:
                        return GlobalConstants.MarketType_KRX;
                    // INE maps to a contract-type constant rather than a MarketType_ constant.
                    case ZDEnum.ZDEnumCls.DefaultOrderType.FUTURE_INE:
                        return GlobalConstants.TRADE_HEYUE_TYPE_INE;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_SGQ:
                        return GlobalConstants.MarketType_SGQ;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_ASX:
                        // Must stay equal to the text compared in getTradeTypeByStockInfo, or ASX
                        // orders lose their trade server.
                        return ZDExtensionMethods.GetTradeTypeConfig(TradeType.StockASX).Text;//澳股 
                    // An unknown type gives an empty market type.
                    default:
                        return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 下单界面股票数量设置
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <param name="oldValue">原始的数值</param>
        /// <param name="isFiveTenFill">5.10功能需要更改手数</param>
        /// <param name="isContractChanged">如果合约变了需要改变手数，否则手数不变化</param>
        /// <returns></returns>
        public static string getDefaultOrderNumber(StockInfo stock, string buySale, string oldValue, bool isFiveTenFill = false, bool isContractChanged = false)
        {
            try
            {
                // No contract yet: one unit is the fallback.
                if (stock == null) return "1";
                // Without a trade type the quantity cannot be decided, so the caller's value
                // stays.
                if (string.IsNullOrEmpty(stock.TradeType.GetValue())) return oldValue;
                bool okFlag = false;

                // The five/ten fill path only honours the price-change auto-fill flag, and an
                // empty oldValue does not force auto-fill there. The normal path also auto-fills
                // when oldValue is empty, so a blank field always gets a default.
                if (isFiveTenFill)
                {
                    if (getIniValueFromDic("common", "common_pricechange_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                        okFlag = true;
                }
                else
                {
                    if (getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1" || string.IsNullOrEmpty(oldValue))
                        okFlag = true;
                }

                if (okFlag)
                {
                    // Auto-fill on: the quantity comes from the configured default for this
                    // contract and direction. buySale must parse to a BuySellDirection value; a
                    // parse failure is caught and oldValue is returned.
                    return BaseLib.Bean.DefaultOrderQualityInfo.GetDefaultOrderQuality(stock, (BuySellDirection)buySale.Int());
                }
                else
                {
                    // Auto-fill off: oldValue is still not kept. Stock trade types get the
                    // contract's lot size and everything else gets "1".
                    if (ZDExtensionMethods.Contains(TradeType.Stock, stock.TradeType))
                    {
                        return stock.FLotSize;
                    }
                    else
                    {
                        return "1";
                    } 
                }
            }
            catch (Exception ex)
            {

                logException(ex);
                return oldValue;
            }
        }
        #region < 判断当前合约是否能源INE >
        /// <summary>
        /// 判断当前合约是否能源INE
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns>true：是　false：不是</returns>
        public static bool isInnerContractNengYuan(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                // Only the exact, case-sensitive exchange "NY-INE" counts. The plain "INE" code
                // checked in isInnerFuturesContract(string) does not.
                if (jiaoyisuo_code == "NY-INE") return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region < 根据双方约定方法将持仓类型信息转换 >
        /// <summary>
        /// 根据双方约定方法将持仓类型信息转换
        /// </summary>
        /// <param name="code">0昨仓1今仓</param>
        public static string getHoldTypeByCodeFutures(string code)
        {
            // Foreign futures code "0" means yesterday's position and "1" today's. Any other code
            // gives "".
            if (nvl(code).Equals("0"))
                return GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY;
            if (nvl(code).Equals("1"))
                return GlobalConstants.TRADE_CHICANG_TYPE_TODAY;

            return "";
        }
        public static string getHoldTypeByCodeInner(string code)
        {
            // Inner futures use "2" for yesterday's position, not "0" as the foreign futures do;
            // "1" is today for both. Any other code gives "".
            if (nvl(code).Equals("2"))
                return GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY;
            if (nvl(code).Equals("1"))
                return GlobalConstants.TRADE_CHICANG_TYPE_TODAY;

            return "";
        }
        public static string getHoldDirectoryByCodeInner(string code)
        {
            // "1" means no direction, "2" buy and "3" sell. Any other code gives "".
            if (nvl(code).Equals("1"))
                return GlobalConstants.HOLD_DIRECTORY_NO;
            if (nvl(code).Equals("2"))
                return GlobalConstants.HOLD_DIRECTORY_BUY;
            if (nvl(code).Equals("3"))
                return GlobalConstants.HOLD_DIRECTORY_SALE;

            return "";
        }
        #endregion
        #region < 根据不同服务商约定的内容转换成名称 >
        /// <summary>
        /// 根据不同服务商约定的内容转换成名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getYingSunSetStatusNameByCode(string code)
        {
            try
            {
                // Status names come from both the order-status and the condition-order constant
                // sets. Codes outside "0" to "9" give "".
                if (string.IsNullOrEmpty(code)) return "";
                if (code == "0")//0.预请求 
                    return GlobalConstants.TRADE_STATUS_YIQINGQIU;
                else if (code == "1")//1.尚未执行
                    return GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                else if (code == "2")//2.已执行
                    return GlobalConstants.CONDITION_ORDER_STATUS_YICHUFA;
                else if (code == "3")//3.已撤消 
                    return GlobalConstants.CONDITION_ORDER_STATUS_YICHEXIAO;
                else if (code == "4")// 4.部份成交
                    return GlobalConstants.TRADE_STATUS_BUFEN;
                else if (code == "5")//5.全部成交
                    return GlobalConstants.TRADE_STATUS_WANQUAN;
                else if (code == "6")//6.已请求撤消
                    return GlobalConstants.CONDITION_ORDER_STATUS_YIQINGCHU;
                else if (code == "7")//7.已失效
                    return GlobalConstants.CONDITION_ORDER_STATUS_YISHIXIAO;
                else if (code == "8")//8.自动平仓成功
                    return GlobalConstants.TRADE_STATUS_CLOSINGORDERSUCCESS;
                else if (code == "9")// 9.自动平仓失败
                    return GlobalConstants.TRADE_STATUS_CLOSINGORDERFAIL;
                else
                    return "";
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 根据名字取得开平code
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string getAddReduceByName(string name)
        {
            // Must stay the exact inverse of getAddReduceByCode. The codes are "0" auto, "1" open,
            // "2" close and "3" close today. Names not listed give "".
            if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_AUTO))
                return "0";
            if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                return "1";
            if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_PINGCANG))
                return "2";
            if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_PINGJIN))
                return "3";
            return "";
        }
        /// <summary>
        /// 根据开平code取得名字
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getAddReduceByCode(string code)
        {
            // Inverse of getAddReduceByName. Codes not listed give "".
            if (nvl(code) == "0")
                return GlobalConstants.TRADE_KAIPING_AUTO;
            if (nvl(code) == "1")
                return GlobalConstants.TRADE_KAIPING_KAICANG;
            if (nvl(code) == "2")
                return GlobalConstants.TRADE_KAIPING_PINGCANG;
            if (nvl(code) == "3")
                return GlobalConstants.TRADE_KAIPING_PINGJIN;
            return "";
        }
        #endregion
        #region < 用合约接口对象判断是否是内盘期货 >
        /// <summary>
        /// 用合约接口对象判断是否是内盘期货
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool isInnerFuturesContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                // Classified by MarketType alone; the exchange code is not consulted.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        public static bool isOutFuturesContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool isStockHKContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_StockHK) return true;
                return false;
            }
            catch (Exception)
            {
                return false; ;
            }
        }

        public static bool isStockAMContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_StockAM) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool isStockCNContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_StockCN) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool isSpotContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_Spot) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool isStrategytContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_Strategy) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #region < 用证券代码判断是否是内盘期货 >
        /// <summary>
        /// 用证券代码判断是否是内盘期货
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns>true：是　false：不是</returns>
        public static bool isInnerFuturesContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                // Only these five exact exchange codes count as inner futures. "NY-INE" does not.
                if (jiaoyisuo_code == "DCE") return true;
                if (jiaoyisuo_code == "CZCE") return true;
                if (jiaoyisuo_code == "SHFE") return true;
                if (jiaoyisuo_code == "CFFEX") return true;
                if (jiaoyisuo_code == "INE") return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// 根据证券对象判断是外盘美股
        /// </summary>
        /// <param name="jiaoyisuo"></param>
        /// <returns></returns>
        public static bool isStockAMContract(BaseLib.Bean.JiaoYiSuoInfo jiaoyisuo)
        {
            try
            {
                if (jiaoyisuo == null) return false;
                // Exact match on the settlement type "US".
                if (jiaoyisuo.FSettleType == "US") return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 根据证券对象判断是外盘港股
        /// </summary>
        /// <param name="jiaoyisuo"></param>
        /// <returns></returns>
        public static bool isStockHKContract(BaseLib.Bean.JiaoYiSuoInfo jiaoyisuo)
        {
            try
            {
                if (jiaoyisuo == null) return false;
                // Exact match on the settlement type "HK".
                if (jiaoyisuo.FSettleType == "HK") return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 判断是否是内盘股票
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool isInnerStockContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_StockCN) return true;
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        /// <summary>
        /// 判断是否是内盘股票
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns></returns>
        public static bool isInnerStockContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                // Only the exchange codes "SH" and "SZ" count as mainland stock.
                if (jiaoyisuo_code == "SH") return true;
                if (jiaoyisuo_code == "SZ") return true;

                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        public static bool isStockAMContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;


                // US is decided by the exchange's settlement type "US". An exchange missing from
                // ExchangeStockList is not US.
                JiaoYiSuoInfo jiaoyisuo = GlobalValues.ExchangeStockList.FirstOrDefault(p => p.code == jiaoyisuo_code);
                if (jiaoyisuo != null)
                {
                    return isStockAMContract(jiaoyisuo);
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        #region < 用交易所代码判断是否是韩国股票 >
        /// <summary>
        /// 用交易所代码判断是否是韩国股票
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns>true：是　false：不是</returns>
        public static bool isStockKRXContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                // Exact, case-sensitive code match.
                if (jiaoyisuo_code == "KRX") return true;
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        #endregion
        #region < 用交易所代码判断是否是新加坡股票 >
        /// <summary>
        /// 用交易所代码判断是否是新加坡股票
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns>true：是　false：不是</returns>
        public static bool isStockSGQContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                // The Singapore exchange code is "SGXQ", not "SGX".
                if (jiaoyisuo_code == "SGXQ") return true;
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        #endregion
        #region < 用证券代码判断是否是现货黄金 >
        /// <summary>
        /// 用证券代码判断是否是现货黄金
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns>true：是　false：不是</returns>
        public static bool isSpotGoldContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                // Spot gold is recognised only by the exchange code "SGE".
                if (jiaoyisuo_code == "SGE") return true;
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 从k线对象获得StockInfo
        /// </summary>
        /// <param name="klineInfo"></param>
        /// <returns></returns>
        public static StockInfo getStockInfoByKLineInfo(KLineInfo klineInfo)
        {
            try
            {
                if (klineInfo == null) return null;
                if (klineInfo.MarketType == GlobalConstants.MarketType_FuturesOut || klineInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // The lookup key is commodityNo followed by contactNo, e.g. "CL" and "2406"
                    // give "CL2406".
                    return GlobalFunctions.getStockInfoFuturesByCodeAndExchange(klineInfo.commodityNo + klineInfo.contactNo, klineInfo.exChangeNo);
                }
                else
                {
                    // Every market other than the two futures markets is looked up in the stock
                    // quote table.
                    return GlobalFunctions.getStockInfoStockHK(klineInfo.commodityNo + klineInfo.contactNo);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 取得历史K线数据类型
        /// </summary>
        /// <returns></returns>
        public static string getRequestHistoryMarketDataMsgType(StockInfo stock)
        {
            string msgType = "M";
            try
            {
                if (stock == null) return msgType;
                // US, Hong Kong and Korean stocks request history with "G". Every other market, a
                // null contract and a failure all use "M".
                if (stock.MarketType == GlobalConstants.MarketType_StockAM
                    || stock.MarketType == GlobalConstants.MarketType_StockHK
                    || stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    msgType = "G";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return msgType;
        }

        /// <summary>
        /// 取得历史K线数据类型
        /// </summary>
        /// <returns></returns>
        public static string getRequestHistoryMarketDataMsgType(KLineInfo klineInfo)
        {
            string msgType = "M";
            try
            {
                if (klineInfo == null) return msgType;
                // Must stay in step with the StockInfo overload so a chart and its contract
                // request the same history type.
                if (klineInfo.MarketType == GlobalConstants.MarketType_StockAM
                    || klineInfo.MarketType == GlobalConstants.MarketType_StockHK
                    || klineInfo.MarketType == GlobalConstants.MarketType_KRX)
                {
                    msgType = "G";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return msgType;
        }

        public static bool isStockHKContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                // KRX and ASX are answered false before the exchange lookup, whatever settlement
                // type their list entry has.
                if (jiaoyisuo_code == "KRX") return false;
                if (jiaoyisuo_code == "ASX") return false;
                // Hong Kong is decided by the exchange's settlement type "HK", not by its code. An
                // exchange missing from ExchangeStockList is not Hong Kong.
                JiaoYiSuoInfo jiaoyisuo = GlobalValues.ExchangeStockList.FirstOrDefault(p => p.code == jiaoyisuo_code);
                if (jiaoyisuo != null)
                {
                    return isStockHKContract(jiaoyisuo);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static ContractStockHK getContractInfoStockHK(MarketInfo info)
        {
            // Despite its name, this searches every table that getContractInfoStock covers. info
            // must not be null, because it is read outside any try.
            return getContractInfoStock(info.code);
        }
        public static ContractStockHK getContractInfoStock(string contractNo)
        {
            try
            {
                ContractStockHK cshk;
                // Search order is Hong Kong, US, mainland, spot gold, and the first hit wins.
                // Korean and Singapore tables are not searched. Each table that misses writes its
                // own log line, so a spot gold code leaves three miss entries.
                cshk = getContractInfoStockHK(contractNo);
                if (cshk == null) cshk = getContractInfoStockAM(contractNo);
                if (cshk == null) cshk = getContractInfoStockCN(contractNo);
                if (cshk == null) cshk = getContractInfoSpotGold(contractNo);
                return cshk;
            }
            catch (Exception ex)
            {
                logOperation("股票合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        public static ContractStockHK getContractInfoStockHK(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockHK.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockHK[contractNo];
                }
                else
                {
                    logOperation("港股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                logOperation("港股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        public static ContractStockHK getContractInfoStockAM(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockAM.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockAM[contractNo];
                }
                else
                {
                    logOperation("美股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                logOperation("美股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        public static ContractStockHK getContractInfoStockKRX(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockKRX.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockKRX[contractNo];
                }
                else
                {
                    logOperation("韩股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                logOperation("韩股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        public static ContractStockHK getContractInfoStockSGXQ(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockSGXQ.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockSGXQ[contractNo];
                }
                else
                {
                    logOperation("新加坡股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                logOperation("新加坡股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }

        public static ContractStockHK GetContractInfo(ConcurrentDictionary<String, ContractStockHK> dic, string contractNo)
        {
            try
            {
                // A null contractNo makes ContainsKey throw. That is caught and logged, and the
                // result is null. A key removed between ContainsKey and the indexer is handled the
                // same way.
                if (dic.ContainsKey(contractNo))
                {
                    return dic[contractNo];
                }
                else
                {
                    logOperation("合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                logOperation("合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        public static ContractStockHK GetContractInfo(string exchangeCode, string contractNo)
        {
            try
            {
                // An exchange without a data manager gives null without any log entry, unlike a
                // missing contract.
                if (TradeDataManager.Instance[exchangeCode] == null) return null;
                return GetContractInfo(TradeDataManager.Instance[exchangeCode].ContractDataDic, contractNo);
            }
            catch (Exception ex)
            {
                logOperation("合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }

        #region < 根据合约代码取得国内股票合约信息 >
        /// <summary>
        /// 根据合约代码取得国内股票合约信息
        /// </summary>
        /// <param name="contractNo"></param>
        /// <returns></returns>
        public static ContractStockHK getContractInfoStockCN(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockCN.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockCN[contractNo];
                }
                else
                {
                    logOperation("国内股票合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                logOperation("国内股票合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        #endregion

        #region < 根据合约代码取得现货合约信息 >
        /// <summary>
        /// 根据合约代码取得现货合约信息
        /// </summary>
        /// <param name="contractNo"></param>
        /// <returns></returns>
        public static ContractStockHK getContractInfoSpotGold(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicSpotGold.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicSpotGold[contractNo];
                }
                else
                {
                    logOperation("现货合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                logOperation("现货合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        #endregion

        #region < 用合约证券代码取得对应的港股股票行情信息 >
        /// <summary>
        /// 用合约证券代码取得对应的港股股票行情信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static StockInfo getStockInfoStockHK(MarketInfo info)
        {
            return getStockInfoStockHK(info.code);
        }
        public static StockInfo getStockInfoStockHK(string contractCode)
        {
            try
            {
                // A missing quote returns null silently. Only exceptions are logged here, unlike
                // the contract lookups.
                if (GlobalValues.allMarketInfoDicStockHK.ContainsKey(contractCode))
                {
                    return GlobalValues.allMarketInfoDicStockHK[contractCode];
                }

                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {

                logOperation("国际股票行情数据取得失败：合约代码=" + contractCode + ex.Message);
                return null;
            }
        }
        #endregion

        #region < 用合约证券代码取得对应的现货股票行情信息 >
        /// <summary>
        /// 用合约证券代码取得对应的现货股票行情信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static StockInfo getStockInfoSpot(MarketInfo info)
        {
            // Spot quotes are looked up through the spot gold lookup.
            return getStockInfoSpotGold(info.code);
        }
        #endregion
    }
}
