/*
 * Represents a named event paired with a set of time intervals. It can test whether another timed
 * event is covered by this one, and it can merge another event's intervals into its own.
 */
using OBLAVIK.Common.Classes.DataStructure;

namespace OBLAVIK.Common.Classes.LTS
{
    //the class is used for timed event, such as a{3,4} represents a is allowed at time 3 or 4.
    public sealed class TimedEvent
    {
        public string EventName = null;
        public Intervals Intervals = null;

        public TimedEvent(string name)
        {
            this.EventName = name;
            Intervals = new Intervals();
        }

        public TimedEvent(string name, Intervals intervals)
            : this(name)
        {
            this.Intervals = intervals;
        }

        /// <summary>
        /// Returns true only when the names match and this event's intervals contain every interval
        /// of tevent, read as parallel lowerbounds/upperbounds entries. A tevent with the same name
        /// and no intervals therefore returns true.
        /// </summary>
        public bool Contains(TimedEvent tevent)
        {
            if (tevent.EventName == this.EventName)
            {
                for (int i = 0; i < tevent.Intervals.lowerbounds.Count; i++)
                {
                    if (!this.Intervals.ContainsInterval(tevent.Intervals.lowerbounds[i], tevent.Intervals.upperbounds[i]))
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        public void AddIntervals(TimedEvent tevent)
        {
            for (int i = 0; i < tevent.Intervals.lowerbounds.Count; i++)
            {
                this.Intervals.AddInterval(tevent.Intervals.lowerbounds[i], tevent.Intervals.upperbounds[i]);
            }
        }
    }
}
