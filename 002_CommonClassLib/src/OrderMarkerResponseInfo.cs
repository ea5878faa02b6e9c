/*
 * Carries the response to a two-sided order as an '@'-delimited string of 34 text fields. The
 * fields cover identifiers, both sides as ordered and as filled, order type, state and timing.
 * MyToString writes them in a fixed order, MyReadString reads them back by index with every field
 * required, and MyPropToString lists the names in that order. No value is parsed or checked, and
 * all stay strings.
 */
using System;
using System.Text;

namespace CommonClassLib
{
    /// <summary>
    /// 买卖盘下单返回信息
    /// </summary>
    [Serializable]
    public class OrderMarkerResponseInfo:NetParent
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string userId
        { get; set; }
        /// <summary>
        /// 交易账号
        /// </summary>
        public string accountNo
        { get; set; }
        /// <summary>
        ///  系统委托编号
        /// </summary>
        public string systemNo
        { get; set; }
        /// <summary>
        /// 本地委托编号
        /// </summary>
        public string localNo
        { get; set; }
        /// <summary>
        ///  交易所委托号
        /// </summary>
        public string orderNo
        { get; set; }
        /// <summary>
        ///  交易所委托原始编号
        /// </summary>
        public string origOrderNo
        { get; set; }
        /// <summary>
        ///  委托方式 1：卖（平）2：卖（开）3：买（平）4：买（开）
        /// </summary>
        public string orderMethod
        { get; set; }
        /// <summary>
        ///  受理方式0:竞价1:报出未成交2:已对报价3.一方同意(锁定)4:实时协商5:定时协商6:代为询价7:撤销8:放弃9:失效
        /// </summary>
        public string acceptType
        { get; set; }
        /// <summary>
        ///  交易所代码
        /// </summary>
        public string exchangeCode
        { get; set; }
        /// <summary>
        ///  代码
        /// </summary>
        public string code
        { get; set; }
        /// <summary>
        ///  委托手数（买）
        /// </summary>
        public string orderNumberBuy
        { get; set; }
        /// <summary>
        ///  委托价格（买）
        /// </summary>
        public string orderPriceBuy
        { get; set; }
        /// <summary>
        ///  委托手数（卖）
        /// </summary>
        public string orderNumberSale
        { get; set; }
        /// <summary>
        ///  委托价格
        /// </summary>
        public string orderPriceSale
        { get; set; }
        /// <summary>
        ///  成交数量(买)
        /// </summary>
        public string filledNumberBuy
        { get; set; }
        /// <summary>
        ///  成交均价(买)
        /// </summary>
        public string filledPriceBuy
        { get; set; }
        /// <summary>
        ///  成交数量(卖)
        /// </summary>
        public string filledNumberSale
        { get; set; }
        /// <summary>
        ///  成交均价(卖)
        /// </summary>
        public string filledPriceSale
        { get; set; }
        /// <summary>
        ///  交易类型（0：CFD，1：金交所，2：大宗商品，3：贵金属，4：外汇）
        /// </summary>
        public string tradeType
        {
            get;set;
        }
        /// <summary>
        ///  委托类型（0：市价单，1：限价单）
        /// </summary>
        public string priceType
        {
            get;set;
        }
        /// <summary>
        ///  挂单方式（0：挂单，1：强平，2：反向开仓）
        /// </summary>
        public string htsType
        {
            get;set;
        }
        /// <summary>
        ///  委托日期
        /// </summary>
        public string orderDate
        { get; set; }
        /// <summary>
        ///  委托时间
        /// </summary>
        public string orderTime
        { get; set; }
        /// <summary>
        ///  错误代码
        /// </summary>
        public string errorCode
        { get; set; }
        /// <summary>
        ///  订单状态
        /// </summary>
        public string orderState
        { get; set; }

        /// <summary>
        ///  行情商品（缺省为0）1:唯一风险控制商品，0非风险控制商品
        /// </summary>
        public string FIsRiskOrder
        { get; set; }

        /// <summary>
        ///  客户撤单指令操作员
        /// </summary>
        public string cancelUserId
        { get; set; }
        /// <summary>
        ///  触发价格
        /// </summary>
        public string triggerPrice
        {
            get;set;
        }
        /// <summary>
        ///  有效期
        /// </summary>
        public string validDate
        {
            get;set;
        }
        /// <summary>
        ///  止损策略类型 0:市场价格止损 1：挂单止损即指定价格止损
        /// </summary>
        public string strategyId
        {
            get; set;
        }
        /// <summary>
        ///  最大现货数量
        /// </summary>
        public string MaxShow
        {
            get; set;
        }
        /// <summary>
        ///  最小现货数量
        /// </summary>
        public string MinQty
        {
            get; set;
        }
        /// <summary>
        ///  交易所时间
        /// </summary>
        public string exchangeTime
        {
            get; set;
        }
        /// <summary>
        ///  撤单时间
        /// </summary>
        public string cancelTime
        {
            get; set;
        }
        /// <summary>
        /// 重写基类的MyToString方法
        /// </summary>
        /// <returns>对象的属性值</returns>
        public override string MyToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            // Null properties become empty fields, so the output always has 34 parts, and a value
            // containing '@' would shift later fields for the reader. Ordered quantities and
            // prices at 10 to 13 come before the filled ones at 14 to 17.
            strBuilder.Append(userId)
                .Append("@").Append(accountNo)
                .Append("@").Append(systemNo)
                .Append("@").Append(localNo)
                .Append("@").Append(orderNo)
                .Append("@").Append(origOrderNo)
                .Append("@").Append(orderMethod)
                .Append("@").Append(acceptType)
                .Append("@").Append(exchangeCode)
                .Append("@").Append(code)
                .Append("@").Append(orderNumberBuy)
                .Append("@").Append(orderPriceBuy)
                .Append("@").Append(orderNumberSale)
                .Append("@").Append(orderPriceSale)
                .Append("@").Append(filledNumberBuy)
                .Append("@").Append(filledPriceBuy)
                .Append("@").Append(filledNumberSale)
                .Append("@").Append(filledPriceSale)
                .Append("@").Append(tradeType)
                .Append("@").Append(priceType)
                .Append("@").Append(htsType)
                .Append("@").Append(orderDate)
                .Append("@").Append(orderTime)
                .Append("@").Append(errorCode)
                .Append("@").Append(orderState)
                .Append("@").Append(FIsRiskOrder)
                .Append("@").Append(cancelUserId)
                .Append("@").Append(triggerPrice)
                .Append("@").Append(validDate)
                .Append("@").Append(strategyId)
                .Append("@").Append(MaxShow)
                .Append("@").Append(MinQty)
                .Append("@").Append(exchangeTime)
                .Append("@").Append(cancelTime);
            return strBuilder.ToString();
        }

        /// <summary>
        /// 重写基类的MyReadString方法
        /// </summary>
        /// <param name="temp">对象的属性值</param>
        public override void MyReadString(string temp)
        {
            // Every index from 0 to 33 is read without a length check or a try block. A string
            // with fewer than 34 parts throws IndexOutOfRangeException straight to the caller,
            // after the earlier properties have been set. Example: a 33-part string sets userId
            // through exchangeTime and then throws on cancelTime. Parts beyond index 33 are
            // ignored.
            string[] arrayTemp = temp.Split(new char[] { '@' });
            // userId and accountNo come first, followed by the four order identifiers systemNo,
            // localNo, orderNo and origOrderNo at indexes 2 to 5.
            userId = arrayTemp[0];
            accountNo = arrayTemp[1];
            systemNo = arrayTemp[2];
            localNo = arrayTemp[3];
            orderNo = arrayTemp[4];
            origOrderNo = arrayTemp[5];
            orderMethod = arrayTemp[6];
            acceptType = arrayTemp[7];
            exchangeCode = arrayTemp[8];
            code = arrayTemp[9];
            orderNumberBuy = arrayTemp[10];
            orderPriceBuy = arrayTemp[11];
            orderNumberSale = arrayTemp[12];
            orderPriceSale = arrayTemp[13];
            filledNumberBuy = arrayTemp[14];
            filledPriceBuy = arrayTemp[15];
            filledNumberSale = arrayTemp[16];
            filledPriceSale = arrayTemp[17];
            tradeType = arrayTemp[18];
            priceType = arrayTemp[19];
            htsType = arrayTemp[20];
            orderDate = arrayTemp[21];
            orderTime = arrayTemp[22];
            errorCode = arrayTemp[23];
            orderState = arrayTemp[24];
            // FIsRiskOrder is at 25 here, whereas the request classes put it right after tradePwd.
            // Its position only has to match this class's MyToString.
            FIsRiskOrder = arrayTemp[25];
            cancelUserId = arrayTemp[26];
            triggerPrice = arrayTemp[27];
            validDate = arrayTemp[28];
            strategyId = arrayTemp[29];
            MaxShow = arrayTemp[30];
            MinQty = arrayTemp[31];
            exchangeTime = arrayTemp[32];
            cancelTime = arrayTemp[33];
        }
        /// <summary>
        /// 获得对象的属性字符串
        /// </summary>
        /// <returns>对象的属性字符串"@"分隔的字符串</returns>
        public static string MyPropToString()
        {
            // Same order as MyToString, so the 34 names pair with the 34 values by index.
            return "userId@accountNo@systemNo@localNo@orderNo@origOrderNo@orderMethod@acceptType@exchangeCode@code@orderNumberBuy@orderPriceBuy@orderNumberSale@orderPriceSale@filledNumberBuy@filledPriceBuy@filledNumberSale@filledPriceSale@tradeType@priceType@htsType@orderDate@orderTime@errorCode@orderState@FIsRiskOrder@cancelUserId@triggerPrice@validDate@strategyId@MaxShow@MinQty@exchangeTime@cancelTime";
        }
    }
}
