using System.Windows.Forms;

using BaseLib;

namespace VelnoVik
{
    /// <summary>
    /// 国内股票主窗体
    /// </summary>
    public partial class FormTradeStockCN : DummyDoc, FormInterface
    {
        /// <summary>
        /// 窗体类型代号
        /// </summary>
        public static string userType = "2";
    }
}
