/*
 * Carries the member account and the linked client's credentials returned after a successful
 * one-to-many login, as six positional fields. MyToString, MyReadString and MyPropToString share
 * the order memberAccount, memberPwd, memberState, clientNo, clientType, clientPwd, so a new field
 * must be added at the same index in all three.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 一对多登录成功返回信息
    /// </summary>
    public class MemberLoginResponseInfo:NetParent
    {
        /// <summary>
        /// 会员账户
        /// </summary>
        public string memberAccount { get; set; }
 
        /// <summary>
        /// 会员密码
        /// </summary>
        public string memberPwd { get; set; }

        /// <summary>
        /// 会员状态 1有效 0无效
        /// </summary>
        public string memberState { get; set; }

        /// <summary>
        /// 客户号
        /// </summary>
        public string clientNo { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public string clientType { get; set; }

        /// <summary>
        /// 客户密码
        /// </summary>
        public string clientPwd { get; set; }

        /// <summary>
        /// 获取信息串化
        /// </summary>
        /// <returns></returns>
        public override string MyToString()
        {
            // A null property becomes an empty slot, so the output always has six fields.
            return memberAccount + AIODefines.Split + memberPwd + AIODefines.Split +memberState+AIODefines.Split+clientNo + AIODefines.Split + clientType + AIODefines.Split + clientPwd;
        }

        public static string MyPropToString()
        {
            return "memberAccount" + AIODefines.Split + "memberPwd" + AIODefines.Split + "memberState" + AIODefines.Split + "clientNo" + AIODefines.Split + "clientType" + AIODefines.Split + "clientPwd";
        }

        public override void MyReadString(string temp)
        {
            // Fewer than six parts throws IndexOutOfRangeException. A value that contains the
            // separator, such as memberPwd, adds a part and shifts every later field by one.
            string[] strArr = temp.Split(AIODefines.Split);
            this.memberAccount = strArr[0];
            this.memberPwd = strArr[1];
            this.memberState = strArr[2];
            this.clientNo = strArr[3];
            this.clientType = strArr[4];
            this.clientPwd = strArr[5];

        }
    }
}
