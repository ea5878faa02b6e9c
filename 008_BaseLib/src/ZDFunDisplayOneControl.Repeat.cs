/*
 * Supplies the custom drawing for the control's tool strip. A color table maps the strip,
 * separator and button states either to entries of GlobalValues.SystemColorConfig or to fixed red.
 * A renderer built on that table also resets the text color of unselected buttons before their
 * background is painted. RefreshStyle installs a new ToolStripRendererEx, which is how these
 * colors reach the strip.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace BaseLib
{
    public partial class ZDFunDisplayOneControl : ZDBaseUserControl
    {
        /// <summary>
        /// 我不想让鼠标经过显示任何颜色 所以在这里强制类型设置线条颜色及各种渐变颜色
        /// </summary>
        protected class RenderColorTable : ProfessionalColorTable
        {
            public RenderColorTable()
            {
            }
            /// <summary>
            /// Each getter reads GlobalValues.SystemColorConfig at call time rather than caching
            /// it, so a changed color configuration shows on the next paint.
            /// </summary>
            public override Color SeparatorLight
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor; //设置分割条亮颜色    
                }
            }

            public override Color SeparatorDark
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.GridColor; //设置分割条深颜色    
                }
            }

            /// <summary>
            /// The menu selection colors are fixed red and do not follow the color configuration.
            /// </summary>
            public override System.Drawing.Color MenuItemSelected
            {
                get
                {
                    return Color.Red; //菜单被选定时的颜色变化
                }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get
                {
                    return Color.Red; //菜单被选定后的渐变开始颜色
                }

            }
            public override Color MenuItemSelectedGradientEnd
            {
                get { return Color.Red; } //菜单被选定后的渐变结束颜色
            }

            //选中的渐变颜色
            public override Color ButtonPressedBorder
            {
                get { return Color.Red; } //按钮按下后的边色
            }
            public override Color ButtonPressedHighlight
            {
                get { return Color.Red; } //按钮背景色
            }
            /// <summary>
            /// The border and all three background gradient stops return the same
            /// BottomMenuBackColor, so the strip paints as one flat color with a border that blends
            /// into it.
            /// </summary>
            public override Color ToolStripBorder
            {
                get { return GlobalValues.SystemColorConfig.BottomMenuBackColor; }
            }
            public override Color ToolStripGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.BottomMenuBackColor; }
            }
            public override Color ToolStripGradientMiddle
            {
                get { return GlobalValues.SystemColorConfig.BottomMenuBackColor; }
            }
            public override Color ToolStripGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.BottomMenuBackColor; }
            }
            //大开关的初始颜
            public override Color ButtonSelectedHighlight
            {
                // The hover highlight is fixed red, unlike the hover gradient below, which follows
                // TabSelectBackColor.
                get { return Color.Red; }
            }
            //大开关按下的颜色
            public override Color ButtonPressedGradientBegin
            {
                // Begin and end of the pressed gradient both return MenuMouseEnterBackColor, so a
                // pressed button shows a flat fill rather than a visible gradient.
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; } //解除前一页面选项卡的背景色(使用渐变色时有效)

            }
            public override Color ButtonPressedGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; } //解除前一页面选项卡的背景色(使用渐变色时有效)

            }
            //选中颜色
            public override Color ButtonSelectedGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; } //选中页面选项卡的背景色(使用渐变色时有效)

            }
            public override Color ButtonSelectedGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; } //选中页面选项卡的背景色(使用渐变色时有效)

            }

            public override Color ButtonSelectedBorder
            {
                get { return GlobalValues.SystemColorConfig.DefaultBorderColor; } //按钮被选中时的边框颜色

            }
        }


        /// <summary>
        /// 自定义渲染类
        /// </summary>
        protected class ToolStripRendererEx : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// The base renderer gets a fresh RenderColorTable, so every ToolStripRendererEx
            /// carries its own table instance.
            /// </summary>
            public ToolStripRendererEx()
                : base(new RenderColorTable())
            {
            }

            /// <summary>
            /// The base renderer calls this for ToolStripButton items such as t_in_money. An
            /// unselected button has its ForeColor reset to MainTitleForeColor before its
            /// background is drawn. A selected (hovered) button keeps whatever text color it
            /// already has.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                if (!e.Item.Selected)
                {
                    e.Item.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
                }
                base.OnRenderButtonBackground(e);
            }
        }
    }
}
