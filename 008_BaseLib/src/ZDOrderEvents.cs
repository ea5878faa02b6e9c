/*
 * Holds one global static delegate that code invokes when order data changes.
 */
using BaseLib.Bean;
using CommonClassLib;
using System;

namespace BaseLib
{
    public class ZDOrderEvents
    {
        /// <summary>
        /// 委托数据修改(新增、撤单、成交)
        /// </summary>
        public static EventHandler<ZDOrderChangedEventArgs> OnOrderChanged;

    }
}
