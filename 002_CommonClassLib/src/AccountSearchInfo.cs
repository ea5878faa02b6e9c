/*
 * Holds a user id, account number and trade password and converts them to and from a three-piece
 * '@'-separated line, with MyPropToString naming the pieces in the same order.
 */
using System;

namespace CommonClassLib
{
    [Serializable()]
    public class AccountSearchInfo : NetParent
    {
        public string userId
        {
            get;set;
        }
        public string accountNo
        {
            get;set;
        }
        public string tradePwd
        {
            get;set;
        }

        #region 本类实现的必要方法

        /// <summary>
        /// 将本实体类转换为字符串表现形式，用于跨进程通信
        /// </summary>
        public override string MyToString()
        {
            return userId + "@" + accountNo + "@" + tradePwd;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            // All three indices are read without checks, so text with fewer than two '@'
            // separators throws IndexOutOfRangeException.
            string[] outArray = temp.Split(new Char[] { '@' });

            userId = outArray[0];
            accountNo = outArray[1];
            tradePwd = outArray[2];
        }

        public static string MyPropToString()
        {
            return "userId@accountNo@tradePwd";
        }

        #endregion
    }
}
