/*
 * Draws an elliptical arc inside a box given by two corner points, running from a start point to a
 * sweep point, and adds small square handles when selected. DrawPaint and MovePaint both feed
 * Draw. Draw orders and clamps the box, finds its centre, turns the start and sweep points into
 * screen angles, and passes the angle difference to DrawArc, which builds the path. MovePaint only
 * previews an offset, while MoveOver adds the same offset to all four stored points. SetSelected
 * sets the flag that DrawSelected reads; SelectPic(Point) tests a point against the start and
 * sweep points without changing that flag.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace WpfPicture.CommonFunction
{
    public class DrawArcPic : InPicture
    {
        /// <summary>
        /// Stroke colour of the arc, set by the constructor and by DrawColor.
        /// </summary>
        private Color drawColor;
        /// <summary>
        /// Each setter in this class assigns only when the value differs, and the matching
        /// properties are write-only, so these fields can be read only inside the class.
        /// </summary>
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
        /// When true, Draw also draws handle squares through DrawSelected; only SetSelected changes
        /// it.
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

        /// <summary>
        /// Colour of the handle squares, used for both their fill and their outline; it starts
        /// equal to the stroke colour.
        /// </summary>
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

        /// <summary>
        /// Pen thickness for both the arc and the handle outlines.
        /// </summary>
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
        /// Lowest allowed Y and X; Draw moves the box's top-left corner up to these values.
        /// </summary>
        private double drawTop;
        private double drawLeft;
        /// <summary>
        /// Two opposite corners of the box that holds the ellipse, in either order, since Draw
        /// sorts them; a drawPointS of (-1, -1) means nothing is drawn.
        /// </summary>
        public Point drawPointF { get; set; }
        public Point drawPointS { get; set; }

        /// <summary>
        /// Where the arc begins and ends; (-1, -1) in either point makes Draw use 0 or 360 degrees
        /// for that angle.
        /// </summary>
        public Point startPoint { get; set; }
        public Point sweepPoint { get; set; }
        /// <summary>
        /// drawMaxHeight caps the bottom edge of the box in Draw.
        /// </summary>
        public double drawMaxWidth { get; set; }
        public double drawMaxHeight { get; set; }
        public string DataTime { get; set; }
        /// <summary>
        /// sWidth and sHeight become the drawing area's maximum extent, and top and left its
        /// minimum; fillColor starts as the stroke colour, so handles match the arc until FillColor
        /// is set.
        /// </summary>
        public DrawArcPic(Color dColor, double dWidth, int picType, double sWidth, double sHeight, double top, double left)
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
        /// <summary>
        ///正常绘画处理
        /// </summary>
        /// <param name="mpDC"></param>
        public void DrawPaint(DrawingContext dc)
        {
            // Draws from the stored points with no offset.
            Draw(dc, this.drawPointF, this.drawPointS,startPoint,sweepPoint);
        }

        private void Draw(DrawingContext dc, Point f1, Point s1,Point startP,Point sweepP)
        {
            // An unset second corner, marked (-1, -1), leaves nothing to draw.
            if (s1.Y == -1 && s1.X == -1)
                return;
            Pen p = new Pen();
            p.Thickness = width;
            p.Brush = new SolidColorBrush(drawColor);
            Point f;
            f = new Point();
            double w = 0;
            // Sorts the corners so that f becomes the top-left and w, h the absolute sizes; for
            // example, f1 = (50, 40) and s1 = (20, 80) give f = (20, 40), w = 30 and h = 40.
            if (f1.X > s1.X)
            {
                f.X = s1.X;
                w = f1.X - s1.X;
            }
            else
            {
                f.X = f1.X;
                w = s1.X - f1.X;
            }
            double h = 0;
            if (f1.Y > s1.Y)
            {
                f.Y = s1.Y;
                h = f1.Y - s1.Y;
            }
            else
            {
                f.Y = f1.Y;
                h = s1.Y - f1.Y;
            }
            // Clamping moves the top-left into the drawing area without changing w; only h is
            // trimmed, so the box's bottom stays at or above drawMaxHeight.
            if (f.X < drawLeft)
            {
                f.X = drawLeft;
            }
            if (f.Y < drawTop)
            {
                f.Y = drawTop;
            }
            if (f.Y + h > drawMaxHeight)
            {
                h = drawMaxHeight - f.Y;
            }
            // A zero-size box draws nothing.
            if (w == 0 && h == 0)
            {

            }
            else
            {
                // When the box is under one unit in one direction, that side takes the other
                // side's size, so a drag along a straight line still yields a circle rather than a
                // flat ellipse.
                if (w == 0 || w < 1)
                {
                    w = h;
                }
                else if (h == 0 || h < 1)
                {
                    h = w;
                }
                Point c;
                c = new Point();
                // Centre of the box; with f = (20, 40), w = 30 and h = 40 it is (35, 60).
                c.X = f.X + w / 2;
                c.Y = f.Y + h / 2;
                double PI = 57.29577951308232;//180/π，即为 57.29577951308232
                double startAngle;
                if (startP.X == -1 && startP.Y == -1) {
                    startAngle = 0;
                }
                else {
                    // Math.Atan of |dy| / |dx| gives the angle to the horizontal, from 0 to 90
                    // degrees. The branches below move it into its quadrant, measured clockwise on
                    // screen from the positive X axis because Y grows downward. For c = (100, 100)
                    // and startP = (110, 90), which lies above and to the right, atan(1) = 45
                    // becomes 360 - 45 = 315.
                    if (c.X != startP.X) {
                        startAngle = PI * Math.Atan(Math.Abs(c.Y - startP.Y) / Math.Abs(c.X - startP.X));
                    }
                    else {
                        // A point straight above or below the centre has no finite slope, so it
                        // starts at 270 (above), and the next test turns "below" into 90.
                        startAngle = 270;
                    }
                    if (startP.X == c.X && startP.Y > c.Y) {
                        startAngle = 90;
                    }
                    else if (startP.Y<c.Y && startP.X > c.X) {
                        startAngle = 360-startAngle;
                    }
                    else if (startP.Y < c.Y && startP.X < c.X)
                    {
                        startAngle = 180+startAngle;
                    }
                    else if (startP.Y > c.Y && startP.X < c.X)
                    {
                        startAngle = 180 -startAngle;
                    }
                    else if (startP.Y > c.Y && startP.X > c.X)
                    {
                        
                    }
                }
                double sweepAngle;
                // With no sweep point the end angle is 360, so when the start point is also
                // missing the difference is a full turn.
                if (sweepP.X == -1 && sweepP.Y == -1) {
                    sweepAngle = 360;
                }
                else {
                    // Same quadrant rules as for the start angle; for sweepP = (90, 110), which
                    // lies below and to the left, the result is 180 - 45 = 135.
                    if (c.X != sweepP.X)
                    {
                        sweepAngle = PI * Math.Atan(Math.Abs(c.Y - sweepP.Y) / Math.Abs(c.X - sweepP.X));
                    }
                    else {
                        sweepAngle = 270;
                    }
                    if (sweepP.Y > c.Y && sweepP.X == c.X)
                    {
                        sweepAngle = 90;
                    }
                    else if (sweepP.Y < c.Y && sweepP.X > c.X)
                    {
                        sweepAngle = 360 - sweepAngle;
                    }
                    else if (sweepP.Y < c.Y && sweepP.X < c.X)
                    {
                        sweepAngle = 180 + sweepAngle;
                    }
                    else if (sweepP.Y > c.Y && sweepP.X < c.X)
                    {
                        sweepAngle = 180 - sweepAngle;
                    }
                    else if (sweepP.Y > c.Y && sweepP.X > c.X)
                    {

                    }
                }
                // End minus start; with the examples above, 135 - 315 = -180, which DrawArc draws
                // counterclockwise and not as the large arc.
                sweepAngle = sweepAngle - startAngle;
                // In DrawArc this angle sets the arc's extent and the way it runs round; the
                // ellipse keeps the box's axes, and ArcSegment reads half of w and h as radii.
                DrawArc(dc, w, h, sweepAngle,startP,sweepP,p);
                s1.X = f.X + w;
                s1.Y = f.Y + h;
                // Handles go on the box's top-left and on the start and sweep points.
                DrawSelected(dc, f,startP,sweepP);
            }
        }
        /// <summary>
        /// Builds a single-figure PathGeometry that starts at startP, with one ArcSegment ending at
        /// endP, and strokes it. The ellipse size comes from xW and yH, not from the distance
        /// between the two points.
        /// </summary>
        private void DrawArc(DrawingContext dc, double xW, double yH, double angle, Point startP, Point endP, Pen pen)
        {
            Point p2 = endP;
            Size size = new Size(xW / 2, yH / 2);
            // The ellipse is never tilted.
            double rotationAngle = 0;


            SweepDirection sweepDirection;
            // Y grows downward, so a positive angle (end minus start) runs clockwise on screen.
            if (angle < 0)
                sweepDirection = SweepDirection.Counterclockwise;
            else
                sweepDirection = SweepDirection.Clockwise;


            // isLargeArc is set when the angle spans more than 180 degrees, so of the two possible
            // arcs the one of that extent is drawn. isStroked is true.
            ArcSegment arcSegment = new ArcSegment(p2, size, rotationAngle,
                Math.Abs(angle) > 180, sweepDirection, true);

            PathSegmentCollection pathSegmentCollection = new PathSegmentCollection();
            pathSegmentCollection.Add(arcSegment);

            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = startP;
            pathFigure.Segments = pathSegmentCollection;

            PathFigureCollection pathFigureCollection = new PathFigureCollection();
            pathFigureCollection.Add(pathFigure);

            PathGeometry pathGeometry = new PathGeometry();
            pathGeometry.Figures = pathFigureCollection;
            
            // A null brush means only the outline is drawn, with no fill.
            dc.DrawGeometry(null, pen, pathGeometry);
        }
        /// <summary>
        /// Draws 4 by 4 squares centred on each of the three points, filled and outlined in
        /// fillColor, and only while selected.
        /// </summary>
        private void DrawSelected(DrawingContext dc, Point f, Point s, Point t)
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
            Rect t1 = new Rect(t.X - 2, t.Y - 2, rectSize, rectSize);
            dc.DrawRectangle(b1, p1, t1);
        }
        

        /// <summary>
        /// 移动绘画
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        public void MovePaint(DrawingContext dc, double mX, double mY)
        {
            // Offsets all four points by (mX, mY) and draws them as a preview without storing
            // them; MoveOver commits the same offset.
            Point p1;
            p1 = new Point();
            p1.X = drawPointF.X + mX;
            p1.Y = drawPointF.Y + mY;
            Point p2;
            p2 = new Point();
            p2.X = drawPointS.X + mX;
            p2.Y = drawPointS.Y + mY;
            Point startP;
            startP = new Point();
            startP.X = startPoint.X + mX;
            startP.Y = startPoint.Y + mY;
            Point sweepP;
            sweepP = new Point();
            sweepP.X = sweepPoint.X + mX;
            sweepP.Y = sweepPoint.Y + mY;
            Draw(dc, p1, p2, startP, sweepP);
        }
        /// <summary>
        /// 移动完成后改变坐标
        /// </summary>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        public void MoveOver(double mX, double mY)
        {
            // Adds the offset to every stored point, so the next DrawPaint shows what the last
            // MovePaint with the same offset previewed.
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

            Point startP;
            startP = new Point();
            startP.X = startPoint.X + mX;
            startP.Y = startPoint.Y + mY;
            startPoint = startP;

            Point sweepP;
            sweepP = new Point();
            sweepP.X = sweepPoint.X + mX;
            sweepP.Y = sweepPoint.Y + mY;
            sweepPoint = sweepP;
        }
        /// <summary>
        /// 判断是否选中
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool SelectPic(Point p)
        {
            // Hit-tests only the arc's ends: returns true when ZdFunction.GetTwoPointDistance
            // gives under 2 for the start or sweep point. The selected flag is left to
            // SetSelected.
            if (ZdFunction.GetTwoPointDistance(p, startPoint) < 2)
            {
                return true;
            }
            if (ZdFunction.GetTwoPointDistance(p, sweepPoint) < 2)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Rectangle selection always reports no hit.
        /// </summary>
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
