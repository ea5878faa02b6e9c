using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Chart
{
    /// <summary>
    /// What KTime offers its host window beyond Switch, Refresh and SetLastBar: the day count,
    /// the bars it holds, position and working-order lines, and the wheel and drag events the host
    /// answers by loading more days or moving its window.
    /// </summary>
    public partial class KTime
    {
        private Action<int> mouseWheelOut = d => { };
        private Action<int> mouseDrag = d => { };
        /// <summary>The wheel asks for this many days; more than the chart holds means the host loads them.</summary>
        public event Action<int> OnMouseWheelOut { add { mouseWheelOut += value; } remove { mouseWheelOut -= value; } }
        /// <summary>A vertical drag with the left button: 1 upwards, -1 downwards.</summary>
        public event Action<int> OnMouseDrag { add { mouseDrag += value; } remove { mouseDrag -= value; } }

        private bool MouseEnterGetFocus;
        private bool IsDrawCloseImage = true;
        private bool IsSupportMarketType;
        private uint VolumeUnit = 1;
        private UserPosition[] Positions = new UserPosition[0];
        private UserGuaDanPosition[] GuaDanPositions = new UserGuaDanPosition[0];
        private Point? DragStart;
        private bool isPositionLinesVisible = true;
        private float systemDpi = 1f;

        /// <summary>Whether position and working-order lines are drawn.</summary>
        public bool IsPositionLinesVisible
        {
            get { return isPositionLinesVisible; }
            set { isPositionLinesVisible = value; Redraw(); }
        }

        /// <summary>Whether the host's context menu is open over the chart.</summary>
        public bool IsMenuing { get; set; }

        /// <summary>Screen scale; widens the price and ratio columns beside the chart.</summary>
        public float SystemDpi
        {
            get { return systemDpi; }
            set { systemDpi = value; Left_Space_Width = Right_Space_Width = 75f * value; }
        }

        /// <summary>Shows the last days of the bars held, at least one and no more than held.</summary>
        public void ToDays(int days)
        {
            if (IsEmpty) return;
            Days = Math.Max(MinDays, Math.Min(days, Math.Min(MaxDays, AllTradingDays.Count)));
            SelectedDate = DateTime.MinValue;
            CreateData();
            Account();
            Draw();
        }

        /// <summary>The bars held with a trade, oldest first; null when there are none.</summary>
        public List<Bar> getBars()
        {
            var bars = BarsBuffer.OrderBy(d => d.Key).SelectMany(d => d.Value.Values).Where(b => !b.IsEmpty()).ToList();
            return bars.Count == 0 ? null : bars;
        }

        /// <summary>Replaces the position lines.</summary>
        public void SetPosition(params UserPosition[] positions)
        {
            Positions = positions ?? new UserPosition[0];
            Redraw();
        }

        /// <summary>Replaces the working-order lines.</summary>
        public void SetGuaDanPosition(UserGuaDanPosition[] positions)
        {
            GuaDanPositions = positions ?? new UserGuaDanPosition[0];
            Redraw();
        }

        /// <summary>The day-menu button, left of the close button.</summary>
        private RectangleF Title_Button_DayMenu
        {
            get { return new RectangleF(Title_Button_Close.X - Title_Button_Close.Width - 2, Title_Button_Close.Y, Title_Button_Close.Width, Title_Button_Close.Height); }
        }

        /// <summary>A triangle pointing down.</summary>
        private void DrawDayMenuButton()
        {
            var r = Title_Button_DayMenu;
            g.DrawPolygon(ChartStyle.Pen_TitleButton, new[] { new PointF(r.Left + 2, r.Top + 3), new PointF(r.Right - 2, r.Top + 3), new PointF(r.Left + r.Width / 2, r.Bottom - 3) });
        }

        private void Redraw()
        {
            if (buffer == null || IsEmpty) return;
            Draw();
        }

        /// <summary>
        /// Draws a line with its text at each position's average price (and its stop-profit and
        /// stop-loss prices) and at each working order's price, when they fall on the price axis.
        /// </summary>
        private void DrawPositions()
        {
            if (!IsPositionLinesVisible) return;
            DrawOrders();
            string format = "F" + NumbersTools.Follow(InstrumentTick);
            foreach (var p in Positions.Where(p => p != null && p.LongShort.HasValue))
            {
                var pen = p.LongShort.Value ? ChartStyle.Pen_Position_Long : ChartStyle.Pen_Position_Short;
                var side = p.LongShort.Value ? ChartText.Text_Position_Long : ChartText.Text_Position_Short;
                p.Area = DrawPriceLine(p.PosAvgPrice, pen, side + " " + p.PosVol + ChartText.Text_Position_Unit + " " + p.PosAvgPrice.ToString(format));
                DrawPriceLine(p.PosSetProfitPrice, ChartStyle.Pen_OrderHold, p.PosSetProfitPrice.ToString(format));
                DrawPriceLine(p.PosSetStoplossPrice, ChartStyle.Pen_OrderHold, p.PosSetStoplossPrice.ToString(format));
            }
            int language = ChartText.Text_Position_Long.Any(c => c > 127) ? 1 : -1;
            foreach (var o in GuaDanPositions.Where(o => o != null))
                o.Area = DrawPriceLine(o.PosPrice, ChartStyle.Pen_Order, o.DataString(language, format));
        }

        // Chart orders (KTime.Orders.cs, with BaseLib): drawn with the lines, followed by the mouse.
        partial void DrawOrders();
        partial void HoverOrder(Point location);
        partial void OrderClick(MouseEventArgs e, ref bool handled);

        private Region DrawPriceLine(double price, Pen pen, string text)
        {
            var top = I1_Y_Text.First();
            var bot = I1_Y_Text.Last();
            var value = IsTailTicksUp ? MathTools.TailToDecimalSystem(price, InstrumentTick, TailSystem) : price;
            if (price == 0 || top == bot || value > top || value < bot) return null;
            var y = I1_Main_Start.Y + I1_Main_Height * (float)((top - value) / (top - bot));
            g.DrawLine(pen, I1_Main_Start.X, y, I1_Main_Start.X + I1_Main_Width, y);
            var size = g.MeasureString(text, TxtFont);
            var area = new RectangleF(I1_Main_Start.X, y - size.Height, size.Width, size.Height);
            g.DrawString(text, TxtFont, new SolidBrush(pen.Color), area);
            return new Region(area);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                DragStart = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a mostly vertical drag over a third of the height counts.
            if (e.Button == MouseButtons.Left && DragStart.HasValue)
            {
                int dy = e.Y - DragStart.Value.Y;
                if (Math.Abs(dy) > Height / 3 && Math.Abs(dy) > Math.Abs(e.X - DragStart.Value.X))
                    mouseDrag(dy < 0 ? 1 : -1);
            }
            DragStart = null;
            base.OnMouseUp(e);
        }
    }
}
