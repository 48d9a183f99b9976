// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class Image
    {
        public int GetHeight() { throw new System.NotImplementedException(); } // GEN
        public int GetWidth() { throw new System.NotImplementedException(); } // GEN
        public static global::kairo.unity.ui.Image Load(byte[] data, global::kairo.unity.ui.Image.Format format, global::kairo.unity.ui.Image.Filter filter) { throw new System.NotImplementedException(); } // GEN
        public enum Filter
        {
        }
        public enum Format
        {
        }
    }
}
