/*
 * Steps the number in a trading input box up or down by one step when an up/down control or spin
 * editor changes. Wrapper overloads compare updown.Value with the number parsed from updown.Text
 * to get the direction, then pass a bool addFlag and the underlying text box to an addFlag
 * overload that does the work. The price overloads fill an empty box from a chain of StockInfo
 * prices. Otherwise they snap the current price to the grid given by getMinPriceChange and move
 * one step, formatting with getMoneyDotLength and getFormatMoney. The quantity overloads do the
 * same with whole lot steps or a fixed double step. Every method catches its own exceptions, so a
 * failure part-way leaves the text as far as it was written.
 */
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
        #region 升降价格

        /// <summary>
        /// Steps a price box by one tick. A Value above the number in updown.Text counts as up;
        /// anything else counts as down.
        /// </summary>
        public static void NumericUpDownValueChangedPrice(ZDTextBoxTouMing textBox, ZDNumericUpDown updown, StockInfo stockInfo, bool canFushu = true)
        {
            // Any exception from the controls or the parsing helpers goes to logException instead
            // of propagating out of the event handler.
            try
            {
                // When updown or stockInfo is null the method makes no change at all.
                if (updown != null && stockInfo != null)
                {
                    // An empty box is filled only on an up step. The value comes from the first
                    // non-empty of current, buy and sell price, then the last trade price for
                    // futures or the previous close otherwise.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // A down step, or a Value equal to the parsed Text, leaves an empty box
                        // empty in this overload.
                        if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                        {
                            // Each source is read only while the text is still empty after the
                            // previous assignment, so the first source that getMarketHideData
                            // turns into non-empty text wins.
                            textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                            if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                            if (string.IsNullOrEmpty(textBox.Text))
                            {
                                // The final fallback depends on the market: both futures market
                                // types use oldTradePrice, and every other market uses oldClose.
                                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                    textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice);
                                else
                                    textBox.Text = GlobalFunctions.getMarketHideData(stockInfo.oldClose);
                            }
                            // The decimal places depend on the price itself, so they are looked up
                            // after the box has been filled.
                            int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                            // The chosen market text is reformatted to len decimals before the
                            // sign check, so the check reads the text the user will see.
                            textBox.Text = GlobalFunctions.getFormatMoney(textBox.Text, len);
                            // This check runs only on the fill path. The step path below checks
                            // the sign only after a down step.
                            if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    }
                    else
                    {
                        // Named close, but it holds whatever number the box currently shows, not a
                        // closing price.
                        decimal close = GlobalFunctions.PaseDecimal(textBox.Text);
                        // Precision comes from the price before the step, so a step into a
                        // different price range keeps the old number of decimals.
                        int len = getMoneyDotLength(stockInfo, close);
                        
                        // This overload always asks for the up-direction step, even for a down
                        // step. The addFlag overloads pass the real direction.
                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, true));
                        // A zero tick leaves the text untouched. It also keeps the modulo below
                        // from dividing by zero.
                        if (cha == 0) return;
                        // yu is how far the price sits above the tick grid. With tick 0.05, 10.12
                        // has yu 0.02.
                        decimal yu = close % cha;
                        // The same Value-versus-Text comparison as above decides the direction, so
                        // an unchanged Value falls into the down branch.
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
                // The box keeps whatever text was assigned before the exception.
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
                // addFlag stays false both for a down step and for an unchanged Value, so both are
                // handled as down by the called overload.
                bool addFlag = false;
                if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                {
                    addFlag = true;
                }
                // Delegates to the addFlag overload, which also rewrites textBox.CanFuShu from
                // stockInfo before it steps.
                NumericUpDownValueChangedPrice(textBox, addFlag, stockInfo, canFushu);
                
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Same as the ZDTextBoxBack wrapper, but it steps the ZDTextBoxWithUpDown's inner textBox
        /// field and leaves the outer control's own Text alone.
        /// </summary>
        public static void NumericUpDownValueChangedPrice(ZDTextBoxWithUpDown textBox, ZDNumericUpDown updown, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                bool addFlag = false;
                if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                {
                    addFlag = true;
                }
                // Only the inner textBox changes. The direction is taken from updown exactly as in
                // the other wrappers.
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
            // Exceptions from any helper, including addPrice, end in the catch at the bottom with
            // the text as far as it was written.
            try
            {
                // Negative prices are allowed only for product types "S" and "D", and only when
                // the box is not integer-only. This overwrites CanFuShu before the checks below
                // read it.
                if (stockInfo != null && !textBox.IsIntData)
                {
                    // CanFuShu is reassigned on every call where stockInfo is present and the box
                    // accepts decimals, so any value set on the control elsewhere is replaced
                    // here.
                    if (stockInfo.productType == "S" || stockInfo.productType == "D")
                        textBox.CanFuShu = true;
                    else
                        textBox.CanFuShu = false;
                }
                // Without stockInfo the box is left exactly as it was.
                if (stockInfo != null)
                {
                    // Unlike the ZDTextBoxTouMing overload, an empty box is filled on both up and
                    // down steps. It also falls back to lastBuyPrice and lastSalePrice, not
                    // buyPrice and salePrice.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // The sources are tried in order, and each later one is read only while
                        // the text is still empty.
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
                        // len is taken from the market value before it may be replaced by the
                        // one-step value, so the step text is formatted with that precision.
                        int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        // If no market price yields a number, the box starts at one tick. A down
                        // step gives minus one tick, but only where negatives are allowed.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                        {
                            // The step is looked up for the zero text in the requested direction.
                            // For example, with a step of 0.01 an up step writes 0.01, and a down
                            // step writes -0.01 only when CanFuShu is set.
                            decimal dotChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox.Text, stockInfo, addFlag));
                            if (addFlag)
                                textBox.Text = dotChange.ToString();
                            else if (textBox.CanFuShu)
                                textBox.Text = "-" + dotChange.ToString();
                        }
                        // Formatting runs on whichever text the box now holds, whether a market
                        // price or the one-step value.
                        textBox.Text = GlobalFunctions.getFormatMoney(textBox.Text, len);
                        // When negatives are barred, a down step from nothing leaves the text at
                        // zero or empty, and this clears it.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                        {
                            textBox.Text = "";
                        }
                    }
                    else
                    {
                        // The box text is the base for the step. It is parsed again on each call,
                        // so manual edits between clicks are honoured.
                        decimal close = GlobalFunctions.PaseDecimal(textBox.Text);
                        int len = getMoneyDotLength(stockInfo, close);

                        // The tick is looked up for this price and direction, so it is recomputed
                        // on every step.
                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, addFlag));
                        // Returns before the modulo whenever getMinPriceChange yields zero,
                        // leaving the text as typed.
                        if (cha == 0) return;
                        // For negative prices the decimal remainder takes the sign of close, so yu
                        // is zero or negative. For example, -10.12 % 0.05 is -0.02, so an up step
                        // gives -10.10 + 0.05 = -10.05 through addPrice.
                        decimal yu = close % cha;
                        // addFlag alone decides the direction here, so the caller must have
                        // resolved an unchanged control value before calling.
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
                            // Up steps are not sign-checked, so a negative value stepped up to
                            // zero or still below it stays in the box.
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
                // A failed step is only logged. The caller gets no signal that the text may be
                // part-way through an update.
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
                // TextBoxBack follows the same S and D product-type rule as ZDTextBoxBack, and the
                // two bodies match step for step, so they behave the same for equal inputs.
                if (stockInfo != null && !textBox.IsIntData)
                {
                    if (stockInfo.productType == "S" || stockInfo.productType == "D")
                        textBox.CanFuShu = true;
                    else
                        textBox.CanFuShu = false;
                }
                // Null stockInfo skips everything, including the CanFuShu rewrite above.
                if (stockInfo != null)
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // Uses the same fallback order as the ZDTextBoxBack overload: current,
                        // last buy, last sell, then the futures or non-futures last price.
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
                        // Precision is fixed from the market value before any one-step replacement
                        // below.
                        int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        // For example, if every source yields zero and the step is 1, an up step
                        // writes 1, which is then formatted to len decimals.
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

                        // The step is recomputed for the current price and the actual direction on
                        // every click.
                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, addFlag));
                        // A zero step ends the call with the text unchanged.
                        if (cha == 0) return;
                        // yu is the offset above the grid. With step 0.05, 10.12 gives 0.02, and
                        // an on-grid 10.10 gives 0.
                        decimal yu = close % cha;
                        if (addFlag)
                        {
                            // Snaps down to the grid and then adds one step through addPrice, so
                            // 10.12 and 10.10 both become 10.15 with step 0.05.
                            textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo,close - yu, cha).ToString(), len);
                        }
                        else
                        {
                            // Off-grid text snaps down without addPrice (10.12 to 10.10). On-grid
                            // or negative-remainder text moves one full step through addPrice
                            // (10.10 to 10.05).
                            if (yu > 0)
                                textBox.Text = getFormatMoney((close - yu).ToString(), len);
                            else
                                textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo, close, -cha).ToString(), len);
                            // Cleared only after a down step, and only when CanFuShu is false.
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
                // Errors from addPrice or the formatting helpers are logged here.
                logException(ex);
            }
        }
        #endregion

        #region 升降数量


        /// <summary>
        /// Quantity wrapper: turns the control change into addFlag and hands the text box, step and
        /// canFushu to the addFlag quantity overload for this text box type.
        /// </summary>
        public static void NumericUpDownValueChangedNumber(ZDTextBoxBack textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                // Both controls are required, and a null one means no change at all.
                if (updown != null && textBox != null)
                {
                    bool addFlag = false;
                    // Value above the parsed Text counts as up. Equal or lower counts as down.
                    if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        addFlag = true;
                    }
                    // step and canFushu are passed through unchanged, although the called overload
                    // may still replace step with a lot size or minimum change.
                    NumericUpDownValueChangedNumber(textBox, addFlag, step, canFushu);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Same quantity wrapper for ZDTextBoxWithUpDown, stepping its inner textBox field.
        /// </summary>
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
                    // Only the inner text box is updated. The outer control's Text is not touched.
                    NumericUpDownValueChangedNumber(textBox.textBox, addFlag, step, canFushu);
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
            // Any exception from the editor or parsing helpers is logged, leaving the editor as
            // far as it was written.
            try
            {
                // The int cast truncates, so an increment of 0.5 becomes 0 and is then raised to
                // 1.
                int newStep = (int)textBox.Properties.Increment;
                // For Quality editors with stock information, the lot size replaces the increment.
                // For example, FLotSize 100 makes each step 100.
                if (textBox.SpinEditType == SpinEditType.Quality && textBox.StockInfo != null)
                    newStep = GlobalFunctions.PaseInt(textBox.StockInfo.FLotSize);
                // After this line newStep is at least 1.
                if (newStep <= 0) newStep = 1;
                // An empty editor starts at one step. A down step writes minus one step only when
                // CanFuShu is set, and otherwise leaves it empty.
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    if (addFlag)
                    {
                        // A focused editor gets the plain number, and an unfocused one gets the
                        // text passed through getTextFomatting.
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
                    // Commas are stripped before parsing, so text such as 1,250 reads as 1250.
                    int lots = PaseInt(textBox.Text.Replace(",", ""));
                    int yu = 0;
                    if (newStep != 0)
                    {
                        // yu is the amount above the last multiple of newStep. With step 100, 1250
                        // gives yu 50.
                        yu = lots % newStep;
                    }
                    // Up snaps down to the multiple and adds one step, so 1250 and 1200 both
                    // become 1300.
                    if (addFlag)
                    {
                        if (textBox.Focused)
                            textBox.Text = ((lots - yu) + newStep).ToString();
                        else
                            textBox.Text = getTextFomatting(((lots - yu) + newStep).ToString());
                    }
                    else
                    {
                        // Down: 1250 snaps to 1200, and 1200 drops to 1100. A negative lots gives
                        // yu at or below zero, so -150 with step 100 takes the full-step branch
                        // and becomes -250.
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
                    // This check runs after both directions. For example, -150 stepped up with
                    // step 100 gives 0 and is cleared when CanFuShu is false.
                    if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                    {
                        // The spin editor is cleared through EditValue instead of Text.
                        textBox.EditValue = null;
                    }

                }
                
            }
            catch (Exception ex)
            {
                // On failure the editor keeps whatever Text or EditValue was last assigned.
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
            // Price stepping for a spin editor, using the same fill and grid rules as the text-box
            // addFlag overloads but reading stock data from the editor.
            try
            {
                // The stock comes from the editor itself, so an editor without StockInfo is left
                // unchanged.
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
                // Null stockInfo skips both the CanFuShu rewrite and the step.
                if (stockInfo != null)
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // The fallback order is the same as in the text-box overloads: current,
                        // last buy, last sell, then the futures or non-futures last price.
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
                        // len is computed before any one-step replacement, so the replacement is
                        // formatted with the market value's precision.
                        int len = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        // With no usable market price, the editor starts at one step, or minus one
                        // step when negatives are allowed.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                        {
                            decimal dotChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox.Text, stockInfo, addFlag));
                            if (addFlag)
                                textBox.Text = dotChange.ToString();
                            else if (textBox.CanFuShu)
                                textBox.Text = "-" + dotChange.ToString();
                        }
                        // Formatting uses getFormatMoney, not getTextFomatting, and is the same
                        // whether or not the editor is focused.
                        textBox.Text = GlobalFunctions.getFormatMoney(textBox.Text, len);
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !textBox.CanFuShu)
                        {
                            // Clearing goes through EditValue, as in SetChangedValue.
                            textBox.EditValue = null;
                        }
                    }
                    else
                    {
                        // The current editor text is the base price and is parsed again on each
                        // call.
                        decimal close = GlobalFunctions.PaseDecimal(textBox.Text);
                        int len = getMoneyDotLength(stockInfo, close);

                        decimal cha = GlobalFunctions.PaseDecimal(getMinPriceChange(close.ToString(), stockInfo, addFlag));
                        // A zero step leaves the editor untouched.
                        if (cha == 0) return;
                        // With step 0.05, 10.12 gives yu 0.02. A negative price gives yu at or
                        // below zero, because the remainder follows the sign of close.
                        decimal yu = close % cha;
                        if (addFlag)
                        {
                            // Snaps to the grid and adds one step through addPrice, so 10.12
                            // becomes 10.15 with step 0.05.
                            textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo, close - yu, cha).ToString(), len);
                        }
                        else
                        {
                            // Off-grid values snap down directly. On-grid values move a full step
                            // down through addPrice with a negative step.
                            if (yu > 0)
                                textBox.Text = getFormatMoney((close - yu).ToString(), len);
                            else
                                textBox.Text = getFormatMoney(GlobalFunctions.addPrice(stockInfo, close, -cha).ToString(), len);
                            // Only the down branch is sign-checked, and a non-positive result
                            // clears the editor through EditValue.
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
                // A failed step is logged and the editor keeps its last assigned value.
                logException(ex);
            }
        }
        #endregion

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
                // A null text box means no change.
                if (textBox != null)
                {
                    int newStep = step;
                    // The lot size from stockInfo overrides the step argument, and a non-zero
                    // MinChangedValue overrides both. For example, step 1, FLotSize 100 and
                    // MinChangedValue 0 give 100.
                    if (textBox.stockInfo != null) newStep = GlobalFunctions.PaseInt(textBox.stockInfo.FLotSize);
                    // The int cast truncates, so a MinChangedValue of 0.5 becomes 0 and is raised
                    // to 1 on the next line.
                    if (textBox.MinChangedValue != 0) newStep = (int)textBox.MinChangedValue;
                    if (newStep <= 0) newStep = 1;
                    // Unlike SetChangedValue, the negative rule here comes from the canFushu
                    // argument, not from a property of the box.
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
                        // Commas are removed so that formatted text such as 1,200 parses as 1200.
                        int lots = PaseInt(textBox.Text.Replace(",", ""));
                        int yu = 0;
                        if (newStep != 0)
                        {
                            // With step 100, 1250 gives yu 50. A negative lots gives yu at or
                            // below zero.
                            yu = lots % newStep;
                        }
                        // Up snaps to the multiple below and adds one step, so 1250 and 1200 both
                        // become 1300.
                        if (addFlag)
                        {
                            if (textBox.Focused)
                                textBox.Text = ((lots - yu) + newStep).ToString();
                            else
                                textBox.Text = getTextFomatting(((lots - yu) + newStep).ToString());
                        }
                        else
                        {
                            // Down: 1250 snaps to 1200, and 1200 drops to 1100. For example, -150
                            // with step 100 becomes -250.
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
                        // This runs after both directions. For example, -100 with step 100 stepped
                        // up gives 0, which is cleared when canFushu is false.
                        if (GlobalFunctions.PaseDecimal(textBox.Text) <= 0 && !canFushu)
                        {
                            textBox.Text = "";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from parsing or formatting are logged, and the text is left as last
                // written.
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
                // Both controls are required. Otherwise nothing changes.
                if (updown != null && textBox != null)
                {
                    double oldValue = 0;
                    // Empty or non-numeric text starts from 0, so an up step writes exactly the
                    // step.
                    if (!double.TryParse(textBox.Text.Trim(), out oldValue))
                    {
                        oldValue = 0;
                    }
                    // When Value equals the number in Text no step is taken, but the text is still
                    // rewritten or cleared below.
                    if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        // For example, 1.5 with step 0.5 becomes 2.
                        oldValue = oldValue + step;
                    }
                    else if (updown.Value < GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        oldValue = oldValue - step;
                    }
                    // Positive results are written with double.ToString. Zero always clears the
                    // box, even when fushuFlag is set, and negatives are kept only with fushuFlag.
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

        /// <summary>
        /// Same fixed-step rules as the ZDTextBoxBack overload, reading and writing the
        /// ZDTextBoxWithUpDown's own Text.
        /// </summary>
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
                    // The direction comes from the same comparison, and an equal Value leaves
                    // oldValue as parsed.
                    if (updown.Value > GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        oldValue = oldValue + step;
                    }
                    else if (updown.Value < GlobalFunctions.PaseDecimal(updown.Text))
                    {
                        oldValue = oldValue - step;
                    }
                    // For example, 0.5 with step 0.5 stepped down gives 0 and clears the box, even
                    // when fushuFlag is set.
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
                    // The step is used as given. No lot size or minimum change replaces it here.
                    double newStep = step;
                    // Focus is read from the inner textBox field, not from the outer
                    // ZDTextBoxBack.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // On an empty box, up writes one step, and down writes minus one step only
                        // when canFushu is set.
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
                        // There is no modulo, so 7 with step 5 goes to 12 up and 2 down, where the
                        // lot-size overloads would give 10 and 5.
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
                            // Any Value not above the parsed Text steps down, including an
                            // unchanged Value.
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
                // Exceptions are logged, and the text keeps its last assigned value.
                logException(ex);
            }
        }
        #region 回填方向

        #endregion
    }
}
