/*
 * Classifies contracts and exchange codes, finds the funds record that matches a contract, and
 * fills buy/sell direction fields for this static helper class. The fillDirect overloads read the
 * global mouse-click state in GlobalValues and write a direction text and colour into a control.
 * The funds lookups route by TradeType or MarketType to one of several global fund lists in
 * GlobalValues, match on currency and usually skip a base account. The remaining methods map
 * market types to trade-server codes, map the order-type dropdown to a market type, and test
 * exchange or settlement codes. Every method wraps its body in try/catch, so failures come back as
 * null, an empty string, false or a control left as it was.
 */
using BaseLib.Bean;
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
            // The text is captured before any change, and the result compares against it, so true
            // means the text ended up the same. For example, a double-click with buy/sale code 1
            // on a field that already holds the SALE text returns true even though ForeColor is
            // rewritten.
            string oldDirect = direct.Text;
            try
            {
                // On a double-click, the global buy/sale code decides the direction: 1 writes the
                // SALE constant and 2 writes the BUY constant. Any other code only fills an empty
                // field and leaves existing text alone.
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
                        // The empty-field default is BUY in plain red, not
                        // GlobalValues.buyForeColor, so its colour can differ from a BUY set by a
                        // double-click.
                        direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        direct.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else if (direct.Text.Equals(""))
                {
                    // Without a double-click, only an empty field is filled, and always with BUY.
                    // Text the user already typed is kept.
                    direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    direct.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // This comparison also runs after a caught exception, so a failure before any
            // assignment reports the text as unchanged.
            if (direct.Text == oldDirect) return true;
            return false;
        }
        /// <summary>
        /// Same decision rules as the ZDAutoMatchTextEdit overload, including the
        /// true-when-unchanged result.
        /// </summary>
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
        /// Same rules again, but nothing is returned, so callers of this overload cannot tell
        /// whether the text changed.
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
                // The contract is resolved in a fixed order: HK stock by code, then futures by
                // code and exchange, then spot gold. The first non-null result wins. If none
                // match, a null stock is passed on, and getZiJinInfoByStockInfo returns null for
                // it. A null weituo throws on weituo.code, which is caught here and gives null.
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
                // A null contract gives null before any list is touched. Otherwise the first fund
                // record whose currency equals the commodity currency is returned, or null if
                // there is none.
                if (contract == null) return null;
                Bean.ZiJinInfo zijin = null;
                // The exchange "NY-INE" selects the INE fund list and skips its base INE account.
                // Every other exchange uses the general fund list and skips the general base
                // account.
                if (isInnerContractNengYuan(contract.FExchangeNo))
                {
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
                // The branches are tested in order and the first match wins. TradeType is checked
                // before MarketType, so a FuturesCNOut or Futures contract never reaches the
                // inner-futures or stock branches.
                if (stock == null) return null;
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
                    // The CN stock and spot lists match on currency alone. Unlike the earlier
                    // branches, a base account can be returned here.
                    return GlobalValues.ZiJinDataListStockCN.FirstOrDefault(p => (p.currencyNo == stock.currencyNo));
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    return GlobalValues.ZiJinDataListSpot.FirstOrDefault(p => (p.currencyNo == stock.currencyNo));
                }
                // No branch matched, so there is no fund list for this contract.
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
                // The result is the integer value of the matching TradeServerType member written
                // as a decimal string, or an empty string for a null stock, an unknown market type
                // or an exception.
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
                // Maps each dropdown choice to the market-type string used elsewhere. FUTURE_INE
                // returns TRADE_HEYUE_TYPE_INE rather than a MarketType_ constant, and STOCK_ASX
                // uses the same config text as getTradeTypeByStockInfo. Unlisted choices give an
                // empty string.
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
                    case ZDEnum.ZDEnumCls.DefaultOrderType.FUTURE_INE:
                        return GlobalConstants.TRADE_HEYUE_TYPE_INE;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_SGQ:
                        return GlobalConstants.MarketType_SGQ;
                    case ZDEnum.ZDEnumCls.DefaultOrderType.STOCK_ASX:
                        return ZDExtensionMethods.GetTradeTypeConfig(TradeType.StockASX).Text;//澳股 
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
                // The match is exact and case-sensitive on the full exchange code "NY-INE", so
                // "INE" alone returns false here even though isInnerFuturesContract(string)
                // accepts it.
                if (jiaoyisuo_code == null) return false;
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
        #endregion
        #region < 根据不同服务商约定的内容转换成名称 >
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
                // Only MarketType is consulted. TradeType plays no part in this test.
                if (stock == null) return false;
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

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
                // Five exchange codes count as inner futures, each matched exactly and
                // case-sensitively. A null code or any other code gives false.
                if (jiaoyisuo_code == null) return false;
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
                // US stocks are recognised by the exchange's settle type "US", not by its code.
                if (jiaoyisuo == null) return false;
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
                // HK stocks are recognised by the settle type "HK". The string overload below
                // resolves a code to an exchange and then calls this method.
                if (jiaoyisuo == null) return false;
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
        /// <param name="jiaoyisuo_code"></param>
        /// <returns></returns>
        public static bool isInnerStockContract(string jiaoyisuo_code)
        {
            try
            {
                // Only the codes "SH" and "SZ" count as inner stock. Unlike its sibling checks,
                // this method logs any exception before returning false.
                if (jiaoyisuo_code == null) return false;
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

        #region < 用交易所代码判断是否是韩国股票 >
        #endregion
        #region < 用交易所代码判断是否是新加坡股票 >
        #endregion
        #region < 用证券代码判断是否是现货黄金 >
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
                // For outer or inner futures, the contract code is commodityNo followed by
                // contactNo, and the exchange narrows the search. For example, "AB" + "01" looks
                // up "AB01" on klineInfo.exChangeNo.
                if (klineInfo == null) return null;
                if (klineInfo.MarketType == GlobalConstants.MarketType_FuturesOut || klineInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    return GlobalFunctions.getStockInfoFuturesByCodeAndExchange(klineInfo.commodityNo + klineInfo.contactNo, klineInfo.exChangeNo);
                }
                else
                {
                    // Every non-futures market type goes to the HK stock lookup with the same
                    // joined code, and the exchange is ignored.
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
        /// KRX and ASX are rejected before the list search, so they are never judged by settle
        /// type. Any other code uses the first exchange in ExchangeStockList with that code. An
        /// unknown code gives false.
        /// </summary>
        public static bool isStockHKContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;
                if (jiaoyisuo_code == "KRX") return false;
                if (jiaoyisuo_code == "ASX") return false;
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

        /// <summary>
        /// Tries the HK, US, CN and spot-gold contract tables in that order and returns the first
        /// hit, or null if none match. Every table yields a ContractStockHK.
        /// </summary>
        public static ContractStockHK getContractInfoStock(string contractNo)
        {
            try
            {
                ContractStockHK cshk;
                cshk = getContractInfoStockHK(contractNo);
                if (cshk == null) cshk = getContractInfoStockAM(contractNo);
                if (cshk == null) cshk = getContractInfoStockCN(contractNo);
                if (cshk == null) cshk = getContractInfoSpotGold(contractNo);
                return cshk;
            }
            catch (Exception ex)
            {
                // This path writes the contract code and exception text through logOperation
                // rather than logException, then returns null.
                logOperation("股票合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }


        #region < 根据合约代码取得国内股票合约信息 >
        #endregion

        #region < 根据合约代码取得现货合约信息 >
        #endregion

        #region < 用合约证券代码取得对应的港股股票行情信息 >
        #endregion

        #region < 用合约证券代码取得对应的现货股票行情信息 >
        #endregion
    }
}
