using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using DevExpress.XtraTab;

namespace VelnoVik.search
{
    /// <summary>
    /// The part of FormYingSunSet that no piece of the first commit holds, written from what the
    /// pieces, its designer and the program use: the controls, the holding and setting it works on,
    /// the constructors the program opens it with, its load and close, and the calls the order
    /// returns make (clearData, updateSetQuantity, fillByYingSunSetInfo, showMessage, setFail).
    /// </summary>
    public partial class FormYingSunSet
    {
        /// <summary>The key the program finds this window by (getFormByFormKey(1018)).</summary>
        public const int FORM_KEY = 1018;
        public int AddKey = -1;
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>The number of the setting shown, empty for a new one.</summary>
        public string currYingSunNo = "";

        private System.ComponentModel.IContainer components = null;
        private BaseLib.TelnoRio.Controls.ZDGridControl DataGridView_YingSunSetList;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Clear;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Set;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_close;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_triggerTime;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_OrderType_TradeFutures_1;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_ValidDate_TradeFutures_1;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_closeFlag_1;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_triggerType_1;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGrid_HoldFutures;
        private System.Windows.Forms.DateTimePicker dateTimePicker_triggerTime;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_DataGridView_YingSunSetList;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGrid_HoldFutures;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_LossDot;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_UnUseOrderQty;
        private System.Windows.Forms.Label label_closeFlag;
        private System.Windows.Forms.Label label_code;
        private System.Windows.Forms.Label label_curPriceDot;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_currPrice;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_holdnum;
        private System.Windows.Forms.Label label_loss;
        private System.Windows.Forms.Label label_lossRatio;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_msg;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_openPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private System.Windows.Forms.Label label_orderType;
        private System.Windows.Forms.Label label_order_unit;
        private System.Windows.Forms.Label label_profit;
        private System.Windows.Forms.Label label_profitRatio;
        private System.Windows.Forms.Label label_profitTriggerDot;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_setednum;
        private System.Windows.Forms.Label label_stopLossDot;
        private System.Windows.Forms.Label label_stopLossPrice;
        private System.Windows.Forms.Label label_stopProfitDot;
        private System.Windows.Forms.Label label_stopProfitPrice;
        private System.Windows.Forms.Label label_tracePriceDiff;
        private System.Windows.Forms.Label label_triggerTimeEnd;
        private System.Windows.Forms.Label lbl_BuySale;
        private System.Windows.Forms.Label lbl_NameCode;
        private BaseLib.TelnoRio.Controls.ZDHyperlinkLabelControl linkLbl_SetSimple;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_Fill;
        private System.Windows.Forms.Panel panel_middle_common;
        private System.Windows.Forms.Panel panel_middle_tab1;
        private System.Windows.Forms.Panel panel_middle_tab2;
        private System.Windows.Forms.Panel panel_right_fill;
        private System.Windows.Forms.Panel panel_right_fill_bottom;
        private System.Windows.Forms.Panel panel_setlist;
        private System.Windows.Forms.Panel panel_top_baseInfo;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabControl_ParamSet;
        private DevExpress.XtraTab.XtraTabPage tabPage_AutoAdjusment;
        private DevExpress.XtraTab.XtraTabPage tabPage_Ordinary;
        private BaseLib.ZDTextBoxBack textBox_code;
        private BaseLib.TelnoRio.Controls.ZDLabelControl textBox_currPrice;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.ZDTextBoxBack textBox_holdNum;
        private BaseLib.TelnoRio.Controls.ZDLabelControl textBox_openPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_orderQuantity;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_profitTriggerDot;
        private BaseLib.TelnoRio.Controls.ZDLabelControl textBox_setedNum;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopLossDot;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopLossPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopProfitDot;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopProfitPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_tracePriceDiff;
        private BaseLib.TelnoRio.Controls.ZDLabelControl txt_UnOrderNum;

        /// <summary>The holding the settings are for.</summary>
        private ChiCangInfo info;
        /// <summary>The setting opened for a change; null for a new one.</summary>
        private YingSunSetInfo infoLoadYingSunSet;
        /// <summary>The changed setting as it stood before the request, put back when it fails.</summary>
        private YingSunSetInfo oldInfo;
        private StockInfo stock;
        private int totalHoldNum;
        private int stopLossSetedNum;
        private int stopProfitSetedNum;
        private int traceSetedNum;
        private XtraTabPage currentSelectedPage;
        /// <summary>What was typed on each tab, kept while the other tab is shown.</summary>
        private readonly Dictionary<XtraTabPage, Dictionary<string, string>> dicData = new Dictionary<XtraTabPage, Dictionary<string, string>>();

        /// <summary>A setting for the holding of the selected futures contract.</summary>
        public FormYingSunSet()
        {
            InitializeComponent();
            currentSelectedPage = tabControl_ParamSet.SelectedTabPage;
        }

        public FormYingSunSet(ChiCangInfo info) : this()
        {
            this.info = info;
        }

        /// <summary>A change of an existing setting.</summary>
        public FormYingSunSet(YingSunSetInfo info) : this()
        {
            infoLoadYingSunSet = info;
            currYingSunNo = info == null ? "" : info.yingsunNo;
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        private void FormYingSunSet_Load(object sender, EventArgs e)
        {
            try
            {
                if (info == null)
                {
                    if (infoLoadYingSunSet != null)
                    {
                        info = GlobalValues.ChiCangDataList.FirstOrDefault(x => x.code == infoLoadYingSunSet.contractNo && x.buySale == infoLoadYingSunSet.buySale);
                    }
                    else if (GlobalValues.currSelectedStockInfo != null)
                    {
                        info = GlobalValues.ChiCangDataList.FirstOrDefault(x => x.code == GlobalValues.currSelectedStockInfo.code);
                    }
                }
                if (info == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100462"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    Close();
                    return;
                }
                stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                textBox_code.Text = info.code;
                textBox_direct.Text = info.buySale;
                lbl_NameCode.Text = string.Format("{0} ({1})", info.name, info.code);
                lbl_BuySale.Text = info.buySale;
                lbl_BuySale.ForeColor = info.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? GlobalValues.buyForeColor : GlobalValues.saleForeColor;
                textBox_openPrice.Text = info.openPrice;
                textBox_currPrice.Text = info.currPrice;
                label_msg.Text = "";
                textBox_stopLossPrice.StockInfo = stock;
                textBox_stopProfitPrice.StockInfo = stock;

                gv_dataGrid_HoldFutures.InitColumns(GlobalValues.ColumnDisplayFile_Hold_Futures);
                dataGrid_HoldFutures.DataSource = GlobalValues.ChiCangDataList;
                SetColWidth();
                gv_DataGridView_YingSunSetList.InitColumns(GlobalValues.ColumnDisplayFile_YingSunSet_Futures);
                DataGridView_YingSunSetList.DataSource = GlobalValues.yingsunsetDataList;

                MultiLanguage.SetTabControlText(tabControl_ParamSet);
                // A setting's validity is 0 for the day and 1 until cancelled (getValidityByCode), while
                // the language group numbers the tickets' kinds: each entry takes the code of the text it shows.
                foreach (ComboboxInfo item in (IList<ComboboxInfo>)comboBox_ValidDate_TradeFutures_1.DataSource)
                {
                    item.value = GlobalFunctions.getValidityCodeByName(item.DisplayText);
                }
                // Each box opens on the entry its name ends with (comboBox_closeFlag_1: Common_comboBox_closeFlag_1),
                // as the simple dialog sends them; the validity on the day.
                comboBox_OrderType_TradeFutures_1.EditValue = comboBox_triggerType_1.EditValue = comboBox_closeFlag_1.EditValue = "1";
                comboBox_ValidDate_TradeFutures_1.EditValue = GlobalFunctions.getValidityCodeByName(GlobalConstants.VALIDATE_TODAY);

                updateSetQuantity();
                if (infoLoadYingSunSet != null)
                {
                    fillByYingSunSetInfo(infoLoadYingSunSet);
                }
                else
                {
                    textBox_orderQuantity.Text = GetUnSetNum().ToString();
                }
                textBox_setedNum.Text = (totalHoldNum - GetUnSetNum()).ToString();
                checkBox_triggerTime_Click(null, null);
                comboBox_orderType_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormYingSunSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.logOperation("止损止盈设置窗体关闭操作");
            GlobalFunctions.RemoveForm(AddKey);
        }

        /// <summary>The close button.</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            clearData();
        }

        /// <summary>The trigger time is picked only while its box is ticked (and usable, on the ordinary tab).</summary>
        private void checkBox_triggerTime_Click(object sender, EventArgs e)
        {
            dateTimePicker_triggerTime.Enabled = checkBox_triggerTime.Enabled && checkBox_triggerTime.Checked;
        }

        /// <summary>
        /// The ticks between trigger and order price are sent for a limit order (type "1") only, as
        /// the simple dialog does; for any other type the boxes are emptied and locked.
        /// </summary>
        private void comboBox_orderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboboxInfo item = comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo;
            bool limit = item != null && item.value == "1";
            textBox_stopLossDot.Enabled = limit;
            textBox_stopProfitDot.Enabled = limit;
            if (!limit)
            {
                textBox_stopLossDot.Text = "";
                textBox_stopProfitDot.Text = "";
            }
        }

        /// <summary>Back to a new setting for the same holding, the inputs emptied.</summary>
        public void clearData()
        {
            try
            {
                currYingSunNo = "";
                infoLoadYingSunSet = null;
                oldInfo = null;
                textBox_stopLossPrice.Text = "";
                textBox_stopProfitPrice.Text = "";
                textBox_stopLossDot.Text = "";
                textBox_stopProfitDot.Text = "";
                textBox_tracePriceDiff.Text = "";
                textBox_profitTriggerDot.Text = "";
                checkBox_triggerTime.Checked = false;
                label_msg.Text = "";
                dicData.Clear();
                updateSetQuantity();
                textBox_orderQuantity.Text = GetUnSetNum().ToString();
                // an unchanged quantity text raises no change: the remaining count is computed here too
                textBox_orderQuantity_UserControlValueChanged(textBox_orderQuantity, EventArgs.Empty);
                textBox_setedNum.Text = (totalHoldNum - GetUnSetNum()).ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Counts, for the holding's contract and side, the lots held and those already under a
        /// waiting stop-loss, take-profit or trailing setting (the setting being changed left out).
        /// </summary>
        public void updateSetQuantity()
        {
            try
            {
                if (info == null)
                {
                    return;
                }
                var waiting = GlobalValues.yingsunsetDataList.Where(x => x.contractNo == info.code && x.buySale == info.buySale
                    && !string.IsNullOrEmpty(x.yingsunNo) && x.yingsunNo != currYingSunNo
                    && x.status == GlobalFunctions.getYingSunSetStatusNameByCode("1")).ToList();
                stopLossSetedNum = waiting.Where(x => x.traceFlag == "0" && GlobalFunctions.PaseDecimal(x.stopLossPrice) != 0).Sum(x => GlobalFunctions.PaseInt(x.orderQuantity));
                stopProfitSetedNum = waiting.Where(x => x.traceFlag == "0" && GlobalFunctions.PaseDecimal(x.stopProfitPrice) != 0).Sum(x => GlobalFunctions.PaseInt(x.orderQuantity));
                traceSetedNum = waiting.Where(x => x.traceFlag != "0").Sum(x => GlobalFunctions.PaseInt(x.orderQuantity));
                totalHoldNum = GlobalValues.ChiCangDataList.Where(x => x.code == info.code && x.buySale == info.buySale)
                    .Sum(x => GlobalFunctions.PaseInt(info.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? x.totalHoldBuyNumber : x.totalHoldSaleNumber));
                textBox_holdNum.Text = totalHoldNum.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>Shows a setting (one the server sent back, or the one opened for a change).</summary>
        public void fillByYingSunSetInfo(YingSunSetInfo ys)
        {
            try
            {
                if (ys == null)
                {
                    return;
                }
                currYingSunNo = ys.yingsunNo;
                tabControl_ParamSet.SelectedTabPage = ys.traceFlag == "1" ? tabPage_AutoAdjusment : tabPage_Ordinary;
                textBox_orderQuantity.Text = ys.orderQuantity;
                textBox_stopLossPrice.Text = ys.stopLossPrice;
                textBox_stopProfitPrice.Text = ys.stopProfitPrice;
                textBox_stopLossDot.Text = ys.stopLossDot;
                textBox_stopProfitDot.Text = ys.stopProfitDot;
                if (ys.traceFlag == "1")
                {
                    textBox_tracePriceDiff.Text = ys.tracePriceDiff.ToString();
                    textBox_profitTriggerDot.Text = ys.openPrice.ToString();
                }
                comboBox_OrderType_TradeFutures_1.EditValue = ys.orderType;
                comboBox_triggerType_1.EditValue = ys.triggerType;
                comboBox_closeFlag_1.EditValue = ys.closeFlag;
                comboBox_ValidDate_TradeFutures_1.EditValue = ys.validity;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void showMessage(string msg)
        {
            label_msg.ForeColor = GlobalValues.MainFontColor;
            label_msg.Text = msg;
        }

        /// <summary>The request failed: a changed setting gets back what it held before.</summary>
        public void setFail()
        {
            try
            {
                label_msg.ForeColor = Color.Red;
                label_msg.Text = GlobalFunctions.getTxtByKey("Common_TRADE_STATUS_SETFAIL");
                if (oldInfo != null)
                {
                    int index = GlobalValues.yingsunsetDataList.ToList().FindIndex(x => x.yingsunNo == oldInfo.yingsunNo);
                    if (index >= 0)
                    {
                        GlobalValues.yingsunsetDataList[index] = oldInfo;
                    }
                    oldInfo = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>What is typed on the tab being left.</summary>
        private Dictionary<string, string> SaveControlData()
        {
            return new Control[] { textBox_orderQuantity, textBox_stopLossPrice, textBox_stopProfitPrice, textBox_stopLossDot, textBox_stopProfitDot, textBox_tracePriceDiff, textBox_profitTriggerDot }
                .ToDictionary(c => c.Name, c => c.Text);
        }

        /// <summary>Puts back what was typed on a tab when it is shown again; a tab not yet shown starts empty.</summary>
        private void LoadData(XtraTabPage page)
        {
            Dictionary<string, string> data;
            dicData.TryGetValue(page, out data);
            foreach (Control c in new Control[] { textBox_orderQuantity, textBox_stopLossPrice, textBox_stopProfitPrice, textBox_stopLossDot, textBox_stopProfitDot, textBox_tracePriceDiff, textBox_profitTriggerDot })
            {
                string text;
                c.Text = data != null && data.TryGetValue(c.Name, out text) ? text : "";
            }
        }
    }
}
