// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public static class Log
    {
        public static void Info(System.Exception p0) { throw new System.NotImplementedException(); } // GEN
        public static void Info(string p0, object p1) { throw new System.NotImplementedException(); } // GEN
    }
}
