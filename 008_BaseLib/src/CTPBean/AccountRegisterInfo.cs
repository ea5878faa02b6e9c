/*
 * Holds one bank account registered against a futures account as plain settable properties, with
 * enum-typed fields for ID card, open or close state, customer type and account type, and builds
 * the one-line text shown for it in a drop-down list.
 */
using ZalveVia.Trading.CTP;

namespace BaseLib.CTPBean
{
    /// <summary>
    /// 银期签约关系（内盘期货银行账户）
    /// </summary>
    public class AccountRegisterInfo
    {
        public string TradeDay { get; set; }
        public string BankID { get; set; }
        public string BankName { get; set; }
        public string BankBranchID { get; set; }
        public string BankAccount { get; set; }
        public string BrokerID { get; set; }
        public string BrokerBranchID { get; set; }
        public string AccountID { get; set; }
        public CTPIdCardType IdCardType { get; set; }
        public string IdentifiedCardNo { get; set; }
        public string CustomerName { get; set; }
        public string CurrencyID { get; set; }
        public CTPOpenOrDestroyType OpenOrDestroy { get; set; }
        public string RegDate { get; set; }
        public string OutDate { get; set; }
        public int TID { get; set; }
        public CTPCustType CustType { get; set; }
        public CTPBankAccType BankAccType { get; set; }

        /// <summary>
        /// 下拉框显示：银行名称 银行账号 币种
        /// </summary>
        public string DisplayText
        {
            // Concatenation turns a null part into empty text, so bank name "X", account "123" and
            // a null currency give "X 123 " with a trailing space.
            get { return BankName + " " + BankAccount + " " + CurrencyID; }
        }
    }
}
