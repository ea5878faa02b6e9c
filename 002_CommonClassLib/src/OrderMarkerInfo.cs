/*
 * Carries a two-sided order, with separate buy and sell quantities and prices, as an '@'-delimited
 * string of twenty text fields. MyToString writes them in a fixed order, MyReadString reads them
 * back by index, and MyPropToString lists the names in that order. Read failures are rethrown as
 * ZDException. Unlike OrderInfo, every field is required on reading.
 */
using System;
using System.Text;

namespace CommonClassLib
{
    /// <summary>
    /// 买卖盘下单类
    /// </summary>
    [Serializable]
    public class OrderMarkerInfo:NetParent
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string userId
        { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public string userType
        { get; set; }
        /// <summary>
        /// 交易账号
        /// </summary>
        public string accountNo
        { get; set; }
        /// <summary>
        /// 交易密码
        /// </summary>
        public string tradePwd
        { get; set; }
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
        { get; set; }
        /// <summary>
        /// 代码
        /// </summary>
        public string code
        { get; set; }
        /// <summary>
        /// 委托手数（买）
        /// </summary>
        public string orderNumberBuy
        { get; set; }
        /// <summary>
        ///  委托价格（买）
        /// </summary>
        public string orderPriceBuy
        { get; set; }
        /// <summary>
        /// 委托手数（卖）
        /// </summary>
        public string orderNumberSale
        { get; set; }
        /// <summary>
        /// 委托价格
        /// </summary>
        public string orderPriceSale
        { get; set; }
        /// <summary>
        /// 交易类型（0：CFD，1：金交所，2：大宗商品，3：贵金属，4：外汇）
        /// </summary>
        public string tradeType
        {
            get;set;
        }
        /// <summary>
        /// 委托类型（0：市价单，1：限价单）
        /// </summary>
        public string priceType
        {
            get;set;
        }
        /// <summary>
        /// 挂单方式（0：挂单，1：强平，2：反向开仓）
        /// </summary>
        public string htsType
        {
            get;set;
        }
        /// <summary>
        /// 组合ID
        /// </summary>
        public string flID
        {
            get;set;
        }
        /// <summary>
        /// 触发价格
        /// </summary>
        public string triggerPrice
        {
            get;set;
        }
        /// <summary>
        /// 有效期
        /// </summary>
        public string validDate
        {
            get;set;
        }
        /// <summary>
        /// 止损策略ID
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
        /// 重写基类的MyToString方法
        /// </summary>
        /// <returns>对象的属性值</returns>
        public override string MyToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            // Null properties become empty fields, so the output always has twenty parts and
            // nineteen '@' signs. A value containing '@' would add a part and shift every later
            // field for the reader.
            strBuilder.Append(userId)
                .Append("@").Append(userType)
                .Append("@").Append(accountNo)
                .Append("@").Append(tradePwd)
                .Append("@").Append(FIsRiskOrder)
                .Append("@").Append(exchangeCode)
                .Append("@").Append(code)
                .Append("@").Append(orderNumberBuy)
                .Append("@").Append(orderPriceBuy)
                .Append("@").Append(orderNumberSale)
                .Append("@").Append(orderPriceSale)
                .Append("@").Append(tradeType)
                .Append("@").Append(priceType)
                .Append("@").Append(htsType)
                .Append("@").Append(flID)
                .Append("@").Append(triggerPrice)
                .Append("@").Append(validDate)
                .Append("@").Append(strategyId)
                .Append("@").Append(MaxShow)
                .Append("@").Append(MinQty);
            return strBuilder.ToString();
        }
        /// <summary>
        /// 重写基类的MyReadString方法
        /// </summary>
        /// <param name="temp">对象的属性值</param>
        public override void MyReadString(string temp)
        {
            // All twenty indexes, 0 to 19, are read without a length check. A shorter string fails
            // at the first missing index and surfaces as ZDException, with the properties before
            // that index already overwritten. Parts after index 19 are ignored.
            try
            {
                string[] arrayTemp = temp.Split(new char[] { '@' });
                userId = arrayTemp[0];
                userType = arrayTemp[1];
                accountNo = arrayTemp[2];
                tradePwd = arrayTemp[3];
                FIsRiskOrder = arrayTemp[4];
                exchangeCode = arrayTemp[5];
                code = arrayTemp[6];
                // Buy quantity and price come before sell quantity and price, at indexes 7 to 10.
                orderNumberBuy = arrayTemp[7];
                orderPriceBuy = arrayTemp[8];
                orderNumberSale = arrayTemp[9];
                orderPriceSale = arrayTemp[10];
                tradeType = arrayTemp[11];
                priceType = arrayTemp[12];
                htsType = arrayTemp[13];
                flID = arrayTemp[14];
                triggerPrice = arrayTemp[15];
                validDate = arrayTemp[16];
                strategyId = arrayTemp[17];
                MaxShow = arrayTemp[18];
                MinQty = arrayTemp[19];
            }
            catch (Exception e)
            {
                throw new ZDException(e, "CommonClassLib", "OrderMarkerInfo", "MyReadString", LogLevel.SYSTEMERROR);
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
                // Keep this list in the same order as MyToString so that index i names the value
                // at index i.
                return "userId@userType@accountNo@tradePwd@FIsRiskOrder@exchangeCode@code@orderNumberBuy@orderPriceBuy@orderNumberSale@orderPriceSale@tradeType@priceType@htsType@flID@triggerPrice@validDate@strategyId@MaxShow@MinQty";
            }
            catch (Exception e)
            {
                throw new ZDException(e, "CommonClassLib", "OrderMarkerInfo", "MyPropToString", LogLevel.SYSTEMERROR);
            }
        }
    }
}
