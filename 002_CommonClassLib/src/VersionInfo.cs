using System;

namespace CommonClassLib
{
    /// <summary>
    /// 版本信息: the current client version and the lowest version that may still log in (GETVERSION reply).
    /// </summary>
    [Serializable]
    public class VersionInfo : NetParent
    {
        public string version { get; set; }
        public string MustVersion { get; set; }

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
            return "version@MustVersion";
        }
    }
}
