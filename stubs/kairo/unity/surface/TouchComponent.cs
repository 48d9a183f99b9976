// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.surface
{
    public class TouchComponent
    {
        public int id;
        public int paintX;
        public int paintY;
        public void SetPaint(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public int value;
    }
}
