using System.Drawing;

namespace BaseLib
{
    /// <summary>
    /// 皮肤图片：按名称取当前皮肤的图片。皮肤图片文件不在仓库中，取到的是空白占位图。
    /// </summary>
    public static class SystemImageConfig
    {
        /// <summary>
        /// 窗口图标
        /// </summary>
        public static Icon Icon
        {
            get { return SystemIcons.Application; }
        }

        /// <summary>
        /// 当前皮肤下名为 key 的图片
        /// </summary>
        public static Image GetObject(string key)
        {
            return Properties.BlankImage.Create();
        }

        /// <summary>
        /// 当前皮肤下名为 key 的图片，没有时用 defaultImage（皮肤图片文件不在仓库中，总是 defaultImage）
        /// </summary>
        public static Image GetObject(string key, Image defaultImage)
        {
            return defaultImage;
        }

        /// <summary>
        /// 指定皮肤下名为 key 的图片
        /// </summary>
        public static Image GetObject(Skin skin, string key)
        {
            return GetObject(key);
        }

        /// <summary>
        /// 公司配置（companyConfig）中名为 key 的图片，同皮肤图片一样是空白占位图
        /// </summary>
        public static Image GetCompanyImage(string key)
        {
            return GetObject(key);
        }

        /// <summary>
        /// 名为 key 的图片，没有时为 null
        /// </summary>
        public static Image GetObjectOrDefault(string key)
        {
            return null;
        }

        /// <summary>
        /// 当前语言下名为 key 的图片，没有时为 null
        /// </summary>
        public static Image GetCultureObjectOrDefault(string key)
        {
            return GetObjectOrDefault(key);
        }

        /// <summary>
        /// 当前语言下名为 key 的图片
        /// </summary>
        public static Image GetCultureImage(string key)
        {
            return GetObject(key);
        }
    }
}
