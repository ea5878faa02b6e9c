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

        public static void SetChangedValue(ZDSpinEdit textBox, bool addFlag)
        {
            try
            {
                // Quantity step rule: the editor's Increment is the default. For quantity editors
                // with an instrument, the lot size replaces it. A step of zero or below becomes 1,
                // which also keeps the modulo below from dividing by zero.
                int step = (int)textBox.Properties.Increment;
                if (textBox.SpinEditType == SpinEditType.Quality && textBox.StockInfo != null)
                {
                    step = PaseInt(textBox.StockInfo.FLotSize);
                }
                if (step <= 0)
                {
                    step = 1;
                }
                // Empty text starts at one step. Decreasing from empty only writes a negative step
                // when the box allows negatives; otherwise the box stays empty.
                if (textBox.Text == null || textBox.Text.Equals(""))
                {
                    if (addFlag)
                    {
                        // While the box has focus the raw number is written. Otherwise the text
                        // goes through getTextFomatting.
                        if (textBox.Focused)
                        {
                            textBox.Text = "" + step;
                        }
                        else
                        {
                            textBox.Text = getTextFomatting("" + step);
                        }
                    }
                    else if (textBox.CanFuShu)
                    {
                        if (textBox.Focused)
                        {
                            textBox.Text = "-" + step;
                        }
                        else
                        {
                            textBox.Text = getTextFomatting("-" + step);
                        }
                    }
                }
                else
                {

                    // Formatted text can carry thousands separators, so commas are stripped before
                    // parsing. With a lot size of 100, "1,250" becomes 1250.
                    int textNum = PaseInt(textBox.Text.Replace(",", ""));
                    int n = 0;
                    if (step != 0)
                    {
                        // The remainder snaps the value to the lot grid. With step 100 and text
                        // 250, n is 50, so increasing gives 250 - 50 + 100 = 300.
                        n = textNum % step;
                    }
                    if (addFlag)
                    {
                        if (textBox.Focused)
                        {
                            textBox.Text = (textNum - n + step) + "";
                        }
                        else
                        {
                            textBox.Text = getTextFomatting((textNum - n + step) + "");
                        }
                    }
                    else
                    {
                        // When decreasing an off-grid value, only the remainder is removed: 250
                        // goes to 200, not 150. A value already on the grid, such as 300, drops a
                        // full step to 200.
                        if (n > 0)
                        {
                            if (textBox.Focused)
                            {
                                textBox.Text = (textNum - n) + "";
                            }
                            else
                            {
                                textBox.Text = getTextFomatting((textNum - n) + "");
                            }
                        }
                        else
                        {
                            if (textBox.Focused)
                            {
                                textBox.Text = (textNum - step) + "";
                            }
                            else
                            {
                                textBox.Text = getTextFomatting((textNum - step) + "");
                            }
                        }
                    }
                    // A zero or negative result clears the editor value unless negatives are
                    // allowed. Decreasing from one lot therefore empties the box rather than
                    // showing 0.
                    if (PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                    {
                        textBox.EditValue = null;
                    }
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        public static void SetChangedValuePrice(ZDSpinEdit textBox, bool addFlag)
        {
            try
            {
                StockInfo stock = textBox.StockInfo;
                //添加可负数
                if (stock != null && !textBox.IsIntData)
                {

                    if (stock.TradeType == TradeType.Futures || stock.productType == "S" || stock.productType=="D")
                    {
                        textBox.CanFuShu = true;
                    }
                    else //其他市场价格永远为正
                    {
                        textBox.CanFuShu = false;
                    }
                }

                if (stock != null)
                {


                    // Empty price seeding: the latest price is tried first, then last buy, then
                    // last sale. Only then is the previous price used: the previous settlement for
                    // futures markets, the previous close for the rest. Each later source is read
                    // only while the text is still empty.
                    if (textBox.Text == null || textBox.Text.Equals(""))
                    {
                        //现在最新价-->买-->卖-->昨价
                        textBox.Text = getMarketHideData(stock.currPrice);
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = getMarketHideData(stock.lastBuyPrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = getMarketHideData(stock.lastSalePrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            if (stock.MarketType == GlobalConstants.MarketType_FuturesOut || stock.MarketType == GlobalConstants.MarketType_FuturesInner)//个性化：期货用昨结算价格
                            {
                                textBox.Text = getMarketHideData(stock.oldTradePrice);
                            }
                            else
                            {
                                textBox.Text = getMarketHideData(stock.oldClose);
                            }
                        }
                        // The decimal places are taken from the seeded price, before any one-tick
                        // fallback replaces it.
                        int number = getMoneyDotLength(stock, PaseDecimal(textBox.Text));
                        // If every source gave nothing or zero, the price starts at one tick. When
                        // decreasing, it is negated only if negatives are allowed. Otherwise the
                        // text is left as seeded, and the check below clears it.
                        if (PaseDecimal(textBox.Text) == 0)
                        {
                            decimal price = PaseDecimal(getMinPriceChange(textBox.Text, stock, addFlag));
                            if (addFlag)
                            {
                                textBox.Text = price.ToString();
                            }
                            else if (textBox.CanFuShu)
                            {
                                textBox.Text = "-" + price.ToString();
                            }
                        }
                        textBox.Text = getFormatMoney(textBox.Text, number);
                        if (PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                        {
                            textBox.EditValue = null;
                        }
                    }
                    else
                    {
                        decimal price = PaseDecimal(textBox.Text);
                        int number = getMoneyDotLength(stock, price);
                        // The tick is requested with the step direction as well as the current
                        // price, so the two directions get separate lookups.
                        decimal deltaPrice = PaseDecimal(getMinPriceChange(price.ToString(), stock, addFlag));
                        // A zero tick leaves the text untouched. It also keeps the decimal modulo
                        // below from throwing on a zero divisor.
                        if (deltaPrice == 0)
                        {
                            return;
                        }
                        // With tick 0.25 and price 10.30 the remainder is 0.05. Increasing passes
                        // 10.25 and 0.25 to addPrice. Decreasing writes 10.25.
                        decimal yuShu = price % deltaPrice;
                        if (addFlag)
                        {
                            textBox.Text = getFormatMoney(addPrice(stock, price - yuShu, deltaPrice).ToString(), number);
                        }
                        else
                        {

                            if (yuShu > 0)
                            {
                                textBox.Text = getFormatMoney((price - yuShu).ToString(), number);
                            }
                            else
                            {
                                // A price already on the tick grid moves down a full tick through
                                // addPrice, which gets the stock and the negated tick.
                                textBox.Text = getFormatMoney(addPrice(stock, price, -deltaPrice).ToString(), number);

                            }
                            // Clearing a non-positive result happens only on the decrease path
                            // here. An increase never reaches this check.
                            if (PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                            {
                                textBox.EditValue = null;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {

                logException(err);
            }
        }



        public static decimal CorrectPrice(StockInfo stockInfo, decimal price)
        {
            try
            {
                int number = getMoneyDotLength(stockInfo, price);
                decimal deltaPrice = PaseDecimal(getMinPriceChange(price.ToString(), stockInfo, false));
                if (deltaPrice == 0)
                {
                    // With no tick known, the price is returned unchanged. Any exception also
                    // returns the price as it was passed in, because it is reassigned only at the
                    // end.
                    return price;
                }
                // Only a positive remainder is removed, so prices are snapped downward onto the
                // tick grid. With tick 0.5, 12.7 becomes 12.5, while 12.5 is returned as is.
                decimal yuShu = price % deltaPrice;
                if (yuShu > 0)
                {
                    price = (getFormatMoney((price - yuShu).ToString(), number)).Decimal();
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
            return price;
        }

        public static void NumericUpDownValueChangedNumber(TextBoxBack textBox, bool addFlag, int step = 1, bool canFushu = false)
        {
            try
            {
                if (textBox != null)
                {
                    // Step precedence: the argument is the default, then the instrument's lot
                    // size, then a non-zero MinChangedValue, each overriding the one before.
                    int myStep = step;
                    if (textBox.stockInfo != null)
                    {
                        myStep = PaseInt(textBox.stockInfo.FLotSize);
                    }
                    if (textBox.MinChangedValue != 0)
                    {
                        // The cast truncates, so a MinChangedValue of 0.5 becomes 0 and then falls
                        // back to a step of 1 below.
                        myStep = (int)textBox.MinChangedValue;
                    }
                    if (myStep <= 0)
                    {
                        myStep = 1;
                    }
                    if (textBox.Text == null || textBox.Text.Equals(""))
                    {
                        if (addFlag)
                        {
                            if (textBox.Focused)
                            {
                                textBox.Text = "" + myStep;
                            }
                            else
                            {
                                textBox.Text = getTextFomatting("" + myStep);
                            }
                        }
                        else if (canFushu)
                        {
                            if (textBox.Focused)
                            {
                                textBox.Text = "-" + myStep;
                            }
                            else
                            {
                                textBox.Text = getTextFomatting("-" + myStep);
                            }
                        }
                    }
                    else
                    {

                        int textNum = PaseInt(textBox.Text.Replace(",", ""));
                        int n = 0;
                        if (myStep != 0)
                        {
                            n = textNum % myStep;
                        }
                        if (addFlag)
                        {
                            if (textBox.Focused)
                            {
                                textBox.Text = (textNum - n + myStep) + "";
                            }
                            else
                            {
                                textBox.Text = getTextFomatting((textNum - n + myStep) + "");
                            }
                        }
                        else
                        {
                            if (n > 0)
                            {
                                if (textBox.Focused)
                                {
                                    textBox.Text = (textNum - n) + "";
                                }
                                else
                                {
                                    textBox.Text = getTextFomatting((textNum - n) + "");
                                }
                            }
                            else
                            {
                                if (textBox.Focused)
                                {
                                    textBox.Text = (textNum - myStep) + "";
                                }
                                else
                                {
                                    textBox.Text = getTextFomatting((textNum - myStep) + "");
                                }
                            }
                        }
                        // Unlike the spin-edit version, a non-positive result empties the text
                        // itself, and the canFushu argument decides instead of a property on the
                        // box.
                        if (PaseDecimal(textBox.Text) <= 0 && !canFushu)
                        {
                            textBox.Text = "";
                        }
                    }

                }
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        public static void NumericUpDownValueChangeSet(ZDTextBoxBack textBox, ZDNumericUpDown updown, double step, bool fushuFlag = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    double value = 0;
                    // Text that does not parse counts as 0, so the first step up from empty or
                    // garbage text gives exactly one step.
                    if (!double.TryParse(textBox.Text.Trim(), out value))
                    {
                        value = 0;
                    }
                    // The direction comes from comparing the up-down's Value with the number shown
                    // in its Text. When they are equal, the value is only re-written.
                    if (updown.Value > PaseDecimal(updown.Text))
                    {
                        value += (step);
                    }
                    else if (updown.Value < PaseDecimal(updown.Text))
                    {
                        value -= (step);
                    }
                    // The value is not snapped to any grid. Zero always shows as empty text, and a
                    // negative value is shown only when fushuFlag is set.
                    if (value > 0)
                    {
                        textBox.Text = "" + value;
                    }
                    else if (value == 0)
                    {
                        textBox.Text = "";
                    }
                    else if (fushuFlag)
                    {
                        textBox.Text = value + "";
                    }
                    else
                    {
                        textBox.Text = "";
                    }


                }
            }
            catch (Exception err)
            {
                err.GetHashCode();
            }
        }

        public static void NumericUpDownValueChangeSet(ZDTextBoxWithUpDown textBox, ZDNumericUpDown updown, double step, bool fushuFlag = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    double value = 0;
                    if (!double.TryParse(textBox.Text.Trim(), out value))
                    {
                        value = 0;
                    }
                    if (updown.Value > PaseDecimal(updown.Text))
                    {
                        value += (step);
                    }
                    else if (updown.Value < PaseDecimal(updown.Text))
                    {
                        value -= (step);
                    }
                    if (value > 0)
                    {
                        textBox.Text = "" + value;
                    }
                    else if (value == 0)
                    {
                        textBox.Text = "";
                    }
                    else if (fushuFlag)
                    {
                        textBox.Text = value + "";
                    }
                    else
                    {
                        textBox.Text = "";
                    }

                }
            }
            catch (Exception err)
            {
                err.GetHashCode();
            }
        }

        public static void NumericUpDownValueChangedMultipleNumber(ZDTextBoxBack textBox, ZDNumericUpDown updown, double step = 1.0, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    double myStep = step;
                    // This variant adds or subtracts the step directly, with no snapping to a lot
                    // grid. It checks focus on the inner text box.
                    if (textBox.Text == null || textBox.Text.Equals(""))
                    {
                        if (updown.Value > PaseDecimal(updown.Text))
                        {
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = "" + myStep;
                            }
                            else
                            {
                                textBox.Text = getTextFomatting("" + myStep);
                            }
                        }
                        else if (canFushu)
                        {
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = "-" + myStep;
                            }
                            else
                            {
                                textBox.Text = getTextFomatting("-" + myStep);
                            }
                        }
                    }
                    else
                    {
                        // Parsed as double, so fractional steps such as 0.1 are kept.
                        double textNum = PaseDouble(textBox.Text.Replace(",", ""));

                        if (updown.Value > PaseDecimal(updown.Text))
                        {
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = (textNum + myStep) + "";
                            }
                            else
                            {
                                textBox.Text = getTextFomatting((textNum + myStep) + "");
                            }
                        }
                        else
                        {
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = (textNum - myStep) + "";
                            }
                            else
                            {
                                textBox.Text = getTextFomatting((textNum - myStep) + "");
                            }
                        }
                        if (PaseDecimal(textBox.Text) <= 0 && !canFushu)
                        {
                            textBox.Text = "";
                        }
                    }

                }
            }
            catch (Exception err)
            {
                logException(err);
            }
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
            // The text before any change is kept so the return value can say whether the direction
            // was altered.
            string currNew = direct.Text;
            try
            {
                // After a double-click, a stored side of 1 fills sell and 2 fills buy, in the
                // configured colors. Any other value only fills buy, and only when the box is
                // empty.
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
                    // With no double-click, an existing direction is never overwritten. Only an
                    // empty box gets the buy default in red.
                    direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    direct.ForeColor = Color.Red;
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
            return currNew == direct.Text;
        }

        public static bool fillDirect(ZDAutoMatchTextEdit direct)
        {
            string currNew = direct.Text;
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
            return currNew == direct.Text;
        }

        public static bool fillDirect(ZDTextEdit direct)
        {
            string currNew = direct.Text;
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
            return currNew == direct.Text;
        }

        /// <summary>
        /// Same filling rules as the other overloads, but nothing is returned.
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
        }


        /// <summary>
        /// 可能为空
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        public static ZiJinInfo getZiJinInfoByGuaDanInfo(GuaDanInfo weituo)
        {
            try
            {
                // A null order makes the code access throw. That exception is logged and null is
                // returned.
                StockInfo stock = null;
                // Instrument lookup order: Hong Kong stock by code, then futures by code and
                // exchange, then spot gold. The first match decides the fund account.
                stock = getStockInfoStockHK(weituo.code);
                if (stock == null)
                {
                    stock = getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                }
                if (stock == null)
                {
                    stock = getStockInfoSpotGold(weituo.code);
                }
                return getZiJinInfoByStockInfo(stock);
            }
            catch (Exception err)
            {

                logException(err);
                return null;
            }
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
                return getZiJinInfoByStockInfo(stock);
            }
            catch (Exception err)
            {

                logException(err);
                return null;
            }
        }

        /// <summary>
        /// 只针对期货
        /// </summary>
        /// <param name="contract"></param>
        /// <returns></returns>
        public static ZiJinInfo getZiJinInfoFuturesByUseContract(UseContract contract)
        {
            try
            {
                if (contract == null)
                {
                    return null;
                }
                ZiJinInfo item = null;
                // Contracts on the energy exchange use the separate INE fund list and exclude its
                // base account. All others use the general futures list and exclude the general
                // base account.
                if (isInnerContractNengYuan(contract.FExchangeNo))
                {
                    item = GlobalValues.ZiJinDataINEList.FirstOrDefault(k => k.currencyNo == contract.CommodityFCurrencyNo && k.accountNo != GlobalConstants.baseAccountNoINE);
                }
                else
                {

                    item = GlobalValues.ZiJinDataList.FirstOrDefault(k => k.currencyNo == contract.CommodityFCurrencyNo && k.accountNo != GlobalConstants.baseAccountNo);
                }
                return item;
            }
            catch (Exception err)
            {

                logException(err);
                return null;
            }
        }

        public static ZiJinInfo getZiJinInfoByStockInfo(StockInfo stock)
        {
            try
            {
                if (stock == null)
                {
                    return null;
                }
                // The trade type is checked before the market type, so an instrument typed
                // FuturesCNOut always uses the INE list whatever its market.
                if (stock.TradeType == TradeType.FuturesCNOut)
                {
                    return GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.currencyNo == stock.currencyNo && p.accountNo != GlobalConstants.baseAccountNoINE);
                }
                else if (stock.TradeType == TradeType.Futures)
                {
                    return GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == stock.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner && GlobalValues.InnerTradeFlag)
                {
                    return GlobalValues.ZiJinDataListFuturesCN.FirstOrDefault(p => p.currencyNo == stock.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);

                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    // The Hong Kong stock list serves every trade type grouped under
                    // TradeType.Stock. Like the futures lists, it skips the base account.
                    return GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == stock.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // China stock and spot lookups match on currency only and do not exclude a
                    // base account.
                    return GlobalValues.ZiJinDataListStockCN.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    return GlobalValues.ZiJinDataListSpot.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                }
                // Instruments matching no branch have no fund account.
                return null;
            }
            catch (Exception err)
            {

                logException(err);
                return null;
            }
        }

        public static string getTradeTypeByStockInfo(StockInfo stock)
        {
            try
            {
                if (stock == null)
                {
                    // Returns the numeric value of the trade type as a string, or empty for a null
                    // stock or an unmapped market.
                    return "";
                }
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {//外盘期货--国际期货

                    return ((int)TradeType.Futures).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {//中港股--国际沪深
                    return ((int)TradeType.Stock).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {//沪深

                    return ((int)TradeType.StockHs).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {//美股
                    return ((int)TradeType.StockAM).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {//现货黄金--国际黄金
                    return ((int)TradeType.GoldSpot).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {//内盘期货
                    return ((int)TradeType.FuturesCN).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {//韩股
                    return ((int)TradeType.StockKR).ToString();
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {//新币
                    return ((int)TradeType.StockSGQ).ToString();
                }
                else if (stock.MarketType == TradeType.StockASX.GetTradeTypeConfig().Text)
                {//澳股
                    return ((int)TradeType.StockASX).ToString();
                }
                return "";
            }
            catch (Exception err)
            {
                logException(err);
                return "";
            }
        }

        public static string GetMarketTypeByType(ZDEnumCls.DefaultOrderType type)
        {
            try
            {
                switch (type)
                {
                    case ZDEnumCls.DefaultOrderType.FUTURE:
                        return GlobalConstants.MarketType_FuturesOut;
                    case ZDEnumCls.DefaultOrderType.STOCK_HK:
                        return GlobalConstants.MarketType_StockHK;
                    case ZDEnumCls.DefaultOrderType.STOCK_CN:
                        return GlobalConstants.MarketType_StockCN;
                    case ZDEnumCls.DefaultOrderType.STOCK_AM:
                        return GlobalConstants.MarketType_StockAM;
                    case ZDEnumCls.DefaultOrderType.FUTURE_CN:
                        return GlobalConstants.MarketType_FuturesInner;
                    case ZDEnumCls.DefaultOrderType.SPOTGOLD:
                        return GlobalConstants.MarketType_Spot;
                    case ZDEnumCls.DefaultOrderType.STOCK_KR:
                        return GlobalConstants.MarketType_KRX;
                    // The INE order type maps to the INE contract-type constant rather than to a
                    // MarketType constant.
                    case ZDEnumCls.DefaultOrderType.FUTURE_INE:
                        return GlobalConstants.TRADE_HEYUE_TYPE_INE;
                    case ZDEnumCls.DefaultOrderType.STOCK_SGQ:
                        return GlobalConstants.MarketType_SGQ;
                    case ZDEnumCls.DefaultOrderType.STOCK_ASX:
                        return TradeType.StockASX.GetTradeTypeConfig().Text;
                    default:
                        // Unmapped order types give an empty market.
                        return "";
                }
            }
            catch (Exception err)
            {
                logException(err);
                return "";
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
                if (stock == null)
                {
                    // A null instrument always defaults to a quantity of 1.
                    return "1";
                }
                // An instrument whose trade type has no value keeps the quantity already entered.
                if (string.IsNullOrEmpty(stock.TradeType.GetValue()))
                {
                    return oldValue;
                }

                bool setDefaultValue = false;
                // Fills from the five- or ten-level quote use their own auto-fill flag. Other
                // fills use the order auto-fill flag, or fill whenever the box is empty.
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
                    // buySale is parsed as an integer and cast to the direction, with 1 for buy
                    // and 2 for sell.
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
                return oldValue;
            }
        }

        /// <summary>
        /// 判断是否是能源内盘合约
        /// </summary>
        /// <param name="jiaoyisuo_code"></param>
        /// <returns></returns>
        public static bool isInnerContractNengYuan(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null)
                {
                    return false;
                }
                // The match is exact and case-sensitive.
                if (jiaoyisuo_code == "NY-INE")
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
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
            // Futures positions use 0 for yesterday and 1 for today. Inner-market positions use 2
            // for yesterday, so the two mappings cannot be swapped.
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
            // Here 2 means yesterday and 1 means today. This differs from the futures mapping,
            // where 0 means yesterday.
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
            // Inner direction codes: 1 is no direction, 2 is a buy position and 3 is a sell
            // position. Any other code gives empty.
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
                if (string.IsNullOrEmpty(code))
                {
                    return "";
                }

                // Codes 0 to 9 mix trade statuses with condition-order statuses. Any other code
                // gives an empty label.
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
            // This and getAddReduceByCode must stay inverse: 0 is auto, 1 is open, 2 is close and
            // 3 is close today. An unknown name gives empty.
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
            // Inverse of getAddReduceByName. An unknown code gives an empty name.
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

        /// <summary>
        /// 判断是否是内盘期货合约
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool isInnerFuturesContract(StockInfo stock)
        {
            try
            {
                if (stock == null)
                {
                    return false;
                }
                // Decided by market type alone, not by trade type.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
