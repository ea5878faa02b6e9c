/*
 * Holds a sub-client's full record as eleven strings and moves it as one '^'-separated line:
 * owning client, fund account, name, password, enabled flag, ID document type and number, phone,
 * type, and open and close dates. MyToString writes the fields in declaration order, and
 * MyReadString reads them back by index 0 to 10. MyPropToString lists the same names as a header.
 * A field added to one of the three must be added to all three at the same position. The password
 * travels in the line like any other field.
 */
using System;


namespace CommonClassLib
{
    /// <summary>
    /// 客子账户类型明细
    /// </summary>
    [Serializable()]
    public class subClientInfoDetail:NetParent
    {
        /// <summary>
        /// 主客户代码
        /// </summary>
        public string FClientNo { get; set; }

        /// <summary>
        /// 资金帐号
        /// </summary>
        public string FSubClientNo { get; set; }
        /// <summary>
        /// 子客户名称，可以是交易员姓名；受控操作员的姓名
        /// </summary>
        public string FSubClientName { get; set; }
        /// <summary>
        /// 子客户密码
        /// </summary>
        public string FSubClientPwd { get; set; }

        /// <summary>
        /// 状态：冻结，可用（null）
        /// </summary>
        public string FEnabled { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string FSubClientIDType { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string FSubClientID { get; set; }

        /// <summary>
        /// 交易员联系电话
        /// </summary>
        public string FSubClientTel { get; set; }


        /// <summary>
        /// 子客户类型
        /// </summary>
        public string FType { get; set; }


        /// <summary>
        /// 客户开户日期
        /// </summary>
        public string FSubClientOpenDate { get; set; }


        /// <summary>
        /// 客户销户日期
        /// </summary>
        public string FSubClientCloseDate { get; set; }

        /// <summary>
        /// 解析字符串
        /// </summary>
        public override string MyToString()
        {
            // Null values become empty segments, so an FEnabled left null, the available case per
            // its comment, is written as an empty string and reads back as "".
            string abcsde = FClientNo + "^" + FSubClientNo + "^" + FSubClientName + "^"
                + FSubClientPwd +"^"+ FEnabled +"^"+ FSubClientIDType +"^"+ FSubClientID +"^"+ FSubClientTel
                +"^"+ FType +"^"+ FSubClientOpenDate+  "^" + FSubClientCloseDate;

            return abcsde;
        }

        /// <summary>
        /// 读字符串转换成obj
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {

            // Needs eleven segments. A line with ten throws IndexOutOfRangeException at
            // FSubClientCloseDate after the other ten are assigned.
            string[] strArray = temp.Split('^');
            FClientNo = strArray[0];
            FSubClientNo = strArray[1];
            FSubClientName = strArray[2];
            FSubClientPwd = strArray[3];
            FEnabled = strArray[4];
            FSubClientIDType = strArray[5];
            FSubClientID = strArray[6];
            FSubClientTel = strArray[7];
            FType = strArray[8];
            FSubClientOpenDate = strArray[9];
            FSubClientCloseDate = strArray[10];

        }

        /// <summary>
        /// The header is split over two literals, and joined together they must give exactly eleven
        /// names with one '^' between each pair.
        /// </summary>
        public static string MyPropToString()
        {
            return "FClientNo^FSubClientNo^FSubClientName^FSubClientPwd^FEnabled^FSubClientIDType" +
                "^FSubClientID^FSubClientTel^FType^FSubClientOpenDate^FSubClientCloseDate";

        }


    }
}
