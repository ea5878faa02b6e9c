using System;
using System.Windows;
using System.Windows.Media;

namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 分割线: a horizontal line from First to Second that the user drags up and down. Its Y is
    /// infinite until it is first placed, and a set Y stays within the active height.
    /// </summary>
    public class LineObject
    {
        public Point First = new Point(0, double.PositiveInfinity);
        public Point Second = new Point(0, double.PositiveInfinity);
        public bool b_draw;
        public bool Selected;
        private double activeHeight;

        public double GetYValue()
        {
            return First.Y;
        }

        public void SetYValue(double y)
        {
            if (activeHeight > 0)
                y = Math.Max(0, Math.Min(activeHeight, y));
            First.Y = y;
            Second.Y = y;
        }

        public void SetXValue(double left, double right)
        {
            First.X = left;
            Second.X = right;
        }

        public void SetActiveHeight(double height)
        {
            activeHeight = height;
        }

        /// <summary>
        /// True when the point lies within 3 pixels of the line, between its ends.
        /// </summary>
        public bool SelectPoint(Point p)
        {
            return p.X >= First.X && p.X <= Second.X && Math.Abs(p.Y - First.Y) <= 3;
        }

        public void DrawPaint(DrawingContext dc, Pen pen)
        {
            dc.DrawLine(pen, First, Second);
        }

        /// <summary>
        /// Draws the line where it would land if dropped at p.
        /// </summary>
        public void MoveDrawPaint(DrawingContext dc, Pen pen, Point p)
        {
            dc.DrawLine(pen, new Point(First.X, p.Y), new Point(Second.X, p.Y));
        }
    }
}
