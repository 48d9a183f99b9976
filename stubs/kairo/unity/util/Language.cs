// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public static class Language
    {
        public static bool English() { throw new System.NotImplementedException(); } // GEN
        public static string GetLanguageCode() { throw new System.NotImplementedException(); } // GEN
        public static bool Japanese() { throw new System.NotImplementedException(); } // GEN
        public static string TranslateSoftLabel(string label) { throw new System.NotImplementedException(); } // GEN
    }
}
