/*
 * Draws a Fibonacci time grid. A solid vertical line at the first point's X is labelled 0, then
 * dash-dot lines follow to its right at Fibonacci multiples of PicWidth, each labelled with its
 * multiple, until drawMaxWidth is reached. DrawPaint and MovePaint both call Draw with drawPointF
 * alone, since only that point places the grid, while MoveOver moves both stored points.
 * SelectPic(Point) hits on the start line's X and also marks the figure selected, and that flag
 * gives every line handle squares.
 */
using System;
using System.Globalization;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 绘制菲波那切周期图
    /// </summary>
    public class DrawFeiBonaCyclePic : InPicture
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
        /// Set by SelectPic on a hit or by SetSelected; when true, Draw adds handles to every line.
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
        /// Every line runs from drawTop to drawMaxHeight, and labels sit 10 below drawTop.
        /// </summary>
        private double drawTop;
        private double drawLeft;
        public Point drawPointF { get; set; }
        public Point drawPointS { get; set; }

        public double drawMaxWidth { get; set; }
        public double drawMaxHeight { get; set; }
        /// <summary>
        /// Horizontal distance for one unit of the sequence: line n sits n * PicWidth right of the
        /// start. It must be positive for the loop in Draw to end.
        /// </summary>
        private double PicWidth;
        private string fontFamilyName = "Arial";
        private int fontSize = 9;
        /// <summary>
        /// picWidth sets the unit spacing; the other arguments work as in the other figures:
        /// maximum extent, minimum top and left, and a stroke colour that is copied into fillColor.
        /// </summary>
        public DrawFeiBonaCyclePic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left,double picWidth)
        {
            this.drawColor = dColor;
            this.width = dWidth;
            this.PicType = picType;
            this.drawMaxWidth = sWidth;
            this.drawMaxHeight = sHeight;
            this.drawTop = top;
            this.drawLeft = left;
            this.fillColor = dColor;
            fontFamilyName = "Arial";
            fontSize = 9;
            this.PicWidth = picWidth;
        }
        /// <summary>
        ///正常绘画处理
        /// </summary>
        /// <param name="mpDC"></param>
        public void DrawPaint(DrawingContext dc)
        {
            Draw(dc, this.drawPointF);
        }

        private void Draw(DrawingContext dc, Point f1)
        {
            // (0, 0) marks an unset start point, so nothing is drawn.
            if (f1.X == 0 && f1.Y == 0)
                return;
            Pen p = new Pen();
            p.Thickness = width;
            Brush b = new SolidColorBrush(drawColor);
            p.Brush = b;
            Point f;
            f = new Point();
            Point s;
            s = new Point();
            Point s1;
            s1 = new Point();
            f.X = f1.X;
            f.Y = drawTop;
            s.X = f1.X;
            s.Y = drawMaxHeight;
            // The start line is drawn only when it lies left of drawMaxWidth, but its "0" label is
            // drawn either way.
            if (f.X < drawMaxWidth)
            {
                dc.DrawLine(p, f, s);
                DrawSelected(dc, f, s);
            }
            // Labels sit 1.5 right of their line and 10 below drawTop.
            s1.X = f.X + 1.5;
            s1.Y = drawTop + 10;
            DrawString(dc,s1,"0");
            // i and first hold the two previous terms; seeded with 0 and 1, each pass yields
            // second = 1, 2, 3, 5, 8, 13 and so on.
            int i = 0;
            int first = 1;
            int second = 0; 
            // Dash-dot pen with flat caps for the Fibonacci lines, sharing the solid line's brush.
            Pen p1 = new Pen();
            p1.Thickness = width;
            p1.DashStyle = DashStyles.DashDot;
            p1.StartLineCap = PenLineCap.Flat;
            p1.EndLineCap = PenLineCap.Flat;
            p1.DashCap = PenLineCap.Flat;
            p1.Brush = b;
            // Loops until a line would fall at or past drawMaxWidth; with f1.X = 50, PicWidth = 10
            // and drawMaxWidth = 200 it draws at 60, 70, 80, 100, 130 and 180, then 21 gives 260
            // and the loop ends.
            while(f.X<drawMaxWidth){
                second = i+first;
                f.X = f1.X +second * PicWidth;
                s.X = f1.X + second * PicWidth;
                if (f.X < drawMaxWidth)
                {                   
                    dc.DrawLine(p1, f, s);
                    s1.X = f1.X + second * PicWidth + 1.5;
                    DrawString(dc, s1, second.ToString());
                    DrawSelected(dc, f, s);
                }
                // Shifts the pair forward for the next term.
                i = first;
                first = second;
            }
        }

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
        /// Draws 4 by 4 squares in fillColor at the top and bottom of a line, and only while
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
           
            Point s1;
            s1 = new Point();
            float rectSize = 4;
            Rect r = new Rect(f.X - 2, f.Y - 2, rectSize, rectSize);
            dc.DrawRectangle(b1, p1, r);
            s1.Y = s.Y;
            Rect r1 = new Rect(s.X - 2, s.Y - 2, rectSize, rectSize);
            dc.DrawRectangle(b1, p1, r1);
        }
        /// <summary>
        /// 移动绘画
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        public void MovePaint(DrawingContext dc, double mX, double mY)
        {
            // Only drawPointF is offset, because it alone places the grid.
            Point p1;
            p1 = new Point();
            p1.X = drawPointF.X + mX;
            p1.Y = drawPointF.Y + mY;
            Draw(dc, p1);
        }
        /// <summary>
        /// 移动完成后改变坐标
        /// </summary>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        public void MoveOver(double mX, double mY)
        {
            // Stores the offset in both points.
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
            // Hit-tests by X alone, within 2 units of the start line; the Fibonacci lines are not
            // tested. A hit sets selected.
            if (Math.Abs(drawPointF.X - p.X) < 2)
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
