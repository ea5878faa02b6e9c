/*
 * Carries an order request as an '@'-delimited string of 26 text fields. MyToString writes them in
 * a fixed order, and MyReadString treats the first thirteen as required and the rest as read only
 * when present. MyPropToString lists the names in the same order, and read failures are rethrown
 * as ZDException at SYSTEMERROR level. FCommodityNo and FContractNo are properties but are not
 * written to the string. The wire order is not the declaration order: addReduce travels after
 * validDate, at index 16.
 */
using System;
using System.Text;

namespace CommonClassLib
{
    /// <summary>
    /// 下单请求类
    /// </summary>
    [Serializable]
    public class OrderInfo : NetParent
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string userId
        {
            get; set;
        }
        /// <summary>
        /// 用户类型
        /// </summary>
        public string userType
        {
            get; set;
        }
        /// <summary>
        /// 交易账号
        /// </summary>
        public string accountNo
        {
            get; set;
        }
        /// <summary>
        /// 交易密码
        /// </summary>
        public string tradePwd
        {
            get; set;
        }
        /// <summary>
        /// 行情商品（缺省为0）1:唯一风险控制商品，0非风险控制商品
	    /// </summary>
        public string FIsRiskOrder
        {
            get; set;
        }
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string exchangeCode
        {
            get; set;
        }
        /// <summary>
        /// 代码
        /// </summary>
        public string code
        {
            get; set;
        }
        /// <summary>
        /// 买卖
        /// </summary>
        public string buySale
        {
            get; set;
        }
        /// <summary>
        ///开仓平仓标记
        /// </summary>
        public string addReduce
        {
            get; set;
        }
        /// <summary>
        ///  委托手数
        /// </summary>
        public string orderNumber
        {
            get; set;
        }
        /// <summary>
        /// 委托价格
        /// </summary>
        public string orderPrice
        {
            get; set;
        }
        /// <summary>
        /// 交易类型（0：CFD，1：金交所，2：大宗商品，3：贵金属，4：外汇）
        /// </summary>
        public string tradeType
        {
            get; set;
        }
        /// <summary>
        /// 委托类型（0：市价单，1：限价单）
        /// </summary>
        public string priceType
        {
            get; set;
        }
        /// <summary>
        /// 挂单方式（0：挂单，1：强平，2：反向开仓）
        /// </summary>
        public string htsType
        {
            get; set;
        }
        /// <summary>
        /// 组合ID
        /// </summary>
        public string flID
        {
            get; set;
        }
        /// <summary>
        /// 触发价格
        /// </summary>
        public string triggerPrice
        {
            get; set;
        }
        /// <summary>
        ///有效期
        /// </summary>
        public string validDate
        {
            get; set;
        }
        /// <summary>
        /// 止损ID 0：市平 1：挂平
        /// </summary>
        public string strategyId
        {
            get; set;
        }
        /// <summary>
        /// 最大现货数量
        /// </summary>
        public string MaxShow
        {
            get; set;
        }
        /// <summary>
        /// 最小现货数量
        /// </summary>
        public string MinQty
        {
            get; set;
        }
        /// <summary>
        /// 品种
        /// </summary>
        public string FCommodityNo
        {
            get; set;
        }
        /// <summary>
        ///合约
        /// </summary>
        public string FContractNo
        {
            get; set;
        }
        /// <summary>
        /// 委托源类型（V端类型）
        /// </summary>
        public string OrdSourceType
        {
            get; set;
        }
        /// <summary>
        /// 反向开仓时填写原订单号(50域)
        /// </summary>
        public string Tag50
        {
            get; set;
        }
        /// <summary>
        /// 止损价
        /// </summary>
        public string Box1
        {
            get; set;
        }
        /// <summary>
        /// 止赢价
        /// </summary>
        public string Box2
        {
            get; set;
        }
     
        /// <summary>
        /// 其他需求
        /// </summary>
        public string Box3
        {
            get; set;
        }
        /// <summary>
        /// 产品手续费类型区分（金交所）
        /// </summary>
        public string CommodityType
        {
            get;
            set;
        }

        /// <summary>
        /// 重写基类的MyToString方法
        /// </summary>
        /// <returns>对象的属性值</returns>
        public override string MyToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            // Null properties are written as empty fields and all 25 '@' separators are kept, so
            // the output always has 26 parts. Values must not contain '@'.
            strBuilder.Append(userId)
                .Append("@").Append(userType)
                .Append("@").Append(accountNo)
                .Append("@").Append(tradePwd)
                .Append("@").Append(FIsRiskOrder)
                .Append("@").Append(exchangeCode)
                .Append("@").Append(code)
                .Append("@").Append(buySale)
                .Append("@").Append(orderNumber)
                .Append("@").Append(orderPrice)
                .Append("@").Append(tradeType)
                .Append("@").Append(priceType)
                .Append("@").Append(htsType)
                .Append("@").Append(flID)
                .Append("@").Append(triggerPrice)
                .Append("@").Append(validDate)
                .Append("@").Append(addReduce)
                .Append("@").Append(strategyId)
                .Append("@").Append(MaxShow)
                .Append("@").Append(MinQty)
                .Append("@").Append(OrdSourceType)
                .Append("@").Append(Tag50)
                .Append("@").Append(Box1)
                .Append("@").Append(Box2)
                .Append("@").Append(Box3)
                .Append("@").Append(CommodityType);
            return strBuilder.ToString();
        }

        /// <summary>
        /// 重写基类的MyReadString方法
        /// </summary>
        /// <param name="temp">对象的属性值</param>
        public override void MyReadString(string temp)
        {
            // Any failure while reading, such as a string with fewer than thirteen parts or a null
            // input, is wrapped in ZDException, so callers see that type rather than the original
            // exception.
            try
            {
                string[] arrayTemp = temp.Split(new char[] { '@' });
                // Indexes 0 to 12, userId through htsType, are required, and each later index is
                // read only if the string reaches it.
                userId = arrayTemp[0];
                userType = arrayTemp[1];
                accountNo = arrayTemp[2];
                tradePwd = arrayTemp[3];
                FIsRiskOrder = arrayTemp[4];
                exchangeCode = arrayTemp[5];
                code = arrayTemp[6];
                buySale = arrayTemp[7];
                orderNumber = arrayTemp[8];
                orderPrice = arrayTemp[9];
                tradeType = arrayTemp[10];
                priceType = arrayTemp[11];
                htsType = arrayTemp[12];

                // Optional fields stop at the first missing index and leave later properties with
                // their previous values. Example: a 16-part string sets flID, triggerPrice and
                // validDate at 13 to 15 and leaves addReduce and everything after it untouched.
                if (arrayTemp.Length > 13)
                {
                    flID = arrayTemp[13];
                }
                if (arrayTemp.Length > 14)
                {
                    triggerPrice = arrayTemp[14];
                }
                if (arrayTemp.Length > 15)
                {
                    validDate = arrayTemp[15];
                }
                if (arrayTemp.Length > 16)
                {
                    // addReduce sits at 16 to match MyToString, not next to buySale where the
                    // property is declared.
                    addReduce = arrayTemp[16];
                }
                if (arrayTemp.Length > 17)
                {
                    strategyId = arrayTemp[17];
                }
                if (arrayTemp.Length > 18)
                {
                    MaxShow = arrayTemp[18];
                }
                if (arrayTemp.Length > 19)
                {
                    MinQty = arrayTemp[19];
                }
                // MyToString does not write FCommodityNo and FContractNo, so they are not read here.
                if (arrayTemp.Length > 20)
                {
                    OrdSourceType = arrayTemp[20];
                }

                if (arrayTemp.Length > 21)
                {
                    Tag50 = arrayTemp[21];
                }
                //自定义参数
                if (arrayTemp.Length > 22)
                {
                    // Box1 to Box3 stay raw text, and this class parses no prices.
                    Box1 = arrayTemp[22];
                }
                if (arrayTemp.Length > 23)
                {
                    Box2 = arrayTemp[23];
                }
                if (arrayTemp.Length > 24)
                {
                    Box3 = arrayTemp[24];
                }
                if (arrayTemp.Length > 25)
                {
                    // CommodityType at 25 is the last field MyToString writes, so parts beyond
                    // index 25 are ignored.
                    CommodityType = arrayTemp[25];
                }
            }
            catch (Exception e)
            {
                throw new ZDException(e, "CommonClassLib", "OrderInfo", "MyReadString", LogLevel.SYSTEMERROR);
            }
        }
        /// <summary>
        /// 获得对象的属性字符串
        /// </summary>
        /// <returns>对象的属性字符串"@"分隔的字符串</returns>
        public static string MyPropToString()
        {
            try
            {
                // Index i of this name list corresponds to index i of MyToString's output,
                // including addReduce at 16, so the two must change together.
                return "userId@userType@accountNo@tradePwd@FIsRiskOrder@exchangeCode@code@buySale@orderNumber@orderPrice@tradeType@priceType@htsType@flID@triggerPrice@validDate@addReduce@strategyId@MaxShow@MinQty@OrdSourceType@Tag50@Box1@Box2@Box3@CommodityType";
            }
            catch (Exception e)
            {
                throw new ZDException(e, "CommonClassLib", "OrderInfo", "MyPropToString", LogLevel.SYSTEMERROR);
            }
        }
    }
}
