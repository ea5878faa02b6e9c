/*
 * Draws a sine wave through drawPointF that extends right to drawMaxWidth and left to drawLeft.
 * Its amplitude is the vertical gap between the two points, and a quarter period equals their
 * horizontal gap. Draw fills two reusable StreamGeometry fields, one per direction, and strokes
 * them. When selected, DrawSelected recomputes the wave from the stored points and marks every
 * hundredth sample with a small square. SelectPic samples the same wave into a point list for
 * ZdFunction.PointInLines, and MovePaint and MoveOver preview and commit a shift.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Annotations;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace WpfPicture.CommonFunction
{
    public class DrawSinPic : InPicture
    {
        #region  属性声明
        Color drawColor;
        /// <summary>
        /// Set by a successful SelectPic(Point) or by SetSelected; DrawSelected adds markers only
        /// while it is true.
        /// </summary>
        bool selected;
        bool isFill;
        Color fillColor;
        double width;
        int PicType;
        double drawTop;
        /// <summary>
        /// drawLeft and drawMaxWidth are the x limits where the wave stops on each side.
        /// </summary>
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
        public DrawSinPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
        {
            this.drawColor = dColor;
            this.width = dWidth;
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
        /// Reused across calls: each Draw or DrawSelected clears and reopens its geometry, so only
        /// the latest wave is kept.
        /// </summary>
        StreamGeometry _cueGeometry = new StreamGeometry();
        StreamGeometry _perGeometry = new StreamGeometry();
        StreamGeometry _selectGeometry = new StreamGeometry();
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
            pen.Thickness = width;
            pen.Brush = brush;
            
            // postion is the x step per degree, so 360 degrees span four times the horizontal gap
            // and s1's x lies a quarter period from f1. Example: f1 (100,200) and s1 (150,160)
            // give postion 50/90, hei 40, a period of 200 units and a crest at (150,160).
            double postion = Math.Abs(f1.X - s1.X) / 90;

            double hei = Math.Abs(f1.Y - s1.Y);

            // A purely vertical drag gives postion 0; returning here avoids while loops whose
            // counts would never advance, so nothing is drawn.
            if (postion == 0)
                return;

            double Result = 0;


            Point temp = new Point( f1.X , f1.Y );
            // counts is the current sample x, truncated to int. Each pass of the while loop covers
            // one 360-degree period, pa counts the passes, and the loop runs until x reaches
            // drawMaxWidth.
            int counts = (int)(f1.X);
            int pa = 0;


            _cueGeometry.Clear();
            using (var context = _cueGeometry.Open())
            {

                while (counts < drawMaxWidth)
                {
                    
                    for (int i = 0; i < 360; i++)
                    {
                        // Y offset for degree i, narrowed to float; the wave rises (smaller Y)
                        // just right of f1 because Result is subtracted.
                        Result = Convert.ToSingle(Math.Sin(Convert.ToSingle(i * Math.PI / 180)) * Math.Abs(hei));
                        counts = (int)(f1.X + i * postion + pa * postion * 360);
                        
                        // Stops the period once past the right edge; this also ends the while loop
                        // because counts is no longer below drawMaxWidth.
                        if(counts>drawMaxWidth)
                            break;
                        
                        Point temp1 = new Point(counts, Convert.ToInt32(f1.Y - Result));
                        // Each period opens a new figure at temp, the last point of the previous
                        // period (f1 for the first), so the figures join end to end.
                        if (i == 0)
                        {
                            context.BeginFigure(temp, true, false);
                        }
                        if (temp.X != temp1.X - f1.X)
                        {
                            context.LineTo(temp1, true, true);
                        }

                        temp = temp1;

                    }
                    pa++;
                }
            }


            // Left half: x steps down from f1 and Result is added, which equals the sine of the
            // negative angle, so the same wave continues left without a jump at f1.
            Point temp2 = new Point(f1.X, f1.Y);
            pa = 0;
            counts = (int)(f1.X);


            _perGeometry.Clear();
            using (var context = _perGeometry.Open())
            {

            while (counts > drawLeft)
            {
                
                for (int i = 0; i < 360; i++)
                {
                    Result = Convert.ToSingle(Math.Sin(Convert.ToSingle(i * Math.PI / 180)) * Math.Abs(hei));
                    counts = (int)(f1.X - i * postion - pa * postion * 360);
                    // Stops once x falls below drawLeft, which also ends the while loop.
                    if(counts<drawLeft)
                        break;
                    Point temp1 = new Point(counts, Convert.ToInt32(f1.Y + Result));
                    if (i == 0)
                    {
                        context.BeginFigure(temp2, true, false);
                    }

                    context.LineTo(temp1, true, true);

                    temp2 = temp1;

                }
                pa++;
            }
            }

            // Both halves are stroked without fill, and the markers follow if the shape is
            // selected.
            dc.DrawGeometry(null, pen,_cueGeometry);

            dc.DrawGeometry(null, pen,_perGeometry);

            DrawSelected(dc, f1, s1);
        }


        /// <summary>
        /// 当点击激活图形时的控制效果
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="f"></param>
        /// <param name="s"></param>
        private void DrawSelected(DrawingContext dc, Point f, Point s)
        {

            if (!selected)
                return;

            Pen pen = new Pen();
            Brush br = new SolidColorBrush(fillColor);
            // Fixed 3-unit pen for the markers, independent of width.
            pen.Thickness =3.0;
            pen.Brush = br;

            List<Point> pts = new List<Point>();



            // Recomputes the wave from drawPointF and drawPointS rather than the f and s passed
            // in, shifted 4 down and without a per-sample edge break. Each direction therefore
            // stops only after the period in which x crosses its limit.
            double postion = Math.Abs(drawPointF.X - drawPointS.X) / 90;

            double hei = Math.Abs(drawPointF.Y - drawPointS.Y);

            if (postion == 0)
                return;

            double Result = 0;

            Point temp = new Point(drawPointF.X, drawPointS.Y);
            int counts = (int)(drawPointF.X);
            int pa = 0;
            while (counts < drawMaxWidth)
            {

                for (int i = 0; i < 360; i++)
                {
                    Result = Convert.ToSingle(Math.Sin(Convert.ToSingle(i * Math.PI / 180))) * Math.Abs(hei);
                    counts = (int)(drawPointF.X + i * postion + pa * postion * 360);
                    Point temp1 = new Point(counts, Convert.ToInt32(drawPointF.Y - Result)+4);
                    pts.Add(temp1);
                }
                pa++;
            }


            Point temp2 = new Point(drawPointF.X, drawPointF.Y);
            pa = 0;
            counts = (int)(drawPointF.X);
            while (counts > drawLeft)
            {

                for (int i = 0; i < 360; i++)
                {
                    Result = Convert.ToSingle(Math.Sin(Convert.ToSingle(i * Math.PI / 180))) * Math.Abs(hei);
                    counts = (int)(drawPointF.X - i * postion - pa * postion * 360);
                    Point temp1 = new Point(counts, Convert.ToInt32(drawPointF.Y + Result)+4);
                    pts.Add(temp1);
                }
                pa++;
            }
            // i1 counts samples from 1, so samples 100, 200 and so on (three or four per
            // 360-sample period) get a marker; a marker whose left side would fall left of
            // drawLeft is skipped.
            int i1 = 0;


            
            _selectGeometry.Clear();
            using (var cs = _selectGeometry.Open())
            {
                for (int i = 0; i < pts.Count; i++)
                {

                   i1++;
                    if (i1 % 100 == 0)
                    {
                        if (pts[i].X - 1 < drawLeft)
                            continue;
                        // Each marker is an open figure of three sides around a 2 by 2 square,
                        // stroked with the 3-unit pen.
                        cs.BeginFigure(new Point(pts[i].X - 1, pts[i].Y - 1), true, false);
                        cs.LineTo(new Point(pts[i].X + 1, pts[i].Y - 1), true, true);
                        cs.LineTo(new Point(pts[i].X + 1, pts[i].Y + 1), true, true);
                        cs.LineTo(new Point(pts[i].X - 1, pts[i].Y + 1), true, true);

                    }
                }
              }
            dc.DrawGeometry(null, pen,_selectGeometry);
        }

        /// <summary>
        /// 可见的逻辑移动
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="mX">移动的坐标变化量</param>
        /// <param name="mY"></param>
        public void MovePaint(DrawingContext dc, double mX, double mY)
        {
            // Preview only: the wave is drawn at shifted points while the stored ones stay until
            // MoveOver.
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
            // Builds the same sample list as DrawSelected, right half then left half, including
            // the 4-unit downward shift, and lets ZdFunction.PointInLines decide the hit; a
            // vertical-only drag returns false.
            List<Point> pts = new List<Point>();



            double postion = Math.Abs(drawPointF.X - drawPointS.X) / 90;

            double hei = Math.Abs(drawPointF.Y - drawPointS.Y);

            if (postion == 0)
                return false;

            double Result = 0;

            Point temp = new Point(drawPointF.X, drawPointS.Y);
            int counts = (int)(drawPointF.X);
            int pa = 0;
            while (counts < drawMaxWidth)
            {

                for (int i = 0; i < 360; i++)
                {
                    Result = Convert.ToSingle(Math.Sin(Convert.ToSingle(i * Math.PI / 180))) * Math.Abs(hei);
                    counts = (int)(drawPointF.X + i * postion + pa * postion * 360);
                    Point temp1 = new Point(counts, Convert.ToInt32(drawPointF.Y - Result) + 4);
                    pts.Add(temp1);
                }
                pa++;
            }


            Point temp2 = new Point(drawPointF.X, drawPointF.Y);
            pa = 0;
            counts = (int)(drawPointF.X);
            while (counts > drawLeft)
            {

                for (int i = 0; i < 360; i++)
                {
                    Result = Convert.ToSingle(Math.Sin(Convert.ToSingle(i * Math.PI / 180))) * Math.Abs(hei);
                    counts = (int)(drawPointF.X - i * postion - pa * postion * 360);
                    Point temp1 = new Point(counts, Convert.ToInt32(drawPointF.Y + Result) + 4);
                    pts.Add(temp1);
                }
                pa++;
            }


            // A hit sets selected; a miss leaves it as it was.
            if (ZdFunction.PointInLines(p, pts.ToArray()))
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
