// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ad
{
    public class AdMobView
    {
        public static int GetAdHeight() { throw new System.NotImplementedException(); } // GEN
    }
}
