using System;

namespace CommonClassLib
{
    /// <summary>
    /// 证券客户费用参数
    /// </summary>
    public class StockClientFeeInfo : NetParent
    {
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string exchangeNo { get; set; }

        /// <summary>
        /// 品种代码
        /// </summary>
        public string commodityNo { get; set; }

        /// <summary>
        /// 成交方式(NORMAL:点价撮合 CLEAR:一键清仓 IPO_APLLEY:IPO申购 IPO_FUND:资金调剂) 
        /// </summary>
        public string matchWay { get; set; }

        /// <summary>
        /// 买手续费
        /// </summary>
        public decimal bFee { get; set; }

        /// <summary>
        /// 卖手续费
        /// </summary>
        public decimal dFee { get; set; }

        /// <summary>
        /// 币种代码
        /// </summary>
        public string currencyNo { get; set; }

        /// <summary>
        /// 费用方式(0:金额 1:比例)
        /// </summary>
        public string feeWay { get; set; }

        /// <summary>
        /// 类型(0:买 1:买 2:双边)
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string modifyDate { get; set; }

        /// <summary>
        /// 信息串化
        /// </summary>
        /// <returns></returns>
        override public string MyToString()
        {
            // Nine fields. Unlike ClientFeeInfo, exchangeNo comes first and matchWay sits between
            // commodityNo and the fees, so bFee is at index 3 and dFee at index 4. Lines of the
            // two classes cannot be read with each other's MyReadString.
            return exchangeNo + AIODefines.Split + commodityNo + AIODefines.Split + matchWay + AIODefines.Split + bFee + AIODefines.Split + dFee + AIODefines.Split + currencyNo + AIODefines.Split + 
                feeWay + AIODefines.Split + type + AIODefines.Split + modifyDate;
        }

        /// <summary>
        /// 从字符串读取对象信息
        /// </summary>
        /// <param name="temp"></param>
        override public void MyReadString(string temp)
        {
            // Needs at least nine fields, or it throws IndexOutOfRangeException. feeWay and type
            // are kept as text; nothing here checks them against the values listed on the
            // properties.
            string[] s = temp.Split(AIODefines.Split);
            this.exchangeNo = s[0];
            this.commodityNo = s[1];
            this.matchWay = s[2];
            this.bFee = CommonFunction.StringToDecimal(s[3]);
            this.dFee = CommonFunction.StringToDecimal(s[4]);
            this.currencyNo = s[5];
            this.feeWay = s[6];
            this.type = s[7];
            this.modifyDate = s[8];
        }

        /// <summary>
        /// 信息属性描述
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // Header names in write order. Update them together with MyToString and MyReadString.
            return "exchangeNo" + AIODefines.Split + "commodityNo" + AIODefines.Split + "matchWay" + AIODefines.Split  + "bFee" + AIODefines.Split + "dFee" + AIODefines.Split + "currencyNo" + AIODefines.Split +
                "feeWay" + AIODefines.Split + "type" + AIODefines.Split + "modifyDate";
        }
    }
}
