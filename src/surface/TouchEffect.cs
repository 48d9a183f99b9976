namespace surface
{
    public class TouchEffect
    {
        public int vx_;
    }
}
