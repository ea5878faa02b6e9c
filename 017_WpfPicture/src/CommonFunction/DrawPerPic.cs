/*
 * Draws two solid horizontal guide lines at the Y of drawPointF and drawPointS, running from x =
 * drawLeft to x = drawMaxWidth. It also draws dash-dot lines at 25%, 50% and 75% of the way from
 * the first point toward the second, and labels each with its percentage. Any line whose Y is not
 * strictly between drawTop and drawMaxHeight is skipped. SelectPic marks the shape selected when a
 * click lands near either solid line, and from then on every drawn line gets a small handle square
 * at the band's horizontal midpoint. MovePaint draws a shifted preview from the stored points, and
 * MoveOver writes the same shift into them.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Annotations;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace WpfPicture.CommonFunction
{
    public class DrawPerPic : InPicture
    {
        #region  属性声明
        /// <summary>
        /// Stroke color for guide lines and labels; the constructor gives fillColor the same
        /// starting value.
        /// </summary>
        Color drawColor;
        /// <summary>
        /// Set to true by a successful SelectPic(Point) or by SetSelected; DrawSelected draws
        /// handles only while it is true.
        /// </summary>
        bool selected;
        bool isFill;
        /// <summary>
        /// Color of the handle squares; it starts equal to drawColor and changes only through
        /// FillColor.
        /// </summary>
        Color fillColor;
        double width;
        int PicType;
        /// <summary>
        /// Band limits: a line is drawn only when drawTop &lt; Y &lt; drawMaxHeight, and it runs
        /// from x = drawLeft to x = drawMaxWidth, so drawMaxWidth acts as an absolute right edge
        /// rather than a width.
        /// </summary>
        double drawTop;
        double drawLeft;
        private double _drawMaxWidth;
        private double _drawMaxHeight;
        /// <summary>
        /// The two points the user placed; in this class only their Y values affect drawing and hit
        /// testing.
        /// </summary>
        private Point _drawPointF;
        private Point _drawPointS;


        string fontFamilyName = "Arial";
        int fontSize = 9;

        #endregion
        #region 共有属性

        /// <summary>
        /// Write-only setters; pens and brushes are built inside every Draw call, so a new value
        /// shows on the next repaint.
        /// </summary>
        public Color DrawColor
        {
            set { if (drawColor != value) drawColor = value; }
        }
        public bool IsFill
        {
            set { if (isFill != value) isFill = value; }
        }
        public Color FillColor
        {
            set { if (fillColor != value) fillColor = value; }
        }
        public double Width
        {
            set { if (width != value) width = value; }
        }

        public Point drawPointF
        {
            get { return this._drawPointF; }
            set { this._drawPointF = value; }
        }

        public Point drawPointS
        {
            get { return this._drawPointS; }
            set { this._drawPointS = value; }
        }

        public double drawMaxWidth
        {
            get { return this._drawMaxWidth; }
            set { this._drawMaxWidth = value; }
        }

        public double drawMaxHeight
        {
            get { return this._drawMaxHeight; }
            set { this._drawMaxHeight = value; }
        }

        #endregion

        #region 构造方法
        /// <summary>
        /// sWidth and sHeight become drawMaxWidth and drawMaxHeight, and top and left become the
        /// band's upper and left limits; drawPointF and drawPointS stay at (0,0) until the caller
        /// assigns them.
        /// </summary>
        public DrawPerPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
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
        #endregion


        #region 绘图及操作方法



        /// <summary>
        /// Repaints at the stored points; MovePaint calls the same Draw with shifted copies.
        /// </summary>
        public void DrawPaint(DrawingContext dc)
        {
            this.Draw(dc, drawPointF, drawPointS);
        }

        /// <summary>
        /// 绘制图形
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="f1"></param>
        /// <param name="s1"></param>
        private void Draw(DrawingContext dc, Point f1, Point s1)
        {
            Pen pen = new Pen();
            Brush brush = new SolidColorBrush(drawColor);
            pen.Brush = brush;
            pen.Thickness = width;
            Point p1 = new Point();
            Point p2 = new Point();
            //画图形
            p1.Y = f1.Y;
            // Every line spans the full band at a single Y, so the X of f1 and s1 is ignored.
            p1.X = this.drawLeft;
            p2.Y = f1.Y;
            p2.X = this.drawMaxWidth;

            // The comparisons are strict: a line exactly on drawTop or drawMaxHeight is not drawn,
            // and DrawSelected runs only for lines that were drawn.
            if(p1.Y>this.drawTop&&p1.Y<this.drawMaxHeight)
            {
                dc.DrawLine(pen, p1, p2);
                DrawSelected(dc, p1, p2);
            
            }
            

            p1.Y = s1.Y;
            p1.X = this.drawLeft;
            p2.Y = s1.Y;
            p2.X = this.drawMaxWidth;
            
            if (p1.Y > this.drawTop && p1.Y < this.drawMaxHeight)
            {
                dc.DrawLine(pen, p1, p2);

                DrawSelected(dc, p1, p2);
            }
            
            

            //绘制百分比图形
            Pen pen2 = new Pen();
            // Dash-dot pen with flat caps for the percentage lines; it shares the solid lines'
            // brush and thickness.
            pen2.Thickness = width;
            pen2.DashStyle = DashStyles.DashDot;
            pen2.EndLineCap = PenLineCap.Flat;
            pen2.StartLineCap = PenLineCap.Flat;
            pen2.DashCap = PenLineCap.Flat;

            pen2.Brush = brush;

            // H is the vertical gap between the points, and the percentage lines are measured from
            // f1 toward s1. Example: f1.Y 100 and s1.Y 300 give H 200 and lines at 150, 200 and
            // 250. With f1.Y 300 and s1.Y 100 the else branch gives 250, 200 and 150, so 25%
            // always lies nearest f1.
            double H = Math.Abs(s1.Y - f1.Y);
            double h = 0;
            if (s1.Y > f1.Y)
            {
                h = f1.Y;

                p1.Y = h + H * 25 / 100;
                p1.X = this.drawLeft;
                p2.Y = h + H * 25 / 100;
                p2.X = this.drawMaxWidth;

                if(p1.Y > this.drawTop && p1.Y < this.drawMaxHeight)
                    {
                          dc.DrawLine(pen2, p1, p2);

                        
                          // The label origin moves 20 right of drawLeft, and the text's top-left
                          // corner sits on the line. DrawSelected reads only Y, so this shift does
                          // not move the handle.
                          p1.X = p1.X + 20;
                          DrawString(dc, p1, "25%");
                //画控制线
                          DrawSelected(dc, p1, p2);
                    }
                

                p1.Y = h + H * 50 / 100;
                p1.X = this.drawLeft;
                p2.Y = h + H * 50 / 100;
                p2.X = this.drawMaxWidth;
                
                

                if(p1.Y > this.drawTop && p1.Y < this.drawMaxHeight)
                    {
                        
                        dc.DrawLine(pen2, p1, p2);

                 
                      //绘制文字

                        p1.X = p1.X + 20;
                        DrawString(dc, p1, "50%");

                //画控制线
                        DrawSelected(dc, p1, p2);
                    }
                

                p1.Y = h + H * 75 / 100;
                p1.X = this.drawLeft;
                p2.Y = h + H * 75 / 100;
                p2.X = this.drawMaxWidth;

                if (p1.Y > this.drawTop && p1.Y < this.drawMaxHeight)
                {
                    dc.DrawLine(pen2, p1, p2);

                    //绘制文字
                    p1.X = p1.X + 20;
                    DrawString(dc, p1, "75%");

                    //画控制线
                    DrawSelected(dc, p1, p2);
                }
                
            
            }
            else
            {
                // Also reached when both Y values are equal: H is 0, so all three percentage lines
                // fall on the solid line.
                h = f1.Y;
                
                

                p1.Y = h - H * 25 / 100;
                p1.X = this.drawLeft;
                p2.Y = h - H * 25 / 100;
                p2.X = this.drawMaxWidth;

                if (p1.Y > this.drawTop && p1.Y < this.drawMaxHeight)
                {
                    dc.DrawLine(pen2, p1, p2);

                    //绘制文字

                    p1.X = p1.X + 20;
                    DrawString(dc, p1, "25%");

                    //画控制线

                    DrawSelected(dc, p1, p2);
                }
                

                p1.Y = h - H * 50 / 100;
                p1.X = this.drawLeft;
                p2.Y = h - H * 50 / 100;
                p2.X = this.drawMaxWidth;
              
                


                if (p1.Y > this.drawTop && p1.Y < this.drawMaxHeight)
                    {
                        dc.DrawLine(pen2, p1, p2);

                 
                        //绘制文字
                        p1.X = p1.X + 20;
                        DrawString(dc, p1, "50%");

                //画控制线
                        DrawSelected(dc, p1, p2);

                    }

                p1.Y = h - H * 75 / 100;
                p1.X = this.drawLeft;
                p2.Y = h - H * 75 / 100;
                p2.X = this.drawMaxWidth;



                if (p1.Y > this.drawTop && p1.Y < this.drawMaxHeight)
                {
                    dc.DrawLine(pen2, p1, p2);


                    //绘制文字
                    p1.X = p1.X + 20;
                    DrawString(dc, p1, "75%");

                    //画控制线
                    DrawSelected(dc, p1, p2);

                }
                
            }
            
            
        
        }

        /// <summary>
        /// 绘制文字
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="p1"></param>
        /// <param name="input"></param>
        private void DrawString(DrawingContext dc, Point p1, string input)
        {

            // Labels use drawColor and the fixed font family and size; the invariant culture keeps
            // text shaping independent of the user's locale.
            Brush brush = new SolidColorBrush(drawColor);
            FontFamily ffamily = new FontFamily(fontFamilyName);

            FormattedText ft = new FormattedText(input, System.Globalization.CultureInfo.InvariantCulture,
                                                 FlowDirection.LeftToRight,
                                                 new Typeface(ffamily.ToString()),
                                                 fontSize,
                                                 brush
                                                 );
            dc.DrawText(ft, p1);
        }

        /// <summary>
        /// 当点击激活图形时的控制效果
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="f"></param>
        /// <param name="s"></param>
        private void DrawSelected(DrawingContext dc, Point f, Point s)
        {
            // Handles appear only on a selected shape; Draw calls this after each drawn line.
            if (!selected)
                return;

            Pen pen = new Pen();
            Brush br = new SolidColorBrush(fillColor);
            pen.Thickness = width;
            pen.Brush = br;

            // p sits at the band's horizontal midpoint, e.g. drawLeft 0 and drawMaxWidth 400 give
            // x 200. Callers pass two points with the same Y, so both squares land on one spot.
            Point p = new Point();

            //画末端控制点
            p.X = (drawLeft + drawMaxWidth) / 2;
            p.Y = f.Y;
            float tsWidth = 4;
            // A 4 by 4 square offset by 2 so that it is centred on p, both filled and outlined in
            // fillColor.
            Rect rc = new Rect(p.X - 2, p.Y - 2, tsWidth, tsWidth);
            dc.DrawRectangle(br, pen, rc);

            p.Y = s.Y;
            Rect rc1 = new Rect(p.X - 2, p.Y - 2, tsWidth, tsWidth);
            dc.DrawRectangle(br, pen, rc1);
        }

        /// <summary>
        /// 可见的逻辑移动
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="mX">移动的坐标变化量</param>
        /// <param name="mY"></param>
        public void MovePaint(DrawingContext dc, double mX, double mY)
        {
            // Draws shifted copies without touching drawPointF and drawPointS, so each offset is
            // measured from the last committed position; MoveOver applies the same offset to the
            // stored points.
            Point f = new Point();
            f.X = drawPointF.X + mX;
            f.Y = drawPointF.Y + mY;
            Point s = new Point();
            s.X = drawPointS.X + mX;
            s.Y = drawPointS.Y + mY;

            Draw(dc, f, s);
        }
        /// <summary>
        /// 移动完成
        /// </summary>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        public void MoveOver(double mX, double mY)
        {
            // Commits the move by replacing both stored points; nothing is drawn here, so the
            // caller must repaint.
            Point f = new Point();
            f.X = drawPointF.X + mX;
            f.Y = drawPointF.Y + mY;
            this.drawPointF = f;
            Point s = new Point();
            s.X = drawPointS.X + mX;
            s.Y = drawPointS.Y + mY;
            this.drawPointS = s;
        }
        /// <summary>
        /// 激活图形
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool SelectPic(Point p)
        {
            
            // Tests only the two solid lines, not the percentage lines, each as a segment from
            // drawLeft to drawMaxWidth at the stored Y. A value below 2 from
            // ZdFunction.GetMinDistance selects the shape. A miss returns false but leaves
            // selected as it was.
            Point f = new Point();
            Point s = new Point();
            f.Y = drawPointF.Y;
            f.X = this.drawLeft;
            s.Y = drawPointF.Y;
            s.X = this.drawMaxWidth;
            if (ZdFunction.GetMinDistance(f, s, p) < 2)
            {
                this.selected = true;
                return true;
            }
            
            f.Y = drawPointS.Y;
            f.X = this.drawLeft;
            s.Y = drawPointS.Y;
            s.X = this.drawMaxWidth;
            if (ZdFunction.GetMinDistance(f, s, p) < 2)
            {
                this.selected = true;
                return true;
            }

            return false;
          

        }
        /// <summary>
        /// 框选图形
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        public bool SelectPic(Rect rec)
        {
            
            return false;
        }

        /// <summary>
        /// 存储图形数据
        /// </summary>
        public void SavePicToTxt()
        {
        }













        /// <summary>
        /// The only path that can set selected back to false, since SelectPic only ever sets it to
        /// true.
        /// </summary>
        public void SetSelected(bool b)
        {
            this.selected = b;
        }

        public bool getSelected()
        {
            return selected;
        }

        public int GetPicType()
        {
            return PicType;
        }
        #endregion

    }
}
