namespace BaseLib
{
    /// <summary>
    /// 委托按钮绘制
    /// </summary>
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);
}
