// Stand-in for the framework's ad banner view: no ad is shown, so it takes no height.
namespace kairo.unity.ad
{
    public class AdMobView
    {
        public static int GetAdHeight()
        {
            return 0;
        }
    }
}
