/*
 * Builds a NetInfo from fixed-width text. The first 8 characters become code, the next 20
 * (trimmed) become userId, and the rest (trimmed) become userPwd; the two values are packed into
 * infoT through LoginInfo.MyToString. Both methods parse identically, and input shorter than 28
 * characters makes Substring throw ArgumentOutOfRangeException.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Concurrent;

namespace CommonClassLib
{
    public class DataConverter
    {
        public static NetInfo strToLoginInfo(string strLogin)
        {
            NetInfo info = new NetInfo();
            int offset = 0;
            info.code = strLogin.Substring(offset, 8);
            offset = offset + 8;
            LoginInfo itemInfo = new LoginInfo();
            itemInfo.userId = strLogin.Substring(offset, 20).Trim();
            offset = offset + 20;
            itemInfo.userPwd = strLogin.Substring(offset).Trim();
            info.infoT = itemInfo.MyToString();
            return info;
        }
        public static NetInfo strToLoginResponseInfo(string strLoginResponse)
        {
            NetInfo info = new NetInfo();
            int offset = 0;
            info.code = strLoginResponse.Substring(offset, 8);
            offset = offset + 8;
            LoginInfo itemInfo = new LoginInfo();
            itemInfo.userId = strLoginResponse.Substring(offset, 20).Trim();
            offset = offset + 20;
            itemInfo.userPwd = strLoginResponse.Substring(offset).Trim();
            info.infoT = itemInfo.MyToString();
            return info;
        }
    }
}
