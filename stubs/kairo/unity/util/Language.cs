// Stand-in for the framework's language settings (kairo.unity.util.Language); Japanese is the language in force.
namespace kairo.unity.util
{
    public static class Language
    {
        public static bool English()
        {
            return false;
        }

        public static string GetLanguageCode()
        {
            return "ja";
        }

        public static bool Japanese()
        {
            return true;
        }

        /// <summary>ソフトキーのラベルを現在の言語にする（日本語ではそのまま）.</summary>
        public static string TranslateSoftLabel(string label)
        {
            return label;
        }
    }
}
