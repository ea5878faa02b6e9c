/*
 * Holds one detail row of a client group's funds as six strings: main client, fund account,
 * currency, state, loan balance and date. The row moves as one line joined with '^' rather than
 * the '@' used by most other message classes, so an '@' inside a field stays intact while a '^'
 * would shift fields. MyToString, MyReadString and MyPropToString share the same field order.
 */
using System;


namespace CommonClassLib
{
    /// <summary>
    /// 客户组信息明细结构体
    /// </summary>
    [Serializable()]
    public class SubCashDetailInfo:NetParent
    {
        /// <summary>
        /// 主客户代码
        /// </summary>
        public string FClientNo { get; set; }

        /// <summary>
        /// 资金帐号
        /// </summary>
        public string FSubClientNo { get; set; }
        /// <summary>
        /// 币种代码（表示主客户账户的币种）
        /// </summary>
        public string FCurrencyNo { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string FType { get; set; }

        /// <summary>
        /// 借款余额
        /// </summary>
        public string FMoney { get; set; }

        /// <summary>
        /// 当前时间
        /// </summary>
        public string FDate { get; set; }

        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {
            // FMoney is kept as text with no number formatting, so the value travels exactly as it
            // was assigned.
            string abcsde = FClientNo + "^" + FSubClientNo + "^" + FCurrencyNo + "^"
                +FType  + "^"+ FMoney + "^" + FDate;

            return abcsde;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // Needs six segments. For example, "C1^S1^USD^1^100" has five and throws at the FDate
            // read after the first five are set.
            string[] strArray = temp.Split('^');

            FClientNo = strArray[0];
            FSubClientNo = strArray[1];
            FCurrencyNo = strArray[2];
            FType = strArray[3];
            FMoney = strArray[4];
            FDate = strArray[5];

        }

        public static string MyPropToString()
        {
            return "FClientNo^FSubClientNo^FCurrencyNo^FType^FMoney^FDate";

        }


    }
}
