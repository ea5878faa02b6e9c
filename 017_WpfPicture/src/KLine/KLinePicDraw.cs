using System;
using System.Windows;
using System.Windows.Media;
using WpfPicture.CommonFunction;

namespace WpfPicture.KLine
{
    /// <summary>
    /// 一根K线的画法: the bar's prices and the price scale of the panel it is drawn in
    /// (ScreenMaxValue at PicTopY, ScreenMinValue ScreenHeight below it).
    /// </summary>
    public class KLinePicDraw
    {
        public double PicTopY, ScreenMaxValue, ScreenMinValue, ScreenHeight;
        public string dateTime;
        public double OpenPrice, HighPrice, LowPrice, ClosePrice;

        /// <summary>
        /// X of the bar's centre, set when it is drawn.
        /// </summary>
        public double picX;

        /// <summary>
        /// 0 the main contract; 1 an overlaid contract, drawn hollow in one colour.
        /// </summary>
        public int drawType;

        /// <summary>
        /// Y of a price on the panel's scale.
        /// </summary>
        public double getYValue(double price)
        {
            return ZdFunction.CallYValue(price, ScreenMaxValue, ScreenMinValue, ScreenHeight, PicTopY);
        }

        public double HightPriceY { get { return getYValue(HighPrice); } }
        public double LowPriceY { get { return getYValue(LowPrice); } }

        /// <summary>
        /// Y of the price a main picture type draws: 4 the high, 5 the low, any other the close.
        /// </summary>
        public double getPriceYValue(int picType)
        {
            return getYValue(picType == 4 ? HighPrice : picType == 5 ? LowPrice : ClosePrice);
        }

        /// <summary>
        /// Draws bar number index: picType 1 a candle (body from open to close, wick from high to
        /// low; rising bars hollow), 2 an OHLC bar (open tick left, close tick right). Rising bars
        /// take upColor, falling downColor, unchanged udColor.
        /// </summary>
        public void DrawPic(int picType, DrawingContext dc, int index, double kPicWidth, double kPicGap, double picLeftWidth, Color upColor, Color downColor, Color udColor)
        {
            picX = index * (2 * kPicWidth + kPicGap) + picLeftWidth + kPicWidth;
            Color color = ClosePrice > OpenPrice ? upColor : ClosePrice < OpenPrice ? downColor : udColor;
            Pen pen = new Pen(new SolidColorBrush(color), 1);
            double open = getYValue(OpenPrice), close = getYValue(ClosePrice);
            double high = getYValue(HighPrice), low = getYValue(LowPrice);
            if (picType == 2)
            {
                dc.DrawLine(pen, new Point(picX, high), new Point(picX, low));
                dc.DrawLine(pen, new Point(picX - kPicWidth, open), new Point(picX, open));
                dc.DrawLine(pen, new Point(picX, close), new Point(picX + kPicWidth, close));
                return;
            }
            double top = Math.Min(open, close), bottom = Math.Max(open, close);
            dc.DrawLine(pen, new Point(picX, high), new Point(picX, top));
            dc.DrawLine(pen, new Point(picX, bottom), new Point(picX, low));
            Brush fill = drawType == 1 || ClosePrice > OpenPrice ? null : pen.Brush;
            if (bottom - top < 1)
                dc.DrawLine(pen, new Point(picX - kPicWidth, top), new Point(picX + kPicWidth, top));
            else
                dc.DrawRectangle(fill, pen, new Rect(picX - kPicWidth, top, 2 * kPicWidth, bottom - top));
        }

        /// <summary>
        /// 保护价: a mark above the high (1, the short side, in downColor) or below the low
        /// (2, the long side, in upColor).
        /// </summary>
        public void DrawProtected(DrawingContext dc, double kPicWidth, Color upColor, Color downColor, int direction)
        {
            bool above = direction == 1;
            double y = above ? getYValue(HighPrice) - 3 : getYValue(LowPrice) + 3;
            Pen pen = new Pen(new SolidColorBrush(above ? downColor : upColor), 1);
            dc.DrawLine(pen, new Point(picX - kPicWidth, y), new Point(picX + kPicWidth, y));
        }
    }

    /// <summary>
    /// 一根成交量柱: the bar's volume on the panel's scale (ScreenMaxValue at PicTopY, zero at
    /// PicTopY + ScreenHeight), coloured by the bar's rise or fall.
    /// </summary>
    public class KRectDraw
    {
        public double PicTopY, ScreenMaxValue, ScreenMinValue, ScreenHeight;
        public string dateTime;
        public double OpenPrice, ClosePrice, TradeVol;

        public void DrawRectPic(DrawingContext dc, int index, double kPicWidth, double kPicGap, double picLeftWidth, Color upColor, Color downColor, Color udColor)
        {
            double x = index * (2 * kPicWidth + kPicGap) + picLeftWidth;
            double bottom = PicTopY + ScreenHeight;
            double top = ScreenMaxValue > 0 ? bottom - TradeVol * ScreenHeight / ScreenMaxValue : bottom;
            Color color = ClosePrice > OpenPrice ? upColor : ClosePrice < OpenPrice ? downColor : udColor;
            Pen pen = new Pen(new SolidColorBrush(color), 1);
            dc.DrawRectangle(ClosePrice > OpenPrice ? null : pen.Brush, pen, new Rect(x, Math.Min(top, bottom), 2 * kPicWidth, Math.Abs(bottom - top)));
        }
    }

    /// <summary>
    /// 成交点: a fill at newPrice in the bar of dateTime; fillDir 1 buy, 2 sell.
    /// </summary>
    public class FillData
    {
        public string dateTime;
        public double newPrice;
        public int fillDir;
    }
}
