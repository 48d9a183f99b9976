// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public static class DebugUtil
    {
        public static void ShowMsg(string p0) { throw new System.NotImplementedException(); } // GEN
    }
}
