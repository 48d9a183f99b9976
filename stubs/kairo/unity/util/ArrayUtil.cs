// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public static class ArrayUtil
    {
        public static int GetLength(int[] p0) { throw new System.NotImplementedException(); } // GEN
    }
}
