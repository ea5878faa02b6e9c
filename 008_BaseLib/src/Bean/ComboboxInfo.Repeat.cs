/*
 * Holds one combobox entry with a value, a key and text in three languages, from which DisplayText
 * picks one by the global current language.
 */
using Drabetor.Bean;
using Drabetor.Enums;

namespace BaseLib.Bean
{
    public class ComboboxInfo
    {
        public string value { get; set; }

        public string key { get; set; }

        public string txt_zh_CN { get; set; }

        public string txt_zh_TW { get; set; }

        public string txt_en_US { get; set; }
        public string DisplayText
        {
            // Checked on every read, so switching language changes the shown text; unknown or null
            // codes fall back to zh-CN.
            get
            {
                if (GlobalValues.currentLanguage == "zh-CN")
                {
                    return this.txt_zh_CN;
                }
                else if (GlobalValues.currentLanguage == "zh-TW")
                {
                    return this.txt_zh_TW;
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    return this.txt_en_US;
                }
                else
                {
                    return this.txt_zh_CN;
                }
            }
        }
    }
}
