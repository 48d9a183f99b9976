// Stand-in for outside code that is not here: written from its callers.
namespace KairoLibrary.kairo.unity.ui
{
    public class SDKDataManager
    {
        public string GetUserID() { throw new System.NotImplementedException(); } // GEN
        public string GetUserName() { throw new System.NotImplementedException(); } // GEN
        public string GetUserToken() { throw new System.NotImplementedException(); } // GEN
    }
}
