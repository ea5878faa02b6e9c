/*
 * Carries the fields of an order-modification request and converts them to and from one
 * '@'-separated string. MyToString writes the 25 properties in a fixed order. MyReadString splits
 * a string on '@' and assigns the parts back by position. MyPropToString gives the property names
 * in that same order, so the three must stay aligned: a field added to one has to be added at the
 * same position in the other two. Strings that hold only the first 16 fields still load, because
 * each later field is read only when the string reaches its position.
 */
using System;

namespace CommonClassLib
{
    [Serializable]
    public class ModifyInfo : NetParent
    {
        /// <summary>
        /// The properties from userId through FIsRiskOrder are the 16 leading fields that
        /// MyReadString reads with no length check, so every string passed to it must contain at
        /// least these 16 parts.
        /// </summary>
        public string userId { get; set; }
        public string userType { get; set; }
        public string accountNo { get; set; }
        public string tradePwd { get; set; }
        public string orderNo { get; set; }
        public string exchangeCode { get; set; }
        public string code { get; set; }
        public string buySale { get; set; }
        public string orderNumber { get; set; }
        public string orderPrice { get; set; }
        public string filledNumber { get; set; } //以前是成交数量，现已更改为难平数量；修改字段时，不需要这个字段！
        public string modifyNumber { get; set; }
        public string modifyPrice { get; set; }
        public string tradeType { get; set; }
        public string priceType { get; set; }
        public string FIsRiskOrder { get; set; }

        //2012-7-3新增
        public string triggerPrice { get; set; }
        public string modifyTriggerPrice { get; set; }
        public string validDate { get; set; }

        public string OrdSourceType { get; set; }//战术交易类型 参考Define.TacticsType2

        public string Tag50 { get; set; }//隶属神秘交易员 或：操盘员string
        public string Box1 { get; set; }//战术交易盒子1 豆腐块序号string
        public string Box2 { get; set; }//战术交易盒子2 目标价格string
        public string Box3 { get; set; }//战术交易盒子3 每单批量string

        public string CommodityType { get; set; }//商品系列代码

        /// <summary>
        /// Produces exactly 25 segments joined by 24 '@' separators, in the same order as
        /// MyPropToString.
        /// </summary>
        public override string MyToString()
        {
            // Each property is concatenated as it is, and a null property adds an empty segment. A
            // null therefore comes back as an empty string after a round trip through
            // MyReadString. For example, an instance with every property null serializes to 24 '@'
            // characters and nothing else.
            return userId + "@"
                     + userType + "@"
                     + accountNo + "@"
                     + tradePwd + "@"
                     + orderNo + "@"
                     + exchangeCode + "@"
                     + code + "@"
                     + buySale + "@"
                     + orderNumber + "@"
                     + orderPrice + "@"
                     + filledNumber + "@"
                     + modifyNumber + "@"
                     + modifyPrice + "@"
                     + tradeType + "@"
                     + priceType + "@"
                     + FIsRiskOrder + "@"
                     + triggerPrice + "@"
                     + modifyTriggerPrice + "@"
                     + validDate + "@"
                     + OrdSourceType + "@"
                     + Tag50 + "@"
                     + Box1 + "@"
                     + Box2 + "@"
                     + Box3 + "@"
                     + CommodityType;
        }

        public override void MyReadString(string temp)
        {
            // Split keeps empty entries, so "a@@b" gives three parts and positions stay fixed. A
            // value that itself contains '@' adds a part and shifts every later field one place to
            // the right.
            string[] pstrArray = temp.Split('@');

            // Indexes 0 to 15 are read unconditionally. A string with fewer than 16 parts throws
            // IndexOutOfRangeException partway through, and the properties assigned before the
            // failing index keep their new values.
            userId = pstrArray[0];
            userType = pstrArray[1];
            accountNo = pstrArray[2];
            tradePwd = pstrArray[3];
            orderNo = pstrArray[4];
            exchangeCode = pstrArray[5];
            code =pstrArray[6];
            buySale = pstrArray[7];
            orderNumber = pstrArray[8];
            orderPrice = pstrArray[9];
            filledNumber = pstrArray[10];
            modifyNumber = pstrArray[11];
            modifyPrice = pstrArray[12];
            tradeType = pstrArray[13];
            priceType = pstrArray[14];
            FIsRiskOrder = pstrArray[15];

            // Each later field is read only when the string is long enough. For example, a 19-part
            // string sets triggerPrice, modifyTriggerPrice and validDate. It leaves OrdSourceType
            // through CommodityType with the values they held before the call.
            if (pstrArray.Length > 16)
            {
                triggerPrice = pstrArray[16];
            }
            if (pstrArray.Length > 17)
            {
                modifyTriggerPrice = pstrArray[17];
            }
            if (pstrArray.Length > 18)
            {
                validDate = pstrArray[18];
            }
            if (pstrArray.Length > 19)
            {
                OrdSourceType = pstrArray[19];
            }
            if (pstrArray.Length > 20)
            {
                Tag50 = pstrArray[20];
            }
            if (pstrArray.Length > 21)
            {
                Box1 = pstrArray[21];
            }
            if (pstrArray.Length > 22)
            {
                Box2 = pstrArray[22];
            }
            if (pstrArray.Length > 23)
            {
                Box3 = pstrArray[23];
            }
            if (pstrArray.Length > 24)
            {
                // CommodityType at index 24 is the last field read, and any parts beyond it are
                // ignored, so a string with extra trailing fields still loads.
                CommodityType = pstrArray[24];
            }
        }

        /// <summary>
        /// 本类属性列表字符串
        /// 修改属性时，只增加属性，不修改属性的位置。
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // The names follow the exact order of the values written by MyToString. Splitting both
            // strings on '@' therefore pairs name n with value n.
            return "userId@userType@accountNo@tradePwd@orderNo@exchangeCode@code@buySale@orderNumber@orderPrice@filledNumber@modifyNumber@"
                 + "modifyPrice@tradeType@priceType@FIsRiskOrder@triggerPrice@modifyTriggerPrice@validDate@OrdSourceType@Tag50@Box1@Box2@Box3@CommodityType";
        }

    }

   
}
