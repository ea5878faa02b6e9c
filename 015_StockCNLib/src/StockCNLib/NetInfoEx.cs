using System;
using CommonClassLib;

namespace StockCNLib
{
    /// <summary>
    /// A client message kept with its request ID: a copy of the NetInfo that asked, with the code it
    /// was sent under (BaseCode), cloned for each answer.
    /// </summary>
    internal class NetInfoEx : NetInfo, ICloneable
    {
        public string BaseCode { get; set; }

        public NetInfoEx(NetInfo info)
        {
            code = info.code;
            localSystemCode = info.localSystemCode;
            systemCode = info.systemCode;
            todayCanUse = info.todayCanUse;
            infoT = info.infoT;
            errorCode = info.errorCode;
            accountNo = info.accountNo;
            exchangeCode = info.exchangeCode;
            errorMsg = info.errorMsg;
            clientNo = info.clientNo;
            compress = info.compress;
            RequestNo = info.RequestNo;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
