/*
 * Adds to the partial form class one delegate type for methods that take a string and return
 * nothing.
 */
using System.Windows.Forms;

using TelnoRio;
using DevExpress.XtraLayout;
using CommonClassLib;
using BaseLib;
using GroupTradeLib;

namespace VelnoVik
{
    public partial class FormTradeFuturesOld : DummyDoc, FormInterface
    {
        public delegate void ShowFailMsg(string msg);
    }
}
