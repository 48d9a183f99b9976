// Stand-in for the framework's 3D vector: a plain x/y/z holder.
namespace kairo.unity.m3d4.util3d
{
    public class Vector3D
    {
        public float x, y, z;

        public Vector3D() { }
    }
}
