/*
 * Edits one default order quantity entry for the form's trade type: an exchange, a commodity and a
 * contract chosen through three cascading lookups, plus a buy and a sell quantity. On load the
 * exchange list is filled and its first row selected, which fills the commodities and selects the
 * first one, which in turn fills the contracts with a shared "all" row on top. Both Set overloads
 * push values into the lookups in exchange, commodity, contract order, so each handler rebuilds
 * the next list before that list's value is assigned. Save runs checkData first, then builds a
 * DefaultOrderQualityInfo and adds or updates it in
 * DefaultOrderQualityInfo.DefaultOrderQualityDic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik.SetDefaultNum
{
    /// <summary>
    /// 下单默认量设置窗体（期货，外盘）
    /// </summary>
    public partial class FormSetFuture : ZDBaseForm, FormSetting.ISetDefaultNum
    {
        /// <summary>
        /// Assigned by the public constructor. It picks which exchanges, commodities and contracts
        /// are listed, which inputs the Set overloads accept, and which trade type Save records.
        /// </summary>
        private TradeType tradeType;
        /// <summary>
        /// One instance is reused as row 0 of every contract list. Its code is overwritten with the
        /// current commodity number each time a commodity is chosen, so picking this row makes the
        /// contract value equal to the commodity number.
        /// </summary>
        private UseContract all = new UseContract() { ContractFNameEN = GlobalFunctions.getTxtByKey("ALL_Num") };

        /// <summary>
        /// Builds the controls and applies the translated checkbox caption. Any exception is logged
        /// and not rethrown, so the form can still be created.
        /// </summary>
        private FormSetFuture()
        {
            try
            {
                InitializeComponent();
                ControlTextTranslateExtend();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chains to the private constructor, so the controls exist before tradeType is stored.
        /// tradeType has to be set before Load, because initExchange reads it.
        /// </summary>
        public FormSetFuture(TradeType tradeType)
            : this()
        {
            try
            {
                this.tradeType = tradeType;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ControlTextTranslateExtend()
        {
            try
            {
                // Replaces the designer caption with the text fetched for this key.
                FormXiaDanNumSetone_zdCheckBox_Clean1.Text = GlobalFunctions.getTxtByKey("FormXiaDanNumSetone_zdCheckBox_Clean");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FormXiaDanNumSet_Load(object sender, EventArgs e)
        {
            try
            {
                initExchange();
                // Fits label column 0 to its widest label plus 10 pixels. For example, labels 60,
                // 24 and 24 wide give a width of 70. Column 2 is fitted the same way from the
                // contract and sell labels.
                int width = Math.Max(lbl_exchange.Width, lbl_ShangPin.Width);
                width = Math.Max(width, lbl_FuturesBuynum.Width);
                this.tableLayoutPanel_Futures.ColumnStyles[0].Width = width + 10;
                width = Math.Max(lbl_contractNo.Width, lbl_FuturesSalenum.Width);
                this.tableLayoutPanel_Futures.ColumnStyles[2].Width = width + 10;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initExchange()
        {
            try
            {
                //交易所
                comboBox_exchange.DisplayMember = "code";
                comboBox_exchange.ValueMember = "code";
                // The popup gets a minimum width of 100 so short codes still give a usable
                // drop-down.
                comboBox_exchange.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
                comboBox_exchange.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_exchange.DisplayMember));
                // The exchange list depends on tradeType. Display and value members are both
                // "code", so the text shown and the value saved are the same.
                comboBox_exchange.DataSource = CommonValueManager.GetExchangeList(tradeType);

                //商品                
                comboBox_ShangPin.DisplayMember = "CommodityFName";
                // The name is shown, but EditValue and SelectedValue carry the commodity number.
                // That is why the Set overloads assign a commodity number to EditValue.
                comboBox_ShangPin.ValueMember = "FCommodityNo";
                comboBox_ShangPin.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_ShangPin.DisplayMember));

                //合约
                cmbContract.DisplayMember = "code";
                cmbContract.ValueMember = "code";
                cmbContract.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
                cmbContract.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(cmbContract.DisplayMember));

                // Selecting the first exchange starts the cascade, so the commodity and contract
                // lists are filled on load. This runs only after all three lists have their
                // DisplayMember and ValueMember.
                comboBox_exchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 交易所下拉框选择事件
        /// </summary>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every exchange EditValueChanged, including the SelectedIndex = 0 in
                // initExchange and the EditValue assignments in the Set overloads.
                GlobalFunctions.logOperation("下单默认量设置窗体交易所选择操作");
                if (FormXiaDanNumSetone_zdCheckBox_Clean1.Checked)
                {
                    this.textBox_buyNum.Text = "";
                    this.textBox_saleNum.Text = "";
                }
                // If the selected row is not a JiaoYiSuoInfo, null is passed on to
                // GetCommondityList.
                JiaoYiSuoInfo jiaoyisuo = this.comboBox_exchange.SelectedItem as JiaoYiSuoInfo;
                this.comboBox_ShangPin.DataSource = CommonValueManager.GetCommondityList(tradeType, jiaoyisuo);
                // Selecting the first commodity raises the commodity handler, so the contract list
                // is rebuilt for every exchange change.
                this.comboBox_ShangPin.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 商品下拉框事件
        /// </summary>
        private void comboBox_ShangPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体商品选择操作");
                if (FormXiaDanNumSetone_zdCheckBox_Clean1.Checked)
                {
                    this.textBox_buyNum.Text = "";
                    this.textBox_saleNum.Text = "";
                }
                // If no UseContract is selected, the method returns and the contract list keeps
                // its previous rows.
                UseContract cmdy = this.comboBox_ShangPin.SelectedItem as UseContract;
                if (cmdy == null)
                {
                    return;
                }
                List<UseContract> lst = CommonValueManager.GetContractList(tradeType, cmdy);
                #region 设置下拉列表的第0行
                {
                    // The shared all row takes the commodity number as its code and is put at
                    // index 0. A list of three contracts therefore becomes four rows, with the all
                    // row first.
                    this.all.code = cmdy.FCommodityNo;
                    lst.Insert(0, this.all);
                }
                #endregion
                this.cmbContract.DataSource = lst;
                // Selecting row 0 raises the contract handler. When the clear checkbox is checked,
                // that handler empties the quantities again.
                this.cmbContract.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 合约下拉框下拉框事件
        /// </summary>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Contract changes only clear the quantities and load no data. Clearing happens
                // only while the checkbox is checked.
                if (FormXiaDanNumSetone_zdCheckBox_Clean1.Checked)
                {
                    this.textBox_buyNum.Text = "";
                    this.textBox_saleNum.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void FormXiaDanNumSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing only writes an operation log and never cancels the close.
                GlobalFunctions.logOperation("下单默认量设置窗体关闭操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 检查数据正确性
        /// </summary>
        private bool checkData()
        {
            // Fields are checked in order: buy, sell, exchange, contract. The first failure shows
            // its message, focuses that control and returns false. The commodity is not checked.
            // If an exception is thrown, bo stays false.
            bool bo = false;
            try
            {
                #region 买量
                {
                    if (string.IsNullOrEmpty(this.textBox_buyNum.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100190"));
                        this.textBox_buyNum.Focus();
                        return false;
                    }
                    int buyQuantity;
                    // Text that is not an integer fails TryParse, and zero or negative values fail
                    // the second test. For example, "0" is rejected and "12" passes.
                    if (!int.TryParse(this.textBox_buyNum.Text, out buyQuantity) || int.Parse(this.textBox_buyNum.Text) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100191"));
                        this.textBox_buyNum.Focus();
                        return false;
                    }
                }
                #endregion
                #region 卖量
                {
                    if (string.IsNullOrEmpty(this.textBox_saleNum.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100192"));
                        this.textBox_saleNum.Focus();
                        return false;
                    }
                    int saleQuantity;
                    if (!int.TryParse(this.textBox_saleNum.Text, out saleQuantity) || int.Parse(this.textBox_saleNum.Text) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100193"));
                        this.textBox_saleNum.Focus();
                        return false;
                    }
                }
                #endregion
                
                #region 交易所
                {
                    // Trimming makes text of only spaces count as empty.
                    if (string.IsNullOrEmpty(this.comboBox_exchange.Text.Trim()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100188"));
                        this.comboBox_exchange.Focus();
                        return false;
                    }
                }
                #endregion

                #region 合约
                {
                    if (string.IsNullOrEmpty(this.cmbContract.Text.Trim()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100189"));
                        this.cmbContract.Focus();
                        return false;
                    }
                }
                #endregion

                bo = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return bo;
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void Set(TreeNode node)
        {
            try
            {
                // Returns without changes when the node or its Tag is missing.
                if (node == null
                    || node.Tag == null)
                {
                    return;
                }
                // Tag must hold a TradeType. Any other type throws here, and the exception is
                // caught and logged.
                TradeType tt = (TradeType)node.Tag;
                //判断该主窗体与该子窗体是否支持
                if (!this.tradeType.Contains(tt))
                {
                    return;
                }

                // Nothing changes when no stock info is found for the node text.
                StockInfo stockInfo = GlobalFunctions.GetStockInfo(node.Text, this.tradeType);
                if (stockInfo != null)
                {
                    // The order matters. Setting the exchange rebuilds the commodity list and
                    // selects its first row, so the commodity has to be assigned after the
                    // exchange, and the contract after the commodity.
                    this.comboBox_exchange.EditValue = stockInfo.jiaoyisuo;
                    this.comboBox_ShangPin.EditValue = stockInfo.commodityNo;
                    this.cmbContract.EditValue = stockInfo.code;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 读取默认值
        /// </summary>
        public void Set(DefaultOrderQualityInfo info)
        {
            try
            {
                // Null input and entries for trade types this form does not contain are ignored.
                if (info == null)
                {
                    return;
                }
                //判断该主窗体与该子窗体是否支持
                if (!this.tradeType.Contains(info.TradeType))
                {
                    return;
                }
                // The lookups are set in cascade order, as in the TreeNode overload, so each list
                // is rebuilt before its value is assigned.
                this.comboBox_exchange.EditValue = info.ExchangeCode;
                this.comboBox_ShangPin.EditValue = info.CommodityCode;
                this.cmbContract.EditValue = info.Code;
                // The quantities are written last. Each lookup change clears them while the clear
                // checkbox is checked, so writing them earlier could erase them.
                this.textBox_buyNum.Text = info.BuyQuality;
                this.textBox_saleNum.Text = info.SaleQuality;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 保存默认量数据
        /// </summary>
        public bool Save()
        {
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体保存按钮操作TradeType.Stock");
                // Nothing is built or stored unless every check passes.
                if (!checkData())
                {
                    return false;
                }
                DefaultOrderQualityInfo info = new DefaultOrderQualityInfo();
                if (this.tradeType == TradeType.Stock)
                {
                    info.TradeType = TradeType.Stock;
                }
                else//设置交易信息
                {
                    // The trade type saved is the stock's own trade type: FuturesInner on the
                    // domestic page, else FuturesCNOut for those exchanges and Futures otherwise.
                    info.TradeType = this.tradeType == TradeType.FuturesInner ? TradeType.FuturesInner : ExchangeCode.IsFuturesCNOut(this.comboBox_exchange.SelectedValue) ? TradeType.FuturesCNOut : TradeType.Futures;
                }
                // Exchange, contract and commodity code come from the value members. For the all
                // row, the contract value is the commodity number.
                info.ExchangeCode = this.comboBox_exchange.SelectedValue;
                info.Code = this.cmbContract.SelectedValue;
                info.BuyQuality = this.textBox_buyNum.Text.Trim();
                info.SaleQuality = this.textBox_saleNum.Text.Trim();
                // The market type text comes from the trade type's configuration, so it follows
                // the trade type chosen just above.
                info.MarketType = info.TradeType.GetTradeTypeConfig().Text;
                info.CommodityCode = this.comboBox_ShangPin.SelectedValue;
                // The commodity name is the displayed text, not the value.
                info.CommodityName = this.comboBox_ShangPin.Text;
                // An entry with the same Key is replaced, not duplicated. Any exception is logged
                // and Save returns false.
                DefaultOrderQualityInfo.DefaultOrderQualityDic.AddOrUpdate(info.Key, info);
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
    }
}
