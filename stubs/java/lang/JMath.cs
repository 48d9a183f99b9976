// Stand-in for java.lang.Math.
namespace java.lang
{
    public static class JMath
    {
        /// <summary>
        /// For int.MinValue this throws OverflowException. Java's Math.abs returns
        /// Integer.MIN_VALUE instead.
        /// </summary>
        public static int Abs(int a)
        {
            return System.Math.Abs(a);
        }
    }
}
