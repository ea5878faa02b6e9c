/*
 * Plain settable data row of time, operator name, trade direction, integer volume, instrument and
 * the group ID involved.
 */
namespace GroupTradeLib.UIController
{
    public class OperationLogShow
    {
        public string Time { get; set; }
        public string OperatorName { get; set; }
        public string TradeDirection { get; set; }
        public int Volume { get; set; }
        public string Instrument { get; set; }
        public string GroupID { get; set; }
    }
}
