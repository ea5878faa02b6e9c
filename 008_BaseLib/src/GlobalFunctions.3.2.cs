using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using BaseLib.Bean;
using BaseLib.bean;

#pragma warning disable

namespace BaseLib
{
    public partial class GlobalFunctions
    {










        public static string getNetSpeed(decimal speed)
        {
            string strNetSpeed = "";
            try
            {
                // -10, -11, -12 and 0 are status codes, each mapped to a localized message. Every
                // other value is treated as a measured speed.
                if (speed == -10)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_1", null);
                }
                else if (speed == -11)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_2", null);
                }
                else if (speed == -12)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_3", null);
                }
                else if (speed == 0)
                {
                    strNetSpeed = getTxtByKey("Common_ServerNetStatus_4", null);
                }
                else
                {
                    // The KB/S suffix is what selectOptimalServer filters on, so it must stay in
                    // sync with that check.
                    strNetSpeed = getFormatMoney(speed.ToString(),1) + "KB/S";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return strNetSpeed;
        }



        


        /// <summary>
        /// 绘制一个圆角textbox
        /// </summary>
        /// <param name="borderColor"></param>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="arc"></param>
        /// <param name="penWidth"></param>
        public static void DrawRoundTextBox(System.Drawing.Color borderColor, System.Drawing.Graphics g,
            System.Drawing.Rectangle rect, int arc, float penWidth)
        {
            try
            {
                // Antialiasing is set on the caller's Graphics and stays in effect after this
                // call.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The rectangle is shrunk by 2 pixels in each direction so the stroke along the
                // right and bottom edges stays inside the control.
                System.Drawing.Rectangle rect1 = new System.Drawing.Rectangle(rect.X,
                    rect.Y, rect.Width - 2, rect.Height - 2);
                System.Drawing.Brush brush = new SolidBrush(borderColor);

                System.Drawing.Drawing2D.GraphicsPath path = GetRoundRectangle(rect1, arc);
                g.DrawPath(new System.Drawing.Pen(brush, penWidth), path);
                brush.Dispose();

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// r is the corner radius, and l = 2r is the bounding square of each corner arc. For a
        /// 100x30 rectangle with r = 5, the top edge runs from X+5 to Right-5, and each corner arc
        /// sits in a 10x10 box. r should not exceed half the shorter side, or the edges and arcs
        /// overlap.
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath GetRoundRectangle(System.Drawing.RectangleF rectangle, int r)
        {
            try
            {
                int l = 2 * r;
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                gp.AddLine(new System.Drawing.PointF(rectangle.X + r, rectangle.Y), new System.Drawing.PointF(rectangle.Right - r, rectangle.Y));
                // GDI+ angles run clockwise from the positive x-axis. The path goes clockwise: top
                // edge, top-right arc from 270°, right edge, then the bottom-right, bottom-left
                // and top-left arcs in turn.
                gp.AddArc(new System.Drawing.RectangleF(rectangle.Right - l, rectangle.Y, l, l), 270, 90);
                gp.AddLine(new System.Drawing.PointF(rectangle.Right, rectangle.Y + r), new System.Drawing.PointF(rectangle.Right, rectangle.Bottom - r));
                gp.AddArc(new System.Drawing.RectangleF(rectangle.Right - l, rectangle.Bottom - l, l, l), 0, 90);
                gp.AddLine(new System.Drawing.PointF(rectangle.Right - r, rectangle.Bottom), new System.Drawing.PointF(rectangle.X + r, rectangle.Bottom));
                gp.AddArc(new System.Drawing.RectangleF(rectangle.X, rectangle.Bottom - l, l, l), 90, 90);
                gp.AddLine(new System.Drawing.PointF(rectangle.X, rectangle.Bottom - r), new System.Drawing.PointF(rectangle.X, rectangle.Y + r));
                gp.AddArc(new System.Drawing.RectangleF(rectangle.X, rectangle.Y, l, l), 180, 90);
                return gp;
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }



        /// <summary>
        /// 返回形如#008FE3的颜色
        /// </summary>
        /// <param name="htmlColor"></param>
        /// <param name="defaultColor"></param>
        /// <returns></returns>
        public static System.Drawing.Color getHtmlColor(string htmlColor, System.Drawing.Color defaultColor)
        {
            try
            {
                // FromHtml accepts forms such as "#008FE3" and named colors. Input it cannot parse
                // throws, and the default color is returned instead.
                return System.Drawing.ColorTranslator.FromHtml(htmlColor);
            }
            catch (Exception ex)
            {
                logException(ex);
                return defaultColor;
            }
        }

        public static Color GetHtmlColor(string htmlColor)
        {
            try
            {
                return System.Drawing.ColorTranslator.FromHtml(htmlColor);

            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // Reached only when the text cannot be parsed. The configured default background color
            // is returned.
            return GlobalValues.SystemColorConfig.DefaultBackColor;
        }

        /// <summary>
        /// 检查是否可以卖出期权
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="orderQty"></param>
        /// <returns></returns>
        public static bool checkSellOption(StockInfo stock, string orderQty)
        {
            bool flag = false;
            try
            {
                if (!GlobalValues.canSellOptionFlag)
                {
                    // The holdings check applies only when canSellOptionFlag is off and the
                    // product is an option, whether coded as "O" or 期权. Otherwise the method
                    // returns true.
                    if (stock.productType.Equals("O")
                        || stock.productType.Equals("期权"))
                    {
                        int contractHoldNumber = 0;
                        int useableHoldNumber = 0;
                        calContractHoldNumberFutures(stock.jiaoyisuo, stock.code, out useableHoldNumber, out contractHoldNumber);
                        int paiDuiNumber = 0;
                        int paiDuiCanTransNumber = 0;
                        calContractPaiDuiNumberFutures(stock.jiaoyisuo, stock.code,
                            out paiDuiCanTransNumber,
                            out paiDuiNumber);

                        //排队未清当中还包含已清求的
                        int alreadyQingQiuTransNumber = 0;
                        foreach (var item in GlobalValues.weituoDataDicLocal)
                        {
                            if (item.Value.code == stock.code
                                && item.Value.buySale == GlobalConstants.TRADE_BUYSALE_SALE
                                && item.Value.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                alreadyQingQiuTransNumber += PaseInt(item.Value.tradeNumber);
                            }
                        }
                        // Sell orders already in the cleared-request state are added to the queued
                        // count. The order must then fit in the usable holdings alongside them.
                        paiDuiNumber += alreadyQingQiuTransNumber;

                        if (useableHoldNumber == 0)
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100806", null));
                            return false;
                        }
                        else if (paiDuiNumber == 0 && useableHoldNumber < PaseInt(orderQty))
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100807", null));
                            return false;
                        }
                        else if (paiDuiNumber != 0 && useableHoldNumber < PaseInt(orderQty) + paiDuiNumber)
                        {
                            MessageBox.Show(getTxtByKey("Msg_Content_100808", null));
                            return false;
                        }
                    }
                }

                flag = true;
            }
            catch (Exception ex)
            {
                // Any exception, including a null stock, leaves flag false, so the sell is
                // refused.
                logException(ex);
            }
            return flag;
        }


        /// <summary>
        /// 加载【五档报价】标签的多语言化
        /// </summary>
        public static void loadFiveTenLabelResource()
        {
            try
            {
                // Adds the keys buy1..buy10 and sale1..sale10 for ten price levels.
                for (int i = 1; i <= 10; i++)
                {
                    //买一->卖一
                    GlobalValues.dicFiveTenLabelValueData.TryAdd("buy" + i, getTxtByKey("Common_comboBox_BuyFivePrice_Name_" + i, null));
                    GlobalValues.dicFiveTenLabelValueData.TryAdd("sale" + i, getTxtByKey("Common_comboBox_SaleFivePrice_Name_" + i, null));
                }
                GlobalValues.dicFiveTenLabelValueData.TryAdd("buy", getTxtByKey("Common_comboBox_direct_Buy", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("sale", getTxtByKey("Common_comboBox_direct_Sale", null));

                GlobalValues.dicFiveTenLabelValueData.TryAdd("LastPrice", getTxtByKey("Common_FiveTen_LastPrice", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("UpDown", getTxtByKey("Common_FiveTen_UpDown", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("UpDownPercent", getTxtByKey("Common_FiveTen_UpDownPercent", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("OldClose", getTxtByKey("Common_FiveTen_OldClose", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("OldSettle", getTxtByKey("Common_FiveTen_OldSettle", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Open", getTxtByKey("Common_FiveTen_Open", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("High", getTxtByKey("Common_FiveTen_High", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Low", getTxtByKey("Common_FiveTen_Low", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("FiveTenTitle", getTxtByKey("Common_FiveTen_Title", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Time", getTxtByKey("Common_FiveTen_Time", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Price", getTxtByKey("Common_FiveTen_Price", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("Type", getTxtByKey("Common_FiveTen_Type", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("VolFutures", getTxtByKey("Common_FiveTen_VolFutures", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("VolStock", getTxtByKey("Common_FiveTen_VolStock", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("BuyBroker", getTxtByKey("Common_FiveTen_BuyBroker", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("SaleBroker", getTxtByKey("Common_FiveTen_SaleBroker", null));
                GlobalValues.dicFiveTenLabelValueData.TryAdd("LastTradeDate", getTxtByKey("ZDOption_LastTradeDate_MultiLevel", null));


            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }




        /// <summary>
        /// 获取国内期货可取
        /// </summary>
        /// <param name="zijin"></param>
        /// <returns></returns>
        public static decimal getCanTransferMoneyFutures(BaseLib.Bean.ZiJinInfo zijin)
        {
            try
            {
                if (zijin == null)
                {
                    return 0;
                }
                decimal str = 0;

                // Total floating profit is compared with frozen plus margin money.
                decimal unaccountProfit = PaseDecimal(zijin.unaccountProfit) +
                                        PaseDecimal(zijin.unexpiredProfit); //目前总浮动盈亏
                decimal promiseMoney = PaseDecimal(zijin.promiseMoney) + PaseDecimal(zijin.freezenMoney);//  目前冻结资金

                // Only the part of floating profit that exceeds the frozen money is taken off.
                // Example: todayCanUse 5000, floating 800, frozen 300 gives 5000 - 500 = 4500.
                if (unaccountProfit >= promiseMoney)
                {
                    str = PaseDecimal(zijin.todayCanUse) - (unaccountProfit - promiseMoney);
                }
                else
                {
                    str = PaseDecimal(zijin.todayCanUse);  //如果得等于负数话还是显示现有的可用 否则显示的数值会超出现有的可用钱 为负数
                }
                return str;
            }
            catch (Exception ex)
            {
                logException(ex);
                return 0;
            }
        }









        /// <summary>
        /// 计算证券下单最大数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public static long calMaxOrderQuantityStock(StockInfo stock, BuySellDirection buySale, string price, string vol, string orderType)
        {
            long returnNumber = 0;
            try
            {
                // The inner method catches its own exceptions. This wrapper also returns 0 if
                // anything escapes.
                return calMaxOrderQuantityStockN(stock, buySale, price, vol, orderType);
            }
            catch (Exception ex)
            {
            	logException(ex);
            }
            return returnNumber;
        }

        /// <summary>
        /// 计算证券下单最大数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public static long calMaxOrderQuantityStockN(StockInfo stock, BuySellDirection buySale,
            string price, string vol, string orderType)
        {
            long returnNumber = 0;
            try
            {
                if (stock != null)
                {
                    BaseLib.Bean.ZiJinInfo zijin = getZiJinInfoByStockInfo(stock);
                    if (zijin == null)
                    {
                        return returnNumber;
                    }

                    var lastPrice = stock.GetMarketPrice(MarketPriceType.Last);

                    decimal lastPriceReal = 0;
                    long canTransNumber = 0;

                    lastPriceReal = transferMoneyToBase(lastPrice.ToString(), zijin.currencyRate);
                    // The spendable cash always comes from the base account's Hong Kong funds row,
                    // whatever market the stock belongs to. If no such row exists, the lookup
                    // throws and 0 is returned.
                    var cashable = BaseLib.GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo).cashable;
                    if (buySale == BuySellDirection.Buy)
                    {
                        // The check is on the raw last price. A zero price returns 0 before the
                        // division below.
                        if (lastPrice == 0)
                        {
                            return returnNumber;
                        }
                        //港股可用资金现金
                        canTransNumber = (long)(ZDExtensionMethods.Decimal(cashable) / lastPriceReal);
                        if (canTransNumber < 0)
                        {
                            return returnNumber;
                        }
                        returnNumber = canTransNumber;
                    }
                    else
                    {
                        BaseLib.Bean.HoldInfoDispStockHK tmpHold = getHoldInfoStock(stock);
                        if (tmpHold != null)
                        {
                            // Only a long holding yields a sellable quantity. Short positions and
                            // missing holdings leave 0.
                            if (tmpHold.Direction == BuySellDirection.Buy)
                            {
                                returnNumber = PaseLong(tmpHold.FCanTradeVol);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return returnNumber;
        }


    }
}
