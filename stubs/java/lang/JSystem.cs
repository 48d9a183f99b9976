// Stand-in for java.lang.System.
namespace java.lang
{
    public static class JSystem
    {
        /// <summary>
        /// Array.Copy widens primitive elements, for example copying an int array into a long
        /// array. System.arraycopy throws ArrayStoreException when the primitive types differ.
        /// </summary>
        public static void Arraycopy(System.Array src, int srcPos, System.Array dest, int destPos, int length)
        {
            System.Array.Copy(src, srcPos, dest, destPos, length);
        }

        public static long CurrentTimeMillis()
        {
            return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
