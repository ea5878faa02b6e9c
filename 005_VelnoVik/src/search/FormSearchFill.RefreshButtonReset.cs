/*
 * Adds a private method to the form, CallFreshBtnReset, whose only work is to call FreshBtnReset
 * on the same form instance.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using BaseLib;
using WeifenLuo.WinFormsUI.Docking;
using CommonClassLib;
using ZalveVia.Trading.CTP;

namespace VelnoVik.search
{
    public partial class FormSearchFill : DummyDoc, FormInterface
    {
        private void CallFreshBtnReset()
        {
            FreshBtnReset();
        }
    }
}
