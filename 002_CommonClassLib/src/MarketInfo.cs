using System;

namespace CommonClassLib
{
    /// <summary>
    /// 行情: one quote of a contract as the quote server pushes it (MARKET01), one '@'-separated line of the
    /// fields in MyPropToString order. type "A..." is a full snapshot, "T" a trade tick (MarketTypeConst).
    /// Prices and volumes stay text, as received; hide* are the hidden (iceberg) bid and ask, tradeFlag the kind
    /// of the last trade.
    /// </summary>
    [Serializable]
    public class MarketInfo : NetParent, ICloneable
    {
        public string code { get; set; }
        public string exchangeCode { get; set; }
        public string type { get; set; }
        public string time { get; set; }
        public string currPrice { get; set; }
        public string currNumber { get; set; }
        public string filledNum { get; set; }
        public string holdNum { get; set; }
        public string open { get; set; }
        public string high { get; set; }
        public string low { get; set; }
        public string oldClose { get; set; }
        public string buyPrice { get; set; }
        public string buyNumber { get; set; }
        public string salePrice { get; set; }
        public string saleNumber { get; set; }
        public string buyPrice2 { get; set; }
        public string buyNumber2 { get; set; }
        public string salePrice2 { get; set; }
        public string saleNumber2 { get; set; }
        public string buyPrice3 { get; set; }
        public string buyNumber3 { get; set; }
        public string salePrice3 { get; set; }
        public string saleNumber3 { get; set; }
        public string buyPrice4 { get; set; }
        public string buyNumber4 { get; set; }
        public string salePrice4 { get; set; }
        public string saleNumber4 { get; set; }
        public string buyPrice5 { get; set; }
        public string buyNumber5 { get; set; }
        public string salePrice5 { get; set; }
        public string saleNumber5 { get; set; }
        public string buyPrice6 { get; set; }
        public string buyNumber6 { get; set; }
        public string salePrice6 { get; set; }
        public string saleNumber6 { get; set; }
        public string buyPrice7 { get; set; }
        public string buyNumber7 { get; set; }
        public string salePrice7 { get; set; }
        public string saleNumber7 { get; set; }
        public string buyPrice8 { get; set; }
        public string buyNumber8 { get; set; }
        public string salePrice8 { get; set; }
        public string saleNumber8 { get; set; }
        public string buyPrice9 { get; set; }
        public string buyNumber9 { get; set; }
        public string salePrice9 { get; set; }
        public string saleNumber9 { get; set; }
        public string buyPrice10 { get; set; }
        public string buyNumber10 { get; set; }
        public string salePrice10 { get; set; }
        public string saleNumber10 { get; set; }
        public string hideBuyPrice { get; set; }
        public string hideBuyNumber { get; set; }
        public string hideSalePrice { get; set; }
        public string hideSaleNumber { get; set; }
        public string tradeFlag { get; set; }
        public string limitUpPrice { get; set; }
        public string limitDownPrice { get; set; }
        public int hideOfferVolLvl { get; set; }
        /// <summary>
        /// 结算价等（内盘期货：昨结算价,涨停板,跌停板,前持仓,持仓），扩展价（美股盘前盘后：标志,价,价）
        /// </summary>
        public string close { get; set; }
        public string extendPrice { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        /// <summary>
        /// Fields missing at the end stay as they were, so a short line from an older server still reads.
        /// </summary>
        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        public void MyReadString2(string temp)
        {
            MyReadString(temp);
        }

        /// <summary>
        /// Shows the hidden bid and ask in the book, marked with flag: a hidden bid above the best bid (or a
        /// hidden ask below the best ask, or any when there is none) takes its place, as CommonFunction does
        /// for a quote row.
        /// </summary>
        public void mergeHidePrice(string flag)
        {
            decimal buy = CommonFunction.PaseDecimal(buyPrice), sale = CommonFunction.PaseDecimal(salePrice);
            decimal hideBuy = CommonFunction.PaseDecimal(hideBuyPrice), hideSale = CommonFunction.PaseDecimal(hideSalePrice);
            if (hideBuy != decimal.Zero && buy < hideBuy)
                buyPrice = flag + hideBuy;
            if (CommonFunction.PaseInt(hideBuyNumber) > 0 && buy <= hideBuy)
                buyNumber = flag + hideBuyNumber;
            if (hideSale != decimal.Zero && (sale > hideSale || sale == decimal.Zero))
                salePrice = flag + hideSale;
            if (CommonFunction.PaseInt(hideSaleNumber) > 0 && (sale >= hideSale || sale == decimal.Zero))
                saleNumber = flag + hideSaleNumber;
        }

        public static new string MyPropToString()
        {
            return "code@exchangeCode@type@time@currPrice@currNumber@filledNum@holdNum@open@high@low@oldClose@buyPrice@buyNumber@salePrice@saleNumber@buyPrice2@buyNumber2@salePrice2@saleNumber2@buyPrice3@buyNumber3@salePrice3@saleNumber3@buyPrice4@buyNumber4@salePrice4@saleNumber4@buyPrice5@buyNumber5@salePrice5@saleNumber5@buyPrice6@buyNumber6@salePrice6@saleNumber6@buyPrice7@buyNumber7@salePrice7@saleNumber7@buyPrice8@buyNumber8@salePrice8@saleNumber8@buyPrice9@buyNumber9@salePrice9@saleNumber9@buyPrice10@buyNumber10@salePrice10@saleNumber10@hideBuyPrice@hideBuyNumber@hideSalePrice@hideSaleNumber@tradeFlag@limitUpPrice@limitDownPrice@hideOfferVolLvl@close@extendPrice";
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
