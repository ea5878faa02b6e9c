/*
 * Helpers on the shared GlobalFunctions class for order entry: snapping a price down to the
 * instrument's price step, setting a buy/sell direction box from mouse state kept in GlobalValues,
 * finding the fund info for an order, picking a default order quantity from settings, and
 * converting position, status and open/close codes to display constants and back. Most methods
 * catch every exception, pass it to logException and return a fallback (the input price, the old
 * value, null or an empty string), so a failure is never thrown to the caller.
 */
using System;
using System.Management;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using System.Security.Cryptography;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using BaseLib.Bean;
using CommonClassLib;


namespace BaseLib
{
    public partial class GlobalFunctions
    {

        #region 数量价格加减





        /// <summary>
        /// Rounds a price down to a whole multiple of the minimum price step, e.g. price 10.07 with
        /// step 0.05 leaves a remainder of 0.02 and becomes 10.05, formatted to the instrument's
        /// number of decimals. Prices already on the step come back unchanged.
        /// </summary>
        public static decimal CorrectPrice(StockInfo stockInfo, decimal price)
        {
            try
            {
                // Decimal places used when formatting the corrected price.
                int number = getMoneyDotLength(stockInfo, price);
                decimal deltaPrice = PaseDecimal(getMinPriceChange(price.ToString(), stockInfo, false));
                // A zero step means there is nothing to align to, and it also keeps the % below
                // from dividing by zero.
                if (deltaPrice == 0)
                {
                    return price;
                }
                // For decimal, % takes the sign of the dividend, so only a positive remainder
                // triggers the correction.
                decimal yuShu = price % deltaPrice;
                if (yuShu > 0)
                {
                    // Reassignment is the last step in the try, so if anything above throws, the
                    // caller gets the price it passed in.
                    price = (getFormatMoney((price - yuShu).ToString(), number)).Decimal();
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
            return price;
        }




        #endregion

        #region 买卖方向等相关

        /// <summary>
        /// true:方向未改变
        /// </summary>
        /// <param name="direct"></param>
        /// <returns></returns>
        public static bool fillDirect(ZDTextBoxBack direct)
        {
            // Text before any change, compared with the final text to build the return value.
            string currNew = direct.Text;
            try
            {
                // After a double-click, the stored click side sets the opposite direction: 1 gives
                // sell and 2 gives buy, each with its configured colour. The flag and side are
                // only read here, never reset.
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
                        direct.ForeColor = Color.Red;
                    }

                }
                else if (direct.Text.Equals(""))
                {
                    direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    direct.ForeColor = Color.Red;
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
            // Example: the box showed buy and the click side was 1, so it now shows sell and this
            // returns false.
            return currNew == direct.Text;
        }






        /// <summary>
        /// 可能为空
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        public static ZiJinInfo getZiJinInfoByWeiTuoInfo(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo == null)
                {
                    return null;
                }
                // Tries the lookups in a fixed order and keeps the first non-null result: Hong
                // Kong stock by code, then futures by code and exchange, then spot gold by code.
                StockInfo stock = null;
                stock = getStockInfoStockHK(weituo.code);
                if (stock == null)
                {
                    stock = getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                }
                if (stock == null)
                {
                    stock = getStockInfoSpotGold(weituo.code);
                }
                // If no lookup matched, stock is still null when passed here.
                return getZiJinInfoByStockInfo(stock);
            }
            catch (Exception err)
            {

                logException(err);
                return null;
            }
        }





        /// <summary>
        /// 默认集合数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale">1买2卖</param>
        /// <returns></returns>
        public static string getDefaultOrderNumber(StockInfo stock, string buySale, string oldValue, bool isFiveTenFill = false, bool isContractChanged = false)
        {
            try
            {
                // With no instrument, the quantity falls back to "1".
                if (stock == null)
                {
                    return "1";
                }
                // An instrument with no trade type leaves the current value untouched.
                if (string.IsNullOrEmpty(stock.TradeType.GetValue()))
                {
                    return oldValue;
                }

                bool setDefaultValue = false;
                // Fills from the price-change setting use their own flag. Ordinary fills use the
                // order flag, and an empty box also forces the default.
                if (isFiveTenFill)
                {
                    if (getIniValueFromDic("common", "common_pricechange_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        setDefaultValue = true;
                    }
                }
                else
                {
                    if (getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1" || string.IsNullOrEmpty(oldValue))
                    {
                        setDefaultValue = true;
                    }
                }
                if (setDefaultValue)
                {
                    // buySale is converted to an int and cast to BuySellDirection, so it must hold
                    // a number matching that enum.
                    return DefaultOrderQualityInfo.GetDefaultOrderQuality(stock, (BuySellDirection)ZDExtensionMethods.Int(buySale));
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    return stock.FLotSize;
                }
                return "1";

            }
            catch (Exception err)
            {
                logException(err);
                // On any error the caller keeps the quantity it already had.
                return oldValue;
            }
        }

        #endregion

        /// <summary>
        /// 根据期货持仓Code获取持仓名称 
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getHoldTypeByCodeFutures(string code)
        {
            // Futures codes: "0" is yesterday's position and "1" is today's; anything else gives
            // an empty string.
            if (nvl(code).Equals("0"))
            {
                return GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY;//昨仓
            }
            else if (nvl(code).Equals("1"))
            {
                return GlobalConstants.TRADE_CHICANG_TYPE_TODAY;//今仓
            }
            return "";
        }

        /// <summary>
        /// 根据内盘持仓Code获取持仓名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getHoldTypeByCodeInner(string code)
        {
            // Inner-market codes differ from futures: "2" is yesterday's and "1" is today's, so
            // the two mappings must not be swapped.
            if (nvl(code).Equals("2"))
            {
                return GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY;
            }
            else if (nvl(code).Equals("1"))
            {
                return GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
            }
            return "";
        }

        /// <summary>
        /// 转化内盘持仓方向
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getHoldDirectoryByCodeInner(string code)
        {
            // Inner-market direction codes "1", "2" and "3" map to no direction, buy and sell;
            // other codes give an empty string.
            if (nvl(code).Equals("1"))
            {
                return GlobalConstants.HOLD_DIRECTORY_NO;//无方向
            }
            else if (nvl(code).Equals("2"))
            {
                return GlobalConstants.HOLD_DIRECTORY_BUY;//买入持仓
            }
            else if (nvl(code).Equals("3"))
            {
                return GlobalConstants.HOLD_DIRECTORY_SALE;//卖出持仓
            }
            return "";
        }


        /// <summary>
        /// 获取盈损单组状态
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getYingSunSetStatusNameByCode(string code)
        {
            try
            {
                // Null or empty codes return an empty string before any comparison.
                if (string.IsNullOrEmpty(code))
                {
                    return "";
                }

                // Codes "0" to "9" each map to one status constant, mixing trade-status and
                // condition-order-status names. Any other code falls through to an empty string.
                if (code == "0")
                {
                    return GlobalConstants.TRADE_STATUS_YIQINGQIU;
                }
                else if (code == "1")
                {
                    return GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                }
                else if (code == "2")
                {
                    return GlobalConstants.CONDITION_ORDER_STATUS_YICHUFA;
                }
                else if (code == "3")
                {
                    return GlobalConstants.CONDITION_ORDER_STATUS_YICHEXIAO;
                }
                else if (code == "4")
                {
                    return GlobalConstants.TRADE_STATUS_BUFEN;
                }
                else if (code == "5")
                {
                    return GlobalConstants.TRADE_STATUS_WANQUAN;
                }
                else if (code == "6")
                {
                    return GlobalConstants.CONDITION_ORDER_STATUS_YIQINGCHU;
                }
                else if (code == "7")
                {
                    return GlobalConstants.CONDITION_ORDER_STATUS_YISHIXIAO;
                }
                else if (code == "8")
                {
                    return GlobalConstants.TRADE_STATUS_CLOSINGORDERSUCCESS;
                }
                else if (code == "9")
                {
                    return GlobalConstants.TRADE_STATUS_CLOSINGORDERFAIL;
                }
                return "";
            }
            catch (Exception err)
            {
                logException(err);
                return "";
            }
        }

        /// <summary>
        /// 开关平转化为字符串
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string getAddReduceByName(string name)
        {//0:自动 1:开仓 2：平仓 3平今
            // Inverse of getAddReduceByCode: a display name becomes "0" to "3". Both methods must
            // be changed together so the round trip stays consistent, and an unknown name gives
            // "".
            if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_AUTO))
            {
                return "0";
            }
            else if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
            {
                return "1";
            }
            else if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_PINGCANG))
            {
                return "2";
            }
            else if (nvl(name).Equals(GlobalConstants.TRADE_KAIPING_PINGJIN))
            {
                return "3";
            }
            return "";
        }

        /// <summary>
        /// 开关平代码转化为名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getAddReduceByCode(string code)
        {//0:自动 1:开仓 2：平仓 3平今
            // Unknown codes, including ones outside "0" to "3", return an empty string rather than
            // a default action.
            if (nvl(code) == "0")
            {
                return GlobalConstants.TRADE_KAIPING_AUTO;
            }
            else if (nvl(code) == "1")
            {
                return GlobalConstants.TRADE_KAIPING_KAICANG;
            }
            else if (nvl(code) == "2")
            {
                return GlobalConstants.TRADE_KAIPING_PINGCANG;
            }
            else if (nvl(code) == "3")
            {
                return GlobalConstants.TRADE_KAIPING_PINGJIN;
            }
            return "";
        }


    }
}
