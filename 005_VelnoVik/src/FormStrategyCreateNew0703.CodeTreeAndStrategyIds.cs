/*
 * Builds a tree of exchanges, commodities and contracts from the global futures lists, and lets a
 * double-click on a contract leaf put that contract into the first empty box tracked in tradeDic.
 * It then regenerates a unique strategy code and name from the filled boxes and a default minimum
 * price change. tradeDic is the shared state: its keys are the contract text boxes, and a box
 * counts as free while its Text is empty. Numeric up-downs and text boxes are paired through their
 * Tag properties, and the strategy list grid loads a saved strategy into the controls on
 * double-click.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Xml.Linq;

using System.Runtime.InteropServices;
using System.Linq;
using System.Linq.Expressions;
using System.Drawing.Drawing2D;
using BaseLib;
using DevExpress.XtraGrid.Views.Grid;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew0703 : DummyDoc, FormInterface
    {
        /// <summary>
        /// Contract leaves in this tree carry the marker Name "FuturesHeYue" and keep the contract
        /// code in Text, so lookups by code go through Text, not Name.
        /// </summary>
        private TreeView treeView_codeList;
        private ZDTextBoxBack txt_strategyName;
        private ZDTextBoxBack txt_strategyCode;
        private ZDTextBoxBack txt_passive_code;
        private ZDTextBoxBack txt_active_code;
        private ZDRadioButton rdo_parity;
        private ZDNumericUpDown zdNumericUpDown2;
        private ZDTextBoxBack txt_passive_cj;
        private ZDNumericUpDown zdNumericUpDown1;
        private ZDTextBoxBack txt_active_cj;
        private ZDNumericUpDown zdNumericUpDown3;
        private ZDTextBoxBack txt_safeDeep;
        private ZDTextBoxBack txt_formula;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private DoubleBufferDataGridView dgv_StrategyList;
        private ZDTextBoxBack txt_maxOrderNum;
        private ZDTextBoxBack txt_minChange;
        private ZDTextBoxBack txt_active_lot;
        private ZDNumericUpDown zdNumericUpDown4;
        private ZDTextBoxBack txt_passive_lot;
        private ZDNumericUpDown zdNumericUpDown5;
        private ZDNumericUpDown zdNumericUpDown6;
        private ZDTextBoxBack txt_SuportQuantity;
        private ZDNumericUpDown zdNumericUpDown7;
        private ZDTextBoxBack txt_mainRange;
        private ZDNumericUpDown zdNumericUpDown13;
        private ZDTextBoxBack txt_autoZhiSunPingZhuDongDots;
        private ZDNumericUpDown zdNumericUpDown14;
        private ZDTextBoxBack txt_autoZhiSunZhuiBeiDongDots;
        private ZDNumericUpDown zdNumericUpDown15;
        private ZDTextBoxBack txt_autoZhiSunDot;
        private ZDNumericUpDown zdNumericUpDown12;
        private ZDTextBoxBack txt_autoPingZhuDongDots;
        private ZDNumericUpDown zdNumericUpDown11;
        private ZDTextBoxBack txt_autoZhuiBeiDongDots;
        private ZDNumericUpDown zdNumericUpDown10;
        private ZDTextBoxBack txt_autoGuaDanSeconds;
        private ZDNumericUpDown zdNumericUpDown9;
        private ZDTextBoxBack txt_manualZhuiDanBeyondNum;
        private ZDNumericUpDown zdNumericUpDown8;
        private ZDTextBoxBack txt_manualPingZhuDongBeyondNum;
        private ZDTextBoxBack txt_passive2_lot;
        private ZDNumericUpDown zdNumericUpDown19;
        private PictureBox pictureBox3;
        private ZDTextBoxBack txt_passive_code2;
        private ZDTextBoxBack txt_passive2_cj;
        private ZDNumericUpDown zdNumericUpDown20;
        private ZDNumericUpDown zdNumericUpDown21;
        private Label label_doubleSelected;
        /// <summary>
        /// Maps each contract text box to the StockInfo last placed in it; only entries whose box
        /// Text is non-empty count as selected legs, and enumeration order decides which empty box
        /// is filled next.
        /// </summary>
        Dictionary<ZDTextBoxBack, StockInfo> tradeDic = new Dictionary<ZDTextBoxBack, StockInfo>();
        /// <summary>
        /// Builds the tree in memory under a single root whose Name is "0" and whose text comes
        /// from the localized key "Common_cmbtradeType_0", then attaches it once at the end; an
        /// exception part way jumps past that attach, so the tree gets no root and the error is
        /// only logged.
        /// </summary>
        void ReadDataToTree()
        {
            try
            {
                int iParentId = 0;
                TreeNode nodeType = new TreeNode();
                nodeType.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + iParentId, null);
                nodeType.Name = iParentId.ToString();
                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    BaseLib.Bean.JiaoYiSuoInfo itemEx = GlobalValues.ExchangeList[i];
                    // Exchanges for which isInnerFuturesContract is true get no node at all, so
                    // their contracts never appear here.
                    if (GlobalFunctions.isInnerFuturesContract(itemEx.code))
                    {
                        continue;
                    }
                    node.Text = itemEx.name + "[" + itemEx.code + "]";
                    node.Name = ( itemEx.code);
                    nodeType.Nodes.Add(node);
                    // The exchange named KUAQI_NAME collects every commodity of type "S" across
                    // all exchanges, while every other exchange lists only its own commodities
                    // that are not of type "S", so a commodity appears under exactly one of the
                    // two branches.
                    if (itemEx.name == GlobalConstants.KUAQI_NAME)
                    {
                        List<CommonClassLib.UseContract> listCommondity = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                        for (int j = 0; j < listCommondity.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = listCommondity[j].CommodityFName;
                            nodeCommondity.Name = listCommondity[j].FCommodityNo;
                            node.Nodes.Add(nodeCommondity);
                            // Spread commodities come from many exchanges, so contracts are
                            // matched on the commodity's own FExchangeNo rather than on the
                            // grouping node's code.
                            List<CommonClassLib.UseContract> listContract = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == listCommondity[j].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                            for (int k = 0; k < listContract.Count; k++)
                            {
                                TreeNode theNode = new TreeNode();
                                theNode.Text = (listContract[k].code);
                                // The fixed Name marks the node as a tradable contract for
                                // addHeYueToList; the code itself lives only in Text.
                                theNode.Name = ("FuturesHeYue");
                                nodeCommondity.Nodes.Add(theNode);
                            }
                        }
                    }
                    else
                    {
                        List<CommonClassLib.UseContract> listCommondity = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == itemEx.code && p.FCommodityType != "S");
                        for (int j = 0; j < listCommondity.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = listCommondity[j].CommodityFName;
                            nodeCommondity.Name = listCommondity[j].FCommodityNo;
                            node.Nodes.Add(nodeCommondity);
                            List<CommonClassLib.UseContract> listContract = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == itemEx.code && p.FCommodityNo == nodeCommondity.Name);
                            for (int k = 0; k < listContract.Count; k++)
                            {
                                TreeNode theNode = new TreeNode();
                                theNode.Text = (listContract[k].code);
                                theNode.Name = ("FuturesHeYue");
                                nodeCommondity.Nodes.Add(theNode);
                            }
                        }
                    }
                }
                treeView_codeList.Nodes.Add(nodeType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Searches each root's descendants for the first node whose Text exactly equals nodeCode,
        /// then focuses the tree, selects, checks and expands that node; the search stops at the
        /// first match, and a root node's own text is never compared.
        /// </summary>
        public void searchNode(string nodeCode)
        {
            try
            {
                foreach (TreeNode node in this.treeView_codeList.Nodes)
                {
                    TreeNode FindedNode = FindNode(node, nodeCode);
                    if (FindedNode != null)
                    {
                        treeView_codeList.Select();
                        treeView_codeList.SelectedNode = FindedNode;
                        FindedNode.Checked = (true);
                        FindedNode.ExpandAll();
                        FindedNode.Checked = (true);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Depth-first search: an item's children are searched before the item itself is compared,
        /// so a deeper match under an item wins over that item. Only descendants of node are
        /// compared, and null comes back when nothing matches or an exception is logged.
        /// </summary>
        TreeNode FindNode(TreeNode node, string name)
        {
            try
            {
                TreeNode nada = null;
                foreach (TreeNode nodeItem in node.Nodes)
                {
                    if (nodeItem.Nodes.Count != 0)
                    {
                        if ((nada = FindNode(nodeItem, name)) != null)
                        {
                            return nada;
                        }
                    }

                    if (string.Equals(nodeItem.Text, name))
                        return nodeItem;
                }
                // Any non-null result has already been returned inside the loop, so this is always
                // null here.
                return nada;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        /// <summary>
        /// Acts only when the selected node is a contract marker: "FuturesHeYue" resolves through
        /// getStockInfoFutures, "FuturesCNHeYue" through getStockInfoFuturesInner. With no selected
        /// node the Name access throws and the exception is logged; an unknown contract or no free
        /// box leaves everything unchanged.
        /// </summary>
        private void addHeYueToList()
        {
            try
            {
                TreeNode treeNode = this.treeView_codeList.SelectedNode;
                if (treeNode.Name == "FuturesHeYue")
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(treeNode.Text);
                    if (stockInfo == null) return;
                    // When no box is empty, FirstOrDefault yields a default KeyValuePair whose Key
                    // is null, which the next check turns into a silent return.
                    ZDTextBoxBack bk = tradeDic.FirstOrDefault(x => GlobalFunctions.isNull(x.Key.Text)).Key;
                    if (bk == null)
                        return;
                    // Setting the box text afterwards marks the slot as taken, so a second
                    // double-click fills the next empty box, for example active first, then the
                    // first passive box.
                    tradeDic[bk] = stockInfo;
                    bk.Text=(treeNode.Text);
                }
                else if (treeNode.Name == "FuturesCNHeYue")
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(treeNode.Text);
                    if (stockInfo == null) return;
                    ZDTextBoxBack bk = tradeDic.FirstOrDefault(x => GlobalFunctions.isNull(x.Key.Text)).Key;
                    if (bk == null)
                        return;
                    tradeDic[bk] = stockInfo;
                    bk.Text=(treeNode.Text);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Double-clicking a contract both fills a slot and reruns btn_Set_Click, so the strategy
        /// code, name and default tick update right after each added leg.
        /// </summary>
        private void treeView_codeList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体节点双击添加合约操作");
                addHeYueToList();
                this.btn_Set_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void SetControlColor()
        {
            this.treeView_codeList.BackColor = GlobalValues.MainBackColor;
            this.treeView_codeList.ForeColor = GlobalValues.MainFontColor;
            label_doubleSelected.ForeColor = GlobalValues.MarketHeaderForeColor;
        }
        #region 初始化行情
        /// <summary>
        /// Sets up the saved-strategy list in virtual mode with every configured column hidden
        /// except "name", which spans the grid width minus 5 pixels. Each call attaches the two
        /// event handlers again, so this must run once per form.
        /// </summary>
        private void initDataGridView()
        {
            try
            {

                dgv_StrategyList.BorderStyle = BorderStyle.None;
                dgv_StrategyList.ReadOnly = (true);
                dgv_StrategyList.AllowDrop = (true);

                dgv_StrategyList.AutoGenerateColumns = (false);
                dgv_StrategyList.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StrategyList, false);
                dgv_StrategyList.Margin = new Padding(0, 0, 0, 0);
                dgv_StrategyList.setSearchListStyle(GlobalValues.DrabetorGe);

                dgv_StrategyList.VirtualMode = (true);
                foreach (var column in dgv_StrategyList.Columns)
                {
                    ((DataGridViewColumn)column).Visible = false;
                }
                // The "name" column is optional in the column file; without it the grid shows no
                // visible column.
                if (dgv_StrategyList.Columns["name"] != null)
                {
                    dgv_StrategyList.Columns["name"].Visible = true;
                    dgv_StrategyList.Columns["name"].Width = dgv_StrategyList.Width - 5;
                    dgv_StrategyList.Columns["name"].HeaderText = GlobalFunctions.getTxtByKey("panel_topLeft1_label_strategyNameSeted");
                }
                dgv_StrategyList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv_StrategyList.CellBorderStyle = DataGridViewCellBorderStyle.None;

                dgv_StrategyList.SelectionChanged += new System.EventHandler(this.DataGridView_Market_SelectionChanged);
                dgv_StrategyList.CellDoubleClick += Dgv_StrategyList_CellDoubleClick;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads the first selected row's strategy into the editing controls. If the bound item is
        /// not a StockInfo, info is null and the member access throws, and that exception is only
        /// logged.
        /// </summary>
        private void Dgv_StrategyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略行情窗体行情列表选中行改变操作");
                if (dgv_StrategyList == null)
                {
                    return;
                }
                if (dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }
                StockInfo info = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                InitControlValue(info.strategyInfo,false, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
        }
        #endregion
        //初始化控件之间按钮控制关系
        private void InitControlRelationConfig()
        {
            // Cross-links each numeric up-down with its text box by storing the partner's Name in
            // Tag, in both directions, so shared handlers can find the partner control by name. A
            // new pair needs both assignments, and each picture box is tagged with the code box it
            // belongs to.
            try
            {
                //Tab_StrategyBase
                zdNumericUpDown1.Tag = (txt_active_cj.Name);
                zdNumericUpDown2.Tag = (txt_passive_cj.Name);
                zdNumericUpDown20.Tag = (txt_passive2_cj.Name);

                zdNumericUpDown4.Tag = (txt_active_lot.Name);
                zdNumericUpDown5.Tag = (txt_passive_lot.Name);
                zdNumericUpDown19.Tag = (txt_passive2_lot.Name);
                zdNumericUpDown21.Tag = (txt_maxOrderNum.Name);

                zdNumericUpDown6.Tag = (txt_SuportQuantity.Name);
                zdNumericUpDown3.Tag = (txt_safeDeep.Name);
                zdNumericUpDown7.Tag = (txt_mainRange.Name);
                //Tab_StrategyAuOrder
                zdNumericUpDown8.Tag = (txt_manualPingZhuDongBeyondNum.Name);
                zdNumericUpDown9.Tag = (txt_manualZhuiDanBeyondNum.Name);
                zdNumericUpDown10.Tag = (txt_autoGuaDanSeconds.Name);
                zdNumericUpDown11.Tag = (txt_autoZhuiBeiDongDots.Name);
                zdNumericUpDown12.Tag = (txt_autoPingZhuDongDots.Name);
                //Tab_StrategyStopPrice
                zdNumericUpDown15.Tag = (txt_autoZhiSunDot.Name);
                zdNumericUpDown14.Tag = (txt_autoZhiSunZhuiBeiDongDots.Name);
                zdNumericUpDown13.Tag = (txt_autoZhiSunPingZhuDongDots.Name);

                //Tab_StrategyBase
                txt_active_cj.Tag = (zdNumericUpDown1.Name);
                txt_passive_cj.Tag = (zdNumericUpDown2.Name);
                txt_passive2_cj.Tag = (zdNumericUpDown20.Name);

                txt_active_lot.Tag = (zdNumericUpDown4.Name);
                txt_passive_lot.Tag = (zdNumericUpDown5.Name);
                txt_passive2_lot.Tag = (zdNumericUpDown19.Name);
                txt_maxOrderNum.Tag = (zdNumericUpDown21.Name);

                txt_SuportQuantity.Tag = (zdNumericUpDown6.Name);
                txt_safeDeep.Tag = (zdNumericUpDown3.Name);
                txt_mainRange.Tag = (zdNumericUpDown7.Name);
                //Tab_StrategyAuOrder
                txt_manualPingZhuDongBeyondNum.Tag = (zdNumericUpDown8.Name);
                txt_manualZhuiDanBeyondNum.Tag = (zdNumericUpDown9.Name);
                txt_autoGuaDanSeconds.Tag = (zdNumericUpDown10.Name);
                txt_autoZhuiBeiDongDots.Tag = (zdNumericUpDown11.Name);
                txt_autoPingZhuDongDots.Tag = (zdNumericUpDown12.Name);
                //Tab_StrategyStopPrice
                txt_autoZhiSunDot.Tag = (zdNumericUpDown15.Name);
                txt_autoZhiSunZhuiBeiDongDots.Tag = (zdNumericUpDown14.Name);
                txt_autoZhiSunPingZhuDongDots.Tag = (zdNumericUpDown13.Name);

                pictureBox1.Tag = (txt_active_code.Name);
                pictureBox2.Tag = (txt_passive_code.Name);
                pictureBox3.Tag = (txt_passive_code2.Name);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returns userId~fCode if no strategy in StrategyMarketDataList already uses it as fKeyId,
        /// otherwise tries _1, _2 and so on. Example: with "u~A_B" taken and "u~A_B_1" free, the
        /// result is "u~A_B_1".
        /// </summary>
        private string GetStrategyId(string userId, string fCode)
        {
            try
            {
                string fKeyId = userId + "~" + fCode;
                int a = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo.fKeyId == fKeyId).Count() == 0)
                    {
                        return fKeyId;
                    }
                    fKeyId = userId + "~" + fCode + "_" + (a++);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached only after a logged exception; the suffix is the current millisecond as
            // three digits, and it is not checked against existing ids.
            return userId + "~" + fCode + "_" + DateTime.Now.ToString("fff");
        }
        /// <summary>
        /// Joins the two codes with "_" and appends _1, _2 and so on until no strategy of the same
        /// userId in StrategyMarketDataList has that fCode, so the same code may exist under
        /// another user.
        /// </summary>
        private string GetStrategyCode(string userId, string activeCode, string passiveCode)
        {
            try
            {
                string fCode = activeCode + "_" + passiveCode;
                int a = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode).Count() == 0)
                    {
                        return fCode;
                    }
                    fCode = activeCode + "_" + passiveCode + "_" + (a++).ToString();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return activeCode + "_" + passiveCode + "_" + DateTime.Now.ToString("fff");
        }
        /// <summary>
        /// Uniqueness here is checked by fCode alone against StrategyMarketDataListAll, across
        /// every entry of that list.
        /// </summary>
        private string GetStrategyCode(string userId, string[] codeArray)
        {
            try
            {
                string fCode = string.Join("_", codeArray);
                int a = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Where(x => x.strategyInfo.fCode == fCode).Count() == 0)
                    {
                        return fCode;
                    }
                    fCode = string.Join("_", codeArray) + "_" + (a++).ToString();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }
        /// <summary>
        /// Joins all leg codes with "_" and appends the first free counter. Example: {"A","B"}
        /// gives "A_B", or "A_B_1" if "A_B" already exists in StrategyMarketDataListAll. On
        /// exception a millisecond suffix is used without a uniqueness check.
        /// </summary>
        private string GetStrategyCode(string[] codeArray)
        {
            try
            {
                string fCode = string.Join("_", codeArray);
                int a = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Where(x => x.strategyInfo.fCode == fCode).Count() == 0)
                    {
                        return fCode;
                    }
                    fCode = string.Join("_", codeArray) + "_" + (a++).ToString();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }


        /// <summary>
        /// Same counter scheme as the code, but checked against existing fName values, so a name
        /// and a code can end with different counters.
        /// </summary>
        private string GetStrategyName(string[] codeArray)
        {
            try
            {
                string fName = string.Join("_", codeArray);
                int a = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Where(x => x.strategyInfo.fName == fName).Count() == 0)
                    {
                        return fName;
                    }
                    fName = string.Join("_", codeArray) + "_" + (a++).ToString();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }

        /// <summary>
        /// Never overwrites a value the user typed; an empty box gets "0.0001" when rdo_parity is
        /// checked, otherwise the computed default, which may itself be empty.
        /// </summary>
        public void setDefaultMinChange()
        {
            try
            {
                if (!GlobalFunctions.isNull(txt_minChange.Text))
                    return;
                if (rdo_parity.Checked)
                    txt_minChange.Text = ("0.0001");
                else
                    txt_minChange.Text = GetDefaultMinChange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returns one unit in the last decimal place needed for the strategy price: the larger of
        /// the decimal places of the smallest leg tick and of the formula evaluated on leg ticks,
        /// capped at 7. No selected legs makes Min throw, and that path returns "" after logging.
        /// </summary>
        private string GetDefaultMinChange()
        {
            try
            {
                List<StockInfo> tradeList = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList();
                // Min runs on the minPriceChange strings, so the smallest value is chosen by
                // string comparison, with trailing zeros trimmed before parsing.
                string mixOffest = GlobalFunctions.PaseDecimal(tradeList.Min(x => x.minPriceChange).TrimEnd('0')).ToString();
                string theFomula = txt_formula.Text;
                for (int i = 0; i < tradeList.Count(); i++)
                {
                    // Leg i+1 in tradeDic enumeration order is substituted for the token "p" +
                    // (i+1), so formula tokens follow the order in which boxes were registered.
                    theFomula = theFomula.Replace("p" + (i + 1), tradeList[i].minPriceChange.TrimEnd('0'));
                }
                // An expression that cannot be evaluated gives NaN and an empty result; an
                // infinite result fails the decimal cast, and that exception is caught and returns
                // "" as well.
                double refPri = new ZDMathExpr().DoExpression(theFomula);
                if (double.IsNaN(refPri))
                {
                    return "";
                }
                int dec1 = mixOffest.Contains(".") ? mixOffest.ToString().Split('.')[1].Length : 0;
                mixOffest = ((decimal)refPri).ToString();
                int dec2 = mixOffest.Contains(".") ? mixOffest.ToString().Split('.')[1].Length : 0;
                // Example: ticks 0.5 and 0.25 with formula "p1-p2" give 0.25. dec1 is 1 from
                // "0.25" as the smallest string, dec2 is 2, the maximum is 2, and
                // "0.".PadRight(3,'0') plus "1" yields "0.01".
                dec1 = Math.Max(dec1, dec2);
                dec1 = Math.Min(dec1, 7);
                if (dec1 == 0)
                {
                    return "1";
                }
                else
                {
                    return "0.".PadRight(dec1+1,'0')+"1";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }
        #region ------------------------提交策略-------------------------
        /// <summary>
        /// Needs an active code and at least one of the two passive codes, and focuses the first
        /// missing box otherwise. It then rebuilds code and name from only the filled boxes and
        /// fills the minimum change if that box is still empty.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                Control c = txt_active_code;
                if (string.IsNullOrEmpty(c.Text))
                {
                    c.Focus();
                    return;
                }
                if (GlobalFunctions.isNull(txt_passive_code.Text) && GlobalFunctions.isNull(txt_passive_code2.Text))
                {
                    txt_passive_code.Focus();
                    return;
                }
                // Snapshot of the filled slots only; codes come from box texts and names from
                // StockInfo.name, both in tradeDic enumeration order, so the parts stay aligned
                // leg by leg.
                Dictionary<ZDTextBoxBack, StockInfo> tradeDicAfter = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).ToDictionary(x => x.Key, x => x.Value);
                txt_strategyCode.Text = GetStrategyCode(tradeDicAfter.Keys.Select(x => x.Text).ToArray());
                txt_strategyName.Text = GetStrategyName(tradeDicAfter.Values.Select(x => x.name).ToArray());
                setDefaultMinChange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
