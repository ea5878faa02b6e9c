/*
 * Builds WinForms tree nodes listing quotable instruments by market category, from the static
 * exchange, commodity and contract lists in GlobalValues. ReadContractDataToTreeView adds one root
 * for each category whose flag is true. The roots come in a fixed order: Hong Kong, US, Korea,
 * Singapore, A-share, spot, foreign futures, domestic futures, strategy. Below each root come
 * exchange nodes named by exchange code, then commodity nodes for futures, then leaf contract
 * nodes. A leaf's Text holds the contract code and its Name holds a fixed marker such as
 * "FuturesHeYue". GetContractNodeList builds a TradeType flag set from permission state and passes
 * it to GetTreeNodeList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Pack.ReturnPack;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 行情编号树

        /// <summary>
        /// 读取合约树节点
        /// </summary>
        /// <param name="isShowFutures">是否显示国外期货</param>
        /// <param name="isShowStockHK">是否显示港股</param>
        /// <param name="isShowStockCN">是否显示A股</param>
        /// <param name="isShowStockAM">是否显示美股</param>
        /// <param name="isShowFuturesCN">是否显示国内期货</param>
        /// <param name="isShowSpot">是否显示现货</param>
        /// <param name="isShowStrategy">是否显示策略</param>
        /// <param name="isShowStockKR">是否显示韩股</param>
        /// <param name="isShowStockSGQ">是否显示新加坡</param>
        /// <returns></returns>
        public static List<TreeNode> ReadContractDataToTreeView(
            bool isShowFutures = false, bool isShowStockHK = false, bool isShowStockCN = false,
            bool isShowStockAM = false, bool isShowFuturesCN = false, bool isShowSpot = false,
            bool isShowStrategy = false, bool isShowStockKR = false, bool isShowStockSGQ = false)
        {
            // Created before the try so the catch can return whatever roots were finished before
            // an exception.
            List<TreeNode> nodeList = new List<TreeNode>();
            try
            {
                // The index serves twice: as the suffix of the localization key and as the root's
                // Name. For Hong Kong, index 1 gives key "Common_cmbtradeType_1" and Name "1".
                int index = 0;
                //1.港股
                if (isShowStockHK)
                {
                    index = 1;
                    TreeNode nodeHK = new TreeNode();
                    nodeHK.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeHK.Name = index.ToString();
                    // Scans every stock exchange, and each one that passes the Hong Kong test
                    // becomes a child of the root.
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        // Created for every exchange but attached only when the test below passes;
                        // otherwise it is dropped.
                        TreeNode curExchangeHK = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeStockList[i];
                        //判断是否为港股交易所
                        if (GlobalFunctions.isStockHKContract(info.code) && info.code != StockMarkets.KRX.ToString())
                        {
                            // The condition above leaves out the exchange whose code equals the
                            // KRX enum name even if isStockHKContract accepts it, so it shows only
                            // under the Korean root. The label reads like "name[code]".
                            curExchangeHK.Text = info.name + "[" + info.code + "]";
                            curExchangeHK.Name = info.code;
                            nodeHK.Nodes.Add(curExchangeHK);
                            // Rescans the whole Hong Kong contract list for each exchange. A
                            // contract is attached only when its FExchangeNo equals this
                            // exchange's code, so it lands under the node of its own exchange.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                ContractStockHK contract = GlobalValues.ContractListStockHK[j];
                                if (contract.FExchangeNo == info.code && GlobalFunctions.isStockHKContract(contract.FExchangeNo) && contract.FExchangeNo != StockMarkets.KRX.ToString())
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contract.FCommodityNo;
                                    // The Name is a kind marker, not the contract code, which sits
                                    // in Text. Callers can tell leaf kinds apart by Name.
                                    nodeContract.Name = "StockHKHeYue";
                                    curExchangeHK.Nodes.Add(nodeContract);
                                }
                            }
                        }
                    }
                    // Added even when no exchange matched, so an enabled category always yields a
                    // root, possibly with no children.
                    nodeList.Add(nodeHK);
                }

                //3.美股
                if (isShowStockAM)
                {
                    index = 3;
                    TreeNode nodeAM = new TreeNode();
                    nodeAM.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeAM.Name = index.ToString();
                    // The US tree has no exchange level. The loop only checks whether any US
                    // exchange exists in the stock list. If one does, every US contract goes
                    // straight under the root.
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode curExchangeAM = new TreeNode();
                        //判断是否为美股交易所
                        if (GlobalFunctions.isStockAMContract(GlobalValues.ExchangeStockList[i].code))
                        {
                            for (int j = 0; j < GlobalValues.CommondityListStockAM.Count; j++)
                            {
                                // US entries come from CommondityListStockAM, though typed as
                                // ContractStockHK. Only their FExchangeNo is tested, not a match
                                // with a particular exchange.
                                ContractStockHK contract = GlobalValues.CommondityListStockAM[j];
                                if (GlobalFunctions.isStockAMContract(contract.FExchangeNo))
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contract.FCommodityNo;
                                    nodeContract.Name = "StockAMHeYue";
                                    nodeAM.Nodes.Add(nodeContract);
                                }
                            }
                            // Stops after the first US exchange, so the contracts are added once
                            // even when the list holds several US exchanges. If there is none, the
                            // root stays empty.
                            break;
                        }
                    }
                    nodeList.Add(nodeAM);
                }

                //8.韩股
                if (isShowStockKR)
                {
                    index = 8;
                    TreeNode nodeHan = new TreeNode();
                    nodeHan.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeHan.Name = index.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode curExchangeHan = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeStockList[i];
                        //判断是否为韩股交易所
                        if (GlobalFunctions.isStockKRXContract(info.code))
                        {
                            curExchangeHan.Text = info.name + "[" + info.code + "]";
                            curExchangeHan.Name = info.code;
                            nodeHan.Nodes.Add(curExchangeHan);
                            // The contract filter below does not compare FExchangeNo with this
                            // exchange's code. With two exchanges that pass isStockKRXContract,
                            // each would list every Korean contract.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                ContractStockHK contract = GlobalValues.ContractListStockHK[j];
                                if (GlobalFunctions.isStockKRXContract(contract.FExchangeNo))
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contract.FCommodityNo;
                                    // Marker for Korean leaves; contracts are still read from
                                    // ContractListStockHK.
                                    nodeContract.Name = "StockKRXHeYue";
                                    curExchangeHan.Nodes.Add(nodeContract);
                                }
                            }
                        }
                    }
                    nodeList.Add(nodeHan);
                }

                //17.新加坡
                if (isShowStockSGQ)
                {
                    index = 17;
                    TreeNode nodeSGQ = new TreeNode();
                    nodeSGQ.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeSGQ.Name = index.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode curExchangeSGQ = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeStockList[i];
                        //判断是否为新加坡交易所
                        if (GlobalFunctions.isStockSGQContract(info.code))
                        {
                            curExchangeSGQ.Text = info.name + "[" + info.code + "]";
                            curExchangeSGQ.Name = info.code;
                            nodeSGQ.Nodes.Add(curExchangeSGQ);
                            // As with Korea, contracts are matched only by isStockSGQContract on
                            // their FExchangeNo, not by equality with this exchange's code.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                ContractStockHK contract = GlobalValues.ContractListStockHK[j];
                                if (GlobalFunctions.isStockSGQContract(contract.FExchangeNo))
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contract.FCommodityNo;
                                    // Marker for Singapore leaves; the source list is again
                                    // ContractListStockHK.
                                    nodeContract.Name = "StockSGQHeYue";
                                    curExchangeSGQ.Nodes.Add(nodeContract);
                                }
                            }
                        }
                    }
                    nodeList.Add(nodeSGQ);
                }

                //2.A股
                if (isShowStockCN)
                {
                    index = 2;
                    TreeNode nodeCN = new TreeNode();
                    nodeCN.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeCN.Name = index.ToString();
                    for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++)
                    {
                        TreeNode curExchangeCN = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeStockList[i];
                        //判断是否为A股交易所
                        if (GlobalFunctions.isInnerStockContract(info.code))
                        {
                            curExchangeCN.Text = info.name + "[" + info.code + "]";
                            curExchangeCN.Name = info.code;
                            nodeCN.Nodes.Add(curExchangeCN);
                            // The A-share contracts share ContractListStockHK with the other stock
                            // markets.
                            for (int j = 0; j < GlobalValues.ContractListStockHK.Count; j++)
                            {
                                ContractStockHK contract = GlobalValues.ContractListStockHK[j];
                                // Both tests are needed: the first limits matches to A-share
                                // contracts, and the name comparison places each under its own
                                // exchange. For exchange X, only contracts with FExchangeNo == "X"
                                // are added.
                                if (GlobalFunctions.isInnerStockContract(contract.FExchangeNo) && curExchangeCN.Name == contract.FExchangeNo)
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contract.FCommodityNo;
                                    nodeContract.Name = "StockCNHeYue";
                                    curExchangeCN.Nodes.Add(nodeContract);
                                }
                            }
                        }
                    }
                    nodeList.Add(nodeCN);
                }

                //5.现货
                if (isShowSpot)
                {
                    index = 5;
                    TreeNode nodeSpot = new TreeNode();
                    nodeSpot.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeSpot.Name = index.ToString();
                    // Spot exchanges come from the separate ExchangeSpotList, filtered by
                    // isSpotGoldContract.
                    for (int i = 0; i < GlobalValues.ExchangeSpotList.Count; i++)
                    {
                        TreeNode curExchangeSpot = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeSpotList[i];
                        if (GlobalFunctions.isSpotGoldContract(info.code))
                        {
                            curExchangeSpot.Text = info.name + "[" + info.code + "]";
                            curExchangeSpot.Name = info.code;
                            nodeSpot.Nodes.Add(curExchangeSpot);
                        
                            // The contracts are not filtered by exchange. Every spot gold contract
                            // is listed under each spot exchange that passed the test above.
                            for (int j = 0; j < GlobalValues.ContractListSpotGold.Count; j++)
                            {
                                TreeNode nodeContract = new TreeNode();
                                nodeContract.Text = GlobalValues.ContractListSpotGold[j].FCommodityNo;
                                nodeContract.Name = "SpotHeYue";
                                curExchangeSpot.Nodes.Add(nodeContract);
                            }
                        }
                
                    }
                    nodeList.Add(nodeSpot);
                }

                //0.期货
                if (isShowFutures)
                {
                    index = 0;
                    TreeNode nodeFutures = new TreeNode();
                    nodeFutures.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeFutures.Name = index.ToString();
                    // Foreign and domestic futures both read ExchangeList. Each exchange is split
                    // by isInnerFuturesContract, so with both flags on, each exchange lands under
                    // exactly one of the two roots.
                    for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                    {
                        TreeNode curExchangeFutures = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeList[i];
                        if (!GlobalFunctions.isInnerFuturesContract(info.code))
                        {
                            // Foreign futures add a commodity level between exchange and contract,
                            // unlike the stock trees.
                            curExchangeFutures.Text = info.name + "[" + info.code + "]";
                            curExchangeFutures.Name = info.code;
                            nodeFutures.Nodes.Add(curExchangeFutures);
                            //快期
                            if (info.name == GlobalConstants.KUAQI_NAME)
                            {
                                // The KUAQI exchange is found by display name, not by code. It
                                // gathers every commodity with FCommodityType "S", whatever
                                // exchange that commodity belongs to.
                                List<UseContract> kqcommondity = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                                foreach (UseContract one1 in kqcommondity)
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = one1.CommodityFName;
                                    // The commodity number becomes the node Name, and the contract
                                    // lookup below uses it as its key.
                                    nodeCommondity.Name = one1.FCommodityNo;
                                    curExchangeFutures.Nodes.Add(nodeCommondity);
                                    // Contracts are matched on the commodity's own FExchangeNo,
                                    // not on the KUAQI node's code, because these commodities may
                                    // come from other exchanges. FindAll runs at once, so the
                                    // lambda reads nodeCommondity.Name as just set.
                                    List<UseContract> kqContractInfoList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == one1.FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                                    for (int j = 0; j < kqContractInfoList.Count; j++)
                                    {
                                        TreeNode nodeContract = new TreeNode();
                                        // The contract's code field is the leaf text; the Name
                                        // marker is the same as for other foreign futures.
                                        nodeContract.Text = kqContractInfoList[j].code;
                                        nodeContract.Name = "FuturesHeYue";
                                        nodeCommondity.Nodes.Add(nodeContract);
                                    }
                                }
                            }
                            else
                            {
                                // Ordinary exchanges take their own commodities but leave out type
                                // "S". Those commodities appear only under the KUAQI node, if such
                                // an exchange is present.
                                List<UseContract> commondityList = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == info.code && p.FCommodityType != "S");
                                for (int j = 0; j < commondityList.Count; j++)
                                {
                                    TreeNode nodeCommondity = new TreeNode();
                                    nodeCommondity.Text = commondityList[j].CommodityFName;
                                    nodeCommondity.Name = commondityList[j].FCommodityNo;
                                    curExchangeFutures.Nodes.Add(nodeCommondity);
                                    // Looks up contracts by this exchange's code plus the
                                    // commodity number held in the commodity node's Name. A
                                    // commodity with no contracts still shows as an empty node.
                                    List<UseContract> contractInfoList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.code && p.FCommodityNo == nodeCommondity.Name);
                                    for (int k = 0; k < contractInfoList.Count; k++)
                                    {
                                        TreeNode nodeContract = new TreeNode();
                                        nodeContract.Text = contractInfoList[k].code;
                                        nodeContract.Name = "FuturesHeYue";
                                        nodeCommondity.Nodes.Add(nodeContract);
                                    }
                                }
                            }
                        }
                    }
                    // The foreign futures root uses index 0, so its Name is "0".
                    nodeList.Add(nodeFutures);
                }

                //10.国内期货 增加树
                if (isShowFuturesCN)
                {
                    index = 10;
                    TreeNode nodeFutures = new TreeNode();
                    nodeFutures.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeFutures.Name = index.ToString();
                    // Domestic futures take the exchanges that isInnerFuturesContract accepts, the
                    // complement of the foreign section above.
                    for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                    {
                        TreeNode curExchangeFutures = new TreeNode();
                        JiaoYiSuoInfo info = GlobalValues.ExchangeList[i];
                        if (GlobalFunctions.isInnerFuturesContract(info.code))
                        {
                            curExchangeFutures.Text = info.name + "[" + info.code + "]";
                            curExchangeFutures.Name = info.code;
                            nodeFutures.Nodes.Add(curExchangeFutures);
                            // Commodities come from the separate inner lists, with no special
                            // handling of type "S" here.
                            List<UseContract> commondityList = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == info.code);
                            for (int j = 0; j < commondityList.Count; j++)
                            {
                                TreeNode nodeCommondity = new TreeNode();
                                nodeCommondity.Text = commondityList[j].CommodityFName;
                                nodeCommondity.Name = commondityList[j].FCommodityNo;
                                curExchangeFutures.Nodes.Add(nodeCommondity);
                                // Contracts are matched by exchange code and commodity number, the
                                // same key the foreign branch uses.
                                List<UseContract> contractInfoList = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == info.code && p.FCommodityNo == nodeCommondity.Name);
                                for (int k = 0; k < contractInfoList.Count; k++)
                                {
                                    TreeNode nodeContract = new TreeNode();
                                    nodeContract.Text = contractInfoList[k].code;
                                    // A different marker from foreign futures, so callers can tell
                                    // domestic leaves apart by Name alone.
                                    nodeContract.Name = "FuturesCNHeYue";
                                    nodeCommondity.Nodes.Add(nodeContract);
                                }
                            }
                        }
                    }
                    nodeList.Add(nodeFutures);
                }
                //9.策略
                if (isShowStrategy)
                {
                    //策略行情数据
                    index = 9;
                    // Strategy data has no exchange or commodity level; the codes sit directly
                    // under the root.
                    List<StockInfo> list;
                    TreeNode nodeStrategy = new TreeNode();
                    nodeStrategy.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index);
                    nodeStrategy.Name = index.ToString();

                    // Keeps only the entries for which StockInfoIsLogin returns true. An empty
                    // result still gives an empty strategy root.
                    list = GlobalValues.StrategyMarketDataListAll.Where(x => GlobalFunctions.StockInfoIsLogin(x)).ToList();
                    for (int i = 0; i < list.Count; i++)
                    {
                        TreeNode node = new TreeNode();
                        // The leaf text is the strategy's code, and each one carries the
                        // "StrategyHeYue" marker.
                        node.Text = list[i].code;
                        node.Name = "StrategyHeYue";
                        nodeStrategy.Nodes.Add(node);
                    }
                    nodeList.Add(nodeStrategy);
                }
                // The roots come back in the order their blocks run, not ordered by index; for
                // example, Korea (8) comes before A-share (2).
                return nodeList;
            }
            catch (Exception e)
            {
                // Each root is added only at the end of its own block. A category cut off by an
                // exception is left out, while earlier finished categories are returned.
                GlobalFunctions.logException(e);
                return nodeList;
            }
        }
     
      

        /// <summary>
        /// 获取目前已有权限的合约
        /// </summary>
        /// <returns></returns>
        public static List<TreeNode> GetContractNodeList()
        {
            // Starts empty and ORs in one flag for each permitted market. With no permissions it
            // stays None.
            TradeType expression = TradeType.None;
            try
            {
                // Each stock trade type contributes its flag only if its entry in the stock trade
                // config reports IsOpen.
                foreach (TradeType flag in TradeDataManager.StockTradeTypeList)
                {
                    if (TradeConfigDataManager.StockInstance[flag].IsOpen)
                    {
                        expression |= flag;
                    }
                }

                // The foreign and domestic futures flags come from global permission flags, not
                // from the per-type stock config.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    expression |= TradeType.FuturesOut;
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    expression |= TradeType.FuturesInner;
                }
            }
            catch (Exception e)
            {
                // The failure is logged and the build goes on with whichever flags were set before
                // the exception, so the caller still gets a tree rather than an error.
                GlobalFunctions.logException(e);
            }
            // The node list depends only on the combined flag value built above.
            return GlobalFunctions.GetTreeNodeList(expression);
        }

        #endregion

  
        
    }
}
