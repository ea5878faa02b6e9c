using System;

namespace BaseLib.Input
{
    /// <summary>
    /// 触发状态
    /// </summary>
    [Serializable]
    public enum TriggerState
    {
        /// <summary>
        /// None takes no action. Each AndConsume value acts as its plain form and also cancels the
        /// detection event.
        /// </summary>
        None = 0,

        /// <summary>
        /// 显示候选词
        /// </summary>
        Show,

        /// <summary>
        /// 显示候选词并且取消检测事件
        /// </summary>
        ShowAndConsume,

        /// <summary>
        /// 隐藏候选词
        /// </summary>
        Hide,

        /// <summary>
        /// 隐藏并取消检测事件
        /// </summary>
        HideAndConsume,

        /// <summary>
        /// 选中候选词
        /// </summary>
        Select,

        /// <summary>
        /// 选中候选词并取消检测事件
        /// </summary>
        SelectAndConsume,
    }
}
