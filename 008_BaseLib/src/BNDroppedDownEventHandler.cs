using System;

namespace BaseLib
{
    /// <summary>
    /// 按钮被弹出事件
    /// </summary>
    public delegate void BNDroppedDownEventHandler(object sender, EventArgs e);
}
