using System.Windows.Forms;
using BaseLib;
using ZalveVia.Trading.CTP;
using CommonClassLib;
using FenneLio;
using WeifenLuo.WinFormsUI.Docking;
namespace VelnoVik
{   
    public partial class FormTradeFuturesNew : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// 这是一个返回的信息提示框，有记录
        /// </summary>
        /// <param name="msg"></param>
        public delegate void ShowFailMsg(string msg);
    }
}
