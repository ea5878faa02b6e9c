using System;

namespace CommonClassLib
{
    /// <summary>
    /// 条件单删除 (ConditionDel): the conditional order's sequence number and the front that placed it, sent with the
    /// delete request and read back from the server's answer.
    /// </summary>
    [Serializable]
    public class ConditionDelInfo : NetParent
    {
        public string conditionNo { get; set; }
        public string frontId { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        public static new string MyPropToString()
        {
            return "conditionNo@frontId";
        }
    }
}
