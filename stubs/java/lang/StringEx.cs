// Stand-in for java.lang.String's instance methods, as static helpers.
namespace java.lang
{
    public static class StringEx
    {
        public static bool EqualsIgnoreCase(string s, string other)
        {
            return string.Equals(s, other, System.StringComparison.OrdinalIgnoreCase);
        }

        public static int Length(string s)
        {
            return s.Length;
        }
    }
}
