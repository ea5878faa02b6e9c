/*
 * Defines two string shapes for a commodity's contract over a time span. MainContract is a plain
 * holder with no wire form. MainContractInfo serializes its four fields as one '@'-joined line and
 * reads them back by position.
 */
using System;

namespace CommonClassLib
{
    public class MainContract
    {
        public string commodityNo { get; set; }
        public string contractNo { get; set; }
        public string dateFrom { get; set; }
        public string dateTo { get; set; }
    }

    public class MainContractInfo : NetParent
    {
        public string FCommodityNo { get; set; }
        public string FContractNo { get; set; }
        public string FBeginTime { get; set; }
        public string FEndTime { get; set; }

        public override string MyToString()
        {
            return this.FCommodityNo + "@" + this.FContractNo + "@" + this.FBeginTime + "@" + this.FEndTime;
        }

        public override void MyReadString(string temp)
        {

            // Needs at least four segments. The begin and end times stay as raw strings and are
            // not parsed.
            string[] strArray = temp.Split('@');
            this.FCommodityNo = strArray[0];
            this.FContractNo = strArray[1];
            this.FBeginTime = strArray[2];
            this.FEndTime = strArray[3];

        }

        public static string MyPropToString()
        {
            return "FCommodityNo@FContractNo@FBeginTime@FEndTime";

        }
    }
}
