/*
 * Wraps a settable list of OrderSimple records in one object.
 */
using GroupTradeLib.Models;
using System.Collections.Generic;

namespace GroupTradeLib.UIController
{
    public class ExceptionalShow
    {
        public List<OrderSimple> ExceptionalOrders { get; set; }
    }
}
