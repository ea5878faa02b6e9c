using System;
using BaseLib.Bean;
using CommonClassLib;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Drawing;
using AxAcroPDFLib;
 

using BaseLib.TelnoRio.Controls;
/// <summary>
/// 全局共用方法

/// </summary>
namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 价格加减并进位

        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="oldPrice"></param>
        /// <param name="needAddPrice"></param>
        /// <returns></returns>
        public static decimal addPrice(StockInfo stockInfo, decimal oldPrice, decimal needAddPrice)
        {
            decimal returnPrice = 0;
            try
            {
                // Only overseas futures with a nonzero dotLength and unit get the carry
                // arithmetic. Everything else, including a null stockInfo, is plain decimal
                // addition.
                if (stockInfo == null || stockInfo.dotLength == 0 || stockInfo.unit == 0 || stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                {
                    returnPrice = oldPrice + needAddPrice;
                    return returnPrice;
                }
                // For overseas futures the fractional part is treated as a count that rolls into
                // the integer part at price00 rather than at 1. price00 = unit / 10^dotLength, so
                // unit 32 and dotLength 2 give 0.32.
                decimal price00 = GlobalFunctions.PaseDecimal(stockInfo.unit.ToString()) / GlobalFunctions.PaseDecimal(Math.Pow(10, stockInfo.dotLength).ToString());
                // With price00 exactly 1 the roll-over point matches ordinary decimals, so plain
                // addition gives the same answer.
                if (price00 == 1)
                {
                    returnPrice = oldPrice + needAddPrice;
                    return returnPrice;
                }
                decimal price000 = (decimal)0;
                // The cast truncates toward zero, so priceadd0 keeps the sign while price000 holds
                // only the absolute fraction. Each branch below recombines the two by hand.
                int priceadd0 = (int)needAddPrice;
                if (needAddPrice.ToString().IndexOf(".") >= 0)
                {
                    price000 = Math.Abs(needAddPrice) % 1;
                }
                decimal priceold00 = (decimal)0;
                int priceoldadd0 = (int)oldPrice;
                if (oldPrice.ToString().IndexOf(".") >= 0)
                {
                    priceold00 = Math.Abs(oldPrice) % 1;
                }
                int add11 = 0;
                decimal end11 = (decimal)0;
                // The four branches cover the sign combinations of oldPrice and needAddPrice. Each
                // one adds or subtracts the absolute fractions and carries or borrows whole units
                // of price00.
                if (oldPrice >= 0)
                {
                    if (needAddPrice >= 0)
                    {
                        // Carry case with price00 0.32: 1.30 + 0.05 adds fractions 0.30 + 0.05 =
                        // 0.35. That is one full 0.32 with 0.03 left over, so the result is 2.03.
                        if (priceold00 + price000 >= price00)
                        {
                            add11 = (int)((priceold00 + price000) / price00);
                            end11 = (priceold00 + price000) % price00;
                            returnPrice = priceoldadd0 + priceadd0 + add11 + end11;
                        }
                        else
                        {
                            end11 = priceold00 + price000;
                            returnPrice = priceoldadd0 + priceadd0 + add11 + end11;
                        }
                    }
                    else
                    {
                        if (priceold00 - price000 < 0)
                        {
                            // Borrow case with price00 0.32: 2.03 - 0.05 gives fraction 0.03 -
                            // 0.05 = -0.02. add11 becomes -1, end11 becomes 0.02, and the result
                            // is 2 - 1 + 0.32 - 0.02 = 1.30, which is the inverse of the carry
                            // example.
                            add11 = -1 - (int)((priceold00 - price000) / price00);
                            end11 = Math.Abs(priceold00 - price000) % price00;

                            // A negative integer total means the result has crossed below zero.
                            // The remaining fraction is then counted down from the integer above
                            // instead of up from the integer below.
                            if (priceoldadd0 + priceadd0 + add11 >= 0)
                                returnPrice = priceoldadd0 + priceadd0 + add11 + price00 - end11;
                            else
                                returnPrice = priceoldadd0 + priceadd0 + add11 + 1 - (price00 - end11);
                        }
                        else
                        {
                            end11 = priceold00 - price000;
                            returnPrice = priceoldadd0 + priceadd0 + add11 + end11;
                        }
                    }
                }
                else
                {
                    if (needAddPrice >= 0)
                    {
                        // Old price negative and step positive: a fraction step larger than the
                        // old fraction pulls the value up past the next integer toward zero.
                        if (price000 - priceold00 > 0)
                        {
                            add11 = (int)((price000 - priceold00) / price00) + 1;
                            end11 = (price000 - priceold00) % price00;
                            if (priceoldadd0 + priceadd0 + add11 > 0)
                                returnPrice = priceoldadd0 + priceadd0 + add11 + end11;
                            else
                                returnPrice = priceoldadd0 + priceadd0 + add11 - (price00 - end11);
                        }
                        else
                        {
                            end11 = priceold00 - price000;
                            returnPrice = priceoldadd0 + priceadd0 + add11 - end11;
                        }
                    }
                    else
                    {
                        // Both negative: the fractions grow in magnitude and carry away from zero,
                        // so add11 is subtracted.
                        if (priceold00 + price000 >= price00)
                        {
                            add11 = (int)((priceold00 + price000) / price00);
                            end11 = Math.Abs(priceold00 + price000) % price00;
                            returnPrice = priceoldadd0 + priceadd0 - add11 - end11;
                        }
                        else
                        {
                            end11 = priceold00 + price000;
                            returnPrice = priceoldadd0 + priceadd0 + add11 - end11;
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any exception is logged and 0 is returned, not oldPrice.
                logException(ex);
            }
            return returnPrice;
        }
        /// <summary>
        /// 交易类型
        /// 由类型到名字的转换

        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getTradeTypeNameByCode(string code)
        {
            try
            {
                // Codes that isNull accepts give an empty string instead of a name.
                if (isNull(code)) return "";
                if (code == "C") return GlobalConstants.TRADE_TRADETYPE_MARKET;
                if (code == "R") return GlobalConstants.TRADE_TRADETYPE_FORCE;
                if (code == "D") return GlobalConstants.TRADE_TRADETYPE_DEALER;
                if (code == "Y") return GlobalConstants.TRADE_TRADETYPE_YINGSUN;
                if (code == "T") return GlobalConstants.TRADE_TRADETYPE_TIAOJIAN;
                // Any code not listed here maps to the same name as "C".
                return GlobalConstants.TRADE_TRADETYPE_MARKET;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return "";
        }
        public static NetInfo generateOrderInfoByWeituoInfo(WeiTuoInfo weituo)
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                OrderInfo orderInfo = new OrderInfo();
                orderInfo.userId = weituo.userId;
                // Every order built here is marked "C" in FIsRiskOrder.
                orderInfo.FIsRiskOrder = "C";
                orderInfo.strategyId = weituo.strategyId;
                // htsType is copied only for the exact string "STARTEGY"; other values leave the
                // OrderInfo default in place.
                if (weituo.htsType == "STARTEGY")
                    orderInfo.htsType = "STARTEGY";
                ZiJinInfo zijinInfo = getZiJinInfoByWeiTuoInfo(weituo);
                // Without matching ZiJinInfo the account number stays unset, and netInfo.accountNo
                // below repeats that.
                if (zijinInfo != null)
                    orderInfo.accountNo = zijinInfo.accountNo;
                orderInfo.exchangeCode = weituo.jiaoyisuo_code;  //交易所代码

                orderInfo.code = weituo.code;  //合约代码
                orderInfo.buySale = getBuySaleByName(weituo.buySale);  //买卖方向

                orderInfo.orderNumber = weituo.tradeNumber;  //委托数量
                orderInfo.orderPrice = weituo.tradePrice;  //委托价格

                orderInfo.tradeType = weituo.fillType; //成交类型
                orderInfo.priceType = weituo.priceType; //报单价格类型

                orderInfo.triggerPrice = weituo.triggerPrice; //触发价格

                orderInfo.validDate = getValidateByName(weituo.validDate);  //报单有效性

                netInfo.code = CommandCode.ORDER;
                netInfo.clientNo = weituo.userId; //id号
                netInfo.localSystemCode = weituo.localNo;
                netInfo.accountNo = orderInfo.accountNo;
                netInfo.exchangeCode = orderInfo.exchangeCode;
                netInfo.todayCanUse = "0";
                // This writes to the caller's WeiTuoInfo, as does the next line.
                // orderInfo.orderPrice was taken from tradePrice before this point.
                if (weituo.priceType == "2" || weituo.priceType == "4")
                    weituo.tradePrice = "";
                weituo.accountNo = orderInfo.accountNo;
                // infoT is serialized from orderInfo here, so every order field must already be
                // set.
                netInfo.infoT = orderInfo.MyToString();
                return netInfo;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // Any exception is logged and null is returned, so callers must handle a null NetInfo.
            return null;
        }
        #region 升降价格

        /// <summary>
        /// Steps a price box by one tick. A Value above the number in updown.Text counts as up;
        /// anything else counts as down.
        /// </summary>
        public static void NumericUpDownValueChangedPrice(ZDTextBoxTouMing textBox, ZDNumericUpDown updown, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                if (updown != null && stockInfo != null)
                {
                    // An empty box is filled only on an up step. The value comes from the first
                    // non-empty of current, buy and sell price, then the last trade price for
                    // futures or the previous close otherwise.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                        {
                            textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                            if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                            if (string.IsNullOrEmpty(textBox.Text))
                            {
                                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                    textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice);
                                else
                                    textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldClose);
                            }
                            // The decimal places depend on the price itself, so they are looked up
                            // after the box has been filled.
                            int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                            textBox.Text = GlobalFunctions.getFormatMoney(textBox.Text, len);
                            if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    }
                    else
                    {
                        decimal close = GlobalFunctions.PaseDecimal(textBox.Text);
                        int len = getMoneyDotLength(stockInfo, close);
                        
                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, true));
                        // A zero tick leaves the text untouched. It also keeps the modulo below
                        // from dividing by zero.
                        if (cha == 0) return;
                        // yu is how far the price sits above the tick grid. With tick 0.05, 10.12
                        // has yu 0.02.
                        decimal yu = close % cha;
                        if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                        {
                            // Snap down to the grid, then add one tick: 10.12 becomes 10.15 and
                            // 10.10 becomes 10.15. This overload uses plain decimal arithmetic
                            // without addPrice carry.
                            textBox.Text = getFormatMoney(((close-yu) + cha).ToString(), len);
                        }
                        else
                        {
                            // Going down, an off-grid price snaps to the grid below (10.12 to
                            // 10.10), and an on-grid price drops a whole tick (10.10 to 10.05).
                            if (yu > 0)
                                textBox.Text = getFormatMoney(((close - yu)).ToString(), len);
                            else
                                textBox.Text = getFormatMoney(((close - cha)).ToString(), len);
                            // Results at or below zero are cleared unless the box allows
                            // negatives.
                            if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    } 
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Converts the up/down control change into addFlag and applies the shared price-step
        /// rules.
        /// </summary>
        public static void NumericUpDownValueChangedPrice(ZDTextBoxBack textBox, ZDNumericUpDown updown, StockInfo stockInfo,bool canFushu=true)
        {
            try
            {
                bool addFlag = false;
                if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                {
                    addFlag = true;
                }
                NumericUpDownValueChangedPrice(textBox, addFlag, stockInfo, canFushu);
                
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static void NumericUpDownValueChangedPrice(ZDTextBoxWithUpDown textBox, ZDNumericUpDown updown, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                bool addFlag = false;
                if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                {
                    addFlag = true;
                }
                NumericUpDownValueChangedPrice(textBox.textBox, addFlag, stockInfo, canFushu);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Steps a price box one tick up or down. On a non-empty box the up step always goes
        /// through addPrice, so overseas-futures carry applies.
        /// </summary>
        public static void NumericUpDownValueChangedPrice(ZDTextBoxBack textBox, bool addFlag, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                // Negative prices are allowed only for product types "S" and "D", and only when
                // the box is not integer-only. This overwrites CanFuShu before the checks below
                // read it.
                if (stockInfo != null && !textBox.IsIntData)
                {
                    if (stockInfo.productType == "S" || stockInfo.productType == "D")
                        textBox.CanFuShu = true;
                    else
                        textBox.CanFuShu = false;
                }
                if (stockInfo != null)
                {
                    // Unlike the ZDTextBoxTouMing overload, an empty box is filled on both up and
                    // down steps. It also falls back to lastBuyPrice and lastSalePrice, not
                    // buyPrice and salePrice.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                        if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.lastBuyPrice);
                        if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.lastSalePrice);
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice);
                            else
                                textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldClose);
                        }
                        int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        // If no market price yields a number, the box starts at one tick. A down
                        // step gives minus one tick, but only where negatives are allowed.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                        {
                            decimal dotChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox.Text, stockInfo, addFlag));
                            if (addFlag)
                                textBox.Text = dotChange.ToString();
                            else if (textBox.CanFuShu)
                                textBox.Text = "-" + dotChange.ToString();
                        }
                        textBox.Text = GlobalFunctions.getFormatMoney(textBox.Text, len);
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                        {
                            textBox.Text = "";
                        }
                    }
                    else
                    {
                        decimal close = GlobalFunctions.PaseDecimal(textBox.Text);
                        int len = getMoneyDotLength(stockInfo, close);

                        // The tick is looked up for this price and direction, so it is recomputed
                        // on every step.
                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, addFlag));
                        if (cha == 0) return;
                        decimal yu = close % cha;
                        if (addFlag)
                        {
                            // Snap down to the grid, then add one tick through addPrice. With tick
                            // 0.05, 10.12 becomes 10.15.
                            textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo,close - yu, cha).ToString(), len);
                        }
                        else
                        {
                            // An off-grid value snaps down without addPrice. Only a full one-tick
                            // drop uses addPrice with a negative step.
                            if (yu > 0)
                                textBox.Text = getFormatMoney((close - yu).ToString(), len);
                            else
                                textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo, close, -cha).ToString(), len);
                            if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Same rules as the ZDTextBoxBack overload, applied to a TextBoxBack.
        /// </summary>
        public static void NumericUpDownValueChangedPrice(TextBoxBack textBox, bool addFlag, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                if (stockInfo != null && !textBox.IsIntData)
                {
                    if (stockInfo.productType == "S" || stockInfo.productType == "D")
                        textBox.CanFuShu = true;
                    else
                        textBox.CanFuShu = false;
                }
                if (stockInfo != null)
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                        if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.lastBuyPrice);
                        if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.lastSalePrice);
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice);
                            else
                                textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldClose);
                        }
                        int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                        {
                            decimal dotChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox.Text, stockInfo, addFlag));
                            if (addFlag)
                                textBox.Text = dotChange.ToString();
                            else if (textBox.CanFuShu)
                                textBox.Text = "-" + dotChange.ToString();
                        }
                        textBox.Text = GlobalFunctions.getFormatMoney(textBox.Text, len);
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                        {
                            textBox.Text = "";
                        }
                    }
                    else
                    {
                        decimal close = GlobalFunctions.PaseDecimal(textBox.Text);
                        int len = getMoneyDotLength(stockInfo, close);

                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, addFlag));
                        if (cha == 0) return;
                        decimal yu = close % cha;
                        if (addFlag)
                        {
                            textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo,close - yu, cha).ToString(), len);
                        }
                        else
                        {
                            if (yu > 0)
                                textBox.Text = getFormatMoney((close - yu).ToString(), len);
                            else
                                textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo, close, -cha).ToString(), len);
                            if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 升降数量

        /// <summary>
        /// Steps a quantity box by the lot size. An empty box is filled only on an up step.
        /// </summary>
        public static void NumericUpDownValueChangedNumber(ZDTextBoxTouMing textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    int newStep = step;
                    // The instrument's lot size replaces the step argument. A lot size that parses
                    // to zero or less falls back to 1.
                    if (textBox.stockInfo != null) newStep = GlobalFunctions.PaseInt(textBox.stockInfo.FLotSize);
                    if (newStep <= 0) newStep = 1;
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                        {
                            // A focused box gets raw digits so editing is not disturbed by
                            // formatting. An unfocused box gets the formatted text.
                            if (textBox.textBox.Focused)
                                textBox.Text = newStep.ToString();
                            else
                                textBox.Text = getTextFomatting(newStep.ToString());
                        }

                    }
                    else
                    {
                        // Separators are stripped before parsing, since the unfocused box may
                        // display formatted text.
                        int lots = PaseInt(textBox.Text.Replace(",", ""));
                        int yu = 0;
                        if (newStep != 0)
                        {
                            // With lot size 100, 250 has yu 50. Up gives 300, down gives 200, and
                            // down from 300 gives 200.
                            yu = lots % newStep;
                        }
                        if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = ((lots - yu) + newStep).ToString();
                            else
                                textBox.Text = getTextFomatting(((lots - yu) + newStep).ToString());
                        }
                        else
                        {
                            if (yu > 0)
                                if (textBox.textBox.Focused)
                                    textBox.Text = ((lots - yu)).ToString();
                                else
                                    textBox.Text = getTextFomatting(((lots - yu)).ToString());
                            else
                                if (textBox.textBox.Focused)
                                    textBox.Text = ((lots - newStep)).ToString();
                                else
                                    textBox.Text = getTextFomatting(((lots - newStep)).ToString());
                        }
                        // Non-positive quantities are cleared unless the box itself allows
                        // negatives.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                        {
                            textBox.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static void NumericUpDownValueChangedNumber(ZDTextBoxBack textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    bool addFlag = false;
                    if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        addFlag = true;
                    }
                    NumericUpDownValueChangedNumber(textBox, addFlag, step, canFushu);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public static void NumericUpDownValueChangedNumber(ZDTextBoxWithUpDown textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    bool addFlag = false;
                    if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        addFlag = true;
                    }
                    NumericUpDownValueChangedNumber(textBox.textBox, addFlag, step, canFushu);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Step priority: the step argument, then the lot size from stockInfo, then
        /// MinChangedValue, with later ones winning. A final value of zero or less becomes 1.
        /// </summary>
        public static void NumericUpDownValueChangedNumber(ZDTextBoxBack textBox, bool addFlag, int step = 1, bool canFushu = false)
        {
            try
            {
                if (textBox != null)
                {
                    int newStep = step;
                    if (textBox.stockInfo != null) newStep = GlobalFunctions.PaseInt(textBox.stockInfo.FLotSize);
                    // MinChangedValue is truncated to int, so a value below 1 ends up as step 1.
                    if (textBox.MinChangedValue != 0) newStep = (int)textBox.MinChangedValue;
                    if (newStep <= 0) newStep = 1;
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        if (addFlag)
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = newStep.ToString();
                            else
                                textBox.Text = getTextFomatting(newStep.ToString());
                        }
                        else if (canFushu)
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = "-" + newStep;
                            else
                                textBox.Text = getTextFomatting("-" + newStep);
                        }
                    }
                    else
                    {
                        int lots = PaseInt(textBox.Text.Replace(",", ""));
                        int yu = 0;
                        if (newStep != 0)
                        {
                            yu = lots % newStep;
                        }
                        if (addFlag)
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = ((lots - yu) + newStep).ToString();
                            else
                                textBox.Text = getTextFomatting(((lots - yu) + newStep).ToString());
                        }
                        else
                        {
                            if (yu > 0)
                                if (textBox.textBox.Focused)
                                    textBox.Text = ((lots - yu)).ToString();
                                else
                                    textBox.Text = getTextFomatting(((lots - yu)).ToString());
                            else
                                if (textBox.textBox.Focused)
                                    textBox.Text = ((lots - newStep)).ToString();
                                else
                                    textBox.Text = getTextFomatting(((lots - newStep)).ToString());
                        }
                        // Clearing also follows the canFushu parameter, not the box's own
                        // CanFuShu.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !canFushu)
                        {
                            textBox.Text = "";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Quantity stepping for a spin editor. The step comes from Properties.Increment, or from
        /// the lot size when the editor type is Quality.
        /// </summary>
        public static void SetChangedValue(ZDSpinEdit textBox, bool addFlag)
        {
            try
            {
                // The int cast truncates, so an increment of 0.5 becomes 0 and is then raised to
                // 1.
                int newStep = (int)textBox.Properties.Increment;
                if (textBox.SpinEditType == SpinEditType.Quality && textBox.StockInfo != null)
                    newStep = GlobalFunctions.PaseInt(textBox.StockInfo.FLotSize);
                if (newStep <= 0) newStep = 1;
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    if (addFlag)
                    {
                        if (textBox.Focused)
                            textBox.Text = newStep.ToString();
                        else
                            textBox.Text = getTextFomatting(newStep.ToString());
                    }
                    else if (textBox.CanFuShu)
                    {
                        if (textBox.Focused)
                            textBox.Text = "-" + newStep;
                        else
                            textBox.Text = getTextFomatting("-" + newStep);
                    }
                }
                else
                {
                    int lots = PaseInt(textBox.Text.Replace(",", ""));
                    int yu = 0;
                    if (newStep != 0)
                    {
                        yu = lots % newStep;
                    }
                    if (addFlag)
                    {
                        if (textBox.Focused)
                            textBox.Text = ((lots - yu) + newStep).ToString();
                        else
                            textBox.Text = getTextFomatting(((lots - yu) + newStep).ToString());
                    }
                    else
                    {
                        if (yu > 0)
                            if (textBox.Focused)
                                textBox.Text = ((lots - yu)).ToString();
                            else
                                textBox.Text = getTextFomatting(((lots - yu)).ToString());
                        else
                            if (textBox.Focused)
                                textBox.Text = ((lots - newStep)).ToString();
                            else
                                textBox.Text = getTextFomatting(((lots - newStep)).ToString());
                    }
                    if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                    {
                        // The spin editor is cleared through EditValue instead of Text.
                        textBox.EditValue = null;
                    }

                }
                
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// spinedit的向上向下的触发事件
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="addFlag"></param>
        public static void SetChangedValuePrice(ZDSpinEdit textBox, bool addFlag)
        {
            try
            {
                StockInfo stockInfo = textBox.StockInfo;
                if (stockInfo != null && !textBox.IsIntData)
                {
                    // Futures are also allowed negative prices here, unlike the text-box
                    // overloads.
                    if (stockInfo.TradeType == TradeType.Futures || stockInfo.productType == "S" || stockInfo.productType == "D")
                        textBox.CanFuShu = true;
                    else
                        textBox.CanFuShu = false;
                }
                if (stockInfo != null)
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                        if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.lastBuyPrice);
                        if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.lastSalePrice);
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice);
                            else
                                textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldClose);
                        }
                        int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                        {
                            decimal dotChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox.Text, stockInfo, addFlag));
                            if (addFlag)
                                textBox.Text = dotChange.ToString();
                            else if (textBox.CanFuShu)
                                textBox.Text = "-" + dotChange.ToString();
                        }
                        textBox.Text = GlobalFunctions.getFormatMoney(textBox.Text, len);
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                        {
                            // Clearing goes through EditValue, as in SetChangedValue.
                            textBox.EditValue = null;
                        }
                    }
                    else
                    {
                        decimal close = GlobalFunctions.PaseDecimal(textBox.Text);
                        int len = getMoneyDotLength(stockInfo, close);

                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, addFlag));
                        if (cha == 0) return;
                        decimal yu = close % cha;
                        if (addFlag)
                        {
                            textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo, close - yu, cha).ToString(), len);
                        }
                        else
                        {
                            if (yu > 0)
                                textBox.Text = getFormatMoney((close - yu).ToString(), len);
                            else
                                textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo, close, -cha).ToString(), len);
                            if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                            {
                                textBox.EditValue = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Rounds an off-grid price down to the tick grid. With tick 0.05, 10.12 becomes 10.10.
        /// </summary>
        public static decimal CorrectPrice(StockInfo stockInfo, decimal price)
        {
            try
            {
                int len = getMoneyDotLength(stockInfo, price);

                decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(price.ToString(), stockInfo, false));
                // A zero tick, or any exception, returns the price unchanged.
                if (cha == 0) return price;
                decimal yu = price % cha;
                // Only a positive remainder is corrected. On-grid prices pass through as they are.
                if (yu > 0)
                {
                    price = (getFormatMoney((price - yu).ToString(), len)).Decimal();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return price;
        }
        #region 升降成交价

        /// <summary>
        /// 升降数量

        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="addFlag"></param>
        /// <param name="step"></param>
        /// <param name="canFushu"></param>
        public static void NumericUpDownValueChangedNumber(TextBoxBack textBox, bool addFlag, int step = 1, bool canFushu = false)
        {
            try
            {
                if (textBox != null)
                {
                    int newStep = step;
                    if (textBox.stockInfo != null) newStep = GlobalFunctions.PaseInt(textBox.stockInfo.FLotSize);
                    if (textBox.MinChangedValue != 0) newStep = (int)textBox.MinChangedValue;
                    if (newStep <= 0) newStep = 1;
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        if (addFlag)
                        {
                            if (textBox.Focused)
                                textBox.Text = newStep.ToString();
                            else
                                textBox.Text = getTextFomatting(newStep.ToString());
                        }
                        else if (canFushu)
                        {
                            if (textBox.Focused)
                                textBox.Text = "-" + newStep;
                            else
                                textBox.Text = getTextFomatting("-" + newStep);
                        }
                    }
                    else
                    {
                        int lots = PaseInt(textBox.Text.Replace(",", ""));
                        int yu = 0;
                        if (newStep != 0)
                        {
                            yu = lots % newStep;
                        }
                        if (addFlag)
                        {
                            if (textBox.Focused)
                                textBox.Text = ((lots - yu) + newStep).ToString();
                            else
                                textBox.Text = getTextFomatting(((lots - yu) + newStep).ToString());
                        }
                        else
                        {
                            if (yu > 0)
                                if (textBox.Focused)
                                    textBox.Text = ((lots - yu)).ToString();
                                else
                                    textBox.Text = getTextFomatting(((lots - yu)).ToString());
                            else
                                if (textBox.Focused)
                                    textBox.Text = ((lots - newStep)).ToString();
                                else
                                    textBox.Text = getTextFomatting(((lots - newStep)).ToString());
                        }
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !canFushu)
                        {
                            textBox.Text = "";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 升降价格基准设置

        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="updown"></param>
        /// <param name="step"></param>
        /// <param name="fushuFlag"></param>
        public static void NumericUpDownValueChangeSet(ZDTextBoxBack textBox, ZDNumericUpDown updown, double step, bool fushuFlag = false)
        {
            // Steps by a fixed amount in double arithmetic with no grid snapping. Text that does
            // not parse counts as 0.
            try
            {
                if (updown != null && textBox != null)
                {
                    double oldValue = 0;
                    if (!double.TryParse(textBox.Text.Trim(), out oldValue))
                    {
                        oldValue = 0;
                    }
                    // When Value equals the number in Text no step is taken, but the text is still
                    // rewritten or cleared below.
                    if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        oldValue = oldValue + step;
                    }
                    else if (updown.Value < GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        oldValue = oldValue - step;
                    }
                    if (oldValue > 0)
                    {
                        textBox.Text = oldValue.ToString();
                    }
                    else if (oldValue == 0)
                    {
                        textBox.Text = "";
                    }
                    else if (fushuFlag)
                    {
                        textBox.Text = oldValue.ToString();
                    }
                    else
                    {
                        textBox.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are dropped here instead of logged.
                ex.GetHashCode();
            }
        }

        public static void NumericUpDownValueChangeSet(ZDTextBoxWithUpDown textBox, ZDNumericUpDown updown, double step, bool fushuFlag = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    double oldValue = 0;
                    if (!double.TryParse(textBox.Text.Trim(), out oldValue))
                    {
                        oldValue = 0;
                    }
                    if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        oldValue = oldValue + step;
                    }
                    else if (updown.Value < GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        oldValue = oldValue - step;
                    }
                    if (oldValue > 0)
                    {
                        textBox.Text = oldValue.ToString();
                    }
                    else if (oldValue == 0)
                    {
                        textBox.Text = "";
                    }
                    else if (fushuFlag)
                    {
                        textBox.Text = oldValue.ToString();
                    }
                    else
                    {
                        textBox.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ex.GetHashCode();
            }
        }
        #endregion

        /// <summary>
        /// Adds or subtracts the step as a double without snapping to multiples, unlike the
        /// lot-size overloads.
        /// </summary>
        public static void NumericUpDownValueChangedMultipleNumber(ZDTextBoxBack textBox, ZDNumericUpDown updown, double step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    double newStep = step;
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = newStep.ToString();
                            else
                                textBox.Text = getTextFomatting(newStep.ToString());
                        }
                        else if (canFushu)
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = "-" + newStep;
                            else
                                textBox.Text = getTextFomatting("-" + newStep);
                        }
                    }
                    else
                    {
                        double lots = PaseDouble(textBox.Text.Replace(",", ""));
                        if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = (lots + newStep).ToString();
                            else
                                textBox.Text = getTextFomatting((lots + newStep).ToString());
                        }
                        else
                        {
                            if (textBox.textBox.Focused)
                                textBox.Text = ((lots - newStep)).ToString();
                            else
                                textBox.Text = getTextFomatting(((lots - newStep)).ToString());
                        }
                        // The parse for this check follows the formatting, so a formatted negative
                        // value is also cleared unless canFushu is set.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !canFushu)
                        {
                            textBox.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #region 回填方向

        /// <summary>
        /// Pre-fills the direction box. Returns true when the text is unchanged, not when it was
        /// filled.
        /// </summary>
        public static bool fillDirect(ZDTextBoxBack direct)
        {
            // direct is read outside the try, so a null argument throws to the caller.
            string OldValue = direct.Text;
            try
            {
                // After a double click the direction is taken from the clicked side. Side 1 fills
                // sell and side 2 fills buy, each with its configured colour.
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
            catch (Exception ex)
            {
                logException(ex);
            }
            return direct.Text == OldValue;
        }
        #endregion
    }
}
