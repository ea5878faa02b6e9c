namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// 响应信息: the error code and text of a native reply, ErrorID 0 meaning success.
    /// </summary>
    public class CTPResponseInfo
    {
        public int ErrorID { get; private set; }

        public string Message { get; private set; }

        public CTPResponseInfo(CThostFtdcRspInfoField rspInfo)
        {
            ErrorID = rspInfo.ErrorID;
            Message = PInvokeUtility.GetUnicodeString(rspInfo.ErrorMsg);
        }
    }
}
