using DevExpress.XtraTab;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 页签控件，加入了自定义风格标记和按名称查找页签
    /// </summary>
    public class ZDTabControl : XtraTabControl
    {
        /// <summary>
        /// 是否使用自定义风格
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        /// <summary>
        /// 名称为 key 的页签序号，没有为 -1
        /// </summary>
        public int IndexOfKey(string key)
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (TabPages[i].Name == key)
                    return i;
            }
            return -1;
        }
    }
}
