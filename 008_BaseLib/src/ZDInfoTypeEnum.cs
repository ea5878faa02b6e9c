namespace BaseLib
{
    /// <summary>
    /// 连接窗体收到的消息号：2006 前置服务器连接情况回报
    /// </summary>
    public enum ZDInfoTypeEnum
    {
        ServerResponseData = 2006,
    }
}
