using BaseLib.Bean;
using CommonClassLib;
using System;

namespace BaseLib
{
    /// <summary>
    /// 持仓列表改变
    /// </summary>
    public class ZDHoldEvents
    {
        /// <summary>
        /// 收到服务器持仓列表
        /// </summary>
        public static EventHandler<ZDOperationEventArgs> OnHoldListReceived;

        /// <summary>
        /// 修改持仓手数
        /// </summary>
        public static EventHandler<ZDOperationEventArgs<StockInfo>> OnUpdateHoldRecord;
    }
}
