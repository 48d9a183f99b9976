// Stand-in for java.lang.String's instance methods, as static helpers.
namespace java.lang
{
    public static class StringEx
    {
        public static bool EqualsIgnoreCase(string s, string other)
        {
            return string.Equals(s, other, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>長さ. null (ソフトキーの表示名が無いときなど) は 0.</summary>
        public static int Length(string s)
        {
            return s == null ? 0 : s.Length;
        }
    }
}
