/*
 * Declares the messages for deleting and listing yingsun tasks. Each is flattened to one
 * '@'-separated line by MyToString, read back by position in MyReadString, and described by a
 * MyPropToString list of field names in the same order. The delete request carries a task number
 * and frontId, the delete response carries the task number, status and result, and the list
 * response carries a full task record. Only the list response tolerates short lines: it requires
 * its first 15 fields and reads each later one only when present.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// Both fields are required on reading, so a line without '@' makes arrString[1] throw
    /// IndexOutOfRangeException.
    /// </summary>
    [Serializable]
    public class YingSunDelRequestInfo : NetParent
    {
        //任务号
        public string yingsunNo { get; set; }

        public string frontId { get; set; }

        public override string MyToString()
        {
            return this.yingsunNo + "@" + this.frontId;
        }

        public override void MyReadString(string temp)
        {
            string[] arrString = temp.Split(new char[] { '@' });
            this.yingsunNo = arrString[0];
            this.frontId = arrString[1];
        }

        public static string MyPropToString()
        {
            return "yingsunNo@frontId";
        }
    }

    /// <summary>
    /// All three fields are required. result is the last position read, so any extra trailing
    /// fields are ignored.
    /// </summary>
    [Serializable]
    public class YingSunDelResponseInfo : NetParent
    {
        //任务号
        public string yingsunNo { get; set; }

        //操作是否成功
        public string status { get; set; }

        public string result { get; set; }

        public override string MyToString()
        {
            return this.yingsunNo + "@" + this.status + "@" + result;
        }

        public override void MyReadString(string temp)
        {
            string[] arrString = temp.Split(new char[] { '@' });
            this.yingsunNo = arrString[0];
            this.status = arrString[1];
            this.result = arrString[2];
        }

        public static string MyPropToString()
        {
            return "yingsunNo@status@result";
        }
    }

    /// <summary>
    /// Task record of 27 positions, from index 0 yingsunNo through index 26 FSubClientNo. Prices
    /// and quantities among the first 15 stay as raw text, while the order prices, openPrice,
    /// tracePriceDiff and triggerCondition are numbers, converted by CommonFunction on reading and
    /// by ToString on writing.
    /// </summary>
    [Serializable]
    public class YingSunListResponseInfo : NetParent
    {
        //任务号
        public string yingsunNo { get; set; }

        //用户ID
        public string userId { get; set; }

        //任务状态
        public string status { get; set; }

        public string localNo { get; set; }

        public string exchangeNo { get; set; }

        public string contractNo { get; set; }

        public string buySale { get; set; }

        public string stopLossPrice { get; set; }

        public string stopProfitPrice { get; set; }

        public string triggerType { get; set; }

        public string stopLossDot { get; set; }

        public string stopProfitDot { get; set; }

        public string orderQuantity { get; set; }

        public string filledQuantity { get; set; }

        public string canceledQuantity { get; set; }

        public string isPermanent { get; set; }

        public string orderType { get; set; }

        public decimal stopLossOrderPrice { get; set; }

        public decimal stopProfitOrderPrice { get; set; }

        public string closeFlag { get; set; }

        public string traceFlag { get; set; }

        public decimal openPrice { get; set; }

        public int tracePriceDiff { get; set; }

        public string activeDateTime { get; set; }

        public int triggerCondition { get; set; }
        public string setType { get; set; }

        //邀返客户信息
        public string FSubClientNo { get; set; }

        /// <summary>
        /// A fresh instance still writes all 27 positions: null strings become empty fields, and
        /// the numeric properties write their current value, which is 0 unless set.
        /// </summary>
        public override string MyToString()
        {
            return this.yingsunNo + "@" +
                   this.userId + "@" +
                   this.status + "@" +
                   this.localNo + "@" +
                   this.exchangeNo + "@" +
                   this.contractNo + "@" +
                   this.buySale + "@" +
                   this.stopLossPrice + "@" +
                   this.stopProfitPrice + "@" +
                   this.triggerType + "@" +
                   this.stopLossDot + "@" +
                   this.stopProfitDot + "@" +
                   this.orderQuantity + "@" +
                   this.filledQuantity + "@" +
                   this.canceledQuantity + "@" +
                   this.isPermanent + "@" +
                   this.orderType + "@" +
                   this.stopLossOrderPrice.ToString() + "@" +
                   this.stopProfitOrderPrice.ToString() + "@" +
                   this.closeFlag + "@" +
                   this.traceFlag + "@" +
                   this.openPrice.ToString() + "@" +
                   this.tracePriceDiff.ToString() + "@" +
                   this.activeDateTime + "@" +
                   this.triggerCondition.ToString() + "@" +
                   this.setType + "@" + 
                   this.FSubClientNo;

        }

        /// <summary>
        /// Indices 0 to 14 are mandatory. From index 15 on, each 'Length &gt; n' guard reads index
        /// n only if it exists, so a 15-field line loads and leaves the remaining properties at
        /// their prior values.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] arrString = temp.Split(new char[] { '@' });
            this.yingsunNo = arrString[0];
            this.userId = arrString[1];
            this.status = arrString[2];
            this.localNo = arrString[3];
            this.exchangeNo = arrString[4];
            this.contractNo = arrString[5];
            this.buySale = arrString[6];
            this.stopLossPrice = arrString[7];
            this.stopProfitPrice = arrString[8];
            this.triggerType = arrString[9];
            this.stopLossDot = arrString[10];
            this.stopProfitDot = arrString[11];
            this.orderQuantity = arrString[12];
            this.filledQuantity = arrString[13];
            this.canceledQuantity = arrString[14];
            if (arrString.Length > 15)
            {
                this.isPermanent = arrString[15];
            }
            if (arrString.Length > 16)
            {
                this.orderType = arrString[16];
            }
            if (arrString.Length > 17)
            {
                this.stopLossOrderPrice = CommonFunction.StringToDecimal(arrString[17]);
            }
            if (arrString.Length > 18)
            {
                this.stopProfitOrderPrice = CommonFunction.StringToDecimal(arrString[18]);
            }
            if (arrString.Length > 19)
            {
                this.closeFlag = arrString[19];
            }
            if (arrString.Length > 20)
            {
                this.traceFlag = arrString[20];
            }
            if (arrString.Length > 21)
            {
                this.openPrice = CommonFunction.StringToDecimal(arrString[21]);
            }
            if (arrString.Length > 22)
            {
                this.tracePriceDiff = CommonFunction.StringToInt(arrString[22]);
            }
            if (arrString.Length > 23)
            {
                this.activeDateTime = arrString[23];
            }
            if (arrString.Length > 24)
            {
                this.triggerCondition = CommonFunction.StringToInt(arrString[24]);
            }
            if (arrString.Length > 25)
            {
                this.setType =arrString[25];
            }
            if (arrString.Length > 26)
            {
                this.FSubClientNo = arrString[26];
            }
        }

        /// <summary>
        /// Lists the names in exactly the order MyToString emits and MyReadString reads them. A new
        /// field has to be appended at the end of all three methods to keep older 15- to 26-field
        /// lines readable.
        /// </summary>
        public static string MyPropToString()
        {
            return "yingsunNo@userId@status@localNo@exchangeNo@contractNo@buySale@stopLossPrice@stopProfitPrice@triggerType@" +
                   "stopLossDot@stopProfitDot@orderQuantity@filledQuantity@canceledQuantity@isPermanent@orderType@stopLossOrderPrice@" +
                   "stopProfitOrderPrice@closeFlag@traceFlag@openPrice@tracePriceDiff@activeDateTime@triggerCondition@setType@FSubClientNo";
        }
    }
}
