/*
 * Declares two label click handlers on this partial form class; both bodies are empty, so these
 * clicks run no code here.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormParamSet : DummyDoc, FormInterface
    {
        private void label_Quick_Buy_1_Vol_Unit_Futures_Click(object sender, EventArgs e)
        { }

        private void label_Quick_Sale_2_Vol_Unit_Futures_Click(object sender, EventArgs e)
        { }
    }
}
