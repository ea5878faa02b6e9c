/*
 * Carries one rate-limit change record for a client as seven positional fields: who changed, what
 * kind of change, the module type, the query and trade limits, and a timestamp. MyReadString
 * splits the text on AIODefines.Split and assigns the parts by index. MyToString joins the same
 * seven properties with a literal "@".
 */
using System;
using System.Linq;
using System.Text;

namespace CommonClassLib
{
    public class BellenoMessage : NetParent
    {
        /// <summary>
        /// 客户号
        /// </summary>
        public string clientNo { get; set; }

        /// <summary>
        /// 修改类型 新增 修改
        /// </summary>
        public string modifyType { get; set; }

        /// <summary>
        /// 类型 客户模块(CLIENT) 或者 Api模块(API)
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 是否时Api 
        /// </summary>
        public string isApi { get; set; }

        /// <summary>
        /// 查询tps
        /// </summary>
        public int searchBelleno { get; set; }

        /// <summary>
        /// 交易tps
        /// </summary>
        public int tradeBelleno { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime modifyTime { get; set; }

        /// <summary>
        /// Expects at least seven parts. With fewer, the indexing throws IndexOutOfRangeException
        /// partway through, and the properties before the missing index have already been assigned.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] strArr = temp.Split(AIODefines.Split);
            this.clientNo = strArr[0];
            this.modifyType = strArr[1];
            this.type = strArr[2];
            this.isApi = strArr[3];
            this.searchBelleno = CommonFunction.StringToInt(strArr[4]);
            this.tradeBelleno = CommonFunction.StringToInt(strArr[5]);
            this.modifyTime = CommonFunction.StringToDateTime(strArr[6]);
        }

        public override string MyToString()
        {
            StringBuilder sb = new StringBuilder();
            // The modifyTime text follows the current culture's DateTime format, as do the two
            // integers, so the text depends on the machine that writes it.
            sb.Append(clientNo).Append("@").Append(modifyType).Append("@").Append(type).Append("@").Append(isApi).Append("@").Append(searchBelleno).Append("@").Append(tradeBelleno).Append("@").Append(modifyTime);
            return sb.ToString();
        }
    }
}
