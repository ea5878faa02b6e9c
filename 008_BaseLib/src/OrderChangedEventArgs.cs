/*
 * Event arguments that carry one changed order of any type T in Order.
 */
using System;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 下单改变事件
    /// </summary>
    public class OrderChangedEventArgs<T> : EventArgs
    {
        public T Order { get; set; }
    }
}
