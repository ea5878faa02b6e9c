using System;
using System.Linq;
using System.Text;

namespace CommonClassLib
{
    /// <summary>
    /// tps相关信息
    /// </summary>
    public class BELLENO : NetParent
    {

        /// <summary>
        /// 是否时api模块
        /// </summary>
        public string FIsAPI { get; set; }

        /// <summary>
        /// 查询tps
        /// </summary>
        public int FSearchBELLENO { get; set; }

        /// <summary>
        /// 交易tps
        /// </summary>
        public int FTradeBELLENO { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime FRegDate { get; set; }

        public override string MyToString()
        {
            StringBuilder sb = new StringBuilder();
            // Four fields joined with a literal "@": FIsAPI, FSearchBELLENO, FTradeBELLENO, FRegDate. The
            // FRegDate text follows the current culture's date format, so readers must share that
            // culture.
            sb.Append(FIsAPI).Append("@").Append(FSearchBELLENO).Append("@").Append(FTradeBELLENO).Append("@").Append(FRegDate);
            return sb.ToString();
        }

        public override void MyReadString(string temp)
        {
           
        }

        public static string MyPropToString()
        {
            return "";
        }
    }
}
