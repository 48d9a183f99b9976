// Stand-in for the framework's language settings (kairo.unity.util.Language): the device's language is the
// environment variable GAME_LANG (ja, zh-CN, en-US, th-TH; ja when unset), read at each call.
namespace kairo.unity.util
{
    public static class Language
    {
        /// <summary>日本語以外 (英語を元にした表示) か.</summary>
        public static bool English()
        {
            return !Japanese();
        }

        public static string GetLanguageCode()
        {
            return System.Environment.GetEnvironmentVariable("GAME_LANG") ?? "ja";
        }

        public static bool Japanese()
        {
            return GetLanguageCode() == "ja";
        }

        /// <summary>ソフトキーのラベルを現在の言語にする（日本語ではそのまま）.</summary>
        public static string TranslateSoftLabel(string label)
        {
            return label;
        }
    }
}
