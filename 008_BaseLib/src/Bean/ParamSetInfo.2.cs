using System.Management;
using System.Windows;
using System.Windows.Forms;
using BaseLib ;
using DevExpress.XtraEditors;
using CommonClassLib ;

namespace BaseLib.Bean
{
    public partial class ParamSetInfo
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
        /// 改单成功窗口显示
        /// </summary>
        private bool common_notice_modifyedwin_flag = false;
        #endregion

        #region 股票交易快捷键数据
        #endregion

        #region 港币交易快捷键数据
        #endregion

        #region 期货交易快捷键数据
        #endregion
    }
}
