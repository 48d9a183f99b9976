// Stand-in for the framework's logger (kairo.unity.util.Log); prints to stderr only when Config.PRINT is on.
namespace kairo.unity.util
{
    public static class Log
    {
        public static void Info(System.Exception e)
        {
            if (global::kairo.common.cfg.Config.PRINT)
            {
                System.Console.Error.WriteLine(e);
            }
        }

        public static void Info(string msg, object arg)
        {
            if (global::kairo.common.cfg.Config.PRINT)
            {
                System.Console.Error.WriteLine(arg == null ? msg : msg + " " + arg);
            }
        }
    }
}
