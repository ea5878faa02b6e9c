/*
 * Event data holding one text message that is set in the constructor and read-only afterwards,
 * together with the delegate type for its handlers.
 */
using System;

namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 画线工具窗口向K线窗口发出的消息, "种类@值" (FormPicKLine.fr_fInfoEvent 解析)
    /// </summary>
    public class PicInfoEventHandler : EventArgs
    {
        public delegate void PicFormInfoEventHandler(object sender, PicInfoEventHandler e);

        public string EventArg { get; private set; }

        public PicInfoEventHandler(string eventArg)
        {
            EventArg = eventArg;
        }
    }
}
