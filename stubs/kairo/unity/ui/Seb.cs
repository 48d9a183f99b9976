// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class Seb
    {
        public void Draw(global::kairo.unity.ui.Graphics p0, float p1, float p2, global::kairo.unity.ui.Image[] p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public void DrawFrame(global::kairo.unity.ui.Graphics p0, float p1, float p2, global::kairo.unity.ui.Image[] p3, int p4, int p5) { throw new System.NotImplementedException(); } // GEN
        public void Frame() { throw new System.NotImplementedException(); } // GEN
        public int[] GetBoundingRect() { throw new System.NotImplementedException(); } // GEN
    }
}
