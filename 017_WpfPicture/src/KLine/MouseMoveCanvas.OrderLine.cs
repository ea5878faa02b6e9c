using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using WpfPicture.CommonFunction;

namespace WpfPicture.KLine
{
    /// <summary>
    /// 挂单线操作: the pending-order lines on the price chart. Hovering a line reports it
    /// (FindOrderDrawEvent, FindOrderDrawOutEvent); dragging it with the left button moves its
    /// price and reports the change on release (OnModifyOrderDrawLineDownEvent, the price before the
    /// drag in MODIFYORGINEPRICE); a left click without a drag reports the line
    /// (OnMouseLeftButtonDownEvent), a right click on it asks to delete it (FindOrderDrawDeleteEvent),
    /// a right click elsewhere is reported as OnMouseRightButtonDownEvent.
    /// </summary>
    public partial class MouseMoveCanvas
    {
        public delegate void OnMouseLeftButtonDownHandle(OrderDrawLine o);
        public delegate void FindOrderDrawHandle(OrderDrawLine orderSelect, decimal orderPrice, decimal lowprice, decimal highPrice);
        public delegate void FindOrderDrawHandleOut();
        public delegate void FindOrderDrawDeleteHandle(OrderDrawLine orderSelect, decimal orderPrice, decimal lowprice, decimal highPrice);
        public delegate void OnMouseRightButtonDownHandle();
        public delegate void OnModifyOrderDrawLineDownHandle(OrderDrawLine o);

        public event OnMouseLeftButtonDownHandle OnMouseLeftButtonDownEvent;
        public event OnModifyOrderDrawLineDownHandle OnModifyOrderDrawLineDownEvent;
        public event FindOrderDrawHandle FindOrderDrawEvent;
        public event FindOrderDrawHandleOut FindOrderDrawOutEvent;
        public event FindOrderDrawDeleteHandle FindOrderDrawDeleteEvent;
        public event OnMouseRightButtonDownHandle OnMouseRightButtonDownEvent;

        public List<OrderDrawLine> GuadanList = new List<OrderDrawLine>();

        /// <summary>
        /// The line being dragged, with ISSelMoving set while it moves; LeftButtonClickCout counts
        /// the left presses of the current click on a line.
        /// </summary>
        public OrderDrawLine MoveModifyDrawOrder;
        public bool ISSelMoving;
        public int LeftButtonClickCout;
        public decimal MODIFYORGINEPRICE;

        private OrderDrawLine hoverOrder;

        /// <summary>
        /// Price at a Y on the main chart, and the Y of a price.
        /// </summary>
        public decimal PriceAtY(double y)
        {
            double top = self_Value.picTopHeight + self_Value.picPartTxtHeight;
            return (decimal)(self_Value.oneMaxValue - (y - top) * (self_Value.oneMaxValue - self_Value.oneMinValue) / self_Value.oneHeight);
        }

        public double YOfPrice(decimal price)
        {
            return ZdFunction.CallYValue((double)price, self_Value.oneMaxValue, self_Value.oneMinValue, self_Value.oneHeight,
                self_Value.picTopHeight + self_Value.picPartTxtHeight);
        }

        /// <summary>
        /// The order line within 3 pixels of y, or null.
        /// </summary>
        public OrderDrawLine FindOrderLine(double y)
        {
            if (self_Value.oneMaxValue <= self_Value.oneMinValue)
                return null;
            return GuadanList.Find(o => Math.Abs(YOfPrice(o.Price) - y) <= 3);
        }

        private decimal PriceBand(double y, int side)
        {
            return PriceAtY(y - 3 * side);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            Point p = e.GetPosition(this);
            if (ISSelMoving && MoveModifyDrawOrder != null)
            {
                MoveModifyDrawOrder.Price = PriceAtY(p.Y);
                LeftButtonClickCout = 0;
                this.InvalidateVisual();
                return;
            }
            OrderDrawLine found = FindOrderLine(p.Y);
            if (found != null)
            {
                hoverOrder = found;
                FindOrderDrawEvent?.Invoke(found, found.Price, PriceBand(p.Y, -1), PriceBand(p.Y, 1));
            }
            else if (hoverOrder != null)
            {
                hoverOrder = null;
                FindOrderDrawOutEvent?.Invoke();
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            OrderDrawLine found = FindOrderLine(e.GetPosition(this).Y);
            if (found == null)
                return;
            MoveModifyDrawOrder = found;
            MODIFYORGINEPRICE = found.Price;
            ISSelMoving = true;
            LeftButtonClickCout++;
            e.Handled = true;
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (!ISSelMoving || MoveModifyDrawOrder == null)
                return;
            OrderDrawLine order = MoveModifyDrawOrder;
            bool clicked = LeftButtonClickCout > 0;
            ISSelMoving = false;
            MoveModifyDrawOrder = null;
            LeftButtonClickCout = 0;
            if (clicked)
                OnMouseLeftButtonDownEvent?.Invoke(order);
            else
                OnModifyOrderDrawLineDownEvent?.Invoke(order);
            e.Handled = true;
        }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(this);
            OrderDrawLine found = FindOrderLine(p.Y);
            if (found != null)
                FindOrderDrawDeleteEvent?.Invoke(found, found.Price, PriceBand(p.Y, -1), PriceBand(p.Y, 1));
            else
                OnMouseRightButtonDownEvent?.Invoke();
        }
    }
}
