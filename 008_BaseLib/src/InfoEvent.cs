/*
 * Wraps an InfoData as the argument of the nested InfoEventHander delegate, which passes the
 * sender alongside it.
 */
using System;

namespace BaseLib
{
    public partial class InfoEvent
    {
        private InfoData eventArg;

        public InfoEvent(InfoData EventArg)
        {
            eventArg = EventArg;
        }

        public InfoData EventArg
        {
            get { return eventArg; }
            set { eventArg = value; }
        }

        public delegate void InfoEventHander(System.Object sender, InfoEvent e);

    }
}
