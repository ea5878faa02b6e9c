/*
 * Draws this chart's pending condition orders as order lines, pushes colors and font settings into
 * the chart canvas, and handles the form's window events. The canvas field kLineCanvas is shared
 * by every method here. Colors come from global settings and are converted from System.Drawing
 * colors to WPF colors by copying their alpha, red, green and blue parts. Redraws wait until the
 * form and canvas have a real height; otherwise needRedrawPicFlag is set instead. When the chart
 * type is chosen from the side menu, a PIC_KLINE_TYPE message is raised through
 * DummyDoc.TriggerEvent rather than reloading the data here. Closing the form sends two messages,
 * detaches the form from the shared registries and removes its event subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLib;

using WpfPicture;
using WpfPicture.KLine;
using WpfPicture.CommonFunction;
using BaseLib;
using BaseLib.bean;
using TelnoRio.Common;

namespace FenneLio
{
    public partial class FormPicKLine : FenneLio.FormMarket.FormMarketBaseForm,FormInterface
    {
        #region 交易条件单、

        /// <summary>
        /// 绘制所有委托单的线条
        /// </summary>
        public void DrawTiaojianTuoLine()
        {
            // Without a loaded contract there is no code to match orders against, so no lines are
            // added.
            if (null == this.stockInfo)//通过行情表格开图。
            {
                return;
            }
            try
            {
                // The loop runs over a ToList snapshot, so it indexes its own list even if the
                // global condition list changes while lines are being built.
                List<ConditionOrderInfo> tjList = GlobalValues.conditionDataList.ToList();
                for (int i = 0; i < tjList.Count; i++)
                {
                    ConditionOrderInfo tjOrder = tjList[i];
                    // Orders whose status is finished are skipped, whether the status is stored as
                    // a literal or as a GlobalConstants value. So are orders whose trigger method
                    // is anything other than the latest-price text. Only live latest-price
                    // conditions get a line.
                    if (tjOrder.tjStatus == "已触发" ||
                        tjOrder.tjStatus == "已撤销" ||
                        tjOrder.tjStatus == "已完全成交" ||
                        tjOrder.tjStatus == "已删除" ||
                        tjOrder.tjStatus == "已失效" ||
                        tjOrder.tjStatus == "平仓指令成功" ||
                        tjOrder.tjStatus == "平仓指令失败" ||
                        tjOrder.tjStatus == "下单失败" ||
                        tjOrder.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_YICHUFA ||
                        tjOrder.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_YICHEXIAO ||
                        tjOrder.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_YIQINGCHU ||
                        tjOrder.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_YISHIXIAO ||
                        tjOrder.tjStatus == "Deleted" ||
                        tjOrder.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_ORDER_OK ||
                        tjOrder.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL ||
                        tjOrder.tjTriggerMethod != "最新价")
                    {
                        continue;
                    }
                    // An order matches if it is on the shown contract or on its main reference
                    // contract. In both cases the line's Ins is set to stockInfo.code, so an order
                    // on the reference contract is drawn on this chart.
                    if (tjOrder.contractNo == stockInfo.code || (null != stockInfo.MainReferenceStockInfo && tjOrder.contractNo == stockInfo.MainReferenceStockInfo.code))
                    {
                        // Direction stays 0 when the text matches neither set. Buy and sell are
                        // each accepted in three spellings (traditional, simplified and English)
                        // and map to 1 and 2.
                        int jiaoyileixin = 0;
                        if (tjOrder.tjOrderDirect == "買" || tjOrder.tjOrderDirect == "买" || tjOrder.tjOrderDirect == "Buy")
                        {
                            jiaoyileixin = 1;
                        }
                        if (tjOrder.tjOrderDirect == "賣" || tjOrder.tjOrderDirect == "卖" || tjOrder.tjOrderDirect == "Sell")
                        {
                            jiaoyileixin = 2;
                        }
                        uint orderQuentity = (uint)tjOrder.tjOrderQuentity;

                        // Convert.ToDecimal throws on a non-numeric display price. The outer catch
                        // then ends the whole loop: lines added for earlier orders stay, and later
                        // orders get none.
                        decimal orderPrice = Convert.ToDecimal(tjOrder.tjTriggerPriceDisplay);

                        OrderDrawLine myLine = new OrderDrawLine();
                        myLine.Direction = jiaoyileixin;
                        // The validity name is mapped by getValidateByName and then converted to
                        // an int for the canvas.
                        myLine.GoOnOption = Convert.ToInt32(GlobalFunctions.getValidateByName(tjOrder.tjOrderValidate));
                        myLine.OrderRef = tjOrder.tjSequence;
                        myLine.Price = orderPrice;
                        myLine.Ins = stockInfo.code;

                        // With an order price of 0 the line uses PriceType 1 and no offset.
                        // Otherwise the trigger condition type is remapped: 1 becomes 2, and any
                        // other value becomes 1.
                        if (tjOrder.tjOrderPrice == 0)
                        {
                            myLine.PriceType = 1;
                            myLine.PriceFloat = 0;
                        }
                        else
                        {
                            myLine.PriceType = Convert.ToInt32(tjOrder.tjTriggerConditionType);
                            if (myLine.PriceType == 1)
                            {
                                myLine.PriceType = 2;
                            }
                            else
                            {
                                myLine.PriceType = 1;
                            }
                            // GetPriceOffset gives the distance between the order price and the
                            // trigger price. Both branches below flip its sign, so the stored
                            // value is always the negated offset: 3 becomes -3 and -2 becomes 2.
                            myLine.PriceFloat = stockInfo.GetPriceOffset(tjOrder.tjOrderPrice, tjOrder.tjTriggerPrice);

                            if (myLine.PriceFloat >= 0)
                            {
                                myLine.PriceFloat = 0 - myLine.PriceFloat;
                            }
                            else
                            {
                                myLine.PriceFloat = 0 - myLine.PriceFloat;
                            }
                        }
                        myLine.Vol = orderQuentity;
                        // This method only appends to GuadanList and never removes entries from
                        // it.
                        this.kLineCanvas.GuadanList.Add(myLine);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception is logged and ends the loop, so orders after the failing one get no
                // line.
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 删除所有推价线
        /// </summary>
        public void DeleteAllOrderDraw()
        {
            // Removal is delegated entirely to the canvas, which owns the list that
            // DrawTiaojianTuoLine fills.
            this.kLineCanvas.DeleteAllOrderDrawLine();
        }


        #endregion

        public bool getIsCreate() { return isCreate; }
        public string getMessageId() { return myMessageID; }
        public string getAttachMessageId()
        {
            // A null attached message id is replaced by a fixed fallback string, so callers never
            // receive null.
            if (attachMessageID == null) return "-1996";
            return attachMessageID;
        }

        /// <summary>
        /// The crosshair flag lives only on the canvas, and getPDrawTenCursor reads that same
        /// property back. The form keeps no copy of its own.
        /// </summary>
        public void setPDrawTenCursor(bool isView)
        {
            kLineCanvas.PDrawTenCursor = isView;
            kLineCanvas.SetDrawSelfPic(0xff);
        }

        public bool getPDrawTenCursor()
        {
            return kLineCanvas.PDrawTenCursor;
        }
        /// <summary>
        /// 设置K线图颜色
        /// </summary>
        private void setKlineColor()
        {
            // Every color here comes from values already held in GlobalValues, and fonts come from
            // the PIC_FONT_STYLE_NEW setting. Everything runs in one try block: a failure such as
            // a bad font size is logged, and every assignment after it is skipped for this call.
            try
            {
                string selectStyle = GlobalValues.selectedStyle;
                //K线--主字体颜色
                Color backColor;
                string forecolorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_FONT_COLOR");
                backColor = GlobalValues.MainFontColor;
                // The main font color is used for four canvas properties: canvas text, time
                // labels, grid text and the cursor.
                kLineCanvas.CanvasFontColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                kLineCanvas.TimeFontColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                kLineCanvas.GirdTxtFontColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                kLineCanvas.CursorColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //K线--主字体样式
                string fontStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_FONT_STYLE_NEW");
                string[] fontSt = fontStr.Split(',');
                // The setting is split on commas, and only its third part is used, as the font
                // size. For example, "a,b,12" gives size 12. The family is fixed in both branches.
                // float.Parse throws on a non-numeric third part, and the catch then skips all
                // colors below.
                if (fontSt.Length >= 3)
                {
                    string fk = "Microsoft YaHei";
                    string ft = fontSt[1];
                    string fs = fontSt[2];

                    kLineCanvas.FontFamilyName = fk;
                    kLineCanvas.FontSize = float.Parse(fs);
                }
                else
                {
                    // With fewer than three parts, the size falls back to 11.
                    kLineCanvas.FontFamilyName = "Microsoft YaHei";
                    kLineCanvas.FontSize = float.Parse("11");
                }

                // These two sizes are fixed and do not depend on the font setting parsed above.
                kLineCanvas.CanvasFontSize = 14;
                kLineCanvas.PicPartFontSize = 14;
                //K线--图表背景色
                string backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_BACK_COLOR");
                // The chart background color is also used for the selection rectangle, so the
                // selection area blends with the background.
                backColor = GlobalValues.SystemColorConfig.ChartConfig.BackColor;
                kLineCanvas.BackBrushColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                kLineCanvas.SelectDataRectColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //K线--实体阳线颜色
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_UP_COLOR");
                // Rising candles use the default buy color, and falling candles use KSColor on the
                // next assignment.
                backColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                kLineCanvas.KLineColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //K线--实体阴线颜色
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_DOWN_COLOR");
                backColor = GlobalValues.SystemColorConfig.DefaultConfig.KSColor;
                kLineCanvas.KLineCloseColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //K线--平盘颜色
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_NO_CHANGE_COLOR");
                // Unchanged candles, the crosshair, the selected-data text and the logo all reuse
                // MainFontColor. The grid uses PicGridColor.
                backColor = GlobalValues.MainFontColor;
                kLineCanvas.NoChangeColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //K线图--网格颜色
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "XY_LINE_COLOR");
                backColor = GlobalValues.PicGridColor;
                kLineCanvas.GridLineColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //十字光标线颜色CROSS_COLOR
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "CROSS_COLOR");
                backColor = GlobalValues.MainFontColor;
                kLineCanvas.TenCursorColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //显示数字颜色
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_FONT_COLOR");
                backColor = GlobalValues.MainFontColor;
                kLineCanvas.SelectedDataColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //十字光标明细
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "XY_LINE_TIPS_COLOR");
                // The crosshair detail box uses the main background color, not the chart
                // background color set above.
                backColor = GlobalValues.MainBackColor;
                kLineCanvas.CursorRectColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                //LOGO水印颜色
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "K_HIGH_LOW_PRICE_COLOR");
                backColor = GlobalValues.MainFontColor;
                kLineCanvas.LogoColor = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);

            }
        }

        /// <summary>
        /// Callable from any thread. Off the UI thread, the work is queued with BeginInvoke and
        /// runs later. In that case an exception inside the lambda is raised on the UI thread, not
        /// inside this try.
        /// </summary>
        public void redrawPic()
        {
            try
            {
                if (InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // Redrawing only happens when both the form and the canvas have a positive
                        // height. Otherwise needRedrawPicFlag records that a redraw is still owed,
                        // so it can be done once the window has a size.
                        if (this.Height > 0 && kLineCanvas.ActualHeight > 0)//窗口的大小大于0才进行重绘
                        {
                            needRedrawPicFlag = false;
                            kLineCanvas.InitOverMarketData();
                        }
                        else
                        { //等到窗口大于0再进行重绘，否则达到人民币符号窗价格不显示bug
                            needRedrawPicFlag = true;
                        }
                    }));
                }
                else
                {
                    // This is the same check as in the queued lambda, run directly because the
                    // caller is already on the UI thread.
                    if (this.Height > 0 && kLineCanvas.ActualHeight > 0)//窗口的大小大于0才进行重绘
                    {
                        needRedrawPicFlag = false;
                        kLineCanvas.InitOverMarketData();
                    }
                    else
                    { //等到窗口大于0再进行重绘，否则达到人民币符号窗价格不显示bug
                        needRedrawPicFlag = true;
                    }
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }




        /// <summary>
        /// Unlike setKlineColor, these colors are parsed from the style settings with
        /// ColorTranslator.FromHtml. For example, "#FF0000" gives opaque red. A string it cannot
        /// parse throws, and every assignment after it is skipped.
        /// </summary>
        private void setFiveColor()
        {
            try
            {
                string selectStyle = GlobalValues.selectedStyle;
                //五档--合约名称
                string backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "XY_LINE_COLOR");
                // FiveHeYueNameColor is set here from XY_LINE_COLOR and set again later from
                // FIVE_PRICE_TITLE. The later value wins, and this one remains only if the later
                // parse fails.
                Color heYueNameColor = System.Drawing.ColorTranslator.FromHtml(backColorStr);
                kLineCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(heYueNameColor.A, heYueNameColor.R, heYueNameColor.G, heYueNameColor.B);


                //五档--合约字体样式
                string fontStr = GlobalFunctions.getDIcSettingValue(selectStyle, "PIC_FONT_STYLE_NEW");
                // The font setting is split but not used further. The family and all sizes below
                // are fixed values.
                string[] fontSt = fontStr.Split(',');
                string fk = "Microsoft YaHei";
                kLineCanvas.FiveFontName = fk;
                //五档--合约名称字号
                kLineCanvas.FiveTitleFontSize = 18;
                //五档--行情信息字号
                kLineCanvas.FiveNewValueFontSize = 14;
                //五档--价格字号
                kLineCanvas.FivePriceFontSize = 14;
                //五档--买卖字号
                kLineCanvas.FiveBuySaleFontSize = 16;
                //五档--行间距
                kLineCanvas.FiveRowGap = 6;


                //五档--委买委卖
                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "UP_COLOR");
                // One setting drives two canvas colors: UP_COLOR sets both the rise color and the
                // buy-side color. DOWN_COLOR below sets the fall and sell-side colors.
                Color upColor = System.Drawing.ColorTranslator.FromHtml(backColorStr);
                kLineCanvas.FiveUpColor = System.Windows.Media.Color.FromArgb(upColor.A, upColor.R, upColor.G, upColor.B);
                kLineCanvas.FiveBuyInColor = System.Windows.Media.Color.FromArgb(upColor.A, upColor.R, upColor.G, upColor.B);

                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "DOWN_COLOR");
                Color downColor = ColorTranslator.FromHtml(backColorStr);
                kLineCanvas.FiveDownColor = System.Windows.Media.Color.FromArgb(downColor.A, downColor.R, downColor.G, downColor.B);
                kLineCanvas.FiveSellOutColor = System.Windows.Media.Color.FromArgb(downColor.A, downColor.R, downColor.G, downColor.B);

                backColorStr = GlobalFunctions.getDIcSettingValue(selectStyle, "FIVE_PRICE_TITLE");
                heYueNameColor = System.Drawing.ColorTranslator.FromHtml(backColorStr);
                kLineCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(heYueNameColor.A, heYueNameColor.R, heYueNameColor.G, heYueNameColor.B);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 设置K线图颜色
        /// </summary>
        private void setKlineMaColor()
        {
            try
            {
                // The canvas list is replaced with an empty list first and only gets the full list
                // at the end. If a conversion throws partway, the canvas is left with an empty
                // color list.
                kLineCanvas.PerLineColor = new List<System.Windows.Media.Color>();
                List<System.Windows.Media.Color> myColor1 = new List<System.Windows.Media.Color>();

                // Colors are added in order from LineColor1 to LineColor10, so index i of
                // PerLineColor holds LineColor(i+1). Ten colors in all.
                System.Drawing.Color backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor1;

                System.Windows.Media.Color col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);

                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor2;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor3;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor4;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor5;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor6;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor7;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor8;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor9;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                backColor = GlobalValues.SystemColorConfig.ChartConfig.LineColor10;
                col = System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B);
                myColor1.Add(col);

                kLineCanvas.PerLineColor = myColor1;

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        public void DeleteAppendPic()
        {
            try
            {
                // The null guard lets this be called before the canvas exists. The true argument
                // is passed straight to the canvas method.
                if (kLineCanvas != null)
                {
                    kLineCanvas.DeleteAppendPic(true);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void FormPicKLine_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Teardown runs in a fixed order: stop the timer, save the canvas drawing state,
            // broadcast the two close messages, clear shared references, then unsubscribe
            // handlers. It is all one try block, so an exception part way skips every later step,
            // including the remaining unsubscriptions.
            try
            {
                GlobalFunctions.logOperation("K线图窗体关闭操作");
                if (timer != null)
                {
                    timer.Stop();
                }
                if (kLineCanvas != null)
                {
                    // SaveInitDraw runs before any handlers are detached, while the canvas is
                    // still fully wired.
                    kLineCanvas.SaveInitDraw();
                }
                //选中夹层成功
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Pic_Mess_Type_SelectedFrom;
                infoData.Info = this.Name;
                // Both messages carry this form's Name as Info, so receivers can tell which chart
                // window closed.
                DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                //选中方向发生变化发出信息 

                InfoData infoData1 = new InfoData();
                infoData1.InfoType = InfoType.FormClose_DrawCross;
                infoData1.Info = this.Name;
                DummyDoc.TriggerEvent(this, new InfoEvent(infoData1));


                // The shared selection is cleared only when it points at this form, leaving
                // another form's selection intact.
                if (FormFunction.selectedControl == this)
                {
                    FormFunction.selectedControl = null;
                }
                GlobalFunctions.RemoveForm(AddKey);
                base.BaseForm.handler.OpenForms.Remove(this);
                // Removing a newly created delegate works because delegate removal compares the
                // target object and method, not the delegate instance. These static and shared
                // events would otherwise keep referencing the closed form.
                base.BaseForm.handler.SelectedStockInfoChanged -= new Action(Handler_SelectedStockInfoChanged);
                GlobalEvents.OnMarketInfoReceived -= new Action<StockInfo, MarketInfo>(GlobalEvents_OnMarketInfoReceived);
                ZDToolbarControl.KLineTypeChanged -= new Action<object, string>(ChangeKLineType);

                kLineCanvas.MOUSEMOVECANS.OnMouseLeftButtonDownEvent -= new MouseMoveCanvas.OnMouseLeftButtonDownHandle(KLineCanvas_OnMouseLeftButtonDownEvent);
                kLineCanvas.MOUSEMOVECANS.FindOrderDrawEvent -= new MouseMoveCanvas.FindOrderDrawHandle(KLineCanvas_FindOrderDrawEvent);
                kLineCanvas.MOUSEMOVECANS.FindOrderDrawOutEvent -= new MouseMoveCanvas.FindOrderDrawHandleOut(KLineCanvas_FindOrderDrawOutEvent);
                kLineCanvas.MOUSEMOVECANS.FindOrderDrawDeleteEvent -= new MouseMoveCanvas.FindOrderDrawDeleteHandle(KLineCanvas_FindOrderDrawDeleteEvent);
                kLineCanvas.MOUSEMOVECANS.OnMouseRightButtonDownEvent -= new MouseMoveCanvas.OnMouseRightButtonDownHandle(KLineCanvas_OnMouseRightButtonDownEvent);
                OrderHelper.OnOrderUpdated_Internal -= new Action<OrderHelper.SmartOrder>(OrderHelper_OnOrderUpdated_Internal);
                kLineCanvas.MOUSEMOVECANS.OnModifyOrderDrawLineDownEvent -= new MouseMoveCanvas.OnModifyOrderDrawLineDownHandle(KLineCanvas_OnModifyOrderDrawLineDownEvent);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 按钮锁定事件
        /// </summary>
        private void button_lock_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体锁定按钮点击操作");
                // The lock state is read from which image the button shows, compared by reference
                // to lockImage, and isLocked mirrors it. Any background other than lockImage
                // counts as unlocked, so the click locks.
                if (button_lock.BackgroundImage == lockImage)
                {
                    button_lock.BackgroundImage = unlockImage;
                    this.isLocked = false;
                    toolTip_lock.SetToolTip(this.button_lock, "合约未锁定，点击可锁定");
                }
                else
                {
                    button_lock.BackgroundImage = lockImage;
                    this.isLocked = true;
                    toolTip_lock.SetToolTip(this.button_lock, "合约已锁定，点击可解锁");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void FormPicKLine_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }


        /// <summary>
        /// 窗体激活
        /// </summary>
        private void FormPicKLine_Activated(object sender, EventArgs e)
        {
            try
            {
                // Marking this form as the selected control lets shared menus and toolbars act on
                // it.
                GlobalFunctions.logOperation("K线图窗体激活操作");
                FormFunction.selectedControl = this;
                // In WPF, Focus has no effect on an element that is not focusable, so Focusable is
                // set first. Keyboard input then goes to the canvas.
                kLineCanvas.Focusable = true;
                kLineCanvas.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 处理激活事件
        /// </summary>
        public void doWinActived()
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体激活处理");
                bool isActivate = this.IsActivated;

                if (this.ContextMenuStrip != null)
                {
                    this.ContextMenuStrip.Tag = this;
                }
                // Activation reloads chart data through the same path used for a normal data
                // request.
                doRequestKLineData();

                kLineCanvas.Focusable = true;
                kLineCanvas.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Tags the context menu with this form so its handlers know which chart they act on. Then
        /// it resolves the contract and loads its data.
        /// </summary>
        public void doRequestKLineData()
        {
            try
            {
                if (this.ContextMenuStrip != null)
                {
                    this.ContextMenuStrip.Tag = this;
                }
                // When no contract is set, the requested contract is tried as a fallback.
                if (stockInfo == null)
                {
                    stockInfo = this.RequestStockInfo;//委托合约查找。
                }
                if (stockInfo != null)
                {
                    initDataByStockInfo(stockInfo);
                    // A pending requested chart type takes priority. It is copied into both klInfo
                    // and the klineType field so the two stay the same. Without one, the type is
                    // derived from the contract.
                    if (needRequestKLineInfo != null)
                    {
                        klInfo.klineType = needRequestKLineInfo.klineType;
                        klineType = needRequestKLineInfo.klineType;
                    }
                    else
                    {
                        setKLineInfoByStockInfo(stockInfo);
                    }
                    // Data is reloaded only when a contract was found. With no contract, the chart
                    // is cleared instead.
                    this.changeKlineData(true);
                }
                else
                {
                    //没有合约的时候清空K线图
                    stockInfo = null;
                    clearAllData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        public void clearAllSelfLines()
        {
            try
            {
                // As elsewhere in this file, a missing canvas is skipped silently rather than
                // treated as an error.
                if (kLineCanvas != null)
                {
                    kLineCanvas.ClearSelfDrawPic();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setSelfLineColor(Color color)
        {
            try
            {
                if (kLineCanvas != null)
                {
                    // The WinForms color is converted to a WPF color by copying its alpha and RGB
                    // parts.
                    kLineCanvas.SelfDColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormPicKLine_Leave(object sender, EventArgs e)
        {

        }
        #region 设置范例界面
        public void setActive()
        {
            try
            {
                // The border color shows whether this chart is active: the main font color when
                // active, the grid color when inactive.
                this.panel_border.BackColor = GlobalValues.MainFontColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void setDeactive()
        {
            try
            {
                this.panel_border.BackColor = GlobalValues.DataGridGridColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void FormPicKLine_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Deactivation only changes the border color. The data and canvas state are left
                // alone.
                setDeactive();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormPicKLine_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体键盘KeyDown操作");
                // Keys are forwarded only while the form is activated. KeyInterop converts the
                // WinForms virtual key code into a WPF Key the canvas understands; for example,
                // Keys.Left becomes Key.Left.
                if (kLineCanvas != null && IsActivated)
                {
                    System.Windows.Input.Key key = System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)e.KeyCode);
                    kLineCanvas.receiveKeyDown(key);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 窗口大小改变
        /// </summary>
        private void FormPicKLine_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Resizing triggers a redraw only when the canvas, klInfo and both heights are
                // ready.
                if (kLineCanvas != null && klInfo != null && this.Height > 0 && kLineCanvas.ActualHeight > 0)
                {
                    // When the form sits in a pane, only the pane's visible content redraws, so
                    // hidden tabs skip the work.
                    if (base.PanelPane == null || base.PanelPane.ActiveContent == this)
                    {
                        // Changes of 2 pixels or less are ignored, and oldHeight moves only when a
                        // redraw happens, so small changes add up. For example, 400 to 401.5 is
                        // skipped, but a later 402.5 differs from 400 by 2.5 and triggers a
                        // redraw.
                        if (Math.Abs(oldHeight - kLineCanvas.ActualHeight) > 2)
                        {
                            oldHeight = kLineCanvas.ActualHeight;
                            GlobalFunctions.logOperation("K线图窗体大小改变重绘：" + kLineCanvas.ActualHeight + ";" + klInfo.commodityNo + klInfo.contactNo);
                            this.redrawPic();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_lock_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 菜单选中K线图类型
        /// </summary>
        private void synSelectedMenu()
        {
            // Removes the highlight from the previously selected label, picks the label for
            // klInfo.klineType ("3" to "16"), and highlights it.
            try
            {
                if (SelectTabLabelMinute != null)
                {
                    SelectTabLabelMinute.ForeColor = GlobalValues.MainMenuFontColor;
                    SelectTabLabelMinute.BackColor = GlobalValues.MainMenuBackColor;
                }
                // If the type matches none of the listed values, SelectTabLabelMinute keeps its
                // previous label, which is then highlighted again.
                if (klInfo.klineType == "3")
                {
                    SelectTabLabelMinute = toolStripButton_30S_3;
                }
                else if (klInfo.klineType == "4")
                {
                    SelectTabLabelMinute = toolStripButton_1M_4;
                }
                else if (klInfo.klineType == "5")
                {
                    SelectTabLabelMinute = toolStripButton_3M_5;
                }
                else if (klInfo.klineType == "6")
                {
                    SelectTabLabelMinute = toolStripButton_5M_6;
                }
                else if (klInfo.klineType == "7")
                {
                    SelectTabLabelMinute = toolStripButton_15M_7;
                }
                else if (klInfo.klineType == "8")
                {
                    SelectTabLabelMinute = toolStripButton_30M_8;
                }
                else if (klInfo.klineType == "9")
                {
                    SelectTabLabelMinute = toolStripButton_60M_9;
                }
                else if (klInfo.klineType == "10")
                {
                    SelectTabLabelMinute = toolStripButton_Day_10;
                }
                else if (klInfo.klineType == "11")
                {
                    SelectTabLabelMinute = toolStripButton_Week_11;
                }
                else if (klInfo.klineType == "12")
                {
                    SelectTabLabelMinute = toolStripButton_Month_12;
                }
                else if (klInfo.klineType == "13")
                {
                    SelectTabLabelMinute = toolStripButton_Year_13;
                }
                else if (klInfo.klineType == "14")
                {
                    SelectTabLabelMinute = toolStripButton_AnyS_14;
                }
                else if (klInfo.klineType == "15")
                {
                    SelectTabLabelMinute = toolStripButton_AnyM_15;
                }
                else if (klInfo.klineType == "16")
                {
                    SelectTabLabelMinute = toolStripButton_AnyD_16;
                }
                SelectTabLabelMinute.ForeColor = GlobalValues.MainSelectForeColor;
                SelectTabLabelMinute.BackColor = GlobalValues.MainSelectBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更改K线图类型
        /// </summary>
        private void toolStripButton_KLine_Click(object sender, EventArgs e)
        {
            // Responds only to Label senders with a non-null Tag. The handler does not reload the
            // chart itself; it broadcasts the new type through DummyDoc.TriggerEvent.
            try
            {
                GlobalFunctions.logOperation("示例交易系统打开K线图操作");
                if (sender == null) return;
                if (!(sender is Label) || (sender as Label).Tag == null) { return; };
                Label labelMenu = sender as Label;
                // Clicking a different label moves the highlight and broadcasts its type. Clicking
                // the selected label again broadcasts only for the AnyD_16 and AnyM_15 labels;
                // other repeat clicks do nothing.
                if (SelectTabLabelMinute != labelMenu)
                {
                    labelMenu.ForeColor = GlobalValues.MainSelectForeColor;
                    labelMenu.BackColor = GlobalValues.MainSelectBackColor;

                    if (SelectTabLabelMinute != null)
                    {
                        SelectTabLabelMinute.ForeColor = GlobalValues.MainMenuFontColor;
                        SelectTabLabelMinute.BackColor = GlobalValues.MainMenuBackColor;
                    }
                    SelectTabLabelMinute = labelMenu;
                    // The chart type is the text after the last underscore in the label's name.
                    // For example, "toolStripButton_5M_6" gives "6", which is parsed to 6 for the
                    // message.
                    klineType = labelMenu.Name.Substring(labelMenu.Name.LastIndexOf("_") + 1).ToString();
                    int ss1 = GlobalFunctions.PaseInt(klineType);
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.PIC_KLINE_TYPE;
                    infoData.Info = ss1;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
                else if (labelMenu.Name == "toolStripButton_AnyD_16" || labelMenu.Name == "toolStripButton_AnyM_15")
                {
                    klineType = labelMenu.Name.Substring(labelMenu.Name.LastIndexOf("_") + 1).ToString();
                    int ss1 = GlobalFunctions.PaseInt(klineType);
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.PIC_KLINE_TYPE;
                    infoData.Info = ss1;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 鼠标经过
        /// </summary>
        private void label_LeftMenu_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Only labels inside a Panel that are not the selected label get the hover color,
                // so the selection highlight is never overwritten.
                Label labelMenu = sender as Label;
                if (labelMenu == null || SelectTabLabelMinute == labelMenu)
                {
                    return;
                }
                else if (labelMenu.Parent is Panel)
                {
                    Panel parentmenu = labelMenu.Parent as Panel;
                    if ((sender as Label) != SelectTabLabelMinute)
                    {
                        labelMenu.BackColor = GlobalValues.MainMouseEnterBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 鼠标移开
        /// </summary>
        private void label_LeftMenu_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // This mirrors MouseEnter, restoring the normal menu background for labels that
                // are not selected.
                Label labelMenu = sender as Label;
                if (labelMenu == null || SelectTabLabelMinute == labelMenu)
                {
                    return;
                }
                else if (labelMenu.Parent is Panel)
                {
                    Panel parentmenu = labelMenu.Parent as Panel;
                    if ((sender as Label) != SelectTabLabelMinute)
                    {
                        labelMenu.BackColor = GlobalValues.MainMenuBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 开启画线工具
        /// </summary>
        private void panel_draw_Click(object sender, EventArgs e)
        {
            try
            {
                // Both draw icons share one toggle. panel_drawline_Click does not use its
                // arguments, so passing nulls is enough.
                panel_drawline_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 显示或隐藏画线工具栏
        /// </summary>
        public void panel_drawline_Click(object sender, EventArgs e)
        {
            try
            {
                // Visibility of the tool panel is the toggle state. panel_drawline.Tag is set to
                // "1" while the panel is open and cleared to null when it is closed, and both
                // icons switch between their selected and normal colors.
                if (panel_linetool.Visible != true)
                {
                    panel_linetool.Visible = true;
                    panel_draw.BackColor = GlobalValues.MainSelectBackColor;
                    this.panel_draw.BackgroundImage = global::BaseLib.Properties.GlobalResources.draw_select;
                    panel_drawline.BackColor = GlobalValues.MainSelectBackColor;
                    panel_drawline.Tag = "1";

                }
                else
                {
                    panel_linetool.Visible = false;
                    panel_draw.BackColor = GlobalValues.MainBackColor;
                    this.panel_draw.BackgroundImage = global::BaseLib.Properties.GlobalResources.draw;
                    panel_drawline.BackColor = GlobalValues.MainBackColor;
                    panel_drawline.Tag = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 鼠标移入图标上方
        /// </summary>
        private void panel_draw_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The hovered panel and, if it sits inside another Panel, that parent panel both
                // get the hover color, so the whole icon area lights up.
                Panel labelMenu = sender as Panel;
                if (labelMenu == null)
                {
                    return;
                }
                labelMenu.BackColor = GlobalValues.MainMouseEnterBackColor;
                if (labelMenu.Parent is Panel)
                {
                    (labelMenu.Parent as Panel).BackColor = GlobalValues.MainMouseEnterBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
