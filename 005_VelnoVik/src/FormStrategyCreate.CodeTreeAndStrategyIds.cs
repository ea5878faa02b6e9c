/*
 * Builds the futures contract tree for the strategy-creation form and adds a double-clicked
 * contract to the first empty contract text box, recording its StockInfo in tradeDic. It also sets
 * up the strategy list grid and pairs each numeric spinner with a text box through their Tag
 * properties. It generates strategy ids, codes and names that do not collide, by appending "_1",
 * "_2"… to a base string until no existing strategy matches. It derives a default minimum price
 * step from the chosen contracts and the pricing formula. btn_Set_Click ties these together: it
 * validates the contract boxes, then fills in the code and name, then the price step, all from the
 * filled entries of tradeDic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using GroupTradeLib;
using System.Drawing.Drawing2D;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace VelnoVik
{
    public partial class FormStrategyCreate : DummyDoc, FormInterface
    {
        #region 策略代码树型加载
        /// <summary>
        /// Builds a single root node with the hierarchy root → exchange → commodity → contract.
        /// Exchanges whose code isInnerFuturesContract accepts are left out. The root is added to
        /// the tree only after the whole hierarchy is built, so an exception part-way through is
        /// logged and no root appears at all.
        /// </summary>
        private void ReadDataToTree()
        {
            try
            {
                // availableNum stays 0, so the root text comes from the localization key
                // "Common_cmbtradeType_0" and the root's Name is "0".
                int availableNum = 0;
                //加载期货交易所列表
                TreeNode nodeMarketListFutures = new TreeNode();
                nodeMarketListFutures.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + availableNum, null);
                nodeMarketListFutures.Name = availableNum.ToString();
                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    TreeNode nodeExchangeListFutures = new TreeNode();
                    BaseLib.Bean.JiaoYiSuoInfo temp = GlobalValues.ExchangeList[i];
                    if (GlobalFunctions.isInnerFuturesContract(temp.code))
                        continue;
                    nodeExchangeListFutures.Text = temp.name + "[" + temp.code + "]";
                    nodeExchangeListFutures.Name = temp.code;
                    nodeMarketListFutures.Nodes.Add(nodeExchangeListFutures);
                    // The exchange named KUAQI_NAME collects every commodity of type "S" from any
                    // exchange. Its contracts are matched on each commodity's own FExchangeNo, not
                    // on this exchange node's code.
                    if (temp.name == GlobalConstants.KUAQI_NAME)//跨期合约
                    {
                        List<UseContract> commodityListFutures_S = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                        for (int j = 0; j < commodityListFutures_S.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = commodityListFutures_S[j].CommodityFName;
                            nodeCommondity.Name = commodityListFutures_S[j].FCommodityNo;
                            nodeExchangeListFutures.Nodes.Add(nodeCommondity);
                            List<UseContract> contractListFutures_S = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == commodityListFutures_S[j].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                            for (int k = 0; k < contractListFutures_S.Count; k++)
                            {
                                TreeNode nodeHeYue = new TreeNode();
                                nodeHeYue.Text = contractListFutures_S[k].code;
                                // Contract leaves carry the fixed Name "FuturesHeYue" and keep the
                                // contract code in Text. addHeYueToList uses that Name to tell
                                // leaves from exchange and commodity nodes, and FindNode matches
                                // on Text.
                                nodeHeYue.Name = "FuturesHeYue";
                                nodeCommondity.Nodes.Add(nodeHeYue);
                            }
                        }
                    }
                    else
                    {
                        // Ordinary exchanges list only their own commodities that are not of type
                        // "S", so spread commodities appear only under the KUAQI_NAME node.
                        List<UseContract> commodityListFutures = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == temp.code && p.FCommodityType != "S");
                        for (int j = 0; j < commodityListFutures.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = commodityListFutures[j].CommodityFName;
                            nodeCommondity.Name = commodityListFutures[j].FCommodityNo;
                            nodeExchangeListFutures.Nodes.Add(nodeCommondity);
                            List<UseContract> contractListFutures = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == temp.code && p.FCommodityNo == nodeCommondity.Name);
                            for (int k = 0; k < contractListFutures.Count; k++)
                            {
                                TreeNode nodeHeYue = new TreeNode();
                                nodeHeYue.Text = contractListFutures[k].code;
                                nodeHeYue.Name = "FuturesHeYue";
                                nodeCommondity.Nodes.Add(nodeHeYue);
                            }
                        }
                    }
                }
                // Each call adds another root, so calling this method twice would show the
                // hierarchy twice.
                treeView_codeList.Nodes.Add(nodeMarketListFutures);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 合约定位searchNode 和 FindNode
        /// </summary>
        /// <param name="nodeCode"></param>
        public void searchNode(string nodeCode)
        {
            try
            {
                // Only the first root containing a match is used, because of the break. The match
                // is selected, checked and has its whole subtree expanded. When there is no match,
                // nothing changes.
                foreach (TreeNode tn in treeView_codeList.Nodes)
                {
                    TreeNode findNode = FindNode(tn, nodeCode);
                    if (findNode != null)
                    {
                        treeView_codeList.Select();
                        treeView_codeList.SelectedNode = findNode;
                        findNode.Checked = true;
                        findNode.ExpandAll();//展开所有节点
                        findNode.Checked = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Searches depth-first, and only below the given node: the node passed in is never
        /// compared itself. For each child it searches the child's descendants before testing the
        /// child's own Text, so a matching descendant wins over the child. The comparison is an
        /// exact, case-sensitive string.Equals; for example, "RB1710" matches a contract leaf but
        /// not a commodity whose text merely contains it.
        /// </summary>
        private TreeNode FindNode(TreeNode node, string name)
        {
            try
            {
                TreeNode result=null;
                foreach (TreeNode child in node.Nodes)
                {
                    if (child.Nodes.Count != 0)
                    {
                        result = FindNode(child, name);
                        if (result != null)
                            return result;
                    }
                    if (string.Equals(child.Text, name))
                    {
                        return child;
                    }
                }
                // Reaching here means no match, because any non-null result from the recursion was
                // already returned; the method returns null.
                return result;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return null;
            }
        }

        /// <summary>
        /// Acts only on the tree's SelectedNode, and only when its Name is "FuturesHeYue" or
        /// "FuturesCNHeYue"; exchange and commodity nodes are ignored. Nothing changes if no
        /// StockInfo is found for the code or if no text box in tradeDic is empty. With no selected
        /// node, reading selNode.Name throws, and the exception is caught and logged.
        /// </summary>
        private void addHeYueToList()
        {
            try
            {
                TreeNode selNode = treeView_codeList.SelectedNode;
                if (selNode.Name == "FuturesHeYue")//期货
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(selNode.Text);
                    if (stockInfo == null)
                        return;
                    // FirstOrDefault on the dictionary returns a default KeyValuePair when every
                    // box is filled, and its Key is null, hence the null check. Boxes are taken in
                    // the dictionary's enumeration order.
                    ZDTextBoxBack textbox = tradeDic.FirstOrDefault(x => GlobalFunctions.isNull(x.Key.Text)).Key;
                    if (textbox == null)
                        return;
                    // The StockInfo is stored before the box text is set, so the box and its
                    // dictionary entry are updated together.
                    tradeDic[textbox] = stockInfo;
                    textbox.Text = selNode.Text;
                }
                else if (selNode.Name == "FuturesCNHeYue")//内盘期货
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(selNode.Text);
                    if (stockInfo == null)
                        return;
                    ZDTextBoxBack textbox = tradeDic.FirstOrDefault(x => GlobalFunctions.isNull(x.Key.Text)).Key;
                    if (textbox == null)
                        return;
                    tradeDic[textbox] = stockInfo;
                    textbox.Text = selNode.Text;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// The handler does not use e.Node; it relies on the tree's SelectedNode.
        /// </summary>
        private void treeView_codeList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体节点双击添加合约操作");
                addHeYueToList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Applies the global theme colours to the code tree and the "double-click to select" hint
        /// label.
        /// </summary>
        private void SetControlColor()
        {
            treeView_codeList.BackColor = GlobalValues.MainBackColor;
            treeView_codeList.ForeColor = GlobalValues.MainFontColor;
            label_doubleSelected.ForeColor = GlobalValues.MarketHeaderForeColor;
        }


        #region 初始化DataGridView
        /// <summary>
        /// Sets up a read-only, virtual-mode grid from the StrategyList column file. Every column
        /// is hidden and then only "name" is shown, sized to the grid width minus 5, with a
        /// localized header. The event handlers are attached here, so the method is meant to run
        /// once; a second call would subscribe them again.
        /// </summary>
        private void initDataGridView()
        {
            try
            {
                dgv_StrategyList.BorderStyle = BorderStyle.None;
                dgv_StrategyList.ReadOnly = true;
                dgv_StrategyList.AllowDrop = true;
                dgv_StrategyList.AutoGenerateColumns = false;
                dgv_StrategyList.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StrategyList, false);
                dgv_StrategyList.Margin = new Padding(0, 0, 0, 0);
                dgv_StrategyList.setSearchListStyle(GlobalValues.DrabetorGe);
                dgv_StrategyList.VirtualMode = true;
                foreach (DataGridViewColumn item in dgv_StrategyList.Columns)
                {
                    item.Visible = false;
                }
                if (dgv_StrategyList.Columns["name"] != null)
                {
                    dgv_StrategyList.Columns["name"].Visible = true;
                    dgv_StrategyList.Columns["name"].Width = dgv_StrategyList.Width - 5;
                    dgv_StrategyList.Columns["name"].HeaderText = GlobalFunctions.getTxtByKey("panel_topLeft1_label_strategyNameSeted", null);
                }
                dgv_StrategyList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv_StrategyList.CellBorderStyle = DataGridViewCellBorderStyle.None;
                dgv_StrategyList.SelectionChanged += DataGridView_Market_SelectionChanged;
                dgv_StrategyList.CellDoubleClick += Dgv_StrategyList_CellDoubleClick;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void Dgv_StrategyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略行情窗体行情列表选中行改变操作");
                // Guards against a missing grid or an empty selection before reading
                // SelectedRows[0].
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }
                // The selected row must be bound to a StockInfo. Its strategyInfo is loaded into
                // the form's controls through InitControlValue.
                StockInfo stockInfo = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                InitControlValue(stockInfo.strategyInfo,false,true);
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

        #region 给控件绑定相关联控件 设置调价、手数、合约和tag属性
        /// <summary>
        /// Forms a two-way pairing by control Name: each spinner's Tag holds its text box's Name,
        /// and the text box's Tag holds the spinner's Name. The spinner numbers are not in field
        /// order (for example zdNumericUpDown3 pairs with txt_safeDeep and zdNumericUpDown21 with
        /// txt_maxOrderNum), so both halves must be edited together.
        /// </summary>
        private void InitControlRelationConfig()
        {
            try
            {
                zdNumericUpDown1.Tag = txt_active_cj.Name;
                zdNumericUpDown2.Tag = txt_passive_cj.Name;
                zdNumericUpDown20.Tag = txt_passive2_cj.Name;
                zdNumericUpDown4.Tag = txt_active_lot.Name;
                zdNumericUpDown5.Tag = txt_passive_lot.Name;
                zdNumericUpDown19.Tag = txt_passive2_lot.Name;
                zdNumericUpDown21.Tag = txt_maxOrderNum.Name;
                zdNumericUpDown6.Tag = txt_SuportQuantity.Name;
                zdNumericUpDown3.Tag = txt_safeDeep.Name;
                zdNumericUpDown7.Tag = txt_mainRange.Name;
                zdNumericUpDown8.Tag = txt_manualPingZhuDongBeyondNum.Name;
                zdNumericUpDown9.Tag = txt_manualZhuiDanBeyondNum.Name;
                zdNumericUpDown10.Tag = txt_autoGuaDanSeconds.Name;
                zdNumericUpDown11.Tag = txt_autoZhuiBeiDongDots.Name;
                zdNumericUpDown12.Tag = txt_autoPingZhuDongDots.Name;
                zdNumericUpDown15.Tag = txt_autoZhiSunDot.Name;
                zdNumericUpDown14.Tag = txt_autoZhiSunZhuiBeiDongDots.Name;
                zdNumericUpDown13.Tag = txt_autoZhiSunPingZhuDongDots.Name;

                txt_active_cj.Tag = zdNumericUpDown1.Name;
                txt_passive_cj.Tag = zdNumericUpDown2.Name;
                txt_passive2_cj.Tag = zdNumericUpDown20.Name;
                txt_active_lot.Tag = zdNumericUpDown4.Name;
                txt_passive_lot.Tag = zdNumericUpDown5.Name;
                txt_passive2_lot.Tag = zdNumericUpDown19.Name;
                txt_maxOrderNum.Tag = zdNumericUpDown21.Name;
                txt_SuportQuantity.Tag = zdNumericUpDown6.Name;
                txt_safeDeep.Tag = zdNumericUpDown3.Name;
                txt_mainRange.Tag = zdNumericUpDown7.Name;
                txt_manualPingZhuDongBeyondNum.Tag = zdNumericUpDown8.Name;
                txt_manualZhuiDanBeyondNum.Tag = zdNumericUpDown9.Name;
                txt_autoGuaDanSeconds.Tag = zdNumericUpDown10.Name;
                txt_autoZhuiBeiDongDots.Tag = zdNumericUpDown11.Name;
                txt_autoPingZhuDongDots.Tag = zdNumericUpDown12.Name;
                txt_autoZhiSunDot.Tag = zdNumericUpDown15.Name;
                txt_autoZhiSunZhuiBeiDongDots.Tag = zdNumericUpDown14.Name;
                txt_autoZhiSunPingZhuDongDots.Tag = zdNumericUpDown13.Name;

                // Each picture box carries the Name of the contract-code text box it belongs to:
                // active, passive and second passive.
                pictureBox1.Tag = txt_active_code.Name;
                pictureBox2.Tag = txt_passive_code.Name;
                pictureBox3.Tag = txt_passive_code2.Name;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 生成strategyId 和 strategyCode
        /// <summary>
        /// The base id is userId + "~" + fCode. The method tries the base first, then base_1,
        /// base_2 and so on, against the fKeyId of every entry in StrategyMarketDataList. For
        /// example, if "u~A_B" and "u~A_B_1" exist, it returns "u~A_B_2".
        /// </summary>
        private string GetStrategyId(string userId, string fCode)
        {
            try
            {
                string temp = userId + "~" + fCode;
                string fKeyId = temp;
                int suffix = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.fKeyId == fKeyId) == 0)
                    {
                        return fKeyId;
                    }
                    fKeyId = temp + "_" + (suffix++);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // The fallback suffix is the current millisecond, as three digits from 000 to 999,
                // and it is not checked against existing ids.
                return userId + "~" + fCode + "_" + System.DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// 获取代码[例如XS1709_RB1710]
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="activeCode"></param>
        /// <param name="passiveCode"></param>
        /// <returns></returns>
        private string GetStrategyCode(string userId, string activeCode, string passiveCode)
        {
            try
            {
                string temp = activeCode + "_" + passiveCode;
                string fCode = temp;
                int suffix = 1;
                while (true)
                {
                    // Here uniqueness is checked only among strategies in StrategyMarketDataList
                    // that have the same userId, so two users can each get the same code.
                    if (GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode) == 0)
                    {
                        return fCode;
                    }
                    fCode = temp + "_" + (suffix++);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return activeCode + "_" + passiveCode + "_" + System.DateTime.Now.ToString("fff");
            }
        }
        /// <summary>
        /// 获取代码[例如XS1709_RB1710_XS1806]
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="codeArray"></param>
        /// <returns></returns>
        private string GetStrategyCode(string userId, string[] codeArray)
        {
            try
            {
                string temp = String.Join("_", codeArray);
                string fCode = temp;
                int suffix = 1;
                while (true)
                {
                    // This overload checks fCode against every entry of StrategyMarketDataListAll,
                    // with no filter on user.
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode) == 0)
                    {
                        return fCode;
                    }
                    fCode = temp + "_" + (suffix++);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return String.Join("_", codeArray) + "_" + System.DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// 获取代码[例如XS1709_RB1710_XS1806]
        /// </summary>
        /// <param name="codeArray"></param>
        /// <returns></returns>
        private string GetStrategyCode(string[] codeArray)
        {
            try
            {
                // This is the overload btn_Set_Click uses. The codes are joined with "_" in array
                // order, so ["XS1709","RB1710"] gives "XS1709_RB1710", then "XS1709_RB1710_1" if
                // that is taken.
                string temp = String.Join("_", codeArray);
                string fCode = temp;
                int suffix = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode) == 0)
                    {
                        return fCode;
                    }
                    fCode = temp + "_" + (suffix++);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return String.Join("_", codeArray) + "_" + System.DateTime.Now.ToString("fff");
            }
        }


        /// <summary>
        /// Builds a display name the same way from contract names, unique by fName across
        /// StrategyMarketDataListAll. For example, ["A","B"] gives "A_B", or "A_B_1" when "A_B" is
        /// used.
        /// </summary>
        private string GetStrategyName(string[] codeArray)
        {
            try
            {
                string temp = String.Join("_", codeArray);
                string fName = temp;
                int suffix = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fName == fName) == 0)
                    {
                        return fName;
                    }
                    fName = temp + "_" + (suffix++);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return String.Join("_", codeArray) + "_" + System.DateTime.Now.ToString("fff");
            }
        }
        #endregion

        #region 计算最小变动价位[]
        /// <summary>
        /// A value the user has already typed is kept. Parity mode always uses the fixed step
        /// 0.0001. If GetDefaultMinChange returns "", the box stays empty, so the next call
        /// computes it again.
        /// </summary>
        public void setDefaultMinChange()
        {
            try
            {
                if (!GlobalFunctions.isNull(txt_minChange.Text))
                {
                    return;
                }
                if (rdo_parity.Checked)
                {
                    txt_minChange.Text = "0.0001";
                    return;
                }
                txt_minChange.Text = GetDefaultMinChange();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Uses the StockInfo of every non-empty contract box in tradeDic order. The result is a
        /// step of the form 0.0…1, whose decimal places are the larger of those in the smallest
        /// contract step and those in the evaluated formula, capped at 7.
        /// </summary>
        private string GetDefaultMinChange()
        {
            try
            {
                List<StockInfo> tradeList = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList();
                // With no filled boxes, Min throws on the empty list, and the catch returns "".
                string minChange = GlobalFunctions.PaseDecimal(tradeList.Min(x => x.minPriceChange).TrimEnd('0')).ToString();
                string formula = this.txt_formula.Text;
                for (int i = 0; i < tradeList.Count; i++)
                {
                    // The placeholders are positional: p1 is replaced by the first filled box's
                    // minPriceChange (trailing zeros trimmed), p2 by the second, and so on.
                    formula = formula.Replace("p" + (i + 1), tradeList[i].minPriceChange.TrimEnd('0'));
                }
                double value = new ZDMathExpr().DoExpression(formula);
                // An expression that evaluates to NaN yields "", which leaves the price-step box
                // empty.
                if (double.IsNaN(value))
                    return "";
                //获取总的小数位数
                int pointCount = minChange.Contains(".") ? minChange.ToString().Split('.')[1].Length : 0;
                // The cast to decimal throws for infinite or out-of-range values; the catch then
                // returns "".
                minChange = ((decimal)value).ToString();    //算出来的value本身可能是科学计数法的字符串 例如XS2007策略间距是7.500000000000001E-05
                int pointCount2 = minChange.Contains(".") ? minChange.ToString().Split('.')[1].Length : 0;
                pointCount = Math.Max(pointCount, pointCount2);
                // For example, a smallest step of 0.5 (1 decimal) and a formula value of 1.5 (1
                // decimal) give pointCount 1 and the result "0.1". A value with 9 decimals is
                // capped to 7, giving "0.0000001".
                pointCount = Math.Min(pointCount, 7);//限制小数位数最大值
                if (pointCount == 0)
                    return "1";
                else
                    return "0.".PadRight(pointCount + 1, '0') + "1";
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return "";
            }
        }
        #endregion

        #region 设置策略控件的点击事件
        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                //首先验证主动合约和被动合约是否为空
                Control tempControl = this.txt_active_code;
                // The active contract is required. At least one of the two passive contracts must
                // also be filled in, checked by the next condition.
                if (string.IsNullOrEmpty(tempControl.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036", null));
                    tempControl.Focus();
                    return;
                }
                if (GlobalFunctions.isNull(this.txt_passive_code.Text) && GlobalFunctions.isNull(this.txt_passive_code2.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036", null));
                    // When both passive boxes are empty, focus moves to the first passive box.
                    txt_passive_code.Focus();
                    return;
                }
                //根据已选合约生成不重复的策略代码和名称
                Dictionary<ZDTextBoxBack, StockInfo> tradeDicCheck = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).ToDictionary(x => x.Key, x => x.Value);
                this.txt_strategyCode.Text = GetStrategyCode(tradeDicCheck.Keys.Select(x => x.Text).ToArray());
                this.txt_strategyName.Text = GetStrategyName(tradeDicCheck.Values.Select(x => x.name).ToArray());
                //计算最小变动价位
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
