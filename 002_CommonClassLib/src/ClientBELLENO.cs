/*
 * Holds one client's per-second query and trade limits with a registration date. MyToString turns
 * them into text joined by a literal "@", in the order: client number, query limit, trade limit,
 * date.
 */
using System;
using System.Linq;
using System.Text;

namespace CommonClassLib
{
    public class ClientBELLENO : NetParent
    {
        /// <summary>
        /// 客户号
        /// </summary>
        public string FClientNo { get; set; }

        /// <summary>
        /// 用户每秒查询tps
        /// </summary>
        public int FSearchBELLENO { get; set; }

        /// <summary>
        /// 用户交易tps
        /// </summary>
        public int FTradeBELLENO { get; set; }

        /// <summary>
        /// 添加日期
        /// </summary>
        public DateTime FRegDate { get; set; }

        public ClientBELLENO() { }

        /// <summary>
        /// Sets all four properties directly, with no check on range or null.
        /// </summary>
        public ClientBELLENO(string fClientNo, int fSearchBELLENO, int fTradeBELLENO, DateTime fRegDate)
        {
            this.FClientNo = fClientNo;
            this.FSearchBELLENO = fSearchBELLENO;
            this.FTradeBELLENO = fTradeBELLENO;
            this.FRegDate = fRegDate;
        }

        /// <summary>
        /// 信息串化
        /// </summary>
        /// <returns></returns>
        public override string MyToString()
        {
            StringBuilder sb = new StringBuilder();
            // The date and the two integers are written with the current culture's formatting.
            sb.Append(FClientNo).Append("@").Append(FSearchBELLENO).Append("@").Append(FTradeBELLENO).Append("@").Append(FRegDate);
            return sb.ToString();
        }

        /// <summary>
        /// The body is empty, so reading a string leaves every property at its current value.
        /// </summary>
        public override void MyReadString(string temp)
        {

        }

        public static string MyPropToString()
        {
            // Returns an empty string, so this type offers no header of field names.
            return "";
        }
    }
}
