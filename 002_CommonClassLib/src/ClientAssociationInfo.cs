/*
 * Represents one client-to-member association as twelve positional fields. It pairs a client's
 * number, type and password with a member account, a replacement client and contact details.
 * MyToString and MyReadString use the same order, and MyPropToString gives the matching header of
 * field names. Any added field must sit at the same index in all three.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 客户一对多关系信息
    /// </summary>
    public class ClientAssociationInfo : NetParent
    {
        /// <summary>
        /// 分组代码
        /// </summary>
        public string associationCode { get; set; }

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
        /// 会员号
        /// </summary>
        public string memberAccount { get; set; }

        /// <summary>
        /// 会员密码
        /// </summary>
        public string memberPwd { get; set; }

        /// <summary>
        /// 替代客户号
        /// </summary>
        public string replaceClientNo { get; set; }

        /// <summary>
        /// 替代客户类型
        /// </summary>
        public string replaceClientType { get; set; }

        /// <summary>
        /// 替代客户密码
        /// </summary>
        public string replaceClientPwd { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 客户注册手机号码
        /// </summary>
        public string mobilePhone { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        public string postAddress { get; set; }

        /// <summary>
        /// 信息串化
        /// </summary>
        /// <returns></returns>
        override public string MyToString()
        {
            // A null property concatenates as empty text, so it still takes a slot and the output
            // always has twelve fields. Reading it back yields an empty string rather than null.
            return associationCode + AIODefines.Split + clientNo + AIODefines.Split + clientType + AIODefines.Split + clientPwd + AIODefines.Split + memberAccount + AIODefines.Split + memberPwd + AIODefines.Split + replaceClientNo + AIODefines.Split + replaceClientType + AIODefines.Split + replaceClientPwd + AIODefines.Split + name + AIODefines.Split + mobilePhone + AIODefines.Split + postAddress;
        }

        /// <summary>
        /// 从字符串读取对象信息
        /// </summary>
        /// <param name="temp"></param>
        override public void MyReadString(string temp)
        {
            // The index order must match MyToString: position 0 is associationCode and position 11
            // is postAddress. An input with fewer than twelve parts throws
            // IndexOutOfRangeException, and extra parts are ignored. A value that contains the
            // separator splits into extra parts and shifts every later field by one.
            string[] strArr = temp.Split(AIODefines.Split);
            this.associationCode = strArr[0];
            this.clientNo = strArr[1];
            this.clientType = strArr[2];
            this.clientPwd = strArr[3];
            this.memberAccount = strArr[4];
            this.memberPwd = strArr[5];
            this.replaceClientNo = strArr[6];
            this.replaceClientType = strArr[7];
            this.replaceClientPwd = strArr[8];
            this.name = strArr[9];
            this.mobilePhone = strArr[10];
            // postAddress is the last field, so if it contains the separator, only the text before
            // the first separator is kept.
            this.postAddress = strArr[11];
        }

        /// <summary>
        /// 信息属性描述
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // Joins the twelve names with the same separator and in the same order as MyToString,
            // giving a header row that lines up with value rows.
            return "associationCode" + AIODefines.Split + "clientNo" + AIODefines.Split + "clientType" + AIODefines.Split + "clientPwd" + AIODefines.Split + "memberAccount" + AIODefines.Split + "memberPwd" + AIODefines.Split + "replaceClientNo" + AIODefines.Split + "replaceClientType" + AIODefines.Split + "replaceClientPwd" + AIODefines.Split + "name" + AIODefines.Split + "mobilePhone" + AIODefines.Split + "postAddress";
        }

    }
}
