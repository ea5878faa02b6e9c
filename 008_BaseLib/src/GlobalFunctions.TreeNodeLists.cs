/*
 * Builds WinForms TreeNode hierarchies of tradable instruments for the trade categories in a
 * TradeType flag value. It reads exchange and contract lists held in GlobalValues and
 * TradeDataManager. The flag overload tests each category in a fixed order and appends one root
 * node per selected category. Under each root sit exchange nodes holding commodity or contract
 * leaves, and the list overload concatenates the flag overload's output for each element. Leaves
 * carry a marker string in Name and a TradeType in Tag, while roots and exchange nodes use a
 * number or an exchange code as Name. The global lists must already be loaded, since nothing here
 * fetches them.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using CommonClassLib;
using System.Windows.Forms;
using System.Linq;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.Bean;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace BaseLib
{
    /// <summary>
    /// 业务基础类
    /// </summary>
    public partial class GlobalFunctions
    {
        #region 交易品种

        /// <summary>
        /// 调用该方法前请检测Globalvalues.ExchangeList是否为空，为空请先调用GlobalFunctions.GetExchangeInfo()方法
        /// </summary>
        /// <param name="tradeType">交易类型</param>
        public static List<TreeNode> GetTreeNodeList(TradeType tradeType)
        {
            // Created outside the try so the catch can return whatever roots were completed before
            // a failure.
            List<TreeNode> treeNodeList = new List<TreeNode>();

            try
            {
                // Reused by each branch: its value forms the suffix of the resource key for the
                // root text and also becomes the root's Name. For example, 1 gives the key
                // "Common_cmbtradeType_1" and the Name "1".
                int startDigit = 0;

                #region HK
                // The masked comparison needs every bit of StockHK to be set. A combined flag
                // value therefore selects several branches, and each adds its own root in the
                // order of this method.
                if ((tradeType & TradeType.StockHK) == TradeType.StockHK)
                {
                    //港股节点
                    startDigit = 1;
                    TreeNode nodeProductType = new TreeNode();
                    nodeProductType.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeProductType.Name = startDigit.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode nodeExchange = new TreeNode();
                        JiaoYiSuoInfo exchangeInfo = GlobalValues.ExchangeStockList[i];
                        // Exchanges with code "KRX" are left out here even if isStockHKContract
                        // accepts them.
                        if (isStockHKContract(exchangeInfo.code) && exchangeInfo.code != "KRX")
                        {
                            nodeExchange.Text = exchangeInfo.name + "[" + exchangeInfo.code + "]";
                            nodeExchange.Name = exchangeInfo.code;
                            nodeProductType.Nodes.Add(nodeExchange);
                            // Scans the whole HK contract list once per accepted exchange, so the
                            // cost is exchanges times contracts.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                ContractStockHK commondity = GlobalValues.ContractListStockHK[j];
                                // A contract goes only under its own exchange, and commodity types
                                // "1" and "8" are excluded along with the same "KRX" check used
                                // for exchanges.
                                if (commondity.FExchangeNo == exchangeInfo.code && isStockHKContract(commondity.FExchangeNo) && commondity.FExchangeNo != "KRX" && commondity.FCommodityType != "1" && commondity.FCommodityType != "8")
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = commondity.FCommodityNo;
                                    // Every HK leaf shares this fixed Name; the symbol is in Text
                                    // and the category in Tag.
                                    nodeCommondity.Name = "StockHKHeYue";
                                    nodeCommondity.Tag = TradeType.StockHK;
                                    nodeExchange.Nodes.Add(nodeCommondity);
                                }
                            }
                        }
                    }
                    // Added even when no exchange matched, so a selected category always appears,
                    // possibly with no children.
                    treeNodeList.Add(nodeProductType);
                }
                #endregion

                #region AM
                if ((tradeType & TradeType.StockAM) == TradeType.StockAM)
                {
                    //美股节点
                    startDigit = 3;
                    TreeNode nodeProductType = new TreeNode();
                    nodeProductType.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeProductType.Name = startDigit.ToString();
                    // The exchange list is used only to confirm that at least one exchange passes
                    // isStockAMContract. No exchange node is made, and contracts attach directly
                    // under the root.
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        if (isStockAMContract(GlobalValues.ExchangeStockList[i].code))
                        {
                            // This loop does not depend on i; it filters CommondityListStockAM by
                            // each contract's own exchange code.
                            for (int j = 0; j < GlobalValues.CommondityListStockAM.Count; j++)
                            {
                                ContractStockHK commondity = GlobalValues.CommondityListStockAM[j];
                                if (isStockAMContract(commondity.FExchangeNo))
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = commondity.FCommodityNo;
                                    nodeCommondity.Name = "StockAMHeYue";
                                    nodeCommondity.Tag = TradeType.StockAM;
                                    nodeProductType.Nodes.Add(nodeCommondity);
                                }
                            }
                            // Stops after the first accepting exchange, so contracts are added
                            // once even when several exchanges pass. If none passes, the root
                            // stays empty whatever the contract list holds.
                            break;
                        }
                    }
                    treeNodeList.Add(nodeProductType);
                }
                #endregion

                #region KR
                if ((tradeType & TradeType.StockKR) == TradeType.StockKR)
                {
                    startDigit = 8;
                    //krx节点
                    TreeNode nodeProductType = new TreeNode();
                    nodeProductType.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeProductType.Name = startDigit.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode nodeExchange = new TreeNode();
                        JiaoYiSuoInfo exchangeInfo = GlobalValues.ExchangeStockList[i];
                        if (isStockKRXContract(exchangeInfo.code))
                        {
                            nodeExchange.Text = exchangeInfo.name + "[" + exchangeInfo.code + "]";
                            nodeExchange.Name = exchangeInfo.code;
                            nodeProductType.Nodes.Add(nodeExchange);
                            // Contracts come from ContractListStockHK, the same list the HK branch
                            // reads. The filter tests isStockKRXContract on the contract's
                            // exchange only, not equality with exchangeInfo.code, so every
                            // accepted exchange node receives every passing contract.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                ContractStockHK commondity = GlobalValues.ContractListStockHK[j];
                                if (isStockKRXContract(commondity.FExchangeNo))
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = commondity.FCommodityNo;
                                    nodeCommondity.Name = "StockKRXHeYue";
                                    nodeCommondity.Tag = TradeType.StockKR;
                                    nodeExchange.Nodes.Add(nodeCommondity);
                                }
                            }
                        }
                    }
                    treeNodeList.Add(nodeProductType);
                }
                #endregion

                #region SGQ
                if ((tradeType & TradeType.StockSGQ) == TradeType.StockSGQ)
                {
                    startDigit = 17;
                    TreeNode nodeProductType = new TreeNode();
                    nodeProductType.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeProductType.Name = startDigit.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode nodeExchange = new TreeNode();
                        JiaoYiSuoInfo exchangeInfo = GlobalValues.ExchangeStockList[i];
                        if (isStockSGQContract(exchangeInfo.code))
                        {
                            nodeExchange.Text = exchangeInfo.name + "[" + exchangeInfo.code + "]";
                            nodeExchange.Name = exchangeInfo.code;
                            nodeProductType.Nodes.Add(nodeExchange);
                            // Same shape as the KR branch: each exchange passing
                            // isStockSGQContract gets every contract from ContractListStockHK
                            // whose exchange passes the same test.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                ContractStockHK commondity = GlobalValues.ContractListStockHK[j];
                                if (isStockSGQContract(commondity.FExchangeNo))
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = commondity.FCommodityNo;
                                    nodeCommondity.Name = "StockSGQHeYue";
                                    nodeCommondity.Tag = TradeType.StockSGQ;
                                    nodeExchange.Nodes.Add(nodeCommondity);
                                }
                            }
                        }
                    }
                    treeNodeList.Add(nodeProductType);
                }
                #endregion

                #region ASX
                if ((tradeType & TradeType.StockASX) == TradeType.StockASX)
                {
                    //asx节点
                    startDigit = 8192;
                    TreeNode nodeProductType = new TreeNode();
                    // Uses a different key prefix; with 8192 the key reads
                    // "Common_comboBox_ProductType_8192".
                    nodeProductType.Text = getTxtByKey("Common_comboBox_" + "ProductType_" + startDigit, null);
                    nodeProductType.Name = startDigit.ToString();
                    // Only the exchange whose code is exactly "ASX" is used. FirstOrDefault yields
                    // null when it is absent, and the root is then added with no children.
                    var item = GlobalValues.ExchangeStockList.FirstOrDefault(x => x.code == "ASX");
                    if (item != null)
                    {
                        TreeNode nodeExchange = new TreeNode();
                        nodeExchange.Text = item.name + "[" + item.code + "]";
                        nodeExchange.Name = item.code;
                        nodeProductType.Nodes.Add(nodeExchange);
                        // Contracts come from TradeDataManager.StockASX rather than GlobalValues
                        // and are added without filtering.
                        for (int j = 0; j < TradeDataManager.StockASX.CommondityList.Count; j++)
                        {
                            ContractStockHK commondity = TradeDataManager.StockASX.CommondityList[j];
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = commondity.FCommodityNo;
                            nodeCommondity.Name = "StockASXHeYue";
                            nodeCommondity.Tag = TradeType.StockASX;
                            nodeExchange.Nodes.Add(nodeCommondity);
                          
                        }
                    }
                    treeNodeList.Add(nodeProductType);
                }
                #endregion

                #region NEW
                // Tested with Contains instead of the masked comparison. It makes one root for
                // each entry of StockTradeTypeList other than the five categories handled above.
                if (tradeType.Contains( TradeType.Stock))
                {

                    foreach (var item1 in TradeDataManager.StockTradeTypeList)
                    {
                        if (item1 != TradeType.StockHK && item1 != TradeType.StockAM && item1 != TradeType.StockKR && item1 != TradeType.StockSGQ && item1 != TradeType.StockASX)
                        {
                            // Here startDigit is the enum member's numeric value, so the root's
                            // Name is that number as text. The root text comes from
                            // GetTradeTypeConfig rather than the resource lookup.
                            startDigit = (int)item1;
                            TreeNode nodeProductType = new TreeNode();
                            nodeProductType.Text = item1.GetTradeTypeConfig().Text;
                            nodeProductType.Name = startDigit.ToString();
                            // GetTradeTypeConfig is called again inside the lambda for each
                            // exchange scanned. Its ExchangeCode picks the single exchange node
                            // for this category.
                            var item = GlobalValues.ExchangeStockList.FirstOrDefault(x => x.code == item1.GetTradeTypeConfig().ExchangeCode);
                            if (item != null)
                            {
                                TreeNode nodeExchange = new TreeNode();
                                nodeExchange.Text = item.name + "[" + item.code + "]";
                                nodeExchange.Name = item.code;
                                nodeProductType.Nodes.Add(nodeExchange);
                                // TradeDataManager.Instance indexed by the category supplies its
                                // contract list. An exception here reaches the handler at the end,
                                // which drops this root and every later one.
                                var contractList = TradeDataManager.Instance[item1].CommondityList;
                                for (int j = 0; j < contractList.Count; j++)
                                {
                                    ContractStockHK commondity = contractList[j];
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = commondity.FCommodityNo;
                                    // Leaves take the enum member's name as Name, unlike the fixed
                                    // marker strings in the branches above.
                                    nodeCommondity.Name = item1.ToString();
                                    nodeCommondity.Tag = item1;
                                    nodeExchange.Nodes.Add(nodeCommondity);

                                }
                            }
                            // Added inside the loop, so each remaining category gets a root even
                            // when its exchange is missing from ExchangeStockList.
                            treeNodeList.Add(nodeProductType);
                        }
                    }

                    
                }
                #endregion

                #region 外盘期货
                //期货节点(外盘商品)
                if (tradeType.Contains(TradeType.Futures) || tradeType.Contains(TradeType.FuturesCNOut))
                {
                    // Futures and FuturesCNOut share one root, with key suffix 0 and Name "0".
                    startDigit = 0;
                    TreeNode nodeProductType = new TreeNode();
                    nodeProductType.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeProductType.Name = startDigit.ToString();
                    // An exchange is kept when isInnerFuturesContract rejects it and one of two
                    // cases holds: Futures is requested and the exchange is not CN-out, or
                    // FuturesCNOut is requested and it is. With only FuturesCNOut requested, only
                    // CN-out exchanges remain.
                    List<JiaoYiSuoInfo> exchangeList = GlobalValues.ExchangeList.Where(x => !isInnerFuturesContract(x.code) && ((tradeType.Contains(TradeType.Futures) && !ExchangeCode.IsFuturesCNOut(x.code)) || (tradeType.Contains(TradeType.FuturesCNOut) && ExchangeCode.IsFuturesCNOut(x.code)))).ToList();
                    for (int i = 0; i < exchangeList.Count; i++)
                    {
                        JiaoYiSuoInfo info = exchangeList[i];
                        TreeNode nodeExchange = new TreeNode();
                        nodeExchange.Text = info.name + "[" + info.code + "]";
                        nodeExchange.Name = info.code;
                        nodeProductType.Nodes.Add(nodeExchange);

                        // This exchange is matched by name, not code. It collects every commodity
                        // of type "S" from the whole futures commodity list, whatever exchange it
                        // belongs to.
                        if (info.name == GlobalConstants.KUAQI_NAME)
                        {
                            List<UseContract> commoditys = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                            for (int j = 0; j < commoditys.Count; j++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = commoditys[j].CommodityFName;
                                nodeCommondity.Name = commoditys[j].FCommodityNo;
                                nodeExchange.Nodes.Add(nodeCommondity);
                                // Contracts are matched on the commodity's own exchange number,
                                // not info.code, because these commodities can come from other
                                // exchanges. FindAll runs at once, so the lambda reads the Name of
                                // the node just created.
                                List<UseContract> contracts = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == commoditys[j].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                                for (int k = 0; k < contracts.Count; k++)
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contracts[k].code;
                                    nodeContract.Name = "FuturesHeYue";
                                    // Tag is always Futures on this path, even when only
                                    // FuturesCNOut was requested.
                                    nodeContract.Tag = TradeType.Futures;
                                    nodeCommondity.Nodes.Add(nodeContract);
                                }
                            }
                        }
                        else
                        {
                            // Other exchanges take only their own commodities and exclude type
                            // "S". Type "S" commodities therefore appear only under the exchange
                            // named KUAQI_NAME.
                            List<UseContract> commoditys = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == info.code && p.FCommodityType != "S");
                            for (int j = 0; j < commoditys.Count; j++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = commoditys[j].CommodityFName;
                                nodeCommondity.Name = commoditys[j].FCommodityNo;
                                nodeExchange.Nodes.Add(nodeCommondity);
                                List<UseContract> contracts = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.code && p.FCommodityNo == nodeCommondity.Name);
                                for (int k = 0; k < contracts.Count; k++)
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contracts[k].code;
                                    nodeContract.Name = "FuturesHeYue";
                                    // Tag is chosen per contract from its exchange, so one root
                                    // can hold both Futures and FuturesCNOut leaves when both
                                    // flags are set.
                                    nodeContract.Tag = ExchangeCode.IsFuturesCNOut(contracts[k].FExchangeNo) ? TradeType.FuturesCNOut : TradeType.Futures;
                                    nodeCommondity.Nodes.Add(nodeContract);
                                }
                            }
                        }


                    }
                    treeNodeList.Add(nodeProductType);
                }
                #endregion

                #region 内盘期货
                if ((tradeType & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    startDigit = 10;
                    TreeNode nodeProductType = new TreeNode();
                    nodeProductType.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeProductType.Name = startDigit.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                    {
                        TreeNode nodeExchange = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeList[i];
                        // Accepts exactly the exchanges the outer-futures filter rejects via
                        // isInnerFuturesContract, so no exchange shows up under both futures
                        // roots.
                        if (isInnerFuturesContract(info.code))
                        {//ctp期货合约
                            nodeExchange.Text = info.name + "[" + info.code + "]";
                            nodeExchange.Name = info.code;
                            nodeProductType.Nodes.Add(nodeExchange);
                            // Reads the separate inner commodity and contract lists, matched on
                            // exchange code and then on commodity number, giving exchange,
                            // commodity and contract levels.
                            List<UseContract> commoditys = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == info.code);
                            for (int j = 0; j < commoditys.Count; j++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = commoditys[j].CommodityFName;
                                nodeCommondity.Name = commoditys[j].FCommodityNo;
                                nodeExchange.Nodes.Add(nodeCommondity);
                                List<UseContract> contracts = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == info.code && p.FCommodityNo == nodeCommondity.Name);
                                for (int k = 0; k < contracts.Count; k++)
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contracts[k].code;
                                    nodeContract.Name = "FuturesCNHeYue";
                                    nodeContract.Tag = TradeType.FuturesInner;
                                    nodeCommondity.Nodes.Add(nodeContract);
                                }
                            }
                        }
                    }
                    treeNodeList.Add(nodeProductType);
                }
				#endregion

                #region 策略
                if ((tradeType & TradeType.Strategy) == TradeType.Strategy)
                {
                    startDigit = 9;
                    //策略节点
                    TreeNode nodeStrategy = new TreeNode();
                    nodeStrategy.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeStrategy.Name = startDigit.ToString();
                    // Only entries that pass StockInfoIsLogin become leaves, listed flat under the
                    // root with no exchange level.
                    var StrategyMarketDataList = GlobalValues.StrategyMarketDataListAll.Where(x => StockInfoIsLogin(x)).ToList();
                    for (int j = 0; j < StrategyMarketDataList.Count; j++)
                    {
                        TreeNode nodeContract = new TreeNode();
                        nodeContract.Text = StrategyMarketDataList[j].code;
                        nodeContract.Name = "StrategyHeYue";
                        // Strategy and Maker leaves share the Name "StrategyHeYue", so only Tag
                        // tells them apart.
                        nodeContract.Tag = TradeType.Strategy;
                        nodeStrategy.Nodes.Add(nodeContract);
                    }
                    treeNodeList.Add(nodeStrategy);
                }
				#endregion

                #region 做市商
                if ((tradeType & TradeType.Maker) == TradeType.Maker)
                {
                    startDigit = 128;
                    //做市商节点
                    TreeNode nodeStrategy = new TreeNode();
                    nodeStrategy.Text = getTxtByKey("Common_cmbtradeType_" + startDigit, null);
                    nodeStrategy.Name = startDigit.ToString();
                    // Filtered again from the same list, so requesting both Strategy and Maker
                    // builds two roots over identical entries.
                    var StrategyMarketDataList = GlobalValues.StrategyMarketDataListAll.Where(x => StockInfoIsLogin(x)).ToList();
                    for (int j = 0; j < StrategyMarketDataList.Count; j++)
                    {
                        TreeNode nodeContract = new TreeNode();
                        nodeContract.Text = StrategyMarketDataList[j].code;
                        nodeContract.Name = "StrategyHeYue";
                        nodeContract.Tag = TradeType.Maker;
                        nodeStrategy.Nodes.Add(nodeContract);
                    }
                    treeNodeList.Add(nodeStrategy);
                }
                #endregion

                return treeNodeList;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so callers never see the exception. The returned list
                // keeps only roots finished earlier, because each root is added at the end of its
                // branch and a half-built one is dropped.
                GlobalFunctions.logException(ex);
                return treeNodeList;
            }
        }


        /// <summary>
        /// Expands each element with the flag overload in list order and concatenates the results,
        /// so a category given twice yields duplicate roots.
        /// </summary>
        public static List<TreeNode> GetTreeNodeList(List<TradeType> tradeTypeList)
        {
            List<TreeNode> treeNodeList = new List<TreeNode>();

            try
            {
                foreach (var type in tradeTypeList)
                {
                    // The inner call handles its own exceptions, so this handler sees failures of
                    // the loop itself, such as a null list. The roots gathered so far, or an empty
                    // list, are then returned.
                    treeNodeList.AddRange( GetTreeNodeList(type));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
             
            }

            return treeNodeList;
        }
        #endregion
    }
}
