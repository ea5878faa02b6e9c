/*
 * Loads, shows and checks the quick-order settings: quick keys for price-based orders, order
 * cancelling and position clearing, price offsets, default-quantity keys and auto-cancel flags.
 * The constructor keeps the caller's ParameterConfig and gathers the quick-key editors into a
 * list. The Load handler then fills every control from that config and from the
 * GlobalValues.SelfParamSetConfig ini dictionary, localizes captions and, for English, moves
 * controls sideways to fit longer text. Check uses the same editor list plus the config's
 * default-number key list to reject duplicate keys and the H key. Closing the form removes its
 * tooltips, and each step logs exceptions instead of rethrowing them.
 */
using BaseLib;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel.ParameterSetting
{
    /// <summary>
    /// 快捷下单设置窗口
    /// </summary>
    public partial class FormSettingQuickOrder : ZDBaseForm, ISave
    {
        /// <summary>
        /// Settings object passed in by the caller. initData copies its values into the editors,
        /// and the grid is bound straight to its DefaultNumQuickKeyList, which Check also reads, so
        /// the grid and the validation work on the same list instance.
        /// </summary>
        private BaseLib.ParameterConfig config;

        private System.ComponentModel.IContainer components;
        private TabPage tabPage_order;
        private ZDCheckEdit checkBox_common_order_keepdata_flag;
        private Panel panel7;
        private Label lbl_pingcang;
        private ZDCheckEdit checkBox_common_pingcang_auto_cancel_flag;
        private ZDCheckEdit checkBox_common_kaiman_auto_cancel_flag;
        private Label label_multiple_num;
        private ZDLookUpEdit comboBox_common_pingcang_cancel_method;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private ZDCheckEdit zdCheckBox_Multiple_Futures;
        private ZDSpinEdit zdTextBoxBack_Multiple_Futures;
        private Label label_multiple_quickkey;
        private ZDSimpleButton zdButton_DefaultNumSet_Futures;
        private Label label_SalePrice_Buy_3;
        private Label label_BuyPrice_Sale_3;
        private Label label_Beyond_Diff_3;
        private Label label_SalePrice_Buy_2;
        private Label label_BuyPrice_Sale_2;
        private Label label_Beyond_Diff_2;
        private Label label_SalePrice_Buy_1;
        private Label label_BuyPrice_Sale_1;
        private Label label_Beyond_Diff_1;
        private Label label_BuyPrice_Buy_1;
        private Label label_SalePrice_Sale_1;
        private Label label_Beyond_Same_1;
        private Label label_BuyPrice_Buy_2;
        private Label label_SalePrice_Sale_2;
        private Label label_Beyond_Same_2;
        private Label label_BuyPrice_Buy_3;
        private Label label_SalePrice_Sale_3;
        private Label label_Beyond_Same_3;
        private Label label_BuyPrice_Buy_4;
        private Label label_SalePrice_Sale_4;
        private Label label_Beyond_Same_4;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Buy_3;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Buy_2;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Buy_1;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Buy_1;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Buy_2;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Buy_3;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Buy_4;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Sale_3;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Sale_2;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Sale_1;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Sale_1;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Sale_2;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Sale_3;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Sale_4;
        private ZDSpinEdit zdTextBox_Beyond_Diff_3;
        private ZDSpinEdit zdTextBox_Beyond_Diff_2;
        private ZDSpinEdit zdTextBox_Beyond_Diff_1;
        private ZDSpinEdit zdTextBox_Beyond_Same_1;
        private ZDSpinEdit zdTextBox_Beyond_Same_2;
        private ZDSpinEdit zdTextBox_Beyond_Same_3;
        private ZDSpinEdit zdTextBox_Beyond_Same_4;
        private TableLayoutPanel tableLayoutPanel1;
        private ZDGroupControl FormParamSet_label_title_autocancelorder;
        private ZDGroupControl FormParamSet_label_title_clearPosition;
        private ZDGroupControl FormParamSet_label_title_multiple;
        private ZDGroupControl FormParamSet_label_title_quickorder;
        private Label label_clearposition_quickkey;
        private Label label_orderPrice_clear;
        private ZDQuickKeyTextEdit txt_clearposition_quickkey;
        private ZDSpinEdit txt_clearposition_priceoffset;
        private Label label3;
        private ZDLookUpEdit comboBox_orderPrice_clear;
        private ZDCheckEdit chk_clearposition_notice;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private ZDSpinEdit zdTextBox_Beyond_Diff_4;
        private Label label_Beyond_Diff_4;
        private ZDQuickKeyTextEdit zdTextBox_BuyPrice_Sale_4;
        private Label label_BuyPrice_Sale_4;
        private ZDQuickKeyTextEdit zdTextBox_SalePrice_Buy_4;
        private Label label_SalePrice_Buy_4;
        private ZDGridControl zdGridControl1;
        private ZDGridView gridView1;
        private ZDGroupControl FormParamSet_label_title_cancelorder;
        private Label label_cancelordersell_tile;
        private Label label_cancelorderbuy_tile;
        private ZDQuickKeyTextEdit txt__order_cancel_buy_quickkey;
        private ZDLookUpEdit comboBox_order_cancel_option_buysell;
        private Label label_cancelorderoption_tile;
        private ZDQuickKeyTextEdit txt_order_cancel_sell_quickkey;
        private ZDQuickKeyTextEdit txt_order_cancel_all_quickkey;
        private ZDQuickKeyTextEdit txt_order_cancel_latest_quickkey;
        private Label label_cancelorderall_tile;
        private Label label_cancelorderlatest_tile;
        private ZDQuickKeyTextEdit txt_order_cancel_select_quickkey;
        private Label label_cancelorderselect_tile;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private ZDSimpleButton btn_delete_quickkey;
        private ZDSimpleButton btn_add_quickkey;
        private ZDQuickKeyTextEdit txt_quickkey_key;
        private ZDSpinEdit txt_quickkey_num;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private Panel panel_cancelset;

        /// <summary>
        /// Status label of the hosting settings window, stored from the constructor argument.
        /// </summary>
        public Label MsgLabel { get; set; }

        /// <summary>
        /// Quick-key editors whose keys Check compares for duplicates and for the H key. An editor
        /// added to the form but not to this list is left out of both checks.
        /// </summary>
        List<ZDQuickKeyTextEdit> textBoxFuturesList = new List<ZDQuickKeyTextEdit>();
        /// <summary>
        /// Offset spin edits in the order Diff 1-4, then Same 1-4, filled in the constructor.
        /// </summary>
        List<ZDSpinEdit> textBoxBeyondFuturesList = new List<ZDSpinEdit>();

        /// <summary>
        /// 参数设置窗体构造方法
        /// </summary>
        /// <param name="msgLabel">参数设置窗口的提示信息Label</param>
        public FormSettingQuickOrder(Label msgLabel, ParameterConfig config)
        {
            GlobalFunctions.logOperation(@"》》》初始化控件数据开始FormParamSet");
            // Must run before the lists below are filled, because the control fields are only
            // created here.
            InitializeComponent();
            // Set after InitializeComponent so that the designer setup does not replace this
            // height.
            this.comboBox_common_pingcang_cancel_method.Height = 24;
            this.MsgLabel = msgLabel;
            this.config = config;

            // Check only groups the keys, so the order here does not change its result. The cancel
            // and clear-position editors come first, followed by the sixteen price-order editors.
            textBoxFuturesList.Add(txt__order_cancel_buy_quickkey);
            textBoxFuturesList.Add(txt_order_cancel_sell_quickkey);
            textBoxFuturesList.Add(txt_order_cancel_latest_quickkey);
            textBoxFuturesList.Add(txt_order_cancel_all_quickkey);
            textBoxFuturesList.Add(txt_order_cancel_select_quickkey);
            textBoxFuturesList.Add(txt_clearposition_quickkey);
            //基本下单设置
            textBoxFuturesList.Add(zdTextBox_SalePrice_Buy_1);
            textBoxFuturesList.Add(zdTextBox_SalePrice_Buy_2);
            textBoxFuturesList.Add(zdTextBox_SalePrice_Buy_3);
            textBoxFuturesList.Add(zdTextBox_SalePrice_Buy_4);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Sale_1);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Sale_2);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Sale_3);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Sale_4);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Buy_1);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Buy_2);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Buy_3);
            textBoxFuturesList.Add(zdTextBox_BuyPrice_Buy_4);
            textBoxFuturesList.Add(zdTextBox_SalePrice_Sale_1);
            textBoxFuturesList.Add(zdTextBox_SalePrice_Sale_2);
            textBoxFuturesList.Add(zdTextBox_SalePrice_Sale_3);
            textBoxFuturesList.Add(zdTextBox_SalePrice_Sale_4);

            // Diff editors 1-4 are added first, then Same editors 1-4.
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Diff_1);
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Diff_2);
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Diff_3);
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Diff_4);
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Same_1);
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Same_2);
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Same_3);
            textBoxBeyondFuturesList.Add(zdTextBox_Beyond_Same_4);
            GlobalFunctions.logOperation(@"》》》初始化控件数据结束FormParamSet");
        }

        /// <summary>
        /// 窗体Load事件
        /// </summary>
        private void FormParamSet_Load(object sender, EventArgs e)
        {
            try
            {
                // Each step below runs inside one try block, so an exception in an early step
                // skips every later step, including the font and lookup setup.
                GlobalFunctions.logOperation(@"》》》初始化控件数据开始FormParamSet_Load");
                // Resets this shared global flag to false every time the page loads.
                GlobalValues.needReloadInnerHoldFlag = false;

                GlobalFunctions.logOperation(@"》》》初始化控件数据结束changeCombox");
                //初始化数据
                this.initData();
                GlobalFunctions.logOperation(@"》》》初始化控件数据结束initData");
                GlobalFunctions.logOperation(@"》》》初始化控件数据结束initTabPage");
                // Runs after initData and before ChangeFont, so the English layout uses control
                // positions measured before the font is changed below.
                this.ControlTextTranslateExtend();
                this.BindControlTip();
                this.zdTextBoxBack_Multiple_Futures.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                // The lookup's items must expose properties named "value" and "DisplayText". The
                // added column shows the DisplayText field in the dropdown.
                comboBox_orderPrice_clear.ValueMember = "value";
                comboBox_orderPrice_clear.DisplayMember = "DisplayText";
                comboBox_orderPrice_clear.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_orderPrice_clear.DisplayMember));
                // Lets the two grid columns (key and number) stretch to fill the grid width.
                gridView1.OptionsView.ColumnAutoWidth = true;
                this.ChangeFont(ZDFontConfig.FontSongTi.Font9);

                // Width 100 with height 0 sets only a minimum popup width for the buy/sell cancel
                // option list.
                this.comboBox_order_cancel_option_buysell.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);


                GlobalFunctions.logOperation(@"》》》初始化控件数据结束BindControlTip");
                GlobalFunctions.logOperation(@"》》》初始化控件数据结束FormParamSet_Load");
            }
            catch (Exception ex)
            {
                // Only logged, so the form still opens, with whatever controls were set before the
                // failure.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds numbered captions from translated prefixes, copies label text into the grid
        /// headers and, for English only, rearranges the cancel-order and clear-position rows so
        /// that longer labels do not overlap their editors.
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            try
            {
                // Each caption is a translated prefix plus the row index. A prefix P gives P1, P2,
                // P3 and P4 for the four rows.
                string priceText = GlobalFunctions.getTxtByKey("Common_SalePrice_Buy");
                label_SalePrice_Buy_1.Text = priceText + "1";
                label_SalePrice_Buy_2.Text = priceText + "2";
                label_SalePrice_Buy_3.Text = priceText + "3";
                label_SalePrice_Buy_4.Text = priceText + "4";

                priceText = GlobalFunctions.getTxtByKey("Common_BuyPrice_Buy");
                label_BuyPrice_Buy_1.Text = priceText + "1";
                label_BuyPrice_Buy_2.Text = priceText + "2";
                label_BuyPrice_Buy_3.Text = priceText + "3";
                label_BuyPrice_Buy_4.Text = priceText + "4";

                priceText = GlobalFunctions.getTxtByKey("Common_BuyPrice_Sale");
                label_BuyPrice_Sale_1.Text = priceText + "1";
                label_BuyPrice_Sale_2.Text = priceText + "2";
                label_BuyPrice_Sale_3.Text = priceText + "3";
                label_BuyPrice_Sale_4.Text = priceText + "4";

                priceText = GlobalFunctions.getTxtByKey("Common_SalePrice_Sale");
                label_SalePrice_Sale_1.Text = priceText + "1";
                label_SalePrice_Sale_2.Text = priceText + "2";
                label_SalePrice_Sale_3.Text = priceText + "3";
                label_SalePrice_Sale_4.Text = priceText + "4";

                priceText = GlobalFunctions.getTxtByKey("Common_Beyond_Diff");
                label_Beyond_Diff_1.Text = priceText + "1";
                label_Beyond_Diff_2.Text = priceText + "2";
                label_Beyond_Diff_3.Text = priceText + "3";
                label_Beyond_Diff_4.Text = priceText + "4";

                // priceText still holds the Common_Beyond_Diff text here, so the Same offset
                // labels show the same captions as the Diff labels.
                label_Beyond_Same_1.Text = priceText + "1";
                label_Beyond_Same_2.Text = priceText + "2";
                label_Beyond_Same_3.Text = priceText + "3";
                label_Beyond_Same_4.Text = priceText + "4";

                btn_add_quickkey.Text = ZDExtensionMethods.ResourceValue("Form_AllMembers_btnAdd");
                btn_delete_quickkey.Text = ZDExtensionMethods.ResourceValue("Form_AllMembers_btnRemove");

                zdButton_DefaultNumSet_Futures.Text = ZDExtensionMethods.ResourceValue("panel_Set_zdButton_DefaultNumSet_FuturesCN");

                // Grid headers copy the current text of the quantity-key labels, so they follow
                // however those labels were translated.
                gridColumn1.Caption = label_multiple_quickkey.Text;
                gridColumn2.Caption = label_multiple_num.Text;

                // The English layout works as three label/editor columns from left to right. Each
                // step reads the Right edge of controls moved in the step before it, so the order
                // of these assignments matters.
                if (GlobalValues.Language == global::TelnoRio.Common.CultureLanguage.EN)
                {
                    // The first editor column starts 10 px past the widest of its three labels.
                    // With label right edges of 90, 110 and 100, width becomes 110 + 10 = 120.
                    int width = Math.Max(label_cancelorderbuy_tile.Right, label_cancelorderlatest_tile.Right);
                    width = Math.Max(width, label_clearposition_quickkey.Right)+10;
                    txt__order_cancel_buy_quickkey.Location = new System.Drawing.Point(width, txt__order_cancel_buy_quickkey.Location.Y);
                    txt_order_cancel_latest_quickkey.Location = new System.Drawing.Point(width, txt_order_cancel_latest_quickkey.Location.Y);
                    txt_clearposition_quickkey.Location = new System.Drawing.Point(width, txt_clearposition_quickkey.Location.Y);

                    // The second label column starts 40 px right of the buy editor's new right
                    // edge. The clear-position price label is aligned to that column too.
                    label_cancelordersell_tile.Location = new System.Drawing.Point(txt__order_cancel_buy_quickkey.Right+ 40, label_cancelordersell_tile.Location.Y);
                    label_cancelorderall_tile.Location = new System.Drawing.Point(txt__order_cancel_buy_quickkey.Right + 40, label_cancelorderall_tile.Location.Y);
                    label_orderPrice_clear.Location = new System.Drawing.Point(txt__order_cancel_buy_quickkey.Right + 40, label_orderPrice_clear.Location.Y);

                    // Same rule as the first column: the widest label right edge plus 10 px gives
                    // the x position of the sell and all editors.
                    width = Math.Max(label_cancelordersell_tile.Right, label_cancelorderall_tile.Right) + 10;
                    txt_order_cancel_sell_quickkey.Location = new System.Drawing.Point(width, txt_order_cancel_sell_quickkey.Location.Y);
                    txt_order_cancel_all_quickkey.Location = new System.Drawing.Point(width, txt_order_cancel_all_quickkey.Location.Y);

                    label_cancelorderoption_tile.Location = new System.Drawing.Point(txt_order_cancel_sell_quickkey.Right + 40, label_cancelorderoption_tile.Location.Y);
                    label_cancelorderselect_tile.Location = new System.Drawing.Point(txt_order_cancel_sell_quickkey.Right + 40, label_cancelorderselect_tile.Location.Y);

                    // The third column repeats the rule with the option and select labels, placing
                    // the buy/sell option lookup and the select key editor.
                    width = Math.Max(label_cancelorderoption_tile.Right, label_cancelorderselect_tile.Right) + 10;
                    comboBox_order_cancel_option_buysell.Location = new System.Drawing.Point(width, comboBox_order_cancel_option_buysell.Location.Y);
                    txt_order_cancel_select_quickkey.Location = new System.Drawing.Point(width, txt_order_cancel_select_quickkey.Location.Y);

                    // Widens the separator so it reaches 20 px past the option lookup, now the
                    // rightmost control of the cancel block.
                    separatorControl1.Width = comboBox_order_cancel_option_buysell.Right + 20;

                    // The clear-position row is chained left to right with 10 px gaps: price
                    // label, price lookup, label3, then the offset spin edit.
                    comboBox_orderPrice_clear.Location = new System.Drawing.Point(label_orderPrice_clear.Right + 10, comboBox_orderPrice_clear.Location.Y);
                    label3.Location = new System.Drawing.Point(comboBox_orderPrice_clear.Right + 10, label3.Location.Y);
                    txt_clearposition_priceoffset.Location = new System.Drawing.Point(label3.Right + 10, txt_clearposition_priceoffset.Location.Y);

                    //自动撤单
                    lbl_pingcang.Left = checkBox_common_pingcang_auto_cancel_flag.Right + 30;
                    // Keeps the cancel-method lookup 5 px right of its label after the label moves
                    // to 30 px past the checkbox.
                    comboBox_common_pingcang_cancel_method.Left = lbl_pingcang.Right + 5;
                }
            }
            catch (Exception ex)
            {
                // Only logged, so captions and positions set before the failure remain and the
                // rest keep their designer values.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化数据加载
        /// </summary>
        private void initData()
        {
            try
            {
                // Each row index pairs two opposite-side keys. The Diff offset editor takes
                // SalePriceBuy_N.PriceOffset and the Same offset editor takes
                // BuyPriceBuy_N.PriceOffset. The PriceOffset values of BuyPriceSale_N and
                // SalePriceSale_N are not read here.
                zdTextBox_SalePrice_Buy_4.Key = config.QuickOrder.SalePriceBuy_4.Key;
                zdTextBox_BuyPrice_Sale_4.Key = config.QuickOrder.BuyPriceSale_4.Key;
                zdTextBox_Beyond_Diff_4.Text = config.QuickOrder.SalePriceBuy_4.PriceOffset;
                zdTextBox_SalePrice_Buy_3.Key = config.QuickOrder.SalePriceBuy_3.Key;
                zdTextBox_BuyPrice_Sale_3.Key = config.QuickOrder.BuyPriceSale_3.Key;
                zdTextBox_Beyond_Diff_3.Text = config.QuickOrder.SalePriceBuy_3.PriceOffset;
                zdTextBox_SalePrice_Buy_2.Key = config.QuickOrder.SalePriceBuy_2.Key;
                zdTextBox_BuyPrice_Sale_2.Key = config.QuickOrder.BuyPriceSale_2.Key;
                zdTextBox_Beyond_Diff_2.Text = config.QuickOrder.SalePriceBuy_2.PriceOffset;
                zdTextBox_SalePrice_Buy_1.Key = config.QuickOrder.SalePriceBuy_1.Key;
                zdTextBox_BuyPrice_Sale_1.Key = config.QuickOrder.BuyPriceSale_1.Key;
                zdTextBox_Beyond_Diff_1.Text = config.QuickOrder.SalePriceBuy_1.PriceOffset;

                zdTextBox_BuyPrice_Buy_1.Key = config.QuickOrder.BuyPriceBuy_1.Key;
                zdTextBox_SalePrice_Sale_1.Key = config.QuickOrder.SalePriceSale_1.Key;
                zdTextBox_Beyond_Same_1.Text = config.QuickOrder.BuyPriceBuy_1.PriceOffset;
                zdTextBox_BuyPrice_Buy_2.Key = config.QuickOrder.BuyPriceBuy_2.Key;
                zdTextBox_SalePrice_Sale_2.Key = config.QuickOrder.SalePriceSale_2.Key;
                zdTextBox_Beyond_Same_2.Text = config.QuickOrder.BuyPriceBuy_2.PriceOffset;
                zdTextBox_BuyPrice_Buy_3.Key = config.QuickOrder.BuyPriceBuy_3.Key;
                zdTextBox_SalePrice_Sale_3.Key = config.QuickOrder.SalePriceSale_3.Key;
                zdTextBox_Beyond_Same_3.Text = config.QuickOrder.BuyPriceBuy_3.PriceOffset;
                zdTextBox_BuyPrice_Buy_4.Key = config.QuickOrder.BuyPriceBuy_4.Key;
                zdTextBox_SalePrice_Sale_4.Key = config.QuickOrder.SalePriceSale_4.Key;
                zdTextBox_Beyond_Same_4.Text = config.QuickOrder.BuyPriceBuy_4.PriceOffset;

                // The cancel-order keys and option come from config.Common, while the
                // clear-position settings below come from config.QuickOrder.
                txt__order_cancel_buy_quickkey.Key = config.Common.CancelOrderBuyQuickKey;
                txt_order_cancel_sell_quickkey.Key = config.Common.CancelOrderSellQuickKey;
                txt_order_cancel_latest_quickkey.Key = config.Common.CancelOrderLatestQuickKey;
                txt_order_cancel_all_quickkey.Key = config.Common.CancelOrderAllQuickKey;
                txt_order_cancel_select_quickkey.Key = config.Common.CancelOrderSelectQuickKey;
                comboBox_order_cancel_option_buysell.EditValue = config.Common.CancelOrderOptionValue;

                txt_clearposition_quickkey.Key = config.QuickOrder.ClearPositionQuickKey;
                comboBox_orderPrice_clear.EditValue = config.QuickOrder.ClearPositionPriceOption;
                // The spin edit receives the offset as text through ToString.
                txt_clearposition_priceoffset.Text = config.QuickOrder.ClearPositionPriceOffset.ToString();
                chk_clearposition_notice.Checked = config.QuickOrder.ClearPositionIsNeedNotice;

                //期货倍数加载
                this.zdTextBoxBack_Multiple_Futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_Multiple_Futures", GlobalValues.SelfParamSetConfig);

                //倍数是否小数
                if (GlobalFunctions.getIniValueFromDic("quickfutures", "quick_Decimal_Futures", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // Only the exact string "1" checks the box. Any other value, including an
                    // empty or missing entry, leaves it unchecked. The two auto-cancel flags below
                    // follow the same rule.
                    this.zdCheckBox_Multiple_Futures.Checked = true;
                }
                else
                {
                    this.zdCheckBox_Multiple_Futures.Checked = false;
                }

                //开满自动撤单
                if (GlobalFunctions.getIniValueFromDic("common", "common_kaiman_auto_cancel_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_common_kaiman_auto_cancel_flag.Checked = true;
                }
                else
                {
                    this.checkBox_common_kaiman_auto_cancel_flag.Checked = false;
                }

                //平仓委托数量小于可平委托数量，是否自动撤单选择方式重新挂单
                if (GlobalFunctions.getIniValueFromDic("common", "common_pingcang_auto_cancel_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_common_pingcang_auto_cancel_flag.Checked = true;
                }
                else
                {
                    this.checkBox_common_pingcang_auto_cancel_flag.Checked = false;
                }
                //自动撤单方式
                string pingcang_cancel_method = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_cancel_method", GlobalValues.SelfParamSetConfig);
                // An empty value or one that PaseInt turns into 0 selects the first item, and any
                // other parsed value selects the second. For example, "0" gives index 0, while "1"
                // or "2" give index 1.
                if (string.IsNullOrEmpty(pingcang_cancel_method) || GlobalFunctions.PaseInt(pingcang_cancel_method) == 0)
                {
                    this.comboBox_common_pingcang_cancel_method.ItemIndex = 0;
                }
                else
                { this.comboBox_common_pingcang_cancel_method.ItemIndex = 1; }

                // Binds the grid directly to the config's list instead of a copy, so Check sees
                // the rows shown in this grid.
                zdGridControl1.DataSource = this.config.QuickOrder.DefaultNumQuickKeyList;
            }
            catch (Exception e)
            {
                // Only logged, so controls after the failing line keep their designer defaults.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 参数设置窗体关闭事件
        /// </summary>
        private void FormParamSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs when the form closes, whatever the close reason.
                GlobalFunctions.logOperation("参数设置窗体关闭操作");
                // Removes the tooltip registrations for this form from the shared global tooltip
                // object.
                GlobalValues.ZDToolTip.Remove(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 校验快捷键设置
        /// </summary>
        public bool Check()
        {
            // Shows a message box and returns false on the first rule broken. The duplicate check
            // runs before the H check.
            try
            {
                //遍历所有的输入框，收集KEY，判断是否有相同的
                var keysList = textBoxFuturesList.Where(x => !x.Text.Trim().IsNull()).Select(x => x.Key).Concat(config.QuickOrder.DefaultNumQuickKeyList.Select(x => x.Key));
                // keysList takes the Key of each listed editor whose trimmed Text is not null or
                // empty by IsNull, plus every key of the default-number list, which is not
                // filtered. Any key that appears twice counts as one group. For example, editors
                // with F1 and F2 and a grid row with F1 give one group, so the check fails.
                var groupcount = keysList.GroupBy(x => x).Where(x => x.Count() > 1).Count();
                if (groupcount != 0)
                {
                    // Message shown for duplicate keys.
                    ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100850");
                    return false;
                }
                //不能有H键
                var t = keysList.FirstOrDefault(x => x.ToStringValue().Trim().ToLower() == "h");
                // FirstOrDefault over Keys returns default(Keys), which is Keys.None, when no
                // key's text is "h". Any other result means an H key was found. keysList is a
                // deferred query, so it is enumerated again for this search.
                if (t != Keys.None)
                {
                    // Message shown when the H key is used.
                    ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100520");
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached when both checks pass and also after a caught exception, which is logged, so
            // an exception during checking still makes Check return true.
            return true;
        }

    }
}
