namespace BaseLib
{
    /// <summary>
    /// 发给系统消息窗体的消息号
    /// </summary>
    public static class CommonMessage
    {
        public static class MessageType
        {
            /// <summary>
            /// 异常信息。没有代码规定它的值，按声明顺序从 0 起。
            /// </summary>
            public const int SYSTEM_ABNORMAL_MESSAGE = 0;
        }
    }
}
