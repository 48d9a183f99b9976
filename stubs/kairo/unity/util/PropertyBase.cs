// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public class PropertyBase
    {
        public byte[][] bins;
    }
}
