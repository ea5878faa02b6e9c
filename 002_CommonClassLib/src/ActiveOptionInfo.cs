/*
 * Holds exchange, commodity, contract and trade volume as strings and converts them to and from a
 * four-piece '@'-separated line, with MyPropToString giving the names in write order.
 */
using System;

namespace CommonClassLib
{
    [Serializable()]
    public class ActiveOptionInfo : NetParent
    {
        public string exchangeNo
        {
            get;
            set;
        }
        public string commodityNo
        {
            get;
            set;
        }
        public string contractNo
        {
            get;
            set;
        }
        public string tradeVol
        {
            get;
            set;
        }

        #region 本类实现的必要方法
        /// <summary>
        /// 将本实体类转换为字符串表现形式，用于跨进程通信
        /// </summary>
        public override string MyToString()
        {
            return exchangeNo + "@" + commodityNo + "@" + contractNo + "@" + tradeVol;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // No piece is converted or checked; all four are copied as text. Fewer than four
            // pieces throws IndexOutOfRangeException before the remaining properties are set.
            string[] outArray = temp.Split(new Char[] { '@' });

            exchangeNo = outArray[0];
            commodityNo = outArray[1];
            contractNo = outArray[2];
            tradeVol = outArray[3];
        }
        public static string MyPropToString()
        {
            return "exchangeNo@commodityNo@contractNo@tradeVol";
        }
        #endregion
    }
}
