// Stand-in for the publisher's account data (not signed in: empty user id, name and token).
namespace KairoLibrary.kairo.unity.ui
{
    public class SDKDataManager
    {
        public string GetUserID()
        {
            return string.Empty;
        }

        public string GetUserName()
        {
            return string.Empty;
        }

        public string GetUserToken()
        {
            return string.Empty;
        }
    }
}
