// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public class Property : global::kairo.unity.util.PropertyBase
    {
        public int[] ints;
        public long[] lngs;
        public string[] strs;
    }
}
