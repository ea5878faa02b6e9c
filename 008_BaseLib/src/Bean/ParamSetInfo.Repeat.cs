using System.Management;
using System.Windows;
using System.Windows.Forms;
using BaseLib ;
using DevExpress.XtraEditors;
using CommonClassLib ;

namespace BaseLib.Bean
{
    public class ParamSetInfo
    {
        #region 通用交易快捷键数据
        /// <summary>
        /// 撤单时，查找委托单号对应的列
        /// </summary>
        private bool common_order_weituosearch_flag = false;
        /// <summary>
        /// 买卖为同一个价格（买一、卖一价格）
        /// </summary>
        private bool common_order_sameprice_flag = false;
        /// <summary>
        /// 保留上次的委托信息
        /// </summary>
        private bool common_order_keep_data_flag = false;
        /// <summary>
        /// 撤单时取消派单交易
        /// </summary>
        private bool common_order_cancel_paidui_flag = false;
        //双击委托信息（撤单）
        private bool common_cancel_dblclick_cancel_flag = false;
        /// <summary>
        /// 双击委托信息（直接改单价）
        /// </summary>
        private bool common_cancel_dblclick_modify_flag = false;
        /// <summary>
        /// 启用一键撤单快捷键
        /// </summary>
        private bool common_cancel_all_quickkey_flag = false;
        /// <summary>
        /// Defaults to on. So do the order and cancel confirmation notices and screen auto-lock.
        /// Every other shared flag defaults off, so a new profile confirms each order and cancel
        /// but shows no success or fill messages.
        /// </summary>
        private bool common_order_autofill_flag = true;
        /// <summary>
        /// 下单提醒
        /// </summary>
        private bool common_order_notice_flag = true;
        /// <summary>
        /// 撤单提醒
        /// </summary>
        private bool common_cancel_notice_flag = true;
        /// <summary>
        /// 下单成功消息提示
        /// </summary>
        private bool common_notice_ordered_flag = false;
        /// <summary>
        /// 撤单成功消息提示
        /// </summary>
        private bool common_notice_canceled_flag = false;
        /// <summary>
        /// 成交回报消息提示
        /// </summary>
        private bool common_notice_filled_flag = false;
        /// <summary>
        /// 成交回报提示窗口显示
        /// </summary>
        private bool common_notice_filledwin_flag = false;
        /// <summary>
        /// 系统自动锁定电脑
        /// </summary>
        private bool common_notice_autolock_flag = true;
        /// <summary>
        /// 改单成功窗口显示
        /// </summary>
        private bool common_notice_modifyedwin_flag = false;
        /// <summary>
        /// 系统自动锁定电脑的分钟数
        /// </summary>
        private string common_notice_autolock_minutes = "10";
        /// <summary>
        /// 一键撤单快捷键
        /// </summary>
        private string common_cancel_all_quickkey = "-";
        #endregion

        #region 股票交易快捷键数据
        /// <summary>
        /// 快捷加仓1键
        /// </summary>
        private string quick_buy_1_key_stockcn = "";
        /// <summary>
        /// 快捷加仓1手数
        /// </summary>
        private string quick_buy_1_vol_stockcn = "";
        /// <summary>
        /// 快捷加仓1价格
        /// </summary>
        private string quick_buy_1_price_stockcn = "";
        /// <summary>
        /// 快捷加仓1下单方式
        /// </summary>
        private string quick_buy_1_ordertype_stockcn = "";
        /// <summary>
        /// 快捷平仓1快捷键
        /// </summary>
        private string quick_sale_1_key_stockcn = "";
        /// <summary>
        /// 快捷平仓1手数
        /// </summary>
        private string quick_sale_1_vol_stockcn = "";
        /// <summary>
        /// 快捷平仓1价格
        /// </summary>
        private string quick_sale_1_price_stockcn = "";
        /// <summary>
        /// 快捷平仓1下单方式
        /// </summary>
        private string quick_sale_1_ordertype_stockcn = "";
        /// <summary>
        /// 快捷加仓2键
        /// </summary>
        private string quick_buy_2_key_stockcn = "";
        /// <summary>
        /// 快捷加仓2手数
        /// </summary>
        private string quick_buy_2_vol_stockcn = "";
        /// <summary>
        /// 快捷加仓2价格
        /// </summary>
        private string quick_buy_2_price_stockcn = "";
        /// <summary>
        /// 快捷加仓2下单方式
        /// </summary>
        private string quick_buy_2_ordertype_stockcn = "";
        /// <summary>
        /// 快捷平仓2键
        /// </summary>
        private string quick_sale_2_key_stockcn = "";
        /// <summary>
        /// 快捷平仓2手数
        /// </summary>
        private string quick_sale_2_vol_stockcn = "";
        /// <summary>
        /// 快捷平仓2价格
        /// </summary>
        private string quick_sale_2_price_stockcn = "";
        /// <summary>
        /// 快捷平仓2下单方式
        /// </summary>
        private string quick_sale_2_ordertype_stockcn = "";
        #endregion

        #region 港币交易快捷键数据
        /// <summary>
        /// 快捷加仓1键
        /// </summary>
        private string quick_buy_1_key_stockhk = "";
        /// <summary>
        /// 快捷加仓1手数
        /// </summary>
        private string quick_buy_1_vol_stockhk = "";
        /// <summary>
        /// 快捷加仓1价格
        /// </summary>
        private string quick_buy_1_price_stockhk = "";
        /// <summary>
        /// 快捷加仓1下单方式
        /// </summary>
        private string quick_buy_1_ordertype_stockhk = "";
        /// <summary>
        /// 快捷平仓1快捷键
        /// </summary>
        private string quick_sale_1_key_stockhk = "";
        /// <summary>
        /// 快捷平仓1手数
        /// </summary>
        private string quick_sale_1_vol_stockhk = "";
        /// <summary>
        /// 快捷平仓1价格
        /// </summary>
        private string quick_sale_1_price_stockhk = "";
        /// <summary>
        /// 快捷平仓1下单方式
        /// </summary>
        private string quick_sale_1_ordertype_stockhk = "";
        /// <summary>
        /// 快捷加仓2键
        /// </summary>
        private string quick_buy_2_key_stockhk = "";
        /// <summary>
        /// 快捷加仓2手数
        /// </summary>
        private string quick_buy_2_vol_stockhk = "";
        /// <summary>
        /// 快捷加仓2价格
        /// </summary>
        private string quick_buy_2_price_stockhk = "";
        /// <summary>
        /// 快捷加仓2下单方式
        /// </summary>
        private string quick_buy_2_ordertype_stockhk = "";
        /// <summary>
        /// 快捷平仓2键
        /// </summary>
        private string quick_sale_2_key_stockhk = "";
        /// <summary>
        /// 快捷平仓2手数
        /// </summary>
        private string quick_sale_2_vol_stockhk = "";
        /// <summary>
        /// 快捷平仓2价格
        /// </summary>
        private string quick_sale_2_price_stockhk = "";
        /// <summary>
        /// 快捷平仓2下单方式
        /// </summary>
        private string quick_sale_2_ordertype_stockhk = "";
        #endregion

        #region 期货交易快捷键数据
        /// <summary>
        /// 快捷买开1键
        /// </summary>
        private string quick_buy_1_key_futures = "";
        /// <summary>
        /// 快捷买开1手数
        /// </summary>
        private string quick_buy_1_vol_futures = "";
        /// <summary>
        /// 快捷买开1价格
        /// </summary>
        private string quick_buy_1_price_futures = "";
        /// <summary>
        /// 快捷买开1下单方式
        /// </summary>
        private string quick_buy_1_ordertype_futures = "";
        /// <summary>
        /// 快捷卖平1快捷键
        /// </summary>
        private string quick_sale_1_key_futures = "";
        /// <summary>
        /// 快捷卖平1手数
        /// </summary>
        private string quick_sale_1_vol_futures = "";
        /// <summary>
        /// 快捷卖平1价格
        /// </summary>
        private string quick_sale_1_price_futures = "";
        /// <summary>
        /// 快捷卖平1下单方式
        /// </summary>
        private string quick_sale_1_ordertype_futures = "";
        /// <summary>
        /// 快捷买开2键
        /// </summary>
        private string quick_buy_2_key_futures = "";
        /// <summary>
        /// 快捷买开2手数
        /// </summary>
        private string quick_buy_2_vol_futures = "";
        /// <summary>
        /// 快捷买开2价格
        /// </summary>
        private string quick_buy_2_price_futures = "";
        /// <summary>
        /// 快捷买开2下单方式
        /// </summary>
        private string quick_buy_2_ordertype_futures = "";
        /// <summary>
        /// 快捷卖平2键
        /// </summary>
        private string quick_sale_2_key_futures = "";
        /// <summary>
        /// 快捷卖平2手数
        /// </summary>
        private string quick_sale_2_vol_futures = "";
        /// <summary>
        /// 快捷卖平2价格
        /// </summary>
        private string quick_sale_2_price_futures = "";
        /// <summary>
        /// 快捷卖平2下单方式
        /// </summary>
        private string quick_sale_2_ordertype_futures = "";
        #endregion
    }
}
