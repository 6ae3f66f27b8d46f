/*
 * Turns a schedule into the /SC, /D, /SD and /ST arguments of schtasks /Create, one subclass per
 * kind of repetition. The base class holds and formats the time of day, and each subclass adds its
 * own day fields. The XmlInclude list lets a TimeScheduler-typed property be saved as XML and read
 * back as the right subclass, and the empty constructors serve that serializer.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace DralaDor.SchTasksSystem.TimeSchedulers
{
    /// <summary>
    /// When a task runs; the time is parsed from its "HH:mm" text.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(DailyTimeScheduler)), XmlInclude(typeof(WeeklyTimeScheduler)), XmlInclude(typeof(SingleTimeScheduler)), XmlInclude(typeof(MonthlyTimeScheduler))]
    public abstract class TimeScheduler
    {
        public DateTime Time { get; set; }

        protected TimeScheduler()
        {
        }

        protected TimeScheduler(string time)
        {
            // Parsed with the current culture; only the hour and minute are used later.
            Time = DateTime.Parse(time);
        }

        /// <summary>
        /// The schedule as the arguments of schtasks /Create.
        /// </summary>
        public abstract string GetSchTasksArguments();

        protected string startTime
        {
            // Invariant 24-hour text, so 9:05 in the evening gives "/ST 21:05".
            get { return "/ST " + Time.ToString("HH:mm", CultureInfo.InvariantCulture); }
        }
    }

    [Serializable]
    public class DailyTimeScheduler : TimeScheduler
    {
        public DailyTimeScheduler()
        {
        }

        public DailyTimeScheduler(string time) : base(time)
        {
        }

        public override string GetSchTasksArguments()
        {
            return "/SC DAILY " + startTime;
        }
    }

    [Serializable]
    public class WeeklyTimeScheduler : TimeScheduler
    {
        public DayOfWeek DayOfWeek { get; set; }

        public WeeklyTimeScheduler()
        {
        }

        public WeeklyTimeScheduler(string time, DayOfWeek dayOfWeek) : base(time)
        {
            DayOfWeek = dayOfWeek;
        }

        public override string GetSchTasksArguments()
        {
            // The first three letters of the English enum name, so Wednesday gives "WED".
            return "/SC WEEKLY /D " + DayOfWeek.ToString().Substring(0, 3).ToUpperInvariant() + " " + startTime;
        }
    }

    [Serializable]
    public class SingleTimeScheduler : TimeScheduler
    {
        public DateTime Date { get; set; }

        public SingleTimeScheduler()
        {
        }

        public SingleTimeScheduler(string time, DateTime date) : base(time)
        {
            Date = date;
        }

        public override string GetSchTasksArguments()
        {
            // Invariant culture keeps the slashes, giving month, day and four-digit year.
            return "/SC ONCE /SD " + Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " " + startTime;
        }
    }

    [Serializable]
    public class MonthlyTimeScheduler : TimeScheduler
    {
        public int DayOfMonth { get; set; }

        public MonthlyTimeScheduler()
        {
        }

        public MonthlyTimeScheduler(string time, int dayOfMonth) : base(time)
        {
            DayOfMonth = dayOfMonth;
        }

        public override string GetSchTasksArguments()
        {
            // A day of 15 at 14:30 gives "/SC MONTHLY /D 15 /ST 14:30".
            return "/SC MONTHLY /D " + DayOfMonth + " " + startTime;
        }
    }
}
