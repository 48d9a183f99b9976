// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class TextLayout
    {
        public TextLayout() { }
        public TextLayout(bool p0, bool p1) { }
        public static void Draw(global::kairo.unity.ui.Graphics p0, string p1, float p2, float p3, float p4, float p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); } // GEN
        public void Draw(global::kairo.unity.ui.Graphics p0, float p1, float p2) { throw new System.NotImplementedException(); } // GEN
        public void Draw(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void Flush() { throw new System.NotImplementedException(); } // GEN
        public void Frame() { throw new System.NotImplementedException(); } // GEN
        public int GetHeight() { throw new System.NotImplementedException(); } // GEN
        public void Init() { throw new System.NotImplementedException(); } // GEN
        public bool IsEnd() { throw new System.NotImplementedException(); } // GEN
        public void SetAnchor(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetColor(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetFontSize(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetLineSpace(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetSize(float p0, float p1) { throw new System.NotImplementedException(); } // GEN
        public void SetSpeed(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetText(string p0) { throw new System.NotImplementedException(); } // GEN
    }
}
