using System;

namespace CommonClassLib
{
    /// <summary>
    /// There is no constructor: eventID starts at 0 and timeSpan at TimeSpan.Zero.
    /// </summary>
    public class EventDetail
    {
        public int eventID;
        public TimeSpan timeSpan;
        public OnEventFire eventHandler;
    }
}
