/*
 * Draws three full-height vertical lines that mark a cycle: one at the first point's X, one at the
 * second point's X, and one a further cycle length past the second, each with handle squares when
 * selected. DrawPaint and MovePaint both go through Draw, which uses only the X values of the
 * points; every line runs from drawTop to drawMaxHeight. MovePaint previews an offset and MoveOver
 * stores it. SelectPic(Point) hits on the X of either stored point and also marks the figure
 * selected.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 绘制周期线图
    /// </summary>
    public class DrawCycleLinePic : InPicture
    {
        private Color drawColor;
        private void setDrawColor(Color value)
        {
            if (drawColor == value)
            {
                return;
            }
            drawColor = value;
        }
        /// <summary>
        /// 画笔颜色
        /// </summary>
        public Color DrawColor
        {
           set { setDrawColor(value); }
        }
        /// <summary>
        /// Set by SelectPic on a hit or by SetSelected; when true, Draw adds handles.
        /// </summary>
        private bool selected;

        private bool isFill;
        private void setIsFill(bool value)
        {
            if (isFill == value)
            {
                return;
            }
            isFill = value;
        }
        /// <summary>
        /// 是否填充
        /// </summary>
        public bool IsFill
        {
            set { setIsFill(value); }
        }

        private Color fillColor;
        private void setFillColor(Color value)
        {
            if (fillColor == value)
            {
                return;
            }
            fillColor = value;
        }
        /// <summary>
        /// 填充颜色
        /// </summary>
        public Color FillColor
        {
            set { setFillColor(value); }
        }

        private double width;
        private void setWidth(double value)
        {
            if (width == value)
            {
                return;
            }
            width = value;
        }
        public double Width
        {
            set { setWidth(value); }
        }

        private int PicType;


        /// <summary>
        /// drawTop is the Y where every line starts.
        /// </summary>
        private double drawTop;
        private double drawLeft;
        /// <summary>
        /// Only the X of each point matters to Draw: drawPointF marks where the cycle starts and
        /// drawPointS where one cycle ends.
        /// </summary>
        public Point drawPointF { get; set; }
        public Point drawPointS { get; set; }
        /// <summary>
        /// drawMaxWidth hides the first and third lines when they fall past it; drawMaxHeight is
        /// the Y where every line ends.
        /// </summary>
        public double drawMaxWidth { get; set; }
        public double drawMaxHeight { get; set; }

        /// <summary>
        /// Font used by DrawString.
        /// </summary>
        private string fontFamilyName = "Arial";
        private int fontSize = 9;
        public DrawCycleLinePic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
        {
            this.drawColor = dColor;
            this.width = dWidth;
            this.PicType = picType;
            this.drawMaxWidth = sWidth;
            this.drawMaxHeight = sHeight;
            this.drawTop = top;
            this.drawLeft = left;
            this.fillColor = dColor;
            this.fontFamilyName = "Arial";
            this.fontSize = 9;
        }
        /// <summary>
        ///正常绘画处理
        /// </summary>
        /// <param name="mpDC"></param>
        public void DrawPaint(DrawingContext dc)
        {
            Draw(dc, this.drawPointF, this.drawPointS);
        }

        private void Draw(DrawingContext dc, Point f1, Point s1)
        {
            Pen p = new Pen();
            p.Thickness = width;
            p.Brush = new SolidColorBrush(drawColor);
            Point f;
            f = new Point();
            Point s;
            s = new Point();
            f.X = f1.X;
            f.Y = drawTop;
            s.X = f1.X;
            s.Y = drawMaxHeight;
            // The first line is skipped when it lies right of drawMaxWidth; the line at s1 is
            // drawn with no such test.
            if (f.X <= drawMaxWidth)
            {
                dc.DrawLine(p, f, s);
                DrawSelected(dc, f, s);
            }
            f.X = s1.X;
            f.Y = drawTop;
            s.X = s1.X;
            s.Y = drawMaxHeight;
            dc.DrawLine(p, f, s);
            DrawSelected(dc, f, s);
            // Both branches put the third line at 2 * s1.X - f1.X, one cycle beyond the second
            // line in the direction of the drag: f1.X = 100 and s1.X = 140 give 180, while f1.X =
            // 140 and s1.X = 100 give 60.
            if (s1.X > f1.X)
            {
                f.X = s1.X + (s1.X - f1.X);
                s.X = s1.X + (s1.X - f1.X);
            }
            else
            {
                f.X = s1.X - (f1.X - s1.X);
                s.X = s1.X - (f1.X - s1.X);
            }
            f.Y = drawTop;
            s.Y = drawMaxHeight;

            // Like the first line, the third is checked only against drawMaxWidth.
            if (f.X <= drawMaxWidth)
            {
                dc.DrawLine(p, f, s);
                DrawSelected(dc, f, s);
            }
        }

        /// <summary>
        /// Lays out the text in the invariant culture with fontFamilyName at fontSize in the stroke
        /// colour, and draws it with its top-left corner at f.
        /// </summary>
        private void DrawString(DrawingContext dc, Point f, string input)
        {
            Brush b = new SolidColorBrush(drawColor);
            FontFamily fontfamily = new FontFamily(fontFamilyName);
            FormattedText text = new FormattedText(input, CultureInfo.InvariantCulture,
             FlowDirection.LeftToRight,
             new Typeface(fontfamily.ToString()),
             fontSize, //字号
             b);
            dc.DrawText(text, f);
        }

        /// <summary>
        /// Draws 4 by 4 squares centred on both ends of a line, in fillColor, and only while
        /// selected.
        /// </summary>
        private void DrawSelected(DrawingContext dc, Point f, Point s)
        {
            if (!selected)
                return;
            Pen p1 = new Pen();
            p1.Thickness = width;
            Brush b1 = new SolidColorBrush(fillColor);
            p1.Brush = b1;
            float rectSize = 4;
            Rect r = new Rect(f.X - 2, f.Y - 2, rectSize, rectSize);
            dc.DrawRectangle(b1, p1, r);
            Rect s1 = new Rect(s.X - 2, s.Y - 2, rectSize, rectSize);
            dc.DrawRectangle(b1, p1, s1);
        }
        /// <summary>
        /// 移动绘画
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        public void MovePaint(DrawingContext dc, double mX, double mY)
        {
            // Previews a move by offsetting both points without storing them.
            Point p1;
            p1 = new Point();
            p1.X = drawPointF.X + mX;
            p1.Y = drawPointF.Y + mY;
            Point p2;
            p2 = new Point();
            p2.X = drawPointS.X + mX;
            p2.Y = drawPointS.Y + mY;
            Draw(dc, p1, p2);
        }
        /// <summary>
        /// 移动完成后改变坐标
        /// </summary>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        public void MoveOver(double mX, double mY)
        {
            // Commits the same offset that MovePaint previewed.
            Point p1;
            p1 = new Point();
            p1.X = drawPointF.X + mX;
            p1.Y = drawPointF.Y + mY;
            drawPointF = p1;

            Point p2;
            p2 = new Point();
            p2.X = drawPointS.X + mX;
            p2.Y = drawPointS.Y + mY;
            drawPointS = p2;
        }
        /// <summary>
        /// 判断是否选中
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool SelectPic(Point p)
        {
            // Hit-tests by X alone, within 2 units of either stored line at any height; the third
            // line is not tested. A hit also sets selected.
            if (Math.Abs(drawPointF.X - p.X) < 2)
            {
                selected = true;
                return true;
            }
            if (Math.Abs(drawPointS.X - p.X) < 2)
            {
                selected = true;
                return true;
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
}
