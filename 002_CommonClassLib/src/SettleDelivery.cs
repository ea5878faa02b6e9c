/*
 * Describes one delivered position for a client, with hold and settle prices, volume, fee and a
 * failure flag, and serializes it as an 18-part '@' record. MyToString and MyReadString share the
 * positions, and the two static methods name them in order. FCodeNo and FCodeNm build a display
 * code and name that depend on the exchange number.
 */
using System;

namespace CommonClassLib
{
    public class SettleDelivery : NetParent
    {
        public string FHoldNo { get; set; }
        public string FClientNo { get; set; }
        public DateTime FDate { get; set; }
        public DateTime FOpenDate { get; set; }
        public string FExchangeNo { get; set; }
        public string FContractNo { get; set; }
        /// <summary>
        /// For exchange "LME" the code is the commodity number followed by FDeliveryPeriod as eight
        /// yyyyMMdd digits. Every other exchange, including "KRX", gets commodity number plus
        /// contract number. The comparison is exact and case-sensitive.
        /// </summary>
        public string FCodeNo
        {
            get
            {
                if (this.FExchangeNo == "LME")
                    return this.FCommodityNo + this.FDeliveryPeriod.ToString("yyyyMMdd");
                else
                    return this.FCommodityNo + this.FContractNo;
            }
        }
        /// <summary>
        /// Applies the same LME rule, using the commodity name. "KRX" returns FContractNm alone, so
        /// a null contract name gives null. Other exchanges join commodity name and contract
        /// number.
        /// </summary>
        public string FCodeNm
        {
            get
            {
                if (this.FExchangeNo == "LME")
                    return this.FCommdityNm + this.FDeliveryPeriod.ToString("yyyyMMdd");
                else if (FExchangeNo == "KRX")
                    return this.FContractNm;
                else
                    return this.FCommdityNm + this.FContractNo;
            }
        }
        public string FDirect { get; set; }
        public int FHoldVol { get; set; }
        /// <summary>
        /// 建仓价
        /// </summary>
        public decimal FHoldPrice { get; set; }
        /// <summary>
        /// 结算价
        /// </summary>
        public decimal FSettlePrice { get; set; }
        public string FCommodityNo { get; set; }
        public DateTime FDeliveryPeriod { get; set; }
        public decimal FFee { get; set; }
        public string FCurrencyNo { get; set; }
        /// <summary>
        /// 是否违约
        /// </summary>
        public string FIsFailed { get; set; }
        public string FCommdityNm { get; set; }
        public string FContractNm { get; set; }
        public string FCommodityType { get; set; }
        /// <summary>
        /// Writes fields in a different order from the declarations: FContractNo, for example, is
        /// part 3 and FExchangeNo part 10. The derived code and name are not written, and dates use
        /// the default culture ToString() format.
        /// </summary>
        public override string MyToString()
        {
            return this.FHoldNo + "@" + this.FClientNo + "@" + this.FDate.ToString() + "@" + this.FContractNo + "@" + this.FDirect + "@" + this.FHoldVol.ToString() + "@" + this.FHoldPrice.ToString() + "@" + this.FSettlePrice.ToString()
                + "@" + this.FCommodityNo + "@" + this.FOpenDate.ToString() + "@" + this.FExchangeNo + "@" + this.FDeliveryPeriod.ToString() + "@" + this.FFee.ToString() + "@" + this.FCurrencyNo + "@" + this.FIsFailed
                + "@" + this.FCommdityNm + "@" + this.FContractNm + "@" + this.FCommodityType;
        }

        /// <summary>
        /// Parts 0 to 14 are required, with FIsFailed at 14. Parts 15 to 17 are optional, so a
        /// short record keeps the previous names and commodity type.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            this.FHoldNo = tempArr[0];
            this.FClientNo = tempArr[1];
            this.FDate = CommonFunction.StringToDateTime(tempArr[2]);
            this.FContractNo = tempArr[3];
            this.FDirect = tempArr[4];
            this.FHoldVol = CommonFunction.StringToInt(tempArr[5]);
            this.FHoldPrice = CommonFunction.StringToDecimal(tempArr[6]);
            this.FSettlePrice = CommonFunction.StringToDecimal(tempArr[7]);
            this.FCommodityNo = tempArr[8];
            this.FOpenDate = CommonFunction.StringToDateTime(tempArr[9]);
            this.FExchangeNo = tempArr[10];
            this.FDeliveryPeriod = CommonFunction.StringToDateTime(tempArr[11]);
            this.FFee = CommonFunction.StringToDecimal(tempArr[12]);
            this.FCurrencyNo = tempArr[13];
            this.FIsFailed = tempArr[14];
            if (tempArr.Length > 15)
                this.FCommdityNm = tempArr[15];
            if (tempArr.Length > 16)
                this.FContractNm = tempArr[16];
            if (tempArr.Length > 17)
                this.FCommodityType = tempArr[17];
        }

        public static string MyPropToString()
        {
            return "FHoldNo@FClientNo@FDate@FContractNo@FDirect@FHoldVol@FHoldPrice@FSettlePrice@FCommodityNo@FOpenDate@FExchangeNo@FDeliveryPeriod@FFee@FCurrencyNo@FIsFailed@FCommdityNm@FContractNm@FCommodityType";
        }

        public static string MyProperty()
        {
            return "FHoldNo[^@^]FClientNo[^@^]FDate[^@^]FContractNo[^@^]FDirect[^@^]FHoldVol[^@^]FHoldPrice[^@^]FSettlePrice[^@^]FCommodityNo[^@^]FOpenDate[^@^]FExchangeNo[^@^]FDeliveryPeriod[^@^]FFee[^@^]FCurrencyNo[^@^]FIsFailed[^@^]FCommdityNm[^@^]FContractNm[^@^]FCommodityType";
        }
    }
}
