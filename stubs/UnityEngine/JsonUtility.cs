// Stand-in for outside code that is not here: written from its callers.
namespace UnityEngine
{
    public static class JsonUtility
    {
        public static T FromJson<T>(string json) { throw new System.NotImplementedException(); } // GEN
    }
}
