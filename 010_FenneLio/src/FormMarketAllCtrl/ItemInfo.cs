using System.Drawing;


namespace FenneLio.FormMarketAllCtrl
{
    public class ItemInfo
    {
        /// <summary>
        /// 绘制的位置
        /// </summary>
        public RectangleF drawRect;
        /// <summary>
        /// 文字格式
        /// </summary>
        public StringFormat valFmt;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="rf"></param>
        /// <param name="fmt"></param>
        public ItemInfo(RectangleF rf, StringFormat fmt)
        {
            drawRect = rf;
            // Cloned because LoadColumn keeps changing the alignment of the format it passes in.
            valFmt = (StringFormat)fmt.Clone();
        }
    }
}
