/*
 * Holds the same change fields as ChangeDateInfo except oldMatchPrice, plus a change number, date
 * and time, and converts them to and from a 15-piece '@'-separated line. MyToString writes the
 * line, MyReadString reads it back by index, and MyPropToString names the pieces in the same
 * order, so the three must be edited together.
 */
using System;

namespace CommonClassLib
{
    public class ChangeDateResponseInfo : NetParent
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
        /// <summary>
        /// Piece 12, the slot that holds oldMatchPrice in ChangeDateInfo. A line from one class
        /// read by the other therefore misplaces or lacks fields.
        /// </summary>
        public string changeNo
        {
            get;
            set;
        }
        public string date
        {
            get;
            set;
        }
        public string time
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
            // Always produces 15 pieces. changeCommision is written with decimal.ToString, so that
            // piece is never blank from this method.
            return userId + "@" + accountNo + "@" + filledNo + "@" + changeNumber
                + "@" + changePrice + "@" + changeDate + "@" + changeCommision.ToString() + "@" + filledDate
                + "@" + oldDeliveryDate + "@" + buySale + "@" + code + "@" + exchangeNo
                + "@" + changeNo + "@" + date + "@" + time;

        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // All 15 indices are read with no length check, so unlike ChangeDateInfo there is no
            // optional tail. A 13-piece line throws IndexOutOfRangeException when it reaches date.
            string[] outArray = temp.Split(new Char[] { '@' });

            userId = outArray[0];
            accountNo = outArray[1];
            filledNo = outArray[2];
            changeNumber = outArray[3];
            changePrice = outArray[4];
            changeDate = outArray[5];
            // Blank text is mapped to 0 before PaseDecimal is called; other text, such as "2.5",
            // is passed to it.
            changeCommision = outArray[6] == "" ? 0 : CommonFunction.PaseDecimal(outArray[6]);
            filledDate = outArray[7];
            oldDeliveryDate = outArray[8];
            buySale = outArray[9];
            code = outArray[10];
            exchangeNo = outArray[11];
            changeNo = outArray[12];
            date = outArray[13];
            time = outArray[14];

        }
        public static string MyPropToString()
        {
            return "userId@accountNo@filledNo@changeNumber@changePrice@changeDate@changeCommision" +
                "@filledDate@oldDeliveryDate@buySale@code@exchangeNo@changeNo@date@time";
        }
        #endregion
    }
}
