/*
 * A WPF user control that draws directly in OnRender: a black diagonal line, then a pale zigzag
 * spread across the control's current width. The mouse-move handlers call InvalidateVisual, so
 * each move makes WPF run OnRender again and rebuild both geometries at the current ActualWidth.
 * The other helpers build shapes in different ways: a PathGeometry hosted in a Path, a
 * LineGeometry, five spokes, and a five-pointed star made from the vertices of a regular pentagon.
 * BuildRegularPolygon joins a point array into one StreamGeometry figure.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace WpfPicture.Test
{
    /// <summary>
    /// UserControl1.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception while drawing is caught and shown in a message box instead of escaping the
        /// render pass. The diagonal is drawn first, so the zigzag from addLine paints over it
        /// where they cross.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);
                StreamGeometry aGeometry = new StreamGeometry();
                using (StreamGeometryContext ctx = aGeometry.Open())
                {
                    ctx.BeginFigure(new Point(10, 10), false, false);
                    ctx.LineTo(new Point(200, 200), true, false);
                }
                GeometryDrawing aGeometryDrawing = new GeometryDrawing(null, new Pen(Brushes.Black, 1.0), aGeometry);
                dc.DrawDrawing(aGeometryDrawing);
                addLine(dc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Builds a zigzag of 1360 points spaced evenly over ActualWidth. The first point sits at y
        /// 60, then odd steps go to y 120 and even steps to y 160. With ActualWidth 680 the step is
        /// 0.5, so the points run (0,60), (0.5,120), (1,160), and the last one, x 1359, lands at
        /// 679.5. Before layout ActualWidth is 0, and every point collapses onto x 0.
        /// </summary>
        private void addLine(DrawingContext dc)
        {
            StreamGeometry aGeometry = new StreamGeometry();
            Brush aBrush = Brushes.AliceBlue; //虚线的颜色
            Pen dashLine = new Pen();
            dashLine.Brush = aBrush;
            dashLine.Thickness = 1.0;
            double xWidth = this.ActualWidth / 1360;
            double yDis = 20;

            using (StreamGeometryContext ctx = aGeometry.Open())
            {
                for (int x = 0; x < 1360; x++)
                {
                    if (x == 0)
                    {
                        ctx.BeginFigure(new Point(x * xWidth, 40 + yDis), true, false);
                        continue;
                    }
                    if (x % 2 == 0)
                    {
                        ctx.LineTo(new Point(x * xWidth, 140 + yDis), true, true);
                    }
                    else
                    {
                        ctx.LineTo(new Point(x * xWidth, 140 - yDis), true, true);
                    }
                }
            }
            // Freezing the finished geometry makes it unmodifiable, so WPF needs no change
            // tracking for it.
            aGeometry.Freeze();

            GeometryDrawing aGeometryDrawing = new GeometryDrawing(null, dashLine, aGeometry);
            dc.DrawDrawing(aGeometryDrawing);
        }
        private void drawText(DrawingContext dc)
        {
            GlyphRunDrawing gd = new GlyphRunDrawing();
           
            Brush aBrush = Brushes.AliceBlue; //虚线的颜色
            Pen dashLine = new Pen();
            dashLine.Brush = aBrush;
            dashLine.Thickness = 1.0;
            double xWidth = this.ActualWidth / 1360;
            double yDis = 20;

        }
        /// <summary>
        /// 画图
        /// </summary>
        protected void Drawing()
        {
            //画线(1) 通过PathGeometry 画出 Path
            //图形的起始坐标点 然后后续的线段都依附于它
            PathFigure pathFigure = new PathFigure();//将PathFigure添加到PathFigureCollection中
            // Builds one figure by hand, a single segment from (10,50) to (200,70), nested as
            // LineSegment, PathFigure, PathFigureCollection and PathGeometry.
            pathFigure.StartPoint = new Point(10, 50);

            //创建一个结束的点后面添加到PathSegmentCollection集合中
            LineSegment endPoint = new LineSegment();
            endPoint.Point = new Point(200, 70);

            //将endPoi添加到PathSegmentCollection
            PathSegmentCollection pathSegmentCollection = new PathSegmentCollection();
            pathSegmentCollection.Add(endPoint);
            pathFigure.Segments = pathSegmentCollection;//将PathSegment集合添加到PathFigure的segments属性中

            //将pathFigure添加到PathFigureCollection集合贰，PathFigureCollection是一个FigureCollection的子类
            PathFigureCollection pathFigureCollection = new PathFigureCollection();
            pathFigureCollection.Add(pathFigure);

            //使用Geometry
            PathGeometry geometry = new PathGeometry();
            geometry.Figures = pathFigureCollection;

            //使用Path
            Path path = new Path();
            path.Stroke = Brushes.Black;
            path.StrokeThickness = 1;
            path.Data = geometry;

            StackPanel panel = new StackPanel();
            panel.Children.Add(path);

            // Assigning Content replaces whatever the control shows, including content from its
            // XAML, with a StackPanel that holds only this path.
            this.Content = panel;
        }
        /// <summary>
        /// 画图
        /// </summary>
        protected void DrawingLine(Point startPt,Point endPt)
        {
            //通过LineGeometry画线
            LineGeometry lineGeometry = new LineGeometry();
            lineGeometry.StartPoint = startPt;
            lineGeometry.EndPoint = endPt;
            Path path = new Path();
            path.Stroke = Brushes.Black;
            path.StrokeThickness = 1;
            path.Data = lineGeometry;
        }
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="center">坐标起点</param>
        /// <param name="r">半径</param>
        protected void DrawingAstroid(Point center, double r)
        {
            // x1 and y1 use 18 degrees, and x2 and y2 use 36 degrees. Together they place five
            // points 72 degrees apart on a circle of radius r centred at (r, r), starting from the
            // top point (r, 0). With r = 50 this gives p2 ≈ (2.45, 34.55), p3 ≈ (20.61, 90.45), p4
            // ≈ (79.39, 90.45) and p5 ≈ (97.55, 34.55).
            double y1 = r * Math.Sin(Math.PI / 10);
            double x1 = r * Math.Cos(Math.PI / 10);
            double y2 = r * Math.Sin(Math.PI / 5);
            double x2 = r * Math.Cos(Math.PI / 5);

            Point p1 = new Point(r, 0d);
            Point p2 = new Point(r - x1, r - y1);
            Point p3 = new Point(r - y2, r + x2);
            Point p4 = new Point(r + y2, p3.Y);
            Point p5 = new Point(r + x1, p2.Y);
            Point[] points = new Point[] { p1, p2, p3, p4, p5 };
            PathFigureCollection pathFigureCollection = new PathFigureCollection();
            PathGeometry pathGeometry = new PathGeometry();
            // Each point gets its own PathFigure that starts at center, so the geometry is five
            // separate spokes rather than one connected outline.
            for (int i = 0; i < points.Length; i++)
            {
                PathFigure pathFigure = new PathFigure();//将PathFigure添加到PathFigureCollection中
                pathFigure.StartPoint = center;

                //创建一个结束的点后面添加到PathSegmentCollection集合中
                LineSegment endPoint = new LineSegment();
                endPoint.Point = points[i];

                //将endPoi添加到PathSegmentCollection
                PathSegmentCollection pathSegmentCollection = new PathSegmentCollection();
                pathSegmentCollection.Add(endPoint);
                pathFigure.Segments = pathSegmentCollection;//将PathSegment集合添加到PathFigure的segments属性中

                pathFigureCollection.Add(pathFigure);
            }
            pathGeometry.Figures = pathFigureCollection;

            Path path = new Path();
            path.Stroke = Brushes.Black;
            path.StrokeThickness = 1;
            path.Data = pathGeometry;
        }
        
        private System.Windows.Shapes.Path Drawpentagon()
        {
            //画五角形
            //计算五角星坐标点
            Point center = new Point(50, 50);//圆点坐标
            // With r = 50 the circle centre (r, r) equals center (50, 50), so the same vertices
            // serve both the spokes and the star.
            double r = 50d;
            DrawingAstroid(center, r);

            double y1 = r * Math.Sin(Math.PI / 10);
            double x1 = r * Math.Cos(Math.PI / 10);
            double y2 = r * Math.Sin(Math.PI / 5);
            double x2 = r * Math.Cos(Math.PI / 5);

            Point p1 = new Point(r, 0d);
            Point p2 = new Point(r - x1, r - y1);
            Point p3 = new Point(r - y2, r + x2);
            Point p4 = new Point(r + y2, p3.Y);
            Point p5 = new Point(r + x1, p2.Y);
            // Visiting every second vertex (top, lower left, right, left, lower right) and closing
            // back to the top traces a five-pointed star instead of the pentagon outline.
            Point[] points = new Point[] { p1, p3, p5, p2, p4 };
            
            Path path = new Path();
            path.Stroke = Brushes.Black;
            path.StrokeThickness = 1;
            StreamGeometry geometry = BuildRegularPolygon(points, true,false);
            // The star's lines cross, so EvenOdd counts the inner pentagon as outside if the
            // geometry is filled. Here BuildRegularPolygon was asked not to fill.
            geometry.FillRule = FillRule.EvenOdd;
            geometry.Freeze();
            path.Data = geometry;
            return path;
        }
        /// <summary>
        /// Opens one figure at values[0] and draws a stroked straight segment to each later point
        /// in order; isClosed adds the segment back to the start. The array needs at least one
        /// point, because values[0] is read unconditionally. A single point gives a figure with no
        /// segments.
        /// </summary>
        private StreamGeometry BuildRegularPolygon(Point[] values,bool isClosed,bool isfilled)
        {
            StreamGeometry geometry = new StreamGeometry();
            using (StreamGeometryContext context = geometry.Open())
            {
                context.BeginFigure(values[0], isfilled, isClosed);
                for (int i = 1; i < values.Length; i++)
                   context.LineTo(values[i], true, false);
            }
            return geometry;
        }

        private void Polygon_MouseMove(object sender, MouseEventArgs e)
        {
            // Invalidating the visual makes WPF call OnRender again, so the drawing is rebuilt on
            // each mouse move.
            this.InvalidateVisual();
        }

        private void mainPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Triggers the same redraw as Polygon_MouseMove, for moves over the panel.
            this.InvalidateVisual();
        }
    }
}
