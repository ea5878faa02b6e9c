/*
 * Adds a private ResetTradeButtons method to the partial FormSearchHold form, which does nothing
 * but call FreshBtnReset.
 */
using System.Windows.Forms;
using BaseLib;
using DevExpress.XtraGrid.Views.Grid;
using CommonClassLib;
using FenneLio;
using ZalveVia.Trading.CTP;

namespace VelnoVik.search
{
    public partial class FormSearchHold : DummyDoc , FormInterface
    {
        private void ResetTradeButtons()
        {
            FreshBtnReset();
        }
    }
}
