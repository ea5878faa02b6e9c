/*
 * Loads market-list definitions into shared GlobalValues collections, keeps user-defined lists on
 * disk, converts prices between displayed and real form, and reads display settings from
 * configuration files. The init methods share one pattern: they look up a DataGridInfo in a global
 * list by exchangeNo and reload it in place if found. Otherwise they load a new one and append it,
 * using a .cfg file or an exchange loader depending on the self-define prefix. addSelftDefine
 * relies on initMarketDataDisplaySelfDefine to create a missing tab entry, then updates the
 * in-memory collection, rewrites the tab's file and raises OnMarketListItemChanged. The price
 * methods change only MarketType_FuturesOut values, and getRealPrice and getDisplayPrice undo each
 * other through the factor unit / 10^dotLen. Most methods catch exceptions, log them, and return
 * their input, an empty result or null instead of throwing.
 */
using System;
using System.Net.Sockets;
using CommonClassLib;
using AxAcroPDFLib;
using System.Windows.Forms;
using BaseLib.Interface;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using System.Linq;
using BaseLib.DraraVio;
using ZDZipUtil;
using WPFFiveTen;
using System.Management;
using System.Security.Cryptography;
using DevExpress.XtraBars;
using Globals = BaseLib.GlobalValues;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 初始化数据

        #region 初始化行情配置（交易数据）
        //初始化行情及？？属性
        public static void initMarketDataDisplayStockCN(string exchangeCode)
        {
            // Any exception from the lookup or either loader is caught here, so the caller gets no
            // signal that the entry failed to load. It has to check the list itself.
            try
            {
                // Entries are looked up by exchangeNo in hangqingInfoListStockHK, which this
                // method shares with the HK loaders. An existing entry is reloaded in place, and a
                // new one is appended only after a load that did not throw.
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                // The == comparison on exchangeNo is ordinal and case-sensitive. If the list holds
                // several entries with the same exchangeNo, FirstOrDefault picks the first, and
                // only that one is reloaded.
                if (info != null)
                {
                    // StartsWith on a null exchangeCode throws NullReferenceException, which the
                    // catch below logs, so a null code adds no entry.
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        // Self-defined list codes are read from a .cfg file named prefix + code.
                        // Because the code already starts with the prefix, the prefix appears
                        // twice in the name: prefix P and code P1 give PP1.cfg. Other codes load
                        // from the exchange data.
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        // This CN method sends non-self-defined codes to the StockHK exchange
                        // loader, on reload and on first load. As a result, CN and HK entries are
                        // built the same way and kept in the same list.
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                }
                else
                {
                    info = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        //选择框交易时各不交易所的列表显示
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    // The entry is appended to hangqingInfoListStockHK, where the HK, index and
                    // sell loaders also keep their entries. Two loaders given the same code
                    // therefore share one entry.
                    GlobalValues.hangqingInfoListStockHK.Add(info);
                }
            }
            catch (Exception ex)
            {
                // Logging takes the place of propagation. An existing entry whose reload throws
                // stays in the list.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same lookup-then-load steps as the CN loader, but against hangqingInfoListSpotGold. Gold
        /// entries are kept apart from the stock entries in hangqingInfoListStockHK even when the
        /// exchange code is the same.
        /// </summary>
        public static void initMarketDataDisplaySpotGold(string exchangeCode)
        {
            try
            {
                // Only the gold list is searched, so a stock entry with this exchangeNo is neither
                // found nor reloaded here.
                DataGridInfo info = GlobalValues.hangqingInfoListSpotGold.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (info != null)
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        // Self-defined gold lists go through the StockHK file loader. Only
                        // exchange codes use the SpotGold loader.
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        // Non-self-defined codes use setDataByExchangeNoSpotGold on both the
                        // reload path and the new-entry path, so the two paths give the same data.
                        info.setDataByExchangeNoSpotGold(exchangeCode);
                    }
                }
                else
                {
                    info = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        //选择框交易时各不交易所的列表显示
                        info.setDataByExchangeNoSpotGold(exchangeCode);
                    }
                    // Only the gold list grows here. The stock list is not touched.
                    GlobalValues.hangqingInfoListSpotGold.Add(info);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, as in the CN loader.
                GlobalFunctions.logException(ex);
            }
        }


        //初始化行情及？？属性
        public static void initMarketDataDisplayStockHKIndex()
        {
            // The code comes from GlobalValues.StockHKIndexCode, read fresh on each call. Changing
            // that value changes which entry is looked up and loaded.
            try
            {
                string exchangeCode = GlobalValues.StockHKIndexCode;
                // The index entry is kept in hangqingInfoListStockHK, keyed by the index code,
                // next to the exchange entries.
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (info != null)
                {
                    // The file branch runs only when StockHKIndexCode itself starts with the
                    // self-define prefix. Otherwise the StockHK exchange loader is used.
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                }
                else
                {
                    info = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        //选择框交易时各不交易所的列表显示
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListStockHK.Add(info);
                }
            }
            catch (Exception ex)
            {
                // A failed index load is logged. The caller gets no exception and no flag.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern as the index loader, keyed by the fixed GlobalConstants.StockSell_Code and
        /// stored in hangqingInfoListStockHK.
        /// </summary>
        public static void initMarketDataDisplayStockSell()
        {
            try
            {
                // The code is a constant, so every call reloads the same single entry once it has
                // been created.
                string exchangeCode = GlobalConstants.StockSell_Code;
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (info != null)
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                }
                else
                {
                    info = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        //选择框交易时各不交易所的列表显示
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    // Appended only when the load above returned normally.
                    GlobalValues.hangqingInfoListStockHK.Add(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// HK loader for a code supplied by the caller. Its steps, list and loaders are the same as
        /// those of the CN loader above, so an HK and a CN call with the same code reload one
        /// shared entry.
        /// </summary>
        public static void initMarketDataDisplayStockHK(string exchangeCode)
        {
            try
            {
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == exchangeCode);
                if (info != null)
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        // Existing entries are refreshed in place, so references held elsewhere to
                        // this DataGridInfo see the new data.
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                }
                else
                {
                    info = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        //选择框交易时各不交易所的列表显示
                        info.setDataByExchangeNoStockHK(exchangeCode);
                    }
                    GlobalValues.hangqingInfoListStockHK.Add(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads WL-type data for an HK code, using setDataByExchangeNoStockWL for non-self-defined
        /// codes.
        /// </summary>
        public static void initMarketDataDisplayStockWL(string exchangeCode)
        {
            try
            {
                //港股的WL和N是一类数据结构
                DataGridInfo info = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => p.exchangeNo == GlobalValues.StockHKWLNXZCode);
                if (info != null)
                {
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        // The WL loader is used on both branches for exchange codes, and the
                        // self-defined branch uses the StockHK file loader.
                        info.setDataByExchangeNoStockWL(exchangeCode);
                    }
                }
                else
                {
                    info = new DataGridInfo();
                    if (exchangeCode.StartsWith(GlobalValues.SelfDefineMarketListNameStart))
                    {
                        info.setDataByFileStockHK(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + exchangeCode + ".cfg");
                    }
                    else
                    {
                        //选择框交易时各不交易所的列表显示
                        info.setDataByExchangeNoStockWL(exchangeCode);
                    }
                    // New entries go into hangqingInfoListStockHK. A later call finds one only if
                    // its exchangeNo equals StockHKWLNXZCode.
                    GlobalValues.hangqingInfoListStockHK.Add(info);
                }
            }
            catch (Exception)
            {
                // Unlike the other init methods, exceptions here are rethrown to the caller rather
                // than logged.
                throw;
            }
        }

        /// <summary>
        /// Adds stockInfo to the self-defined tab tabName, both in memory and in the tab's .cfg
        /// file, then announces the change. isNotice controls only whether a duplicate shows a
        /// message box. A null stockInfo skips all work, including the event.
        /// </summary>
        public static void addSelftDefine(string tabName, StockInfo stockInfo,bool isNotice=true)
        {
            try
            {
                // list collects the data lines to be saved, and a line is added only when no
                // identical string is already there.
                List<string> list = new List<string>();
                // The file name is SelfConfigPath\ + prefix + tabName + .cfg, the same shape the
                // init methods read.
                string fileName = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + tabName + ".cfg";
                if (stockInfo != null)
                {
                   
                    // Self-defined tabs live in hangqingSelfInfoList, not in the StockHK or gold
                    // lists used by the loaders above.
                    DataGridInfo info = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                    if (info == null)
                    {
                        // Calling the self-define loader creates the entry, reads the tab's file
                        // into it and registers it, so the second lookup can find it.
                        initMarketDataDisplaySelfDefine(tabName);
                        info = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabName);
                    }
                    // If the tab still has no entry after initialising, or its collection is null,
                    // the line is still saved to the file below.
                    if (info != null)
                    {
                        // When the collection is null, the in-memory add and the duplicate check
                        // are skipped, but the line still goes to the file.
                        if (info.StockDataCollection != null)
                        {
                            // A stock counts as already present when both code and MarketType
                            // match. In that case nothing is written and no event is raised.
                            if (info.StockDataCollection.FirstOrDefault(p => p.code == stockInfo.code && p.MarketType==stockInfo.MarketType) != null)
                            {
                                if (isNotice)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_AddFail_added"));
                                }
                                return;
                            }
                            // The in-memory add comes before the file is written. If saving
                            // throws, the collection keeps the stock while the file does not.
                            info.StockDataCollection.Add(stockInfo);
                        }
                    }

                    //加载原来已经存储的数据的List集合
                    if (File.Exists(fileName))
                    {
                        // If getFileContent returns null, contents.Length throws and the catch
                        // logs it, so nothing is saved and no event is raised.
                        string[] contents = GlobalFunctions.getFileContent(fileName);
                        // Index 0 is skipped, so the file's first line is never carried into list,
                        // and repeated lines in the file collapse to one.
                        for (int i = 1; i < contents.Length; i++)
                        {
                            string item = contents[i];
                            if (!list.Contains(item))
                            {
                                list.Add(item);
                            }

                        }
                    }

                    //加入新的数据项
                    string content = "";
                    // Each line is exchange@code@name@type, with a fixed type number per market: 1
                    // HK, 2 CN, 3 AM, 4 FuturesOut, 5 FuturesInner, 8 KRX, 17 SGQ. Other markets
                    // write jiaoyisuo instead of jiaoyisuo_name, followed by the numeric
                    // TradeType.
                    if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        // Example: an HK stock with exchange name X, code 123 and name N becomes
                        // X@123@N@1.
                        content = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "1";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        content = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "2";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        content = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "3";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        content = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "4";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        content = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "5";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        content = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "8";
                    }
                    else if (stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        content = stockInfo.jiaoyisuo_name + "@" + stockInfo.code + "@" + stockInfo.name + "@" + "17";
                    }
                    else
                    {
                        // The cast writes TradeType's numeric enum value, not its name, as the
                        // last field.
                        content = stockInfo.jiaoyisuo + "@" + stockInfo.code + "@" + stockInfo.name + "@" + (int)stockInfo.TradeType;
                    }
                    // Only an identical line is suppressed. The same stock written with a
                    // different name or exchange text would give a second line.
                    if(!list.Contains(content))
                        list.Add(content);

                    //保存新的数据
                    SaveAddSelfDefineDetail(list, tabName);

                    //发送信息
                    GlobalEvents.OnMarketListItemChanged?.Invoke(ZDEnumCls.MarketType.MarketSelf, tabName);
                }
            }
            catch (Exception ex)
            {
                // When any earlier step throws, the exception is logged and the change event is
                // not raised.
                logException(ex);
            }
        }

        /// <summary>
        /// Loads or reloads the self-defined tab selfTabName from its .cfg file into
        /// hangqingSelfInfoList. addSelftDefine calls it to create a tab entry that does not exist
        /// yet.
        /// </summary>
        public static void initMarketDataDisplaySelfDefine(string selfTabName)
        {
            try
            {
                //订阅行情使用
                DataGridInfo info = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == selfTabName);
                bool addInfo = false;
                if (info == null)
                {
                    // A new entry is built outside the list, so a load that throws leaves
                    // hangqingSelfInfoList unchanged.
                    info = new DataGridInfo();
                    addInfo = true;
                }
                GlobalValues.needSynMarketInfo = false;
                // needSynMarketInfo is false only while the file is read into info.
                info.setDataByFileSelfDefine(GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfTabName + ".cfg");
                GlobalValues.needSynMarketInfo = true;
                BindingCollection<StockInfo> infoList = info.StockDataCollection;
                // A new entry is added to hangqingSelfInfoList only after its file loaded without
                // throwing. An existing entry is reloaded in place.
                if (addInfo)
                {
                    GlobalValues.hangqingSelfInfoList.Add(info);
                }
            }
            catch (Exception ex)
            {
                // Restoring the flag in the catch means a failed read does not leave
                // needSynMarketInfo false for the rest of the run.
                GlobalValues.needSynMarketInfo = true;
                GlobalFunctions.logException(ex);
            }
        }

        private static void RemoveStockByMarketType(BindingCollection<StockInfo> infoList, string marketType)
        {
        }

        /// <summary>
        /// Loads the strategy list into the general hangqingInfoList, using the entry whose
        /// exchangeNo equals STARTEGY_CODE.
        /// </summary>
        public static void initMarketDataDisplayStrategy()
        {
            try
            {
                // The lookup key is the fixed strategy code, so only one strategy entry is
                // refreshed, whichever file ListStrategySelected names.
                DataGridInfo info = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.STARTEGY_CODE);
                if (info == null)
                {
                    info = new DataGridInfo();
                    // Strategy data comes from the file named by ListStrategySelected under the
                    // data folder.
                    info.setDataByFileStrategy(GlobalValues.SelfConfigPath + "\\data\\" + GlobalValues.ListStrategySelected);
                    // A new entry is appended only after setDataByFileStrategy returns normally.
                    GlobalValues.hangqingInfoList.Add(info);
                }
                else
                {
                    // Removing and re-adding moves the strategy entry to the end of
                    // hangqingInfoList. If the reload throws, the entry stays removed.
                    GlobalValues.hangqingInfoList.Remove(info);
                    info.setDataByFileStrategy(GlobalValues.SelfConfigPath + "\\data\\" + GlobalValues.ListStrategySelected);
                    GlobalValues.hangqingInfoList.Add(info);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged. On the reload path that can leave the list without the
                // strategy entry.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 价格转化
        /// <summary>
        /// Turns a displayed FuturesOut price into its real decimal value, and getDisplayPrice
        /// reverses it. A null stockInfo or any other market type gets price back unchanged.
        /// </summary>
        public static decimal getRealPrice(StockInfo stockInfo, decimal price)
        {
            try
            {
                if (stockInfo == null)
                    return price;
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Conversion applies only to MarketType_FuturesOut. A factor of exactly 1 or 0
                    // leaves the price as it is, and the 0 check keeps the division from running.
                    double realMinMove = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen());
                    if (realMinMove != 1 && realMinMove != 0)
                    {
                        // Only the fractional part is rescaled, by the factor unit / 10^dotLen.
                        // Example: unit 32 and dotLen 2 give 0.32, so display price 101.16 becomes
                        // 0.16 / 0.32 + 101 = 101.5. Casting a decimal outside the int range to
                        // int throws, and the catch then returns the price unchanged.
                        return (price - (int)price) / PaseDecimal(realMinMove.ToString()) + (int)price;
                    }
                    else
                        return price;
                }
                else
                    return price;
            }
            catch (Exception ex)
            {
                // On any failure the input price is returned, so callers always get a value.
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        /// <summary>
        /// Pass-through HK counterpart of getRealPrice. It never reads stockInfo, so a null
        /// stockInfo is accepted.
        /// </summary>
        public static decimal getRealPriceStockHK(StockInfo stockInfo, decimal price)
        {
            try
            {
                // The price is returned unchanged for any input.
                return price;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        /// <summary>
        /// Double version of the FuturesOut conversion, with the null and market checks merged into
        /// one condition. It divides by the double factor directly, so binary rounding applies, and
        /// 0.16 / 0.32 may come out a hair below 0.5.
        /// </summary>
        public static double getRealPrice(StockInfo stockInfo, double price)
        {
            try
            {
                if (stockInfo == null || stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                    return price;

                double realMinMove = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen());
                if (realMinMove != 1 && realMinMove != 0)
                {
                    // (int) truncates toward zero. For -101.16 the integer part is -101 and the
                    // fraction is -0.16, so the sign carries through the division.
                    return (price - (int)price) / realMinMove + (int)price;
                }
                else
                    return price;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        /// <summary>
        /// This overload takes a float and returns a double. price is widened before the
        /// arithmetic, so the float's own rounding, where 101.16f is not exactly 101.16, passes
        /// into the result.
        /// </summary>
        public static double getRealPrice(StockInfo stockInfo, float price)
        {
            try
            {
                if (stockInfo == null)
                    return price;
                if (stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                    return price;
                else
                {

                    double realMinMove = stockInfo.unit / Math.Pow(10, stockInfo.getDotLen());
                    if (realMinMove != 1 && realMinMove != 0)
                    {
                        // price - (int)price is computed in float, then divided by the double
                        // factor, which widens the rest of the expression to double.
                        return (price - (int)price) / realMinMove + (int)price;
                    }
                    else
                        return price;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return price;
            }
        }

        /// <summary>
        /// Turns a real FuturesOut price back into display form. Unlike getRealPrice, only a factor
        /// of exactly 1 is skipped. With a factor of 0 the fraction is multiplied away, so 101.5
        /// becomes 101.
        /// </summary>
        public static decimal getDisplayPrice(StockInfo heyueInfo, decimal realPrice)
        {
            try
            {
                if (heyueInfo == null)
                    return realPrice;
                if (heyueInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    double realMinMove = heyueInfo.unit / Math.Pow(10, heyueInfo.getDotLen());
                    // Comparing a computed double with 1.0 is exact here. unit / 10^dotLen equals
                    // 1 when unit is 10^dotLen, for example unit 100 with dotLen 2.
                    if (realMinMove != 1.0)
                    {
                        // This is the inverse of getRealPrice: the fraction is multiplied back by
                        // the factor. With unit 32 and dotLen 2, real price 101.5 gives 0.5 * 0.32
                        // + 101 = 101.16. (int) truncates toward zero, so for a negative price the
                        // fraction is negative as well and the round trip still holds.
                        return (realPrice - (int)realPrice) * PaseDecimal(realMinMove.ToString()) + (int)realPrice;
                    }
                    else
                        return realPrice;
                }
                else
                    return realPrice;
            }
            catch (Exception ex)
            {
                logException(ex);
                return realPrice;
            }
        }

        /// <summary>
        /// Same steps as the decimal overload, carried out on doubles, with PaseDouble parsing the
        /// factor's text before the multiplication.
        /// </summary>
        public static double getDisplayPrice(StockInfo heyueInfo, double realPrice)
        {
            try
            {
                if (heyueInfo == null)
                    return realPrice;

                if (heyueInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    double realMinMove = heyueInfo.unit / Math.Pow(10, heyueInfo.getDotLen());
                    if (realMinMove != 1.0)
                    {
                        return (realPrice - (int)realPrice) * PaseDouble(realMinMove.ToString()) + (int)realPrice;
                    }
                    else
                        return realPrice;
                }
                else
                    return realPrice;
            }
            catch (Exception ex)
            {
                // Failures return realPrice unchanged, in the same way as the other price methods.
                GlobalFunctions.logException(ex);
                return realPrice;
            }
        }

        /// <summary>
        /// HK display counterpart. It returns realPrice unchanged and ignores stockInfo, mirroring
        /// getRealPriceStockHK.
        /// </summary>
        public static decimal getDisplayPriceStockHK(StockInfo stockInfo, decimal realPrice)
        {
            try
            {
                return realPrice;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return realPrice;
            }
        }

        /// <summary>
        /// Returns quantity exactly as passed, for any stock, including a null stock.
        /// </summary>
        public static string FormatStockCNMarketQuantity(StockInfo stock, string quantity)
        {
            try
            {
                return quantity;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return quantity;
        }
        #endregion

        //按照原文转换
        public static decimal ChinaRound(decimal value, int decimals)
        {
            // Non-negative values round half away from zero. Negative values round half toward
            // positive infinity, so ties on both sides move upward.
            try
            {
                if (value < 0)
                {
                    decimal temp = value;
                    // Negative values are shifted up by half a unit of the last kept digit and
                    // then floored at that digit. With 2 decimals, -1.235 becomes -1.230 and gives
                    // -1.23, where plain AwayFromZero would give -1.24. Non-negative values use
                    // plain AwayFromZero, so 1.235 gives 1.24.
                    decimal scale = (decimal)Math.Pow(10, decimals);
                    // scale comes from double Math.Pow. For 29 or more decimals the cast to
                    // decimal overflows and the catch returns value unrounded. Math.Round on the
                    // other branch also throws for decimals outside 0 to 28, with the same result.
                    return Math.Floor(temp * scale + 0.5m) / scale;
                }
                else
                    return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return value;
            }
        }

        /// <summary>
        /// Strips one leading marker character from a market text field for display. Null or
        /// blank-style input, as judged by isNull, gives an empty string rather than null.
        /// </summary>
        public static string getMarketHideData(string data)
        {
            try
            {
                // Returns an empty string for input that isNull treats as null.
                if (isNull(data))
                    return "";
                // The flag is checked only when it is non-empty, because every string starts with
                // the empty string, and an empty flag would otherwise strip a character from all
                // input.
                if (!string.IsNullOrEmpty(GlobalConstants.MARKET_HIDE_PRICE_FLAG) && data.StartsWith(GlobalConstants.MARKET_HIDE_PRICE_FLAG))
                {
                    // Substring(1) drops exactly one character, so only a single-character flag is
                    // fully removed. At most one of the flag or the space is stripped.
                    return data.Substring(1);
                }
                else if (data.StartsWith(GlobalConstants.Market_Space_Char))
                {
                    return data.Substring(1);//去掉一位空格
                }
                return data;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // On failure the original text is returned as it came in.
                return data;
            }
        }

        /// <summary>
        /// 期货 保存合约数据到本地
        /// </summary>
        /// <param name="heyueList"></param>
        public static void SaveContractDataToLocalFutures(List<UseContract> heyueList, string fileName)
        {

            // Contracts are written in list order, one MyToString line each. A null heyueList
            // throws on Count and is logged.
            try
            {
                List<String> list = new List<string>();
                // The first line is a header naming the @-separated fields in order. An exception
                // before saving is logged and leaves the file untouched.
                list.Add("商品编号合约NO@交易所编号@合约NO@合约名称@商品编号@商品名@商品类别@货币编号@货币名称@点数@最小变动单位@交易所名称@上日结算价@交易月@行情小数点位数@进阶单位@调期小数点位数@调期最小变动单位@首次通知日@冻结保证金百分比@冻结保证金固定值@固定手续费@百分比手续费@现货商品昨结算价@现货商品点值@现货商品最小变动单位@最后交易日@最后更新日@期权临界价格@期权临界价格以下的最小跳点@实际交易所@期权类型@期权年月@期权执行价格@期权对应期货商品编号@期权对应期货合约编号");
                for (int i = 0; i < heyueList.Count; i++)
                {
                    // Filtering uses exact, case-sensitive FCommodityType values, so a lowercase
                    // type is not skipped.
                    UseContract contract = heyueList[i];
                    // Type "F" contracts whose code ends with MAIN_CONTRACT_END are left out as
                    // well.
                    if (contract.FCommodityType == "D")
                    {
                        //无效的合约数据不保存
                        continue;
                    }
                    else if (contract.FCommodityType == "F" && (contract.code.EndsWith(GlobalConstants.MAIN_CONTRACT_END)))
                    {
                        continue;
                    }
                    string tempStr = contract.MyToString();
                    list.Add(tempStr);
                }

                // The whole list is handed to saveFileContent_UTF8 in one call after filtering, so
                // a skipped contract never reaches the file.
                saveFileContent_UTF8(fileName, list);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 港股 保存合约数据到本地
        /// </summary>
        /// <param name="heyueList"></param>
        public static void SaveContractDataToLocalStockHK(List<ContractStockHK> heyueList, string fileName)
        {

            try
            {
                // Same layout as the futures file, with the HK-only fields appended after the
                // shared ones.
                List<String> list = new List<string>();
                //港股按揭价值百分比等字段放在末尾
                list.Add("商品编号合约NO@交易所编号@合约NO@合约名称@商品编号@商品名@商品类别@货币编号@货币名称@点数@最小变动单位@交易所名称@上日结算价@交易月@行情小数点位数@进阶单位@调期小数点位数@调期最小变动单位@首次通知日@冻结保证金百分比@冻结保证金固定值@固定手续费@百分比手续费@现货商品昨结算价@现货商品点值@现货商品最小变动单位@最后交易日@最后更新日@期权临界价格@期权临界价格以下的最小跳点@实际交易所@期权类型@期权年月@期权执行价格@期权对应期货商品编号@期权对应期货合约编号@按揭价值百分比@最小变动单位代码@最小批量@平仓时间标志@商品名（英文）@是否支持卖空@卖空时的按金比例@卖空上限@行使比率@行使价@收回价@到期日");
                for (int i = 0; i < heyueList.Count; i++)
                {
                    ContractStockHK contract = heyueList[i];
                    // Type D entries are dropped, and type O entries are dropped unless their
                    // exchange is KRX, so KRX options are the only options saved. The
                    // MAIN_CONTRACT_END filter of the futures saver is not applied here.
                    if (contract.FCommodityType == "D")
                    {
                        //无效的合约数据不保存
                        continue;
                    }
                    else if (contract.FCommodityType == "O" && contract.FExchangeNo != "KRX")
                    {
                        continue;
                    }
                    string tempStr = contract.MyToString();
                    list.Add(tempStr);
                }

                // Written as UTF-8 in one call, after the header and all kept contracts.
                saveFileContent_UTF8(fileName, list);
            }
            catch (Exception ex)
            {
                // A failure is logged and the caller is not told.
                logException(ex);
            }
        }
        #endregion

        #region 配置读取
        /// <summary>
        /// Reads column layout rows from the user file or its SystemConfigPath default, one
        /// ColumnDisplayInfo per non-blank line after the first. It recurses into the default when
        /// the user file is unreadable or parses to nothing.
        /// </summary>
        public static List<ColumnDisplayInfo> LoadColumnDisplayData(string columnDisplayFileName)
        {
            try
            {
                // After this call the name may point under SystemConfigPath even when the caller
                // passed a user path, and the DPI rule below depends on that.
                columnDisplayFileName = GetConfigFileOrDefaultFile(columnDisplayFileName);
                // If the file is missing even after falling back to the default, an open BaseForm
                // is asked to exit and an exception is thrown. The catch logs it and the caller
                // receives an empty list.
                if (!File.Exists(columnDisplayFileName))
                {
                    if (FormIsExist(FormType.BaseForm))
                    {
                        // The exit request reaches BaseForm before the throw, so the program is
                        // asked to exit even though this method itself only logs and returns an
                        // empty list.
                        InfoData infoData = new InfoData();
                        infoData.InfoType = (int)InfoDataType.SendToBaseForm_ProgramExit;
                        GlobalFunctions.getFormByFormKey(FormType.BaseForm).SendInfoToFrom(infoData);
                    }
                    throw new Exception("系统配置文件不存在，需要重新安装系统，异常退出");
                }

                string[] contents = getFileContent(columnDisplayFileName);

                List<ColumnDisplayInfo> infos = new List<ColumnDisplayInfo>();
                if (contents == null)
                {
                    // Unreadable content falls back to the file of the same name under
                    // SystemConfigPath.
                    string defaultFile = GetDefaultFile(columnDisplayFileName);
                    // Comparing with the default stops the recursion. If the default is itself
                    // unreadable, an empty list comes back instead of another call.
                    if (defaultFile == columnDisplayFileName)
                        return infos;
                    return LoadColumnDisplayData(defaultFile);
                }
                //添加DPI处理
                bool canResizeByDPI = false;
                // DPI scaling applies only to files under SystemConfigPath, and only when
                // SystemDpi is not 1 and isResizeByDPI is still false.
                if (columnDisplayFileName.StartsWith(GlobalValues.SystemConfigPath) && GlobalValues.SystemDpi != 1 && !GlobalValues.isResizeByDPI)
                {
                    canResizeByDPI = true;
                }
                // Index 0 is skipped, and lines that are empty after Trim produce no column.
                for (int i = 1; i < contents.Length; i++)
                {
                    string tempStr = contents[i].Trim();
                    if (!string.IsNullOrEmpty(tempStr))
                    {
                        ColumnDisplayInfo info = new ColumnDisplayInfo();
                        // MyReadString fills the fields from one line. The widths are strings and
                        // are rewritten as integer text after scaling.
                        info.MyReadString(tempStr);
                        if (canResizeByDPI)
                        {
                            float itemWidth = 0;
                            // TryParse leaves itemWidth at 0 on failure, and the check below
                            // treats that the same as a zero width.
                            float.TryParse(info.width, out itemWidth);
                            if (itemWidth != 0)
                            {
                                // Example: width 100 at SystemDpi 1.25 becomes 125. A zero or
                                // unparsable width is left as it is.
                                info.width = ((int)(itemWidth * GlobalValues.SystemDpi)).ToString();
                            }
                            // Width_en_US is scaled without the zero check.
                            info.Width_en_US = ((int)(ZDExtensionMethods.Int(info.Width_en_US) * GlobalValues.SystemDpi)).ToString();

                        }
                        infos.Add(info);
                    }
                }
                // A user file that parsed to no columns is deleted and replaced by loading the
                // default of the same name. When the file already is the default, the empty list
                // is returned.
                if (infos.Count == 0)
                {
                    // The file name is split as in GetDefaultFile: the text after the last
                    // backslash, or the whole path when there is none, since LastIndexOf returns
                    // -1.
                    int pos = columnDisplayFileName.LastIndexOf("\\");
                    string tempFileName = columnDisplayFileName.Substring(pos + 1, columnDisplayFileName.Length - pos - 1);
                    string tempFile = GlobalValues.SystemConfigPath + "\\" + tempFileName;
                    if (tempFile != columnDisplayFileName)
                    {
                        //存在，但是加载内容为空，删除冲入
                        if (File.Exists(columnDisplayFileName))
                        {
                            // Deleting before recursing means later calls fall back to the default
                            // through GetConfigFileOrDefaultFile instead of reading the empty user
                            // file again.
                            File.Delete(columnDisplayFileName);
                        }
                        return LoadColumnDisplayData(tempFile);
                    }
                }
                return infos;
            }
            catch (Exception ex)
            {
                // Any failure, including the missing-file throw above, yields an empty list and
                // never null.
                logException(ex);
                return new List<ColumnDisplayInfo>();
            }
        }


        /// <summary>
        /// Returns the given path when it exists. Otherwise it returns the same file name under
        /// SystemConfigPath, and that path is not itself checked.
        /// </summary>
        public static string GetConfigFileOrDefaultFile(string configFileName)
        {
            // File.Exists returns false for null or empty names, and these then go to
            // GetDefaultFile, which throws on null.
            if (!File.Exists(configFileName))
            {
                return GetDefaultFile(configFileName);
            }
            else
            {
                return configFileName;
            }
        }

        public static string GetDefaultFile(string configFileName)
        {
            int pos = configFileName.LastIndexOf("\\");
            string tempFileName = configFileName.Substring(pos + 1, configFileName.Length - pos - 1);
            return GlobalValues.SystemConfigPath + "\\" + tempFileName;
        }

        /// <summary>
        /// Parses a key=value style file into a DrabetorGeInfo and builds its two fonts. Then it
        /// sets the shared market colours, and possibly MarketListRowHeight, in Globals.
        /// </summary>
        public static DrabetorGeInfo LoadDrabetorGeInfo(string fileName)
        {
            try
            {
                // A missing file returns null, while an unreadable one returns an info with no
                // fonts built.
                if (!File.Exists(fileName))
                {
                    return null;
                }
                string[] contents = getFileContent(fileName);
                DrabetorGeInfo info = new DrabetorGeInfo();
                if (contents == null)
                    return info;
                for (int i = 0; i < contents.Length; i++)
                {
                    string itemMsg = contents[i];
                    itemMsg = itemMsg.Replace("\r", "");
                    itemMsg = itemMsg.Trim();
                    // Each line is key=value. Text after a second '=' is dropped, and a later
                    // duplicate key overwrites an earlier one. A matching key without '=' throws
                    // on array[1], which makes the whole load return null.
                    string[] array = itemMsg.Split('=');
                    // Keys are compared with ordinal, case-sensitive Equals. Spaces around '='
                    // stay in the key or value, so 'key = v' matches nothing, and blank or unknown
                    // lines are ignored.
                    if (array[0].Equals("SELECTED_STYLE"))
                    {
                        info.drabetorGe_Style = array[1];
                    }
                    if (array[0].Equals("行情列表字体"))
                    {
                        info.hangQing_Font_Name = array[1];
                    }
                    if (array[0].Equals("行情列表字形"))
                    {
                        info.hangQing_Font_Type = array[1];
                    }
                    if (array[0].Equals("行情列表字大小"))
                    {
                        info.hangQing_Font_Size = array[1];
                    }
                    if (array[0].Equals("行情列表表头字颜色"))
                    {
                        info.hangQing_Font_Color_Header = array[1];
                        // Each colour key stores both the raw text and its Color from
                        // getColorByStr, so the _C field always matches the text read from this
                        // file.
                        info.hangQing_Font_Color_Header_C = GlobalFunctions.getColorByStr(info.hangQing_Font_Color_Header);
                    }
                    if (array[0].Equals("行情列表数据字颜色"))
                    {
                        info.hangQing_Font_Color_Data = array[1];
                        info.hangQing_Font_Color_Data_C = GlobalFunctions.getColorByStr(info.hangQing_Font_Color_Data);
                    }
                    if (array[0].Equals("行情列表表头背景颜色"))
                    {
                        info.hangQing_BackColor_Header = array[1];
                        info.hangQing_BackColor_Header_C = GlobalFunctions.getColorByStr(info.hangQing_BackColor_Header);
                    }
                    if (array[0].Equals("行情列表数据背景颜色"))
                    {
                        info.hangQing_BackColor_Data = array[1];
                        info.hangQing_BackColor_Data_C = GlobalFunctions.getColorByStr(info.hangQing_BackColor_Data);
                    }
                    if (array[0].Equals("行情列表行高"))
                    {
                        info.hangQing_Line_Height = array[1];
                        if (!string.IsNullOrEmpty(info.hangQing_Line_Height))
                        {
                            // Side effect: reading the row height also sets the global
                            // MarketListRowHeight.
                            Globals.MarketListRowHeight = GlobalFunctions.PaseInt(info.hangQing_Line_Height);
                        }
                    }
                    if (array[0].Equals("行情列表数据上涨颜色"))
                    {
                        info.hangQing_Data_Color_Up = array[1];
                        info.hangQing_Data_Color_Up_C = GlobalFunctions.getColorByStr(info.hangQing_Data_Color_Up);
                    }
                    if (array[0].Equals("行情列表数据下跌颜色"))
                    {
                        info.hangQing_Data_Color_Down = array[1];
                        info.hangQing_Data_Color_Down_C = GlobalFunctions.getColorByStr(info.hangQing_Data_Color_Down);
                    }
                    if (array[0].Equals("行情列表数据变动颜色"))
                    {
                        info.hangQing_Data_Color_Change = array[1];
                        info.hangQing_Data_Color_Change_C = GlobalFunctions.getColorByStr(info.hangQing_Data_Color_Change);
                    }
                    if (array[0].Equals("行情列表数据平盘颜色"))
                    {
                        info.hangQing_Data_Color_Same = array[1];
                        info.hangQing_Data_Color_Same_C = GlobalFunctions.getColorByStr(info.hangQing_Data_Color_Same);
                    }
                    if (array[0].Equals("行情选中行边框颜色"))
                    {
                        info.hangQing_Selected_Border_Color = array[1];
                        info.hangQing_Selected_Border_Color_C = GlobalFunctions.getColorByStr(info.hangQing_Selected_Border_Color);
                    }
                    if (array[0].Equals("行情选中行背景颜色"))
                    {
                        info.hangQing_Selected_Back_Color = array[1];
                        info.hangQing_Selected_Back_Color_C = GlobalFunctions.getColorByStr(info.hangQing_Selected_Back_Color);
                    }

                    if (array[0].Equals("涨跌参照"))
                    {
                        // These flag keys are kept as raw strings with no parsing or validation
                        // here.
                        info.hangQing_Data_Compare_Base = array[1];
                    }
                    if (array[0].Equals("变动文字高亮"))
                    {
                        info.hangQing_Change_Font_Light_Flag = array[1];
                    }
                    if (array[0].Equals("变动底色高亮"))
                    {
                        info.hangQing_Change_BackColor_Light_Flag = array[1];
                    }
                    if (array[0].Equals("买量卖量高亮"))
                    {
                        info.hangQing_Trade_Number_Light_Flag = array[1];
                    }

                    if (array[0].Equals("其它列表字体"))
                    {
                        info.other_Font_Name = array[1];
                    }
                    if (array[0].Equals("其它列表字形"))
                    {
                        info.other_Font_Type = array[1];
                    }
                    if (array[0].Equals("其它列表字大小"))
                    {
                        info.other_Font_Size = array[1];
                    }
                    if (array[0].Equals("其它列表表头字颜色"))
                    {
                        info.other_Font_Color_Header = array[1];
                        info.other_Font_Color_Header_C = GlobalFunctions.getColorByStr(info.other_Font_Color_Header);
                    }
                    if (array[0].Equals("其它列表数据字颜色"))
                    {
                        info.other_Font_Color_Data = array[1];
                        info.other_Font_Color_Data_C = GlobalFunctions.getColorByStr(info.other_Font_Color_Data);
                    }
                    if (array[0].Equals("其它列表表头背景颜色"))
                    {
                        info.other_BackColor_Header = array[1];
                        info.other_BackColor_Header_C = GlobalFunctions.getColorByStr(info.other_BackColor_Header);
                    }
                    if (array[0].Equals("其它列表数据背景颜色"))
                    {
                        info.other_BackColor_Data = array[1];
                        info.other_BackColor_Data_C = GlobalFunctions.getColorByStr(info.other_BackColor_Data);
                    }
                    if (array[0].Equals("其它列表行高"))
                    {
                        // other_Line_Height is only stored. Unlike the market row height, it sets
                        // no global.
                        info.other_Line_Height = array[1];
                    }
                }
                // Fonts are built after the loop, so font keys may appear in any order in the
                // file.
                FontStyle fontStyle = getFontStyleByStr(info.hangQing_Font_Type);
                // Sizes in the file are pixels, converted to points before the Font is built: 13
                // becomes 10 pt, so a font size of 13 gives a 10 pt market-list font.
                info.hangQing_Font = new Font(info.hangQing_Font_Name, changeFontSizePxToPt(PaseFloat(info.hangQing_Font_Size)), fontStyle);
                info.other_Font = new Font(info.other_Font_Name, changeFontSizePxToPt(PaseFloat(info.other_Font_Size)), getFontStyleByStr(info.other_Font_Type));
                // From here the global market colours come from GlobalValues. The colours read
                // from the file are kept only on info.
                ColorConverter converter = new ColorConverter();

                //合约明细列表背景颜色
                Globals.brush_back_data_market = GlobalValues.MarketBackColor;
                Globals.brush_font_data_market = GlobalValues.MarketDataForeColor;

                Globals.brush_back_header_market = GlobalValues.MarketBackColor;
                Globals.brush_font_header_market = GlobalValues.MarketHeaderForeColor;

                //涨颜色
                Globals.upColor_market = GlobalValues.buyForeColor;

                //跌颜色
                Globals.downColor_market = GlobalValues.saleForeColor;

                Globals.changeColor_market = GlobalValues.MarketDataForeColor;

                if (isNull(info.hangQing_Data_Color_Same))
                    Globals.sameColor_market = GlobalValues.MarketDataForeColor;
                else
                    Globals.sameColor_market = GlobalValues.MarketDataForeColor;

                // An absent border colour gives white and an absent selected-row colour gives
                // blue. Otherwise GlobalValues colours are used.
                if (isNull(info.hangQing_Selected_Border_Color))
                    Globals.rowBorderColor_market = Color.White;
                else
                    Globals.rowBorderColor_market = GlobalValues.MarketDataForeColor;

                if (isNull(info.hangQing_Selected_Back_Color))
                    Globals.rowBackColor_market = Color.Blue;
                else
                    Globals.rowBackColor_market = GlobalValues.MarketDataSelectedBackColor;

                return info;
            }
            catch (Exception ex)
            {
                // A failure at any point returns null, the same as a missing file. Globals set
                // before the failure, such as MarketListRowHeight, stay changed.
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts pixels to points at 13 px per 10 pt, so 26 px gives 20 pt.
        /// </summary>
        public static float changeFontSizePxToPt(float pxSize)
        {
            //11px=8pt
            //13PX=10PT
            return pxSize * 10.0f / 13;
        }
        #endregion

    }
}
