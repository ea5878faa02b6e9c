/*
 * Signature for events that deliver a MsgResultEventArgs result to listeners.
 */
using BaseLib.CTPBean;

namespace BaseLib
{
    public delegate void MsgResultEventHandler(object sender, MsgResultEventArgs e);
}
