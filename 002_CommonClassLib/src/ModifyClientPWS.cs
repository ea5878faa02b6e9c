/*
 * Packs a password change request (user code, old and new password) into one '@'-joined string and
 * reads it back by splitting on '@'. The log class holds a client number, new password and change
 * date.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 修改交易客户端密码的类
    /// </summary>
    [Serializable]
    public  class ModifyClientPWS : NetParent
    {
        public string userCode { get; set; }

        public string oldPws { get; set; }

        public string newPws { get; set; }

        public override string MyToString()
        {
            return userCode + "@" + oldPws + "@" + newPws;
        }
        public override void MyReadString(string temp)
        {
            // For example, "u1@a@b" gives userCode u1, oldPws a and newPws b; fewer than three
            // parts throws IndexOutOfRangeException.
            string[] a = temp.Split('@');
            userCode = a[0];
            oldPws = a[1];
            newPws = a[2];
        }

        public static string MyPropToString()
        {
            // Returns fixed field-name text, not the current values.
            return "userCode@this.oldPws@this.newPws";
        }

    }

    /// <summary>
    /// 修改交易客户端密码日志的类
    /// </summary>
    public class ModifyClientPWSLog : NetParent
    {
        public string FClientNo { get; set; }

        public string newPws { get; set; }

        public DateTime FModifyPwdDate { get; set; }

    }
}
