/*
 * Holds five string fields (type, code, action, status, datetime) and round-trips them through an
 * '@'-separated line. MyPropToString names the pieces in the same order.
 */
using System;

namespace CommonClassLib
{
    public class ApplyStatusInfo : NetParent
    {
        public string type
        {
            get;
            set;
        }
        public string code
        {
            get;
            set;
        }
        public string action
        {
            get;
            set;
        }
        public string status
        {
            get;
            set;
        }
        public string datetime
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
            return type+  "@" + code + "@" + action + "@" + status + "@" + datetime;
        }

        /// <summary>
        /// 根据跨进程通信的字符串表现形式实例化本实体类对象
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] outArray = temp.Split(new Char[] { '@' });

            // type, code and action are required, so fewer than three pieces throws. status and
            // datetime are optional and keep their previous values when missing; for example, a
            // line "A@B@C" leaves status unchanged.
            type = outArray[0];
            code = outArray[1];
            action = outArray[2];
            if (outArray.Length > 3) { status = outArray[3]; }
            if (outArray.Length > 4) { datetime = outArray[4]; }
        }
        public static string MyPropToString()
        {
            return "type@code@action@status@datetime";
        }
        #endregion
    }
}
