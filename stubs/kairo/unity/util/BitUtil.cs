// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public static class BitUtil
    {
        public static bool Check(int flags, int bit) { throw new System.NotImplementedException(); } // GEN
        public static int On(int flags, int bit) { throw new System.NotImplementedException(); } // GEN
    }
}
