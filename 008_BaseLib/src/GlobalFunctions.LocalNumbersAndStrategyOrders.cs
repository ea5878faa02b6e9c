/*
 * Helpers on the shared GlobalFunctions class that fill a TreeView from multi-language text
 * entries, choose decimal-place counts for contracts and stocks, hand out local order numbers, and
 * save and load strategy orders as an XML file under SelfConfigPath\data. Saving writes every main
 * order in WeiTuoDataListStrategyAll as an Order element whose last child, OrderDetailes, holds
 * its detail orders. Loading clears the shared lists, rebuilds them from that file, keeps only
 * orders that pass a trade-date and trading-time check, indexes detail orders in
 * WeiTuoDataListStrategyDetailAllDic and passes every loaded local number to updateMaxLocalNo.
 * LoadWeituoDataListStrategy then copies the loaded main orders whose strategy user is logged in
 * into the displayed WeiTuoDataListStrategy list, so it is meant to run after loading. Apart from
 * the two numbering methods, each method catches exceptions, passes them to logException and
 * returns a default or leaves the state partly updated.
 */
using System.IO.Ports;
using BaseLib;
using BaseLib.Bean;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxAcroPDFLib;
using CommonClassLib;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Management;
using System.Collections.Concurrent;
using System.IO.Compression;
using StockCNLib;


namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Fills the tree only when it has no nodes yet, so repeated calls add no duplicates and an
        /// already filled tree keeps its texts. Entries come from GlobalValues.multiLanDicCommon
        /// under the tree's own name, or otherwise from getListByKey with the container control's
        /// name and the tree's name joined by an underscore.
        /// </summary>
        private static void generateTreeViewList(Control control, TreeView lb)
        {
            try
            {
                // An empty Nodes collection is the only case in which anything is added.
                if (lb.Nodes.Count == 0)
                {
                    BindingList<ComboboxInfo> cbList = new BindingList<ComboboxInfo>();
                    string key = lb.Name;//获取窗体列表，窗体key+控件名称+控件类型+控件列表标记
                    // The per-tree dictionary in multiLanDicCommon takes priority; the
                    // getListByKey branch is used only when no entry exists for this tree's name.
                    if (GlobalValues.multiLanDicCommon.ContainsKey(key))
                    {
                        Dictionary<string, MultiLanTxt> dicNow = GlobalValues.multiLanDicCommon[key];
                        // The keys are copied into a list so that the loop can walk them by index.
                        List<string> keys = dicNow.Keys.ToList();
                        for (int i = 0; i < keys.Count; i++)
                        {
                            MultiLanTxt multiLanTxtNow = dicNow[keys[i]];
                            // A node's Name is the part of the entry key after its last
                            // underscore; for example, a key ending in "_3" gives a node named
                            // "3". A key with no underscore (-1) or with its only underscore at
                            // position 0 is skipped.
                            int findLastIndex2 = multiLanTxtNow.key.LastIndexOf("_");
                            if (findLastIndex2 > 0)
                            {
                                string valueNow = multiLanTxtNow.key.Substring(findLastIndex2 + 1);
                                TreeNode tn = new TreeNode();
                                // The node text is the entry's value in the current language, read
                                // once; nodes added earlier are not updated when the language
                                // changes later.
                                tn.Text = multiLanTxtNow.getValue(GlobalValues.currentLanguage);
                                tn.Name = valueNow;
                                lb.Nodes.Add(tn);
                            }

                        }
                    }
                    else
                    {
                        // The fallback key is "<control name>_<tree name>", for example
                        // "frmMain_tvMenu" for a tree tvMenu on a control frmMain.
                        var dic = getListByKey(control.Name + "_" + lb.Name);
                        foreach (var aa in dic)
                        {
                            // The same rule applies as in the branch above: only keys with an
                            // underscore after position 0 produce a node.
                            int findLastIndex2 = aa.Key.LastIndexOf("_");
                            if (findLastIndex2 > 0)
                            {
                                string valueNow = aa.Key.Substring(findLastIndex2 + 1);
                                TreeNode tn = new TreeNode();
                                // The text is looked up by the full entry key, not by the suffix
                                // that becomes the node name.
                                tn.Text = getTxtByKey(aa.Key, null);
                                tn.Name = valueNow;
                                lb.Nodes.Add(tn);
                            }
                        }
                    }
                }
            }
            catch (Exception ae)
            {
                // Any exception is logged and the tree keeps whatever nodes were already added.
                logException(ae);
            }
        }










        /// <summary>
        /// 设置报价列表具体选中的合约后的小数点长度
        /// </summary>
        public static int getMoneyDotLength_Carry(UseContract tmpinfo)
        {
            // Starts from the contract's FDotNum. Only for the "LME" exchange does a nonzero
            // FDotNum_Carry replace it. For example, FDotNum 2 with FDotNum_Carry 4 on LME gives
            // 4; with FDotNum_Carry 0 it stays 2. A null contract gives 0.
            int dotLen = 0;
            try
            {
                if (tmpinfo != null)
                {
                    dotLen = tmpinfo.FDotNum;
                    // The exchange check is an exact, case-sensitive string comparison.
                    if (tmpinfo.FExchangeNo == "LME")
                    {
                        if (tmpinfo.FDotNum_Carry != 0)
                        {
                            dotLen = tmpinfo.FDotNum_Carry;
                        }
                    }
                }
            }
            catch (Exception ae)
            {
                logException(ae);
            }
            return dotLen;
        }

        /// <summary>
        /// Resolves the Hong Kong contract to its StockInfo through getStockInfoStockHK using
        /// FCommodityNo, then defers to the StockInfo overload with the same price. It returns 0
        /// when the contract is null or no StockInfo is found.
        /// </summary>
        public static int getMoneyDotLength(ContractStockHK tmpinfo, decimal price = 0)
        {
            int dotLen = 0;
            try
            {
                if (tmpinfo != null)
                {
                    StockInfo stockInfo = null;
                    stockInfo = getStockInfoStockHK(tmpinfo.FCommodityNo);
                    if (stockInfo != null)
                    {
                        dotLen = getMoneyDotLength(stockInfo, price);
                    }
                }
            }
            catch (Exception ae)
            {
                logException(ae);
            }
            return dotLen;
        }

        /// <summary>
        /// 设置报价列表具体选中的合约后的小数点长度
        /// </summary>
        public static int getMoneyDotLength(UseContract tmpinfo)
        {
            // Returns the contract's FDotNum unchanged, or 0 when the contract is null.
            int dotLen = 0;
            try
            {
                if (tmpinfo != null)
                {
                    dotLen = tmpinfo.FDotNum;
                }
            }
            catch (Exception ae)
            {
                logException(ae);
            }
            return dotLen;


        }

        /// <summary>
        /// 获取行情的小数点
        /// </summary>
        public static int getMoneyDotLength(StockInfo stock, decimal price = 0)
        {
            // The result is the stock's dotLength for whatever MarketType it has, or 0 when the
            // stock is null.
            int dotLen = 0;
            try
            {
                if (stock != null)
                {
                    if (stock.MarketType == GlobalConstants.MarketType_StockHK || stock.MarketType == GlobalConstants.MarketType_StockCN || stock.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        dotLen = stock.dotLength;
                    }
                    else
                    {
                        dotLen = stock.dotLength;
                    }
                }
            }
            catch (Exception ae)
            {
                logException(ae);
            }
            return dotLen;


        }





        /// <summary>
        /// 获取本地单号
        /// </summary>
        public static string getNextLocalNumberSpot()
        {
            // Incrementing and reading the counter under lockSpotGoldLocalNo keeps two callers
            // from receiving the same number.
            lock (GlobalValues.lockSpotGoldLocalNo)
            {
                // The counter is incremented before use, so a counter at 0 hands out 1 first.
                GlobalValues.localCurrentNumberSpotGold++;
                // The number is SPOTGOLD_ORDER_LOCALNO_START followed by the counter with no
                // padding, so its length grows as the counter gains digits.
                return GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberSpotGold;
            }

        }

        /// <summary>
        /// 获取本地单号
        /// </summary>
        public static string getNextLocalNumberFutures()
        {
            // Under lockLocanNoFutures, the counter is incremented and then formatted. It is
            // left-padded with zeros to localNoLenFutures digits and prefixed with today's date as
            // yyyyMMdd. For example, with localNoLenFutures 6 and a counter that becomes 42, the
            // result is the eight date digits followed by "000042".
            lock (GlobalValues.lockLocanNoFutures)
            {
                GlobalValues.localCurrentNumberFutures++;
                string tmpvalstr = GlobalValues.localCurrentNumberFutures.ToString();
                int tmpianlen = tmpvalstr.Length;
                // When the counter has more digits than localNoLenFutures, for example 1000 with a
                // length of 3, the bare number is returned with no date prefix.
                if (GlobalValues.localNoLenFutures - tmpianlen < 0)
                {
                    return tmpvalstr;
                }
                // Each pass adds one leading zero until the string has localNoLenFutures
                // characters.
                for (int i = 0; i < (GlobalValues.localNoLenFutures - tmpianlen); i++)
                {
                    tmpvalstr = "0" + tmpvalstr;
                }
                // The prefix comes from the machine's local clock (DateTime.Now), not from
                // GlobalValues.TradeDateTime.
                return DateTime.Now.ToString("yyyyMMdd") + tmpvalstr;
            }

        }
        /// <summary>
        /// 保存自定义的止损单数据列表
        /// </summary>
        public static void saveSelfDefineStrategyOrderDataList()
        {
            // Rewrites the whole file from WeiTuoDataListStrategyAll on every call, so an empty
            // list leaves a file that holds only an empty StrategyOrders root.
            try
            {
                // The file lives in a data subfolder of SelfConfigPath; the folder is created here
                // if it is missing.
                string configPath = GlobalValues.SelfConfigPath + "\\data\\";
                if (!Directory.Exists(configPath))
                {
                    Directory.CreateDirectory(configPath);
                }
                string configFilePath = configPath + GlobalValues.SelfDefineStrategyOrderFile;
                // The previous file is deleted first, so the file holds only the orders in the
                // current list.
                if (File.Exists(configFilePath))
                {
                    File.Delete(configFilePath);
                }

                // Text is written as UTF-8 with indentation; each scalar field becomes a child
                // element named after it.
                XmlTextWriter writer = new XmlTextWriter(configFilePath, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartDocument(false);
                writer.WriteStartElement("StrategyOrders");
                // One Order element is written per main order, in list order.
                foreach (WeiTuoInfo weituo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    writer.WriteStartElement("Order");
                    writer.WriteElementString("strategyId", weituo.strategyId);
                    writer.WriteElementString("localNo", weituo.localNo);
                    writer.WriteElementString("code", weituo.code);
                    writer.WriteElementString("name", weituo.name);
                    writer.WriteElementString("jiaoyisuo_code", weituo.jiaoyisuo_code);
                    writer.WriteElementString("tradeAddress", weituo.jiaoyisuo_code);
                    writer.WriteElementString("buySale", weituo.buySale);
                    writer.WriteElementString("date", weituo.date);
                    writer.WriteElementString("numbers", weituo.numbers);
                    writer.WriteElementString("okAdvPrice", weituo.okAdvPrice);
                    writer.WriteElementString("okNumber", weituo.okNumber);
                    writer.WriteElementString("orderNo", weituo.orderNo);
                    writer.WriteElementString("orderType", weituo.orderType);
                    writer.WriteElementString("priceType", weituo.priceType);
                    writer.WriteElementString("responseInfo", weituo.responseInfo);
                    writer.WriteElementString("shouxufei", weituo.shouxufei);
                    writer.WriteElementString("status", weituo.status);
                    writer.WriteElementString("systemNo", weituo.systemNo);
                    writer.WriteElementString("time", weituo.time);
                    writer.WriteElementString("tradeNumber", weituo.tradeNumber);
                    writer.WriteElementString("tradePrice", weituo.tradePrice);
                    writer.WriteElementString("tradeType", weituo.tradeType);
                    writer.WriteElementString("userId", weituo.userId);
                    writer.WriteElementString("validDate", weituo.validDate);
                    writer.WriteElementString("xiadanUser", weituo.xiadanUser);
                    // Non-string fields are written with ToString, so the loader must parse them
                    // back from their text form.
                    writer.WriteElementString("zhudongFilledFlag", weituo.zhudongFilledFlag.ToString());
                    writer.WriteElementString("triggeredFlag", weituo.triggeredFlag.ToString());
                    writer.WriteElementString("zhudongFilledNum", weituo.zhudongFilledNum.ToString());
                    writer.WriteElementString("statusOrder", weituo.statusOrder.ToString());
                    writer.WriteElementString("triggerZhuDongFlag", weituo.triggerZhuDongFlag.ToString());
                    writer.WriteElementString("zhudongFilledAdvPrice", weituo.zhudongFilledAdvPrice.ToString());
                    writer.WriteElementString("zhudongFilledFlag", weituo.zhudongFilledFlag.ToString());
                    writer.WriteElementString("zhudongFilledNum", weituo.zhudongFilledNum.ToString());
                    writer.WriteElementString("beidongFilledAdvPrice", weituo.beidongFilledAdvPrice.ToString());
                    writer.WriteElementString("beidongFilledNum", weituo.beidongFilledNum.ToString());
                    writer.WriteElementString("oldFilledNum", weituo.oldFilledNum.ToString());
                    writer.WriteElementString("ActOkAdvPriceOld", weituo.ActOkAdvPriceOld.ToString());
                    writer.WriteElementString("accountNo", weituo.accountNo);
                    writer.WriteElementString("addReduce", weituo.addReduce);
                    writer.WriteElementString("branchCd", weituo.branchCd);
                    writer.WriteElementString("chedanTime", weituo.chedanTime);
                    writer.WriteElementString("chedanUser", weituo.chedanUser);
                    writer.WriteElementString("code2", weituo.code2);
                    writer.WriteElementString("conditionPrice", weituo.conditionPrice);
                    writer.WriteElementString("conditionType", weituo.conditionType);
                    writer.WriteElementString("currencyName", weituo.currencyName);
                    writer.WriteElementString("currencyNo", weituo.currencyNo);
                    writer.WriteElementString("errorCd", weituo.errorCd);
                    writer.WriteElementString("fillType", weituo.fillType);
                    writer.WriteElementString("htsType", weituo.htsType);
                    writer.WriteElementString("ipAddress", weituo.ipAddress);
                    writer.WriteElementString("menberNo", weituo.menberNo);
                    writer.WriteElementString("originalPrice", weituo.originalPrice);
                    writer.WriteElementString("origOrderNo", weituo.origOrderNo);
                    writer.WriteElementString("reduceType", weituo.reduceType);
                    writer.WriteElementString("stopAddPrice", weituo.stopAddPrice);
                    writer.WriteElementString("stopReducePrice", weituo.stopReducePrice);
                    writer.WriteElementString("submitTime", weituo.submitTime);
                    writer.WriteElementString("toubao", weituo.toubao);
                    writer.WriteElementString("tradeAccountNo", weituo.tradeAccountNo);
                    writer.WriteElementString("triggerCancelFlag", weituo.triggerCancelFlag);
                    writer.WriteElementString("triggerCancelSeconds", weituo.triggerCancelSeconds);
                    writer.WriteElementString("triggerCondition", weituo.triggerCondition);
                    writer.WriteElementString("triggerFlag", weituo.triggerFlag);
                    writer.WriteElementString("triggerMethod", weituo.triggerMethod);
                    writer.WriteElementString("triggerPrice", weituo.triggerPrice);
                    writer.WriteElementString("triggerReOrderFlag", weituo.triggerReOrderFlag);
                    writer.WriteElementString("upOrderNo", weituo.upOrderNo);
                    writer.WriteElementString("xiweiNo", weituo.xiweiNo);
                    writer.WriteElementString("yingsunNo", weituo.yingsunNo);
                    // OrderIndex is the last scalar field before the nested detail block.
                    writer.WriteElementString("OrderIndex", weituo.OrderIndex.ToString());

                    // OrderDetailes must stay the last child of Order, because
                    // loadSelfDefineStrategyOrdersDataList reads the final child element as the
                    // detail container.
                    writer.WriteStartElement("OrderDetailes");
                    // Each entry of the main order's WeiTuoDataList is written as an OrderDetail
                    // with the same set of fields as a main order.
                    foreach (WeiTuoInfo weituoDetail in weituo.WeiTuoDataList)
                    {
                        writer.WriteStartElement("OrderDetail");
                        writer.WriteElementString("strategyId", weituoDetail.strategyId);
                        writer.WriteElementString("localNo", weituoDetail.localNo);
                        writer.WriteElementString("code", weituoDetail.code);
                        writer.WriteElementString("name", weituoDetail.name);
                        writer.WriteElementString("jiaoyisuo_code", weituoDetail.jiaoyisuo_code);
                        writer.WriteElementString("tradeAddress", weituoDetail.jiaoyisuo_code);
                        writer.WriteElementString("buySale", weituoDetail.buySale);
                        writer.WriteElementString("date", weituoDetail.date);
                        writer.WriteElementString("numbers", weituoDetail.numbers);
                        writer.WriteElementString("okAdvPrice", weituoDetail.okAdvPrice);
                        writer.WriteElementString("okNumber", weituoDetail.okNumber);
                        writer.WriteElementString("orderNo", weituoDetail.orderNo);
                        writer.WriteElementString("orderType", weituoDetail.orderType);
                        writer.WriteElementString("priceType", weituoDetail.priceType);
                        writer.WriteElementString("responseInfo", weituoDetail.responseInfo);
                        writer.WriteElementString("shouxufei", weituoDetail.shouxufei);
                        writer.WriteElementString("status", weituoDetail.status);
                        writer.WriteElementString("systemNo", weituoDetail.systemNo);
                        writer.WriteElementString("time", weituoDetail.time);
                        writer.WriteElementString("tradeNumber", weituoDetail.tradeNumber);
                        writer.WriteElementString("tradePrice", weituoDetail.tradePrice);
                        writer.WriteElementString("tradeType", weituoDetail.tradeType);
                        writer.WriteElementString("userId", weituoDetail.userId);
                        writer.WriteElementString("validDate", weituoDetail.validDate);
                        writer.WriteElementString("xiadanUser", weituoDetail.xiadanUser);
                        writer.WriteElementString("zhudongFilledFlag", weituoDetail.zhudongFilledFlag.ToString());
                        writer.WriteElementString("triggeredFlag", weituoDetail.triggeredFlag.ToString());
                        writer.WriteElementString("zhudongFilledNum", weituoDetail.zhudongFilledNum.ToString());
                        writer.WriteElementString("statusOrder", weituoDetail.statusOrder.ToString());
                        writer.WriteElementString("triggerZhuDongFlag", weituoDetail.triggerZhuDongFlag.ToString());
                        writer.WriteElementString("zhudongFilledAdvPrice", weituoDetail.zhudongFilledAdvPrice.ToString());
                        writer.WriteElementString("zhudongFilledFlag", weituoDetail.zhudongFilledFlag.ToString());
                        writer.WriteElementString("zhudongFilledNum", weituoDetail.zhudongFilledNum.ToString());
                        writer.WriteElementString("beidongFilledAdvPrice", weituoDetail.beidongFilledAdvPrice.ToString());
                        writer.WriteElementString("beidongFilledNum", weituoDetail.beidongFilledNum.ToString());
                        writer.WriteElementString("oldFilledNum", weituoDetail.oldFilledNum.ToString());
                        writer.WriteElementString("ActOkAdvPriceOld", weituoDetail.ActOkAdvPriceOld.ToString());
                        writer.WriteElementString("accountNo", weituoDetail.accountNo);
                        writer.WriteElementString("addReduce", weituoDetail.addReduce);
                        writer.WriteElementString("branchCd", weituoDetail.branchCd);
                        writer.WriteElementString("chedanTime", weituoDetail.chedanTime);
                        writer.WriteElementString("chedanUser", weituoDetail.chedanUser);
                        writer.WriteElementString("code2", weituoDetail.code2);
                        writer.WriteElementString("conditionPrice", weituoDetail.conditionPrice);
                        writer.WriteElementString("conditionType", weituoDetail.conditionType);
                        writer.WriteElementString("currencyName", weituoDetail.currencyName);
                        writer.WriteElementString("currencyNo", weituoDetail.currencyNo);
                        writer.WriteElementString("errorCd", weituoDetail.errorCd);
                        writer.WriteElementString("fillType", weituoDetail.fillType);
                        writer.WriteElementString("htsType", weituoDetail.htsType);
                        writer.WriteElementString("ipAddress", weituoDetail.ipAddress);
                        writer.WriteElementString("menberNo", weituoDetail.menberNo);
                        writer.WriteElementString("originalPrice", weituoDetail.originalPrice);
                        writer.WriteElementString("origOrderNo", weituoDetail.origOrderNo);
                        writer.WriteElementString("reduceType", weituoDetail.reduceType);
                        writer.WriteElementString("stopAddPrice", weituoDetail.stopAddPrice);
                        writer.WriteElementString("stopReducePrice", weituoDetail.stopReducePrice);
                        writer.WriteElementString("submitTime", weituoDetail.submitTime);
                        writer.WriteElementString("toubao", weituoDetail.toubao);
                        writer.WriteElementString("tradeAccountNo", weituoDetail.tradeAccountNo);
                        writer.WriteElementString("triggerCancelFlag", weituoDetail.triggerCancelFlag);
                        writer.WriteElementString("triggerCancelSeconds", weituoDetail.triggerCancelSeconds);
                        writer.WriteElementString("triggerCondition", weituoDetail.triggerCondition);
                        writer.WriteElementString("triggerFlag", weituoDetail.triggerFlag);
                        writer.WriteElementString("triggerMethod", weituoDetail.triggerMethod);
                        writer.WriteElementString("triggerPrice", weituoDetail.triggerPrice);
                        writer.WriteElementString("triggerReOrderFlag", weituoDetail.triggerReOrderFlag);
                        writer.WriteElementString("upOrderNo", weituoDetail.upOrderNo);
                        writer.WriteElementString("xiweiNo", weituoDetail.xiweiNo);
                        writer.WriteElementString("yingsunNo", weituoDetail.yingsunNo);
                        writer.WriteElementString("OrderIndex", weituoDetail.OrderIndex.ToString());
                        writer.WriteEndElement();


                    }
                    // This closes OrderDetailes.
                    writer.WriteEndElement();
                    // This closes the Order element for the current main order.
                    writer.WriteEndElement();



                }

                // This closes the StrategyOrders root.
                writer.WriteEndElement();

                // Flush and Close push the buffered XML to disk and release the file. They are
                // skipped if an exception is thrown above, and the catch only logs it.
                writer.Flush();

                writer.Close();


            }
            catch (Exception ae)
            {
                logException(ae);
            }
        }

        /// <summary>
        /// 加载自定义的止损单数据列表
        /// </summary>
        public static void loadSelfDefineStrategyOrdersDataList(bool needLoadMainOrder = true)
        {
            // The detail dictionary is always cleared and rebuilt. The main lists are cleared and
            // refilled only when needLoadMainOrder is true. With false, the call only re-indexes
            // detail orders and updates local numbers, and the parsed main orders are discarded.
            try
            {
                GlobalValues.WeiTuoDataListStrategyDetailAllDic.Clear();//主单列表/明细单列表清空
                if (needLoadMainOrder)
                {
                    // Each shared list is cleared under its own lock.
                    lock (GlobalValues.WeiTuoDataListStrategyAll)
                    {
                        GlobalValues.WeiTuoDataListStrategyAll.Clear();
                    }
                    lock (GlobalValues.WeiTuoDataListStrategy)
                    {
                        GlobalValues.WeiTuoDataListStrategy.Clear();
                    }
                }


                // If the data folder has to be created, there is nothing to load, so the method
                // returns with the lists already cleared.
                string configPath = GlobalValues.SelfConfigPath + "\\data\\";
                if (!Directory.Exists(configPath))
                {
                    Directory.CreateDirectory(configPath);
                    return;
                }
                string configFilePath = configPath + GlobalValues.SelfDefineStrategyOrderFile;
                // A missing file also leaves the cleared lists empty.
                if (!File.Exists(configFilePath))
                {
                    return;
                }

                XmlDocument doc = new XmlDocument();
                // A null XmlResolver stops XmlDocument from fetching any external resource the
                // file refers to.
                doc.XmlResolver = null;
                doc.Load(configFilePath);
                // Each child of the StrategyOrders root is treated as one Order element, in the
                // order it was saved.
                foreach (XmlNode mainNode in doc.SelectSingleNode("StrategyOrders").ChildNodes)
                {
                    XmlNodeList mainChildNodes = ((XmlElement)mainNode).ChildNodes;
                    // generateWeituoInfoByXmlData builds an order from the Order element's
                    // children; a null result is skipped.
                    WeiTuoInfo weituo = generateWeituoInfoByXmlData(mainChildNodes);
                    if (weituo != null)
                    {
                        // The time filter applies only when isNull reports that both the trade
                        // date and the order's submitTime are present; otherwise the order is
                        // kept.
                        if (!isNull(GlobalValues.TradeDateTime.tradeDate) && !isNull(weituo.submitTime)) //只设置为当日的单子
                        {
                            // submitTime is split on spaces into a date part and a time part. A
                            // value without a space makes the [1] index throw, and the catch then
                            // ends the whole load, leaving the orders read so far in place.
                            string datecur = weituo.submitTime.Split(' ')[0];
                            string timecur = weituo.submitTime.Split(' ')[1];

                            // The comparisons are plain string comparisons, so the stored date
                            // must use the same format as getDateDisplay's output, and the time
                            // must use the same format as openTime and closeTime, for the ordering
                            // to follow the calendar.
                            int datecompare = datecur.CompareTo(getDateDisplay(GlobalValues.TradeDateTime.tradeDate));
                            int opentimecmp = timecur.CompareTo(GlobalValues.TradeDateTime.openTime);
                            int closetimecmp = timecur.CompareTo(GlobalValues.TradeDateTime.closeTime);

                            // An order is dropped when it comes from an earlier date, when it
                            // comes from the trade date with a time before openTime, or when it
                            // comes from a later date with a time after closeTime. For example, an
                            // order on the trade date whose time sorts before openTime is dropped,
                            // while one at or after openTime is kept.
                            if (datecompare < 0 || (datecompare == 0 && opentimecmp < 0) || (datecompare > 0 && closetimecmp > 0)) //未到开盘时间或者已经结束交易时间
                            {
                                continue;
                            }
                        }
                        // The last child of Order is taken as the OrderDetailes container, which
                        // matches the order in which the save method writes it.
                        XmlNode detailNode = mainChildNodes.Item(mainChildNodes.Count - 1);

                        foreach (XmlNode node in ((XmlElement)detailNode).ChildNodes)
                        {
                            WeiTuoInfo detail = generateWeituoInfoByXmlData(((XmlElement)node).ChildNodes);
                            // A detail order is attached to its main order even when the
                            // dictionary below already holds an entry for its key.
                            weituo.WeiTuoDataList.Add(detail);
                            updateMaxLocalNo(detail.localNo);
                            // The dictionary key joins the main localNo, the strategyId and the
                            // detail localNo with no separator. When a key is already present, the
                            // first detail stored under it is kept.
                            if (!GlobalValues.WeiTuoDataListStrategyDetailAllDic.ContainsKey(weituo.localNo + weituo.strategyId + detail.localNo))
                            {
                                GlobalValues.WeiTuoDataListStrategyDetailAllDic.Add(weituo.localNo + weituo.strategyId + detail.localNo, detail);
                            }
                        }
                        // The main order's localNo goes to updateMaxLocalNo after its details have
                        // been processed.
                        updateMaxLocalNo(weituo.localNo);
                        if (needLoadMainOrder)
                        {
                            // Only orders that passed the date filter are added to
                            // WeiTuoDataListStrategyAll.
                            GlobalValues.WeiTuoDataListStrategyAll.Add(weituo);
                        }
                    }
                }
            }
            catch (Exception ae)
            {
                logException(ae);
            }

        }


        /// <summary>
        /// 设置委托单的序号
        /// </summary>
        public static void setWeiTuoInfoOrderIndex(WeiTuoInfo weituo, BindingList<WeiTuoInfo> list)//禁止下单时执行避免死锁
        {
            try
            {
                // The new index is one more than the OrderIndex of the item at position 0, so the
                // list is expected to hold its highest index first. For example, if list[0] has
                // OrderIndex 7, the order gets 8. An empty list gives 1, and a null list or order
                // is logged and nothing is set.
                if (list.Count > 0)
                {
                    weituo.OrderIndex = list[0].OrderIndex + 1;
                }
                else
                {
                    weituo.OrderIndex = 1;
                }

            }
            catch (Exception ae)
            {
                logException(ae);
            }
        }

        /// <summary>
        /// Rebuilds the displayed strategy list from WeiTuoDataListStrategyAll.
        /// </summary>
        public static void LoadWeituoDataListStrategy()
        {
            try
            {
                // FindAll produces a separate list holding only main orders that have a
                // strategyInfo and whose strategyInfo.userId passes StockInfoIsLogin. Orders
                // without strategyInfo are never shown.
                List<WeiTuoInfo> tmpltWeiTuo = GlobalValues.WeiTuoDataListStrategyAll.FindAll(p => p.strategyInfo != null && StockInfoIsLogin(p.strategyInfo.userId));
                // The display list is created if it does not exist yet, so the lock below always
                // has an object to lock on.
                if (GlobalValues.WeiTuoDataListStrategy == null)
                {
                    GlobalValues.WeiTuoDataListStrategy = new BindingList<WeiTuoInfo>();
                }
                lock (GlobalValues.WeiTuoDataListStrategy)
                {
                    // The list is emptied even when no order qualifies, so a user who is no longer
                    // logged in sees an empty list.
                    GlobalValues.WeiTuoDataListStrategy.Clear();
                }

                if (tmpltWeiTuo.Count > 0)
                {
                    lock (GlobalValues.WeiTuoDataListStrategy)
                    {
                        foreach(WeiTuoInfo weituoInfo in tmpltWeiTuo)//根据用户ID加载状态单子
                        {
                            // Each Add on the BindingList raises a ListChanged event, which
                            // updates any bound control once per order.
                            GlobalValues.WeiTuoDataListStrategy.Add(weituoInfo); 

                        }

                    }

                }
            }
            catch (Exception ae)
            {
                // An exception leaves the display list holding whatever was added before the
                // failure.
                logException(ae);
            }
        }

    }
}
