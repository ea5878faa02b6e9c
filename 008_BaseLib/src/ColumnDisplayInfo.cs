/*
 * Describes one grid column with per-language names and widths, all stored as strings and
 * persisted as a single '@'-separated line. MyToString and MyReadString write and read the same
 * nine fields in the same order that PropertyNameString lists; name is not part of that line.
 * getName, GetColumnWidth and SetColumnWidth choose the language variant from
 * GlobalValues.currentLanguage at the time of each call.
 */
using CommonClassLib;
using System;

namespace BaseLib
{
    public partial class ColumnDisplayInfo:NetParent
    {
        /// <summary>
        /// 列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度
        /// </summary>
        public const string PropertyNameString = "列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度";

        public string name { get; set; }
        //列字段名
        public string field { get; set; }
        //列是否显示
        public string display { get; set; }
        //列对齐方式
        public string duiqi { get; set; }
        //列显示顺序
        public string shunxu { get; set; }
        //列宽度
        public string width { get; set; }
        //英文列宽度
        public string Width_en_US { get; set; }
        //列简体中文名
        public string name_zh_CN { get; set; }
        //列繁体中文名
        public string name_zh_TW { get; set; }
        //列英文名
        public string name_en_US { get; set; }

        public override string MyToString()
        {            
            // A null field concatenates as an empty part, so the output always has nine parts. Any
            // value containing '@' would shift the parts after it when the line is read back.
            return field + "@" + display + "@" + duiqi + "@" + shunxu + "@" + width + "@" + name_zh_CN + "@" + name_zh_TW + "@" + name_en_US + "@" + Width_en_US;
        }

        /// <summary>
        /// 列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {
            var aa = temp.Split('@');
            // With fewer than eight parts nothing is assigned, and the object keeps its previous
            // values.
            if (aa.Length >= 8)
            {
                field = aa[0];
                display = aa[1];
                duiqi = aa[2];
                shunxu = aa[3];
                width = aa[4];
                name_zh_CN = aa[5];
                name_zh_TW = aa[6];
                name_en_US = aa[7];
                
            }
            // An eight-part line carries no English width, so the general width is reused:
            // "Code@1@0@2@80@a@b@Code" leaves Width_en_US = "80".
            if (aa.Length == 8)
            {
                Width_en_US = width;
            }
            else if (aa.Length > 8)
            {
                Width_en_US = aa[8];
            }
        }

        public string getName()
        {
            // Any other language, including null, falls back to the simplified Chinese name.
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
            return name_zh_CN;
        }

        /// <summary>
        /// 获得当前语言下的列宽度
        /// </summary>
        /// <returns></returns>
        public string GetColumnWidth()
        {
            // Only en-US has its own width; zh-TW and every other language share width.
            if(GlobalValues.currentLanguage == "en-US")
            {
                return Width_en_US;
            }
            return width;
        }

        /// <summary>
        /// 设置当前的列宽度
        /// </summary>
        /// <param name="width"></param>
        public void SetColumnWidth(int width)
        {
            // Writes the same field that GetColumnWidth reads for the current language, so a get
            // right after a set returns the value just set.
            if (GlobalValues.currentLanguage == "en-US")
            {
                Width_en_US =width.ToString();
                return;
            }
            this.width = width.ToString();
        }
    }
}
