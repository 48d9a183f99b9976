// Stand-in for java.util.Calendar: local time of a moment.
namespace java.util
{
    public class JCalendar
    {
        public const int HOUR_OF_DAY = 11;
        public const int MINUTE = 12;
        public const int SECOND = 13;
        public const int MILLISECOND = 14;

        System.DateTime time_;

        /// <summary>現在時刻のカレンダー.</summary>
        public static JCalendar GetInstance()
        {
            JCalendar cal = new JCalendar();
            cal.time_ = System.DateTime.Now;
            return cal;
        }

        public int Get(int field)
        {
            switch (field)
            {
                case HOUR_OF_DAY: return time_.Hour;
                case MINUTE: return time_.Minute;
                case SECOND: return time_.Second;
                case MILLISECOND: return time_.Millisecond;
            }
            // Only the four time-of-day fields are supported here, and any other field, such as a
            // date field, throws ArgumentException. java.util.Calendar.get answers every field it
            // defines.
            throw new System.ArgumentException("field " + field);
        }

        public void SetTime(JDate date)
        {
            SetTimeInMillis(date.time_);
        }

        public void SetTimeInMillis(long millis)
        {
            time_ = System.DateTimeOffset.FromUnixTimeMilliseconds(millis).LocalDateTime;
        }
    }
}
