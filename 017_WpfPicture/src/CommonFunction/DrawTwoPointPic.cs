using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using WpfPicture.KLine;

namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 两点画线工具: what the line tools share. The user places drawPointF and drawPointS; the tool
    /// draws its lines from them within drawLeft..drawMaxWidth and drawTop..drawTop + drawMaxHeight,
    /// and a click within 2 pixels of one of them selects it.
    /// </summary>
    public abstract class DrawTwoPointPic : InPicture
    {
        protected Color drawColor;
        protected double width;
        protected int PicType;
        protected double drawMaxWidth, drawMaxHeight, drawTop, drawLeft;
        protected bool selected;

        public Point drawPointF { get; set; }
        public Point drawPointS { get; set; }

        protected DrawTwoPointPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
        {
            drawColor = dColor;
            width = dWidth;
            PicType = picType;
            drawMaxWidth = sWidth;
            drawMaxHeight = sHeight;
            drawTop = top;
            drawLeft = left;
        }

        /// <summary>
        /// The segments the tool draws for the points f and s.
        /// </summary>
        protected abstract List<Point[]> Lines(Point f, Point s);

        private void Draw(DrawingContext dc, Point f, Point s)
        {
            Pen pen = new Pen(new SolidColorBrush(drawColor), selected ? width + 1 : width);
            foreach (Point[] line in Lines(f, s))
                dc.DrawLine(pen, line[0], line[1]);
        }

        /// <summary>
        /// The end of the line from f through s at the right edge of the chart.
        /// </summary>
        protected Point ToRightEdge(Point f, Point s)
        {
            if (s.X == f.X)
                return s;
            double x = s.X > f.X ? drawMaxWidth + drawLeft : drawLeft;
            return new Point(x, f.Y + (s.Y - f.Y) * (x - f.X) / (s.X - f.X));
        }

        /// <summary>
        /// Lines from f to the chart's edge, each through s's X at ratio times the rise from f to s.
        /// </summary>
        protected List<Point[]> FanLines(Point f, Point s, double[] ratios)
        {
            List<Point[]> lines = new List<Point[]>();
            foreach (double ratio in ratios)
                lines.Add(new[] { f, ToRightEdge(f, new Point(s.X, f.Y + (s.Y - f.Y) * ratio)) });
            return lines;
        }

        public void DrawPaint(DrawingContext dc)
        {
            Draw(dc, drawPointF, drawPointS);
        }

        public void MovePaint(DrawingContext dc, double mX, double mY)
        {
            Draw(dc, new Point(drawPointF.X + mX, drawPointF.Y + mY), new Point(drawPointS.X + mX, drawPointS.Y + mY));
        }

        public virtual void MoveOver(double mX, double mY)
        {
            drawPointF = new Point(drawPointF.X + mX, drawPointF.Y + mY);
            drawPointS = new Point(drawPointS.X + mX, drawPointS.Y + mY);
        }

        public bool SelectPic(Point p)
        {
            foreach (Point[] line in Lines(drawPointF, drawPointS))
            {
                bool within = p.X >= Math.Min(line[0].X, line[1].X) - 2 && p.X <= Math.Max(line[0].X, line[1].X) + 2
                    && p.Y >= Math.Min(line[0].Y, line[1].Y) - 2 && p.Y <= Math.Max(line[0].Y, line[1].Y) + 2;
                if (within && ZdFunction.GetMinDistance(line[0], line[1], p) < 2)
                {
                    selected = true;
                    return true;
                }
            }
            return false;
        }

        public bool SelectPic(Rect rec)
        {
            return false;
        }

        public void SavePicToTxt()
        {
        }

        public void SetSelected(bool b)
        {
            selected = b;
        }

        public bool getSelected()
        {
            return selected;
        }

        public int GetPicType()
        {
            return PicType;
        }
    }

    /// <summary>
    /// 直线 (types 1-6): 1 segment, 2 ray, 3 line across the chart, 4 horizontal, 5 vertical,
    /// 6 45-degree line. A horizontal line keeps its price (CalYPrice) and follows it when the
    /// price scale changes (CalYValue).
    /// </summary>
    public class DrawLinePic : DrawTwoPointPic
    {
        private double price = double.NaN;

        public DrawLinePic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left, double arrow)
            : base(dColor, dWidth, picType, sWidth, sHeight, top, left)
        {
        }

        protected override List<Point[]> Lines(Point f, Point s)
        {
            if (PicType == 2)
                return new List<Point[]> { new[] { f, ToRightEdge(f, s) } };
            if (PicType == 3)
                return new List<Point[]> { new[] { ToRightEdge(s, f), ToRightEdge(f, s) } };
            if (PicType == 4)
                return new List<Point[]> { new[] { new Point(drawLeft, f.Y), new Point(drawLeft + drawMaxWidth, f.Y) } };
            return new List<Point[]> { new[] { f, s } };
        }

        /// <summary>
        /// 由Y值计算价格: the price at the line's Y on the main chart.
        /// </summary>
        public void CalYPrice(kLineValue value)
        {
            double top = value.picTopHeight + value.picPartTxtHeight;
            price = value.oneMaxValue - (drawPointF.Y - top) * (value.oneMaxValue - value.oneMinValue) / value.oneHeight;
        }

        /// <summary>
        /// 由价格计算Y值: moves the line to its price on the current scale.
        /// </summary>
        public void CalYValue(kLineValue value)
        {
            if (double.IsNaN(price))
                CalYPrice(value);
            double y = ZdFunction.CallYValue(price, value.oneMaxValue, value.oneMinValue, value.oneHeight, value.picTopHeight + value.picPartTxtHeight);
            drawPointF = new Point(drawPointF.X, y);
            drawPointS = new Point(drawPointS.X, y);
        }
    }

    /// <summary>
    /// 速度线: from the low point, lines through 1/3 and 2/3 of the rise to the high point.
    /// </summary>
    public class DrawSpeedPic : DrawTwoPointPic
    {
        public DrawSpeedPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
            : base(dColor, dWidth, picType, sWidth, sHeight, top, left) { }

        protected override List<Point[]> Lines(Point f, Point s)
        {
            return FanLines(f, s, new[] { 1, 1.0 / 3, 2.0 / 3 });
        }
    }

    /// <summary>
    /// 江恩角度线: the 1x1 line from the first point through the second, and the 1x2, 1x3, 1x4 and
    /// 2x1, 3x1, 4x1 lines around it.
    /// </summary>
    public class DrawGannPic : DrawTwoPointPic
    {
        public DrawGannPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
            : base(dColor, dWidth, picType, sWidth, sHeight, top, left) { }

        protected override List<Point[]> Lines(Point f, Point s)
        {
            return FanLines(f, s, new[] { 1.0, 2, 3, 4, 1.0 / 2, 1.0 / 3, 1.0 / 4 });
        }
    }

    /// <summary>
    /// 黄金分割: horizontal lines at 0, 0.382, 0.5, 0.618 and 1 of the range between the two points.
    /// </summary>
    public class DrawGoldPic : DrawTwoPointPic
    {
        public DrawGoldPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
            : base(dColor, dWidth, picType, sWidth, sHeight, top, left) { }

        protected override List<Point[]> Lines(Point f, Point s)
        {
            return LevelLines(f, s, new[] { 0, 0.382, 0.5, 0.618, 1 });
        }

        internal List<Point[]> LevelLines(Point f, Point s, double[] levels)
        {
            List<Point[]> lines = new List<Point[]>();
            foreach (double level in levels)
            {
                double y = f.Y + (s.Y - f.Y) * level;
                lines.Add(new[] { new Point(Math.Min(f.X, s.X), y), new Point(drawLeft + drawMaxWidth, y) });
            }
            return lines;
        }
    }

    /// <summary>
    /// 百分比线: horizontal lines at every eighth and at each third of the range between the two points.
    /// </summary>
    public class DrawPercentPic : DrawGoldPic
    {
        public DrawPercentPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
            : base(dColor, dWidth, picType, sWidth, sHeight, top, left) { }

        protected override List<Point[]> Lines(Point f, Point s)
        {
            return LevelLines(f, s, new[] { 0, 0.125, 0.25, 1.0 / 3, 0.375, 0.5, 0.625, 2.0 / 3, 0.75, 0.875, 1 });
        }
    }
}
