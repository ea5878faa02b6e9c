/*
 * Builds the contract picker of the new-strategy form and turns the picked contracts into strategy
 * identifiers. ReadDataToTree fills treeView_codeList as a root, then exchanges, then commodities,
 * then contracts, from global lists. Double-clicking a contract leaf puts its StockInfo into the
 * first empty leg text box in tradeDic. It then runs btn_Set_Click, which derives a unique
 * strategy code and name from the filled legs and a default minimum price step. The GetStrategy*
 * helpers keep identifiers unique by appending _1, _2 and so on, and nearly every method logs
 * exceptions instead of throwing.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BaseLib;
using GroupTradeLib;
#endregion
namespace VelnoVik
{
    public partial class FormStrategyCreateNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// Each call appends one new root node, captioned by the "Common_cmbtradeType_0" text key
        /// and named "0", so calling it twice shows two roots. Contract leaves carry the contract
        /// code as Text and the marker "FuturesHeYue" as Name, which addHeYueToList tests.
        /// </summary>
        private void ReadDataToTree()
        {
            try
            {
                int index = 0;
                TreeNode groupNode = new TreeNode();
                groupNode.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + index, null);
                groupNode.Name = index + "";
                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    BaseLib.Bean.JiaoYiSuoInfo js = GlobalValues.ExchangeList[i];
                    // Exchanges for which isInnerFuturesContract is true get no node at all, so
                    // their commodities never appear in this tree.
                    if (GlobalFunctions.isInnerFuturesContract(js.code)) continue;
                    node.Text = js.name + "[" + js.code + "]";
                    node.Name = js.code;
                    groupNode.Nodes.Add(node);
                    // The exchange whose name equals KUAQI_NAME collects every commodity of type
                    // "S", whatever exchange it belongs to. Every other exchange gets only its own
                    // commodities that are not of type "S", so each "S" commodity is listed once,
                    // under that exchange.
                    if (js.name == GlobalConstants.KUAQI_NAME)
                    {
                        List<UseContract> commodityList = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                        for (int j = 0; j < commodityList.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = commodityList[j].CommodityFName;
                            nodeCommondity.Name = commodityList[j].FCommodityNo;
                            node.Nodes.Add(nodeCommondity);
                            // Contracts are matched on the commodity's own exchange rather than
                            // js.code, because an "S" commodity can belong to an exchange other
                            // than the node it hangs under.
                            List<UseContract> contractList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == commodityList[j].FExchangeNo && p.FCommodityNo == nodeCommondity.Name);
                            for (int k = 0; k < contractList.Count; k++)
                            {
                                TreeNode nodeContract = new TreeNode();
                                nodeContract.Text = contractList[k].code;
                                // Name is a kind marker, not the code; lookups by code go through
                                // Text (see FindNode).
                                nodeContract.Name = "FuturesHeYue";
                                nodeCommondity.Nodes.Add(nodeContract);
                            }
                        }
                    }
                    else
                    {
                        List<UseContract> commondityList = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == js.code && p.FCommodityType != "S");
                        for (int j = 0; j < commondityList.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = commondityList[j].CommodityFName;
                            nodeCommondity.Name = commondityList[j].FCommodityNo;
                            node.Nodes.Add(nodeCommondity);

                            List<UseContract> contractList = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == js.code && p.FCommodityNo == nodeCommondity.Name);
                            for (int k = 0; k < contractList.Count; k++)
                            {
                                TreeNode nodeContract = new TreeNode();
                                nodeContract.Text = contractList[k].code;
                                nodeContract.Name = "FuturesHeYue";
                                nodeCommondity.Nodes.Add(nodeContract);
                            }
                        }
                    }

                }
                // The root is attached only after its whole subtree is built, so the view gets the
                // finished branch in one add.
                treeView_codeList.Nodes.Add(groupNode);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Searches below each root for the first node whose Text equals nodeCode exactly, which
        /// can be a contract code or a commodity name. The root captions themselves are never
        /// compared. On a hit the tree is focused, the node is selected, checked and expanded, and
        /// the search stops. With no hit nothing changes.
        /// </summary>
        public void searchNode(string nodeCode)
        {
            try
            {
                foreach (TreeNode item in treeView_codeList.Nodes)
                {
                    TreeNode tn = FindNode(item, nodeCode);
                    if (tn != null)
                    {
                        // The tree gets focus first so that the selection set next is visible as
                        // the active one.
                        treeView_codeList.Select();
                        treeView_codeList.SelectedNode = tn;
                        tn.Checked = true;
                        tn.ExpandAll();
                        tn.Checked = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Depth-first search over the descendants of node, which never tests node itself. Each
        /// child's subtree is searched before the child's own Text is compared, so a matching
        /// descendant wins over a matching parent. Returns null when nothing matches or when an
        /// exception is logged.
        /// </summary>
        private TreeNode FindNode(TreeNode node, string name)
        {
            try
            {
                TreeNode rn = null;
                foreach (TreeNode item in node.Nodes)
                {
                    if (item.Nodes.Count != 0)
                    {
                        if ((rn = FindNode(item, name)) != null)
                        {
                            return rn;
                        }
                    }
                    // string.Equals is ordinal and case-sensitive, so "IF2409" does not match
                    // "if2409".
                    if (string.Equals(item.Text, name))
                    {
                        return item;
                    }
                }
                return rn;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Only nodes named "FuturesHeYue" or "FuturesCNHeYue" are acted on, each with its own
        /// StockInfo lookup. Exchange and commodity nodes are ignored. A null SelectedNode throws
        /// and ends up in the log.
        /// </summary>
        private void addHeYueToList()
        {
            try
            {
                TreeNode tn = treeView_codeList.SelectedNode;
                if (tn.Name == "FuturesHeYue")
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(tn.Text);
                    if (stockInfo == null) return;
                    // Picks the first tradeDic entry, in enumeration order, whose text box is
                    // empty. When all are filled, FirstOrDefault yields a default KeyValuePair
                    // whose Key is null, which the next check catches.
                    ZDTextBoxBack txt_use = tradeDic.Where(x => GlobalFunctions.isNull(x.Key.Text)).FirstOrDefault().Key;
                    if (txt_use == null)
                    {
                        return;
                    }
                    // The StockInfo and the box text are set together. Other methods decide which
                    // legs are in use by checking the box Text, then read the paired StockInfo.
                    tradeDic[txt_use] = stockInfo;
                    txt_use.Text = tn.Text;
                }
                else if (tn.Name == "FuturesCNHeYue")
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(tn.Text);
                    if (stockInfo == null) return;
                    ZDTextBoxBack txt_use = tradeDic.Where(x => GlobalFunctions.isNull(x.Key.Text)).FirstOrDefault().Key;
                    if (txt_use == null)
                    {
                        return;
                    }
                    tradeDic[txt_use] = stockInfo;
                    txt_use.Text = tn.Text;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// After the add, code, name and minimum step are recalculated even if no leg was filled.
        /// The null arguments are fine because btn_Set_Click does not read them.
        /// </summary>
        private void treeView_codeList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体节点双击添加合约操作");
                addHeYueToList();
                btn_Set_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SetControlColor()
        {
            treeView_codeList.BackColor = GlobalValues.MainBackColor;
            treeView_codeList.ForeColor = GlobalValues.MainFontColor;

            label_doubleSelected.ForeColor = GlobalValues.MarketHeaderForeColor;
        }

        /// <summary>
        /// Columns come from the configured column file and are then all hidden, except "name". The
        /// name column is sized to the grid width minus 5 and given a localized header. Each call
        /// attaches both event handlers again.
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

                foreach (DataGridViewColumn col in dgv_StrategyList.Columns)
                {
                    col.Visible = false;
                }


                if (dgv_StrategyList.Columns["name"] != null)
                {
                    dgv_StrategyList.Columns["name"].Visible = true;
                    dgv_StrategyList.Columns["name"].Width = dgv_StrategyList.Width - 5;
                    dgv_StrategyList.Columns["name"].HeaderText = GlobalFunctions.getTxtByKey("panel_topLeft1_label_strategyNameSeted");
                }

                dgv_StrategyList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv_StrategyList.CellBorderStyle = DataGridViewCellBorderStyle.None;

                dgv_StrategyList.SelectionChanged += DataGridView_Market_SelectionChanged;
                dgv_StrategyList.CellDoubleClick += Dgv_StrategyList_CellDoubleClick;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Loads the strategyInfo of the first selected row's bound StockInfo into the form through
        /// InitControlValue. A row not bound to a StockInfo gives null and throws, and the
        /// exception is logged.
        /// </summary>
        private void Dgv_StrategyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略行情窗体行情列表选中行改变操作");
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }
                StockInfo stock = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                InitControlValue(stock.strategyInfo, false, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each numeric spinner and its text box store each other's Name in Tag, so either control
        /// can find its partner by name. The three picture boxes link one way only, to the active
        /// and two passive code boxes.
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

                pictureBox1.Tag = txt_active_code.Name;
                pictureBox2.Tag = txt_passive_code.Name;
                pictureBox3.Tag = txt_passive_code2.Name;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Starts from "userId~fCode" and, while any entry in StrategyMarketDataList already has
        /// that fKeyId, tries base_1, base_2, and so on. Example: with "u1~IF_IH" and "u1~IF_IH_1"
        /// taken, the result is "u1~IF_IH_2". Every attempt scans the whole list.
        /// </summary>
        private string GetStrategyId(string userId, string fCode)
        {
            try
            {
                string tempId = userId + "~" + fCode;
                string fKeyId = tempId;
                int tempIndex = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.fKeyId == fKeyId) == 0)
                    {
                        return fKeyId;
                    }
                    fKeyId = tempId + "_" + tempIndex++;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // The fallback appends the current millisecond ("fff", three digits) and is not
                // checked against existing ids.
                return userId + "~" + fCode + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// Uniqueness here is per user: only entries in StrategyMarketDataList with the same userId
        /// and fCode count as taken, and the base is activeCode_passiveCode.
        /// </summary>
        private string GetStrategyCode(string userId, string activeCode, string passiveCode)
        {
            try
            {
                string tempcode = activeCode + "_" + passiveCode;
                string fCode = tempcode;
                int tempIndex = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode) == 0)
                    {
                        return fCode;
                    }
                    fCode = tempcode + "_" + tempIndex++;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return activeCode + "_" + passiveCode + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// Joins the codes with "_" and checks fCode against StrategyMarketDataListAll, adding _1,
        /// _2 and so on until no entry matches.
        /// </summary>
        private string GetStrategyCode(string userId, string[] codeArray)
        {
            try
            {
                string tempcode = string.Join("_", codeArray);
                string fCode = tempcode;
                int tempIndex = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode) == 0)
                    {
                        return fCode;
                    }
                    fCode = tempcode + "_" + tempIndex++;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// This is the overload btn_Set_Click uses. Example: legs "IF2409" and "IH2409" give
        /// "IF2409_IH2409", or "IF2409_IH2409_1" if that is already taken anywhere in
        /// StrategyMarketDataListAll.
        /// </summary>
        private string GetStrategyCode(string[] codeArray)
        {
            try
            {
                string tempcode = string.Join("_", codeArray);
                string fCode = tempcode;
                int tempIndex = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode) == 0)
                    {
                        return fCode;
                    }
                    fCode = tempcode + "_" + tempIndex++;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// Same suffixing scheme as the code generators, but tested against fName, so names and
        /// codes are made unique independently.
        /// </summary>
        private string GetStrategyName(string[] codeArray)
        {
            try
            {
                string tempcode = string.Join("_", codeArray);
                string fName = tempcode;
                int tempIndex = 1;
                while (true)
                {
                    if (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fName == fName) == 0)
                    {
                        return fName;
                    }
                    fName = tempcode + "_" + tempIndex++;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// Never overwrites a value already in txt_minChange. Parity mode always uses 0.0001.
        /// Otherwise the value comes from GetDefaultMinChange, and an empty string from it leaves
        /// the box empty.
        /// </summary>
        public void setDefaultMinChange()
        {
            try
            {
                if (!GlobalFunctions.isNull(txt_minChange.Text)) return;
                if (rdo_parity.Checked)
                {
                    txt_minChange.Text = "0.0001";
                }
                else
                {
                    txt_minChange.Text = GetDefaultMinChange();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Returns a tick string with as many decimals as the finer of two values, capped at 7. One
        /// is the Min over the legs' minPriceChange strings. The other is the formula evaluated
        /// with p1, p2 and so on replaced by those ticks. Example: ticks "0.2" and "0.05" with
        /// formula "p1-p2" evaluate to 0.15, so both have 2 decimals and the result is "0.01". NaN
        /// or an exception gives "".
        /// </summary>
        private string GetDefaultMinChange()
        {
            try
            {
                // Only legs whose text box is filled count, and their order decides which leg
                // becomes p1, p2 and so on.
                List<StockInfo> stock = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList();
                // Trailing zeros are trimmed before parsing, so "0.50" counts as one decimal
                // place, not two.
                string result = GlobalFunctions.PaseDecimal(stock.Min(x => x.minPriceChange).TrimEnd('0')).ToString();
                string temp = txt_formula.Text;
                for (int i = 0; i < stock.Count(); i++)
                {
                    temp = temp.Replace("p" + (i + 1), stock[i].minPriceChange.TrimEnd('0'));
                }
                double formula_result = new ZDMathExpr().DoExpression(temp);
                if (double.IsNaN(formula_result))
                {
                    return "";
                }
                // result still holds the parsed minimum tick here, so this counts its decimal
                // places before result is reused for the formula value.
                int result_count = result.Contains(".") ? result.ToString().Split('.')[1].Length : 0;
                // The cast to decimal turns the double into a decimal, so 0.15 is written out as
                // "0.15" and its decimal places can be counted.
                result = ((decimal)formula_result).ToString();
                int formula_result_count = result.Contains(".") ? result.ToString().Split('.')[1].Length : 0;
                result_count = Math.Max(result_count, formula_result_count);
                result_count = Math.Min(result_count, 7);
                // Zero decimals on both sides means an integer step, so "1" is returned.
                if (result_count == 0)
                {
                    return "1";
                }
                else
                {
                    // PadRight fills "0." with zeros to result_count + 1 characters, and the
                    // integer 1 is appended. Example: result_count 3 gives "0.0" + "0" = "0.00",
                    // then "0.001"; 7 gives "0.0000001".
                    return "0.".PadRight(result_count + 1, '0') + 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// Needs an active code and at least one passive code. Otherwise it focuses the missing box
        /// and stops without touching code, name or minimum step.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                ZDTextBoxBack txt_use = txt_active_code;
                if (string.IsNullOrEmpty(txt_use.Text))
                {
                    txt_use.Focus(); return;
                }
                if (GlobalFunctions.isNull(txt_passive_code.Text) && GlobalFunctions.isNull(txt_passive_code2.Text))
                {
                    txt_passive_code.Focus(); return;
                }
                // Only filled legs are kept, in tradeDic order. That order fixes the order of
                // parts in the code and name, and the p1/p2 numbering used by GetDefaultMinChange.
                Dictionary<ZDTextBoxBack, StockInfo> usedDic = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).ToDictionary(x => x.Key, x => x.Value);
                // The strategy code joins the contract codes shown in the boxes, while the name
                // below joins the StockInfo names.
                txt_strategyCode.Text = GetStrategyCode(usedDic.Keys.Select(x => x.Text).ToArray());
                txt_strategyName.Text = GetStrategyName(usedDic.Values.Select(x => x.name).ToArray());
                // The minimum step is filled last and only if still empty, so changing legs after
                // a first set keeps the earlier value.
                setDefaultMinChange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
