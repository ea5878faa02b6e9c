/*
 * Each read of statement builds a new 16×16 Bitmap, so every caller gets its own instance to
 * dispose.
 */
using System.Drawing;

namespace IxviVel.Properties
{
    /// <summary>
    /// 程序自己的图片资源。图片文件不在仓库中：取到的是空白占位图。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// 重要声明窗口的背景图
        /// </summary>
        internal static Bitmap statement
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
