using System;

namespace BaseLib 
{
    public  class KLineInfo
    {
        public string MarketType { get; set; }   //HK  CN F1 A1
        public string exChangeNo { get; set; }    //HKEX SHSE CFFEX
        public string contactNo { get; set; }   //00007  A  IF
        public string commodityNo { get; set; }    //A  
        public string klineType { get; set; }   //8表示K线图  0其他
        /// <summary>
        /// Both bounds are nullable, so either may be left unset.
        /// </summary>
        public DateTime? timeFrom { get; set; }  //开始时间
        public DateTime? timeTo { get; set; }      //结束时间
    }
}
