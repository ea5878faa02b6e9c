/*
 * Keeps a list of timed events and, once armed, calls at most one event handler per timer tick
 * when the local time of day falls inside an event's five-second window. registerEvent places each
 * new entry by its timeSpan. ready must be called before onTimer does anything. onTimer walks the
 * list in stored order, so the first matching entry wins.
 */
using System;
using System.Collections.Generic;

namespace CommonClassLib
{
    public class EventTrigger
    {
        /// <summary>
        /// The order of this list decides which event fires when windows overlap, because onTimer
        /// stops at the first match.
        /// </summary>
        List <EventDetail> eventList = new List<EventDetail>();

        private Boolean isReady = false;

        public void ready()
        {
            isReady = true;
        }

        public void registerEvent (EventDetail eventDetail)
        {
            if (eventList.Count == 0)
                eventList.Add(eventDetail);
            else if (eventList.Count == 1)
            {
                if (eventDetail.timeSpan.CompareTo (eventList[0].timeSpan) > 0)
                {
                    eventList.Add(eventDetail);
                }
                else
                {
                    // An equal time lands before the existing entry, because the test above needs
                    // strictly greater.
                    eventList.Insert(0, eventDetail);
                }
            }
            else
            {
                Boolean isInsert = false;
                // With two or more entries, the new one goes in only between the first
                // neighbouring pair it is strictly later than and strictly earlier than. An equal
                // time, or one outside every such pair, is appended at the end.
                for (int i = 0; i < eventList.Count - 1; i++)
                {
                    if (eventDetail.timeSpan.CompareTo(eventList[i].timeSpan) > 0 &&
                         eventDetail.timeSpan.CompareTo(eventList[i + 1].timeSpan) < 0)
                    {
                        eventList.Insert(i + 1, eventDetail);
                        isInsert = true;
                        break;
                    }
                }
                if (!isInsert)
                    eventList.Add(eventDetail);
            }
        }

        public void onTimer()
        {
            if (!isReady)
                return;

            DateTime dt = DateTime.Now;
            // Seconds since local midnight: 09:30:02 gives 34202, which falls in the window of an
            // event at 09:30:00 (34200 to 34204).
            int seconds = dt.Hour * 3600 + dt.Minute * 60 + dt.Second;
            for (int i = 0; i < eventList.Count; i++)
            {
                EventDetail eventDetail = eventList[i];
                if (seconds >= eventDetail.timeSpan.TotalSeconds && 
                    seconds < eventDetail.timeSpan.TotalSeconds + 5)
                {
                    // Every call inside the window fires the handler again; the break limits it to
                    // one handler per call.
                    eventDetail.eventHandler(eventDetail.eventID);
                    break;
                }
            }
        }
    }
}
