/*
 * Holds one text key with its zh-CN, zh-TW and en-US translations. setValue stores a translation
 * by culture name and getValue reads it back.
 */
using System;
using System.Windows.Forms;

namespace BaseLib
{
    public class MultiLanTxt
    {
        // 各语言的文本
        public String key = "";
        public String txt_zh_CN = "";
        public String txt_zh_TW = "";
        public String txt_en_US = "";

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lan"></param>
        public void setValue(String value, String lan)
        {            
            // Culture names must match exactly, including case. Any other name, or null, is
            // ignored and nothing is stored.
            if (lan == "zh-CN")
            {
                txt_zh_CN = value;
            }
            else if (lan == "zh-TW")
            {
                txt_zh_TW = value;
            }
            else if (lan == "en-US")
            {
                txt_en_US = value;
            }
        }

        /// <summary>
        /// 获得
        /// </summary>
        /// <param name="lan"></param>
        /// <returns></returns>
        public String getValue(String lan)
        {
            if (lan == "zh-CN")
            {
                return txt_zh_CN;
            }
            else if (lan == "zh-TW")
            {
                return txt_zh_TW;
            }
            // Any name other than the two Chinese ones, including null, falls back to the English
            // text, which is "" if it was never set.
            return txt_en_US;
        }

    }
}
