// Stand-in for outside code that is not here: written from its callers.
namespace java.lang
{
    public static class JString
    {
        public static string New(string p0) { throw new System.NotImplementedException(); } // GEN
        public static string ValueOf(int p0) { throw new System.NotImplementedException(); } // GEN
    }
}
