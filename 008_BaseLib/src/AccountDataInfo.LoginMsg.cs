/*
 * Adds a settable LoginMsg string property to the partial AccountDataInfo class, with no logic of
 * its own.
 */
using CommonClassLib;
using System;
using System.Collections.Generic;

namespace BaseLib
{
    public partial class AccountDataInfo
    {
        #region 公共成员



        #endregion

        #region 私有成员




        #endregion

        #region 事件

        #endregion

        #region 构造方法

        #endregion



        public string LoginMsg { get; set; }











    }
}
