// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.surface
{
    public class TouchEvent
    {
        public global::kairo.unity.surface.TouchComponent component;
        public int type;
    }
}
