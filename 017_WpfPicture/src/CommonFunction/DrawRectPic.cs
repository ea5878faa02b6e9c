/*
 * Draws an unfilled rectangle spanned by drawPointF and drawPointS, whichever corners they are.
 * Before drawing, its top-left corner is clamped to drawLeft and drawTop and its height is trimmed
 * at the bottom of the band. When selected, small squares mark the drawn top-left and bottom-right
 * corners. SelectPic builds an outer box and an inner box, 2 units either side of the border, and
 * passes them to ZdFunction.PointInRect. MovePaint previews a shift of both points and MoveOver
 * commits it.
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
    public class DrawRectPic : InPicture
    {
        #region  属性声明
        Color drawColor;
        /// <summary>
        /// Set by a successful SelectPic(Point) or by SetSelected; DrawSelected draws corner
        /// handles only while it is true.
        /// </summary>
        bool selected;
        bool isFill;
        Color fillColor;
        double width;
        int PicType;
        /// <summary>
        /// Clamp limits for the rectangle's top-left corner in Draw and SelectPic.
        /// </summary>
        double drawTop;
        double drawLeft;
        private Point _drawPointF;
        private Point _drawPointS;
        private double _drawMaxWidth;
        private double _drawMaxHeight;
        #endregion
        #region 共有属性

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
            set{ this._drawPointF=value;}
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
        /// Parameters are laid out as in the other shapes; fillColor starts as dColor and is used
        /// for the handles.
        /// </summary>
        public DrawRectPic(Color dColor, double dWidth, int picType,double sWidth,double sHeight,double top,double left)
        {
            this.drawColor=dColor;
            this.width=dWidth;
            this.PicType = picType;
            this.drawMaxWidth = sWidth;
            this.drawMaxHeight = sHeight;
            this.drawTop = top;
            this.drawLeft = left;
            this.fillColor = dColor;
        }
        #endregion


        #region 绘图及操作方法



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
            // Pen only: DrawRectangle gets a null brush, so the inside stays transparent.
            Pen pen = new Pen();
            pen.Brush = new SolidColorBrush(drawColor);
            pen.Thickness = width;
            Point p = new Point();
            
            double w = 0;
            
            // Normalises the two points into a top-left corner and a positive size. Example: f1
            // (200,50) and s1 (100,150) give p (100,50), w 100, h 100.
            if (f1.X > s1.X)
            {
                p.X = s1.X;
                w = f1.X - s1.X;
            }
            else
            {

                p.X = f1.X;
                w = s1.X - f1.X;
            }
             
             
         
            
            double h = 0;


            if (f1.Y > s1.Y)
            {
                p.Y = s1.Y;
                h = f1.Y - s1.Y;
            }
            else
            {

                p.Y = f1.Y;
                h = s1.Y - f1.Y;
            }



            // Clamping moves the corner but keeps w, so a rectangle dragged past drawLeft slides
            // right instead of shrinking; the top clamp likewise keeps h until the bottom trim.
            if (p.X < drawLeft)
            {


                p.X = drawLeft;
            }


            if (p.Y < drawTop)
            {
                p.Y = drawTop;
            }

            // The bottom is clipped using drawMaxHeight plus drawTop, e.g. top 10, height 300, p.Y
            // 250, h 100 gives h = 300 + 10 - 250 = 60.
            if (h+p.Y>drawMaxHeight+drawTop)
            {
                h = drawMaxHeight + drawTop - p.Y;
            }
            // If p.Y lies below the band's bottom, h turns negative and the Rect constructor
            // throws; the catch then drops this frame's rectangle and handles.
            try
            {
                Rect rect = new Rect(p.X, p.Y, w, h);

                dc.DrawRectangle(null, pen, rect);
                // s1 is reused as the drawn bottom-right corner, so the handles follow the clipped
                // rectangle rather than the raw points.
                s1.X = p.X + w;
                s1.Y = p.Y + h;
                DrawSelected(dc, p, s1);
            }
            catch (Exception ex)
            {
            
            
            }
        }

 
        /// <summary>
        /// 当点击激活图形时的控制效果
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="f"></param>
        /// <param name="s"></param>
        private void DrawSelected(DrawingContext dc, Point f, Point s)
        {
            // Draws two 4 by 4 squares centred on the corners Draw passes in, filled with
            // fillColor and outlined with the current width.
            if (!selected)
                return;

            Pen pen = new Pen();
            Brush br = new SolidColorBrush(fillColor);
            pen.Brush = br;
            pen.Thickness = width;
            float tsWidth = 4;
            Rect rc = new Rect(f.X-2, f.Y-2,tsWidth, tsWidth);
            dc.DrawRectangle(br, pen, rc);
            
            Rect rc1 = new Rect(s.X-2, s.Y-2, tsWidth, tsWidth);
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
            // Preview only: the stored points stay unchanged until MoveOver adds the same offset.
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
            // Commits the shift to both stored points; nothing is drawn here.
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
            

            // Rebuilds the normalised, left- and top-clamped box from the stored points, as Draw
            // does.
            Point p1 = new Point();
            
            double w = 0;
            if (drawPointF.X > drawPointS.X)
            {
                p1.X = drawPointS.X;
                w = drawPointF.X - drawPointS.X; 
            
            }
            else
            {
                p1.X = drawPointF.X;
                w = drawPointS.X - drawPointF.X; 
            
            }
             
             
         
            
            double h = 0;
            if(drawPointF.Y>drawPointS.Y)
            {
                p1.Y = drawPointS.Y;
                h = drawPointF.Y-drawPointS.Y;
            
            
            }
            else
            {
                p1.Y = drawPointF.Y;
                h = drawPointS.Y - drawPointF.Y;
            }



            if (p1.X <drawLeft)
            {


                p1.X = drawLeft;
            }


            if (p1.Y <drawTop)
            {
                p1.Y = drawTop;
            }

            // The bottom trim here uses drawMaxHeight as the limit, e.g. p1.Y 250, h 100 and
            // drawMaxHeight 300 give h 50.
            if (p1.Y + h >drawMaxHeight)
            {
                h = drawMaxHeight - p1.Y;
            }
          

            

            // st[0..3] hold the box grown by 2 on each side and st[4..7] the box shrunk by 2, both
            // clockwise from top-left. Example: p1 (100,50), w 100 and h 100 give outer corners
            // (98,48) to (202,152) and inner corners (102,52) to (198,148).
            Point[] st = new Point[8];
            st[0].X = p1.X - 2;
            st[0].Y = p1.Y - 2;
            st[1].X = p1.X + w + 2;
            st[1].Y = p1.Y - 2;
            st[2].X = p1.X + w + 2;
            st[2].Y = p1.Y + h + 2;
            st[3].X = p1.X - 2;
            st[3].Y = p1.Y + h + 2;
            st[4].X = p1.X + 2;
            st[4].Y = p1.Y + 2;
            st[5].X = p1.X + w - 2;
            st[5].Y = p1.Y + 2;
            st[6].X = p1.X + w - 2;
            st[6].Y = p1.Y + h - 2;
            st[7].X = p1.X + 2;
            st[7].Y = p1.Y + h - 2;
            

            // A hit reported by ZdFunction.PointInRect sets selected; a miss leaves it unchanged.
            if(ZdFunction.PointInRect(p,st))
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
        /// The only path that clears selected, since SelectPic only ever sets it to true.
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
