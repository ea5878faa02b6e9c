/*
 * Carries one bank-futures transfer record as settable properties: serial numbers and session as
 * integers, dates and times as strings, bank and futures account details, the amount with customer
 * and broker fees as doubles, and an error code with its message kept as raw bytes.
 */
using ZalveVia.Trading.CTP;

namespace BaseLib.CTPBean
{
    /// <summary>
    /// 银期转账流水
    /// </summary>
    public class BankTransferSerialInfo
    {
        public int PlateSerial { get; set; }
        public string TradeDate { get; set; }
        public string TradingDay { get; set; }
        public string TradeTime { get; set; }
        public string TradeCode { get; set; }
        public int SessionID { get; set; }
        public string BankID { get; set; }
        public string BankBranchID { get; set; }
        public CTPBankAccType BankAccType { get; set; }
        public string BankAccount { get; set; }
        public string BankSerial { get; set; }
        public string BrokerID { get; set; }
        public string BrokerBranchID { get; set; }
        public CTPFutureAccType FutureAccType { get; set; }
        public string AccountID { get; set; }
        public string InvestorID { get; set; }
        public int FutureSerial { get; set; }
        public CTPIdCardType IdCardType { get; set; }
        public string IdentifiedCardNo { get; set; }
        public string CurrencyID { get; set; }
        /// <summary>
        /// The amount and the two fees are kept apart; nothing here combines them into a net
        /// figure.
        /// </summary>
        public double TradeAmount { get; set; }
        public double CustFee { get; set; }
        public double BrokerFee { get; set; }
        public CTPAvailabilityFlagType AvailabilityFlag { get; set; }
        public string OperatorCode { get; set; }
        public string BankNewAccount { get; set; }
        public int ErrorID { get; set; }
        /// <summary>
        /// The message stays as bytes and is not turned into text here, so any display has to
        /// decode it first.
        /// </summary>
        public byte[] ErrorMsg { get; set; }
    }
}
