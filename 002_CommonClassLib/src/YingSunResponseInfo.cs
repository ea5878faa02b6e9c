/*
 * Carries a set of order-related fields, including stop-loss and stop-profit prices, trigger
 * settings and tracing values, and converts them to and from one '@'-separated string. MyToString
 * writes the 27 properties in a fixed order and formats the decimal and int properties with
 * ToString. MyReadString splits on '@' and walks the parts with a running index, converting
 * numeric parts through CommonFunction.StringToDecimal and StringToInt. Only the first five parts
 * are required; each later field is read only while parts remain, so shorter strings still load.
 * MyPropToString names the fields in the same order, and all three methods must change together.
 */
using System;

namespace CommonClassLib
{
    [Serializable]
    public class YingSunResponseInfo : NetParent
    {
        public string yingsunNo { get; set; }
        public string status { get; set; }
        public string localNo { get; set; }
        public string frontId { get; set; }
        public string userId { get; set; }
        public string exchangeNo { get; set; }
        public string contractNo { get; set; }
        public string buySale { get; set; }
        public string stopLossPrice { get; set; }
        public string stopProfitPrice { get; set; }
        public string triggerType { get; set; }
        public string stopLossDot { get; set; }
        public string stopProfitDot { get; set; }
        public string orderQuantity { get; set; }
        public string accountNo { get; set; }
        public string isPermanent { get; set; }
        public string orderType { get; set; }
        /// <summary>
        /// The decimal and int properties are not nullable. When their part is missing from the
        /// string, MyReadString leaves their current value, which is 0 on a new instance.
        /// </summary>
        public decimal stopLossOrderPrice { get; set; }
        public decimal stopProfitOrderPrice { get; set; }
        public string closeFlag { get; set; }
        public string traceFlag { get; set; }
        public decimal openPrice { get; set; }
        public int tracePriceDiff { get; set; }
        public string activeDateTime { get; set; }
        public int triggerCondition { get; set; }
        public string setType { get; set; }
        public string subClientNo { get; set; }//子账户号码
        /// <summary>
        /// 返回类的字符串形式
        /// </summary>
        /// <returns></returns>
        public override string MyToString()
        {
            // Writes 27 segments in the order listed by MyPropToString, and null strings become
            // empty segments. The decimal and int values use ToString() with the current thread
            // culture. A decimal such as 1.5 is therefore written as "1,5" under a culture whose
            // decimal separator is a comma.
            return yingsunNo + "@"
                    + status + "@"
                    + localNo + "@"
                    + frontId + "@"
                    + userId + "@"
                    + exchangeNo + "@"
                    + contractNo + "@"
                    + buySale + "@"
                    + stopLossPrice + "@"
                    + stopProfitPrice + "@"
                    + triggerType + "@"
                    + stopLossDot + "@"
                    + stopProfitDot + "@"
                    + orderQuantity + "@"
                    + accountNo + "@"
                    + isPermanent + "@"
                    + orderType + "@"
                    + stopLossOrderPrice.ToString() + "@"
                    + stopProfitOrderPrice.ToString() + "@"
                    + closeFlag + "@"
                    + traceFlag + "@"
                    + openPrice.ToString() + "@"
                    + tracePriceDiff.ToString()+"@"
                    + activeDateTime + "@"
                    + triggerCondition.ToString() + "@"
                    + setType + "@"
                    + subClientNo;
        }
        /// <summary>
        /// 根据字符串还原成自身类
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {
            // Empty parts are kept, so positions stay fixed even when string properties were empty
            // or null. A value that contains '@' shifts every later field one place.
            string[] pstrArray = temp.Split('@');

            // i always points at the next unread part. Every read advances it, so each guard below
            // asks whether one more part exists after the fields already taken.
            int i = 0;
            // The first five parts, yingsunNo to userId, are required. A string with fewer than
            // five parts throws IndexOutOfRangeException here.
            yingsunNo = pstrArray[i++];
            status = pstrArray[i++];
            localNo = pstrArray[i++];
            frontId = pstrArray[i++];
            userId = pstrArray[i++];

            //兼容之前的试探单
            if (pstrArray.Length > i)
            {
                exchangeNo = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                contractNo = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                buySale = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                stopLossPrice = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                stopProfitPrice = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                triggerType = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                stopLossDot = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                stopProfitDot = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                orderQuantity = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                accountNo = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                isPermanent = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                orderType = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                // Index 17 holds the value that MyToString wrote with decimal.ToString(). It is
                // turned back into a decimal by the CommonFunction helper rather than assigned as
                // text.
                stopLossOrderPrice = CommonFunction.StringToDecimal(pstrArray[i++]);
            }
            if (pstrArray.Length > i)
            {
                stopProfitOrderPrice = CommonFunction.StringToDecimal(pstrArray[i++]);
            }
            if (pstrArray.Length > i)
            {
                closeFlag = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                traceFlag = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                openPrice = CommonFunction.StringToDecimal(pstrArray[i++]);
            }
            if (pstrArray.Length > i)
            {
                // tracePriceDiff at index 22 and triggerCondition at index 24 are the two int
                // fields, and both are converted with CommonFunction.StringToInt.
                tracePriceDiff = CommonFunction.StringToInt(pstrArray[i++]);
            }
            if (pstrArray.Length > i)
            {
                activeDateTime = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                triggerCondition = CommonFunction.StringToInt(pstrArray[i++]);
            }
            if (pstrArray.Length > i)
            {
                setType = pstrArray[i++];
            }
            if (pstrArray.Length > i)
            {
                // subClientNo at index 26 is the last of the 27 fields, and any parts after it are
                // ignored.
                subClientNo = pstrArray[i++];
            }

        }
        /// <summary>
        /// 本类属性列表字符串
        /// 修改属性时，只增加属性，不修改属性的位置。
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // The names match the order written by MyToString and read by MyReadString, so name n
            // labels part n of a serialized string.
            return "yingsunNo@status@localNo@frontId@userId@exchangeNo@contractNo@buySale@stopLossPrice@stopProfitPrice@triggerType@stopLossDot@stopProfitDot@orderQuantity@accountNo@isPermanent@orderType@stopLossOrderPrice@stopProfitOrderPrice@closeFlag@traceFlag@openPrice@tracePriceDiff@activeDateTime@triggerCondition@setType@subClientNo";
        }

    }
}
