/*
 * Sets up and fills the strategy editor: it resets every input to new-strategy defaults, loads a
 * saved StrategyCombination into the form (optionally moving each leg to its next contract month),
 * builds the exchange/commodity/contract tree, and generates unique strategy ids, codes and names.
 * controlGroupDic maps each leg's code box to its group of controls, and its key order is taken as
 * the leg order. tradeDic maps the same code boxes to the StockInfo chosen for that leg, with null
 * meaning no instrument. strategyId records which saved strategy is being edited, and an empty
 * value means the form holds a new one. InitTradeDic registers the code boxes in tradeDic; tree
 * double-clicks and grid double-clicks feed contracts or whole strategies into the form.
 */
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using DevExpress.XtraTab;
using TelnoRio.Common;
using FenneLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseLib;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew2 : ZDBaseForm, FormInterface
    {
        #region 初始化

        /// <summary>
        /// Puts the form into its blank new-strategy state: difference pricing, formula "p1-p2",
        /// default chase counts of 5 and dots of 0. Every leg is cleared and its tradeDic entry set
        /// to null.
        /// </summary>
        private  void InitControlDefaultValue()
        {
            try
            {
                strategyId = "";//更改后的新策略ID，用于保存管理器时删除更改后多余的策略

                //基础策略设置
                txt_strategyCode.Text = "";
                txt_strategyName.Text = "";
                rdo_difference.Checked = true;
                rdo_parity.Checked = !rdo_difference.Checked;
                txt_formula.Text = "p1-p2";
                txt_minChange.Text = "";
                txt_maxOrderNum.Text = "";
                comboBox_triggerMode_1.SelectedIndex = 0;

                //成交控制
                txt_SuportQuantity.Text = "";
                txt_safeDeep.Text = "";
                txt_mainRange.Text = "";
                txt_manualZhuiDanBeyondNum.Text = "5";
                txt_manualPingZhuDongBeyondNum.Text = "5";

                txt_autoGuaDanSeconds.Text = "";//追单秒数
                txt_autoZhuiBeiDongDots.Text = "0";//自动追单跳数
                txt_autoPingZhuDongDots.Text = "";//自动撤单跳数
                txt_autoZhiSunDot.Text = "";//自动止损点数
                txt_autoZhiSunZhuiBeiDongDots.Text = "0";//止损追备动跳数
                txt_autoZhiSunPingZhuDongDots.Text = "";//止损平主动跳


                // The key at index 0 is treated as the first leg and gets buy, every other leg
                // gets sell, and each leg defaults to quantity 1. Nulling tradeDic here keeps a
                // StockInfo from a previously loaded strategy from surviving into the new one.
                for (int z = 0; z < controlGroupDic.Count; z++)
                {
                    ZDTextEdit zDTextEdit = controlGroupDic.Keys.ToList()[z];
                    ControlGroup controlGroup = controlGroupDic[zDTextEdit];

                    zDTextEdit.Text = "";
                    controlGroup.PictureBox.Visible = true;
                    controlGroup.Direction.Text = z == 0 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    controlGroup.OrderType.SelectedIndex = 0;
                    controlGroup.PriceTolerance.Text = "";
                    controlGroup.Quantity.Text = "1";
                    tradeDic[zDTextEdit] = null;
                }
                // The general enable runs first; the three checkboxes are then explicitly enabled,
                // checked and made editable, so a new strategy always starts with them on.
                this.SetControlEnabled(true);
                chk_4.Enabled = true;
                chk_5.Enabled = true;
                chk_6.Enabled = true;
                chk_4.Checked = true;
                chk_5.Checked = true;
                chk_6.Checked = true;
                chk_4.ReadOnly = false;
                chk_5.ReadOnly = false;
                chk_6.ReadOnly = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies a saved strategy into the form, and decides through flg whether the controls end
        /// up editable. A null strategy returns with the form unchanged. With isChangeMonth,
        /// strategyId is cleared so saving creates a new strategy, and flg stays true. Otherwise
        /// strategyId becomes "userId~fCode". If CanModifyStrategy refuses, a message is shown and
        /// flg is false. If it allows editing and noticeFlag is set, strategies with filled active
        /// quantity trigger an OK/Cancel prompt whose default is Cancel. Cancelling leaves flg
        /// false. In every case the fields are still filled, only locked.
        /// </summary>
        private void InitControlValue(StrategyCombination strategy,bool isChangeMonth=false,bool noticeFlag=true)
        {
            try
            {
                if (strategy == null)
                {
                    return;
                }
                var flg = isChangeMonth;
                if (isChangeMonth)
                {
                    strategyId = "";//更改月份时新策略为空变为新建
                }
                else
                {
                    strategyId = strategy.userId + "~" + strategy.fCode;
                    flg = GlobalFunctions.CanModifyStrategy(strategy.fCode);//正在作战指令的策略不能修改
                    if (!flg)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100522"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                    else if(noticeFlag)
                    {//有成交的提示
                        // Sums zhudongFilledNum over all entrusted orders of this strategy code;
                        // any positive total, e.g. 2 + 0 + 1 = 3, means something has already
                        // filled.
                        if (GlobalValues.WeiTuoDataListStrategy.Where(x => x.code == strategy.fCode).Sum(x => x.zhudongFilledNum) > 0)
                        {
                            flg = (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100657"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK);
                        }
                    }
                }
                //基础策略设置
                txt_strategyCode.Text = strategy.fCode;
                txt_strategyName.Text = strategy.fName;
                // A priceTypeReal of 1 selects difference mode; any other value selects parity.
                rdo_difference.Checked = (strategy.priceTypeReal == 1);
                rdo_parity.Checked = !rdo_difference.Checked;
                txt_minChange.Text = strategy.minChangePrice.ToString();
                txt_maxOrderNum.Text = strategy.maxNum.ToString();
                // triggerMethod is stored 1-based, so a stored 2 selects combo index 1.
                comboBox_triggerMode_1.SelectedIndex = strategy.triggerMethod - 1;

                //成交控制
                txt_SuportQuantity.Text = strategy.SuportQuantity.ToString();
                txt_safeDeep.Text = strategy.safeDeep.ToString(); ;
                txt_mainRange.Text = strategy.mainRange.ToString(); ;
                txt_manualZhuiDanBeyondNum.Text = strategy.manualZhuiDanBeyondNum.ToString();
                txt_manualPingZhuDongBeyondNum.Text = strategy.manualPingZhuDongBeyondNum.ToString();

                txt_autoGuaDanSeconds.Text = strategy.autoGuaDanSeconds.ToString();//追单秒数
                txt_autoZhuiBeiDongDots.Text = strategy.autoZhuiBeiDongDotsDisplay;//自动追单跳数
                txt_autoPingZhuDongDots.Text = strategy.autoPingZhuDongDotsDisplay;//自动撤单跳数
                txt_autoZhiSunDot.Text = strategy.autoZhiSunDot.ToString();//自动止损点数
                txt_autoZhiSunZhuiBeiDongDots.Text = strategy.autoZhiSunZhuiBeiDongDotsDisplay;//止损追备动跳数
                txt_autoZhiSunPingZhuDongDots.Text = strategy.autoZhiSunPingZhuDongDotsDisplay;//止损平主动跳


                //品种相关设置
                var mapInfoList = strategy.selfList.OrderBy(x=>x.model).OrderBy(x=>x.indexNo).ToList();
                // There are more detail rows than leg groups. The error is logged and the extra
                // rows are dropped; for example, 4 details with 3 groups keep only the first 3
                // after sorting.
                if (strategy.selfList.Count > controlGroupDic.Count)
                {
                    GlobalFunctions.logOperation("明细数据错误");
                    mapInfoList=mapInfoList.Take(controlGroupDic.Count).ToList();
                }
                var hasTrans = false;//转月成功标识
                // The z-th sorted detail fills the z-th code box. tradeDic is first set from the
                // saved detail, so a leg that cannot be rolled keeps its original instrument.
                for (int z = 0; z < mapInfoList.Count; z++)
                {
                    StrategyDetailDef strategyDetailInfo = mapInfoList[z];
                    ZDTextEdit zDTextEdit = controlGroupDic.Keys.ToList()[z];
                    ControlGroup controlGroup = controlGroupDic[zDTextEdit];


                    tradeDic[zDTextEdit] = GlobalFunctions.getStockInfoByStrategyDetailInfo(strategyDetailInfo);

                    zDTextEdit.Text = strategyDetailInfo.code;
                    controlGroup.Direction.Text = strategyDetailInfo.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    // priceType is 1-based like triggerMethod.
                    controlGroup.OrderType.SelectedIndex = strategyDetailInfo.priceType - 1;
                    controlGroup.PriceTolerance.Text = strategyDetailInfo.priceTolerance.ToString();
                    controlGroup.Quantity.Text = strategyDetailInfo.quantity.ToString();

                    // Rolling a leg: codeType "1" searches the futures contract list and "2" the
                    // inner futures list. The search looks for the same commodity with a different
                    // code and an integer contract number above the current one, then takes the
                    // first by FContractNo. For example, a current "2406" with candidates "2409"
                    // and "2412" yields "2409". For other codeType values heyue stays the current
                    // contract.
                    if (isChangeMonth)//转月
                    {
                        var heyue = GlobalFunctions.getContractInfoByStrategyDetailDef(strategyDetailInfo);
                        if (heyue!=null)
                        {
                            if (strategyDetailInfo.codeType =="1")
                            {
                                heyue=GlobalValues.ContractListFutures.Where(x=>x.FCommodityNo == heyue.FCommodityNo && x.code != heyue.code&&GlobalFunctions.PaseInt(x.FContractNo)> GlobalFunctions.PaseInt(heyue.FContractNo)).OrderBy(x=>x.FContractNo).FirstOrDefault();
                            }
                            else if (strategyDetailInfo.codeType == "2")
                            {
                                heyue = GlobalValues.ContractListFuturesInner.Where(x => x.FCommodityNo == heyue.FCommodityNo && x.code != heyue.code && GlobalFunctions.PaseInt(x.FContractNo) > GlobalFunctions.PaseInt(heyue.FContractNo)).OrderBy(x => x.FContractNo).FirstOrDefault();
                            }
                            
                            // A null result means no later contract exists. The leg then keeps its
                            // saved code and StockInfo, and does not count as rolled.
                            if (heyue != null)//有可用合约
                            {
                                // The StockInfo lookup follows the leg's codeType, so the new code
                                // is resolved in the same market list it came from.
                                if (strategyDetailInfo.codeType == "3")
                                {
                                    tradeDic[zDTextEdit] = GlobalFunctions.getStockInfoSpotGold(heyue.code);
                                }
                                else if (strategyDetailInfo.codeType == "1")
                                {
                                    tradeDic[zDTextEdit] = GlobalFunctions.getStockInfoFutures(heyue.code);
                                }
                                else if (strategyDetailInfo.codeType == "2")
                                {
                                    tradeDic[zDTextEdit] = GlobalFunctions.getStockInfoFuturesInner(heyue.code);
                                }
                                zDTextEdit.Text = heyue.code;
                                // Set if at least one leg rolled, which decides below whether the
                                // set-button handler runs.
                                hasTrans = true;
                            }
                        }
                    }
                }

                // Leg groups beyond the loaded details are blanked and their tradeDic entries
                // nulled, so an earlier strategy's extra leg is not left behind. The first such
                // group takes its direction from the last loaded leg.
                for (int z = mapInfoList.Count; z < controlGroupDic.Count; z++)
                {
                    StrategyDetailDef strategyDetailInfo = mapInfoList[z - 1];
                    ZDTextEdit zDTextEdit = controlGroupDic.Keys.ToList()[z];
                    ControlGroup controlGroup = controlGroupDic[zDTextEdit];
                    
                    
                    zDTextEdit.Text = "";
                    controlGroup.Direction.Text = strategyDetailInfo.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    controlGroup.OrderType.SelectedIndex = 0;
                    controlGroup.PriceTolerance.Text = "";
                    controlGroup.Quantity.Text = "";
                    tradeDic[zDTextEdit] = null;
                }

                // Calls the set-button handler with null arguments only after every leg has been
                // rolled and the leftover groups cleared.
                if (hasTrans)//转月成功完成设置
                {
                    btn_Set_Click(null, null);
                }
                // The saved formula is written after the set handler, so the text box ends up
                // holding the strategy's stored formula.
                txt_formula.Text = strategy.priceFormula;


                // flg is false when the strategy cannot be modified or the fill prompt was
                // cancelled, which leaves a read-only view.
                SetControlEnabled(flg);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        #endregion

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Registers the three code boxes in tradeDic with no instrument. Dictionary.Add throws on
        /// a repeated key, so a second call fails and only gets logged. addHeYueToList relies on
        /// these entries to find an empty box.
        /// </summary>
        private void InitTradeDic()
        {
            try
            {
                tradeDic.Add(txt_active_code, null);
                tradeDic.Add(txt_passive_code, null);
                tradeDic.Add(txt_passive_code2, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds one root node, named "0" with text from the key "Common_cmbtradeType_0". Under it
        /// are exchanges (inner futures exchanges skipped), then commodities, then contract codes.
        /// Contract nodes are named "FuturesHeYue", which addHeYueToList matches on. The root is
        /// attached only after the whole tree is built, so an exception midway leaves the tree
        /// without this root.
        /// </summary>
        private void ReadDataToTree()
        {
            try
            {
                #region 数据读取到TreeView
                int number = 0;
                TreeNode nodeExchange = new TreeNode();
                nodeExchange.Text = GlobalFunctions.getTxtByKey("Common_cmbtradeType_" + number);
                nodeExchange.Name = number.ToString();
                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    TreeNode nodeExchange_ = new TreeNode();

                    JiaoYiSuoInfo json = GlobalValues.ExchangeList[i];
                    if (GlobalFunctions.isInnerFuturesContract(json.code))
                    {
                        continue;
                    }
                    nodeExchange_.Text = json.name + "[" + json.code + "]";
                    nodeExchange_.Name = json.code;
                    nodeExchange.Nodes.Add(nodeExchange_);
                    // The exchange named KUAQI_NAME collects every commodity of type "S"
                    // regardless of exchange. Other exchanges list only their own commodities that
                    // are not of type "S", so each commodity appears under exactly one of these
                    // groupings.
                    if (json.name == GlobalConstants.KUAQI_NAME)
                    {
                        List<UseContract> list_kaquiGuoNei = GlobalValues.CommondityListFutures.FindAll(p => { return p.FCommodityType == "S"; });

                        for (int j = 0; j < list_kaquiGuoNei.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = list_kaquiGuoNei[j].CommodityFName;
                            nodeCommondity.Name = list_kaquiGuoNei[j].FCommodityNo;
                            nodeExchange_.Nodes.Add(nodeCommondity);

                            // Contracts are matched by the commodity's exchange and commodity
                            // number, so same-numbered commodities on other exchanges are not
                            // mixed in.
                            List<UseContract> list_KaquiHeyueList = GlobalValues.ContractListFutures.FindAll(p => { return p.FExchangeNo == list_kaquiGuoNei[j].FExchangeNo && p.FCommodityNo == nodeCommondity.Name; });
                            for (int k = 0; k < list_KaquiHeyueList.Count; k++)
                            {
                                TreeNode nodeHeyue = new TreeNode();
                                nodeHeyue.Text = list_KaquiHeyueList[k].code;
                                nodeHeyue.Name = "FuturesHeYue";
                                nodeCommondity.Nodes.Add(nodeHeyue);
                            }
                        }
                    }
                    else
                    {
                        List<UseContract> list_kaquiLixiao = GlobalValues.CommondityListFutures.FindAll(p => { return p.FExchangeNo == json.code && p.FCommodityType != "S"; });

                        for (int j = 0; j < list_kaquiLixiao.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = list_kaquiLixiao[j].CommodityFName;
                            nodeCommondity.Name = list_kaquiLixiao[j].FCommodityNo;
                            nodeExchange_.Nodes.Add(nodeCommondity);

                            List<UseContract> list_KaquiLixiaoHeyueList = GlobalValues.ContractListFutures.FindAll(p => { return p.FExchangeNo == json.code && p.FCommodityNo == nodeCommondity.Name; });

                            for (int k = 0; k < list_KaquiLixiaoHeyueList.Count; k++)
                            {
                                TreeNode nodeHeyue = new TreeNode();
                                nodeHeyue.Text = list_KaquiLixiaoHeyueList[k].code;
                                nodeHeyue.Name = "FuturesHeYue";
                                nodeCommondity.Nodes.Add(nodeHeyue);
                            }
                        }
                    }
                }
                treeView_codeList.Nodes.Add(nodeExchange);
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Searches each root's descendants for a node whose text equals nodeCode. At the first hit
        /// it focuses the tree, selects and checks that node and expands its subtree, then stops.
        /// No match leaves the selection unchanged.
        /// </summary>
        public void searchNode(string nodeCode)
        {
            try
            {
                foreach (TreeNode left in treeView_codeList.Nodes)
                {
                    TreeNode target = FindNode(left, nodeCode);
                    if (target != null)
                    {
                        this.treeView_codeList.Select();
                        this.treeView_codeList.SelectedNode = target;
                        target.Checked = true;
                        target.ExpandAll();
                        target.Checked = true;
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
        /// Depth-first search over node's descendants only; node itself is never compared. A
        /// child's subtree is searched before the child is tested, and the comparison is ordinal
        /// and case-sensitive. Returns null when nothing matches or when an exception is logged.
        /// </summary>
        private TreeNode FindNode(TreeNode node, string name)
        {
            try
            {
                TreeNode result = null;
                foreach (TreeNode child in node.Nodes)
                {
                    if (child.Nodes.Count != 0)
                    {
                        result = FindNode(child, name);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                    bool isMatch = string.Equals(child.Text, name);
                    if (isMatch)
                    {
                        return child;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Adds the selected tree contract to the first code box whose text is empty. Nodes named
        /// "FuturesHeYue" resolve through the futures list and "FuturesCNHeYue" through the inner
        /// futures list. Other nodes, unresolvable codes, and a form with no empty box all leave
        /// the form unchanged. A null SelectedNode throws on node.Name and is only logged.
        /// </summary>
        private void addHeYueToList()
        {
            try
            {
                TreeNode node = treeView_codeList.SelectedNode;
                if (node.Name == "FuturesHeYue")
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(node.Text);
                    if (stockInfo == null)
                    {
                        return;
                    }
                    // FirstOrDefault on a dictionary yields a default pair when nothing matches,
                    // whose Key is null; that is what the check below catches.
                    var emptyCodeBox = tradeDic.FirstOrDefault(x => GlobalFunctions.isNull(x.Key.Text)).Key;
                    if (emptyCodeBox == null)
                    {
                        return;
                    }

                    tradeDic[emptyCodeBox] = stockInfo;
                    emptyCodeBox.Text = node.Text;
                    return;
                }
                else if (node.Name == "FuturesCNHeYue")
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(node.Text);
                    if (stockInfo == null)
                    {
                        return;
                    }
                    var emptyCodeBox = tradeDic.FirstOrDefault(x => GlobalFunctions.isNull(x.Key.Text)).Key;
                    if (emptyCodeBox == null)
                    {
                        return;
                    }

                    tradeDic[emptyCodeBox] = stockInfo;
                    emptyCodeBox.Text = node.Text;
                    return;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The set handler runs after every double-click, even when no contract was added.
        /// </summary>
        private void treeView_codeList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体节点双击添加合约操作");

                addHeYueToList();
                btn_Set_Click(null,null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SetControlColor()
        {
            dgv_StrategyList.BackgroundColor = Color.White;
            this.label_doubleSelected.ForeColor = Color.Black;//默认策略脱钩色调
        }

        #region DataGridView_Market

        /// <summary>
        /// Configures the strategy list grid in virtual mode with columns from the configured
        /// display file. All columns are hidden, then "name" is shown at grid width minus 5 with a
        /// localized header. Each call adds another subscription to both events, so this should run
        /// once.
        /// </summary>
        private void initDataGridView()
        {
            try
            {
                dgv_StrategyList.BorderStyle = BorderStyle.None;
                dgv_StrategyList.ReadOnly = true;
                dgv_StrategyList.AllowDrop = true;
                dgv_StrategyList.AutoGenerateColumns = false;
                dgv_StrategyList.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StrategyList);
                dgv_StrategyList.Margin = new Padding(0, 0, 0, 0); ;
                dgv_StrategyList.VirtualMode = true;
                foreach (DataGridViewColumn c in dgv_StrategyList.Columns)
                {
                    c.Visible = false;
                }
                if (dgv_StrategyList.Columns["name"] != null)
                {
                    dgv_StrategyList.Columns["name"].Visible = true;
                    dgv_StrategyList.Columns["name"].Width = dgv_StrategyList.Width - 5;
                    dgv_StrategyList.Columns["name"].HeaderText = GlobalFunctions.getTxtByKey("panel_topLeft1_label_strategyNameSeted");
                }
                dgv_StrategyList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv_StrategyList.CellBorderStyle = DataGridViewCellBorderStyle.None;
                dgv_StrategyList.SelectionChanged += new EventHandler(DataGridView_Market_SelectionChanged);
                dgv_StrategyList.CellDoubleClick += Dgv_StrategyList_CellDoubleClick;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Loads the selected row's strategy through InitControlValue as an edit rather than a
        /// month change, with the fill prompt enabled. A row whose bound item is not a StockInfo
        /// makes info null, and the resulting exception is logged.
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
                StockInfo info = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo);
                this.InitControlValue(info.strategyInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The EventArgs overload is the one subscribed in initDataGridView; it does nothing.
        /// </summary>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView_Market_SelectionChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }
        #endregion

        private void InitControlRelationConfig()//控件恢复缺损时配置
        {
        }

        #region 工具方法

        /// <summary>
        /// Builds "userId~fCode" and, while StrategyMarketDataList already holds that fKeyId, tries
        /// "_1", "_2" and so on. Each suffix is appended to the base, not to the previous try. For
        /// example, with "u~AB" and "u~AB_1" taken the result is "u~AB_2". If the lookup throws,
        /// the fallback suffix is the current milliseconds "000"–"999", which is not checked for
        /// uniqueness.
        /// </summary>
        private string GetStrategyId(string userId, string fCode)
        {
            try
            {
                var fKeyId = userId + "~" + fCode;
                int i = 1;
                while (GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.fKeyId == fKeyId) > 0)//用户主策略中有对应策略即重复 重复后加数字
                {
                    fKeyId = userId + "~" + fCode + "_" + (i++);
                }
                return fKeyId;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return userId + "~" + fCode + "_" + DateTime.Now.ToString("fff");
        }

        /// <summary>
        /// Same numbering scheme, but the code is "active_passive" and duplicates count only among
        /// this user's strategies in StrategyMarketDataList.
        /// </summary>
        private string GetStrategyCode(string userId, string activeCode, string passiveCode)
        {
            try
            {
                var fCode = activeCode + "_" + passiveCode;
                int i = 1;
                while (GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode) > 0)//用户主策略中有对应策略即重复 重复后加数字
                {
                    fCode = activeCode + "_" + passiveCode + "_" + (i++);
                }
                return fCode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return activeCode + "_" + passiveCode + "_" + DateTime.Now.ToString("fff");
        }

        /// <summary>
        /// Joins the leg codes with "_", e.g. {"A","B"} gives "A_B". Duplicates are checked in
        /// StrategyMarketDataListAll against every user's fCode, so the result is unique across all
        /// strategies that list holds.
        /// </summary>
        private string GetStrategyCode(string userId, string[] codeArray)
        {
            try
            {
                var fCode = string.Join("_", codeArray);
                int i = 1;
                while (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode) > 0)//用户主策略中有对应策略即重复 重复后加数字
                {
                    fCode = string.Join("_", codeArray) + "_" + (i++);
                }
                return fCode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }

        /// <summary>
        /// Same as the overload above, without a user argument: uniqueness is checked against every
        /// fCode in StrategyMarketDataListAll.
        /// </summary>
        private string GetStrategyCode(string[] codeArray)
        {
            try
            {
                var fCode = string.Join("_", codeArray);
                int i = 1;
                while (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode) > 0)//用户主策略中有对应策略即重复 重复后加数字
                {
                    fCode = string.Join("_", codeArray) + "_" + (i++);
                }
                return fCode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }

        /// <summary>
        /// Same numbering applied to names: "A_B", then "A_B_1" and so on, until no fName in
        /// StrategyMarketDataListAll matches.
        /// </summary>
        private string GetStrategyName(string[] codeArray)
        {
            try
            {
                var fName = string.Join("_", codeArray);
                int i = 1;
                while (GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fName == fName) > 0)//用户主策略中有对应策略即重复 重复后加数字
                {
                    fName = string.Join("_", codeArray) + "_" + (i++);
                }
                return fName;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
        }
        #endregion

    }
}
