/*
 * Defines two packet types on CommonClassLib.NetInfo: a generic one carrying a typed payload, and
 * a client one tagged with an account user type.
 */
namespace BaseLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Media;


    public class NetInfo<T> : CommonClassLib.NetInfo where T: CommonClassLib.NetParent
    {
        public T Value { get; set; }

        /// <summary>
        /// Copies the payload's text into infoT before base formatting; with a null payload, infoT
        /// keeps its previous content.
        /// </summary>
        public override string MyToString()
        {
            try
            {
                if (this.Value != null)
                {
                    this.infoT = this.Value.MyToString();
                }
                return base.MyToString();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return base.MyToString();
        }
    }
    /// <summary>
    /// 客户端 数据报
    /// </summary>
    public class ClientNetInfo : CommonClassLib.NetInfo
    {
        /// <summary>
        /// 与某数据报对应的账户类型
        /// </summary>
        public ZDUserType UserType { get; private set; }

        /// <summary>
        /// The user type is fixed at construction, since its setter is private.
        /// </summary>
        public ClientNetInfo(ZDUserType type) {
            this.UserType = type;
        }
    }
}
