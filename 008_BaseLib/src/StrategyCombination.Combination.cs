/*
 * Holds the settings of a combination strategy built from two or three legs and derives a quote
 * for the whole combination from the legs' live quotes. The legs come from selfList. Index 0 is
 * cached in zhudong, and indexes 1 and 2 in beidong1 and beidong2, each resolved through
 * GlobalFunctions.getStockInfoByStrategyDetailInfo while its field is null. Every market update
 * goes through SetNewMarketInfo into updateStrategyMarketInfo. That method substitutes leg prices
 * into the text of priceFormula, evaluates the text with ZDMathExpr, sizes the combination by its
 * thinnest leg and writes prices, sizes and colours onto the StockInfo it is given. isFreshFlag
 * marks a computation in progress, so an overlapping request only sets needFreshNew.
 * needCancelFlag is raised when one side of the quote could not be priced.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommonClassLib;
using System.Timers;

namespace BaseLib
{
    /// <summary>
    /// One instance per strategy: its editable settings sit beside the scratch state of the last
    /// quote computation (the s* strings, the cached leg objects and the busy and cancel flags).
    /// </summary>
    public class StrategyCombination:INotifyPropertyChanged
    {
        

        public string userId { get; set; }
        public string fKeyId { get; set; }

        public string fName { get; set; }

        public string fCode { get; set; }

        /// <summary>
        /// The integer priceTypeReal and priceTypeDetailTypeReal select the substitution branch in
        /// updateStrategyMarketInfo. The string forms priceType and priceTypeDetailType are not
        /// consulted there.
        /// </summary>
        public int priceTypeReal { get; set; }

        public string priceType { get; set; }

        public int priceTypeDetailTypeReal { get; set; }

        public string priceTypeDetailType { get; set; }

        /// <summary>
        /// Template text in which every occurrence of p1, p2 and p3 is replaced by plain
        /// string.Replace with the active, first passive and second passive leg price. For example
        /// "p1-p2" with p1 = 3600 and p2 = 3500 becomes "3600-3500" before ZDMathExpr evaluates it.
        /// The replacement is purely textual, so the formula must use exactly these tokens.
        /// </summary>
        public string priceFormula { get; set; }

        /// <summary>
        /// updateStrategyMarketInfo takes the tick used for final price adjustment from
        /// strategyStockInfo.minPriceChange and the passive-leg ticks from
        /// GlobalFunctions.getMinPriceChange, not from this field.
        /// </summary>
        public decimal minChangePrice { get; set; }

        public int maxNum { get; set; }

        public int triggerMethod { get; set; }

        public string triggerMethodDisplay { get; set; }

        public int slipPoint { get; set; }

        public int innerProtect { get; set; }

        public int passiveFailCloseMainLeg { get; set; }

        public int recoverPriceMethod { get; set; }

        public int recoverPriceSeconds { get; set; }

        private string strategySetType;
        /// <summary>
        /// The getter normalises the stored value: it returns "2" only when "2" was stored. Any
        /// other value, including null or "3", reads back as "1".
        /// </summary>
        public string setType
        {
            get { return strategySetType == "2" ? strategySetType : "1"; }
            set
            {
                // The setter stores any value as given and raises no PropertyChanged notification.
                // The normalisation happens only on read.
                if (strategySetType != value)
                {
                    strategySetType = value;
                }
            }
        }

        /// <summary>
        /// Depth threshold for the passive legs. When it exceeds the quantity shown on the side of
        /// a passive leg's book being used, that leg's price is pushed away by the safety cushion
        /// before substitution into the formula.
        /// </summary>
        public int SuportQuantity { get; set; }

        /// <summary>
        /// Tick count for the cushion in the three-leg case, where it is multiplied by each passive
        /// leg's tick. In the two-leg case the passive leg's own selfList[1].safeDeep is used
        /// instead.
        /// </summary>
        public int safeDeep { get; set; }

        public int mainRange { get; set; }

        public int autoGuaDanSeconds { get; set; }

        /// <summary>
        /// These three are public fields, not properties, with text defaults. The manual thresholds
        /// start at "5" and TimerOrderBeyondNum starts empty.
        /// </summary>
        public string manualZhuiDanBeyondNum = "5";

        public string manualPingZhuDongBeyondNum = "5";

        public string TimerOrderBeyondNum = "";

        public int autoZhuiBeiDongDots { get; set; }

        /// <summary>
        /// Hides negative settings: a value of -1 displays as "" and 3 displays as "3". Zero is
        /// shown as "0" because the test is &gt;= 0.
        /// </summary>
        public string autoZhuiBeiDongDotsDisplay
        {
            get
            {
                if (autoZhuiBeiDongDots >= 0)
                {
                    return autoZhuiBeiDongDots.ToString();
                }
                return "";
            }
        }

        public int autoPingZhuDongDots { get; set; }

        /// <summary>
        /// Same display rule as autoZhuiBeiDongDotsDisplay: negative gives "", zero or more gives
        /// the number as text.
        /// </summary>
        public string autoPingZhuDongDotsDisplay
        {
            get
            {
                if (autoPingZhuDongDots >= 0)
                {
                    return autoPingZhuDongDots.ToString();
                }
                return "";
            }
        }

        public int autoZhiSunDot { get; set; }

        public int autoZhiSunZhuiBeiDongDots { get; set; }

        /// <summary>
        /// Same rule again, for autoZhiSunZhuiBeiDongDots: a negative count is shown blank.
        /// </summary>
        public string autoZhiSunZhuiBeiDongDotsDisplay
        {
            get
            {
                if (autoZhiSunZhuiBeiDongDots >= 0)
                {
                    return autoZhiSunZhuiBeiDongDots.ToString();
                }
                return "";
            }
        }

        public int autoZhiSunPingZhuDongDots { get; set; }

        /// <summary>
        /// Same rule for autoZhiSunPingZhuDongDots. None of these display properties has a setter
        /// or raises change notifications.
        /// </summary>
        public string autoZhiSunPingZhuDongDotsDisplay
        {
            get
            {
                if (autoZhiSunPingZhuDongDots >= 0)
                {
                    return autoZhiSunPingZhuDongDots.ToString();
                }
                return "";
            }
        }

        public int autoJiaJiaSeconds { get; set; }

        public int autoJiaJiaDot { get; set; }

        public int autoJiaJiaNum { get; set; }

        public string lastTradeDate { get; set; }

        /// <summary>
        /// Public text field defaulting to "1", like the autoCancel and voice notice fields below.
        /// </summary>
        public string beidongPriceCalType = "1";

        public string priceError { get; set; }

        public string priceCal { get; set; }

        /// <summary>
        /// Decimal places used when formatting sBuyPrice and sSalePrice. The prices written onto
        /// the strategy StockInfo are formatted again with strategyStockInfo.dotLength after tick
        /// adjustment.
        /// </summary>
        public int dotLen { get; set; }

        /// <summary>
        /// Public fields rather than properties. priceParam_chajia starts at 0 and priceParam_bijia
        /// at 1.
        /// </summary>
        public decimal priceParam_chajia;
        public decimal priceParam_bijia = 1;

        public string sNewPrice { get; set; }

        /// <summary>
        /// sBuyPrice and sSalePrice receive the evaluated formula results, formatted with dotLen,
        /// on each successful pass of updateStrategyMarketInfo.
        /// </summary>
        public string sBuyPrice { get; set; }

        public string sSalePrice { get; set; }

        /// <summary>
        /// sBuyNum and sSaleNum hold the combination size as text. It is the smallest leg depth
        /// divided by that leg's quantity, truncated to a whole number.
        /// </summary>
        public string sBuyNum { get; set; }

        public string sSaleNum { get; set; }

        public string sCurrNum { get; set; }
        
        public string sYClosePrice { get; set; }

        public string closePrice { get; set; }

        public string openPrice { get; set; }

        public string contractDate { get; set; }

        public int minNum { get; set; }

        public string price { get; set; }

        public string priceOriginal { get; set; }

        public string autoCancelZhuDong = "1";
        public string autoCancelCeLue = "1";

        public string danTuiVoiceNotice = "1";

        /// <summary>
        /// Leg definitions in fixed order: index 0 is the active leg and 1 and 2 are the passive
        /// legs. Its Count, 2 or 3, chooses the branch in updateStrategyMarketInfo, and each leg's
        /// direct, quantity and safeDeep are read there.
        /// </summary>
        public ObservableCollection<StrategyDetailDef> selfList;

        /// <summary>
        /// Starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        public List<String> UserList = new List<string>();

        /// <summary>
        /// Busy marker for updateStrategyMarketInfo. It is set before any price work begins and
        /// cleared in that method's finally block. SetNewMarketInfo reads it to decide whether to
        /// compute or only mark a refresh.
        /// </summary>
        public bool isFreshFlag = false;

        /// <summary>
        /// Set to true when an update arrives while isFreshFlag is set. The methods here set it but
        /// never clear it or act on it.
        /// </summary>
        public bool needFreshNew = false;

        private StockInfo needFreshStrategyStockInfo;

        /// <summary>
        /// Cached leg quotes, each filled from selfList the first time it is found null. Once set
        /// they are not looked up again, so replacing entries in selfList does not change them
        /// unless these fields are reset to null.
        /// </summary>
        public StockInfo zhudong = null;
        public StockInfo beidong1 = null;
        public StockInfo beidong2 = null;

        /// <summary>
        /// Only selfList is created here. updateStrategyMarketInfo indexes selfList[0] and
        /// selfList[1] directly, so the legs must be added before the first market update.
        /// </summary>
        public StrategyCombination()
        {
            selfList = new ObservableCollection<StrategyDetailDef>();
        }

        /// <summary>
        /// Does nothing unless mainInfo is non-null and detailInfoList has at least one entry. It
        /// then runs one computation per entry, each writing its result into mainInfo. The
        /// computation reads prices from the cached leg objects, so repeated passes over unchanged
        /// quotes give the same result.
        /// </summary>
        public void initMarketInfo(StockInfo mainInfo, List<StockInfo> detailInfoList)
        {
            if (detailInfoList != null && detailInfoList.Count > 0 && mainInfo != null)
            {
                foreach (StockInfo info in detailInfoList)
                {
                    // Clearing the flag before each call makes SetNewMarketInfo compute instead of
                    // only setting needFreshNew, even if a flag was left set.
                    isFreshFlag = false;
                    SetNewMarketInfo(info, mainInfo);
                }
            }
        }

        /// <summary>
        /// Counter raised only on the three-leg path with direct value 1 in
        /// updateStrategyMarketInfo.
        /// </summary>
        int nums = 0;

        /// <summary>
        /// Forwards the exception to the stock's own logException only when both arguments are
        /// non-null. Any failure inside logging is swallowed so it cannot escape from the caller's
        /// catch block.
        /// </summary>
        public void logException(StockInfo stock, Exception ex)
        {
            try
            {
                if (stock != null)
                {
                    if (ex != null)
                    {
                        stock.logException(ex);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The stock argument is not consulted: the message goes straight to
        /// GlobalFunctions.logOperation, and any exception from logging is swallowed.
        /// </summary>
        public void logException(StockInfo stock, String errorMsg)
        {
            try
            {
                GlobalFunctions.logOperation(errorMsg);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 核心部分，通过计算，把负责当前策略的行情设置到当前策略的StockInfo上，以便界面显示
        /// </summary>
        /// <param name="detailStockInfo"></param>
        /// <param name="strategyStockInfo"></param>
        public void updateStrategyMarketInfo(StockInfo detailStockInfo, StockInfo strategyStockInfo)
        {           
            // The flow is: resolve and cache the legs, take the busy flag, build buy-side and
            // sale-side formula text, evaluate both, size both sides, and publish onto
            // strategyStockInfo. Every return inside the try, and any exception, still passes
            // through the finally that clears isFreshFlag.
            try
            {
                // A null target leaves nothing to write into. This return also makes
                // strategyStockInfo non-null inside the catch block, which reads its code.
                if (strategyStockInfo == null)
                    return;
                // Each lookup happens only while the cached field is null. If selfList has fewer
                // than two entries when beidong1 is still null, selfList[1] throws, and the catch
                // block logs the exception.
                if (zhudong == null)
                    zhudong = GlobalFunctions.getStockInfoByStrategyDetailInfo(selfList[0]);
                if (beidong1 == null)
                    beidong1 = GlobalFunctions.getStockInfoByStrategyDetailInfo(selfList[1]);
                // The second passive leg is looked up only for three-leg strategies, so beidong2
                // stays null for two-leg ones.
                if (beidong2 == null && selfList.Count == 3)
                    beidong2 = GlobalFunctions.getStockInfoByStrategyDetailInfo(selfList[2]);

                // A call that arrives while a computation is marked as running only records
                // needFreshNew and leaves all published values unchanged.
                if (isFreshFlag == true)
                {
                    needFreshNew = true;
                    return;
                }
                isFreshFlag = true;                

                // A new evaluator is built on every pass. buyPrice and salePrice start as NaN so
                // the check near the end can tell whether a side was ever evaluated.
                ZDMathExpr expr = new ZDMathExpr();
                double buyPrice = double.NaN;
                double salePrice = double.NaN;
                // Without the active leg there is no p1 price, so nothing is published and the
                // flag is released.
                if (zhudong == null)
                {
                    isFreshFlag = false;
                    return;
                }
                // Formula strings for the buy side (1) and the sale side (2). hasBuyPrices and hasSalePrices track
                // whether each side still has every price it needs.
                string zhuDongPrice1 = "";
                string zhuDongPrice2 = "";
                bool hasBuyPrices = true;
                bool hasSalePrices = true;
                // Only direct values 1 and 2 are handled. Any other value leaves both formula
                // strings empty while hasBuyPrices and hasSalePrices stay true, so no price is computed and the NaN
                // check below abandons the update.
                if (selfList[0].direct == 1)
                {                    
                    // With direct 1, the buy-side formula takes the active leg's buy price as p1
                    // and the sale-side formula takes its sale price. Each raw quote is passed
                    // through GlobalFunctions.getMarketHideData first. A quote that
                    // GlobalFunctions.isNull reports as missing clears that side's flag and leaves
                    // its formula empty.
                    if (GlobalFunctions.isNull(zhudong.buyPrice))
                        hasBuyPrices = false;
                    else
                        zhuDongPrice1 = priceFormula.Replace("p1", GlobalFunctions.getMarketHideData(zhudong.buyPrice));
                    if (GlobalFunctions.isNull(zhudong.salePrice))
                        hasSalePrices = false;
                    else
                        zhuDongPrice2 = priceFormula.Replace("p1", GlobalFunctions.getMarketHideData(zhudong.salePrice));
                }
                else if (selfList[0].direct == 2)
                {
                    // With direct 2 the active leg's sides are swapped: the buy-side formula gets
                    // the active sale price and the sale-side formula gets the active buy price.
                    if (GlobalFunctions.isNull(zhudong.salePrice))
                        hasBuyPrices = false;
                    else
                        zhuDongPrice1 = priceFormula.Replace("p1", GlobalFunctions.getMarketHideData(zhudong.salePrice));
                    if (GlobalFunctions.isNull(zhudong.buyPrice))
                        hasSalePrices = false;
                    else
                        zhuDongPrice2 = priceFormula.Replace("p1", GlobalFunctions.getMarketHideData(zhudong.buyPrice));
                }
                //如果不是第一个，查找一下第二个单元的买入和买出价格
                if (selfList.Count == 2)
                {
                    // Two-leg strategies need the passive leg cached. Without it the update is
                    // abandoned before any formula is evaluated.
                    if (beidong1 == null)
                    {
                        isFreshFlag = false;
                        return;
                    }

                    // The cushion is the passive leg's own safeDeep times that leg's tick. For
                    // example, safeDeep 2 and a tick of 0.5 give safe = 1.0. It is applied only
                    // when SuportQuantity exceeds the depth on the side used.
                    decimal safe = (decimal)selfList[1].safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidong1));

                    // With direct 1, the buy side pairs the active buy price with the passive
                    // leg's sale price raised by safe, and the sale side pairs the active sale
                    // price with the passive buy price lowered by safe.
                    if (selfList[0].direct == 1)
                    {
                        // The four branches for Buy1Sale5, MakeMarket, YouSide and DuiSide perform
                        // the same substitutions. Any other pair of priceTypeReal and
                        // priceTypeDetailTypeReal leaves the text p2 unreplaced in the formula
                        // handed to DoExpression.
                        if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Market)
                        {
                            if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.Buy1Sale5)
                            {
                                // Example: the passive sale price is 3500 with 4 lots shown,
                                // SuportQuantity is 10 and safe is 1.0. Because 10 > 4, p2 becomes
                                // 3501.0. With 12 lots shown, p2 stays the raw 3500.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                // The sale side mirrors the buy side: it uses the passive buy
                                // price and its buy depth, and the cushion is subtracted, so 3499
                                // becomes 3498.0 with safe 1.0 when the depth falls short.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.MakeMarket)
                            {
                                // MakeMarket fills p2 exactly like Buy1Sale5 above, adding safe on
                                // the buy side and subtracting it on the sale side.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));
                            }                            
                        }
                        else if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Board)
                        {
                            // The YouSide board setting fills p2 exactly like the market settings
                            // above.
                            if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.YouSide)
                            {
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.DuiSide)
                            {
                                // DuiSide also fills p2 identically, so changing the rule for one
                                // price type means changing all four branches.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));
                            }                            
                        }
                        
                        //如果行情错误，则不计算价格
                        if (hasBuyPrices)
                            buyPrice = expr.DoExpression(zhuDongPrice1);
                        // Each side is evaluated only while its flag is still true. A side with a
                        // missing quote keeps NaN and is published as empty further down.
                        if (hasSalePrices)
                            salePrice = expr.DoExpression(zhuDongPrice2);


                        //combine可用数量计算
                        decimal m1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.buyNumber)) / selfList[0].quantity;
                        // Each leg's depth is divided by its lot quantity from selfList. For
                        // example, an active buy depth of 30 with quantity 1 gives m1 = 30, and a
                        // passive sale depth of 25 with quantity 2 gives m2 = 12.5. A leg quantity
                        // of 0 throws DivideByZeroException, which the catch block logs.
                        decimal m2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.saleNumber)) / selfList[1].quantity;
                        // The thinner leg limits how many combinations can trade, so the smaller
                        // ratio is kept: 12.5 in the example above.
                        decimal m3 = m1 < m2 ? m1 : m2;
                        // The int cast truncates toward zero, so 12.5 becomes "12". The sizes are
                        // computed even when a side lacks prices, but they are published only for
                        // sides that have them.
                        sBuyNum = ((int)m3).ToString();

                        // The sale-side size pairs the active leg's sale depth with the passive
                        // leg's buy depth, matching the prices that sale-side formula used.
                        decimal m4 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.saleNumber)) / selfList[0].quantity;
                        decimal m5 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyNumber)) / selfList[1].quantity;
                        decimal m6 = m4 < m5 ? m4 : m5;

                        sSaleNum = ((int)m6).ToString();

                    }
                    else if (selfList[0].direct == 2)
                    {                        
                        // With direct 2 the passive substitution flips: the buy-side formula gets
                        // the passive buy price lowered by safe, and the sale-side formula gets
                        // the passive sale price raised by safe.
                        if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Market)
                        {
                            if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.Buy1Sale5)
                            {
                                // Example: a passive buy price of 3499 with 3 lots shown,
                                // SuportQuantity 10 and safe 1.0 give p2 = 3498.0. With enough
                                // depth, p2 is 3499.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                // The sale side here uses the passive sale price and its sale
                                // depth, adding the cushion when the depth is below
                                // SuportQuantity.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.MakeMarket)
                            {
                                // MakeMarket repeats the direct 2 Buy1Sale5 substitutions without
                                // change.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));
                            }
                        }
                        else if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Board)
                        {
                            // YouSide repeats the same direct 2 substitutions.
                            if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.YouSide)
                            {
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.DuiSide)
                            {
                                // DuiSide repeats them as well. As with direct 1, any other
                                // price-type pair leaves p2 in the formula text.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));
                            }
                        }
                        
                        //如果行情错误，则不计算价格
                        if (hasBuyPrices)
                            buyPrice = expr.DoExpression(zhuDongPrice1);
                        // As in the direct 1 branch, a side whose quotes were missing is not
                        // evaluated and keeps its NaN.
                        if (hasSalePrices)
                            salePrice = expr.DoExpression(zhuDongPrice2);


                        //combine可用数量计算
                        decimal m1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.saleNumber)) / selfList[0].quantity;
                        // With direct 2, the buy-side size comes from the active leg's sale depth
                        // and the passive leg's buy depth, the same quotes the buy-side formula
                        // was built from.
                        decimal m2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyNumber)) / selfList[1].quantity;
                        decimal m3 = m1 < m2 ? m1 : m2;
                        sBuyNum = ((int)m3).ToString();

                        // The sale-side size uses the active buy depth against the passive sale
                        // depth, again the smaller per-lot ratio truncated to an integer.
                        decimal m4 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.buyNumber)) / selfList[0].quantity;
                        decimal m5 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.saleNumber)) / selfList[1].quantity;
                        decimal m6 = m4 < m5 ? m4 : m5;

                        sSaleNum = ((int)m6).ToString();
                    }                    
                }
                else if ( selfList.Count == 3)
                {
                    // Three-leg strategies need both passive legs cached. If either is missing the
                    // update is abandoned with nothing published.
                    if (beidong1 == null || beidong2 == null)
                    {
                        isFreshFlag = false;
                        return;
                    }

                    // Both cushions use the strategy-level safeDeep, each times its own leg's
                    // tick. For example, safeDeep 2 with ticks 0.5 and 0.2 gives safe1 = 1.0 and
                    // safe2 = 0.4.
                    decimal safe1 = (decimal)safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidong1));
                    decimal safe2 = (decimal)safeDeep * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidong2));
                        

                    // Direct 1 with three legs extends the two-leg rule: the buy side adds each
                    // cushion to that leg's sale price, and the sale side subtracts it from that
                    // leg's buy price.
                    if (selfList[0].direct == 1)
                    {
                        
                        // Market price types follow; the board types after them repeat the same
                        // substitutions.
                        if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Market)
                        {
                            if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.Buy1Sale5)
                            {
                                // Either passive leg missing its sale price clears hasBuyPrices, and nothing
                                // later sets it back, so one gap removes the whole buy side. p2
                                // and p3 are filled independently, so one leg may get its
                                // cushioned price while the other gets its raw one.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                // The second passive leg fills p3 with its own depth test and its
                                // own cushion safe2. For example, a sale price of 820 with thin
                                // depth and safe2 = 0.4 gives p3 = 820.4.
                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));



                                // Sale-side substitutions for both passive legs. A missing buy
                                // price on either leg clears hasSalePrices for the whole side.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.MakeMarket)
                            {
                                // MakeMarket fills p2 and p3 exactly as Buy1Sale5 does above.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));



                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));
                            }
                        }
                        else if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Board)
                        {
                            // The YouSide board type repeats the same p2 and p3 substitutions.
                            if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.YouSide)
                            {
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));



                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.DuiSide)
                            {
                                // DuiSide repeats them again. Any other price-type pair leaves p2
                                // and p3 unreplaced in the formula text.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));



                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));
                            }
                            
                        }

                        // nums is raised on every pass that reaches this point, whatever the
                        // quotes contain.
                        nums++;
                        
                        //如果行情错误，则不计算价格
                        if (hasBuyPrices)
                            buyPrice = expr.DoExpression(zhuDongPrice1);
                        // Evaluation again runs only for sides that kept all their quotes.
                        if (hasSalePrices)
                            salePrice = expr.DoExpression(zhuDongPrice2);

                        //combine可用数量计算
                        decimal m1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.buyNumber)) / selfList[0].quantity;
                        // A three-way minimum. For example, ratios of 30/1 = 30 and 25/2 = 12.5
                        // give m3 = 12.5, and a second passive sale depth of 18 with quantity 3
                        // gives m4 = 6, so m5 = 6 and sBuyNum is "6".
                        decimal m2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.saleNumber)) / selfList[1].quantity;
                        decimal m3 = m1 < m2 ? m1 : m2;
                        decimal m4 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.saleNumber)) / selfList[2].quantity;
                        decimal m5 = m3 < m4 ? m3 : m4;

                        // Truncation applies only after all three legs are compared, so 6.9 would
                        // still publish as "6".
                        sBuyNum = ((int)m5).ToString();

                        // 卖出数量
                        decimal n1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.saleNumber)) / selfList[0].quantity;
                        // The sale-side size pairs the active sale depth with both passive buy
                        // depths, mirroring the sale-side formula.
                        decimal n2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyNumber)) / selfList[1].quantity;
                        decimal n3 = n1 < n2 ? n1 : n2;
                        decimal n4 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyNumber)) / selfList[2].quantity;
                        decimal n5 = n3 < n4 ? n3 : n4;

                        // The sale-side size is truncated the same way.
                        sSaleNum = ((int)n5).ToString();
                    }
                    else if (selfList[0].direct == 2)
                    {
                        // Direct 2 with three legs: the buy side uses each passive leg's buy price
                        // minus its cushion, and the sale side uses each sale price plus its
                        // cushion.
                        if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Market)
                        {
                            if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.Buy1Sale5)
                            {
                                // p2 comes from the first passive leg's buy side, with safe1
                                // subtracted when its buy depth is below SuportQuantity.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                // p3 does the same for the second passive leg with safe2. For
                                // example, 819 with thin depth and safe2 = 0.4 becomes 818.6.
                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));



                                // Sale-side p2 and p3 use the passive sale prices, each raised by
                                // its cushion when that leg's sale depth is too thin.
                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)MarketPriceTypeDetailTypeReal.MakeMarket)
                            {
                                // MakeMarket fills p2 and p3 exactly as Buy1Sale5 does above.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));



                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));
                            }
                        }
                        else if (priceTypeReal == (int)PriceTypeReal.PriceTypeReal_Board)
                        {
                            // The YouSide board type repeats the direct 2 three-leg substitutions.
                            if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.YouSide)
                            {
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));



                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));
                            }
                            else if (priceTypeDetailTypeReal == (int)BoardPriceTypeDetailTypeReal.DuiSide)
                            {
                                // DuiSide repeats them again. Other price-type pairs leave the
                                // tokens in the text.
                                if (GlobalFunctions.isNull(beidong1.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyPrice)) - safe1).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.buyPrice));

                                if (GlobalFunctions.isNull(beidong2.buyPrice))
                                    hasBuyPrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.buyNumber)))
                                {
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyPrice)) - safe2).ToString());
                                }
                                else
                                    zhuDongPrice1 = zhuDongPrice1.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.buyPrice));



                                if (GlobalFunctions.isNull(beidong1.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong1.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.salePrice)) + safe1).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p2", GlobalFunctions.getMarketHideData(beidong1.salePrice));

                                if (GlobalFunctions.isNull(beidong2.salePrice))
                                    hasSalePrices = false;
                                else if (SuportQuantity > GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(beidong2.saleNumber)))
                                {
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.salePrice)) + safe2).ToString());
                                }
                                else
                                    zhuDongPrice2 = zhuDongPrice2.Replace("p3", GlobalFunctions.getMarketHideData(beidong2.salePrice));
                            }
                        }
                        
                        //如果行情错误，则不计算价格
                        if (hasBuyPrices)
                            buyPrice = expr.DoExpression(zhuDongPrice1);
                        // A side whose quotes were missing is skipped here and stays NaN.
                        if (hasSalePrices)
                            salePrice = expr.DoExpression(zhuDongPrice2);

                        
                        // With direct 2, the buy-side size takes the active sale depth and both
                        // passive buy depths per lot and keeps the smallest.
                        decimal m1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.saleNumber)) / selfList[0].quantity;
                        decimal m2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.buyNumber)) / selfList[1].quantity;
                        decimal m3 = m1 < m2 ? m1 : m2;
                        decimal m4 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.buyNumber)) / selfList[2].quantity;
                        decimal m5 = m3 < m4 ? m3 : m4;

                        sBuyNum = ((int)m5).ToString();



                        //卖出数量计算
                        decimal n1 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(zhudong.buyNumber)) / selfList[0].quantity;
                        // The sale-side size takes the active buy depth and both passive sale
                        // depths per lot, then truncates the minimum.
                        decimal n2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong1.saleNumber)) / selfList[1].quantity;
                        decimal n3 = n1 < n2 ? n1 : n2;
                        decimal n4 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong2.saleNumber)) / selfList[2].quantity;
                        decimal n5 = n3 < n4 ? n3 : n4;

                        sSaleNum = ((int)n5).ToString();
                    }
                    
                }   

                  
                //如果行情错误，则策略行情为空
                if (((hasBuyPrices) && double.IsNaN(buyPrice)) || ((hasSalePrices) && double.IsNaN(salePrice)))
                {
                    // The update is abandoned only when a side had all its quotes but its formula
                    // still gave NaN. A side that lacked quotes does not stop publishing; it is
                    // published as empty and triggers needCancelFlag.
                    isFreshFlag = false;
                    return;
                }
                
                // These strings use the strategy's dotLen. The numbers written onto
                // strategyStockInfo are rounded again below with that object's own tick and
                // dotLength.
                sBuyPrice = GlobalFunctions.getFormatMoney(buyPrice.ToString(), dotLen);
                sSalePrice = GlobalFunctions.getFormatMoney(salePrice.ToString(), dotLen);



                // A holder for the values about to be published. Only its number and price fields
                // are copied onto strategyStockInfo below.
                MarketInfo stockInfo = new MarketInfo();
                stockInfo.type = "Z";
                stockInfo.code = fCode;
                stockInfo.filledNum = "0";

                // Records whether either side had to be published without a price, so
                // needCancelFlag can be raised once both sides are done.
                bool needCancel = false;
                if (!hasBuyPrices)
                {
                    // A side without quotes is published as zero quantity and an empty price
                    // rather than keeping its previous price.
                    stockInfo.buyNumber = "0";
                    stockInfo.buyPrice = "";
                    needCancel = true;
                }
                else
                {
                    stockInfo.buyNumber = sBuyNum;
                    // The formatted buy price is parsed back and passed to
                    // GlobalFunctions.AdjustOrderPrice with the strategy's tick, the buy-side
                    // constant and its dotLength. It is then formatted with that dotLength.
                    decimal tempPrice = GlobalFunctions.AdjustOrderPrice(GlobalFunctions.PaseDecimal(sBuyPrice), GlobalFunctions.PaseDecimal(strategyStockInfo.minPriceChange), GlobalConstants.TRADE_BUYSALE_BUY, strategyStockInfo.dotLength);
                    stockInfo.buyPrice = GlobalFunctions.getFormatMoney(tempPrice.ToString(), strategyStockInfo.dotLength);
                }

                if (!hasSalePrices)
                {
                    // The sale side follows the same rule: zero quantity, empty price and a cancel
                    // request when its quotes were missing.
                    stockInfo.saleNumber = "0";
                    stockInfo.salePrice = "";
                    needCancel = true;
                }
                else
                {
                    stockInfo.saleNumber = sSaleNum;
                    // The sale price is adjusted the same way but passes the sale-side constant to
                    // AdjustOrderPrice.
                    decimal tempPrice = GlobalFunctions.AdjustOrderPrice(GlobalFunctions.PaseDecimal(sSalePrice), GlobalFunctions.PaseDecimal(strategyStockInfo.minPriceChange), GlobalConstants.TRADE_BUYSALE_SALE, strategyStockInfo.dotLength);                    
                    stockInfo.salePrice = GlobalFunctions.getFormatMoney(tempPrice.ToString(), strategyStockInfo.dotLength);
                }
                // Old prices are read before they are overwritten, because updateColor compares
                // each new price against the previous one.
                strategyStockInfo.buyNumber = stockInfo.buyNumber;
                decimal buyPriceOri = GlobalFunctions.PaseDecimal(strategyStockInfo.buyPrice);
                decimal salePriceOri = GlobalFunctions.PaseDecimal(strategyStockInfo.salePrice);
                strategyStockInfo.buyPrice = stockInfo.buyPrice;
                // lastBuyPrice is set to the value just published, not the previous one.
                strategyStockInfo.lastBuyPrice = strategyStockInfo.buyPrice;
                // Colours the buy price by comparing the new value with buyPriceOri. The colour
                // field is passed by ref so updateColor can replace it.
                strategyStockInfo.updateColor(GlobalFunctions.PaseDecimal(strategyStockInfo.buyPrice), buyPriceOri, ref strategyStockInfo.Color_buyPrice);
                strategyStockInfo.saleNumber = stockInfo.saleNumber;
                strategyStockInfo.salePrice = stockInfo.salePrice;
                // The sale side is published and coloured the same way, with salePriceOri as the
                // baseline.
                strategyStockInfo.lastSalePrice = strategyStockInfo.salePrice;
                strategyStockInfo.updateColor(GlobalFunctions.PaseDecimal(strategyStockInfo.salePrice), salePriceOri, ref strategyStockInfo.Color_salePrice);
                // Called only after both sides' numbers, prices and colours are in place.
                strategyStockInfo.updateOtherData();
        
                if (needCancel)
                {
                    // The flag is only ever set here. Nothing in this class clears it, so it stays
                    // true after one unpriced side until something outside resets it.
                    needCancelFlag = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed parse, a bad index or a zero leg quantity, is
                // logged with its stack trace through the string overload and then swallowed,
                // leaving the previously published values on strategyStockInfo.
                isFreshFlag = false;
                logException(strategyStockInfo, "计算策略行情时出现异常，策略代码=" + strategyStockInfo.code + "原因为：" + ex.StackTrace);
            }
            finally {
                // Runs on every exit, both the early returns and the catch, so a failed or
                // abandoned pass never leaves isFreshFlag set.
                isFreshFlag = false;
            }
        } 

        

        /// <summary>
        /// Raised when a computed quote had a side without prices. It is read and reset only by
        /// code outside this class.
        /// </summary>
        public bool needCancelFlag = false;
        
        
        
        /// <summary>
        /// Takes object so it fits a single-argument callback signature. Anything that is not a
        /// StockInfo is ignored, and a valid one is passed as the target with no detail quote.
        /// </summary>
        public void freshStrategyMarket(object obj)
        {
            StockInfo info = obj as StockInfo;
            if (info != null)
                this.SetNewMarketInfo(null, info);
        }


        /// <summary>
        /// 如果当前没有在计算策略行情，则计算行情；否则只标记行情需要更新
        /// 第一个参数为计算单元行情数据对象，第二个参数为策略需要接收最新行情数据的对象
        /// </summary>
        /// <param name="info"></param>
        /// <param name="newStockInfo"></param>
        public void SetNewMarketInfo(StockInfo info, StockInfo newStockInfo)
        {
            // The first argument is passed through unchanged. freshStrategyMarket passes null for
            // it.
            if (isFreshFlag == false)
            {
                updateStrategyMarketInfo(info, newStockInfo);
            }
            else
            {
                // Only the marker is set: this method does not schedule a later recomputation.
                needFreshNew = true;                
            }
        }

        /// <summary>
        /// Backing field for Message, the only property here that raises PropertyChanged.
        /// </summary>
        private string message;
        public event PropertyChangedEventHandler PropertyChanged;//定义事件
        /// <summary>
        /// The event fires only when the assigned text differs from the stored text, so assigning
        /// the same message twice notifies once.
        /// </summary>
        public string Message
        {
            get { return message; }
            set
            {
                if (message != value)
                {
                    message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Raises the event only when at least one handler is attached, with this instance as
        /// sender.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// CanEdit, CanEditPropertyName and OriCode are plain auto-properties with no change
        /// notification.
        /// </summary>
        public bool CanEdit { get; set; }

        public string CanEditPropertyName { get; set; }

        public string OriCode { get; set; }

        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<TimeSpanSession> PersistTimeSettings { get; set; }
    }
}
