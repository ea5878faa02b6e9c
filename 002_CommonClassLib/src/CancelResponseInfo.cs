/*
 * Carries order and cancellation fields as strings and converts them to and from a 24-piece
 * '@'-separated line. The fields cover identifiers, instrument, side, order, fill and cancel
 * quantities, types, cancel date and time, and an error code. MyToString sets the order,
 * MyReadString reads pieces back by position, and MyPropToString lists the names in that order, so
 * the three must be edited together. Pieces 0 to 18 are required; OrdSourceType, Tag50 and Box1 to
 * Box3 are optional. No field is parsed, so numeric text passes through unchanged.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// Marked Serializable, so besides the text line it can be handled by .NET serialization.
    /// </summary>
    [Serializable()]
    public class CancelResponseInfo : NetParent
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
        /// <summary>
        /// Sits at position 4, directly after orderNo. This line has no userType, tradePwd or
        /// isSimulation, unlike CancelInfo, so fields shared by the two classes sit at different
        /// indices in the two formats.
        /// </summary>
        public string cancelNo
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
        public string cancelNumber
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
        public string cancelDate
        {
            get;
            set;
        }
        public string cancelTime
        {
            get;
            set;
        }
        /// <summary>
        /// Required piece 17, read before the optional tail; it is stored as given, with no
        /// interpretation.
        /// </summary>
        public string errorCode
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
            // A null string property becomes an empty piece and reads back as "", not null. With
            // no escaping, a value containing '@' would add a piece and move every later field.
            return userId + "@" + accountNo + "@" + systemNo + "@" + orderNo
                + "@" + cancelNo + "@" + exchangeCode + "@" + code + "@" + buySale
                + "@" + orderNumber + "@" + orderPrice + "@" + filledNumber + "@" + cancelNumber
                + "@" + tradeType + "@" + priceType + "@" + htsType + "@" + cancelDate
                + "@" + cancelTime + "@" + errorCode + "@" + FIsRiskOrder + "@" + OrdSourceType + "@" + Tag50
                + "@" + Box1 + "@" + Box2 + "@" + Box3;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // Indices 0 to 18 are read unconditionally. Text with fewer than 19 pieces throws
            // IndexOutOfRangeException after the earlier properties have been overwritten.
            string[] outArray = temp.Split(new Char[] { '@' });

            userId = outArray[0];
            accountNo = outArray[1];
            systemNo = outArray[2];
            orderNo = outArray[3];
            cancelNo = outArray[4];
            exchangeCode = outArray[5];
            code = outArray[6];
            buySale = outArray[7];
            orderNumber = outArray[8];
            orderPrice = outArray[9];
            filledNumber = outArray[10];
            cancelNumber = outArray[11];
            tradeType = outArray[12];
            priceType = outArray[13];
            htsType = outArray[14];
            cancelDate = outArray[15];
            cancelTime = outArray[16];
            errorCode = outArray[17];
            FIsRiskOrder = outArray[18];
            // Trailing fields are guarded. A line of 21 pieces sets OrdSourceType and Tag50 and
            // leaves Box1 to Box3 at their previous values.
            if (outArray.Length > 19)
            {
                OrdSourceType = outArray[19];
            }
            if (outArray.Length > 20)
            {
                Tag50 = outArray[20];
            }
            if (outArray.Length > 21)
            {
                Box1 = outArray[21];
            }
            if (outArray.Length > 22)
            {
                Box2 = outArray[22];
            }
            if (outArray.Length > 23)
            {
                Box3 = outArray[23];
            }
        }
        /// <summary>
        /// The names follow the MyToString order, so splitting each on '@' pairs names with values;
        /// for example, piece 15 is cancelDate and piece 16 is cancelTime in both.
        /// </summary>
        public static string MyPropToString()
        {
            return "userId@accountNo@systemNo@orderNo@cancelNo@exchangeCode" +
                "@code@buySale@orderNumber@orderPrice@filledNumber@cancelNumber@tradeType" +
                "@priceType@htsType@cancelDate@cancelTime@errorCode@FIsRiskOrder@OrdSourceType@Tag50" +
                "@Box1@Box2@Box3";
        }
        #endregion
    }
}
