// Stand-in for the framework's touch event: type (0 and 1 down, 5 tap, 6 up) and the touched component.
namespace kairo.unity.surface
{
    public class TouchEvent
    {
        public TouchComponent component;
        public int type;

        public TouchEvent(int type, TouchComponent component)
        {
            this.type = type;
            this.component = component;
        }
    }
}
