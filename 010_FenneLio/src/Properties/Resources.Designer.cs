namespace FenneLio.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("FenneLio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap _lock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lock", resourceCulture); }
        }

        internal static System.Drawing.Bitmap unlock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("unlock", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 工具_清空绘图
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("工具-清空绘图", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 工具_颜色筛选器
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("工具-颜色筛选器", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平面_四边形
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平面-四边形", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平面_圆弧
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平面-圆弧", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平面_正弦线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平面-正弦线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平面_甘氏线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平面-甘氏线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平面_百分比线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平面-百分比线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平面_简单百分比
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平面-简单百分比", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 平面_黄金分割线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("平面-黄金分割线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 时空_周期线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("时空-周期线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 时空_斐波拉契周期
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("时空-斐波拉契周期", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 时空_速阻线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("时空-速阻线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 画线icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("画线icon", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 趋势_45度线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("趋势-45度线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 趋势_垂直线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("趋势-垂直线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 趋势_平行线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("趋势-平行线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 趋势_水平线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("趋势-水平线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 趋势_直线
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("趋势-直线", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 趋势_线段
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("趋势-线段", resourceCulture); }
        }
    }
}
