/*
 * Wraps an InfoData as an event argument and declares the handler delegate that receives a sender
 * and this wrapper.
 */
using System;

namespace BaseLib
{
    public class InfoEvent
    {
        //定义处理函数的委托类型
        public delegate void InfoEventHander(Object sender, InfoEvent e);

        InfoData eventArg;
        public InfoEvent(InfoData EventArg)
        {
            this.eventArg = EventArg;
        }

        public InfoData EventArg
        {
            get { return eventArg; }
            set { eventArg = value; }
        }
    }
}
