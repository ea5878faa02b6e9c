using System;

namespace CommonClassLib
{
    /// <summary>
    /// Body of a fund transfer between two of the client's accounts (CommandCode.TransferMoney): the
    /// account, currency, account type and user on each side, the amount taken out, the transfer type
    /// and a note. The forms send it as the request's infoT.
    /// </summary>
    [Serializable]
    public class requestTransferMoney : NetParent
    {
        public string transferType { get; set; }
        public string outType { get; set; }
        public string outUserId { get; set; }
        public string outAccountNo { get; set; }
        public string outCurrencyNo { get; set; }
        public decimal outMoney { get; set; }
        public string inType { get; set; }
        public string inUserId { get; set; }
        public string inAccountNo { get; set; }
        public string inCurrencyNo { get; set; }
        public string memo { get; set; }

        public override string MyToString()
        {
            return transferType + "@" + outType + "@" + outUserId + "@" + outAccountNo + "@" + outCurrencyNo + "@" + outMoney
                + "@" + inType + "@" + inUserId + "@" + inAccountNo + "@" + inCurrencyNo + "@" + memo;
        }
    }
}
