/*
 * Holds fill and change details and converts them to and from a 13-piece '@'-separated line. The
 * details are fill number, change quantity, price and date, commission, fill and old delivery
 * dates, side, code, exchange and old match price. MyReadString assigns pieces by index, and
 * MyPropToString names them in write order.
 */
using System;

namespace CommonClassLib
{
    public class ChangeDateInfo : NetParent
    {
        public string userId
        {
            get;
            set;
        }
        public string accountNo
        {
            get;
            set;
        }
        public string filledNo
        {
            get;
            set;
        }
        public string changeNumber
        {
            get;
            set;
        }
        public string changePrice
        {
            get;
            set;
        }
        public string changeDate
        {
            get;
            set;
        }
        /// <summary>
        /// The only decimal property; every other field is text copied as it is.
        /// </summary>
        public decimal changeCommision
        {
            get;
            set;
        }
        public string filledDate
        {
            get;
            set;
        }
        public string oldDeliveryDate
        {
            get;
            set;
        }
        public string buySale
        {
            get;
            set;
        }
        public string code
        {
            get;
            set;
        }
        public string exchangeNo
        {
            get;
            set;
        }
        public string oldMatchPrice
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
            return userId + "@" + accountNo + "@" + filledNo + "@" + changeNumber
                + "@" + changePrice + "@" + changeDate + "@" + changeCommision.ToString() + "@" + filledDate
                + "@" + oldDeliveryDate + "@" + buySale + "@" + code + "@" + exchangeNo + "@" + oldMatchPrice;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] outArray = temp.Split(new Char[] { '@' });

            // Pieces 0 to 11 are required. Fewer than 12 throws IndexOutOfRangeException partway
            // through, with earlier properties already replaced.
            userId = outArray[0];
            accountNo = outArray[1];
            filledNo = outArray[2];
            changeNumber = outArray[3];
            changePrice = outArray[4];
            changeDate = outArray[5];
            // A blank piece becomes 0 directly. Anything else, such as "3.25", goes to
            // CommonFunction.PaseDecimal.
            changeCommision = outArray[6] == "" ? 0 : CommonFunction.PaseDecimal(outArray[6]);
            filledDate = outArray[7];
            oldDeliveryDate = outArray[8];
            buySale = outArray[9];
            code = outArray[10];
            exchangeNo = outArray[11];
            // oldMatchPrice is the only optional piece. A 12-piece line leaves it at its previous
            // value rather than setting it to null.
            if (outArray.Length > 12)
            {
                oldMatchPrice = outArray[12];
            }

        }
        public static string MyPropToString()
        {
            return "userId@accountNo@filledNo@changeNumber@changePrice@changeDate@changeCommision@filledDate" +
                "@oldDeliveryDate@buySale@code@exchangeNo@oldMatchPrice";
        }
        #endregion
    }
}
