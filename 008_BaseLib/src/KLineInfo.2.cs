using System;

namespace BaseLib 
{
    public  partial class KLineInfo
    {
          //00007  A  IF
        public string commodityNo { get; set; }    //A  
        public string klineType { get; set; }           //结束时间
    }
}
