// Stand-in for outside code that is not here: written from its callers.
namespace java.lang
{
    public class JInteger
    {
        public JInteger(int p0) { }
        public int IntValue() { throw new System.NotImplementedException(); } // GEN
        public static int ParseInt(string p0) { throw new System.NotImplementedException(); } // GEN
    }
}
