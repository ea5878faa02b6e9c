/*
 * Runs callbacks at fixed times of day on a single thread-pool thread. Callers register every
 * event and then call ready, which sorts the list by time once and starts the loop; the loop reads
 * the list without a lock, so registration belongs before ready. The loop keeps an index into the
 * sorted list, sleeps until that event's time, calls its handler with the event ID and moves on.
 * After the last event it wraps to the first one and waits into the next day. It stops only after
 * the exit event fires on its configured day of week.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AuthCommon
{
    /// <summary>
    /// 事件细节
    /// </summary>
    public class EventDetail
    {
        public int eventID;                  //事件ID
        public TimeSpan timeSpan;            //触发时间       
        public OnEventFire eventHandler;     //事件处理
        /// <summary>
        /// Checked only for the event registered through registerExitEvent.
        /// </summary>
        public DayOfWeek exitDayOfWeek;      //结束事件
    }

    /// <summary>
    /// 事件触发器 ver:2
    /// </summary>
    public class EventTriggerV2
    {
        //事件列表
        private List<EventDetail> eventList = new List<EventDetail>();

        //当前位置
        private int index = -1;

        //结束事件ID
        private int exitEventId = -2;

        /// <summary>
        /// With no events nothing starts, so the loop never works on an empty list.
        /// </summary>
        public void ready()
        {
            if (eventList.Count > 0)
            {
                // Sorting here lets the loop find the next event by stepping forward from the
                // current index.
                eventList.Sort(new EventTriggerComparer());
                System.Threading.ThreadPool.QueueUserWorkItem(timerTask);
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        /// <param name="eventDetail"></param>
        public void registerEvent(EventDetail eventDetail)
        {
            eventList.Add(eventDetail);
        }

        /// <summary>
        /// 定时任务
        /// </summary>
        /// <param name="state"></param>
        private void timerTask(object state)
        {
            int sleepTime = -1;

            //持续循环,直到收到结束消息
            while (true)
            {
                TimeSpan now = DateTime.Now.TimeOfDay;

                if (index == -1)
                {
                    //第一次使用,需要按照时间计算应该放到第几个位置
                    if (TimeSpan.Compare(now, eventList[eventList.Count - 1].timeSpan) > 0)
                    {
                        //最大的时间都小于当前时间
                        //则把执行点重新放到列表开头
                        //并等到下一天
                        index = 0;
                        // Example: last event at 18:00, now 20:00, first event at 09:00 gives
                        // 09:00 + 24h - 20:00 = 13h.
                        sleepTime = (int)eventList[0].timeSpan.Add(TimeSpan.FromDays(1)).Subtract(now).TotalMilliseconds;
                    }
                    else
                    {
                        //通过比较发现还有小于当前时间的元素存在
                        for (int i = 0; i < eventList.Count; i++)
                        {
                            EventDetail ed = eventList[i];
                            // The first event strictly later than now becomes the next one, and
                            // earlier events wait until tomorrow. With events at 09:00, 12:00 and
                            // 15:00 and a start at 10:30, index is 1 and the wait is 1.5 hours.
                            if (TimeSpan.Compare(now, ed.timeSpan) < 0)
                            {
                                //保存执行点
                                index = i;
                                //等到该次数
                                sleepTime = (int)ed.timeSpan.Subtract(now).TotalMilliseconds;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Index 0 is reached after the last event has fired, so the first event is due
                    // tomorrow: after 15:00 the wait is 09:00 + 24h - 15:00 = 18h.
                    if (index == 0)
                    {
                        //说明已经送了一轮,需要等一天的时间计算
                        sleepTime = (int)eventList[0].timeSpan.Add(TimeSpan.FromDays(1)).Subtract(now).TotalMilliseconds;
                    }
                    else if (index <= eventList.Count - 1)
                    {
                        //如果在列表中间

                        //等到该次数
                        sleepTime = (int)eventList[index].timeSpan.Subtract(now).TotalMilliseconds;
                        // A handler that runs past the next event's time gives a negative wait.
                        // The wait is clamped to 0, so that event fires at once instead of being
                        // skipped.
                        if (sleepTime < 0)
                        {
                            sleepTime = 0;
                        }
                    }
                }
                if (sleepTime > 0)
                {
                    TimeSpan timeout = new TimeSpan(0, 0, 0, 0, sleepTime);
                    string timeoutStr = string.Format("{0}:{1}:{2},{3}", timeout.Hours, timeout.Minutes, timeout.Seconds, timeout.Milliseconds);
                    // The formatted timeout is only printed to the console.
                    Console.WriteLine("sleep: " + timeoutStr);
                    System.Threading.Thread.Sleep(sleepTime);
                }

                try
                {
                    //进行回调
                    eventList[index].eventHandler(eventList[index].eventID);

                    //判断是否退出事件
                    if (exitEventId == eventList[index].eventID && DateTime.Now.DayOfWeek == eventList[index].exitDayOfWeek)
                    {
                        // Leaving needs both the exit event's ID and today's day of week, so on
                        // other days the exit event fires like any other event.
                        break;
                    }
                }
                catch (Exception e)
                {
                    // A throwing handler is printed, and the loop moves on to the next event
                    // instead of ending the thread.
                    Console.WriteLine(e.ToString());
                }

                //在自增1,准备进入下一轮
                index = index + 1;
                // Wrapping to 0 makes the next pass wait for the first event of the following day.
                if (index == eventList.Count) index = 0;
            }
        }

        /// <summary>
        /// 注册退出点
        /// </summary>
        /// <param name="eventDetail"></param>
        public void registerExitEvent(EventDetail eventDetail)
        {
            // Only one exit ID is kept, so a second call replaces it, while both events stay in
            // the list.
            this.exitEventId = eventDetail.eventID;
            registerEvent(eventDetail);
        }
    }

    /// <summary>
    /// EventDetail 比较器
    /// </summary>
    class EventTriggerComparer : IComparer<EventDetail>
    {
        /// <summary>
        /// Nulls sort before any event. Otherwise order depends only on time of day, so events at
        /// equal times have no fixed order after sorting.
        /// </summary>
        public int Compare(EventDetail x, EventDetail y)
        {
            // Trap the null cases.            
            if (x == null && y == null) return 0;
            else if (x == null) return -1;
            else if (y == null) return 1;
            else
            {

                return TimeSpan.Compare(x.timeSpan, y.timeSpan);
            }
        }
    }
}
