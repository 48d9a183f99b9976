// Stand-in for java.util.Date: the moment it was made.
namespace java.util
{
    public class JDate
    {
        internal long time_;

        public JDate()
        {
            time_ = global::java.lang.JSystem.CurrentTimeMillis();
        }
    }
}
