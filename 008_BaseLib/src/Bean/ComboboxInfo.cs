
/*
 * Holds one combobox item: a stored value, a key, and display text in three languages, with
 * DisplayText choosing the text for the current language.
 */
namespace BaseLib.Bean
{
    /// <summary>
    /// 存储界面Combobox需要的下拉列表对象
    /// </summary>
    public partial class ComboboxInfo
    {
        /// <summary>
        /// 实际值
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// 显示用文本
        /// </summary>
        public string key { get; set; }

        /// <summary>
        /// 支持的语言：中文简体
        /// </summary>
        public string txt_zh_CN { get; set; }

        /// <summary>
        /// 支持的语言：中文繁体
        /// </summary>
        public string txt_zh_TW { get; set; }

        /// <summary>
        /// 支持的语言：英文（美国）
        /// </summary>
        public string txt_en_US { get; set; }


        /// <summary>
        /// 根据当前语言，返回不同的显示文本
        /// </summary>
        public string DisplayText
        {
            get {
                // DisplayText is computed on each read from GlobalValues.currentLanguage; nothing
                // is cached.
                if(GlobalValues.currentLanguage == "zh-CN")
                {
                    return txt_zh_CN;
                } else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    return txt_zh_TW;
                } else if (GlobalValues.currentLanguage == "en-US")
                {
                    return txt_en_US;
                }

                // Any language other than the three exact codes, including null, falls back to the
                // simplified Chinese text; for example, "en-GB" returns txt_zh_CN.
                return txt_zh_CN;
            }
        }
    }
}
