// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class Font
    {
        public Font() { }
        public int GetSize() { throw new System.NotImplementedException(); } // GEN
        public static void PopLocalizeSetting() { throw new System.NotImplementedException(); } // GEN
        public static void PushLocalizeSetting(bool p0) { throw new System.NotImplementedException(); } // GEN
        public void SetSize(int p0, bool p1) { throw new System.NotImplementedException(); } // GEN
        public int StringWidth(string p0) { throw new System.NotImplementedException(); } // GEN
        public float StringWidthF(string p0) { throw new System.NotImplementedException(); } // GEN
    }
}
