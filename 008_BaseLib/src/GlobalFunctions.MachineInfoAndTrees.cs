/*
 * Holds static helpers that read shared state in GlobalValues and the local machine. One checks
 * open profit/loss-control orders against current holdings and asks the user whether to go on.
 * Another builds every combination of the logged-in futures, inner-futures and spot accounts.
 * Three more read the outward-facing IP from a web page and the MAC address and C: volume serial
 * through WMI. ReadDataToTree fills a WinForms TreeView with one root node per requested market.
 * Every method catches its own exceptions, logs them through logException and returns a neutral
 * value (false, null, an empty string or a partly filled tree).
 */
using BaseLib.Bean;
using CommonClassLib;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 公共方法类
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 是否有盈损控制（挂单/部分）
        /// </summary>
        /// <returns></returns>
        public static bool IsHaveYingSunSet()
        {
            // Returns true only when a holding still has unfilled profit/loss-control quantity and
            // the user presses Cancel on the prompt. It returns false when nothing matches, when
            // the user presses OK, or when an exception is logged.
            try
            {
                // Keeps only records whose status is TRADE_STATUS_WEICHUFA or TRADE_STATUS_BUFEN,
                // then groups them by contract and direction. For each group the remaining
                // quantity is total ordered minus total filled, parsed with PaseInt. Example:
                // (order 5, filled 2) plus (order 3, filled 0) for one contract and side gives 8 -
                // 2 = 6.
                var verData = GlobalValues.yingsunsetDataList.Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    .GroupBy(x => new { x.contractNo, x.buySale })
                    .Select(g => new
                    {
                        code = g.Key.contractNo,
                        direct = g.Key.buySale,
                        orderCnt = g.Sum(x => PaseInt(x.orderQuantity)) - g.Sum(x => PaseInt(x.filledQuantity))
                    });

                // verData is a deferred LINQ query, so the filter, grouping and sums run again for
                // every holding looked up here.
                foreach (var hold in GlobalValues.ChiCangDataList)
                {
                    // A holding matches only on both code and buySale, so an order on the opposite
                    // side of the same contract is not counted.
                    var ver = verData.Where(x => x.code == hold.code && x.direct == hold.buySale).FirstOrDefault();
                    // Only the first holding with a non-zero remainder raises the prompt, and the
                    // method returns at once. Button2 (Cancel) is the default, so pressing Enter
                    // gives true.
                    if (ver != null && ver.orderCnt != 0)
                        return MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100479"), GlobalFunctions.getTxtByKey("Msg_Title_200000")
                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel;
                }

                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        ///获取策略相关的所有账户组合
        /// </summary>
        /// <returns></returns>
        public static List<string> GetStrategyUserId()
        {
            // Returns each non-empty subset of the logged-in accounts, with each subset joined by
            // ':'. On an exception it returns null instead of an empty list.
            try
            {
                // Each entry is a type digit followed by the user id. The inner-futures (2) and
                // spot (3) entries also carry a broker id, all separated by commas.
                List<string> useridList = new List<string>();
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    useridList.Add("1," + GlobalValues.CurrentUserFutures);
                }
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                {
                    useridList.Add("2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner);
                }
                if (!string.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                {
                    useridList.Add("3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot);
                }

                List<string> useridListNew = new List<string>();

                // Asks for combinations of every size from 1 to the number of accounts. With three
                // accounts A, B and C the result is A, B, C, A:B, A:C, B:C, A:B:C, seven entries
                // in order of size. With no logged-in account the loop does not run and the list
                // is empty.
                for (int i = 0; i < useridList.Count; i++)
                {
                    useridListNew.AddRange(GetcombinationList(useridList, i + 1));
                }

                return useridListNew;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Recursively builds the ordered k-element combinations of source, keeping the original
        /// order, with each element joined to the rest by ':'. Callers pass a count of at least 1
        /// and at most source.Count.
        /// </summary>
        private static List<string> GetcombinationList(List<string> source, int count)
        {
            // A count of 0 yields null. The caller's loop starts at 1, and the recursion stops at
            // 1, so this branch is never reached from here.
            if (count == 0)
            {
                return null;
            }
            // Base case: each single element is its own combination. The source list itself is
            // returned, and the caller copies it with AddRange.
            if (count == 1)
            {
                return source;
            }
            List<string> headList = new List<string>();
            // The upper bound leaves enough elements after the head to fill the remaining count -
            // 1 slots. With source [A,B,C] and count 2, i runs 0..1. Head A pairs with B and C,
            // and head B pairs with C, giving A:B, A:C, B:C.
            for (int i = 0; i < source.Count - count + 1; i++)
            {
                string head = source[i];
                // Only elements after the head are passed on, so each combination appears once and
                // no element repeats.
                List<string> tailList = GetcombinationList(source.Skip(i + 1).ToList(), count - 1);
                foreach (var tail in tailList)
                {
                    headList.Add(head + ":" + tail);
                }
            }
            return headList;
        }

        /// <summary>
        /// 取得本机IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalNetIp()
        {
            // Reads the outward-facing address as text from a web page and returns an empty string
            // on any exception.
            try
            {
                string webStr = "http://www.ip138.com/ip2city.asp";
                HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(webStr);
                HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
                // Stream reads the HTML
                Stream receiveStream = myHttpWebResponse.GetResponseStream();
                // Read the HTML content of the webpage and save it to an instance of the StreamReader object
                Encoding encode = Encoding.Default;
                // The response is decoded with the system default encoding before it is searched.
                StreamReader readStream = new StreamReader(receiveStream, encode);
                string strNetIp = readStream.ReadToEnd();
                // The address is taken to follow the first '['. If there is no '[', IndexOf gives
                // -1, so reading starts at position 0.
                int tempIndex = strNetIp.IndexOf("[") + 1;
                string netIp = strNetIp.Substring(tempIndex, 15);
                netIp = netIp.Replace("]", "");
                netIp = netIp.Replace(" ", "");
                return netIp;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 获取本地MAC 地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalMacAdress()
        {
            // Queries WMI for network adapter configurations and returns the MAC of the first
            // adapter with IP enabled. It returns an empty string if none is enabled or an
            // exception is logged.
            try
            {
                string strMac = "";
                ManagementClass mc;
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // The break after the first IP-enabled adapter means at most one address is
                    // returned, even though the code appends a separator.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        strMac = strMac + mo["MacAddress"].ToString() + " ";
                        break;
                    }
                }
                // Trim removes the trailing space added after the address.
                return strMac.Trim();
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 取得本机硬盘盘符ID
        /// </summary>
        /// <returns></returns>
        public static string GetLocalHardDiskID()
        {
            // Reads the volume serial number of logical disk C: through WMI. Any failure, such as
            // a missing drive or property, is logged and gives an empty string.
            try
            {
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
                return disk.Properties["VolumeSerialNumber"].Value.ToString().Trim();
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }


        /// <summary>
        /// 加载Tree
        /// </summary>
        /// <param name="treeViewList"></param>
        /// <param name="isShowFutures"></param>
        /// <param name="isShowStockHK"></param>
        public static void ReadDataToTree(TreeView treeViewList, bool isShowFutures = false,
            bool isShowStockHK = false, bool isShowStockCN = false, bool isShowStockAM = false,
            bool isShowFuturesCN = false, bool isShowSpot = false, bool isShowStrategy = false, bool isShowStockKR = false)
        {
            {
                // Appends one root node per true flag in a fixed order: Hong Kong stocks, the
                // index-3 stock market, Korean stocks, A-shares, gold spot, futures, domestic
                // futures, then strategy. Existing nodes are not cleared first. If an exception is
                // logged, the roots already added stay in the tree.
                try
                {
                    // Each root's Name is this market index as a string, and its Text comes from
                    // the resource key "Common_cmbtradeType_" plus the index. For example, the
                    // futures root is named "0".
                    int intIndex = 0;

                    if (isShowStockHK == true)
                    {
                        // 港股
                        intIndex = 1;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                        {
                            TreeNode nodeMarket = new TreeNode();
                            BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeStockList[i];
                            // Exchange codes that pass isStockHKContract but equal "KRX" are left
                            // out here and shown under the Korean root instead.
                            if (isStockHKContract(jys.code) && jys.code != "KRX")
                            {
                                nodeMarket.Text = jys.name + "[" + jys.code + "]";
                                nodeMarket.Name = jys.code;
                                nodMarket1.Nodes.Add(nodeMarket);
                                // Contracts are filtered by the market test only, not by this
                                // exchange's code. Each qualifying Hong Kong exchange node
                                // therefore receives the same set of contract leaves.
                                for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                                {
                                    CommonClassLib.ContractStockHK hy = GlobalValues.ContractListStockHK[j];

                                    if (isStockHKContract(hy.FExchangeNo) && hy.FExchangeNo != "KRX")
                                    {
                                        TreeNode hey = new TreeNode();
                                        hey.Text = hy.FCommodityNo;
                                        // Leaf Name holds a market tag rather than an id, and the
                                        // contract code is in Text.
                                        hey.Name = "StockHKHeYue";
                                        nodeMarket.Nodes.Add(hey);
                                    }
                                }
                            }
                        }
                        treeViewList.Nodes.Add(nodMarket1);

                    }
                    // This market has no exchange level: contract leaves hang directly under the
                    // root.
                    if (isShowStockAM == true)
                    {
                        intIndex = 3;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                        {
                            BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeStockList[i];
                            if (isStockAMContract(jys.code))
                            {
                                // The inner scan runs once for each exchange that passes
                                // isStockAMContract, adding its matches every time.
                                for (int j = 0; j < GlobalValues.CommondityListStockAM.Count; j++)
                                {
                                    CommonClassLib.ContractStockHK hy = GlobalValues.CommondityListStockAM[j];

                                    if (isStockAMContract(hy.FExchangeNo))
                                    {
                                        TreeNode hey = new TreeNode();
                                        hey.Text = hy.FCommodityNo;
                                        hey.Name = "StockAMHeYue";
                                        nodMarket1.Nodes.Add(hey);
                                    }
                                }
                            }
                        }
                        treeViewList.Nodes.Add(nodMarket1);

                    }
                    if (isShowStockKR == true)
                    {
                        // 韩股
                        intIndex = 8;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                        {
                            TreeNode nodeMarket = new TreeNode();
                            BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeStockList[i];
                            // Korean stock contracts are read from ContractListStockHK, the same
                            // list the Hong Kong branch uses, and the isStockKRXContract test
                            // separates them.
                            if (isStockKRXContract(jys.code))
                            {
                                nodeMarket.Text = jys.name + "[" + jys.code + "]";
                                nodeMarket.Name = jys.code;
                                nodMarket1.Nodes.Add(nodeMarket);
                                for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                                {
                                    CommonClassLib.ContractStockHK hy = GlobalValues.ContractListStockHK[j];

                                    if (isStockKRXContract(hy.FExchangeNo))
                                    {
                                        TreeNode hey = new TreeNode();
                                        hey.Text = hy.FCommodityNo;
                                        hey.Name = "StockKRXHeYue";
                                        nodeMarket.Nodes.Add(hey);
                                    }
                                }
                            }
                        }
                        treeViewList.Nodes.Add(nodMarket1);

                    }
                    if (isShowStockCN == true)
                    {
                        // A股
                        intIndex = 2;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                        {
                            TreeNode nodeMarket = new TreeNode();
                            BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeStockList[i];
                            if (isInnerStockContract(jys.code))
                            {
                                nodeMarket.Text = jys.name + "[" + jys.code + "]";
                                nodeMarket.Name = jys.code;
                                nodMarket1.Nodes.Add(nodeMarket);
                                for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                                {
                                    CommonClassLib.ContractStockHK hy = GlobalValues.ContractListStockHK[j];
                                    // Unlike the Hong Kong branch, a contract is placed only under
                                    // the exchange node whose Name equals its exchange number.
                                    if (isInnerStockContract(hy.FExchangeNo) && nodeMarket.Name == hy.FExchangeNo)
                                    {
                                        TreeNode hey = new TreeNode();
                                        hey.Text = hy.FCommodityNo;
                                        hey.Name = "StockCNHeYue";
                                        nodeMarket.Nodes.Add(hey);
                                    }
                                }
                            }
                        }
                        treeViewList.Nodes.Add(nodMarket1);
                    }
                    if (isShowSpot == true)
                    {
                        // 黄金
                        intIndex = 5;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        // Gold spot uses its own exchange list. Every contract in
                        // ContractListSpotGold is added under each qualifying exchange without an
                        // exchange match.
                        for (int i = 0; i < GlobalValues.ExchangeSpotList.Count; i++)
                        {
                            TreeNode nodeMarket = new TreeNode();
                            BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeSpotList[i];
                            if (isSpotGoldContract(jys.code))
                            {
                                nodeMarket.Text = jys.name + "[" + jys.code + "]";
                                nodeMarket.Name = jys.code;
                                nodMarket1.Nodes.Add(nodeMarket);
                                for (int j = 0; j < GlobalValues.ContractListSpotGold.Count; j++)
                                {
                                    TreeNode hey = new TreeNode();
                                    hey.Text = GlobalValues.ContractListSpotGold[j].FCommodityNo;
                                    hey.Name = "SpotHeYue";
                                    nodeMarket.Nodes.Add(hey);
                                }
                            }
                        }
                        treeViewList.Nodes.Add(nodMarket1);
                    }
                    if (isShowFutures == true)
                    {
                        // 期货
                        intIndex = 0;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                        {
                            TreeNode nodeMarket = new TreeNode();
                            BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeList[i];
                            // Futures exchanges are those that isInnerFuturesContract rejects. The
                            // accepted ones are shown under the domestic-futures root further
                            // down.
                            if (!isInnerFuturesContract(jys.code))
                            {
                                nodeMarket.Text = jys.name + "[" + jys.code + "]";
                                nodeMarket.Name = jys.code;
                                nodMarket1.Nodes.Add(nodeMarket);

                                //加载跨期节点
                                if (jys.name == GlobalConstants.KUAQI_NAME)
                                {
                                    // The exchange named KUAQI_NAME collects every commodity of
                                    // type "S", whatever its exchange. Other exchanges show only
                                    // their own non-"S" commodities, so each commodity appears
                                    // under one exchange.
                                    var units = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                                    for (int k = 0; k < units.Count; k++)
                                    {
                                        TreeNode nodeCommondity = new TreeNode();
                                        nodeCommondity.Text = units[k].CommodityFName;
                                        nodeCommondity.Name = units[k].FCommodityNo;
                                        nodeMarket.Nodes.Add(nodeCommondity);

                                        // The contract lookup uses the commodity's own exchange
                                        // number, because this exchange node's code is not the
                                        // exchange the "S" commodity belongs to.
                                        List<CommonClassLib.UseContract> HY = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == units[k].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);

                                        for (int j = 0; j < HY.Count; j++)
                                        {
                                            TreeNode hey = new TreeNode();
                                            hey.Text = HY[j].code;
                                            hey.Name = "FuturesHeYue";
                                            nodeCommondity.Nodes.Add(hey);
                                        }
                                    }
                                }
                                else
                                {
                                    // Futures trees have three levels: exchange, then commodity
                                    // (Name = FCommodityNo, Text = full name), then contract
                                    // codes.
                                    var units = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == jys.code && p.FCommodityType != "S");
                                    for (int k = 0; k < units.Count; k++)
                                    {
                                        TreeNode nodeCommondity = new TreeNode();
                                        nodeCommondity.Text = units[k].CommodityFName;
                                        nodeCommondity.Name = units[k].FCommodityNo;
                                        nodeMarket.Nodes.Add(nodeCommondity);

                                        // nodeCommondity.Name carries FCommodityNo, so the filter
                                        // is the same as matching on units[k].FCommodityNo.
                                        List<CommonClassLib.UseContract> HY = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == jys.code && p.FCommodityNo == nodeCommondity.Name);

                                        for (int j = 0; j < HY.Count; j++)
                                        {
                                            TreeNode hey = new TreeNode();
                                            hey.Text = HY[j].code;
                                            hey.Name = "FuturesHeYue";
                                            nodeCommondity.Nodes.Add(hey);
                                        }
                                    }
                                }
                            }
                        }
                        treeViewList.Nodes.Add(nodMarket1);
                    }
                    if (isShowFuturesCN == true)
                    {
                        // 国内期货
                        intIndex = 10;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                        {
                            TreeNode nodeMarket = new TreeNode();
                            BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeList[i];
                            if (isInnerFuturesContract(jys.code))
                            {
                                nodeMarket.Text = jys.name + "[" + jys.code + "]";
                                nodeMarket.Name = jys.code;
                                nodMarket1.Nodes.Add(nodeMarket);

                                // Domestic futures take commodities and contracts from the Inner
                                // lists, in the same three-level layout as the futures branch.
                                List<CommonClassLib.UseContract> units = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == jys.code);
                                for (int k = 0; k < units.Count; k++)
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = units[k].CommodityFName;
                                    nodeCommondity.Name = units[k].FCommodityNo;
                                    nodeMarket.Nodes.Add(nodeCommondity);

                                    List<CommonClassLib.UseContract> HY = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == jys.code && p.FCommodityNo == nodeCommondity.Name);

                                    for (int j = 0; j < HY.Count; j++)
                                    {
                                        TreeNode hey = new TreeNode();
                                        hey.Text = HY[j].code;
                                        // The leaf tag "FuturesCNHeYue" separates these leaves
                                        // from the foreign "FuturesHeYue" ones when nodes are
                                        // later read by Name.
                                        hey.Name = "FuturesCNHeYue";
                                        nodeCommondity.Nodes.Add(hey);
                                    }
                                }
                            }
                        }
                        treeViewList.Nodes.Add(nodMarket1);
                    }
                    if (isShowStrategy == true)
                    {
                        intIndex = 9;
                        TreeNode nodMarket1 = new TreeNode();
                        nodMarket1.Text = getTxtByKey("Common_cmbtradeType_" + intIndex.ToString());
                        nodMarket1.Name = intIndex.ToString();
                        // Only strategy market records for which StockInfoIsLogin returns true are
                        // shown. They are listed flat under the root with no exchange or commodity
                        // level.
                        var stocks = GlobalValues.StrategyMarketDataListAll.Where(x => StockInfoIsLogin(x)).ToList();
                        for (int i = 0; i < stocks.Count; i++)
                        {
                            TreeNode hey = new TreeNode();
                            hey.Text = stocks[i].code;
                            hey.Name = "StrategyHeYue";
                            nodMarket1.Nodes.Add(hey);
                        }
                        treeViewList.Nodes.Add(nodMarket1);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged, so the caller gets no sign that the tree may
                    // be incomplete.
                    logException(ex);
                }
            }
        }
    }
}
