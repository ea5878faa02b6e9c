/*
 * Carries order fields (user, account, password, order identifiers, instrument, side, quantities,
 * price and type flags) and converts them to and from a 22-piece '@'-separated line. MyToString
 * fixes the piece order, MyReadString reads pieces back by index, and MyPropToString names them in
 * that same order. The first 17 pieces are mandatory; OrdSourceType, Tag50 and Box1 to Box3 are
 * read only if present. Every property is a string, so no value is parsed or validated in either
 * direction.
 */
using System;

namespace CommonClassLib
{
    #region CancelInfo
    /// <summary>
    /// Marked Serializable, so the same object can also travel through .NET serialization besides
    /// the text line.
    /// </summary>
    [Serializable()]
    public class CancelInfo : NetParent
    {
        public string userId
        {
            get;
            set;
        }
        public string userType
        {
            get;
            set;
        }
        public string accountNo
        {
            get;
            set;
        }
        public string tradePwd
        {
            get;
            set;
        }
        public string isSimulation
        {
            get;
            set;
        }
        public string systemNo
        {
            get;
            set;
        }
        public string orderNo
        {
            get;
            set;
        }
        public string exchangeCode
        {
            get;
            set;
        }
        public string code
        {
            get;
            set;
        }
        public string buySale
        {
            get;
            set;
        }
        /// <summary>
        /// Quantities and price are strings here, so they are copied as text and never checked as
        /// numbers.
        /// </summary>
        public string orderNumber
        {
            get;
            set;
        }
        public string orderPrice
        {
            get;
            set;
        }
        public string filledNumber
        {
            get;
            set;
        }
        public string tradeType
        {
            get;
            set;
        }
        public string priceType
        {
            get;
            set;
        }
        public string htsType
        {
            get;
            set;
        }
        public string FIsRiskOrder
        {
            get;
            set;
        }
        public string OrdSourceType
        {
            get;
            set;
        }
        public string Tag50
        {
            get;
            set;
        }
        public string Box1
        {
            get;
            set;
        }
        public string Box2
        {
            get;
            set;
        }
        public string Box3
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
            // Strings are concatenated directly, so a null property turns into an empty piece and
            // comes back as "". The line has 21 separators whatever the values, provided no value
            // itself contains '@'.
            return userId + "@" + userType + "@" + accountNo + "@" + tradePwd + "@" + isSimulation + "@" + systemNo
                + "@" + orderNo + "@" + exchangeCode + "@" + code + "@" + buySale
                + "@" + orderNumber + "@" + orderPrice + "@" + filledNumber + "@" + tradeType
                + "@" + priceType + "@" + htsType + "@" + FIsRiskOrder + "@" + OrdSourceType + "@" + Tag50 + "@" + Box1 + "@" + Box2 + "@" + Box3;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // Indices 0 to 16 are read without checks. Fewer than 17 pieces throws
            // IndexOutOfRangeException, and the properties before the failing index have already
            // been replaced.
            string[] outArray = temp.Split(new Char[] { '@' });

            userId = outArray[0];
            userType = outArray[1];
            accountNo = outArray[2];
            tradePwd = outArray[3];
            isSimulation = outArray[4];
            systemNo = outArray[5];
            orderNo = outArray[6];
            exchangeCode = outArray[7];
            code = outArray[8];
            buySale = outArray[9];
            orderNumber = outArray[10];
            orderPrice = outArray[11];
            filledNumber = outArray[12];
            tradeType = outArray[13];
            priceType = outArray[14];
            htsType = outArray[15];
            FIsRiskOrder = outArray[16];
            // The five trailing fields are optional. With 19 pieces, OrdSourceType and Tag50 are
            // set, while Box1, Box2 and Box3 keep whatever values the object already had.
            if (outArray.Length > 17)
            {
                OrdSourceType = outArray[17];
            }
            if (outArray.Length > 18)
            {
                Tag50 = outArray[18];
            }
            if (outArray.Length > 19)
            {
                Box1 = outArray[19];
            }
            if (outArray.Length > 20)
            {
                Box2 = outArray[20];
            }
            if (outArray.Length > 21)
            {
                Box3 = outArray[21];
            }
        }
        /// <summary>
        /// Names come in the MyToString order, so pairing both splits by index labels each value;
        /// for example, piece 9 is buySale in both.
        /// </summary>
        public static string MyPropToString()
        {
            return "userId@userType@accountNo@tradePwd@isSimulation@systemNo" +
                "@orderNo@exchangeCode@code@buySale" +
                "@orderNumber@orderPrice@filledNumber@tradeType" +
                "@priceType@htsType@FIsRiskOrder@OrdSourceType@Tag50@Box1@Box2@Box3";
        }
        #endregion
    }
    #endregion
}
