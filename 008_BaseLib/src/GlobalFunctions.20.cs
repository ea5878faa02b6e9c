using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using System.Management;
using System.Reflection;
using System.Collections.Concurrent;
using CommonClassLib;
using BaseLib.Bean;
using BaseLib.bean;
using Newtonsoft.Json;
using System.Media;
using Newtonsoft.Json.Linq;
using System.Threading;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Dynamic;
using System.Data;
using DevExpress.Data;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 最新消息
        #endregion



        #region 错误退出行情软件会清空数据
        #endregion

        public static bool StockCNRegister()
        {
            try
            {
                bool result = true;
                string ServerIp = "";
                string ServerPort = "";
                string LocalIp = GetLocalNetIp();
                string LocalMac = GetLocalMacAdress();
                string LocalDisk = GetLocalHardDiskID();
                // serverType "0" always picks the ServerTest section with the test flag set, in
                // both live and simulated mode. Otherwise live mode uses "server" and simulated
                // mode uses "serverMoNi". Any exception returns false.
                if (!GlobalValues.IsMoNiFlag)
                {
                    if (getIniValueFromDic("serverType", "Type", GlobalValues.FrontServerStockCNConfig) == "0")
                    {
                        ServerIp = getIniValueFromDic("ServerTest", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("ServerTest", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), true);
                    }
                    else
                    {
                        ServerIp = getIniValueFromDic("server", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("server", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), false);
                    }
                }
                else
                {
                    if (getIniValueFromDic("serverType", "Type", GlobalValues.FrontServerStockCNConfig) == "0")
                    {
                        ServerIp = getIniValueFromDic("ServerTest", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("ServerTest", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), true);
                    }
                    else
                    {
                        ServerIp = getIniValueFromDic("serverMoNi", "IP", GlobalValues.FrontServerStockCNConfig);
                        ServerPort = getIniValueFromDic("serverMoNi", "PORT", GlobalValues.FrontServerStockCNConfig);
                        result = StockCNLib.StockCNWrapper.Register(LocalIp, LocalMac, LocalDisk, ServerIp, PaseInt(ServerPort), false);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }



        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetAddressIP()
        {
            try
            {
                string AddressIP = string.Empty;
                // Keeps the last IPv4 address the host reports. Returns "" when there is none or
                // the lookup fails.
                foreach (IPAddress _IPAddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (_IPAddress.AddressFamily.ToString() == "InterNetwork")
                    {
                        AddressIP = _IPAddress.ToString();
                    }
                }
                return AddressIP;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        #region 获取交易日

        #endregion


        public static object GetPropertyValue<T>(T tObj, string propertyName)
        {
            // Returns "" for a null object or unknown name but null when the read throws, so
            // callers must treat both as no value.
            try
            {
                if (tObj == null)
                {
                    return "";
                }
                PropertyInfo pItem = tObj.GetType().GetProperty(propertyName);
                if (pItem == null)
                {
                    return "";
                }
                return pItem.GetValue(tObj, null);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return null;
        }


        /// <summary>
        /// 重置列宽
        /// </summary>
        /// <param name="view"></param>
        /// <param name="g"></param>
        /// <param name="columnIdx"></param>
        /// <param name="greaterNowWidth">大于现宽度时,true 以现宽度为准,否则以最宽数据为准</param>
        public static void RstDataGridViewColumnWidth(DataGridView view, Graphics g, int columnIdx, bool greaterNowWidth = false)
        {
            try
            {
                //隐藏列没有DataPropertyName数据时
                if (view.Columns[columnIdx].DataPropertyName.IsNull())
                {
                    return;
                }
                // The width is the wider of the widest formatted cell and the header, rounded up,
                // plus 15. Example: cells up to 52.3 with a header of 40 give 68. With
                // greaterNowWidth the column never shrinks.
                float maxStringWidth = 0;
                for (int rowIdx = 0; rowIdx < view.Rows.Count; rowIdx++)
                {
                    if (view.Rows[rowIdx].Cells[columnIdx].FormattedValue != null)
                    {
                        float currentStringWidth = GetStringWidth(g, view.Font, view.Rows[rowIdx].Cells[columnIdx].FormattedValue.ToString());
                        if (currentStringWidth > maxStringWidth)
                        {
                            maxStringWidth = currentStringWidth;
                        }
                    }
                }
                float headerCellStrWidth = GetStringWidth(g, view.Font, view.Columns[columnIdx].HeaderText);
                //+15 是普通列的左右边框,如果是一个认为随便定义的
                int newWidth = (int)(Math.Ceiling(Math.Max(maxStringWidth, headerCellStrWidth))) + 15;
                if (greaterNowWidth && newWidth < view.Columns[columnIdx].Width)
                {
                    newWidth = view.Columns[columnIdx].Width;
                }
                view.Columns[columnIdx].Width = newWidth;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #region 判断时间是在时间区间内
        #endregion

        #region 获取停止盈损条件单默认数量
        public static bool YingSunSetMsg(string code, string direct, string orderNumString)
        {
            // true lets the order go ahead. false stops it, including when anything here throws.
            // Setting common/Prompt_ClearHold_YS to "0" turns the check off.
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "Prompt_ClearHold_YS", GlobalValues.SelfParamSetConfig) == "0")
                {
                    return true;
                }
                // Direction "1" looks up the sell-side hold, and any other value the buy-side
                // hold.
                ChiCangInfo hold = GlobalValues.ChiCangDataList.Where(x => x.code == code && x.buySale == (direct == "1" ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY)).FirstOrDefault();
                if (hold == null)
                {
                    return true;
                }
                // This counts untriggered or partly done protective orders on that hold. They are
                // grouped by trace flag and by whether a stop-loss or take-profit price is set.
                // Each group's open quantity is ordered minus filled.
                var groupInfo = GlobalValues.yingsunsetDataList.Where(x =>
                    (x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_BUFEN) &&
                    x.contractNo == hold.code && x.buySale == hold.buySale
                    ).GroupBy(x => new
                    {
                        traceFlag = x.traceFlag,
                        lflag = (PaseDecimal(x.stopLossPrice) > 0 ? 1 : 0),
                        pflag = (PaseDecimal(x.stopProfitPrice) > 0 ? 1 : 0)
                    }).Select(g => new
                    {
                        g.Key.traceFlag,
                        lfalg = g.Key.lflag,
                        g.Key.pflag,
                        orderCnt = g.Sum(x => PaseInt(x.orderQuantity)) - g.Sum(x => PaseInt(x.filledQuantity))
                    });
                // The protective total is the largest of three sums, not their total: fixed orders
                // with a stop-loss, fixed orders with a take-profit, and traced orders. A fixed
                // order carrying both prices falls in the first two sums but counts once. Example:
                // order A with both prices and 2 open, plus order B with a stop-loss only and 1
                // open, gives max(3, 2, 0) = 3.
                int addOrderCnt = Math.Max(groupInfo.Where(x => x.traceFlag == "0" && x.lfalg == 1).Sum(x => x.orderCnt), groupInfo.Where(x => x.traceFlag == "0" && x.pflag == 1).Sum(x => x.orderCnt));
                addOrderCnt = Math.Max(addOrderCnt, groupInfo.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt));
                // With no open protective quantity nothing can be over-committed, so there is no
                // prompt.
                if (addOrderCnt <= 0)
                {
                    return true;
                }
                // Working orders on the other side of the hold (queued, partly filled or waiting
                // to send) already use up part of the position.
                int jiaOrderCnt = GlobalValues.GuaDanDataList.Where(x =>
                (x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU) &&
                (x.code == hold.code) &&
                (x.buySale != hold.buySale)).Sum(x => PaseInt(x.tradeNumber) - PaseInt(x.okNumber));
                // Takes the larger of the buy and sell totals on the hold row.
                int chiCangCount = Math.Max(PaseInt(hold.totalHoldBuyNumber), PaseInt(hold.totalHoldSaleNumber));
                int IOrderNumString = PaseInt(orderNumString);
                // Example: hold 10, working 4, protective 3. A request of 3 passes silently, while
                // 4 brings up the warning.
                if (chiCangCount - jiaOrderCnt - addOrderCnt >= IOrderNumString)
                {
                    return true;
                }
                string tSResult = getTxtByKey("Msg_Title_200000", null);
                string tMessage = getTxtByKey("Msg_Content_100479", null);
                string pCheckBox = getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag", null);

                DialogResultEx result = MessageBoxEx.Show(tSResult, tMessage, pCheckBox);
                if (result.DialogResult == DialogResult.OK)
                {
                    // Ticking the box writes "0", so later calls skip the check.
                    if (result.Checked)
                    {
                        updateDictionaryValue("common", "Prompt_ClearHold_YS", "0", GlobalValues.SelfParamSetConfig, true);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        public static bool YingSunSetMsg(string code, BuySellDirection direct, string orderNumString)
        {
            // Same check as the string-direction overload, with Buy mapped to the sell-side hold.
            // Keep the two in step.
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "Prompt_ClearHold_YS", GlobalValues.SelfParamSetConfig) == "0")
                {
                    return true;
                }
                ChiCangInfo hold = GlobalValues.ChiCangDataList.Where(x => x.code == code && x.buySale == (direct == BuySellDirection.Buy ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY)).FirstOrDefault();
                if (hold == null)
                {
                    return true;
                }
                var groupInfo = GlobalValues.yingsunsetDataList.Where(x =>
                    (x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_BUFEN) &&
                    x.contractNo == hold.code && x.buySale == hold.buySale
                    ).GroupBy(x => new
                    {
                        traceFlag = x.traceFlag,
                        lflag = (PaseDecimal(x.stopLossPrice) > 0 ? 1 : 0),
                        pflag = (PaseDecimal(x.stopProfitPrice) > 0 ? 1 : 0)
                    }).Select(g => new
                    {
                        g.Key.traceFlag,
                        lfalg = g.Key.lflag,
                        g.Key.pflag,
                        orderCnt = g.Sum(x => PaseInt(x.orderQuantity)) - g.Sum(x => PaseInt(x.filledQuantity))
                    });
                int addOrderCnt = Math.Max(groupInfo.Where(x => x.traceFlag == "0" && x.lfalg == 1).Sum(x => x.orderCnt), groupInfo.Where(x => x.traceFlag == "0" && x.pflag == 1).Sum(x => x.orderCnt));
                addOrderCnt = Math.Max(addOrderCnt, groupInfo.Where(x => x.traceFlag == "1").Sum(x => x.orderCnt));
                if (addOrderCnt <= 0)
                {
                    return true;
                }
                int jiaOrderCnt = GlobalValues.GuaDanDataList.Where(x =>
                (x.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || x.status == GlobalConstants.TRADE_STATUS_BUFEN || x.status == GlobalConstants.TRADE_STATUS_DAISONGCHU) &&
                (x.code == hold.code) &&
                (x.buySale != hold.buySale)).Sum(x => PaseInt(x.tradeNumber) - PaseInt(x.okNumber));
                int chiCangCount = Math.Max(PaseInt(hold.totalHoldBuyNumber), PaseInt(hold.totalHoldSaleNumber));
                int IOrderNumString = PaseInt(orderNumString);
                if (chiCangCount - jiaOrderCnt - addOrderCnt >= IOrderNumString)
                {
                    return true;
                }
                string tSResult = getTxtByKey("Msg_Title_200000", null);
                string tMessage = getTxtByKey("Msg_Content_100479", null);
                string pCheckBox = getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag", null);

                DialogResultEx result = MessageBoxEx.Show(tSResult, tMessage, pCheckBox);
                if (result.DialogResult == DialogResult.OK)
                {
                    if (result.Checked)
                    {
                        updateDictionaryValue("common", "Prompt_ClearHold_YS", "0", GlobalValues.SelfParamSetConfig, true);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        #endregion

    }
}
