// Stand-in for outside code that is not here: written from its callers.
namespace main
{
    public class SDKManager
    {
        public void AccountCenter() { throw new System.NotImplementedException(); } // GEN
        public static global::main.SDKManager GetInstance() { throw new System.NotImplementedException(); } // GEN
        public bool IsBStationChanel() { throw new System.NotImplementedException(); } // GEN
        public void OpenMicroNotice(string p0, string userId, string userName, string token, object p4) { throw new System.NotImplementedException(); } // GEN
        public void OpenQQGroup(System.Action<string> onResult) { throw new System.NotImplementedException(); } // GEN
        public void OpenTapWake() { throw new System.NotImplementedException(); } // GEN
    }
}
