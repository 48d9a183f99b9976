// Stand-in for the publisher's analytics reporter (no network: reports go nowhere).
namespace main
{
    public class LogMonitorManager
    {
        static LogMonitorManager instance_;

        public static LogMonitorManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new LogMonitorManager();
            }
            return instance_;
        }

        public void CreatePlayerReport(string name, string saveFile, string state, string menuType)
        {
        }

        public void LoginReport(string name, string saveFile, BuriedPointData data)
        {
        }
    }
}
