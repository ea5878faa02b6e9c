using System;
using System.Linq;

namespace CommonClassLib
{
    /// <summary>
    /// 委托状态/持仓推送 (ORDERSTATUS, HOLDSTATUS): the account and position record of AccountInfo, followed by the
    /// hold type, the margins held on each side, the current price and the floating profit.
    /// </summary>
    [Serializable]
    public class OrderStatusInfo : AccountInfo
    {
        private const string Added = "holdType@holdMarginBuy@holdMarginSale@currPrice@floatProfit";

        public string holdType { get; set; }
        public decimal holdMarginBuy { get; set; }
        public decimal holdMarginSale { get; set; }
        public decimal currPrice { get; set; }
        public decimal floatProfit { get; set; }

        public override string MyToString()
        {
            return base.MyToString() + "@" + PropsToString(Added);
        }

        public override void MyReadString(string temp)
        {
            base.MyReadString(temp);
            ReadProps(Added, string.Join("@", temp.Split('@').Skip(AccountInfo.MyPropToString().Split('@').Length)));
        }

        public static new string MyPropToString()
        {
            return AccountInfo.MyPropToString() + "@" + Added;
        }
    }
}
