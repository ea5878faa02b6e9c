using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using CommonClassLib.Log;
using SmartOrder = BaseLib.OrderHelper.SmartOrder;

namespace Chart
{
    /// <summary>
    /// Line orders on the chart: with the order box (OB) shown and an action picked in it, a
    /// left click places that order at the price under the mouse, or deletes the order under it;
    /// without an action, a click on an order picks it for the host. Working orders come from
    /// OrderHelper and are drawn with the position lines.
    /// </summary>
    public partial class KTime
    {
        private Action<SmartOrder> orderPicked = o => { };
        public event Action<SmartOrder> OnOrderPicked { add { orderPicked += value; } remove { orderPicked -= value; } }

        /// <summary>The order box while line ordering is on, else null.</summary>
        public FormDrawOrder OB { get; private set; }

        /// <summary>The chart order under the mouse, or null.</summary>
        public SmartOrder ORDERHOVER { get; private set; }

        private List<SmartOrder> Orders = new List<SmartOrder>();
        private bool IsChartOrder;

        /// <summary>Draws the instrument's working chart orders and follows their updates.</summary>
        public void TurnOnChartOrder()
        {
            if (!IsChartOrder)
                OrderHelper.OnOrderUpdated_Internal += OrderHelper_OnOrderUpdated_Internal;
            IsChartOrder = true;
            Orders = OrderHelper.GetOrders(Instrument);
            Redraw();
        }

        public void ShowOrderBox()
        {
            OB = FormDrawOrder.Instance;
            OB.IsSupportMarketType = IsSupportMarketType;
            OB.InitOrderBox();
            if (!OB.Visible)
                OB.Show(TopLevelControl);
        }

        public void HideOrderBox()
        {
            if (OB == null) return;
            OB.CleanAction();
            OB.Hide();
            OB = null;
        }

        public void clearOrders()
        {
            Orders = new List<SmartOrder>();
            ORDERHOVER = null;
            Redraw();
        }

        /// <summary>Does the order box's action at the mouse (the cross when e is null).</summary>
        public void Order_OnMouseLeftClick(MouseEventArgs e)
        {
            var location = e == null ? CrossPos : e.Location;
            int action = OB == null ? 0 : OB.Action;
            if (action == -1 && ORDERHOVER != null)
            {
                if (MessageBox.Show(ChartText.Text_OrderBox_Delete_Confirm_Text, ChartText.Text_OrderBox_Delete_Confirm_Title, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    var order = ORDERHOVER;
                    order.ActionType = 4;
                    OrderHelper.SetOrder_Internal(order);
                }
            }
            else if (action > 0 && TestCrossArea(location) == 1)
            {
                // Market orders only where the instrument takes them.
                if (OB.PriceType == 1 && !IsSupportMarketType)
                {
                    LogManagement.Log("ktime_order", Level.Warning, "market order not supported. {0}", Instrument);
                    return;
                }
                OrderHelper.SetOrder_Internal(new SmartOrder
                {
                    Instrument = Instrument,
                    TriggerPriceStr = PriceText(location.Y),
                    OrderVolume = OB.Vol * VolumeUnit,
                    OrderPriceType = OB.PriceType,
                    OrderPriceFloat = OB.PriceType == 2 ? OB.PriceFloat : 0,
                    GoOnOption = OB.GoOnOption,
                    OrderFunction = action,
                    ActionType = 1,
                    SetDate = DateTime.Now,
                });
            }
            else if (action == 0 && ORDERHOVER != null)
                orderPicked(ORDERHOVER);
        }

        partial void OrderClick(MouseEventArgs e, ref bool handled)
        {
            if (e.Button != MouseButtons.Left || (ORDERHOVER == null && (OB == null || OB.Action == 0))) return;
            Order_OnMouseLeftClick(e);
            handled = true;
        }

        partial void HoverOrder(Point location)
        {
            var hover = IsMenuing ? ORDERHOVER : Orders.FirstOrDefault(o => o.Area != null && o.Area.IsVisible(location));
            if (hover == ORDERHOVER) return;
            ORDERHOVER = hover;
            Redraw();
        }

        partial void DrawOrders()
        {
            foreach (var o in Orders)
            {
                double price;
                double.TryParse(o.TriggerPriceStr, NumberStyles.Float, CultureInfo.InvariantCulture, out price);
                var pen = ORDERHOVER != null && o.ID == ORDERHOVER.ID ? ChartStyle.Pen_OrderOnHover : ChartStyle.Pen_Order;
                o.Area = DrawPriceLine(price, pen, o.OrderFunctionString + " " + o.OrderVolume + ChartText.Text_Order_Unit + " " + o.TriggerPriceStr);
            }
        }

        /// <summary>The price at height y, on whole ticks, as text.</summary>
        private string PriceText(float y)
        {
            var top = I1_Y_Text.First();
            var bot = I1_Y_Text.Last();
            var value = bot + (I1_Main_Start.Y + I1_Main_Height - y) / I1_Main_Height * (top - bot);
            if (IsTailTicksUp)
                value = MathTools.TailToCustomSystem(value, InstrumentTick, TailSystem);
            else if (InstrumentTick > 0)
                value = Math.Round(value / InstrumentTick) * InstrumentTick;
            return NumbersTools.ToText(value, NumbersTools.Follow(InstrumentTick), true);
        }

        private void OrderHelper_OnOrderUpdated_Internal(SmartOrder order)
        {
            if (order == null || order.Instrument != Instrument) return;
            var orders = OrderHelper.GetOrders(Instrument);
            if (InvokeRequired)
                BeginInvoke(new Action(() => { Orders = orders; Redraw(); }));
            else
            {
                Orders = orders;
                Redraw();
            }
        }
    }
}
