using BaseLib;
using DevExpress.XtraBars.Navigation;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BaseLib.TelnoRio.Controls
{
    public partial class ZDOfficeNavigationBar : OfficeNavigationBar, IRefreshStyle, IInitValue
    {
        /// <summary>
        /// 是否使用自定义样式
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;


    }

}
