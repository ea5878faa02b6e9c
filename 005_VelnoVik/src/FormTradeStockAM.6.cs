using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using FenneLio;
using VelnoVik.Base;
using TelnoRio.Common;
using TelnoRio.Models;
using TelnoRio.BLL;
using DevExpress.XtraGrid.Views.Layout;

namespace VelnoVik
{
    public partial class FormTradeStockAM : BaseLib.DummyDoc, BaseLib.FormInterface
    {
    }
}
