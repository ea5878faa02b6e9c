namespace FenneLio
{
    /// <summary>
    /// K线界面的设置: 主图坐标类型(xyMain)和副图个数(viewsCount), 由 FormPicKLine(KLineSetting) 读取
    /// </summary>
    public class KLineSetting
    {
        public string xyMain;
        public string viewsCount;
    }
}
