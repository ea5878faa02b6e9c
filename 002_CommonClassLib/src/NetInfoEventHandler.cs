using System;

namespace CommonClassLib
{
    /// <summary>
    /// 网络信息事件参数类
    /// </summary>
    public class NetInfoEventHandler : EventArgs 
    {
        private NetInfo eventArg;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="EventArg">事件参数</param>
        public NetInfoEventHandler(NetInfo EventArg)
        {
            // Holds the envelope by reference, so a handler that changes it changes the caller's
            // object as well.
            this.eventArg = EventArg;
        }

        /// <summary>
        /// 事件参数
        /// </summary>
        public NetInfo EventArg
        {
            get { return eventArg;}
            set { eventArg = value;}
        }

        /// <summary>
        /// 网络信息事件代理
        /// </summary>
        public delegate void InfoEvent( Connection sender, NetInfoEventHandler e );
    }
}
