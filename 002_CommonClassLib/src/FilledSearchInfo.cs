using System;

namespace CommonClassLib
{
    /// <summary>
    /// 成交查询: the request of a fill list (FILLEDSEARCH), by user.
    /// </summary>
    [Serializable]
    public class FilledSearchInfo : NetParent
    {
        public string userId { get; set; }
        public string accountNo { get; set; }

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
            return "userId@accountNo";
        }
    }
}
