// Stand-in for outside code that is not here: written from its callers.
namespace java.util
{
    public class JCalendar
    {
        public int Get(int field) { throw new System.NotImplementedException(); } // GEN
        public static global::java.util.JCalendar GetInstance() { throw new System.NotImplementedException(); } // GEN
        public const int HOUR_OF_DAY = 0; // GEN
        public const int MILLISECOND = 0; // GEN
        public const int MINUTE = 0; // GEN
        public const int SECOND = 0; // GEN
        public void SetTime(global::java.util.JDate p0) { throw new System.NotImplementedException(); } // GEN
        public void SetTimeInMillis(long p0) { throw new System.NotImplementedException(); } // GEN
    }
}
