/*
 * Shows a one-column DevExpress tree of tradable contracts, grouped by market type, exchange and,
 * for futures, commodity, and reports which contract is focused or double-clicked. Setting
 * TradeType and then calling ResetTreeList builds only the root and exchange levels. Expandable
 * nodes carry a NodeInfo tag and a blank placeholder child, and treeList_BeforeExpand swaps that
 * placeholder for real children the first time the node opens. Contract leaves have no tag; when
 * one gains focus, GetStockInfo resolves it from its code and its parent's NodeInfo into
 * StockInfo, which a left double-click passes to ContractNodeDoubleClick. SearchNode walks the
 * same levels, expanding them to force loading, to find and focus a given contract.
 */
using BaseLib.Bean;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// DefaultEvent makes the designer treat ContractNodeDoubleClick as the event to wire when the
    /// control is double-clicked.
    /// </summary>
    [DefaultEvent("ContractNodeDoubleClick")]
    public class ZDContractTreeList : ZDBaseUserControl
    {
        #region Field

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private ZDTreeList treeList;
        /// <summary>
        /// The tree's only column; its display text holds exchange, commodity or contract names,
        /// and leaf codes are read back from it by SearchNode and GetStockInfo.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;

        #endregion

        #region Constructor

        /// <summary>
        /// Contract TreeList
        /// </summary>
        public ZDContractTreeList()
        {
            // Builds and wires the tree but adds no nodes; nothing appears until ResetTreeList is
            // called.
            InitializeComponent();
        }

        #endregion

        #region Event

        /// <summary>
        /// TreeList Node DoubleClick event
        /// </summary>
        public event Action<object, StockInfo> ContractNodeDoubleClick;

        #endregion

        #region Property

        /// <summary>
        /// Trade Type
        /// </summary>
        public TradeType TradeType { get; set; }

        /// <summary>
        /// Current Contract
        /// </summary>
        public StockInfo StockInfo { get; private set; }

        #endregion

        #region Public Method

        /// <summary>
        /// Initial TreeList
        /// </summary>
        public void ResetTreeList()
        {
            // Rebuilds from scratch from the current TradeType, so it must run after TradeType is
            // set and again whenever it changes; old nodes and their load flags are discarded.
            try
            {
                treeList.ClearNodes();
                GetTreeNodeList(TradeType);
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so a failure can leave a partly built or
                // empty tree.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Init TreeList Data
        /// </summary>
        /// <param name="tradeType"></param>
        private void GetTreeNodeList(TradeType tradeType)
        {
            // Roots are appended in a fixed order: stock types, outer futures, inner futures,
            // strategy, maker, each only when tradeType requests it.
            try
            {
                //Stock list by trade type
                #region
                foreach (var item in TradeDataManager.StockTradeTypeList)
                {
                    // One root per requested stock type, in StockTradeTypeList order.
                    if (tradeType.Contains(item))
                    {
                        var itemNode = treeList.AppendNode(new object[] { item.GetTradeTypeConfig().Text }, -1);
                        // The root tag is the bare TradeType rather than a NodeInfo, so
                        // BeforeExpand ignores these roots and SearchNode matches them by the
                        // enum.
                        itemNode.Tag = item;

                        // Only the first exchange whose code equals the type's configured exchange
                        // code is used; with no match the root gets no children.
                        var jiaoyiSuo = GlobalValues.ExchangeStockList.FirstOrDefault(x =>
                                                x.code == item.GetTradeTypeConfig().ExchangeCode);
                        if (jiaoyiSuo != null)
                        {
                            var exNode = itemNode.Nodes.Add(new object[] { jiaoyiSuo.name + " [" + jiaoyiSuo.code + "]" });
                            exNode.Tag = new NodeInfo
                            {
                                TradeType = item,
                                ExchangeCode = jiaoyiSuo.code
                            };
                            // Blank placeholder so the node shows an expand button; BeforeExpand
                            // clears it before loading contracts.
                            exNode.Nodes.Add(new object[] { "" });
                        }
                    }
                }
                #endregion

                //Out futures list 外盘期货
                #region
                if (tradeType.Contains(TradeType.Futures) || tradeType.Contains(TradeType.FuturesCNOut))
                {
                    // One root serves both Futures and FuturesCNOut: it is labelled with the
                    // Futures text but tagged FuturesOut, the type the loader and SearchNode test.
                    var fNode = treeList.AppendNode(new object[] { TradeType.Futures.GetTradeTypeConfig().Text }, -1);
                    fNode.Tag = TradeType.FuturesOut;
                    // Inner futures exchanges are excluded; the rest are kept when Futures is
                    // requested and the exchange is not CN-out, or FuturesCNOut is requested and
                    // it is. Example: with only FuturesCNOut set, only exchanges for which
                    // IsFuturesCNOut is true appear.
                    foreach (var jiaoyiSuo in GlobalValues.ExchangeList.Where(x => !GlobalFunctions.isInnerFuturesContract(x.code)
                        && ((tradeType.Contains(TradeType.Futures) && !ExchangeCode.IsFuturesCNOut(x.code)) || (tradeType.Contains(TradeType.FuturesCNOut) && ExchangeCode.IsFuturesCNOut(x.code)))).ToList())
                    {
                        var exNode = fNode.Nodes.Add(new object[] { jiaoyiSuo.name + " [" + jiaoyiSuo.code + "]" });
                        // Exchange-level NodeInfo has no CommodityNo, which tells BeforeExpand to
                        // load commodities here rather than contracts.
                        exNode.Tag = new NodeInfo { TradeType = TradeType.FuturesOut, ExchangeCode = jiaoyiSuo.code };
                        exNode.Nodes.Add(new object[] { "", TradeType.None });
                    }
                }
                #endregion

                //Inner futures list 国内期货
                #region
                if ((tradeType & TradeType.FuturesInner) == TradeType.FuturesInner)
                {
                    var fNode = treeList.AppendNode(new object[] { TradeType.FuturesInner.GetTradeTypeConfig().Text, TradeType.FuturesInner }, -1);
                    fNode.Tag = TradeType.FuturesInner;
                    // Lists every exchange that isInnerFuturesContract accepts.
                    foreach (var jiaoyiSuo in GlobalValues.ExchangeList.Where(x => GlobalFunctions.isInnerFuturesContract(x.code)).ToList())
                    {
                        var exNode = fNode.Nodes.Add(new object[] { jiaoyiSuo.name + " [" + jiaoyiSuo.code + "]" });
                        exNode.Tag = new NodeInfo { TradeType = TradeType.FuturesInner, ExchangeCode = jiaoyiSuo.code };
                        exNode.Nodes.Add(new object[] { "", TradeType.None });
                    }
                }
                #endregion

                //Strategy message list 策略行情
                #region
                if ((tradeType & TradeType.Strategy) == TradeType.Strategy)
                {
                    var fNode = treeList.AppendNode(new object[] { "Common_MarketType_Strategy".ResourceValue() }, -1);
                    // Unlike the other roots, strategy and maker roots are NodeInfo-tagged with a
                    // placeholder, so BeforeExpand loads contract codes directly under the root
                    // with no exchange level.
                    fNode.Tag = new NodeInfo { TradeType = TradeType.Strategy };
                    fNode.Nodes.Add(new object[] { "", TradeType.None });
                }
                #endregion

                //Make market list 做市行情
                #region
                if ((tradeType & TradeType.Maker) == TradeType.Maker)
                {
                    var fNode = treeList.AppendNode(new object[] { "Common_MarketType_Maker".ResourceValue() }, -1);
                    fNode.Tag = new NodeInfo { TradeType = TradeType.Maker };
                    fNode.Nodes.Add(new object[] { "", TradeType.None });
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Search Contract And Selected
        /// </summary>
        /// <param name="stockInfo"></param>
        public void SearchNode(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                    return;

                // Takes the first root whose tag, bare TradeType or NodeInfo, contains the
                // contract's type; the NodeInfo case matches the strategy and maker roots.
                var trunk = treeList.Nodes.FirstOrDefault(x => (x.Tag is TradeType && ((TradeType)x.Tag).Contains(stockInfo.TradeType))
                    || (x.Tag is NodeInfo && ((NodeInfo)x.Tag).TradeType.Contains(stockInfo.TradeType)));
                if (trunk == null)
                    return;

                TreeListNode targetNode = null;
                if (TradeType.FuturesOut.Contains(stockInfo.TradeType))
                {
                    TreeListNode jiaoyiSuoNode;
                    // Contracts whose productType is "S" or equals KUAQI_NAME are sought under the
                    // exchange node coded KUAQI_NAME, the node BeforeExpand fills with "S"
                    // commodities, not under their own exchange.
                    if (stockInfo.productType == "S" || stockInfo.productType == GlobalConstants.KUAQI_NAME)
                    {
                        jiaoyiSuoNode = trunk.Nodes.FirstOrDefault(x => x.Tag != null && ((NodeInfo)x.Tag).ExchangeCode == GlobalConstants.KUAQI_NAME);
                    }
                    else
                    {
                        jiaoyiSuoNode = trunk.Nodes.FirstOrDefault(x => x.Tag != null && ((NodeInfo)x.Tag).ExchangeCode == stockInfo.jiaoyisuo);
                    }

                    if (jiaoyiSuoNode == null)
                        return;
                    // Expanding raises BeforeExpand, which loads the commodity nodes searched
                    // next; until then only the untagged placeholder is there, and the Tag != null
                    // test skips it.
                    jiaoyiSuoNode.Expand();

                    var breedsNode = jiaoyiSuoNode.Nodes.FirstOrDefault(x => x.Tag != null && ((NodeInfo)x.Tag).CommodityNo == stockInfo.commodityNo);
                    if (breedsNode == null)
                        return;
                    breedsNode.Expand();

                    // Leaves carry no tag, so the contract is matched by its displayed text
                    // against the code.
                    targetNode = breedsNode.Nodes.FirstOrDefault(x => x.GetDisplayText(treeListColumn1) == stockInfo.code);
                }
                else if (stockInfo.TradeType == TradeType.FuturesInner)
                {
                    // Inner futures are matched by exact TradeType and follow the same exchange,
                    // commodity, contract path.
                    var jiaoyiSuoNode = trunk.Nodes.FirstOrDefault(x => x.Tag != null && ((NodeInfo)x.Tag).ExchangeCode == stockInfo.jiaoyisuo);
                    if (jiaoyiSuoNode == null)
                        return;
                    jiaoyiSuoNode.Expand();

                    var breedsNode = jiaoyiSuoNode.Nodes.FirstOrDefault(x => x.Tag != null && ((NodeInfo)x.Tag).CommodityNo == stockInfo.commodityNo);
                    if (breedsNode == null)
                        return;
                    breedsNode.Expand();

                    targetNode = breedsNode.Nodes.FirstOrDefault(x => x.GetDisplayText(treeListColumn1) == stockInfo.code);
                }
                else
                {
                    // Stocks, strategy and maker have no commodity level; ExpandAll loads every
                    // lazy level under the root so FindNode can search the whole subtree by code.
                    trunk.ExpandAll();
                    targetNode = FindNode(trunk, stockInfo.code);
                }

                if (targetNode != null)
                {
                    // Gives the tree input focus before moving its focused node.
                    treeList.Select();
                    // Setting FocusedNode raises FocusedNodeChanged, which updates StockInfo from
                    // the found leaf.
                    treeList.FocusedNode = targetNode;
                    targetNode.Checked = true;
                    targetNode.ExpandAll();
                    targetNode.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged; the tree keeps whatever expansion happened before it.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Find TreeList node
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private TreeListNode FindNode(TreeListNode node, string name)
        {
            try
            {
                TreeListNode returnNode = null;
                // Depth-first: each child's descendants are searched before the child itself is
                // compared, and the first match wins; null means no match or a logged exception.
                foreach (TreeListNode item in node.Nodes)
                {
                    //子节点继续往下查找,并将结果赋给returnNode
                    if (item.Nodes.Count != 0)
                        if ((returnNode = FindNode(item, name)) != null)
                            return returnNode;
                    // Columns[0] is treeListColumn1, the tree's only column.
                    if (String.Equals(item.GetDisplayText(treeList.Columns[0]), name))
                        return item;
                }
                return returnNode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Get Contract By Node
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private StockInfo GetStockInfo(TreeListNode node)
        {
            // Only contract leaves qualify: no tag and a parent. Exchange, commodity and root
            // nodes yield null, so focusing them clears StockInfo.
            if (node == null || node.Tag != null || node.ParentNode == null)
                return null;

            var contractInfo = node.ParentNode.Tag as NodeInfo;
            if (contractInfo == null)
                return null;

            // Code comes from the leaf's text and the type from its parent; a strategy entry under
            // the maker root is therefore looked up as Maker.
            string code = node.GetDisplayText(treeListColumn1);
            TradeType tradeType = contractInfo.TradeType;
            return GlobalFunctions.GetStockInfo(code, tradeType);
        }

        #endregion

        #region TreeList Event

        /// <summary>
        /// TreeList BeforeExpand event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            // Nodes tagged with a bare TradeType, or untagged, expand with their existing
            // children.
            var nodeInfo = e.Node.Tag as NodeInfo;
            if (nodeInfo == null)
                return;
            // Each node loads once; later expands keep its children and their expanded state.
            if (nodeInfo.IsLoadTopChild)
                return;

            // A stock exchange node gets the codes of every contract in its trade type's
            // MarketInfoList; ExchangeCode plays no part in this filter.
            if (TradeType.Stock.Contains(nodeInfo.TradeType))
            {
                // Removes the placeholder before adding real children.
                e.Node.Nodes.Clear();
                foreach (var contractInfo in TradeDataManager.Instance[nodeInfo.TradeType]?.MarketInfoList)
                    e.Node.Nodes.Add(new object[] { contractInfo.code });

                nodeInfo.IsLoadTopChild = true;
            }
            else if (TradeType.FuturesOut.Contains(nodeInfo.TradeType))
            {
                e.Node.Nodes.Clear();
                // An empty CommodityNo marks an exchange node, which gets commodity nodes; a set
                // one marks a commodity node, which gets contract leaves.
                if (nodeInfo.CommodityNo.IsNull())
                {
                    // The KUAQI_NAME node collects every "S" commodity across exchanges, each
                    // tagged with its own FExchangeNo so its contracts load by that exchange;
                    // other exchanges exclude "S" commodities, so those appear only here.
                    if (nodeInfo.ExchangeCode == GlobalConstants.KUAQI_NAME)
                    {
                        foreach (var dataInfo in GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S"))
                        {
                            var productNode = e.Node.Nodes.Add(new object[] { dataInfo.CommodityFName });
                            productNode.Tag = new NodeInfo { TradeType = TradeType.FuturesOut, ExchangeCode = dataInfo.FExchangeNo, CommodityNo = dataInfo.FCommodityNo };
                            // Each commodity node gets its own placeholder and is loaded on its
                            // first expand.
                            productNode.Nodes.Add(new object[] { "", TradeType.None });
                        }
                    }
                    else
                    {
                        foreach (var dataInfo in GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == nodeInfo.ExchangeCode && p.FCommodityType != "S"))
                        {
                            var productNode = e.Node.Nodes.Add(new object[] { dataInfo.CommodityFName });
                            productNode.Tag = new NodeInfo { TradeType = TradeType.FuturesOut, ExchangeCode = dataInfo.FExchangeNo, CommodityNo = dataInfo.FCommodityNo };
                            productNode.Nodes.Add(new object[] { "", TradeType.None });
                        }
                    }

                }
                else
                {
                    // Contract leaves must match both the exchange and the commodity, and are left
                    // untagged so GetStockInfo accepts them.
                    foreach (var dataInfo in GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == nodeInfo.ExchangeCode && p.FCommodityNo == nodeInfo.CommodityNo))
                    {
                        e.Node.Nodes.Add(new object[] { dataInfo.code });
                    }
                }

                nodeInfo.IsLoadTopChild = true;
            }
            else if (nodeInfo.TradeType == TradeType.FuturesInner)
            {
                e.Node.Nodes.Clear();
                if (nodeInfo.CommodityNo.IsNull())
                {
                    // Inner futures have no separate "S" grouping; commodities are listed per
                    // exchange only.
                    foreach (var dataInfo in GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == nodeInfo.ExchangeCode))
                    {
                        var productNode = e.Node.Nodes.Add(new object[] { dataInfo.CommodityFName });
                        productNode.Tag = new NodeInfo { TradeType = TradeType.FuturesInner, ExchangeCode = dataInfo.FExchangeNo, CommodityNo = dataInfo.FCommodityNo };
                        productNode.Nodes.Add(new object[] { "", TradeType.None });
                    }
                }
                else
                {
                    // As with outer futures, leaves are matched by both exchange and commodity and
                    // added without a tag.
                    foreach (var dataInfo in GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == nodeInfo.ExchangeCode && p.FCommodityNo == nodeInfo.CommodityNo))
                    {
                        e.Node.Nodes.Add(new object[] { dataInfo.code });
                    }
                }

                nodeInfo.IsLoadTopChild = true;
            }


            // This is a separate if, not part of the else-if chain above. Strategy and market
            // maker nodes are handled here after that chain.
            if (nodeInfo.TradeType == TradeType.Strategy || nodeInfo.TradeType == TradeType.Maker)
            {
                e.Node.Nodes.Clear();
                // Only strategy entries that pass StockInfoIsLogin are listed, under the market
                // maker root as well, as in the other contract trees.
                var list = GlobalValues.StrategyMarketDataListAll.Where(x => GlobalFunctions.StockInfoIsLogin(x)).ToList();
                foreach (var contractInfo in list)
                {
                    e.Node.Nodes.Add(new object[] { contractInfo.code });
                }

                // Marked loaded so later expands of the strategy or maker root keep this list.
                nodeInfo.IsLoadTopChild = true;
            }
        }

        /// <summary>
        /// TreeList MouseDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left-button double-click on a row raises the event; clicks on empty space
                // or other buttons are ignored.
                if (e.Button != MouseButtons.Left)
                    return;

                DevExpress.XtraTreeList.TreeListHitInfo info = treeList.CalcHitInfo(new Point(e.X, e.Y));

                if (!info.InRow)
                    return;
                if (e.Clicks != 2)
                    return;

                // Passes StockInfo as last set by a focus change, which is null when the focused
                // row is not a contract leaf.
                if (ContractNodeDoubleClick != null)
                    ContractNodeDoubleClick(this, StockInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// TreeList FocusedNodeChanged Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Runs on every focus change, including the one SearchNode makes in code.
            StockInfo = GetStockInfo(e.Node);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing and when it exists, then the base control
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a read-only, header-less single-column tree filling the control and wires the
        /// three handlers that drive lazy loading, focus tracking and double-click.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList = new ZDTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BackColor = Color.SkyBlue;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList.Dock = DockStyle.Fill;
            this.treeList.Location = new Point(0, 0);
            this.treeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsBehavior.ReadOnly = true;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList.Size = new Size(273, 290);
            this.treeList.TabIndex = 0;
            this.treeList.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeList_BeforeExpand);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.MouseDown += new MouseEventHandler(this.treeList_MouseDown);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // ZDContractTreeList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Name = "ZDContractTreeList";
            this.Size = new Size(273, 290);
            ((ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region NodeInfo

        /// <summary>
        /// TreeList node data
        /// </summary>
        public class NodeInfo
        {
            /// <summary>
            /// For futures nodes always FuturesOut or FuturesInner; for strategy and maker roots it
            /// is the only field set.
            /// </summary>
            public TradeType TradeType { get; set; }

            /// <summary>
            /// Set on exchange and commodity nodes; null on strategy and maker roots.
            /// </summary>
            public string ExchangeCode { get; set; }

            /// <summary>
            /// Null on exchange nodes and set on commodity nodes; BeforeExpand chooses which level
            /// to load from it.
            /// </summary>
            public string CommodityNo { get; set; }

            /// <summary>
            /// Set once the node's children are loaded; new nodes start false, so a reset tree
            /// reloads on expand.
            /// </summary>
            public bool IsLoadTopChild { get; set; }
        }

        #endregion
    }
}
