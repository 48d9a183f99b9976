// Stand-in for the framework's save-file base (kairo.unity.util.PropertyBase): holds the byte-array entries.
namespace kairo.unity.util
{
    public class PropertyBase
    {
        public byte[][] bins;
    }
}
