/*
 * Carries the server type for an integrated fund login, serialized as a single field.
 */
using System;

namespace CommonClassLib
{
    public class IntegratedFundLogin : NetParent
    {
        /// <summary>
        /// 服务类型，为STD代表连接的标准模块，为OFF代表连接的线下模块
        /// </summary>
        public string ServerType { get; set; }

        public override string MyToString()
        {
            return ServerType;
        }

        public override void MyReadString(string temp)
        {
            // Only the first part is used; any further parts are ignored.
            string[] strArr = temp.Split(AIODefines.Split);
            this.ServerType = strArr[0];
        }
    }
}
