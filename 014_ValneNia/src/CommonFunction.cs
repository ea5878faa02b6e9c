/*
 * Static helpers for market-maker combinations. They find makers and their quotes, build unique
 * codes and names, and register each maker's own contract and quote. They also save and load
 * makers as encrypted XML files, and keep the quote watchlist and the filled futures/stock hedge
 * records as '@'-separated text files. All shared data lives in CommonValues and GlobalValues, and
 * these methods read and change those collections directly. A maker's contract must be in
 * CommonValues.MakerContractListDic before its quote is refreshed. Nearly every method catches its
 * own exceptions, logs them and returns null, an empty value, -1 or a default instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.IO;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using MarketDataAnalysis = BaseLib.MarketDataAnalysis;

namespace ValneNia
{
    public class CommonFunction
    {
        /// <summary>
        /// 获取行情对象
        /// </summary>
        public static StockInfo GetStockInfo(MakerSet maker)
        {
            try
            {
                // The quote dictionary is keyed by maker Code, the same key
                // addOrUpdateContractAndStockInfoByUseContractStrategy stores under; a null maker
                // throws inside the try and ends in the null return below.
                if (CommonValues.MakerStockInfoListDic.ContainsKey(maker.Code))
                {
                    return CommonValues.MakerStockInfoListDic[maker.Code];
                }
                return null;
            }
            catch (Exception) { }

            return null;
        }
        /// <summary>
        /// 获取行情对象
        /// </summary>
        public static StockInfo GetStockInfo(MakerSetDeatil detail)
        {
            try
            {
                // Only Futures and StockHK legs are resolved from the global quote sources; a
                // detail of any other TradeType yields null.
                if (detail.TradeType == TradeType.Futures)
                {
                    return GlobalFunctions.getStockInfoFutures(detail.code);
                }
                else if (detail.TradeType == TradeType.StockHK)
                {
                    return GlobalFunctions.getStockInfoStockHK(detail.code);
                }

                return null;
            }
            catch (Exception ex)
            {
                // The log line carries the leg's TradeType and code so a failed lookup can be
                // traced to its contract; the caller still just gets null.
                GlobalFunctions.logOperation("行情数据取得失败：合约代码=" + detail.TradeType + ";" + detail.code + ";" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 根据MarketOptional获取行情信息
        /// </summary>
        /// <param name="optional"></param>
        /// <returns></returns>
        public static StockInfo GetStockInfo(MarketOptional optional)
        {
            try
            {
                if (optional == null)
                    return null;
                string fCode = optional.Code;
                string marketTypeStr = optional.MarketType;
                // A maker code is resolved in two steps, GetMaker and then the MakerSet overload;
                // an unknown code gives a null maker, which that overload turns into a null quote
                // rather than an error.
                if (marketTypeStr == GlobalConstants.MarketType_Maker)
                    return GetStockInfo(GetMaker(fCode));
                else if (marketTypeStr == GlobalConstants.MarketType_FuturesOut)
                    return GlobalFunctions.getStockInfoFutures(fCode);
                else if (marketTypeStr == GlobalConstants.MarketType_StockHK
                    || marketTypeStr == GlobalConstants.MarketType_StockHK)
                    return GlobalFunctions.getStockInfoStockHK(fCode);
                return null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }  

        /// <summary>
        /// 获取响应的做市商组合信息
        /// </summary>
        /// <returns>做市商组合信息</returns>
        public static MakerSet GetMaker(string code)
        {
            try
            {
                // Returns the first maker whose Code matches, or null when none does; because only
                // the first match is seen, codes should stay unique, which GetStrategyCode ensures
                // for the codes it creates.
                return CommonValues.MakerSetList.FirstOrDefault(x => x.Code == code);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// 根据合约代码取得策略参数用的Code
        /// </summary>
        public static string GetStrategyCode(string[] codeArray)
        {
            try
            {
                // The codes are joined with underscores and then suffixed with a counter until no
                // maker owns the candidate: for {"A","B"} the result is "A_B", or "A_B_1" if a
                // maker already has "A_B", or "A_B_2" if "A_B_1" is taken as well.
                var codeStrategy = string.Join("_", codeArray);

                var tmpCode = codeStrategy;
                int i = 1;
                while (GetMaker(tmpCode) != null)
                {
                    tmpCode = codeStrategy + "_" + i++;
                }
                return tmpCode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Fallback after an error: the suffix is the current millisecond field, 000 to 999,
            // and it is not checked against existing makers.
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }
        /// <summary>
        /// 根据合约代码取得策略参数用的Name
        /// </summary>
        public static string GetStrategyName(string[] codeArray)
        {
            try
            {
                // Same numbering scheme as GetStrategyCode, but the collision test is on maker
                // Name, so a maker's code and name can end up with different suffixes.
                var codeStrategy = string.Join("_", codeArray);

                var fName = codeStrategy;
                int i = 1;
                while (CommonValues.MakerSetList.FirstOrDefault(x => x.Name == fName) != null)
                {
                    fName = codeStrategy + "_" + i++;
                }
                return fName;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }

        /// <summary>
        /// 获取期货和港股登录用户组合而成的用户标识
        /// </summary>
        public static string GetUserId()
        {
            try
            {
                string futuresUserId = "";
                // Either side stays empty when that account has no login info, e.g. a futures user
                // "abc" alone gives "abc!" and no logins give "!"; this string names the
                // hedge-record file, so saving and loading meet the same file only under the same
                // logins.
                if (AccountManager.Futures.LatestLoginInfo != null)
                {
                    futuresUserId = AccountManager.Futures.LatestLoginInfo.userId.ToLower();
                }
                string stockUserId = "";
                if (AccountManager.StockHK.LatestLoginInfo != null)
                {
                    stockUserId = AccountManager.StockHK.LatestLoginInfo.userId.ToLower();
                }
                return futuresUserId + "!" + stockUserId;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 根据设置的参数，生成 Maker的UseContract对象和添加Maker的行情对象
        /// </summary>
        /// <param name="maker"></param>
        public static void generateContractAndStockInfoByStrategyInfo(MakerSet maker)
        {
            try
            {
                // Builds a contract for the maker itself: its Code serves as both code and
                // contract number, the commodity type is "M", the exchange and commodity fields
                // come from the fixed CommonValues maker constants, and tick size and decimal
                // places come from the maker's settings.
                UseContract tmp = new UseContract();
                tmp.code = maker.Code;
                tmp.ContractFName = maker.Name;
                tmp.FCommodityType = "M";
                tmp.FContractNo = maker.Code;
                tmp.FDotNum = maker.dotLen;
                tmp.FUpperTick = maker.MinChangePrice;
                tmp.FExchangeNo = CommonValues.MAKER_CODE;
                tmp.FName = CommonValues.MAKER_NAME;
                tmp.CommodityFName = CommonValues.MAKER_SELF_DEFINE;
                tmp.FCommodityNo = CommonValues.MAKER_SELF_DEFINE;
                addOrUpdateContractAndStockInfoByUseContractStrategy(tmp);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 增加或更新策略合约信息和行情
        /// </summary>
        public static void addOrUpdateContractAndStockInfoByUseContractStrategy(UseContract tmp)
        {
            try
            {
                // The contract has to be stored first, because the update branch below reads it
                // back from MakerContractListDic; a missing key there would throw and end in the
                // log.
                AddOrUpdateContractStrategy(tmp);
                
                //增加或更新行情
                if (!CommonValues.MakerStockInfoListDic.ContainsKey(tmp.code))
                {
                    //创建行情信息
                    StockInfo stockInfo = GlobalFunctions.generateStockInfoByContractInfo(tmp);
                    if (stockInfo != null)
                    {
                        // The new quote is linked back to its maker by code, then published both
                        // to the dictionary that GetStockInfo reads and to the display list.
                        stockInfo.MarketMaker = GetMaker(stockInfo.code);

                        CommonValues.MakerStockInfoListDic.TryAdd(tmp.code, stockInfo);

                        GlobalValues.MakerStockInfoDispalyList.Add(stockInfo);
                    }
                }
                else
                {
                    UseContract contractTmp = null;
                    lock (CommonValues.MakerContractListDic)
                    {
                        // This reads the stored contract, which AddOrUpdateContractStrategy may
                        // have just updated, rather than the tmp argument.
                        contractTmp = CommonValues.MakerContractListDic[tmp.code];
                    }
                    if (contractTmp != null)
                    {
                        StockInfo stockInfo = CommonValues.MakerStockInfoListDic[tmp.code];
                        // The maker link is renewed on every update, so the quote follows whatever
                        // maker object MakerSetList currently holds under that code.
                        stockInfo.MarketMaker = GetMaker(stockInfo.code);

                        GlobalFunctions.updateStockInfoByContractInfo(contractTmp, stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public static void AddOrUpdateContractStrategy(UseContract tmp)
        {
            try
            {
                // A new code stores tmp itself; for an existing code the stored entry stays in the
                // dictionary and is passed, together with tmp, to updateContractInfoFutures.
                if (!CommonValues.MakerContractListDic.ContainsKey(tmp.code))
                {
                    CommonValues.MakerContractListDic.TryAdd(tmp.code, tmp);
                }
                else
                {
                    GlobalFunctions.updateContractInfoFutures(CommonValues.MakerContractListDic[tmp.code], tmp);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 保存做市商数据
        /// </summary>
        public static void SaveMakerData(string filePath, MakerSet p)
        {
            try
            {
                // The file name is filePath plus KeyId plus ".xml" with no separator added, so
                // filePath must already end in one, as CommonValues.SelfDefineMakerPath does.
                string fileName = filePath + p.KeyId + ".xml";
                // Any older file for this key is removed first so the writer starts from nothing.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }

                System.Xml.XmlTextWriter myXmlTextWriter = new System.Xml.XmlTextWriter(fileName, Encoding.UTF8);
                myXmlTextWriter.Formatting = System.Xml.Formatting.Indented;

                // 写XML申明
                myXmlTextWriter.WriteStartDocument(false);

                // 写根
                myXmlTextWriter.WriteStartElement("MarketMaker");

                // LoadMakerData reads these children by position, not by tag, so this order is the
                // file format: adding, removing or moving an element must be mirrored there.
                myXmlTextWriter.WriteElementString("userId", p.UserId);
                myXmlTextWriter.WriteElementString("fKeyId", p.KeyId);
                myXmlTextWriter.WriteElementString("fName", p.Name);
                myXmlTextWriter.WriteElementString("fCode", p.Code);
                myXmlTextWriter.WriteElementString("priceFormula", p.PriceFormula);
                myXmlTextWriter.WriteElementString("paramP1", p.paramP1.ToString());
                myXmlTextWriter.WriteElementString("paramP2", p.paramP2.ToString());
                myXmlTextWriter.WriteElementString("paramC", p.paramC.ToString());
                myXmlTextWriter.WriteElementString("minChangePrice", p.MinChangePrice.ToString());
                // Several tag names differ from the properties they hold, e.g. "maxNum" carries
                // BuyPriceDifference; since loading goes by position, the tags only label the
                // values.
                myXmlTextWriter.WriteElementString("maxNum", p.BuyPriceDifference.ToString());
                myXmlTextWriter.WriteElementString("triggerMethod", p.SellPriceDifference.ToString());
                myXmlTextWriter.WriteElementString("slipPoint", p.BuyUpperLimit.ToString());
                myXmlTextWriter.WriteElementString("recoverPriceMethod", p.SellUpperLimit.ToString());
                myXmlTextWriter.WriteElementString("recoverPriceSeconds", p.MaxPriceDifference.ToString());
                myXmlTextWriter.WriteElementString("SuportQuantity", p.MaxOnceOrderQuantity.ToString());
                // The trading periods are stored as text through GetRunningList, one period per
                // line.
                myXmlTextWriter.WriteElementString("RunTimeList", GetRunningList(p.RunTimeList));
                // Only the date part is kept; loading parses it back with Convert.ToDateTime, so
                // the time of day comes back as midnight.
                myXmlTextWriter.WriteElementString("NextChangeTime", p.NextChangeTime.ToString("yyyy-MM-dd"));
                
                myXmlTextWriter.WriteStartElement("Contracts"); 

                // Two Contract elements are written, the futures leg first and the stock leg
                // second; LoadMakerData hands them to LoadMakerDetailData in that same order.
                SaveMakerDetailData(myXmlTextWriter, p, p.FutureDetail);
                SaveMakerDetailData(myXmlTextWriter, p, p.StockDetail);
                
                myXmlTextWriter.WriteEndElement();

                // 写根
                myXmlTextWriter.WriteEndElement();

                myXmlTextWriter.Flush();
                myXmlTextWriter.Close();

                // The file is encrypted only after the writer is closed; LoadMakerData decrypts it
                // before parsing and encrypts it again afterwards.
                GlobalFunctions.EncryptFile(fileName);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 保存做市商某个品种的数据
        /// </summary>
        private static void SaveMakerDetailData(System.Xml.XmlTextWriter myXmlTextWriter, MakerSet p, MakerSetDeatil q)
        {
            try
            {
                // Each leg writes eight children in a fixed order that LoadMakerDetailData reads
                // by position.
                myXmlTextWriter.WriteStartElement("Contract");

                myXmlTextWriter.WriteElementString("fKeyId", q.KeyId);
                myXmlTextWriter.WriteElementString("userId", p.UserId);
                // The maker's Code is stored here and comes back as the leg's MakerCode.
                myXmlTextWriter.WriteElementString("fCode", p.Code);
                myXmlTextWriter.WriteElementString("exchangeNo", q.exchangeNo);
                myXmlTextWriter.WriteElementString("code", q.code);
                // The TradeType is saved as its integer value and cast back to the enum on
                // loading.
                myXmlTextWriter.WriteElementString("codeType", ((int)q.TradeType).ToString());
                myXmlTextWriter.WriteElementString("quantity", q.quantity.ToString());
                myXmlTextWriter.WriteElementString("priceTolerance", q.priceTolerance.ToString());

                myXmlTextWriter.WriteEndElement();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载做市商数据
        /// </summary>
        public static MakerSet LoadMakerData(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return null;
                }
                // Decryption rewrites the file in place so XmlDocument can read it; the finally
                // block encrypts it again whether parsing succeeds, returns early or throws.
                GlobalFunctions.DecryptFile(fileName);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(fileName);
                System.Xml.XmlNode xn = doc.SelectSingleNode("MarketMaker");

                MakerSet maker = new MakerSet();

                System.Xml.XmlElement xe1 = (System.Xml.XmlElement)xn;
                // i walks the root's children in the order SaveMakerData writes them; after
                // RunTimeList it stands at 16.
                int i = 0;
                System.Xml.XmlNodeList nodesList = xe1.ChildNodes;
                maker.UserId = nodesList.Item(i++).InnerText;
                maker.KeyId = nodesList.Item(i++).InnerText.Trim();
                maker.Name = nodesList.Item(i++).InnerText.Trim();
                maker.Code = nodesList.Item(i++).InnerText.Trim();
                maker.PriceFormula = nodesList.Item(i++).InnerText;
                maker.paramP1 = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.paramP2 = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.paramC = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.MinChangePrice = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.BuyPriceDifference = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.SellPriceDifference = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.BuyUpperLimit = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.SellUpperLimit = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.MaxPriceDifference = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.MaxOnceOrderQuantity = GlobalFunctions.PaseDecimal(nodesList.Item(i++).InnerText);
                maker.RunTimeList = GetRunningList(nodesList.Item(i++).InnerText);
                // NextChangeTime is optional: with i at 16 it is read only when the root has more
                // than 17 children, e.g. a file written by SaveMakerData has 18 (17 values plus
                // Contracts); with exactly 17 children, child 16 is taken directly as Contracts.
                if (nodesList.Count > (i+1))
                {
                    maker.NextChangeTime = Convert.ToDateTime(nodesList.Item(i++).InnerText);
                }

                System.Xml.XmlNodeList ndlst = ((System.Xml.XmlElement)nodesList.Item(i++)).ChildNodes;
                // A Contracts element with fewer than two children is rejected with null; any
                // children beyond the first two are ignored.
                if (ndlst.Count < 2)
                {
                    return null;
                }
                // Child 0 is the futures leg and child 1 the stock leg, matching the save order.
                maker.FutureDetail = LoadMakerDetailData(ndlst[0]);
                maker.StockDetail = LoadMakerDetailData(ndlst[1]);
                

                return maker;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
            finally
            {
                GlobalFunctions.EncryptFile(fileName);
            }
        }
        /// <summary>
        /// 加载做市商品种数据
        /// </summary>
        public static MakerSetDeatil LoadMakerDetailData(System.Xml.XmlNode xn2)
        {
            try
            {
                // Fields are read by position in the order SaveMakerDetailData writes them; a leg
                // with fewer than eight children makes Item return null, which throws here and
                // yields null.
                System.Xml.XmlNodeList nodesList1 = ((System.Xml.XmlElement)xn2).ChildNodes;
                int i = 0;
                MakerSetDeatil d = new MakerSetDeatil();
                d.KeyId = nodesList1.Item(i++).InnerText.Trim();
                d.UserId = nodesList1.Item(i++).InnerText;
                d.MakerCode = nodesList1.Item(i++).InnerText.Trim();
                d.exchangeNo = nodesList1.Item(i++).InnerText;
                d.code = nodesList1.Item(i++).InnerText;
                d.TradeType = (TradeType)GlobalFunctions.PaseInt(nodesList1.Item(i++).InnerText);
                d.quantity = GlobalFunctions.PaseDecimal(nodesList1.Item(i++).InnerText);
                d.priceTolerance = GlobalFunctions.PaseInt(nodesList1.Item(i++).InnerText);
                
                return d;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        #region 交易时间转换

        public static string GetRunningList(List<DateTime[]> tradePeriodLst)
        {
            try
            {
                List<string> periodLines = new List<string>();

                for (int i = 0; i < tradePeriodLst.Count; i++)
                {
                    // Each period becomes its times as HH:mm:ss joined by two spaces, a full-width
                    // tilde and two spaces, e.g. 09:30:00 and 12:00:00 give "09:30:00  ～
                    // 12:00:00"; the periods are then joined with \r\n, and an empty list gives an
                    // empty string.
                    periodLines.Add(string.Join("  ～  ", tradePeriodLst[i].Select(x => x.ToString("HH:mm:ss"))));
                }

                return string.Join("\r\n", periodLines);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }
       
        /// <summary>
        /// Reverse of the method above. Every time gets the date 0001-01-01 so only the time of day
        /// matters when comparing. Periods come one a line; a file read back through XML has bare \n.
        /// </summary>
        public static List<DateTime[]> GetRunningList(string tradePeriodLst)
        {
            List<DateTime[]> result = new List<DateTime[]>();

            try
            {
                // Each line is split on the same separator the writer uses, and every piece is
                // parsed as a time of day.
                string[] arrs = tradePeriodLst.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                foreach (var arr in arrs)
                {
                    var tmpArrs = arr.Split(new string[] { "  ～  " }, StringSplitOptions.None).Select(x => Convert.ToDateTime("0001-01-01 " + x)).ToArray();

                    result.Add(tmpArrs);
                }

            }
            catch (Exception ex)
            {
                // A parse error stops the loop, but the periods parsed before it are still
                // returned; a null input returns an empty list.
                GlobalFunctions.logException(ex);
            }
            return result;
        }
        #endregion

        #region 报价订单可以修改
        /// <summary>
        /// 做市商组合的订单可外部修改的参数
        /// </summary>
        /// <returns>true:订单可以修改；false:订单不可修改。</returns>
        public static bool GetMakerOrderCanChange(WeiTuoInfo weituo)
        {
            try
            {
                // Orders that are not maker orders, and any lookup failure, leave the order
                // editable; only an order whose localNo has the maker prefix and whose strategyId
                // names a running maker is locked. E.g. a maker-prefixed order whose maker is
                // stopped returns true.
                if (weituo == null)
                {
                    return true;
                }
                if (!(weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START)))
                {
                    return true;
                }
                MakerSet maker = CommonValues.MakerSetList.FirstOrDefault(x => x.KeyId == weituo.strategyId);
                if (maker == null)
                    return true;

                return !maker.IsRunning;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return true;
            }
        }
        #endregion

        /// <summary>
        /// 根据交易时间获取做市商对应下次切换时间
        /// </summary>
        public static DateTime GetMakerNextChangeTime(StockInfo stockInfo)
        {
            try
            {
                // Daylight-saving records for the quote's exchange are loaded, and the current
                // trade date (yyyyMMdd) picks the record for its year; with no record for that
                // year the result is DateTime.MinValue.
                MarketDataAnalysis tmpAnalysis = new MarketDataAnalysis();
                tmpAnalysis.setSingeDstInfo(stockInfo.jiaoyisuo, "", GlobalValues.lstDstInfo);
                DateTime dtNow = DateTime.ParseExact(GlobalValues.TradeDateTime.tradeDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                DstInfo model = tmpAnalysis.singleDstinfo.FirstOrDefault(a => a.year.Equals(dtNow.Year.ToString()));
                if (model == null)
                {
                    return DateTime.MinValue;
                }
                // On or after that year's winterFrom, the result is next year's summerFrom plus
                // one year, or this year's summerFrom plus one year when next year has no record.
                if (DateTime.Compare(dtNow, Convert.ToDateTime(model.winterFrom)) >= 0)
                {
                    DstInfo model1 = tmpAnalysis.singleDstinfo.FirstOrDefault(a => a.year.Equals((dtNow.Year + 1).ToString()));
                    if (model1 == null)
                    {
                        return Convert.ToDateTime(model.summerFrom).AddYears(1);
                    }
                    return Convert.ToDateTime(model1.summerFrom).AddYears(1);
                }
                else if (DateTime.Compare(dtNow, Convert.ToDateTime(model.summerFrom)) >= 0)
                {
                    // Between summerFrom and winterFrom the next switch is winterFrom; before
                    // summerFrom it is summerFrom.
                    return Convert.ToDateTime(model.winterFrom);
                }
                else
                {
                    return Convert.ToDateTime(model.summerFrom);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return DateTime.MinValue;
        }

        #region 行情自选
        /// <summary>
        /// 获取交易用户的用户名
        /// </summary>
        /// <param name="stockInfo">行情信息</param>
        public static string GetUserId(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    return "";
                }
                // The watchlist user id depends on the quote's market: strategy and maker quotes
                // use their owner's userId as it is, while the other markets prefix the current
                // login with the TradeType name, and FuturesInner and Spot add the broker id after
                // a comma.
                TradeType tradeType = TradeTypeConvert(stockInfo.MarketType);

                if (tradeType == TradeType.Strategy)
                {
                    return stockInfo.strategyInfo.userId;
                }
                else if (tradeType == TradeType.Maker)
                {
                    return stockInfo.MarketMaker.UserId;
                }
                else if ((61184 | ((int)tradeType)) == ((int)tradeType))
                {
                    return tradeType.ToString() + GlobalValues.CurrentUserStockHK;
                }
                else if (tradeType == TradeType.Futures)
                {
                    return tradeType.ToString() + GlobalValues.CurrentUserFutures;
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    return tradeType.ToString() + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner;
                }
                else if (tradeType == TradeType.Spot)
                {
                    return tradeType.ToString() + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Trade types that match no branch, Null included, and any error give an empty string.
            return "";
        }
        /// <summary>
        /// 根据市场类型获取TradeType
        /// </summary>
        public static TradeType TradeTypeConvert(string marketType)
        {
            try
            {
                // Maps the GlobalConstants market-type strings to TradeType values; any unmatched
                // string, null included, becomes TradeType.Null.
                if (marketType == GlobalConstants.MarketType_StockHK)
                {
                    return TradeType.StockHK;
                }
                else if (marketType == GlobalConstants.MarketType_StockAM)
                {
                    return TradeType.StockAM;
                }
                else if (marketType == GlobalConstants.MarketType_KRX)
                {
                    return TradeType.StockKR;
                }
                else if (marketType == GlobalConstants.MarketType_SGQ)
                {
                    return TradeType.StockSGQ;
                }
                else if (marketType == GlobalConstants.MarketType_FuturesOut)
                {
                    return TradeType.Futures;
                }
                else if (marketType == GlobalConstants.MarketType_FuturesInner)
                {
                    return TradeType.FuturesInner;
                }
                else if (marketType == GlobalConstants.MarketType_StockCN)
                {
                    return TradeType.StockCN;
                }
                else if (marketType == GlobalConstants.MarketType_Spot)
                {
                    return TradeType.Spot;
                }
                else if (marketType == GlobalConstants.MarketType_Strategy)
                {
                    return TradeType.Strategy;
                }
                else if (marketType == GlobalConstants.MarketType_Maker)
                {
                    return TradeType.Maker;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return TradeType.Null;
        }

        /// <summary>
        /// 保存行情自选
        /// </summary>
        public static void SaveMarketOptional(string fileName, List<MarketOptional> list)
        {
            try
            {
                List<String> strLines = new List<string>();
                // The first line is a header; LoadMarketOptional skips the first line, so it must
                // stay.
                strLines.Add("用户代码@合约代码@市场类型");

                foreach (MarketOptional tmp in list)
                {
                    // Each entry must come out as three '@'-separated fields with the TradeType as
                    // an integer, which is what LoadMarketOptional parses.
                    string str = tmp.MyToString();
                    strLines.Add(str);
                }

                GlobalFunctions.saveFileContent_UTF8(fileName, strLines);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 创建行情自选对象
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static MarketOptional CreateMarketOptional(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                    return null;

                MarketOptional tmp = new MarketOptional();

                // The new entry is not added to any list; callers decide whether to keep it.
                tmp.UserId = GetUserId(stockInfo);
                tmp.Code = stockInfo.code;
                tmp.TradeType = TradeTypeConvert(stockInfo.MarketType);

                return tmp;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取行情自选序号
        /// </summary>
        /// <param name="list"></param>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static int GetMarketOptionalIndex(List<MarketOptional> list, StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                    return -1;

                return list.FindIndex(delegate(MarketOptional x)
                {
                    // An entry matches on user id, code and market type together, so the same code
                    // under another login or market is a separate entry; GetUserId is recomputed
                    // for every element compared.
                    return x.UserId == GetUserId(stockInfo) && x.Code == stockInfo.code && x.MarketType == stockInfo.MarketType;
                });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return -1;
            }
        }
        /// <summary>
        /// 获取行情自选对象
        /// </summary>
        /// <param name="list"></param>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static MarketOptional GetMarketOptional(List<MarketOptional> list, StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                    return null;

                // Uses the same three-part match as GetMarketOptionalIndex.
                MarketOptional tmp = list.FirstOrDefault(x => x.UserId == GetUserId(stockInfo) && x.Code == stockInfo.code && x.MarketType == stockInfo.MarketType);
                if (tmp == null)
                {
                    // When no entry matches, a fresh one is built but not inserted;
                    // SaveMarketOptionalIndex is the caller that appends it.
                    tmp = CreateMarketOptional(stockInfo);
                }

                return tmp;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }
        /// <summary>
        /// 保存行情自选顺序到列表和文件中
        /// </summary>
        public static void SaveMarketOptionalIndex(string fileName, List<MarketOptional> list, BindingList<StockInfo> refrenceList)
        {
            try
            {
                // Moving each matched entry to the end in display order leaves the entries not on
                // display first, followed by the displayed ones in refrenceList order; e.g. list
                // [X, A, B] shown as B, A becomes [X, B, A]. Quotes with no entry are appended as
                // new entries.
                foreach (StockInfo stockInfo in refrenceList)
                {
                    MarketOptional tmp = GetMarketOptional(list, stockInfo);
                    list.Remove(tmp);
                    list.Add(tmp);
                }

                SaveMarketOptional(fileName, list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 加载行情自选列表文件
        /// </summary>
        public static void LoadMarketOptional(string fileName, List<MarketOptional> list)
        {
            try
            {
                // The list is cleared first, so when getFileContent returns null it stays empty,
                // and after an error it holds only the lines read so far.
                list.Clear();

                string[] strLines = GlobalFunctions.getFileContent(fileName);
                if (strLines == null)
                {
                    return;
                }

                // The first line is the header; lines that don't split into exactly three '@'
                // fields are skipped, while a non-numeric third field throws and stops the load.
                for (int i = 1; i < strLines.Length; i++)
                {
                    string[] strTmps = strLines[i].Split(new char[] { '@' });
                    if (strTmps.Length == 3)
                    {
                        MarketOptional tmp = new MarketOptional();

                        tmp.UserId = strTmps[0];
                        tmp.Code = strTmps[1];
                        tmp.TradeType = (TradeType)Convert.ToInt32(strTmps[2]);

                        list.Add(tmp);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 保存做市商用的已成交的期指和股指对冲信息
        /// </summary>
        /// <param name="flag">false表示做市商关闭（期指股指都不用登陆）；</param>
        public static void SaveMakerFilledFutureStock(bool flag)
        {
            try
            {
                // With flag true both futures and StockHK must be logged in; with flag false one
                // login is enough. Otherwise nothing is written and any existing file is kept.
                if (flag)
                {
                    if (!AccountManager.Futures.IsLoggedIn || !AccountManager.StockHK.IsLoggedIn)
                    {
                        return;
                    }
                }
                else
                {
                    if (!AccountManager.Futures.IsLoggedIn && !AccountManager.StockHK.IsLoggedIn)
                    {
                        return;
                    }
                }

                // The file name ends with GetUserId(), so each pair of logins has its own file in
                // this folder.
                string filePath = CommonValues.MakerFilledFutureStock_FilePath + GetUserId();
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                if (!Directory.Exists(CommonValues.MakerFilledFutureStock_FilePath))
                {
                    Directory.CreateDirectory(CommonValues.MakerFilledFutureStock_FilePath);
                }

                List<string> rows = new List<string>();
                rows.Add("期货成交号@股票本地号");

                // The second row holds the trade date, which LoadMakerFilledFutureStock compares
                // against to discard records from another day.
                rows.Add(GlobalValues.TradeDateTime.tradeDate);

                foreach (FilledDataFutureStock tmp in GlobalValues.listFilledFutureStock)
                {
                    // Entries whose futureCode equals GlobalConstants.baseChiCangTotal are not
                    // saved.
                    if (tmp.futureCode == GlobalConstants.baseChiCangTotal)
                    {
                        continue;
                    }
                    rows.Add(tmp.MyToString());
                }

                GlobalFunctions.saveFileContent_UTF8(filePath, rows);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载做市商商用的已成交的期指和股指的对冲信息
        /// </summary>
        public static void LoadMakerFilledFutureStock()
        {
            try
            {
                string filePath = CommonValues.MakerFilledFutureStock_FilePath + GetUserId();

                GlobalValues.listFilledFutureStock.Clear();

                string[] rows = GlobalFunctions.getFileContent(filePath);

                // At least three rows are needed: the header, the trade date and one record.
                if (rows == null || rows.Length <= 2)
                    return;

                // A file from a different trade date is ignored, which leaves the list empty.
                if (rows[1] != GlobalValues.TradeDateTime.tradeDate)
                    return;

                // Records start at the third row, and each one is parsed by
                // FilledDataFutureStock.MyReadString.
                for (int i = 2; i < rows.Length; i++)
                {
                    GlobalValues.listFilledFutureStock.Add(FilledDataFutureStock.MyReadString(rows[i]));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
