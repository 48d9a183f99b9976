// Stand-in for the framework's debug message output (kairo.unity.util.DebugUtil); prints to stderr only when Config.PRINT is on.
namespace kairo.unity.util
{
    public static class DebugUtil
    {
        public static void ShowMsg(string msg)
        {
            if (global::kairo.common.cfg.Config.PRINT)
            {
                System.Console.Error.WriteLine(msg);
            }
        }
    }
}
