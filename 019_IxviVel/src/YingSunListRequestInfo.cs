using System;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 止盈损设置列表请求（GETYINGSUNLIST）：the user whose stop-loss/take-profit settings are asked for.
    /// </summary>
    [Serializable]
    public class YingSunListRequestInfo : NetParent
    {
        public string userId { get; set; }

        public override string MyToString()
        {
            return userId;
        }
    }
}
