/*
 * Plain settable data row of time, account name, trade direction, integer volume and instrument.
 */
namespace GroupTradeLib.UIController
{
    public class MemberInsertLogShow
    {
        public string Time { get; set; }
        public string AccountName { get; set; }
        public string TradeDirection { get; set; }
        public int Volume { get; set; }
        public string Instrument { get; set; }
    }
}
