/*
 * Builds WinForms TreeNode hierarchies for a contract picker from the shared GlobalValues
 * exchange, commodity and contract lists, with one top-level node per enabled market.
 * ReadContractDataToTreeView adds market nodes in a fixed order: HK, US, Korean, Shenzhen-link,
 * A-share, spot gold, external futures, inner futures, then strategy. The order of its flag
 * arguments does not change this. Each market node's Name is its market number as text, and each
 * leaf's Name is a fixed tag such as "StockHKHeYue", so a handler can tell a leaf from an exchange
 * or commodity node by Name alone. GetContractNodeList builds a TradeType mask from the stock
 * trade configuration and the two futures flags, then hands it to GetTreeNodeList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using System.Security.Cryptography;
using WPFFiveTen;
using Microsoft.Win32;
using System.Management;
using System.Net.Sockets;

namespace BaseLib
{
    /// <summary>
    /// 全局方法类
    /// </summary>
    public partial class GlobalFunctions
    {


        /// <summary>
        /// 加载数据到人工单合约选择窗口
        /// </summary>
        /// <param name="isShowFutures"></param>
        /// <param name="isShowStockHK"></param>
        /// <param name="isShowStockCN"></param>
        /// <param name="isShowStockAM"></param>
        /// <param name="isShowFuturesCN"></param>
        public static List<TreeNode> ReadContractDataToTreeView(bool isShowFutures = false, bool isShowStockHK = false, bool isShowStockCN = false, bool isShowStockAM = false, bool isShowFuturesCN = false, bool isShowSpot = false, bool isShowStrategy = false, bool isShowStockKR = false, bool isShowStockSGQ = false)
        {
            // The list is created outside the try so the catch can return the market nodes
            // finished before the exception. An empty result means either no flag was set or the
            // first enabled branch failed.
            List<TreeNode> nodeList = new List<TreeNode>();
            try
            {
                // nType is the market number of the branch being built. It serves both as the
                // suffix of the label key passed to getTxtByKey and as the market node's Name. For
                // example, the HK branch uses 1, which gives key "Common_cmbtradeType_1" and Name
                // "1".
                int nType = 0;

                if (isShowStockHK)
                {
                    nType = 1;

                    TreeNode HKGN = new TreeNode();
                    HKGN.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());//"港股通";
                    HKGN.Name = nType.ToString();
                    // The HK branch has three levels: market node, one node per accepted exchange,
                    // and contract leaves under each exchange.
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode HKJYS = new TreeNode();
                        var jys = GlobalValues.ExchangeStockList[i];
                        // The KRX exclusion keeps the Korean exchange out of the HK branch. It
                        // appears under nType 8 instead.
                        if (isStockHKContract(jys.code) && jys.code != "KRX")
                        {
                            // Exchange nodes show "name[code]" and keep the bare exchange code in
                            // Name. For example, an exchange named "X" with code "Y" is shown as
                            // "X[Y]" with Name "Y".
                            HKJYS.Text = jys.name + "[" + jys.code + "]";
                            HKJYS.Name = jys.code;
                            HKGN.Nodes.Add(HKJYS);
                            // The inner loop does not compare item.FExchangeNo with this
                            // exchange's code. So every contract that passes the HK test is listed
                            // under each HK exchange node, and with two such exchanges each
                            // contract appears twice.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                var item = GlobalValues.ContractListStockHK[j];
                                if (isStockHKContract(item.FExchangeNo) && item.FExchangeNo != "KRX")
                                {
                                    TreeNode LBSJ = new TreeNode();
                                    LBSJ.Text = item.FCommodityNo;
                                    // The leaf's Name is a fixed type tag and its Text is the
                                    // commodity number, so code that handles a selected leaf must
                                    // read Text to get the contract.
                                    LBSJ.Name = "StockHKHeYue";
                                    HKJYS.Nodes.Add(LBSJ);
                                }
                            }
                        }
                    }
                    nodeList.Add(HKGN);
                }

                if (isShowStockAM)
                {
                    nType = 3;

                    TreeNode AMGN = new TreeNode();
                    AMGN.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());// "美股";
                    AMGN.Name = nType.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode LBSJ = new TreeNode();
                        // No exchange node is added here; US contracts sit directly under the
                        // market node.
                        if (isStockAMContract(GlobalValues.ExchangeStockList[i].code))
                        {
                            // The full US commodity list is scanned once for each exchange that
                            // passes isStockAMContract, and its matches are added to AMGN itself.
                            // With two such exchanges, each US contract is added twice.
                            for (int j = 0; j < GlobalValues.CommondityListStockAM.Count; j++)
                            {
                                var item = GlobalValues.CommondityListStockAM[j];
                                if (isStockAMContract(item.FExchangeNo))
                                {
                                    LBSJ = new TreeNode();
                                    LBSJ.Text = item.FCommodityNo;
                                    LBSJ.Name = "StockAMHeYue";
                                    AMGN.Nodes.Add(LBSJ);
                                }
                            }
                        }
                    }
                    // A market node is added even when it has no children, so an enabled market
                    // with no loaded data still shows an empty branch.
                    nodeList.Add(AMGN);
                }

                if (isShowStockKR)
                {
                    nType = 8;

                    TreeNode KRGN = new TreeNode();
                    KRGN.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());//"KRX";
                    KRGN.Name = nType.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode KRJYS = new TreeNode();
                        var jys = GlobalValues.ExchangeStockList[i];
                        // Only exchanges accepted by isStockKRXContract get a node here. This is
                        // the counterpart of the KRX exclusion in the HK branch.
                        if (isStockKRXContract(jys.code))
                        {
                            KRJYS.Text = jys.name + "[" + jys.code + "]";
                            KRJYS.Name = jys.code;
                            KRGN.Nodes.Add(KRJYS);
                            // Korean contracts also come from ContractListStockHK, filtered by
                            // isStockKRXContract.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                var item = GlobalValues.ContractListStockHK[j];
                                if (isStockKRXContract(item.FExchangeNo))
                                {
                                    TreeNode LBSJ = new TreeNode();
                                    LBSJ.Text = item.FCommodityNo;
                                    LBSJ.Name = "StockKRXHeYue";
                                    KRJYS.Nodes.Add(LBSJ);
                                }
                            }
                        }
                    }
                    nodeList.Add(KRGN);
                }
                // The Shenzhen-link branch (nType 17) exists only in this method, not in
                // ReadDataToTree. It sits between the Korean and A-share branches.
                if (isShowStockSGQ)
                {
                    nType = 17;

                    TreeNode SGQGN = new TreeNode();
                    // The label key for this branch is "Common_cmbtradeType_17".
                    SGQGN.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());//"深港股通"
                    SGQGN.Name = nType.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode SGQJYS = new TreeNode();
                        var jys = GlobalValues.ExchangeStockList[i];
                        // Exchange and contract selection both use isStockSGQContract, and the
                        // contracts are read from ContractListStockHK, the same list the HK and
                        // Korean branches use.
                        if (isStockSGQContract(jys.code))
                        {
                            SGQJYS.Text = jys.name + "[" + jys.code + "]";
                            SGQJYS.Name = jys.code;
                            SGQGN.Nodes.Add(SGQJYS);
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                var item = GlobalValues.ContractListStockHK[j];
                                if (isStockSGQContract(item.FExchangeNo))
                                {
                                    TreeNode LBSJ = new TreeNode();
                                    LBSJ.Text = item.FCommodityNo;
                                    LBSJ.Name = "StockSGQHeYue";
                                    SGQJYS.Nodes.Add(LBSJ);
                                }
                            }
                        }
                    }
                    nodeList.Add(SGQGN);
                }

                if (isShowStockCN)
                {
                    nType = 2;

                    TreeNode AGGP = new TreeNode();
                    AGGP.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());//"A股";
                    AGGP.Name = nType.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode LBSJ = new TreeNode();
                        var jys = GlobalValues.ExchangeStockList[i];
                        // isInnerStockContract selects the A-share exchanges. Unlike the HK,
                        // Korean and Shenzhen-link branches, contracts are also matched to the
                        // exchange node's Name.
                        if (isInnerStockContract(jys.code))
                        {
                            LBSJ.Text = jys.name + "[" + jys.code + "]";
                            LBSJ.Name = jys.code;
                            AGGP.Nodes.Add(LBSJ);
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                var item = GlobalValues.ContractListStockHK[j];
                                // The exchange-name match keeps each A-share contract under its
                                // own exchange.
                                if (isInnerStockContract(item.FExchangeNo) && LBSJ.Name == item.FExchangeNo)
                                {
                                    TreeNode node1 = new TreeNode();
                                    node1.Text = item.FCommodityNo;
                                    node1.Name = "StockCNHeYue";
                                    LBSJ.Nodes.Add(node1);
                                }
                            }
                        }
                    }
                    nodeList.Add(AGGP);
                }

                if (isShowSpot)
                {
                    nType = 5;

                    TreeNode XHJ = new TreeNode();
                    XHJ.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());//现货金;
                    XHJ.Name = nType.ToString();
                    // Spot gold has its own lists: exchanges from ExchangeSpotList and contracts
                    // from ContractListSpotGold.
                    for (int i = 0; i < GlobalValues.ExchangeSpotList.Count; i++)
                    {
                        TreeNode LBSJ = new TreeNode();
                        var jys = GlobalValues.ExchangeSpotList[i];
                        if (isSpotGoldContract(jys.code))
                        {
                            LBSJ.Text = jys.name + "[" + jys.code + "]";
                            LBSJ.Name = jys.code;
                            XHJ.Nodes.Add(LBSJ);
                            // All spot gold contracts are added under the matching exchange with
                            // no per-contract filter.
                            for (int j = 0; j < GlobalValues.ContractListSpotGold.Count; j++)
                            {
                                var item = GlobalValues.ContractListSpotGold[j];
                                TreeNode node1 = new TreeNode();
                                node1.Text = item.FCommodityNo;
                                node1.Name = "SpotHeYue";
                                LBSJ.Nodes.Add(node1);
                            }
                        }
                    }
                    nodeList.Add(XHJ);
                }

                if (isShowFutures)
                {
                    nType = 0;

                    TreeNode GLQH = new TreeNode();
                    GLQH.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString()); //"国内期货";
                    GLQH.Name = nType.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                    {
                        TreeNode QHJYS = new TreeNode();
                        var jys = GlobalValues.ExchangeList[i];
                        // External futures skip every exchange that isInnerFuturesContract
                        // accepts. The nType 10 branch applies the opposite test, so each exchange
                        // in ExchangeList goes into exactly one of the two futures branches.
                        if (isInnerFuturesContract(jys.code)) continue;
                        QHJYS.Text = jys.name + "[" + jys.code + "]";
                        QHJYS.Name = jys.code;
                        GLQH.Nodes.Add(QHJYS);

                        // The exchange whose name equals GlobalConstants.KUAQI_NAME is filled with
                        // every commodity whose FCommodityType is "S". The else branch drops "S"
                        // commodities, so each one appears only under this exchange node.
                        if (jys.name == GlobalConstants.KUAQI_NAME)
                        {

                            List<UseContract> comList = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");

                            for (int j = 0; j < comList.Count; j++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                // Commodity nodes show the full commodity name and keep
                                // FCommodityNo in Name. The contract lookup below reads that Name
                                // back.
                                nodeCommondity.Text = comList[j].CommodityFName;
                                nodeCommondity.Name = comList[j].FCommodityNo;
                                QHJYS.Nodes.Add(nodeCommondity);
                                // Contracts are matched on the commodity's own FExchangeNo, not on
                                // this node's exchange code, because the "S" commodities can
                                // belong to other exchanges. FindAll runs at once, so the lambda
                                // sees the current j and nodeCommondity.
                                List<UseContract> contractList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == comList[j].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                                for (int jj = 0; jj < contractList.Count; jj++)
                                {
                                    TreeNode item = new TreeNode();
                                    // Futures leaves show the contract code from UseContract.code
                                    // rather than the commodity number, unlike the stock leaves.
                                    item.Text = contractList[jj].code;
                                    item.Name = "FuturesHeYue";
                                    nodeCommondity.Nodes.Add(item);
                                }
                            }
                        }
                        else
                        {

                            // An ordinary exchange lists only commodities whose FExchangeNo equals
                            // its own code, so a commodity with an unknown exchange code is never
                            // shown.
                            List<UseContract> comList = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == jys.code && p.FCommodityType != "S");
                            for (int j = 0; j < comList.Count; j++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = comList[j].CommodityFName;
                                nodeCommondity.Name = comList[j].FCommodityNo;
                                QHJYS.Nodes.Add(nodeCommondity);

                                // Contracts are matched on both exchange code and commodity
                                // number, so two exchanges that share a commodity number keep
                                // their contracts apart.
                                List<UseContract> contractList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == jys.code && p.FCommodityNo == nodeCommondity.Name);
                                for (int jj = 0; jj < contractList.Count; jj++)
                                {
                                    TreeNode item = new TreeNode();
                                    item.Text = contractList[jj].code;
                                    item.Name = "FuturesHeYue";
                                    nodeCommondity.Nodes.Add(item);
                                }
                            }
                        }
                    }
                    nodeList.Add(GLQH);


                }
                if (isShowFuturesCN)
                {
                    nType = 10;
                    TreeNode GLQH2 = new TreeNode();
                    GLQH2.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());//"国内期货";
                    GLQH2.Name = nType.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                    {
                        TreeNode QHJYS = new TreeNode();
                        var jys = GlobalValues.ExchangeList[i];
                        if (!isInnerFuturesContract(jys.code)) continue;
                        QHJYS.Text = jys.name + "[" + jys.code + "]";
                        QHJYS.Name = jys.code;
                        GLQH2.Nodes.Add(QHJYS);

                        // Inner futures read the separate CommondityListFuturesInner and
                        // ContractListFuturesInner lists and have no "S" special case.
                        List<UseContract> comList = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == jys.code);
                        for (int j = 0; j < comList.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = comList[j].CommodityFName;
                            nodeCommondity.Name = comList[j].FCommodityNo;
                            QHJYS.Nodes.Add(nodeCommondity);

                            List<UseContract> contractList = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == jys.code && p.FCommodityNo == nodeCommondity.Name);
                            for (int jj = 0; jj < contractList.Count; jj++)
                            {
                                TreeNode item = new TreeNode();
                                item.Text = contractList[jj].code;
                                // The tag "FuturesCNHeYue" tells an inner-futures leaf apart from
                                // the "FuturesHeYue" leaves of the external branch.
                                item.Name = "FuturesCNHeYue";
                                nodeCommondity.Nodes.Add(item);
                            }
                        }
                    }
                    nodeList.Add(GLQH2);
                }

                if (isShowStrategy)
                {
                    nType = 9;
                    TreeNode ZLGLQH = new TreeNode();
                    ZLGLQH.Text = getTxtByKey("Common_cmbtradeType_" + nType.ToString());//策略管理期货;
                    ZLGLQH.Name = nType.ToString();
                    // Strategy codes are listed only for entries that pass StockInfoIsLogin, with
                    // no exchange level.
                    List<StockInfo> tempList = GlobalValues.StrategyMarketDataListAll.Where(x => StockInfoIsLogin(x)).ToList();
                    // Strategy leaves hang directly under the market node, one per logged-in
                    // entry, and show the StockInfo code.
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        TreeNode item = new TreeNode();
                        item.Text = tempList[i].code;
                        item.Name = "StrategyHeYue";
                        ZLGLQH.Nodes.Add(item);
                    }
                    nodeList.Add(ZLGLQH);


                }
                // The list order is the order of the if blocks above, so callers that index into
                // it must match that order to the flags they passed.
                return nodeList;
            }
            catch (System.Exception ex)
            {
                logException(ex);
                return nodeList;
            }

        }

        /// <summary>
        /// Builds the market mask from the stock trade configuration and the two futures flags,
        /// then passes it to GetTreeNodeList.
        /// </summary>
        public static List<TreeNode> GetContractNodeList()
        {
            // The mask starts empty. If no market is open and neither futures flag is set,
            // GetTreeNodeList receives TradeType.None.
            TradeType type = TradeType.None;  
            try
            {

                // A stock market joins the mask only when its config entry is open. TradeType
                // values are combined as bit flags with |=, so several markets can be requested at
                // once.
                foreach (var _type in TradeDataManager.StockTradeTypeList)
                {
                    // Only markets listed in TradeDataManager.StockTradeTypeList are checked, and
                    // each is looked up by its TradeType in TradeConfigDataManager.StockInstance.
                    if (TradeConfigDataManager.StockInstance[_type].IsOpen) {
                        type |= _type;
                    }
                }
                // The futures markets are taken from GlobalValues flags, not from the trade
                // configuration used for stocks.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    type |= TradeType.FuturesOut;
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    type |= TradeType.FuturesInner;
                }

            }
            catch (System.Exception ex)
            {
                logException(ex);
            }
            // Only the flag gathering is inside the try, so an exception from GetTreeNodeList
            // reaches the caller. If the loop throws part way, the flags already set are kept. If
            // no flag was set, type stays TradeType.None.
            return GetTreeNodeList(type);
        }


    }
}
