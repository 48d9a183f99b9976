// Stand-in for the publisher's account service (not signed in; no network).
namespace main
{
    public class SDKManager
    {
        static SDKManager instance_;

        public static SDKManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new SDKManager();
            }
            return instance_;
        }

        public bool IsBStationChanel()
        {
            return false;
        }

        public void AccountCenter()
        {
        }

        public void OpenTapWake()
        {
        }

        public void OpenMicroNotice(string type, string userId, string userName, string token, object arg)
        {
        }

        /// <summary>チャットグループに入る（ここでは入れないので失敗の JSON を返す）.</summary>
        public void OpenQQGroup(System.Action<string> onResult)
        {
            onResult("{\"code\":\"0\"}");
        }
    }
}
