using BaseLib;

namespace FenneLio
{
    /// <summary>
    /// 分时图向主窗口发出的请求: 点中条件单时显示该条件单 (主窗口转给条件单窗口),
    /// 拖动时窗口置前或置后 (2039、2040, 其他部分未用的代码)
    /// </summary>
    public static class Info_Event
    {
        public const int INFO_CONDITION_ORDER_SHOW = InfoType.MinuteChart_Send_SelectConditionOrder;
        public const int INFO_REQUEST_SHOW_FRONT = 2039;
        public const int INFO_REQUEST_SHOW_BEHIND = 2040;
    }
}
