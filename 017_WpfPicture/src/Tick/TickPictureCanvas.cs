/*
 * Draws the moving parts of the tick chart in the areas that TickPicBack computed: yesterday's
 * price line, the last-price and average-price polylines, and the volume bars. Every position
 * comes from the shared TickLineValue, which holds the price range, volMaxValue, tickHeight,
 * volHeight and the divider's y. Before each tick's y values are read, the current area tops,
 * ranges and heights are written into that tick. Ticks are placed by their index, one picWidth
 * step apart.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfPicture.CommonFunction;

namespace WpfPicture.Tick
{
    /// <summary>
    /// 分笔图: the price line, the average price line and the volume bars of drawTickData, one
    /// tick every picWidth pixels from picLeftWidth, in the areas that TickPicBack lays out.
    /// </summary>
    public class TickPictureCanvas : UserControl
    {
        /// <summary>
        /// Same instance TickPicBack writes the layout into. This control reads it and also writes
        /// scale fields into each tick.
        /// </summary>
        private TickLineValue self_Value;

        public TickPictureCanvas(TickLineValue in_Value)
        {
            self_Value = in_Value;
            // Not hit-testable, so mouse input is left to other elements, such as TickPicBack's
            // divider and title buttons.
            this.IsHitTestVisible = false;
        }

        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                // Nothing is drawn until data is ready and at least one tick exists.
                if (!self_Value.beginDraw || self_Value.drawTickData == null || self_Value.drawTickData.Count == 0)
                    return;
                double priceTop = self_Value.picTopHeight + self_Value.perPicTxtHeight;
                // Volume area starts one text row below the divider, the same offset TickPicBack
                // uses.
                double volTop = self_Value.lineObject.GetYValue() + self_Value.perPicTxtHeight;
                // Lower end of every volume bar.
                double volBottom = volTop + self_Value.volHeight;
                double right = self_Value.tickPicWidth - self_Value.picRightWidth;
                // Yesterday's line is drawn only when yPrice lies inside the price range and the
                // range has width. Otherwise the line is left out.
                if (self_Value.yPrice >= self_Value.tickMinValue && self_Value.yPrice <= self_Value.tickMaxValue && self_Value.tickMaxValue > self_Value.tickMinValue)
                {
                    double y = ZdFunction.CallYValue(self_Value.yPrice, self_Value.tickMaxValue, self_Value.tickMinValue, self_Value.tickHeight, priceTop);
                    Pen yesterday = new Pen(new SolidColorBrush(self_Value.pYesterdayColor), 1) { DashStyle = DashStyles.Dash };
                    dc.DrawLine(yesterday, new Point(self_Value.picLeftWidth, y), new Point(right, y));
                }
                Pen pricePen = new Pen(new SolidColorBrush(self_Value.tickLineColor), 1);
                Pen perPen = new Pen(new SolidColorBrush(self_Value.perLineColor), 1);
                // Bars are half a tick step wide, with a minimum of 1 pixel. With picWidth 6 they
                // are 3 pixels wide.
                Pen volPen = new Pen(new SolidColorBrush(self_Value.tickVolColor), Math.Max(1, self_Value.picWidth / 2));
                // These hold the previous tick's points. The first tick only sets them, and each
                // later tick draws one segment back to them.
                Point lastPrice = new Point(), lastPer = new Point();
                for (int i = 0; i < self_Value.drawTickData.Count; i++)
                {
                    TickData data = self_Value.drawTickData[i];
                    // The current area tops, ranges and heights are stored on the tick before
                    // newPriceY, perPriceY and tradeVolY are read below.
                    data.picTopY = priceTop;
                    data.picVolTopY = volTop;
                    data.PriceMax = self_Value.tickMaxValue;
                    data.PriceMin = self_Value.tickMinValue;
                    data.ScreenTickHeight = self_Value.tickHeight;
                    data.VolMax = self_Value.volMaxValue;
                    data.ScreenVolHeight = self_Value.volHeight;
                    // Ticks are spaced by index, not by time. Tick 10 with picWidth 3 and
                    // picLeftWidth 50 sits at x = 80.
                    double x = i * self_Value.picWidth + self_Value.picLeftWidth;
                    Point price = new Point(x, data.newPriceY);
                    Point per = new Point(x, data.perPriceY);
                    if (i > 0)
                    {
                        dc.DrawLine(pricePen, lastPrice, price);
                        dc.DrawLine(perPen, lastPer, per);
                    }
                    // Each bar runs from the tick's volume y down to the bottom of the volume
                    // area. Ticks with no volume get no bar.
                    if (data.tradeVol > 0)
                        dc.DrawLine(volPen, new Point(x, data.tradeVolY), new Point(x, volBottom));
                    lastPrice = price;
                    lastPer = per;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the control name and swallowed, so the frame keeps
                // whatever was drawn before the failure.
                PicErrLogFile.picTicketErrorLog.log((int)EnumErrLevel.ERROR, "TickPictureCanvas|OnRender|" + ex.ToString());
            }
        }
    }
}
