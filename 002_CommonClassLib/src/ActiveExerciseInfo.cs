/*
 * Holds exercise details (user, account, volume, commission, side, code and exchange) and
 * round-trips them through a seven-piece '@'-separated line, read back strictly by position.
 * MyPropToString lists the piece names in write order.
 */
using System;

namespace CommonClassLib
{
    public class ActiveExerciseInfo:NetParent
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
        public string exerciseVol
        {
            get;
            set;
        }
        /// <summary>
        /// The only numeric property; exerciseVol beside it stays a string and is copied as text.
        /// </summary>
        public decimal exerciseCommision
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

        #region 本类实现的必要方法
        /// <summary>
        /// 将本实体类转换为字符串表现形式，用于跨进程通信
        /// </summary>
        public override string MyToString()
        {
            return userId + "@" + accountNo + "@" + exerciseVol + "@" + exerciseCommision.ToString() + "@" + buySale
               + "@" + code + "@" + exchangeNo;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] outArray = temp.Split(new Char[] { '@' });

            userId = outArray[0];
            accountNo = outArray[1];
            exerciseVol = outArray[2];
            // An empty piece is mapped straight to 0 without calling CommonFunction.PaseDecimal.
            // All other text, such as "1.5", goes through PaseDecimal.
            exerciseCommision = outArray[3] == "" ? 0 : CommonFunction.PaseDecimal(outArray[3]);
            buySale = outArray[4];
            code = outArray[5];
            exchangeNo = outArray[6];
        }
        public static string MyPropToString()
        {
            return "userId@accountNo@exerciseVol@exerciseCommision@buySale" +
               "@code@exchangeNo" ;
        }
        #endregion
    }

}
