/*
 * Holds a client number, bank id, card number, name and id as strings and converts them to and
 * from a five-piece '@'-separated line, in the order MyPropToString lists.
 */
using System;

namespace CommonClassLib
{
    public class BankInfo : NetParent
    {
        public string clientNo
        {
            get;
            set;
        }
        public string bankId
        {
            get;
            set;
        }
        public string cardNo
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string id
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
            return clientNo+  "@" + bankId + "@" + cardNo + "@" + name + "@" + id;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // All five indices are read with no length check. A line with fewer than five pieces
            // throws IndexOutOfRangeException after the earlier properties are already
            // overwritten.
            string[] outArray = temp.Split(new Char[] { '@' });

            clientNo = outArray[0];
            bankId = outArray[1];
            cardNo = outArray[2];
            name = outArray[3];
            id = outArray[4];
        }
        public static string MyPropToString()
        {
            return "clientNo@bankId@cardNo@name@id";
        }
        #endregion
    }
}
