/*
 * Holds the controls of a settings form built from tab pages. One section carries option groups
 * for ordering, cancelling and notices, plus default order price and type selectors. Each market
 * tab (stockCN, stockHK, stockAM, futures, futuresCN) has two quick groups, and each group has a
 * buy panel and a sale panel. Every such panel pairs labels with a price combo box, an order type
 * combo box, a volume NumericUpDown and a key text box. Dispose releases the designer component
 * container before handing off to the base class.
 */
using System.Drawing;
using System.Windows.Forms;

using FenneLio ;
using CommonClassLib;
using BaseLib;

namespace VelnoVik
{
    public partial class FormParamSet : DummyDoc,FormInterface
    {
        /// <summary>
        /// Five tab pages for common, orders, order, cancel and notice settings; each market has
        /// its own tab page declared further down.
        /// </summary>
        private TabPage tabPage_common;
        private TabPage tabPage_orders;
        private TabPage tabPage_order;
        private TabPage tabPage_cancel;
        private TabPage tabPage_notice;
        private Panel panel1;
        /// <summary>
        /// Order-related option checkboxes; each is a plain CheckBox, so reading or writing a
        /// setting means going through its Checked property.
        /// </summary>
        private Panel panel_group_common_order;
        private CheckBox checkBox_common_order_weituosearch_flag;
        private CheckBox checkBox_common_order_autofill_flag;
        private CheckBox checkBox_common_order_keepdata_flag;
        /// <summary>
        /// The keepdata and keep_data checkboxes are two separate controls despite near-identical
        /// names; bind each one to its own setting and do not merge them.
        /// </summary>
        private CheckBox checkBox_common_order_keep_data_flag;
        private CheckBox checkBox_common_order_notice_flag;
        private CheckBox checkBox_common_order_sameprice_flag;
        /// <summary>
        /// Cancel option group; more checkboxes that belong to cancelling are declared further
        /// down, next to the futures tab fields.
        /// </summary>
        private Panel panel_group_common_cancel;
        private CheckBox checkBox_common_cancel_notice_flag;
        private CheckBox checkBox_common_order_cancel_paidui_flag;
        /// <summary>
        /// Notice option group. The autolock checkbox works with the hint label below it and with
        /// textBox_common_notice_autolock_minutes, so those three controls should be changed
        /// together.
        /// </summary>
        private Panel panel_group_common_notice;
        private CheckBox checkBox_common_notice_canceled_flag;
        private CheckBox checkBox_common_notice_ordered_flag;
        private CheckBox checkBox_common_notice_filled_flag;
        private CheckBox checkBox_common_notice_modifyedwin_flag;
        private CheckBox checkBox_common_notice_filledwin_flag;
        private CheckBox checkBox_common_notice_autolock_flag;
        private Label label_common_notice_autolock_hint;
        private Panel panel7;
        private Label label_quick_stockcn_order1;
        private Label label_quick_stockcn_buy_1;
        /// <summary>
        /// Hong Kong stock tab, group 1. It follows the layout every market repeats: a group panel
        /// holding a sale panel and a buy panel, each with labels for order type, price, volume
        /// unit, volume and key, plus one NumericUpDown.
        /// </summary>
        private TabPage tabPage_stockHK;
        private Panel panel_quick_group_1_stockhk;
        private Panel panel_quick_sale_1_stockhk;
        private Label label_Quick_Sale_1_OrderType_StockHK;
        private Label label_Quick_Sale_1_Price_StockHK;
        private Label label_Quick_Sale_1_VolUnit_StockHK;
        /// <summary>
        /// NumericUpDown.Value is a decimal and must stay within Minimum and Maximum; assigning,
        /// say, 1500 when Maximum is 1000 throws ArgumentOutOfRangeException, so clamp loaded
        /// volumes before setting them.
        /// </summary>
        private NumericUpDown numericUpDown_quick_sale_1_vol_stockhk;
        private Label label_Quick_Sale_1_Vol_StockHK;
        private Label label_Quick_Sale_1_Key_StockHK;
        private Panel panel_quick_buy_1_stockhk;
        private Label label_Quick_Buy_1_OrderType_StockHK;
        private Label label_Quick_Buy_1_Price_StockHK;
        private Label label_Quick_Buy_1_VolUnit_StockHK;
        private NumericUpDown numericUpDown_quick_buy_1_vol_stockhk;
        private Label label_Quick_Buy_1_Vol_StockHK;
        private Label label_Quick_Buy_1_Key_StockHK;
        /// <summary>
        /// Mainland stock tab. Its group panels are named panel_group_1_stockcn and
        /// panel_group_2_stockcn, without the "quick" used by the other markets, so pattern-based
        /// searches must allow for both forms.
        /// </summary>
        private TabPage tabPage_stockCN;
        private Panel panel_group_1_stockcn;
        private Panel panel_quick_sale_1_stockcn;
        private Label label_Quick_Sale_1_OrderType_StockCN;
        private Label label_Quick_Sale_1_Price_StockCN;
        private Label label_Quick_Sale_1_VolUnit_StockCN;
        private NumericUpDown numericUpDown_quick_sale_1_vol_stockcn;
        private Label label_Quick_Sale_1_Vol_StockCN;
        private Label label_Quick_Sale_1_Key_StockCN;
        private Panel panel_quick_buy_1_stockcn;
        private Label label_Quick_Buy_1_OrderType_StockCN;
        private Label label_Quick_Buy_1_Price_StockCN;
        private Label label_Quick_Buy_1_VolUnit_StockCN;
        private NumericUpDown numericUpDown_quick_buy_1_vol_stockcn;
        private Label label_Quick_Buy_1_Vol_StockCN;
        private Label label_Quick_Buy_1_Key_StockCN;
        /// <summary>
        /// Futures tab, group 1; group 2 for futures is declared after the cancel checkboxes below.
        /// </summary>
        private TabPage tabPage_futures;
        private Panel panel_quick_group_1_futures;
        private Panel panel_quick_sale_1_futures;
        private Label label_Quick_Sale_1_OrderType_Futures;
        private Label label_Quick_Sale_1_Price_Futures;
        private Label label_Quick_Sale_1_VolUnit_Futures;
        private NumericUpDown numericUpDown_quick_sale_1_vol_futures;
        private Label label_Quick_Sale_1_Vol_Futures;
        private Label label_Quick_Sale_1_Key_Futures;
        private Panel panel_quick_buy_1_futures;
        private Label label_Quick_Buy_1_OrderType_Futures;
        private Label label_Quick_Buy_1_Price_Futures;
        private Label label_Quick_Buy_1_VolUnit_Futures;
        private NumericUpDown numericUpDown_quick_buy_1_vol_futures;
        private Label label_Quick_Buy_1_Vol_Futures;
        private Label label_Quick_Buy_1_Key_Futures;
        /// <summary>
        /// Cancel checkboxes for the quick key and the double-click modify and cancel actions. The
        /// quick key checkbox pairs with textBox_common_cancel_all_quickkey.
        /// </summary>
        private CheckBox checkBox_common_cancel_all_quickkey_flag;
        private CheckBox checkBox_common_cancel_dblclick_modify_flag;
        private CheckBox checkBox_common_cancel_dblclick_cancel_flag;
        /// <summary>
        /// Futures group 2, with the same sale-then-buy panel layout as group 1.
        /// </summary>
        private Panel panel_quick_group_2_futures;
        private Panel panel_quick_sale_2_futures;
        private Label label_Quick_Sale_2_OrderType_Futures;
        private Label label_Quick_Sale_2_Price_Futures;
        private Label label_Quick_Sale_2_VolUnit_Futures;
        private NumericUpDown numericUpDown_quick_sale_2_vol_futures;
        private Label label_Quick_Sale_2_Vol_Futures;
        private Label label_Quick_Sale_2_Key_Futures;
        private Panel panel_quick_buy_2_futures;
        private Label label_Quick_Buy_2_OrderType_Futures;
        private Label label_Quick_Buy_2_Price_Futures;
        private Label label_Quick_Buy_2_VolUnit_Futures;
        private NumericUpDown numericUpDown_quick_buy_2_vol_futures;
        private Label label_Quick_Buy_2_Vol_Futures;
        private Label label_Quick_Buy_2_Key_Futures;
        /// <summary>
        /// Hong Kong stock group 2, mirroring group 1 control for control.
        /// </summary>
        private Panel panel_quick_group_2_stockhk;
        private Panel panel_quick_sale_2_stockhk;
        private Label label_Quick_Sale_2_OrderType_StockHK;
        private Label label_Quick_Sale_2_Price_StockHK;
        private Label label_Quick_Sale_2_VolUnit_StockHK;
        private NumericUpDown numericUpDown_quick_sale_2_vol_stockhk;
        private Label label_Quick_Sale_2_Vol_StockHK;
        private Label label_Quick_Sale_2_Key_StockHK;
        private Panel panel_quick_buy_2_stockhk;
        private Label label_Quick_Buy_2_OrderType_StockHK;
        private Label label_Quick_Buy_2_Price_StockHK;
        private Label label_Quick_Buy_2_VolUnit_StockHK;
        private NumericUpDown numericUpDown_quick_buy_2_vol_stockhk;
        private Label label_Quick_Buy_2_Vol_StockHK;
        private Label label_Quick_Buy_2_Key_StockHK;
        /// <summary>
        /// Mainland stock group 2; the same naming caveat applies as for group 1.
        /// </summary>
        private Panel panel_group_2_stockcn;
        private Panel panel_quick_sale_2_stockcn;
        private Label label_Quick_Sale_2_OrderType_StockCN;
        private Label label_Quick_Sale_2_Price_StockCN;
        private Label label_Quick_Sale_2_VolUnit_StockCN;
        private NumericUpDown numericUpDown_quick_sale_2_vol_stockcn;
        private Label label_Quick_Sale_2_Vol_StockCN;
        private Label label_Quick_Sale_2_Key_StockCN;
        private Panel panel_quick_buy_2_stockcn;
        private Label label_Quick_Buy_2_OrderType_StockCN;
        private Label label_Quick_Buy_2_Price_StockCN;
        private Label label_Quick_Buy_2_VolUnit_StockCN;
        private NumericUpDown numericUpDown_quick_buy_2_vol_stockcn;
        private Label label_Quick_Buy_2_Vol_StockCN;
        private Label label_Quick_Buy_2_Key_StockCN;
        /// <summary>
        /// futuresCN tab. Group 2 is declared before group 1 here, but field order has no effect on
        /// layout or behaviour.
        /// </summary>
        private TabPage tabPage_futuresCN;
        private Panel panel_quick_group_2_futurescn;
        private Panel panel_quick_sale_2_futurescn;
        private Label label_Quick_Sale_2_OrderType_FuturesCN;
        private Label label_Quick_Sale_2_Price_FuturesCN;
        private Label label_Quick_Sale_2_VolUnit_FuturesCN;
        private NumericUpDown numericUpDown_quick_sale_2_vol_futurescn;
        private Label label_Quick_Sale_2_Vol_FuturesCN;
        private Label label_Quick_Sale_2_Key_FuturesCN;
        private Panel panel_quick_buy_2_futurescn;
        private Label label_Quick_Buy_2_OrderType_FuturesCN;
        private Label label_Quick_Buy_2_Price_FuturesCN;
        private Label label_Quick_Buy_2_VolUnit_FuturesCN;
        private NumericUpDown numericUpDown_quick_buy_2_vol_futurescn;
        private Label label_Quick_Buy_2_Vol_FuturesCN;
        private Label label_Quick_Buy_2_Key_FuturesCN;
        private Panel panel_quick_group_1_futurescn;
        private Panel panel_quick_sale_1_futurescn;
        private Label label_Quick_Sale_1_OrderType_FuturesCN;
        private Label label_Quick_Sale_1_Price_FuturesCN;
        private Label label_Quick_Sale_1_VolUnit_FuturesCN;
        private NumericUpDown numericUpDown_quick_sale_1_vol_futurescn;
        private Label label_Quick_Sale_1_Vol_FuturesCN;
        private Label label_Quick_Sale_1_Key_FuturesCN;
        private Panel panel_quick_buy_1_futurescn;
        private Label label_Quick_Buy_1_OrderType_FuturesCN;
        private Label label_Quick_Buy_1_Price_FuturesCN;
        private Label label_Quick_Buy_1_VolUnit_FuturesCN;
        private NumericUpDown numericUpDown_quick_buy_1_vol_futurescn;
        private Label label_Quick_Buy_1_Vol_FuturesCN;
        private Label label_Quick_Buy_1_Key_FuturesCN;
        /// <summary>
        /// Order option that stands apart from the order group checkboxes declared earlier.
        /// </summary>
        private CheckBox checkBox_common_order_useNewTrade_flag;
        /// <summary>
        /// Second order group. It holds panels for the default order price and the default order
        /// type, whose selectors are comboBox_common_order_default_orderPrice_1 and
        /// comboBox_common_order_default_orderType_futures_1.
        /// </summary>
        private Panel panel_group_common_order2;
        private Panel panel_common_default_orderPrice;
        private Label label_common_default_orderPrice;
        private Panel panel_common_default_orderTYpe;
        private Label label_common_default_orderType;
        /// <summary>
        /// Further order behaviour checkboxes, covering auto direct, InnerHold two-record, strategy
        /// order failure, double-click hold fill, pingcang display and auto-filled numbers.
        /// </summary>
        private CheckBox checkBox_common_order_auto_direct_flag;
        private CheckBox checkBox_common_order_InnerHold_TwoRecord_flag;
        private CheckBox checkBox_common_order_strategy_orderfail_autopingzhudong_flag;
        private CheckBox checkBox_common_order_dblclick_hold_autofill_flag;
        private CheckBox checkBox_common_order_hold_showpingcang_flag;
        private CheckBox checkBox_common_order_autofillnumber_flag;
        /// <summary>
        /// Layout panels; panel_leaveLockSysytem keeps its spelling, and any rename must update
        /// every reference in the class.
        /// </summary>
        private Panel panel_cancelAll;
        private Panel panel_leaveLockSysytem;
        /// <summary>
        /// Option for auto-filling the number when the price changes, kept separate from the
        /// order-level autofillnumber checkbox above.
        /// </summary>
        private CheckBox checkBox_common_pricechange_autofillnumber_flag;
        private Panel panel_cancelset;
        /// <summary>
        /// pingcang section. It combines lbl_pingcang, the pingcang and kaiman auto-cancel
        /// checkboxes, and the comboBox_common_pingcang_cancel_method selector.
        /// </summary>
        private Panel panel_pingcang;
        private Label lbl_pingcang;
        private CheckBox checkBox_common_pingcang_auto_cancel_flag;
        private CheckBox checkBox_common_kaiman_auto_cancel_flag;
        private Label label_quick_cancelset;
        /// <summary>
        /// stockAM tab, groups 2 and 1. Inside each panel the fields are listed in a different
        /// order than on other tabs, but they map onto the same six roles.
        /// </summary>
        private TabPage tabPage_stockAM;
        private Panel panel_quick_group_2_stockAM;
        private Panel panel_quick_sale_2_stockAM;
        private Label label_Quick_Sale_2_VolUnit_StockAM;
        private NumericUpDown numericUpDown_quick_sale_2_vol_stockAM;
        private Label label_Quick_Sale_2_OrderType_StockAM;
        private Label label_Quick_Sale_2_Vol_StockAM;
        private Label label_Quick_Sale_2_Price_StockAM;
        private Label label_Quick_Sale_2_Key_StockAM;
        private Panel panel_quick_buy_2_stockAM;
        private Label label_Quick_Buy_2_VolUnit_StockAM;
        private NumericUpDown numericUpDown_quick_buy_2_vol_stockAM;
        private Label label_Quick_Buy_2_OrderType_StockAM;
        private Label label_Quick_Buy_2_Vol_StockAM;
        private Label label_Quick_Buy_2_Key_StockAM;
        private Label label_Quick_Buy_2_Price_StockAM;
        private Panel panel_quick_group_1_stockAM;
        private Panel panel_quick_sale_1_stockAM;
        private Label label_Quick_Sale_1_VolUnit_StockAM;
        private NumericUpDown numericUpDown_quick_sale_1_vol_stockAM;
        private Label label_Quick_Sale_1_OrderType_StockAM;
        private Label label_Quick_Sale_1_Vol_StockAM;
        private Label label_Quick_Sale_1_Key_StockAM;
        private Label label_Quick_Sale_1_Price_StockAM;
        private Panel panel_quick_buy_1_stockAM;
        private Label label_Quick_Buy_1_VolUnit_StockAM;
        private NumericUpDown numericUpDown_quick_buy_1_vol_stockAM;
        private Label label_Quick_Buy_1_OrderType_StockAM;
        private Label label_Quick_Buy_1_Vol_StockAM;
        private Label label_Quick_Buy_1_Price_StockAM;
        private Label label_Quick_Buy_1_Key_StockAM;
        /// <summary>
        /// Two separate tab controls of the custom TabControlEx type; the market and common tab
        /// pages are attached to them elsewhere.
        /// </summary>
        private TabControlEx tabControl_ParamSet;
        private TabControlEx tabControl_common;
        /// <summary>
        /// Default order price and default futures order type selectors, placed inside the panels
        /// of the second order group.
        /// </summary>
        private ZDComboBox comboBox_common_order_default_orderPrice_1;
        private ZDComboBox comboBox_common_order_default_orderType_futures_1;
        /// <summary>
        /// Price combo names swap sides by group. In group 1, buy uses SaleFivePrice and sale uses
        /// BuyFivePrice. In group 2, buy uses BuyFivePrice and sale uses SaleFivePrice. The same
        /// pattern holds for every market, so match on the full name, not on the buy/sale prefix.
        /// </summary>
        private ZDComboBox comboBox_SaleFivePrice_Name_quickbuy1stockcn;
        private ZDComboBox comboBox_BuyFivePrice_Name_quicksale1stockcn;
        private ZDComboBox comboBox_BuyFivePrice_Name_quickbuy2stockcn;
        private ZDComboBox comboBox_SaleFivePrice_Name_quicksale2stockcn;
        /// <summary>
        /// Mainland stock order type combos, one each for buy 1, sale 1, buy 2 and sale 2.
        /// </summary>
        private ZDComboBox comboBox_OrderType_StockCN_quickbuy1;
        private ZDComboBox comboBox_OrderType_StockCN_quicksale1;
        private ZDComboBox comboBox_OrderType_StockCN_quickbuy2;
        private ZDComboBox comboBox_OrderType_StockCN_quicksale2;
        private ZDComboBox comboBox_SaleFivePrice_Name_quickbuy1stockhk;
        private ZDComboBox comboBox_BuyFivePrice_Name_quicksale1stockhk;
        private ZDComboBox comboBox_BuyFivePrice_Name_quickbuy2stockhk;
        private ZDComboBox comboBox_SaleFivePrice_Name_quicksale2stockhk;
        /// <summary>
        /// Hong Kong stock order type combos, in the same buy/sale by group order.
        /// </summary>
        private ZDComboBox comboBox_OrderType_StockHK_quickbuy1;
        private ZDComboBox comboBox_OrderType_StockHK_quicksale1;
        private ZDComboBox comboBox_OrderType_StockHK_quickbuy2;
        private ZDComboBox comboBox_OrderType_StockHK_quicksale2;
        private ZDComboBox comboBox_SaleFivePrice_Name_quickbuy1futures;
        private ZDComboBox comboBox_BuyFivePrice_Name_quicksale1futures;
        private ZDComboBox comboBox_SaleFivePrice_Name_quicksale2futures;
        private ZDComboBox comboBox_BuyFivePrice_Name_quickbuy2futures;
        /// <summary>
        /// Futures order type combos. The futuresCN ones put "cn" before the group digit
        /// (quickbuycn1), unlike the market suffix used for the price combos.
        /// </summary>
        private ZDComboBox comboBox_OrderType_TradeFutures_quickbuy1;
        private ZDComboBox comboBox_OrderType_TradeFutures_quicksale2;
        private ZDComboBox comboBox_OrderType_TradeFutures_quickbuy2;
        private ZDComboBox comboBox_OrderType_TradeFutures_quicksale1;
        /// <summary>
        /// Selects how pingcang cancelling is done; it is paired with
        /// checkBox_common_pingcang_auto_cancel_flag.
        /// </summary>
        private ZDComboBox comboBox_common_pingcang_cancel_method;
        /// <summary>
        /// futuresCN price combos, following the same swapped Sale/Buy naming by group.
        /// </summary>
        private ZDComboBox comboBox_SaleFivePrice_Name_quickbuy1futurescn;
        private  ZDComboBox comboBox_BuyFivePrice_Name_quicksale1futurescn;
        private ZDComboBox comboBox_BuyFivePrice_Name_quickbuy2futurescn;
        private ZDComboBox comboBox_SaleFivePrice_Name_quicksale2futurescn;
        private ZDComboBox comboBox_OrderType_TradeFutures_quickbuycn1;
        private ZDComboBox comboBox_OrderType_TradeFutures_quicksalecn1;
        private ZDComboBox comboBox_OrderType_TradeFutures_quickbuycn2;
        private ZDComboBox comboBox_OrderType_TradeFutures_quicksalecn2;
        /// <summary>
        /// stockAM price combos, following the same naming pattern.
        /// </summary>
        private ZDComboBox comboBox_SaleFivePrice_Name_quickbuy1stockAM;
        private ZDComboBox comboBox_BuyFivePrice_Name_quicksale1stockAM;
        private ZDComboBox comboBox_BuyFivePrice_Name_quickbuy2stockAM;
        private ZDComboBox comboBox_SaleFivePrice_Name_quicksale2stockAM;
        /// <summary>
        /// stockAM order type combos carry StockHK in their names with an AM suffix; use them as
        /// named, because the stockHK tab's combos are separate fields.
        /// </summary>
        private ZDComboBox comboBox_OrderType_StockHK_quickbuyAM1;
        private ZDComboBox comboBox_OrderType_StockHK_quicksaleAM1;
        private ZDComboBox comboBox_OrderType_StockHK_quickbuyAM2;
        private ZDComboBox comboBox_OrderType_StockHK_quicksaleAM2;
        /// <summary>
        /// Save and close buttons for the form.
        /// </summary>
        private ZDButton button_save;
        private ZDButton button_close;
        /// <summary>
        /// Key entry boxes: one for cancel-all, one for the autolock minutes, then four per market
        /// (buy 1, sale 1, buy 2, sale 2) for five markets, making twenty quick key boxes.
        /// </summary>
        private ZDTextBoxBack textBox_common_cancel_all_quickkey;
        private ZDTextBoxBack textBox_common_notice_autolock_minutes;
        private ZDTextBoxBack textBox_quick_buy_1_key_stockcn;
        private ZDTextBoxBack textBox_quick_sale_1_key_stockcn;
        private ZDTextBoxBack textBox_quick_buy_2_key_stockcn;
        private ZDTextBoxBack textBox_quick_sale_2_key_stockcn;
        private ZDTextBoxBack textBox_quick_buy_1_key_stockAM;
        private ZDTextBoxBack textBox_quick_sale_1_key_stockAM;
        private ZDTextBoxBack textBox_quick_buy_2_key_stockAM;
        private ZDTextBoxBack textBox_quick_sale_2_key_stockAM;
        private ZDTextBoxBack textBox_quick_buy_1_key_futurescn;
        private ZDTextBoxBack textBox_quick_sale_1_key_futurescn;
        private ZDTextBoxBack textBox_quick_buy_2_key_futurescn;
        private ZDTextBoxBack textBox_quick_sale_2_key_futurescn;
        private ZDTextBoxBack textBox_quick_buy_1_key_futures;
        private ZDTextBoxBack textBox_quick_sale_1_key_futures;
        private ZDTextBoxBack textBox_quick_buy_2_key_futures;
        private ZDTextBoxBack textBox_quick_sale_2_key_futures;
        private ZDTextBoxBack textBox_quick_buy_1_key_stockhk;
        private ZDTextBoxBack textBox_quick_sale_1_key_stockhk;
        private ZDTextBoxBack textBox_quick_buy_2_key_stockhk;
        private ZDTextBoxBack textBox_quick_sale_2_key_stockhk;
        /// <summary>
        /// Click-order settings: a multi flag checkbox plus panels holding an order method combo
        /// and a market number combo, each with its caption label.
        /// </summary>
        private CheckBox checkBox_common_clickorder_multiflag;
        private Panel panel_common_clickorder_orderMethod;
        private ZDComboBox comboBox_OrderMethod_clickorder;
        private Label label_common_clickorder_orderMethod;
        private Panel panel_common_clickorder_pricenum;
        private ZDComboBox comboBox_marketnumber_clickorder;
        private Label label_common_clickorder_pricenum;
        /// <summary>
        /// LME overnight hold prompt option, declared on its own after the click-order controls.
        /// </summary>
        private CheckBox checkBox_common_LME_overnight_hold_prompt_flag;
        private InfoEvent.InfoEventHander ib;
        private Image WinBackImage;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when Dispose is called from code and false on the finalizer path.
            // Managed components are released only in the first case, and only if the container
            // was created.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes every component that was added to it.
                components.Dispose();
            }
            // Runs whether or not components was null, so the base class always gets to clean up
            // its own state; it comes last so the container is released first.
            base.Dispose(disposing);
        }
    }
}
