// Stand-in for outside code that is not here: written from its callers.
namespace java.lang
{
    public static class StringEx
    {
        public static bool EqualsIgnoreCase(string p0, string p1) { throw new System.NotImplementedException(); } // GEN
        public static int Length(string p0) { throw new System.NotImplementedException(); } // GEN
    }
}
