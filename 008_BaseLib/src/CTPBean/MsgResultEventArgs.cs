/*
 * Event data for a bank-futures reply: a success flag and one result object.
 */
using System;

namespace BaseLib.CTPBean
{
    /// <summary>
    /// 银期业务应答：是否成功，及结果（成功时为数据，失败时为错误信息）
    /// </summary>
    public class MsgResultEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public object Value { get; set; }
    }
}
