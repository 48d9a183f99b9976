// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public static class StringUtil
    {
        public static string Replace(string p0, string p1) { throw new System.NotImplementedException(); } // GEN
        public static string Replace(string p0, string p1, string p2) { throw new System.NotImplementedException(); } // GEN
        public static string[] Split(string p0, string p1) { throw new System.NotImplementedException(); } // GEN
        public static string[] Split(string p0, string p1, bool p2, bool p3, bool p4) { throw new System.NotImplementedException(); } // GEN
    }
}
