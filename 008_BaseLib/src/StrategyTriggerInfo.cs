/*
 * Describes one strategy trigger entry. It links the strategy order, its detail order and leg, the
 * stock, the action, the trigger code and localNo values, plus a message. Exists tests whether an
 * entry matches a given action, order and stock.
 */
using System;
using System.Linq;
using BaseLib.Bean;

namespace BaseLib
{
    public class StrategyTriggerInfo
    {
        public StockInfo StockInfo;

        public WeiTuoInfo StrategyOrder { get; set; }

        public StrategyTriggerAction OrderAction { get; set; }

        public WeiTuoInfo DetailOrder { get; set; }

        public StrategyDetailDef Detail { get; set; }

        public int TriggerCode { get; set; }

        public String DetailOrderLocalNo { get; set; }

        public String RefrenceLocalNo { get; set; }

        public String Message { get; set; }

        /// <summary>
        /// Returns true when the action matches, localNo contains DetailOrderLocalNo and StockInfo
        /// equals stock by ==. A null localNo or DetailOrderLocalNo throws, is logged and gives
        /// false.
        /// </summary>
        public bool Exists(StrategyTriggerAction action, string localNo,StockInfo stock)
        {
            try
            {
                return OrderAction == action && localNo.Contains(DetailOrderLocalNo) && this.StockInfo == stock;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
    }
}
