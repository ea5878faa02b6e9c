/*
 * Holds default values for parameter settings in private fields. These are boolean switches for
 * order entry, cancelling and notices, two text settings, and 48 empty strings for quick-order
 * slots. Most switches start false; four start true.
 */
namespace BaseLib.Bean
{
	public partial class ParamSetInfo
	{
		/// <summary>
		/// Of the order-entry switches, autofill and notice start on and the rest start off.
		/// </summary>
		private bool common_order_autofill_flag = true;

		private bool common_order_notice_flag = true;

		private bool common_order_weituosearch_flag;

		private bool common_order_sameprice_flag;

		private bool common_order_keep_data_flag;

		private bool common_order_cancel_paidui_flag;

		private bool common_cancel_dblclick_cancel_flag;

		private bool common_cancel_dblclick_modify_flag;

		private bool common_cancel_notice_flag = true;

		/// <summary>
		/// This starts as "-" rather than empty, unlike the quick-order strings below. Its switch
		/// on the next line starts off.
		/// </summary>
		private string common_cancel_all_quickkey = "-";

		private bool common_cancel_all_quickkey_flag;

		private bool common_notice_ordered_flag;

		private bool common_notice_canceled_flag;

		private bool common_notice_filled_flag;

		private bool common_notice_filledwin_flag;

		private bool common_notice_modifyedwin_flag;

		/// <summary>
		/// Autolock starts on, and its minutes value of 10 is stored as text, not as a number.
		/// </summary>
		private bool common_notice_autolock_flag = true;

		private string common_notice_autolock_minutes = "10";

		/// <summary>
		/// The stockcn group has two buy and two sell slots, each with a key, volume, price and
		/// order type, and all start empty. The stockhk and futures groups below repeat the same
		/// sixteen fields.
		/// </summary>
		private string quick_buy_1_key_stockcn = "";

		private string quick_buy_1_vol_stockcn = "";

		private string quick_buy_1_price_stockcn = "";

		private string quick_buy_1_ordertype_stockcn = "";

		private string quick_sale_1_key_stockcn = "";

		private string quick_sale_1_vol_stockcn = "";

		private string quick_sale_1_price_stockcn = "";

		private string quick_sale_1_ordertype_stockcn = "";

		private string quick_buy_2_key_stockcn = "";

		private string quick_buy_2_vol_stockcn = "";

		private string quick_buy_2_price_stockcn = "";

		private string quick_buy_2_ordertype_stockcn = "";

		private string quick_sale_2_key_stockcn = "";

		private string quick_sale_2_vol_stockcn = "";

		private string quick_sale_2_price_stockcn = "";

		private string quick_sale_2_ordertype_stockcn = "";

		private string quick_buy_1_key_stockhk = "";

		private string quick_buy_1_vol_stockhk = "";

		private string quick_buy_1_price_stockhk = "";

		private string quick_buy_1_ordertype_stockhk = "";

		private string quick_sale_1_key_stockhk = "";

		private string quick_sale_1_vol_stockhk = "";

		private string quick_sale_1_price_stockhk = "";

		private string quick_sale_1_ordertype_stockhk = "";

		private string quick_buy_2_key_stockhk = "";

		private string quick_buy_2_vol_stockhk = "";

		private string quick_buy_2_price_stockhk = "";

		private string quick_buy_2_ordertype_stockhk = "";

		private string quick_sale_2_key_stockhk = "";

		private string quick_sale_2_vol_stockhk = "";

		private string quick_sale_2_price_stockhk = "";

		private string quick_sale_2_ordertype_stockhk = "";

		private string quick_buy_1_key_futures = "";

		private string quick_buy_1_vol_futures = "";

		private string quick_buy_1_price_futures = "";

		private string quick_buy_1_ordertype_futures = "";

		private string quick_sale_1_key_futures = "";

		private string quick_sale_1_vol_futures = "";

		private string quick_sale_1_price_futures = "";

		private string quick_sale_1_ordertype_futures = "";

		private string quick_buy_2_key_futures = "";

		private string quick_buy_2_vol_futures = "";

		private string quick_buy_2_price_futures = "";

		private string quick_buy_2_ordertype_futures = "";

		private string quick_sale_2_key_futures = "";

		private string quick_sale_2_vol_futures = "";

		private string quick_sale_2_price_futures = "";

		private string quick_sale_2_ordertype_futures = "";
	}
}
