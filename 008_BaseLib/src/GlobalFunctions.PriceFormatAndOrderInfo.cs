/*
 * Static helpers for a trading client: they round decimals and snap order prices to a tick size,
 * and they step foreign-futures prices whose fractional digits count sub-units. They also map
 * one-letter trade-type codes to names, build an ORDER network message from an order-entry record,
 * and step quantity text boxes up or down by whole lots. The methods share no state; they read
 * only their arguments, fields of the objects passed in, and GlobalConstants. Each method catches
 * its own exceptions and falls back to a default: the input unchanged, zero, an empty string or
 * null. Several of them log the exception first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Drawing.Printing;
using BaseLib.Bean;

namespace BaseLib
{
    public partial class GlobalFunctions
    {




        /// <summary>
        /// 对decimal数据进行格式化
        /// </summary>
        /// <param name="data"> 要格式化的decimal数据</param>
        /// <param name="dotLen"> 要格式化的数据小数点后面的位数 </param>
        /// <param name="type"> 格式化类型 0为四舍五入 1为向下保留 2为向上保留</param>
        /// <returns></returns>
        public static decimal FormatDecimal(decimal data, int dotLen, int type = 0)
        {
            // Any exception, such as an overflow while scaling or a negative dotLen passed to
            // Math.Round, makes the method return data unchanged.
            try
            {
                switch (type)
                {
                    case 0:
                        // Midpoint values round away from zero, so 2.345 with dotLen 2 gives 2.35
                        // and -2.345 gives -2.35.
                        return Math.Round(data, dotLen, MidpointRounding.AwayFromZero);
                    // 向下保留
                    case 1:
                        // The scale is "1" followed by dotLen zeros, so dotLen 3 gives 1000. A
                        // dotLen of 0 or less gives 1, which floors to an integer. From dotLen 10
                        // on, Convert.ToInt32 overflows and the catch returns data unchanged.
                        string floorScaleText = "1";
                        for (int j = 1; j <= dotLen; j++)
                        {
                            floorScaleText += "0";
                        }
                        int floorScale = Convert.ToInt32(floorScaleText);
                        // Math.Floor always moves toward negative infinity: 1.239 with dotLen 2
                        // becomes 123.9, then 123, then 1.23. A negative value such as -1.231
                        // becomes -1.24.
                        return (Math.Floor(data * floorScale)) / floorScale;
                    // 向上保留
                    case 2:
                        string ceilingScaleText = "1";
                        for (int j = 1; j <= dotLen; j++)
                        {
                            ceilingScaleText += "0";
                        }
                        // The scale is built as in the floor case; 1.231 with dotLen 2 becomes
                        // 123.1, then 124, then 1.24.
                        int ceilingScale = Convert.ToInt32(ceilingScaleText);
                        return (Math.Ceiling(data * ceilingScale)) / ceilingScale;
                    //带截位的 FormatDecimal格式化
                    case 3:
                        // The value goes through its string form, getFormatMoney and PaseDecimal,
                        // so the result depends on those helpers rather than on Math.
                        return GlobalFunctions.PaseDecimal(getFormatMoney(data.ToString(), dotLen));
                    // Any type code other than 0 to 3 leaves the value as it is.
                    default:
                        return data;
                }

            }
            catch (System.Exception)
            {
                return data;
            }
        }

        /// <summary>
        /// 调整买入价格,使之符合最小变化价格
        /// </summary>
        /// <param name="orderPrice"> 原始价格</param>
        /// <param name="minPriceChange"> 最小变化价格</param>
        /// <param name="buySale"> 买卖方向</param>
        /// <param name="dotLen"> 数据的小数点位数</param>
        /// <returns></returns>
        public static Decimal AdjustOrderPrice(Decimal orderPrice, Decimal minPriceChange, String buySale, int dotLen)
        {
            try
            {
                decimal retOrderPrice = orderPrice;
                // A zero tick means no grid to snap to. Returning here also keeps the modulo below
                // from dividing by zero.
                if (minPriceChange == decimal.Zero)
                {
                    return orderPrice;
                }
                // For ticks below 1 the remainder is taken from the fractional part only. Price
                // 12.37 with tick 0.05 gives fraction 0.37 and remainder 0.02, so a buy becomes
                // 12.35 and a sale becomes 12.40. A price already on the tick stays unchanged for
                // both sides.
                if (minPriceChange < 1)
                {
                    // The cast truncates toward zero and throws OverflowException outside the int
                    // range; the catch then returns the original price.
                    int intValue = (int)retOrderPrice;
                    decimal xiaoShu = (retOrderPrice - intValue) % minPriceChange;
                    // A negative price leaves a negative remainder, which fails this test, so such
                    // prices pass through unchanged.
                    if (xiaoShu > decimal.Zero)
                    {
                        retOrderPrice = retOrderPrice - xiaoShu;
                        if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            retOrderPrice = retOrderPrice + minPriceChange;
                    }
                }
                else
                {
                    // For whole-number ticks the remainder comes from the full price. Price 1237
                    // with tick 5 leaves 2, so a buy becomes 1235 and a sale becomes 1240.
                    decimal ret = retOrderPrice % minPriceChange;
                    if (ret > decimal.Zero)
                    {
                        retOrderPrice = retOrderPrice - ret;
                        if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            retOrderPrice = retOrderPrice + minPriceChange;
                    }
                }
                return retOrderPrice;

            }
            catch (System.Exception)
            {
                return orderPrice;
            }

        }


        /// <summary>
        /// 判断数据是否为decimal类型
        /// </summary>
        /// <param name="value">值</param>
        /// <returns></returns>
        public static bool IsDecimal(string value)
        {
            decimal d;
            // Parsing follows the current culture's number format. A null or empty string gives
            // false.
            return decimal.TryParse(value, out d);
        }


        /// <summary>
        /// 根据合约类型来加上对应的最小变化单位
        /// </summary>
        /// <param name="stockInfo">合约信息</param>
        /// <param name="oldPrice">原始价格</param>
        /// <param name="needAddPrice">需要增加的单位</param>
        /// <returns></returns>
        public static decimal addPrice(StockInfo stockInfo, decimal oldPrice, decimal needAddPrice)
        {
            // If an exception is caught below, ret keeps this zero and the method returns 0 rather
            // than the old price.
            decimal ret = decimal.Zero;
            try
            {
                // Plain addition applies unless the contract is foreign futures with a nonzero
                // dotLength and unit; a null stockInfo also takes this path.
                if (stockInfo == null || stockInfo.dotLength == 0 || stockInfo.unit == 0 || stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                {
                    return oldPrice + needAddPrice;
                }

                // The roll-over point is unit / 10^dotLength. For example, unit 32 and dotLength 2
                // give 0.32, so fractional digits .00 to .31 count sub-units and .32 carries into
                // the integer part.
                decimal changeValueThis = GlobalFunctions.PaseDecimal(stockInfo.unit.ToString()) / GlobalFunctions.PaseDecimal(Math.Pow(10, stockInfo.dotLength).ToString());
                // A roll-over point of exactly 1 behaves like ordinary decimal arithmetic, so
                // plain addition gives the same result.
                if (changeValueThis == Decimal.One)
                {
                    return oldPrice + needAddPrice;
                }

                decimal changeValue = decimal.Zero;
                // The step is split into a truncated integer part and an absolute fractional part.
                // The fractional part is read only when the step's string form contains a period.
                int step = 0;
                {
                    //在要修改为比较的数据
                    step = (int)needAddPrice;
                    //最小变化单位
                    if (needAddPrice.ToString().IndexOf(".") >= 0)
                    {
                        changeValue = Math.Abs(needAddPrice) % 1;
                    }
                }

                // The old price is split the same way: intDate keeps the sign, orignChangeValue is
                // always non-negative.
                decimal orignChangeValue = decimal.Zero;
                int intDate = 0;
                {
                    //原始价格
                    intDate = (int)oldPrice;
                    if (oldPrice.ToString().IndexOf(".") >= 0)
                    {
                        orignChangeValue = Math.Abs(oldPrice) % 1;
                    }
                }


                int moreStep = 0;
                decimal yushu = decimal.Zero;
                if (oldPrice >= decimal.Zero)
                {
                    #region 正数
                    if (needAddPrice >= decimal.Zero)
                    {
                        // Example with roll-over 0.32: 98.31 + 0.01 gives a fraction sum of 0.32,
                        // so moreStep is 1, the remainder is 0 and the result is 99.00. Smaller
                        // sums, such as 98.10 + 0.05, just add the fractions to give 98.15.
                        if (orignChangeValue + changeValue >= changeValueThis)
                        {
                            moreStep = (int)((orignChangeValue + changeValue) / changeValueThis);
                            yushu = (orignChangeValue + changeValue) % changeValueThis;
                            ret = intDate + step + moreStep + yushu;
                        }
                        else
                        {
                            yushu = (orignChangeValue + changeValue);
                            ret = intDate + step + moreStep + yushu;
                        }
                    }
                    else
                    {
                        // Borrowing is needed when the fraction being removed is larger than the
                        // old fraction. For 99.00 - 0.01, moreStep is -1 - 0 = -1, the remainder
                        // is 0.01 and the result is 98 + 0.32 - 0.01 = 98.31.
                        if (orignChangeValue - changeValue < decimal.Zero)
                        {
                            moreStep = -1 - (int)((orignChangeValue - changeValue) / changeValueThis);
                            yushu = Math.Abs(orignChangeValue - changeValue) % changeValueThis;
                            // When the integer part drops below zero, the complement is subtracted
                            // instead so the sign stays on the whole value. For 0.00 - 0.01 this
                            // gives -1 + 1 - 0.31 = -0.31.
                            if (intDate + step + moreStep < 0)
                            {
                                ret = intDate + step + moreStep + 1 - (changeValueThis - yushu);
                            }
                            else
                            {
                                ret = intDate + step + moreStep + changeValueThis - yushu;
                            }
                        }
                        else
                        {
                            // With no borrow the fractions subtract directly: 98.20 - 0.05 gives
                            // 98.15.
                            yushu = (orignChangeValue - changeValue);
                            ret = intDate + step + moreStep + yushu;
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 负数
                    if (needAddPrice >= decimal.Zero)
                    {

                        // For negative prices the fraction is added in magnitude terms. For -1.05
                        // + 0.10, the step's fraction exceeds the old one by 0.05, moreStep is 1,
                        // and because -1 + 0 + 1 is not positive the result is 0 - (0.32 - 0.05) =
                        // -0.27.
                        if (changeValue - orignChangeValue > decimal.Zero)
                        {
                            moreStep = 1 + (int)((changeValue - orignChangeValue) / changeValueThis);
                            yushu = (changeValue - orignChangeValue) % changeValueThis;//满足整数倍数,yushu=0;
                            if (intDate + step + moreStep > 0)
                            {
                                ret = intDate + step + moreStep + yushu;
                            }
                            else
                            {
                                ret = intDate + step + moreStep - (changeValueThis - yushu);
                            }
                        }
                        else
                        {
                            // When the added fraction does not exceed the old fraction, the
                            // magnitude shrinks: -0.31 + 0.05 gives 0 - 0.26 = -0.26.
                            yushu = (orignChangeValue - changeValue);
                            ret = intDate + step + moreStep - yushu;
                        }
                    }
                    else
                    {
                        // Going further negative rolls over in the same way as the positive case:
                        // -98.31 - 0.01 gives a fraction sum of 0.32, moreStep 1 and a result of
                        // -99.00. A sum below the roll-over point, such as -98.10 - 0.05, gives
                        // -98.15.
                        if (orignChangeValue + changeValue >= changeValueThis)
                        {
                            moreStep = (int)((orignChangeValue + changeValue) / changeValueThis);
                            yushu = Math.Abs(orignChangeValue + changeValue) % changeValueThis;
                            ret = intDate + step - moreStep - yushu;
                        }
                        else
                        {
                            yushu = (orignChangeValue + changeValue);
                            ret = intDate + step + moreStep - yushu;
                        }
                    }
                    #endregion
                }

            }
            catch (System.Exception e1)
            {
                // The exception is logged and the method falls through to return ret as computed
                // so far, normally the initial zero.
                logException(e1);
            }
            return ret;
        }


        /// <summary>
        /// 根据代码取得交易类型名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static String getTradeTypeNameByCode(String code)
        {
            try
            {
                // A code that isNull rejects yields an empty name rather than a default trade
                // type.
                if (isNull(code))
                {
                    return "";
                }
                if (code == "C")
                {
                    return GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
                else if (code == "R")
                {
                    return GlobalConstants.TRADE_TRADETYPE_FORCE;
                }
                else if (code == "D")
                {
                    return GlobalConstants.TRADE_TRADETYPE_DEALER;
                }
                else if (code == "Y")
                {
                    return GlobalConstants.TRADE_TRADETYPE_YINGSUN;
                }
                else if (code == "T")
                {
                    return GlobalConstants.TRADE_TRADETYPE_TIAOJIAN;
                }
                else
                {
                    // Any unrecognised code falls back to the same name as "C".
                    return GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
            }
            catch (System.Exception e1)
            {
                BaseLib.GlobalFunctions.logException(e1);
                // On an exception the name is empty, the same as for a null code.
                return "";
            }
        }



        /**根据委托信息生成一个指令信息*/
        public static CommonClassLib.NetInfo generateOrderInfoByWeituoInfo(WeiTuoInfo weituo)
        {
            try
            {
                // orderInfo carries the order fields and is serialised into the envelope netInfoO,
                // which carries routing data such as the client, local system code, account and
                // exchange.
                CommonClassLib.NetInfo netInfoO = new CommonClassLib.NetInfo();
                CommonClassLib.OrderInfo orderInfo = new CommonClassLib.OrderInfo();
                orderInfo.userId = weituo.userId;
                orderInfo.FIsRiskOrder = "C";
                orderInfo.strategyId = weituo.strategyId;
                // htsType is copied only for this exact value; any other value leaves the
                // OrderInfo default in place.
                if (weituo.htsType == "STARTEGY")
                {
                    orderInfo.htsType = "STARTEGY";
                }
                // If no fund record matches, accountNo keeps the OrderInfo default, and that value
                // is passed on to the envelope and back to weituo.
                ZiJinInfo ziJinInfoTemp = getZiJinInfoByWeiTuoInfo(weituo);
                if (ziJinInfoTemp != null)
                {
                    orderInfo.accountNo = ziJinInfoTemp.accountNo;
                }
                orderInfo.exchangeCode = weituo.jiaoyisuo_code;
                orderInfo.code = weituo.code;

                // The side and the validity period are stored by display name in weituo and
                // converted here through lookup helpers.
                orderInfo.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                orderInfo.orderNumber = weituo.tradeNumber;
                orderInfo.orderPrice = weituo.tradePrice;
                orderInfo.tradeType = weituo.fillType;
                orderInfo.priceType = weituo.priceType;
                orderInfo.triggerPrice = weituo.triggerPrice;

                orderInfo.validDate = GlobalFunctions.getValidateByName(weituo.validDate);

                netInfoO.code = CommonClassLib.CommandCode.ORDER;
                netInfoO.clientNo = weituo.userId;
                netInfoO.localSystemCode = weituo.localNo;
                netInfoO.accountNo = orderInfo.accountNo;
                netInfoO.exchangeCode = orderInfo.exchangeCode;
                netInfoO.todayCanUse = "0";

                // Clearing the price changes the caller's weituo, not the order. orderPrice was
                // already copied above, so the serialised order still carries the original price
                // string.
                if (weituo.priceType == "2" ||
                    weituo.priceType == "4")
                {
                    weituo.tradePrice = "";
                }
                // The resolved account number is written back into the caller's weituo object.
                weituo.accountNo = orderInfo.accountNo;

                // Serialisation must come after every orderInfo field is set, because later
                // changes to orderInfo would not reach infoT. A null weituo throws above, is
                // logged, and the method returns null.
                netInfoO.infoT = orderInfo.MyToString();

                return netInfoO;
            }
            catch (System.Exception e1)
            {
                logException(e1);
                return null;
            }
        }










        //刷新行情数量估值 ，当前是因为合约描述发生变化，可增加其他的判断 
        public static void NumericUpDownValueChangedNumber
            (ZDTextBoxTouMing textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    // The lot size comes from the contract's FLotSize when a contract is attached
                    // and otherwise from step. Any value of 0 or less becomes 1.
                    int lotSize = step;
                    if (textBox.stockInfo != null)
                    {
                        lotSize = PaseInt(textBox.stockInfo.FLotSize);
                    }
                    if (lotSize <= 0)
                    {
                        lotSize = 1;
                    }

                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // An increase is assumed when the control's Value is greater than the
                        // number parsed from its Text, and a decrease otherwise. With an empty
                        // box, an increase fills in one lot and a decrease leaves the box empty.
                        if (updown.Value > PaseDecimal(updown.Text))
                        {
                            // A focused box gets the plain digits; an unfocused one gets the text
                            // run through getTextFomatting.
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = lotSize.ToString();
                            }
                            else
                            {
                                textBox.Text = getTextFomatting(lotSize.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Commas are removed before parsing. C# % keeps the dividend's sign, so -7
                        // with lot 5 gives a remainder of -2.
                        int ccc = GlobalFunctions.PaseInt(textBox.Text.Replace(",", ""));
                        int yushu = 0;
                        if (lotSize != 0)
                            yushu = ccc % lotSize;
                        // An increase snaps down to a lot multiple and then adds one lot: 7 with
                        // lot 5 becomes 7 - 2 + 5 = 10.
                        if (updown.Value > PaseDecimal(updown.Text))
                        {
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = (ccc - yushu + lotSize).ToString();
                            }
                            else
                            {
                                textBox.Text = getTextFomatting((ccc - yushu + lotSize).ToString());
                            }

                        }
                        else
                        {
                            // A decrease off the grid snaps down to the multiple below (7 becomes
                            // 5); a value on the grid drops by one full lot (10 becomes 5).
                            // Negative values never pass this test, so -7 becomes -12.
                            if (yushu > 0)
                            {
                                if (textBox.textBox.Focused)
                                {
                                    textBox.Text = (ccc - yushu).ToString();
                                }
                                else
                                {
                                    textBox.Text = getTextFomatting((ccc - yushu).ToString());
                                }
                            }
                            else
                            {
                                if (textBox.textBox.Focused)
                                {
                                    textBox.Text = (ccc - lotSize).ToString();
                                }
                                else
                                {
                                    textBox.Text = getTextFomatting((ccc - lotSize).ToString());
                                }

                            }
                        }
                        // This overload checks the box's own CanFuShu property, not the canFushu
                        // argument. A result of zero or less is cleared unless that property
                        // allows it.
                        if (PaseDecimal(textBox.Text) <= decimal.Zero && !textBox.CanFuShu)
                        {
                            textBox.Text = "";
                        }
                    }
                }

            }
            catch (System.Exception e1)
            {
                logException(e1);
            }
        }





        //刷新行情数量估值 ，当前是因为合约描述发生变化，可增加其他的判断 
        public static void NumericUpDownValueChangedNumber
            (ZDTextBoxBack textBox, bool addFlag, int step = 1, bool canFushu = false)
        {
            try
            {
                if (textBox != null)
                {
                    // A nonzero MinChangedValue replaces the lot size and is truncated to int. A
                    // value such as 0.5 becomes 0, which the next check raises to 1.
                    int lotSize = step;
                    if (textBox.stockInfo != null)
                    {
                        lotSize = PaseInt(textBox.stockInfo.FLotSize);
                    }
                    if (textBox.MinChangedValue != decimal.Zero)
                    {
                        lotSize = (int)textBox.MinChangedValue;
                    }
                    if (lotSize <= 0)
                    {
                        lotSize = 1;
                    }

                    // Here the direction comes from addFlag rather than from the control's value.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        if (addFlag)
                        {
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = lotSize.ToString();
                            }
                            else
                            {
                                textBox.Text = getTextFomatting(lotSize.ToString());
                            }
                        }
                        else
                        {
                            // Stepping down from an empty box writes a negative lot only when
                            // canFushu is set; otherwise the box stays empty.
                            if (canFushu)
                            {
                                if (textBox.textBox.Focused)
                                {
                                    textBox.Text = "-" + lotSize;
                                }
                                else
                                {
                                    textBox.Text = getTextFomatting("-" + lotSize);
                                }
                            }

                        }
                    }
                    else
                    {
                        // The snapping below matches the other overload: 7 with lot 5 becomes 10
                        // when adding, and 5 when subtracting.
                        int ccc = GlobalFunctions.PaseInt(textBox.Text.Replace(",", ""));
                        int yushu = 0;
                        if (lotSize != 0)
                            yushu = ccc % lotSize;
                        if (addFlag)
                        {
                            if (textBox.textBox.Focused)
                            {
                                textBox.Text = (ccc - yushu + lotSize).ToString();
                            }
                            else
                            {
                                textBox.Text = getTextFomatting((ccc - yushu + lotSize).ToString());
                            }

                        }
                        else
                        {
                            if (yushu > 0)
                            {
                                if (textBox.textBox.Focused)
                                {
                                    textBox.Text = (ccc - yushu).ToString();
                                }
                                else
                                {
                                    textBox.Text = getTextFomatting((ccc - yushu).ToString());
                                }
                            }
                            else
                            {
                                if (textBox.textBox.Focused)
                                {
                                    textBox.Text = (ccc - lotSize).ToString();
                                }
                                else
                                {
                                    textBox.Text = getTextFomatting((ccc - lotSize).ToString());
                                }

                            }
                        }
                        // Unlike the other overload, this check uses the canFushu argument. A
                        // result of zero or less is cleared unless negatives are allowed.
                        if (PaseDecimal(textBox.Text) <= decimal.Zero && !canFushu)
                        {
                            textBox.Text = "";
                        }
                    }
                }

            }
            catch (System.Exception e1)
            {
                logException(e1);
            }
        }



    }
}
