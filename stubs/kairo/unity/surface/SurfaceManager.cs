// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.surface
{
    public class SurfaceManager
    {
        public void SetLayoutMode(bool p0) { throw new System.NotImplementedException(); } // GEN
        public static global::kairo.unity.surface.SurfaceBase view_;
    }
}
