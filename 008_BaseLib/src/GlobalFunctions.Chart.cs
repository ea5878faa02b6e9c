/*
 * Builds the market tree for one or more trade types as WinForms TreeNode roots, from the exchange
 * and contract lists in GlobalValues and the per-type lists in TradeDataManager. The flag overload
 * walks its sections in a fixed order: HK, AM, KR, SGQ and ASX stocks, the remaining stock types,
 * outer futures, inner futures, strategy and maker. It appends one root for each section whose
 * flag is set. The list overload concatenates those results for each element. Roots hold a section
 * number in Name and exchange nodes hold the exchange code, while only leaf contract nodes get a
 * Tag (their TradeType). The lists must already be filled, since empty lists only give roots
 * without children.
 */
using BaseLib.Bean;
using BaseLib.Bean.UI;
using BaseLib.Controls;
using BaseLib.Enums;
using BaseLib.Models;
using BaseLib.UserControls;
using BaseLib.UserControls.Charts;
using BaseLib.UserControls.OrderControls;
using BaseLib.Views;
using CommonClassLib;
using CTPInvoke;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Brilavik.MidLayer.MockData;
using PresentationCore;
using TelnoRio;
using TelnoRio.Form;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using Custom;

namespace BaseLib
{
	public partial class GlobalFunctions
	{
        /// <summary>
        /// Each section builds its root node in full and adds it to list as its last step. So on an
        /// exception the caller gets the roots finished so far, and the section that failed is left
        /// out.
        /// </summary>
        public static List<TreeNode> GetTreeNodeList(TradeType tradeType)
        {
            List<TreeNode> list = new List<TreeNode>();
            // nodeIndex is set again at the start of every section. It feeds both the root's Name
            // and the text key, so a section that skipped the assignment would reuse the number of
            // the previous section.
            try
            {
                //香港行情
                int nodeIndex = 0;
                // (tradeType & X) == X holds only when every bit of X is set in tradeType. A
                // combined value such as StockHK | StockKR therefore yields both roots, in the
                // order the sections appear here.
                if ((tradeType & TradeType.StockHK) == TradeType.StockHK)
                {
                    nodeIndex = 1;
                    TreeNode treeNode = new TreeNode();
                    // The root text comes from getTxtByKey with the section number appended, so
                    // this root uses key "Common_cmbtradeType_1" and is named "1".
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    for (int index = 0; index < GlobalValues.ExchangeStockList.Count; index++)
                    {
                        TreeNode nodeJiaoYiSuo = new TreeNode();
                        JiaoYiSuoInfo jys = GlobalValues.ExchangeStockList[index];                        
                        // KRX is excluded here so that its exchange appears only under the KR
                        // section, even if isStockHKContract accepts its code. An exchange node
                        // that passes is added even when no contract matches it, which leaves it
                        // with no children.
                        if (isStockHKContract(jys.code) && jys.code != ExchangeCode.KRX.ToString())
                        {
                            nodeJiaoYiSuo.Text = jys.name + "[" + jys.code + "]";
                            nodeJiaoYiSuo.Name = jys.code;
                            treeNode.Nodes.Add(nodeJiaoYiSuo);
                            // The whole contract list is scanned once per qualifying exchange.
                            // With exchanges X and Y both passing and a contract whose FExchangeNo
                            // is Y, only Y's node gets that contract.
                            for (int index2 = 0; index2 < GlobalValues.ContractListStockHK.Count; index2++)
                            {
                                ContractStockHK heyue = GlobalValues.ContractListStockHK[index2];                                
                                // Contracts are matched against jys.code, so each exchange node
                                // gets only its own contracts.
                                // Commodity types "1" and "8" are skipped.
                                if (heyue.FExchangeNo == jys.code && isStockHKContract(heyue.FExchangeNo) && heyue.FExchangeNo != ExchangeCode.KRX.ToString() &&  heyue.FCommodityType != "1" && heyue.FCommodityType != "8")
                                {
                                    TreeNode nodeHeYue = new TreeNode();
                                    nodeHeYue.Text = heyue.FCommodityNo;
                                    // Leaves carry the contract code in Text, a HeYueType constant
                                    // in Name and the section's TradeType in Tag. Exchange nodes
                                    // set none of these, so Tag is what marks a node as a
                                    // contract.
                                    nodeHeYue.Name = HeYueType.StockHKHeYue;
                                    nodeHeYue.Tag = TradeType.StockHK;
                                    nodeJiaoYiSuo.Nodes.Add(nodeHeYue);
                                }
                            }
                        }
                    }
                    // The HK root is added even when no exchange qualified, in which case it has
                    // no children.
                    list.Add(treeNode);
                }
                //沪深行情
                if ((tradeType & TradeType.StockAM) == TradeType.StockAM)
                {
                    // This root is named "3" and reads its text from key "Common_cmbtradeType_3".
                    nodeIndex = 3;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    for (int index = 0; index < GlobalValues.ExchangeStockList.Count; index++)
                    {
                        // This section has no exchange level and contracts hang directly off the
                        // root. The inner loop runs only for the first qualifying exchange, so each
                        // contract is added once.
                        if (isStockAMContract(GlobalValues.ExchangeStockList[index].code))
                        {
                            // Contracts come from CommondityListStockAM rather than
                            // ContractListStockHK, and are filtered only by isStockAMContract on
                            // their own exchange code.
                            for (int index2 = 0; index2 < GlobalValues.CommondityListStockAM.Count; index2++)
                            {
                                ContractStockHK heyue = GlobalValues.CommondityListStockAM[index2];
                                if (isStockAMContract(heyue.FExchangeNo))
                                {
                                    TreeNode nodeHeYue = new TreeNode();
                                    nodeHeYue.Text = heyue.FCommodityNo;
                                    nodeHeYue.Name = HeYueType.StockAMHeYue;
                                    nodeHeYue.Tag = TradeType.StockAM;
                                    treeNode.Nodes.Add(nodeHeYue);
                                }
                            }
                            // Leaving the exchange loop here means later qualifying exchanges add
                            // nothing. Without the break, each further qualifying exchange would
                            // add the whole contract list to the root again.
                            break;
                        }
                    }
                    list.Add(treeNode);
                }
                //韩股合约
                if ((tradeType & TradeType.StockKR) == TradeType.StockKR)
                {
                    // This section reads the same ContractListStockHK as the HK section. The KRX
                    // contracts excluded there are the ones shown here, under the root named "8".
                    nodeIndex = 8;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    for (int index = 0; index < GlobalValues.ExchangeStockList.Count; index++)
                    {
                        TreeNode nodeJiaoYiSuo = new TreeNode();
                        JiaoYiSuoInfo jys = GlobalValues.ExchangeStockList[index];
                        // Unlike the HK section, every KRX exchange node receives all KRX
                        // contracts, not only those with its own code.
                        if (isStockKRXContract(jys.code))
                        {
                            nodeJiaoYiSuo.Text = jys.name + "[" + jys.code + "]";
                            nodeJiaoYiSuo.Name = jys.code;
                            treeNode.Nodes.Add(nodeJiaoYiSuo);
                            for (int index2 = 0; index2 < GlobalValues.ContractListStockHK.Count; index2++)
                            {
                                ContractStockHK heyue = GlobalValues.ContractListStockHK[index2];
                                if (isStockKRXContract(heyue.FExchangeNo))
                                {
                                    TreeNode nodeHeYue = new TreeNode();
                                    nodeHeYue.Text = heyue.FCommodityNo;
                                    nodeHeYue.Name = HeYueType.StockKRXHeYue;
                                    nodeHeYue.Tag = TradeType.StockKR;
                                    nodeJiaoYiSuo.Nodes.Add(nodeHeYue);
                                }
                            }
                        }
                    }
                    list.Add(treeNode);
                }
                //三国期合约
                if ((tradeType & TradeType.StockSGQ) == TradeType.StockSGQ)
                {
                    // The root is named "17", and its exchanges and contracts both come from the
                    // same lists as the HK section.
                    nodeIndex = 17;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    for (int index = 0; index < GlobalValues.ExchangeStockList.Count; index++)
                    {
                        TreeNode nodeJiaoYiSuo = new TreeNode();
                        JiaoYiSuoInfo jys = GlobalValues.ExchangeStockList[index];
                        // Each exchange node receives the contracts of its own exchange that pass
                        // isStockSGQContract.
                        if (isStockSGQContract(jys.code))
                        {
                            nodeJiaoYiSuo.Text = jys.name + "[" + jys.code + "]";
                            nodeJiaoYiSuo.Name = jys.code;
                            treeNode.Nodes.Add(nodeJiaoYiSuo);
                            for (int index2 = 0; index2 < GlobalValues.ContractListStockHK.Count; index2++)
                            {
                                ContractStockHK heyue = GlobalValues.ContractListStockHK[index2];
                                if (heyue.FExchangeNo == jys.code && isStockSGQContract(heyue.FExchangeNo))
                                {
                                    TreeNode nodeHeYue = new TreeNode();
                                    nodeHeYue.Text = heyue.FCommodityNo;
                                    nodeHeYue.Name = HeYueType.StockSGQHeYue;
                                    nodeHeYue.Tag = TradeType.StockSGQ;
                                    nodeJiaoYiSuo.Nodes.Add(nodeHeYue);
                                }
                            }
                        }
                    }
                    list.Add(treeNode);
                }
                //ASX（悉尼）
                if ((tradeType & TradeType.StockASX) == TradeType.StockASX)
                {
                    // ASX uses the hard-coded number 8192 for its Name and a different key prefix,
                    // "Common_comboBox_ProductType_8192", instead of the cmbtradeType pattern.
                    nodeIndex = 8192;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_comboBox_ProductType_8192", null);
                    treeNode.Name = nodeIndex.ToString();
                    // Only the first exchange whose code equals ExchangeCode.ASX is used. If none
                    // is found, the root is still added below with no children.
                    JiaoYiSuoInfo info = GlobalValues.ExchangeStockList.FirstOrDefault(x => x.code == ExchangeCode.ASX.ToString());
                    if (info != null)
                    {
                        TreeNode nodeJiaoYiSuo = new TreeNode();
                        nodeJiaoYiSuo.Text = info.name + "[" + info.code + "]";
                        nodeJiaoYiSuo.Name = info.code;
                        treeNode.Nodes.Add(nodeJiaoYiSuo);
                        // Contracts come from TradeDataManager.StockASX.CommondityList with no
                        // filter on exchange code, so every entry there is hung under the single
                        // ASX exchange node.
                        for (int index = 0; index < TradeDataManager.StockASX.CommondityList.Count; index++)
                        {
                            ContractStockHK stockASX = TradeDataManager.StockASX.CommondityList[index];
                            TreeNode nodeHeYue = new TreeNode();
                            nodeHeYue.Text = stockASX.FCommodityNo;
                            nodeHeYue.Name = HeYueType.StockASXHeYue;
                            nodeHeYue.Tag = TradeType.StockASX;
                            nodeJiaoYiSuo.Nodes.Add(nodeHeYue);
                        }
                    }
                    list.Add(treeNode);
                }

                // This covers stock types configured in TradeDataManager.StockTradeTypeList that
                // have no section of their own above. Each type gets its own root, with its text
                // and exchange code read from GetTradeTypeConfig.
                if(tradeType.Contains(TradeType.Stock))
                {
                    foreach (var item in TradeDataManager.StockTradeTypeList)
                    {
                        // These five types already built their roots above. Skipping them keeps a
                        // type from appearing twice when both its flag and Stock are requested.
                        if (item == TradeType.StockHK || item == TradeType.StockAM || item == TradeType.StockKR
                            || item == TradeType.StockSGQ || item == TradeType.StockASX)
                            continue;
                        // The root Name here is the enum's integer value as a string, matching the
                        // numeric Names of the fixed sections.
                        nodeIndex = (int)item;
                        TreeNode treeNode = new TreeNode();
                        treeNode.Text = item.GetTradeTypeConfig().Text;
                        treeNode.Name = nodeIndex.ToString();
                        // The exchange is matched on the configured ExchangeCode and only the
                        // first match is used. With no match the root is still added, with no
                        // children.
                        var info = GlobalValues.ExchangeStockList.FirstOrDefault(x => x.code == item.GetTradeTypeConfig().ExchangeCode);
                        if (info != null)
                        {
                            TreeNode nodeJiaoYiSuo = new TreeNode();
                            nodeJiaoYiSuo.Text = info.name + "[" + info.code + "]";
                            nodeJiaoYiSuo.Name = info.code;
                            treeNode.Nodes.Add(nodeJiaoYiSuo);
                            // The contracts are read from TradeDataManager.Instance for this trade
                            // type, without any exchange filter.
                            var Commondities = TradeDataManager.Instance[item].CommondityList;
                            for (int index = 0; index < Commondities.Count; index++)
                            {
                                ContractStockHK stockASX = Commondities[index];
                                TreeNode nodeHeYue = new TreeNode();
                                nodeHeYue.Text = stockASX.FCommodityNo;
                                // Unlike the fixed sections, the leaf Name is the enum's name from
                                // item.ToString() and not a HeYueType constant, while Tag holds
                                // the type itself.
                                nodeHeYue.Name = item.ToString(); ;
                                nodeHeYue.Tag = item;
                                nodeJiaoYiSuo.Nodes.Add(nodeHeYue);
                            }
                        }
                        list.Add(treeNode);
                    }
                }

                //期货合约
                if (tradeType.Contains(TradeType.Futures) || tradeType.Contains(TradeType.FuturesCNOut))
                {
                    // Outer futures use root number 0 and key "Common_cmbtradeType_0" whether
                    // Futures, FuturesCNOut or both were requested, so the two share a single
                    // root.
                    nodeIndex = 0;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    // Inner futures exchanges are excluded and left to the FuturesInner section. A
                    // non-CNOut exchange is kept when Futures is requested, and a CNOut exchange
                    // when FuturesCNOut is requested. Requesting only FuturesCNOut thus keeps just
                    // the codes where IsFuturesCNOut is true.
                    List<JiaoYiSuoInfo> jiaoYiSuoList = GlobalValues.ExchangeList.Where(x => !isInnerFuturesContract(x.code) && ((tradeType.Contains(TradeType.Futures) && !x.code.IsFuturesCNOut()) || (tradeType.Contains(TradeType.FuturesCNOut) && x.code.IsFuturesCNOut()))).ToList();
                    for (int index = 0; index < jiaoYiSuoList.Count; index++)
                    {
                        JiaoYiSuoInfo jiaoysInfo = jiaoYiSuoList[index];
                        TreeNode nodeJiaoYiSuo = new TreeNode();
                        nodeJiaoYiSuo.Text = jiaoysInfo.name + "[" + jiaoysInfo.code + "]";
                        nodeJiaoYiSuo.Name = jiaoysInfo.code;
                        treeNode.Nodes.Add(nodeJiaoYiSuo);
                        // Futures have three levels: exchange, then commodity (Text is the full
                        // name, Name is FCommodityNo), then contract. The exchange named
                        // KUAQI_NAME is the one case where commodities are not selected by
                        // exchange code.
                        if (jiaoysInfo.name == GlobalConstants.KUAQI_NAME)//跨期特殊处理，跨期是一个品种包括多个交易所：上海铜1608/沪铜1609、郑州商品、大连
                        {
                            // All commodities of type "S" are taken from every exchange. Because
                            // the else branch leaves them out, they appear only under this
                            // exchange node and not under their own exchange.
                            List<UseContract> commondityList = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                            for (int index2 = 0; index2 < commondityList.Count; index2++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = commondityList[index2].CommodityFName;
                                nodeCommondity.Name = commondityList[index2].FCommodityNo;
                                nodeJiaoYiSuo.Nodes.Add(nodeCommondity);
                                // Contracts are matched on the commodity's own FExchangeNo
                                // together with its number. An "S" commodity from another exchange
                                // therefore still finds its contracts, although the node it sits
                                // under has a different code.
                                List<UseContract> heyueList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == commondityList[index2].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                                for (int index3 = 0; index3 < heyueList.Count; index3++)
                                {
                                    TreeNode nodeHeYue = new TreeNode();
                                    nodeHeYue.Text = heyueList[index3].code;
                                    nodeHeYue.Name = HeYueType.FuturesHeYue;
                                    // Leaves here always get Tag Futures, even if their exchange
                                    // code passes IsFuturesCNOut, unlike the per-contract choice
                                    // in the else branch.
                                    nodeHeYue.Tag = TradeType.Futures;
                                    nodeCommondity.Nodes.Add(nodeHeYue);
                                }
                            }
                        }
                        else
                        {
                            // Ordinary exchanges list their own commodities, except type "S",
                            // which is shown only under the KUAQI_NAME exchange.
                            List<UseContract> commondityList = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == jiaoysInfo.code && p.FCommodityType != "S");
                            for (int index2 = 0; index2 < commondityList.Count; index2++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = commondityList[index2].CommodityFName;
                                nodeCommondity.Name = commondityList[index2].FCommodityNo;
                                nodeJiaoYiSuo.Nodes.Add(nodeCommondity);
                                List<UseContract> heyueList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == jiaoysInfo.code && p.FCommodityNo == nodeCommondity.Name);
                                for (int index3 = 0; index3 < heyueList.Count; index3++)
                                {
                                    TreeNode nodeHeYue = new TreeNode();
                                    nodeHeYue.Text = heyueList[index3].code;
                                    nodeHeYue.Name = HeYueType.FuturesHeYue;
                                    // The Tag is chosen per contract. A contract whose exchange
                                    // code passes IsFuturesCNOut is tagged FuturesCNOut, and any
                                    // other is tagged Futures, even though both sit under the same
                                    // root "0".
                                    nodeHeYue.Tag = heyueList[index3].FExchangeNo.IsFuturesCNOut() ? TradeType.FuturesCNOut : TradeType.Futures;
                                    nodeCommondity.Nodes.Add(nodeHeYue);
                                }
                            }
                        }
                    }
                    list.Add(treeNode);
                }


                //内盘期货合约
                if ((tradeType & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    // Inner futures take the codes that the outer futures filter excludes. They
                    // have their own commodity and contract lists (CommondityListFuturesInner,
                    // ContractListFuturesInner) and root number 10.
                    nodeIndex = 10;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    for (int index = 0; index < GlobalValues.ExchangeList.Count; index++)
                    {
                        TreeNode nodeJiaoYiSuo = new TreeNode();
                        JiaoYiSuoInfo jiaoysInfo = GlobalValues.ExchangeList[index];
                        if (isInnerFuturesContract(jiaoysInfo.code))
                        {
                            nodeJiaoYiSuo.Text = jiaoysInfo.name + "[" + jiaoysInfo.code + "]";
                            nodeJiaoYiSuo.Name = jiaoysInfo.code;
                            treeNode.Nodes.Add(nodeJiaoYiSuo);
                            // Commodities are matched by exchange code only. Each commodity node
                            // is added even if no contract in ContractListFuturesInner matches it.
                            List<UseContract> commondityList = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == jiaoysInfo.code);
                            for (int index2 = 0; index2 < commondityList.Count; index2++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = commondityList[index2].CommodityFName;
                                nodeCommondity.Name = commondityList[index2].FCommodityNo;
                                nodeJiaoYiSuo.Nodes.Add(nodeCommondity);
                                List<UseContract> heyueList = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == jiaoysInfo.code && p.FCommodityNo == nodeCommondity.Name);
                                for (int index3 = 0; index3 < heyueList.Count; index3++)
                                {
                                    TreeNode nodeHeYue = new TreeNode();
                                    nodeHeYue.Text = heyueList[index3].code;
                                    // Inner futures leaves are named FuturesCNHeYue and tagged
                                    // FuturesInner, which is how they differ from the outer
                                    // futures leaves named FuturesHeYue.
                                    nodeHeYue.Name = HeYueType.FuturesCNHeYue;
                                    nodeHeYue.Tag = TradeType.FuturesInner;
                                    nodeCommondity.Nodes.Add(nodeHeYue);
                                }
                            }
                        }
                    }
                    list.Add(treeNode);
                }

                //策略行情
                if ((tradeType & TradeType.Strategy) == TradeType.Strategy)
                {
                    // Strategy has no exchange level: the codes of the entries hang directly under
                    // root "9".
                    nodeIndex = 9;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    // Only entries for which StockInfoIsLogin returns true are listed. The filter
                    // runs once for each build, so a later change in that state shows only after
                    // the tree is rebuilt.
                    List<StockInfo> strategyStocks = GlobalValues.StrategyMarketDataListAll.Where(x => StockInfoIsLogin(x)).ToList();
                    for (int index = 0; index < strategyStocks.Count; index++)
                    {
                        TreeNode nodeStrategy = new TreeNode();
                        nodeStrategy.Text = strategyStocks[index].code;
                        nodeStrategy.Name = HeYueType.StrategyHeYue;
                        nodeStrategy.Tag = TradeType.Strategy;
                        treeNode.Nodes.Add(nodeStrategy);
                    }
                    list.Add(treeNode);
                }

                //挂店行情
                if ((tradeType & TradeType.Maker) == TradeType.Maker)
                {
                    // Maker builds from the same filtered StrategyMarketDataListAll as Strategy,
                    // under root "128". When both flags are set, the same codes appear under both
                    // roots.
                    nodeIndex = 128;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = getTxtByKey("Common_cmbtradeType_" + nodeIndex.ToString(), null);
                    treeNode.Name = nodeIndex.ToString();
                    List<StockInfo> makerStocks = GlobalValues.StrategyMarketDataListAll.Where(x => StockInfoIsLogin(x)).ToList();
                    for (int index = 0; index < makerStocks.Count; index++)
                    {
                        TreeNode nodeMaker = new TreeNode();
                        nodeMaker.Text = makerStocks[index].code;
                        // Maker leaves reuse the StrategyHeYue name, so only the Tag (Maker
                        // against Strategy) tells them apart from strategy leaves.
                        nodeMaker.Name = HeYueType.StrategyHeYue;
                        nodeMaker.Tag = TradeType.Maker;
                        treeNode.Nodes.Add(nodeMaker);
                    }
                    list.Add(treeNode);
                }
                // The roots come back in the order of the sections above, not in the order of the
                // flag values.
                return list;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The caller gets the roots built before
                // the failure and cannot tell that the tree is partial.
                logException(ex);
                return list;
            }
        }
        /// <summary>
        /// Builds the tree for each listed trade type in turn and joins the results in list order.
        /// Duplicate entries, or entries whose flags overlap, yield repeated roots.
        /// </summary>
        public static List<TreeNode> GetTreeNodeList(List<TradeType> tradeTypeList)
        {
            List<TreeNode> list = new List<TreeNode>();
            try
            {
                // Each call builds its own new TreeNode objects, so no node instance is shared
                // between the roots of different elements.
                foreach (var tradeType in tradeTypeList)
                {
                    list.AddRange(GetTreeNodeList(tradeType));
                }
            }
            catch (Exception ex)
            {
                // The inner overload catches its own failures, so this catch mostly sees failures
                // from the list itself. A null tradeTypeList, for example, throws on enumeration
                // and ends here, returning an empty list.
                logException(ex);
            }
            return list;
        }
	}
}
