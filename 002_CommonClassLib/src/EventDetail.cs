/*
 * Pairs an int event ID and a TimeSpan with an OnEventFire callback.
 */
using System;

namespace CommonClassLib
{
    public delegate void OnEventFire(int eventID);

    public class EventDetail
    {
        public int eventID;
        public TimeSpan timeSpan;
        public OnEventFire eventHandler;
    }
}
