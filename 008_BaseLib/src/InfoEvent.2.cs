using System;

namespace BaseLib
{
    /// <summary>
    /// Carries an InfoData payload; it does not derive from EventArgs, so handlers take the
    /// InfoEventHander signature.
    /// </summary>
    public partial class InfoEvent
    {

        public InfoEvent(InfoData EventArg)
        {
            this.eventArg = EventArg;
        }

    }
}
