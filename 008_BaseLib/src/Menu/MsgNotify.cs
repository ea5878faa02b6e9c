namespace BaseLib.Menu
{
    /// <summary>
    /// 服务器菜单发给主窗体的消息号（主窗体按 1249 连接、1205 断开处理）
    /// </summary>
    public enum MsgNotify
    {
        Msg_BreakLink = 1205,
        Msg_Open_Server_Connected = 1249,
    }
}
