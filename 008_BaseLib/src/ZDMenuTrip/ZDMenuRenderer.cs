using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.ZDMenuTrip
{
    /// <summary>
    /// 菜单绘制：使用系统风格的菜单颜色
    /// </summary>
    public class MenuRender : DefaultMenuRender
    {
    }
}

namespace BaseLib.Menu
{
    /// <summary>
    /// 登录菜单绘制：选中项的背景为 ItemColor（随账户登录状态变化）
    /// </summary>
    public class LoginMenuRender : DefaultMenuRender
    {
        /// <summary>
        /// 选中项背景色
        /// </summary>
        public Color ItemColor { get; set; } = Color.Empty;

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (ItemColor != Color.Empty && e.Item.Selected && e.Item.Enabled)
            {
                using (var brush = new SolidBrush(ItemColor))
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                return;
            }
            base.OnRenderMenuItemBackground(e);
        }
    }
}

namespace BaseLib.ZDMenuTrip
{
    /// <summary>
    /// 菜单绘制的配色；绘制用的颜色取自当前皮肤（GlobalValues.SystemColorConfig）
    /// </summary>
    public class ColorConfig
    {
    }
}
