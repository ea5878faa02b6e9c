/*
 * Holds one grid column's settings and converts them to and from an '@'-delimited string of nine
 * fields through MyToString and MyReadString. Reads and writes that depend on language check
 * GlobalValues.currentLanguage: getName picks one of three localized names, and the width methods
 * keep an English width separate from the shared width.
 */
using System;


namespace BaseLib
{
    public class ColumnDisplayInfo:CommonClassLib.NetParent
    {
        /// <summary>
        /// Nine '@'-separated labels, one for each slot that MyToString writes.
        /// </summary>
        public const String PropertyNameString = "列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度";
        /// <summary>
        /// name is not written by MyToString or read by MyReadString.
        /// </summary>
        public String name { get; set; }
        public String field  { get; set; }        //字段名
        public String display { get; set; }       //是否显示
        public String duiqi { get; set; }         //对齐方式
        public String shunxu { get; set; }        //显示顺序
        public String width { get; set; }         //显示宽度
        public String Width_en_US { get; set; }
        public String name_zh_CN { get; set; }
        public String name_zh_TW { get; set; }
        public String name_en_US { get; set; }

        public override string MyToString()
        {
            return this.field + "@" + this.display + "@" + this.duiqi + "@" + this.shunxu + "@"
                + this.width + "@" + this.name_zh_CN + "@" + this.name_zh_TW + "@" + this.name_en_US + "@" + this.Width_en_US;
        }

        public override void MyReadString(string temp)
        {
            // No field value may contain '@', or every later slot shifts by one.
            String[] tempStr = temp.Split('@');

            // With fewer than eight parts, every field keeps its previous value.
            if (tempStr.Length >= 8)
            {
                this.field = tempStr[0];
                this.display = tempStr[1];
                this.duiqi = tempStr[2];
                this.shunxu = tempStr[3];
                this.width = tempStr[4];
                this.name_zh_CN = tempStr[5];
                this.name_zh_TW = tempStr[6];
                this.name_en_US = tempStr[7];
            }

            // An eight-part string has no English width, so "f@1@L@2@80@a@b@c" sets Width_en_US to
            // "80".
            if (tempStr.Length == 8)
            {
                this.Width_en_US = this.width;
            }
            else if (tempStr.Length > 8)
            {
                this.Width_en_US = tempStr[8];
            }
        }

        public String getName()
        {
            if (GlobalValues.currentLanguage == "zh-CN")
            {
                return name_zh_CN;
            }
            else if (GlobalValues.currentLanguage == "zh-TW")
            {
                return name_zh_TW;
            }
            else if (GlobalValues.currentLanguage == "en-US")
            {
                return name_en_US;
            }

            // Any other language value, including null, falls back to the simplified Chinese name.
            return name_zh_CN;
        }

        public string GetColumnWidth()
        {
            if (GlobalValues.currentLanguage == "en-US")
            {
                return this.Width_en_US;
            }

            return this.width;
        }

        /// <summary>
        /// Only the width that GetColumnWidth returns for the current language changes, and the
        /// other width stays as it was.
        /// </summary>
        public void SetColumnWidth(int width)
        {
            if (GlobalValues.currentLanguage == "en-US")
            {
                this.Width_en_US = width.ToString();
                return;
            }

            this.width = width.ToString();
        }
    }
}
