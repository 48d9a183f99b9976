// Stand-in for outside code that is not here: written from its callers.
namespace main
{
    public class LogMonitorManager
    {
        public void CreatePlayerReport(string p0, string p1, string p2, string p3) { throw new System.NotImplementedException(); } // GEN
        public static global::main.LogMonitorManager GetInstance() { throw new System.NotImplementedException(); } // GEN
        public void LoginReport(string p0, string p1, global::main.BuriedPointData p2) { throw new System.NotImplementedException(); } // GEN
    }
}
