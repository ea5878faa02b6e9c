/*
 * Extends TradeHandlerStock with two risk-confirmation dialogs that callers run on an outgoing
 * order. The constructor loads the dialog and tooltip texts once, from files under config\doc for
 * the language current at that moment. CheckTradingSection shows the risk notice for orders whose
 * validDate is "A" until the user ticks the checkbox. At that point it sends a confirmation to the
 * message server, and RiskConfirmFlag makes later calls return at once. CheckShortSellRiskWaring
 * asks for confirmation on sell orders whose addReduce is "1".
 */
using System;
using System.Collections.Generic;
using BaseLib.TelnoRio.Controls;
using BaseLib.ZDHelpers;
using BaseLib.ZDTradeHandler;
using CommonClassLib;

namespace BaseLib.ZDTradeHandler
{
    // 美股交易处理
    public class TradeHandlerStockNASD : TradeHandlerStock
    {
        /// <summary>
        /// Holds the body text for the CheckTradingSection dialog, read from Risk_Waring_AM.txt in
        /// the constructor.
        /// </summary>
        public string RiskConfirmToolTip;
        /// <summary>
        /// Kept equal to TradingSectionToolTip whenever new text is assigned; only the property
        /// holds the result of Format.
        /// </summary>
        private string tradingSectionToolTip;
        /// <summary>
        /// 交易时段
        /// </summary>
        public List<CommodityTradeTimeInfo> TradeTimeIntraday { get; set; }
        /// <summary>
        /// 是否确认过风险提示
        /// </summary>
        public bool RiskConfirmFlag { get; set; }
        /// <summary>
        /// 服务器订阅风险消息
        /// </summary>
        public ZDMessage RiskConfirmMessage { get; set; }
        /// <summary>
        /// 美股 交易时段加载提示
        /// </summary>
        public string TradingSectionToolTip
        {
            get;
            set;
        }

        public TradeHandlerStockNASD() : base()
        {
            try
            {
                //加载风险提示内容
                string fileName = GlobalFunctions.getCurrentDirectory() + "config\\doc\\" + GlobalValues.currentLanguage + "\\Risk_Waring_AM_ToolTip.txt";
                 // If either read throws, the exception is logged, and any field not yet assigned
                 // stays null.
                 tradingSectionToolTip = FileHelper.GetContent(fileName);
                 TradingSectionToolTip = tradingSectionToolTip;

                 fileName = GlobalFunctions.getCurrentDirectory() + "config\\doc\\" + GlobalValues.currentLanguage + "\\Risk_Waring_AM.txt";
                 RiskConfirmToolTip = FileHelper.GetContent(fileName);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #region 根据条件 检查操作
        /// <summary>
        /// 交易时段验证
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckTradingSection(NetInfo info)
        {
            try
            {
                // Allows the order without a dialog in three cases, checked in this order: the
                // risk is already confirmed, the server has sent no risk message (which is
                // logged), or the order's validDate is not "A".
                if (RiskConfirmFlag)
                {
                    return true;
                }
                if (RiskConfirmMessage == null)
                {
                    GlobalFunctions.logOperation("消息服务器-未获取到盘前盘后 风险提示");
                    return true;
                }
                OrderInfo orderInfo = new OrderInfo();
                // Rebuilds the order from the serialized infoT payload of the NetInfo.
                orderInfo.MyReadString(info.infoT);
                if (orderInfo.validDate != "A")
                {
                    return true;
                }

                // Cancel blocks the order. OK without the checkbox allows this order but shows the
                // dialog again next time.
                var result = ZDMessageBox.Show(null, ZDExtensionMethods.ResourceValue("Msg_Title_200027"), RiskConfirmToolTip, ZDExtensionMethods.ResourceValue("Msg_Content_100869"));
                if (result.DialogResult != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }

                // Ticking the box sends a ConfirmMessage to the message server, carrying the
                // message id and AccountManager.StockHK.UserId, then sets RiskConfirmFlag. Because
                // the flag is set after sendData, a throw while sending leaves it false.
                if (result.Checked)
                {
                    // 不再提示
                    var netInfo = new NetInfo();
                    netInfo.localSystemCode = "1";
                    netInfo.code = CommandCode.ConfirmMessage;

                    var confirmInfo = new ConfirmMessageInfo();
                    confirmInfo.MessageID = RiskConfirmMessage.msgID;
                    confirmInfo.clientNo = AccountManager.StockHK.UserId;
                    confirmInfo.isConfirm = "1";
                    netInfo.infoT = confirmInfo.MyToString();
                    ZDServers.MsgStock.sendData(netInfo);
                    this.RiskConfirmFlag = true;
                }
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            // Exceptions are logged and the order is allowed.
            return true;
        }

        /// <summary>
        /// 卖空风险
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckShortSellRiskWaring(NetInfo info)
        {
            try
            {
                OrderInfo orderInfo = new OrderInfo();
                orderInfo.MyReadString(info.infoT);
                // Only sells whose addReduce is "1" get the warning; every other order passes
                // straight through.
                if (orderInfo.buySale != BuySellDirection.Sell.GetValue() || orderInfo.addReduce != "1")
                {
                    return true;
                }

                // 加载风险提示内容
                string fileName = GlobalFunctions.getCurrentDirectory() + "config\\doc\\" + GlobalValues.currentLanguage + "\\Risk_Waring_ShortSell.txt";
                // The warning text is read from disk on every order that qualifies, and the dialog
                // is shown with allowShield set.
                string value = FileHelper.GetContent(fileName);

                var result = ZDMessageBox.Show(null, ZDExtensionMethods.ResourceValue("Msg_Title_200027"), value, ZDExtensionMethods.ResourceValue("Msg_Content_100879"), allowShield: true);
                if (result.DialogResult != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            // Reached after OK, or after a logged exception, so both cases allow the order.
            return true;
        }

        /// <summary>
        /// 设置 交易时段验证 消息内容
        /// </summary>
        public void SetTradingSectionToolTip(string defaultValue)
        {
            try
            {
                // Empty input keeps the current text. The finally block still applies Format to
                // the property on every call, including when the input is empty or an exception
                // occurred.
                if (!(defaultValue.IsNull()))
                {
                    tradingSectionToolTip = defaultValue;
                    TradingSectionToolTip = tradingSectionToolTip;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            finally
            {
                 TradingSectionToolTip = TradingSectionToolTip.Format();
            }
        }
        #endregion
    }
}
