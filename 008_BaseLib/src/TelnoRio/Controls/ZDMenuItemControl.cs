namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 市场页头菜单：按数量生成菜单项的 ZDTabMenuControl
    /// </summary>
    public class ZDMenuItemControl : ZDTabMenuControl
    {
        /// <summary>
        /// 是否使用自定义样式
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        /// <summary>
        /// 页头菜单的宽度（由菜单项文字决定，设计器写入的值不使用）
        /// </summary>
        public new int TabHeadWidth
        {
            get { return base.TabHeadWidth; }
            set { }
        }

        /// <summary>
        /// 生成指定数量的菜单项，并选中第一项
        /// </summary>
        public void CreateItemList(int count)
        {
            Init(count);
        }

        /// <summary>
        /// 菜单项文字改变后，按新宽度重新决定是否显示左右切换按钮
        /// </summary>
        public void CalWidth()
        {
            int width = this.Width;
            this.Width = width + 1;
            this.Width = width;
        }
    }
}
