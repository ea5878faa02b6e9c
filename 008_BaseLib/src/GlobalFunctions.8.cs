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
        /// 加载策略类交易数据
        /// </summary>
        public static List<StrategyCombination> LoadStrategyDataListServer(string fileName)
        {
            // A missing file gives null, the same as a parse failure.
            if (!System.IO.File.Exists(fileName)) return null;

            // The file is decrypted in place and then loaded from the same path. It is
            // re-encrypted on both the success path and the error path.
            BaseLib.GlobalFunctions.DecryptFile(fileName);

            try
            {
                XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(fileName);

                // The root must be Strategys. Without it SelectSingleNode returns null and the
                // load ends in the catch with null.
                XmlNodeList xnlTop = doc.SelectSingleNode("Strategys").ChildNodes; ;

                List<StrategyCombination> retStrategyDataListServer = new List<StrategyCombination>();

                foreach (XmlNode xn0 in xnlTop)
                {
                    StrategyCombination sdTop = new StrategyCombination();

                    XmlElement xe0 = (XmlElement)xn0;

                    // Children are read by position, not by name. Child 0 is userId, 1 fCode, 2
                    // fKeyId, 3 fName, 4 to 15 are the settings in the order below, and 16 is the
                    // leg list. A missing child makes Item return null, and the whole file then
                    // fails, not just this entry.
                    int j = 0;
                    var xnl0 = xe0.ChildNodes;
                    sdTop.userId = xnl0.Item(j++).InnerText;
                    sdTop.fCode = xnl0.Item(j++).InnerText.Trim();
                    sdTop.fKeyId = xnl0.Item(j++).InnerText.Trim();
                    sdTop.fName = xnl0.Item(j++).InnerText.Trim();
                    sdTop.innerProtect = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.passiveFailCloseMainLeg = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.priceFormula = xnl0.Item(j++).InnerText;
                    sdTop.priceTypeReal = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.priceTypeDetailTypeReal = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.triggerMethod = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.setType = xnl0.Item(j++).InnerText;
                    sdTop.recoverPriceMethod = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.recoverPriceSeconds = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.slipPoint = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);
                    sdTop.minChangePrice = GlobalFunctions.PaseDecimal(xnl0.Item(j++).InnerText);
                    sdTop.dotLen = GlobalFunctions.PaseInt(xnl0.Item(j++).InnerText);

                    XmlElement xe1 = (XmlElement)xnl0.Item(j++);
                    foreach (XmlNode xn1 in xe1.ChildNodes)
                    {
                        XmlElement xe2 = (XmlElement)xn1;

                        int k = 0;
                        // Each leg has 17 children read by position: 0 userId, 1 fCode, 2 fKeyId,
                        // 3 exchangeNo, 4 code, on through 16 tradeServer. Only fCode and fKeyId
                        // are trimmed.
                        var xnl1 = xe2.ChildNodes;
                        StrategyDetailDef sd = new StrategyDetailDef();
                        sd.userId = xnl1.Item(k++).InnerText;
                        sd.fCode = xnl1.Item(k++).InnerText.Trim();
                        sd.fKeyId = xnl1.Item(k++).InnerText.Trim();
                        sd.exchangeNo = xnl1.Item(k++).InnerText;
                        sd.code = xnl1.Item(k++).InnerText;
                        sd.indexNo = xnl1.Item(k++).InnerText;
                        sd.direct = GlobalFunctions.PaseInt(xnl1.Item(k++).InnerText);
                        sd.model = GlobalFunctions.PaseInt(xnl1.Item(k++).InnerText);
                        sd.priceType = GlobalFunctions.PaseInt(xnl1.Item(k++).InnerText);
                        sd.quantity = GlobalFunctions.PaseDecimal(xnl1.Item(k++).InnerText);
                        sd.mainRange = GlobalFunctions.PaseInt(xnl1.Item(k++).InnerText);
                        sd.codeType = xnl1.Item(k++).InnerText;
                        sd.priceTolerance = GlobalFunctions.PaseInt(xnl1.Item(k++).InnerText);
                        sd.tradeUserId = xnl1.Item(k++).InnerText;
                        sd.tradeUserPwd = xnl1.Item(k++).InnerText;
                        sd.tradeBroker = xnl1.Item(k++).InnerText;
                        sd.tradeServer = xnl1.Item(k++).InnerText;

                        sdTop.selfList.Add(sd);
                    }

                    retStrategyDataListServer.Add(sdTop);
                }

                BaseLib.GlobalFunctions.EncryptFile(fileName);

                return retStrategyDataListServer;
            }
            catch (System.Exception e)
            {
                // Any error anywhere gives null, never a partial list.
                BaseLib.GlobalFunctions.EncryptFile(fileName);

                logException(e);
                return null;
            }
        }

        /// <summary>
        /// 服务器加载策略类定制交易数据
        /// </summary>
        public static void LoadStrategySelfDefine()
        {
            try
            {
                // The list is cleared first, so after a failure the global list holds only the
                // lines read before it.
                GlobalValues.StrategySelfDefineMarketDataListAll.Clear();

                string[] allText = getFileContent(GlobalValues.StrategySelfDefine_FileName);
                if (allText == null)
                    return;
                for (int i = 1; i < allText.Length; i++)
                {
                    string[] aa = allText[i].Split(new char[] { '@' });
                    if (aa.Length == 3)
                    {
                        StrategyOptional info = new StrategyOptional();
                        info.UserId = aa[0];
                        info.Code = aa[1];

                        // The enum cast accepts any integer, so unknown values reach the else
                        // branch and the line is skipped. A non-numeric type throws and stops the
                        // load at that line.
                        TradeType typeEnum = (TradeType)(Convert.ToInt32(aa[2]));
                        String marketType;
                        if (typeEnum == TradeType.Strategy)
                        {
                            marketType = GlobalConstants.MarketType_Strategy;
                        }
                        else if (typeEnum == TradeType.Futures)
                        {
                            marketType = GlobalConstants.MarketType_FuturesOut;
                        }
                        else if (typeEnum == TradeType.FuturesInner)
                        {
                            marketType = GlobalConstants.MarketType_FuturesInner;
                        }
                        else if (typeEnum == TradeType.Spot)
                        {
                            marketType = GlobalConstants.MarketType_Spot;
                        }
                        else
                        {
                            continue;
                        }
                        info.MarketType = marketType;

                        GlobalValues.StrategySelfDefineMarketDataListAll.Add(info);
                    }
                }

            }
            catch (Exception e)
            {
                logException(e);
                return;
            }
        }

        /// <summary>
        /// 客户端加载策略类定制交易数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static List<StrategyOptional> LoadStrategySelfDefine(string fileName)
        {
            // This never returns null. A missing file gives an empty list, and an error gives the
            // lines parsed so far.
            List<StrategyOptional> retDataList = new List<StrategyOptional> { };
            try
            {
                string[] allText = getFileContent(fileName);
                if (allText == null)
                    return retDataList;
                for (int i = 1; i < allText.Length; i++)
                {
                    string[] aa = allText[i].Split(new char[] { '@' });
                    if (aa.Length == 3)
                    {
                        StrategyOptional info = new StrategyOptional();
                        info.UserId = aa[0];
                        info.Code = aa[1];

                        // Unknown type numbers skip the line; a non-numeric one ends the load with
                        // the lines read so far.
                        TradeType typeEnum = (TradeType)(Convert.ToInt32(aa[2]));
                        String marketType;
                        if (typeEnum == TradeType.Strategy)
                        {
                            marketType = GlobalConstants.MarketType_Strategy;
                        }
                        else if (typeEnum == TradeType.Futures)
                        {
                            marketType = GlobalConstants.MarketType_FuturesOut;
                        }
                        else if (typeEnum == TradeType.FuturesInner)
                        {
                            marketType = GlobalConstants.MarketType_FuturesInner;
                        }
                        else if (typeEnum == TradeType.Spot)
                        {
                            marketType = GlobalConstants.MarketType_Spot;
                        }
                        else
                        {
                            continue;
                        }
                        info.MarketType = marketType;
                        retDataList.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
                return retDataList;
            }
            return retDataList;
        }

        public static void deleteSelfDefineDataByKey(string key)
        {
            try
            {
                // Only the first definition with this fKeyId is removed; no match does nothing.
                StrategyCombination info =
                    GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == key);

                if (info != null)
                {
                    // 移除合约数据
                    CommonClassLib.UseContract contractInfo = getContractInfoStrategy(info.fCode);
                    // The order is contract entries, then market entries and their grid rows, then
                    // leg details, then the definition itself. An exception stops part way and
                    // leaves the later steps undone.
                    if (contractInfo != null)
                    {
                        lock (GlobalValues.ContractListStrategy)
                        {
                            GlobalValues.ContractListStrategy.Remove(contractInfo);
                        }
                    }

                    if (GlobalValues.ContractDataDicStrategy.ContainsKey(info.fCode))
                    {
                        CommonClassLib.UseContract delInfo = null;
                        // Contract, market and grid entries are all found by the definition's
                        // fCode.
                        GlobalValues.ContractDataDicStrategy.TryRemove(info.fCode, out delInfo);
                    }

                    //////////////////////////////////////////////////////////////////////////// 移除行情数据
                    if (GlobalValues.StockDataDicStrategy.ContainsKey(info.fCode))
                    {
                        StockInfo delInfo = null;
                        GlobalValues.StockDataDicStrategy.TryRemove(info.fCode, out delInfo);

                        if (delInfo != null)
                        {
                            lock (GlobalValues.StrategyMarketDataListAll)
                            {
                                GlobalValues.StrategyMarketDataListAll.Remove(delInfo);
                            }
                        }

                        //移除行情基础数据
                        DataGridInfo hangqingInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_NAME);
                        // The strategy grid is the one whose exchangeNo equals STARTEGY_NAME.
                        if (hangqingInfo != null
                            && hangqingInfo.StockDataCollection.FirstOrDefault(p => p.code == info.fCode) != null)
                        {
                            lock (hangqingInfo.StockDataCollection)
                            {
                                hangqingInfo.StockDataCollection.Remove(delInfo);
                            }
                        }

                        //移除行情所有的自选分组数据
                        foreach (DataGridInfo infoTemp in GlobalValues.hangqingSelfInfoList)
                        {
                            // Every watch-list group showing this code loses the row.
                            if (infoTemp.StockDataCollection.FirstOrDefault(p => p.code == info.fCode) != null)
                            {
                                lock (infoTemp.StockDataCollection)
                                {
                                    infoTemp.StockDataCollection.Remove(delInfo);
                                }
                            }
                        }
                    }
                    //////////////////////////////////////////////////////////////////////////// 移除行情数据

                    foreach (var infoTemp in info.selfList)
                    {
                        // Legs are removed from strategySelfDetailList by object, not by key.
                        if (GlobalValues.strategySelfDetailList.Contains(infoTemp))
                        {
                            lock (GlobalValues.strategySelfDetailList)
                            {
                                GlobalValues.strategySelfDetailList.Remove(infoTemp);
                            }
                        }
                    }

                    // The definition goes last, after the entries found through its fCode.
                    GlobalValues.strategySelfDefineList.Remove(info);
                }
            }
            catch (System.Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// 对decimal数据进行格式化
        /// </summary>
        /// <param name="data"> 要格式化的decimal数据</param>
        /// <param name="dotLen"> 要格式化的数据小数点后面的位数 </param>
        /// <param name="type"> 格式化类型 0为四舍五入 1为向下保留 2为向上保留</param>
        /// <returns></returns>
        public static decimal FormatDecimal(decimal data, int dotLen, int type = 0)
        {
            try
            {
                switch (type)
                {
                    case 0:
                        // Halves round away from zero: at 2 places, 2.345 gives 2.35 and -2.345
                        // gives -2.35. A dotLen outside 0 to 28 throws, and the catch returns data
                        // unchanged.
                        return Math.Round(data, dotLen, MidpointRounding.AwayFromZero);
                    // 向下保留
                    case 1:
                        // The scale 10^dotLen is built as text. A dotLen of 10 or more overflows
                        // Int32 and the catch returns data unchanged; zero or negative dotLen
                        // gives scale 1. At 2 places, 1.239 gives floor(123.9) / 100 = 1.23. Floor
                        // goes toward negative infinity, so -1.231 gives -1.24.
                        string tempData7 = "1";
                        for (int j = 1; j <= dotLen; j++)
                        {
                            tempData7 += "0";
                        }
                        int pointNumber7 = Convert.ToInt32(tempData7);
                        return (Math.Floor(data * pointNumber7)) / pointNumber7;
                    // 向上保留
                    case 2:
                        // This uses the same scale with ceiling: at 2 places, 1.231 gives 1.24 and
                        // -1.239 gives -1.23.
                        string tempData11 = "1";
                        for (int j = 1; j <= dotLen; j++)
                        {
                            tempData11 += "0";
                        }
                        int pointNumber11 = Convert.ToInt32(tempData11);
                        return (Math.Ceiling(data * pointNumber11)) / pointNumber11;
                    //带截位的 FormatDecimal格式化
                    case 3:
                        // The text form goes through getFormatMoney and is parsed back.
                        return GlobalFunctions.PaseDecimal(getFormatMoney(data.ToString(), dotLen));
                    // Any other type returns data as given.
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
                // A zero tick would make % throw, so the price passes through as given.
                if (minPriceChange == decimal.Zero)
                {
                    return orderPrice;
                }
                // Below one tick, the remainder is taken on the fractional part only, so the grid
                // restarts at each whole number. With tick 0.05, 3.57 leaves .02, giving 3.55 for
                // a buy and 3.60 for a sale. With tick 0.3, 4.5 leaves .2 and becomes 4.3 for a
                // buy.
                if (minPriceChange < 1)
                {
                    // The (int) cast truncates toward zero and throws above the Int32 range; the
                    // catch then returns the input price.
                    int intValue = (int)retOrderPrice;
                    decimal xiaoShu = (retOrderPrice - intValue) % minPriceChange;
                    // decimal % keeps the sign of the dividend, so a negative price gives a
                    // non-positive remainder and is returned unchanged. A price already on the
                    // grid is also unchanged.
                    if (xiaoShu > decimal.Zero)
                    {
                        retOrderPrice = retOrderPrice - xiaoShu;
                        // A sale rounds up to the next tick; any other buySale value rounds down.
                        if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            retOrderPrice = retOrderPrice + minPriceChange;
                    }
                }
                else
                {
                    // Whole ticks: 1234 with tick 5 leaves 4, giving 1230 for a buy and 1235 for a
                    // sale.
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
            // This parses with the current culture and NumberStyles.Number, so a sign, thousands
            // separators and a decimal point are accepted.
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
            decimal ret = decimal.Zero;
            try
            {
                // Only foreign futures with a non-zero dotLength and unit get the carry arithmetic
                // below. Every other case, including a null stockInfo, is a plain sum.
                if (stockInfo == null || stockInfo.dotLength == 0 || stockInfo.unit == 0 || stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                {
                    return oldPrice + needAddPrice;
                }

                // The fractional part rolls over at unit / 10^dotLength. With unit 32 and
                // dotLength 2 that is 0.32, so fractions run from .00 to .31 and the next step
                // carries into the whole number. A result of exactly 1 means ordinary decimals, so
                // plain addition is used.
                decimal changeValueThis = GlobalFunctions.PaseDecimal(stockInfo.unit.ToString()) / GlobalFunctions.PaseDecimal(Math.Pow(10, stockInfo.dotLength).ToString());
                if (changeValueThis == Decimal.One)
                {
                    return oldPrice + needAddPrice;
                }

                decimal changeValue = decimal.Zero;
                // The amount is split into a whole part truncated toward zero and the size of its
                // fraction. The fraction is taken only when the text form contains '.', otherwise
                // it stays zero. For example, -0.01 gives step 0 and fraction .01.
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

                // The old price is split the same way: -1.05 gives intDate -1 and fraction .05.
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
                        // Fractions add, and whole units carry once the sum reaches the rollover.
                        // With rollover 0.32, 100.31 + 0.01 gives .32, moreStep 1 and remainder 0,
                        // so the result is 101.00.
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
                        // Borrow from the whole part. 101.00 - 0.01 gives difference -.01,
                        // moreStep -1 and yushu .01, so the result is 100 + .32 - .01 = 100.31.
                        if (orignChangeValue - changeValue < decimal.Zero)
                        {
                            moreStep = -1 - (int)((orignChangeValue - changeValue) / changeValueThis);
                            yushu = Math.Abs(orignChangeValue - changeValue) % changeValueThis;
                            // Once the whole part drops below zero, the fraction is written with a
                            // minus sign: 0.00 - 0.01 gives -1 + 1 - .31 = -0.31.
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

                        // For a negative price the fraction counts toward zero. -1.05 + 0.10 gives
                        // moreStep 1, yushu .05 and whole part 0, so the result is -(0.32 - 0.05)
                        // = -0.27.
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
                            // The fraction shrinks without crossing zero: -0.31 + 0.01 gives
                            // -0.30.
                            yushu = (orignChangeValue - changeValue);
                            ret = intDate + step + moreStep - yushu;
                        }
                    }
                    else
                    {
                        // When both are negative, the fractions add in size and carry away from
                        // zero: -0.31 - 0.01 gives -1.00.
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
                // On any exception the result is zero, not oldPrice.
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
                // A null or empty code gives "". Codes are single case-sensitive letters, and any
                // unknown letter maps to market, the same as C.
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
                    return GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
            }
            catch (System.Exception e1)
            {
                BaseLib.GlobalFunctions.logException(e1);
                return "";
            }
        }



        /**根据委托信息生成一个指令信息*/
        public static CommonClassLib.NetInfo generateOrderInfoByWeituoInfo(WeiTuoInfo weituo)
        {
            try
            {
                CommonClassLib.NetInfo netInfoO = new CommonClassLib.NetInfo();
                CommonClassLib.OrderInfo orderInfo = new CommonClassLib.OrderInfo();
                orderInfo.userId = weituo.userId;
                // Every order built here carries "C" in FIsRiskOrder.
                orderInfo.FIsRiskOrder = "C";
                orderInfo.strategyId = weituo.strategyId;
                // htsType is copied only for "STARTEGY" with this exact spelling; any other value
                // leaves the order's own value.
                if (weituo.htsType == "STARTEGY")
                {
                    orderInfo.htsType = "STARTEGY";
                }
                // The account comes from the matching funds entry. If none is found, accountNo
                // stays unset on the order, the message and weituo.
                ZiJinInfo ziJinInfoTemp = getZiJinInfoByWeiTuoInfo(weituo);
                if (ziJinInfoTemp != null)
                {
                    orderInfo.accountNo = ziJinInfoTemp.accountNo;
                }
                orderInfo.exchangeCode = weituo.jiaoyisuo_code;
                orderInfo.code = weituo.code;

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

                // Price types "2" and "4" clear the caller's tradePrice. orderPrice was already
                // copied above, so the message still carries the price and only weituo changes.
                // Moving this above the copy would send an empty price.
                if (weituo.priceType == "2" ||
                    weituo.priceType == "4")
                {
                    weituo.tradePrice = "";
                }
                weituo.accountNo = orderInfo.accountNo;

                // The order is serialized last, so every order field must be set before this line.
                netInfoO.infoT = orderInfo.MyToString();

                return netInfoO;
            }
            catch (System.Exception e1)
            {
                logException(e1);
                // Any error gives null and no message.
                return null;
            }
        }


        // 刷新行情价格估值
        public static void NumericUpDownValueChangedPrice
          (ZDTextBoxTouMing textBox, ZDNumericUpDown updown, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                if (updown != null && stockInfo != null)
                {
                    // Up means Value is greater than the parsed Text; equal or less counts as
                    // down. With empty text only up fills in a price, and down leaves the box
                    // empty.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        if (updown.Value > PaseDecimal(updown.Text))
                        {
                            // The seed is tried in order: current, buy, sale, then oldTradePrice
                            // for futures or oldClose for others.
                            textBox.Text = getMarketHideData(stockInfo.currPrice);
                            if (string.IsNullOrEmpty(textBox.Text))
                            {
                                textBox.Text = getMarketHideData(stockInfo.buyPrice);
                            }
                            if (string.IsNullOrEmpty(textBox.Text))
                            {
                                textBox.Text = getMarketHideData(stockInfo.salePrice);
                            }
                            if (string.IsNullOrEmpty(textBox.Text))
                            {
                                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                    || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                {
                                    textBox.Text = getMarketHideData(stockInfo.oldTradePrice);
                                }
                                else
                                {
                                    textBox.Text = getMarketHideData(stockInfo.oldClose);
                                }
                            }
                            int dotNum = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                            textBox.Text = getFormatMoney(textBox.Text, dotNum);
                            if (PaseDecimal(textBox.Text) <= decimal.Zero && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    }
                    else
                    {
                        decimal ccc = PaseDecimal(textBox.Text);
                        int intDotGet = getMoneyDotLength(stockInfo, ccc);
                        decimal minPiceGe = PaseDecimal(getMinPriceChange(ccc.ToString(), stockInfo, true));
                        // A zero tick would make % throw, so the text is left as it is.
                        if (minPiceGe == 0)
                            return;
                        // Snap to the tick. With tick 0.05, 10.07 leaves .02, so up gives 10.10
                        // and down gives 10.05. An aligned 10.05 stepped down gives 10.00.
                        decimal yushu = ccc % minPiceGe;
                        if (updown.Value > PaseDecimal(updown.Text))
                        {
                            textBox.Text = getFormatMoney((ccc - yushu + minPiceGe).ToString(), intDotGet);
                        }
                        else
                        {
                            if (yushu > 0)
                            {
                                textBox.Text = getFormatMoney((ccc - yushu).ToString(), intDotGet);
                            }
                            else
                            {
                                textBox.Text = getFormatMoney((ccc - minPiceGe).ToString(), intDotGet);
                            }
                            // Only a down step clears a non-positive result, and only when
                            // textBox.CanFuShu is false.
                            if (PaseDecimal(textBox.Text) <= decimal.Zero && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    }
                }

            }
            catch (System.Exception e1)
            {
                logException(e1);
            }

        }


        // 刷新行情价格估值
        public static void NumericUpDownValueChangedPrice(ZDTextBoxBack textBox, ZDNumericUpDown updown, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                bool addFlag = false;
                // Same up test: Value above the parsed Text is up, anything else down.
                if (updown.Value > PaseDecimal(updown.Text))
                {
                    addFlag = true;
                }
                NumericUpDownValueChangedPrice(textBox, addFlag, stockInfo, canFushu);
            }
            catch (System.Exception e1)
            {
                logException(e1);
            }
        }

        // 刷新行情价格估值
        public static void NumericUpDownValueChangedPrice(ZDTextBoxWithUpDown textBox, ZDNumericUpDown updown, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                bool addFlag = false;
                if (updown.Value > PaseDecimal(updown.Text))
                {
                    addFlag = true;
                }
                NumericUpDownValueChangedPrice(textBox.textBox, addFlag, stockInfo, canFushu);
            }
            catch (System.Exception e1)
            {
                logException(e1);
            }
        }


        // 刷新行情价格估值
        public static void NumericUpDownValueChangedPrice
            (ZDTextBoxBack textBox, bool addFlag, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                // textBox.CanFuShu is set here from the product type unless the box holds
                // integers. Types S and D allow negatives and all others do not. This flag decides
                // the clearing below.
                if (stockInfo != null && !textBox.IsIntData)
                {
                    if (stockInfo.productType == "S"
                        || stockInfo.productType == "D")
                    {
                        textBox.CanFuShu = true;
                    }
                    else
                    {
                        textBox.CanFuShu = false;
                    }
                }
                if (stockInfo != null)
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        // The seed is tried in order: current price, last buy, last sale, then
                        // oldTradePrice for futures or oldClose for others. The first non-empty
                        // value wins.
                        textBox.Text = getMarketHideData(stockInfo.currPrice);
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = getMarketHideData(stockInfo.lastBuyPrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = getMarketHideData(stockInfo.lastSalePrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                    || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                            {
                                textBox.Text = getMarketHideData(stockInfo.oldTradePrice);
                            }
                            else
                            {
                                textBox.Text = getMarketHideData(stockInfo.oldClose);
                            }
                        }
                        // The decimal places are taken from the seeded price, before a tick may
                        // replace it.
                        int dotNum = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        // A zero seed is replaced by one tick. It is positive on up, and negative
                        // on down only when negatives are allowed.
                        if (PaseDecimal(textBox.Text) == decimal.Zero)
                        {
                            decimal minChangeValue = PaseDecimal(getMinPriceChange(textBox.Text, stockInfo, addFlag));
                            if (addFlag)
                            {
                                textBox.Text = minChangeValue.ToString();
                            }
                            else
                            {
                                if (textBox.CanFuShu)
                                {
                                    textBox.Text = "-" + minChangeValue.ToString();
                                }
                            }
                        }
                        textBox.Text = getFormatMoney(textBox.Text, dotNum);
                        if (PaseDecimal(textBox.Text) <= decimal.Zero && !textBox.CanFuShu)
                        {
                            textBox.Text = "";
                        }
                    }
                    else
                    {
                        decimal ccc = PaseDecimal(textBox.Text);
                        int intDotGet = getMoneyDotLength(stockInfo, ccc);
                        // A zero tick would make % throw, so the text is left as it is.
                        decimal minPiceGe = PaseDecimal(getMinPriceChange(ccc.ToString(), stockInfo, addFlag));
                        if (minPiceGe == 0)
                            return;

                        decimal yushu = ccc % minPiceGe;
                        if (addFlag)
                        {
                            // Up goes through addPrice so prices in fractional quotes carry. With
                            // tick 0.01 and rollover 0.32, 100.31 gives 101.00.
                            textBox.Text = getFormatMoney(addPrice(stockInfo, ccc - yushu, minPiceGe).ToString(), intDotGet);
                        }
                        else
                        {
                            // A down step with a remainder just drops it, which lands on the grid.
                            // An aligned value steps down one tick through addPrice.
                            if (yushu > 0)
                            {
                                textBox.Text = getFormatMoney((ccc - yushu).ToString(), intDotGet);
                            }
                            else
                            {
                                textBox.Text = getFormatMoney(addPrice(stockInfo, ccc, -minPiceGe).ToString(), intDotGet);
                            }
                            if (PaseDecimal(textBox.Text) <= decimal.Zero && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
                        }
                    }
                }
            }
            catch (System.Exception e1)
            {
                logException(e1);
            }
        }


        // 刷新行情价格估值
        public static void NumericUpDownValueChangedPrice
            (TextBoxBack textBox, bool addFlag, StockInfo stockInfo, bool canFushu = true)
        {
            try
            {
                // The rules are the same as in the ZDTextBoxBack overload, so the two must change
                // together.
                if (stockInfo != null && !textBox.IsIntData)
                {
                    if (stockInfo.productType == "S"
                        || stockInfo.productType == "D")
                    {
                        textBox.CanFuShu = true;
                    }
                    else
                    {
                        textBox.CanFuShu = false;
                    }
                }
                if (stockInfo != null)
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        textBox.Text = getMarketHideData(stockInfo.currPrice);
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = getMarketHideData(stockInfo.lastBuyPrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = getMarketHideData(stockInfo.lastSalePrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut
                                    || stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                            {
                                textBox.Text = getMarketHideData(stockInfo.oldTradePrice);
                            }
                            else
                            {
                                textBox.Text = getMarketHideData(stockInfo.oldClose);
                            }
                        }
                        int dotNum = getMoneyDotLength(stockInfo, PaseDecimal(textBox.Text));
                        if (PaseDecimal(textBox.Text) == decimal.Zero)
                        {
                            decimal minChangeValue = PaseDecimal(getMinPriceChange(textBox.Text, stockInfo, addFlag));
                            if (addFlag)
                            {
                                textBox.Text = minChangeValue.ToString();
                            }
                            else
                            {
                                if (textBox.CanFuShu)
                                {
                                    textBox.Text = "-" + minChangeValue.ToString();
                                }
                            }
                        }
                        textBox.Text = getFormatMoney(textBox.Text, dotNum);
                        if (PaseDecimal(textBox.Text) <= decimal.Zero && !textBox.CanFuShu)
                        {
                            textBox.Text = "";
                        }
                    }
                    else
                    {
                        decimal ccc = PaseDecimal(textBox.Text);
                        int intDotGet = getMoneyDotLength(stockInfo, ccc);
                        decimal minPiceGe = PaseDecimal(getMinPriceChange(ccc.ToString(), stockInfo, addFlag));
                        if (minPiceGe == 0)
                            return;

                        decimal yushu = ccc % minPiceGe;
                        if (addFlag)
                        {
                            textBox.Text = getFormatMoney(addPrice(stockInfo, ccc - yushu, minPiceGe).ToString(), intDotGet);
                        }
                        else
                        {
                            if (yushu > 0)
                            {
                                textBox.Text = getFormatMoney((ccc - yushu).ToString(), intDotGet);
                            }
                            else
                            {
                                textBox.Text = getFormatMoney(addPrice(stockInfo, ccc, -minPiceGe).ToString(), intDotGet);
                            }
                            if (PaseDecimal(textBox.Text) <= decimal.Zero && !textBox.CanFuShu)
                            {
                                textBox.Text = "";
                            }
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
            (ZDTextBoxTouMing textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    // The lot size from stockInfo.FLotSize replaces step. Zero or negative becomes
                    // 1.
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
                        // With empty text, up puts in one lot and down leaves the box empty.
                        if (updown.Value > PaseDecimal(updown.Text))
                        {
                            // While focused, the plain number is written; otherwise it goes
                            // through getTextFomatting.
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
                        // Commas are stripped before parsing. With lot 5, 12 leaves 2, so up gives
                        // 15 and down gives 10. From 10, down gives 5; from 5, down gives 0, which
                        // is cleared unless textBox.CanFuShu.
                        int ccc = GlobalFunctions.PaseInt(textBox.Text.Replace(",", ""));
                        int yushu = 0;
                        if (lotSize != 0)
                            yushu = ccc % lotSize;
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
            (ZDTextBoxBack textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    bool addFlag = false;
                    if (updown.Value > PaseDecimal(updown.Text))
                    {
                        addFlag = true;
                    }
                    NumericUpDownValueChangedNumber(textBox, addFlag, step, canFushu);
                }

            }
            catch (System.Exception e1)
            {
                logException(e1);
            }
        }

        //刷新行情数量估值 ，当前是因为合约描述发生变化，可增加其他的判断 
        public static void NumericUpDownValueChangedNumber
            (ZDTextBoxWithUpDown textBox, ZDNumericUpDown updown, int step = 1, bool canFushu = false)
        {
            try
            {
                if (updown != null && textBox != null)
                {
                    bool addFlag = false;
                    if (updown.Value > PaseDecimal(updown.Text))
                    {
                        addFlag = true;
                    }
                    NumericUpDownValueChangedNumber(textBox.textBox, addFlag, step, canFushu);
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
                    // Precedence runs step, then FLotSize, then MinChangedValue truncated to int.
                    // So 2.5 gives 2, and 0.5 gives 0, which then becomes 1.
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
                            // Empty text on a down step gives minus one lot, and only when
                            // canFushu is set.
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
                        // Here the canFushu argument, not textBox.CanFuShu, decides the clearing.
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
