/*
 * Carries a fund transfer request as up to eleven positional fields: system, client, currency,
 * amount, rate, third-party serial number, deposit or withdrawal type, allocating client, quota
 * and a remark. Amounts and rates stay as strings, so no number parsing happens in this type.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 资金调拨
    /// </summary>
    public class FundTransferInfo:NetParent
    {
        /// <summary>
        /// 系统代码
        /// </summary>
        public string SystemCode { get; set; }
        /// <summary>
        /// 客户号
        /// </summary>
        public string ClientNo { get; set; }
        /// <summary>
        /// 账户币种
        /// </summary>
        public string CurrencyNo { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        public string ClientType { get; set; }
        /// <summary>
        /// 实际金额（币种与账户币种一致）
        /// </summary>
        public string Money { get; set; }
        /// <summary>
        /// 币种汇率 （币种与账户币种一致）
        /// </summary>
        public string CurrencyRate { get; set; }
        /// <summary>
        /// 第三方流水号（第三方系统中唯一）
        /// </summary>
        public string SerialID { get; set; }
        /// <summary>
        /// 出入金类型(R-入金 O-出金)
        /// </summary>
        public string CashType { get; set; }
        /// <summary>
        /// 调拨客户
        /// </summary>
        public string AllocateClientNo { get; set; }
        /// <summary>
        /// 同币种额度
        /// </summary>
        public string SameCurrencyQuota { get; set; }
        /// <summary>
        /// 出入金信息备注
        /// </summary>
        public string infoT { get; set; }

        public override string MyToString()
        {
            // Writes all eleven fields every time, with null properties as empty slots. Text
            // produced here therefore fills every optional slot when it is read back.
            return SystemCode + AIODefines.Split + ClientNo + AIODefines.Split + CurrencyNo + AIODefines.Split + ClientType + AIODefines.Split + Money + AIODefines.Split + CurrencyRate + AIODefines.Split + SerialID + AIODefines.Split + CashType + AIODefines.Split + AllocateClientNo + AIODefines.Split + SameCurrencyQuota + AIODefines.Split + infoT;
        }

        public override void MyReadString(string temp)
        {
            // The first six parts, SystemCode through CurrencyRate, are required; an input with
            // fewer throws IndexOutOfRangeException.
            string[] strArr = temp.Split(AIODefines.Split);
            this.SystemCode = strArr[0];
            this.ClientNo = strArr[1];
            this.CurrencyNo = strArr[2];
            this.ClientType = strArr[3];
            this.Money = strArr[4];
            this.CurrencyRate = strArr[5];
            // Parts 6 to 10 are optional, and each is assigned only when the split produced that
            // index. For example, a seven-part input sets SerialID but leaves CashType,
            // AllocateClientNo, SameCurrencyQuota and infoT at their current values, which are
            // null on a new object.
            if (strArr.Length > 6) this.SerialID = strArr[6];
            if (strArr.Length > 7) this.CashType = strArr[7];
            if (strArr.Length > 8) this.AllocateClientNo = strArr[8];
            if (strArr.Length > 9) this.SameCurrencyQuota = strArr[9];
            if (strArr.Length > 10) this.infoT = strArr[10];
        }
    }
}
