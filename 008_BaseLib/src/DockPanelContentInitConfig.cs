using System;

namespace BaseLib
{
    /// <summary>
    /// Holds both absolute Width/Height and WidthRate/HeightRate ratios. This class never chooses
    /// between them or checks that they agree.
    /// </summary>
    public class DockPanelContentInitConfig
    {

        public DockPanelContentInitConfig()
        {

        }
        /// <summary>
        /// 界面类型
        /// </summary>
        public Type FormType { get; set; }
        /// <summary>
        /// 菜单属性
        /// </summary>
        public MenuOption MenuOption { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 宽度比率
        /// </summary>
        public decimal WidthRate { get; set; }
        /// <summary>
        /// 高度比率
        /// </summary>
        public decimal HeightRate { get; set; }
    }
}
