// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.m3d4.util3d
{
    public class Vector3D
    {
        public Vector3D() { }
    }
}
