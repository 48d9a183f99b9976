// Stand-in for the framework's string helpers (kairo.unity.util.StringUtil).
namespace kairo.unity.util
{
    public static class StringUtil
    {
        /// <summary>text の &lt;0&gt;, &lt;1&gt; … をタブ区切りの arg の各項目で順に置き換える.</summary>
        public static string Replace(string text, string arg)
        {
            if (arg == null)
            {
                return text;
            }
            string[] args = arg.Split('\t');
            for (int i = 0; i < args.Length; i++)
            {
                text = text.Replace("<" + i + ">", args[i]);
            }
            return text;
        }

        /// <summary>text の from をすべて to に置き換える.</summary>
        public static string Replace(string text, string from, string to)
        {
            return text.Replace(from, to);
        }

        /// <summary>text を sep で分割する.</summary>
        public static string[] Split(string text, string sep)
        {
            return Split(text, sep, false, false, false);
        }

        /// <summary>text を sep で分割する. trim: 各項目の前後の空白を除く, skipEmpty: 空の項目を除く, once: 最初の sep でだけ分ける.</summary>
        public static string[] Split(string text, string sep, bool trim, bool skipEmpty, bool once)
        {
            System.StringSplitOptions options = System.StringSplitOptions.None;
            if (trim)
            {
                options |= System.StringSplitOptions.TrimEntries;
            }
            if (skipEmpty)
            {
                options |= System.StringSplitOptions.RemoveEmptyEntries;
            }
            return text.Split(sep, once ? 2 : int.MaxValue, options);
        }
    }
}
