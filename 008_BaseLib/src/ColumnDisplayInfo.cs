using CommonClassLib;
using System;

namespace BaseLib
{
    /// <summary>
    /// Holds one grid column's settings, saved as a single '@'-separated line.
    /// </summary>
    public partial class ColumnDisplayInfo:NetParent
    {
        /// <summary>
        /// 列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度
        /// </summary>
        public const string PropertyNameString = "列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度";

        /// <summary>
        /// Not written by MyToString or set by MyReadString.
        /// </summary>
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



        public string getName()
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
            // Any other language falls back to the simplified Chinese name.
            return name_zh_CN;
        }


    }
}
