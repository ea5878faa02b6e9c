using System;

namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// 被调用方法返回信息: the response info and request ID of a native reply. Events that carry
    /// no value use it alone; CTPEventArgs&lt;T&gt; adds the value.
    /// </summary>
    public class CTPEventArgs : EventArgs
    {
        /// <summary>
        /// Null when the reply came without response info.
        /// </summary>
        public CTPResponseInfo ResponseInfo { get; internal set; }

        public int RequestID { get; internal set; }

        public CTPEventArgs()
        {
        }

        public CTPEventArgs(CTPResponseInfo rspInfo, int requestID)
        {
            ResponseInfo = rspInfo;
            RequestID = requestID;
        }
    }
}
