/*
 * Result arguments for trade operations: Success is true when Errorcode equals ErrorCode.SUCCESS
 * or counts as null by IsNull, and the generic form adds a Value.
 */
using BaseLib.Bean;
using CommonClassLib;
using System;

namespace BaseLib
{
    public class ZDTradeEventArgs : EventArgs
    {
        public bool Success
        {
            get => this.Errorcode == ErrorCode.SUCCESS || this.Errorcode.IsNull();
        }

        public String Errorcode { get; set; }

        public string Message { get; set; }
    }

    public class ZDTradeEventArgs<T> : ZDTradeEventArgs
    {
        public T Value { get; set; }
    }
}
