using System.Collections.Generic;
using CommonFunction;

namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 一个指标: pic_Id is the panel it is drawn in (1 the price chart, 2-6 the sub-panels),
    /// pic_drawType how ("1" K-line, "2" line), and the lists its computed lines, settings and colours.
    /// </summary>
    public class PicPart
    {
        public int pic_Id;
        public string pic_Name;
        public string pic_drawName;
        public string pic_drawType;
        public bool pic_Selected;
        public List<DrawParamter> pic_D_Param = new List<DrawParamter>();
        public List<Paramter> pic_Value_Param = new List<Paramter>();
        public List<DrawColor> pic_Color_Param = new List<DrawColor>();
    }
}
