/*
 * A parameterless List of object with no added members, so it behaves exactly like its base list.
 */
using System.Collections.Generic;

namespace BaseLib
{
    /// <summary>
    /// 用于datagridview所使用的绑定数据结构，继承于List
    /// </summary>
    public class ItemList : List<object>
    {
        public ItemList()
        {}

    }
}
