using System;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 条件单删除（ConditionDel）：the condition order's sequence number and the front it was set
    /// through, sent with the delete request and read back from its reply.
    /// </summary>
    [Serializable]
    public class ConditionDelInfo : NetParent
    {
        public string conditionNo { get; set; }
        public string frontId { get; set; }

        public override string MyToString()
        {
            return PropsToString("conditionNo@frontId");
        }

        public override void MyReadString(string temp)
        {
            ReadProps("conditionNo@frontId", temp);
        }
    }
}
