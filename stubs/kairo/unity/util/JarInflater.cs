// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.util
{
    public class JarInflater
    {
        public byte[] GetData(string name) { throw new System.NotImplementedException(); } // GEN
        public int GetSize(string p0) { throw new System.NotImplementedException(); } // GEN
    }
}
