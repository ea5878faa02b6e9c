/*
 * Lets a list of key-value pairs be assigned straight to a dictionary variable through an implicit
 * conversion.
 */
using System.Collections.Generic;

namespace BaseLib
{
    /// <summary>
    /// 字典，可直接由键值对列表（如 GlobalFunctions.getListByKey 的结果）得到
    /// </summary>
    public class CustomerDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public static implicit operator CustomerDictionary<TKey, TValue>(List<KeyValuePair<TKey, TValue>> list)
        {
            var dic = new CustomerDictionary<TKey, TValue>();
            foreach (var item in list)
            {
                // The indexer overwrites, so a later pair with a repeated key wins: pairs (a,1)
                // then (a,2) give a mapped to 2, with no exception.
                dic[item.Key] = item.Value;
            }
            return dic;
        }
    }
}
