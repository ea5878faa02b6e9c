using System.Collections.Generic;

namespace BaseLib
{
    /// <summary>
    /// 合约速查的一组匹配结果：keyIndex 是排序键（匹配位置或港股序号）
    /// </summary>
    public class SortData
    {
        public int keyIndex;
        public List<DataObj> dataList = new List<DataObj>();
    }

    /// <summary>
    /// 一条匹配结果：显示文字和匹配位置前的 0 的个数
    /// </summary>
    public class DataObj
    {
        public string str;
        public int zeroNum;
    }
}
