// Stand-in for outside code that is not here: written from its callers.
namespace java.lang
{
    public static class JMath
    {
        public static int Abs(int p0) { throw new System.NotImplementedException(); } // GEN
    }
}
