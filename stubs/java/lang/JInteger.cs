// Stand-in for java.lang.Integer: a boxed int, equal by value.
namespace java.lang
{
    public class JInteger
    {
        int value_;

        public JInteger(int value)
        {
            value_ = value;
        }

        public int IntValue()
        {
            return value_;
        }

        /// <summary>
        /// int.Parse here accepts whitespace around the digits. Java's Integer.parseInt rejects it
        /// with NumberFormatException.
        /// </summary>
        public static int ParseInt(string s)
        {
            return int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            return obj is JInteger && ((JInteger)obj).value_ == value_;
        }

        public override int GetHashCode()
        {
            return value_;
        }

        public override string ToString()
        {
            return value_.ToString();
        }
    }
}
