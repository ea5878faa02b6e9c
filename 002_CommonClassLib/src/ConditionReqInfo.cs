/*
 * Holds one conditional-order request and moves it to and from an '@'-delimited text record for
 * the NetParent wire format. MyToString writes the fields in a fixed order, MyReadString reads
 * them back by position, and MyPropToString names the same fields in the same order. When reading,
 * the fields up to tjOrderValidate must always be present, while traceFlag through subClientNo are
 * optional trailing slots. Decimal, integer and nullable date fields go through CommonFunction
 * helpers in both directions, and dates use the pattern "yyyyMMdd HH:mm:ss". Any field that is
 * added, removed or moved must be changed in all three methods together.
 */
using System;
namespace CommonClassLib
{
    /// <summary>
    /// The attribute lets the runtime serializers store instances as well; that is separate from
    /// the '@' text form the overrides below produce.
    /// </summary>
    [Serializable]
    public class ConditionReqInfo : NetParent
    {
        /// <summary>
        /// The fields from here to closeFlag fill slots 0 to 19 of the record. The string-typed
        /// ones travel as raw text with no conversion, so their values must not contain '@'.
        /// </summary>
        public string yingsunNo { get; set; }
        public string userId { get; set; }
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
        public string frontId { get; set; }
        public string accountNo { get; set; }
        public string isPermanent { get; set; }
        public string orderType { get; set; }
        /// <summary>
        /// Unlike the string price fields above, these two decimals are written with
        /// StringBuilder.Append, which formats them with the current culture. They are read back
        /// with CommonFunction.StringToDecimal.
        /// </summary>
        public decimal stopLossOrderPrice { get; set; }
        public decimal stopProfitOrderPrice { get; set; }
        public string closeFlag { get; set; }
        #region 添加条件单属性20180805
        /// <summary>
        /// 条件单序号
        /// </summary>
        public string tjSequence { get; set; }
        /// <summary>
        /// 条件单编号
        /// </summary>
        public string tjLocalNo { get; set; }
        /// <summary>
        /// 条件单状态10.未激活20.可激活30.已激活40.已取消50.超时撤销60.已下单70.已成交
        /// </summary>
        public string tjStatus { get; set; }
        /// <summary>
        /// 触发价方式1.最新价2.买价3.卖价
        /// </summary>
        public string tjTriggerMethod { get; set; }
        /// <summary>
        /// 触发方式1.“大于前一时间=触发价格，并且大于前一时间=最新价”2."小于前一时间=触发价格，并且小于前一时间=最新价"
        /// </summary>
        public string tjTriggerCompare { get; set; }
        /// <summary>
        /// 触发价格
        /// </summary>
        public decimal tjTriggerPrice { get; set; }
        /// <summary>
        /// 委托方向b买 s卖
        /// </summary>
        public string tjOrderDirect { get; set; }
        /// <summary>
        /// 委托类型1.限价2.市价3.SP
        /// </summary>
        public string tjOrderType { get; set; }
        /// <summary>
        /// 委托价格限价必须填上市价、SP不填
        /// </summary>
        public decimal tjOrderPrice { get; set; }
        /// <summary>
        /// 手数
        /// </summary>
        public Int32 tjOrderQuentity { get; set; }
        /// <summary>
        /// 委托合约品种,3当日有效，多个以逗号分隔（?.2017/08/31）
        /// 17下午时段单 18下4节有效 19下3节有效17,18,19,3
        /// 1第1节2第2节71第3节72第4节7上午时段73第5节7晚市时段8本周有效
        /// </summary>
        public string tjOrderValidate { get; set; }
        /// <summary>
        /// 是否开启跟踪价1开启2不开启(新增)
        /// </summary>
        public string traceFlag { get; set; }
        /// <summary>
        /// 开启跟踪价的时候记录的开启跟踪价时间对应的价格
        /// </summary>
        public decimal openPrice { get; set; }
        /// <summary>
        /// 差价
        /// </summary>
        public int tracePriceDiff { get; set; }
        /// <summary>
        /// 触发条件1 立即触发2 价格触发3 时间触发
        /// </summary>
        public string tjTriggerCondition { get; set; }
        /// <summary>
        /// 触发时间
        /// </summary>
        public Nullable<DateTime> tjTriggerTime { get; set; }
        /// <summary>
        /// 服务器接受时间
        /// </summary>
        public Nullable<DateTime> tjAcceptTime { get; set; }
        /// <summary>
        /// 实际触发时间
        /// </summary>
        public Nullable<DateTime> tjRealTriggerTime { get; set; }
        /// <summary>
        /// 子客户名称
        /// </summary>
        public string subClientNo { get; set; }
        #endregion
        /// <summary>
        /// Defaults tjTriggerCondition to "1" so that an object built in code has the same value
        /// that MyReadString assigns to a blank slot. A freshly constructed object that reads a
        /// record too short to carry the field also keeps this value.
        /// </summary>
        public ConditionReqInfo()
        {
            this.tjTriggerCondition = "1";
        }
        /// <summary>
        /// Joins all 39 fields with '@' in the order MyPropToString gives. A null string appends
        /// nothing, so a null field becomes an empty slot and later positions do not shift.
        /// </summary>
        public override string MyToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(yingsunNo).Append("@").Append(userId).Append("@").Append(status).Append("@").Append(localNo).Append("@").Append(exchangeNo).Append("@").Append(contractNo).Append("@").Append(buySale).Append("@").Append(stopLossPrice).Append("@").Append(stopProfitPrice).Append("@").Append(triggerType).Append("@").Append(stopLossDot).Append("@").Append(stopProfitDot).Append("@").Append(orderQuantity).Append("@").Append(frontId).Append("@").Append(accountNo).Append("@").Append(isPermanent).Append("@").Append(orderType).Append("@").Append(stopLossOrderPrice).Append("@").Append(stopProfitOrderPrice).Append("@").Append(closeFlag);
            #region 添加条件单属性20180804
            sb.Append("@").Append(tjSequence);
            sb.Append("@").Append(tjLocalNo);
            sb.Append("@").Append(tjStatus);
            sb.Append("@").Append(tjTriggerMethod);
            sb.Append("@").Append(tjTriggerCompare);
            sb.Append("@").Append(tjTriggerPrice);
            sb.Append("@").Append(tjOrderDirect);
            sb.Append("@").Append(tjOrderType);
            sb.Append("@").Append(tjOrderPrice);
            sb.Append("@").Append(tjOrderQuentity);
            sb.Append("@").Append(tjOrderValidate);
            sb.Append("@").Append(traceFlag);
            sb.Append("@").Append(openPrice);
            sb.Append("@").Append(tracePriceDiff);
            sb.Append("@").Append(tjTriggerCondition);
            // Dates are written with the same pattern that MyReadString passes to
            // StringToNullableDateTime, so the two pattern strings must change together.
            sb.Append("@").Append(CommonFunction.FormatNullabeDateTime(tjTriggerTime, "yyyyMMdd HH:mm:ss"));
            sb.Append("@").Append(CommonFunction.FormatNullabeDateTime(tjAcceptTime, "yyyyMMdd HH:mm:ss"));
            sb.Append("@").Append(CommonFunction.FormatNullabeDateTime(tjRealTriggerTime, "yyyyMMdd HH:mm:ss"));
            sb.Append("@").Append(subClientNo);
            #endregion
            return sb.ToString();
        }
        /// <summary>
        /// Splits on '@' and assigns slots through the running index i, so each field's position is
        /// its order in this method. Slots 0 to 30 (yingsunNo through tjOrderValidate) are read
        /// unconditionally, so a record with fewer than 31 slots throws IndexOutOfRangeException. A
        /// null argument throws on Split.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            int i = 0;
            this.yingsunNo = tempArr[i++];
            this.userId = tempArr[i++];
            this.status = tempArr[i++];
            this.localNo = tempArr[i++];
            this.exchangeNo = tempArr[i++];
            this.contractNo = tempArr[i++];
            this.buySale = tempArr[i++];
            this.stopLossPrice = tempArr[i++];
            this.stopProfitPrice = tempArr[i++];
            this.triggerType = tempArr[i++];
            this.stopLossDot = tempArr[i++];
            this.stopProfitDot = tempArr[i++];
            this.orderQuantity = tempArr[i++];
            this.frontId = tempArr[i++];
            this.accountNo = tempArr[i++];
            this.isPermanent = tempArr[i++];
            this.orderType = tempArr[i++];
            this.stopLossOrderPrice = CommonFunction.StringToDecimal(tempArr[i++]);
            this.stopProfitOrderPrice = CommonFunction.StringToDecimal(tempArr[i++]);
            this.closeFlag = tempArr[i++];
            #region 添加条件单属性20180804
            this.tjSequence = tempArr[i++];
            this.tjLocalNo = tempArr[i++];
            this.tjStatus = tempArr[i++];
            this.tjTriggerMethod = tempArr[i++];
            this.tjTriggerCompare = tempArr[i++];
            this.tjTriggerPrice = CommonFunction.StringToDecimal(tempArr[i++]);
            this.tjOrderDirect = tempArr[i++];
            this.tjOrderType = tempArr[i++];
            this.tjOrderPrice = CommonFunction.StringToDecimal(tempArr[i++]);
            // tjOrderQuentity is converted to Int32 with StringToInt, while orderQuantity above
            // stays a raw string.
            this.tjOrderQuentity = CommonFunction.StringToInt(tempArr[i++]);
            this.tjOrderValidate = tempArr[i++];
            // From here each field is optional. It is read only if its slot exists and otherwise
            // keeps its current value. Because i advances only on a read, these fields must stay
            // in this order. Example: a 31-slot record leaves traceFlag onward untouched, so on a
            // new object tjTriggerCondition stays "1".
            if (tempArr.Length > i)
            {
                this.traceFlag = tempArr[i++];
            }
            if (tempArr.Length > i)
            {
                this.openPrice = CommonFunction.StringToDecimal(tempArr[i++]);
            }
            if (tempArr.Length > i)
            {
                this.tracePriceDiff = CommonFunction.StringToInt(tempArr[i++]);
            }
            if (tempArr.Length > i)
            {
                // An empty or whitespace slot resets tjTriggerCondition to "1", matching the
                // constructor, and any other value is trimmed. Example: " 2 " becomes "2", and ""
                // becomes "1".
                string tmpTjTriggerCondition = tempArr[i++];
                this.tjTriggerCondition = "1";
                if (!string.IsNullOrWhiteSpace(tmpTjTriggerCondition))
                {
                    this.tjTriggerCondition = tmpTjTriggerCondition.Trim();
                }
            }
            if (tempArr.Length > i)
            {
                this.tjTriggerTime = CommonFunction.StringToNullableDateTime(tempArr[i++], "yyyyMMdd HH:mm:ss");
            }
            if (tempArr.Length > i)
            {
                this.tjAcceptTime = CommonFunction.StringToNullableDateTime(tempArr[i++], "yyyyMMdd HH:mm:ss");
            }
            if (tempArr.Length > i)
            {
                this.tjRealTriggerTime = CommonFunction.StringToNullableDateTime(tempArr[i++], "yyyyMMdd HH:mm:ss");
            }
            if (tempArr.Length > i)
            {
                this.subClientNo = tempArr[i++];
            }
            #endregion
        }
        /// <summary>
        /// Returns the field names in exactly the order MyToString writes them, so splitting both
        /// strings on '@' pairs each name with its value by index. The text is fixed and not
        /// derived from the properties, so it must be edited by hand.
        /// </summary>
        public static string MyPropToString()
        {
            return "yingsunNo@userId@status@localNo@exchangeNo@contractNo@buySale@stopLossPrice@stopProfitPrice@triggerType@stopLossDot@stopProfitDot@orderQuantity@frontId@accountNo@isPermanent@orderType@stopLossOrderPrice@stopProfitOrderPrice@closeFlag@"
                + "tjSequence@tjLocalNo@tjStatus@tjTriggerMethod@tjTriggerCompare@tjTriggerPrice@tjOrderDirect@tjOrderType@tjOrderPrice@tjOrderQuentity@tjOrderValidate@traceFlag@openPrice@tracePriceDiff@tjTriggerCondition@tjTriggerTime@tjAcceptTime@tjRealTriggerTime@subClientNo";
        }
    }
}
