// Stand-in for java.lang.String's constructor and static helpers.
namespace java.lang
{
    public static class JString
    {
        /// <summary>new String(s)（.NET の文字列は不変なのでそのまま）.</summary>
        public static string New(string s)
        {
            return s;
        }

        public static string ValueOf(int i)
        {
            return i.ToString();
        }
    }
}
