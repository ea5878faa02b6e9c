using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using FenneLio;
using TelnoRio.Common;
using DevExpress.XtraGrid.Views.Layout;

namespace VelnoVik
{
    public partial class FormTradeStockAM : BaseLib.DummyDoc, BaseLib.FormInterface
    {
    }
}
