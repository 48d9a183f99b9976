// Stand-in for outside code that is not here: written from its callers.
namespace java.lang
{
    public static class JSystem
    {
        public static void Arraycopy(System.Array src, int srcPos, System.Array dest, int destPos, int length) { throw new System.NotImplementedException(); } // GEN
        public static long CurrentTimeMillis() { throw new System.NotImplementedException(); } // GEN
    }
}
