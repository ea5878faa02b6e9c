using BaseLib;

namespace FenneLio
{
    /// <summary>
    /// 分时图向主窗口发出的请求: 点中条件单时显示该条件单 (主窗口转给条件单窗口),
    /// 拖动时切换到上一个或下一个合约 (主窗口按 InfoType 的分时图拖动码 3016、3017 处理, 同 K 线图 3014/3015、分笔图 3018/3019)
    /// </summary>
    public static class Info_Event
    {
        public const int INFO_CONDITION_ORDER_SHOW = InfoType.MinuteChart_Send_SelectConditionOrder;
        public const int INFO_REQUEST_SHOW_FRONT = InfoType.TYPE_SEND_FORMMINUTE_DRAGUP;
        public const int INFO_REQUEST_SHOW_BEHIND = InfoType.TYPE_SEND_FORMMINUTE_DRAGDOWN;
    }
}
