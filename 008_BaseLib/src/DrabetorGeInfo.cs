/*
 * Holds display settings for two grid areas, the 行情 group and the 其他 group, plus the date and the
 * open, high, low, close and volume of one K-line bar. Most visual settings come in pairs: a Font
 * or Color field and a string field. Nothing in this class converts one into the other, so code
 * that loads or saves settings has to fill both sides itself. String settings start empty and
 * Color fields start as Color.Empty.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;

namespace BaseLib
{
    public class DrabetorGeInfo
    {
        /// <summary>
        /// Style key with the default "hei"; it is kept as a plain string and not checked against
        /// any list.
        /// </summary>
        public string drabetorGe_Style = "hei";

        /*行情*/
        public Font hangQing_Font; // 字体
        /// <summary>
        /// The font is also kept as separate name, type and size strings, all empty until set.
        /// </summary>
        public string hangQing_Font_Name = "";
        public string hangQing_Font_Type = "";
        public string hangQing_Font_Size = "";
        public Color hangQing_Font_Color_Header_C; // 表头字体颜色
        public string hangQing_Font_Color_Header = "";
        public Color hangQing_Font_Color_Data_C; // 数据字体颜色
        public string hangQing_Font_Color_Data = "";
        public Color hangQing_BackColor_Header_C; // 表头背景色
        public string hangQing_BackColor_Header = "";
        public Color hangQing_BackColor_Data_C; // 数据背景色
        public string hangQing_BackColor_Data = "";
        public string hangQing_Line_Height = "";// 数据行间距
        public Color hangQing_Data_Color_Up_C; // 涨幅颜色
        public string hangQing_Data_Color_Up = "";
        public Color hangQing_Data_Color_Down_C; // 跌幅颜色
        public string hangQing_Data_Color_Down = "";
        public Color hangQing_Selected_Border_Color_C; // 当前点击的商品边框颜色
        public string hangQing_Selected_Border_Color = "";
        public Color hangQing_Selected_Back_Color_C; // 当前点击的商品选择颜色
        public string hangQing_Selected_Back_Color = "";
        public Color hangQing_Data_Color_Change_C; // 涨跌显示文字颜色
        public string hangQing_Data_Color_Change = "";
        public Color hangQing_Data_Color_Same_C; // 无涨跌时显示文字颜色
        public string hangQing_Data_Color_Same = "";
        public string hangQing_Data_Compare_Base = ""; // 涨售以前收为基准
        public string hangQing_Change_Font_Light_Flag = "";// 商品行情数据值持续变化字体高亮显示
        public string hangQing_Change_BackColor_Light_Flag = "";// 商品行情数据值持续变化背景色高亮显示
        public string hangQing_Trade_Number_Light_Flag = "";// 增仓减仓颜色区分

        /* 其他*/
        public Font other_Font; // 字体
        public string other_Font_Name = "";
        public string other_Font_Type = "";
        public string other_Font_Size = "";
        public Color other_Font_Color_Header_C; // 表头字体颜色
        public string other_Font_Color_Header = "";
        public Color other_Font_Color_Data_C; // 数据字体颜色
        public string other_Font_Color_Data = "";
        public Color other_BackColor_Header_C; // 表头背景色
        public string other_BackColor_Header = "";
        public Color other_BackColor_Data_C; // 数据背景色
        public string other_BackColor_Data = "";
        public string other_Line_Height = "";// 数据行间距

        /* K线图时间属性*/
        public DateTime date = DateTime.Now;
        
        /// <summary>
        /// Bar values default to 0, while date is set to the local time when the object is created.
        /// </summary>
        public double open, high, low, close, volume;
    }
}
