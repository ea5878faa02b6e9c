
namespace BaseLib.Bean
{
    public partial class ComboboxInfo
    {




        public string DisplayText
        {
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
