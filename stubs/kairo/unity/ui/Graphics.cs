// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class Graphics
    {
        public void ClearRenderRect() { throw new System.NotImplementedException(); } // GEN
        public void ClipRect(float p0, float p1, float p2, float p3, bool p4) { throw new System.NotImplementedException(); } // GEN
        public void DrawImage(global::kairo.unity.ui.Image img, float x, float y) { throw new System.NotImplementedException(); } // GEN
        public void DrawImage(global::kairo.unity.ui.Image img, float x, float y, int sx, int sy, int sw, int sh) { throw new System.NotImplementedException(); } // GEN
        public void DrawLine(float p0, float p1, float p2, float p3, float p4) { throw new System.NotImplementedException(); } // GEN
        public void DrawRect(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); } // GEN
        public void DrawScaledImage(global::kairo.unity.ui.Image p0, float p1, float p2, float p3, float p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); } // GEN
        public void DrawString(long p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void DrawString(string p0, float p1, float p2) { throw new System.NotImplementedException(); } // GEN
        public void DrawString(string p0, float p1, float p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void DrawString2(string p0, float p1, float p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void DrawStringBold(string p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public void DrawText(string text, float x, float y, int w, int h) { throw new System.NotImplementedException(); } // GEN
        public void FillRect(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); } // GEN
        public static int GetColorOfRGB(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public static int GetColorOfRGB(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.ui.Font GetFont(global::kairo.unity.ui.Font p0) { throw new System.NotImplementedException(); } // GEN
        public int GetOriginX() { throw new System.NotImplementedException(); } // GEN
        public int GetOriginY() { throw new System.NotImplementedException(); } // GEN
        public static int HCENTER;
        public static int HLEFT;
        public void PopClip() { throw new System.NotImplementedException(); } // GEN
        public void PopFont() { throw new System.NotImplementedException(); } // GEN
        public void PopOrigin() { throw new System.NotImplementedException(); } // GEN
        public void PushFont(int p0) { throw new System.NotImplementedException(); } // GEN
        public void PushFont(global::kairo.unity.ui.Font p0) { throw new System.NotImplementedException(); } // GEN
        public static int RIGHT;
        public void Scale(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetColor(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetColor(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public void SetFlipMode(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetFont(global::kairo.unity.ui.Font p0) { throw new System.NotImplementedException(); } // GEN
        public void SetOrigin(float p0, float p1) { throw new System.NotImplementedException(); } // GEN
        public void SetRenderMode(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public void SetRenderRect(int x, int y, int w, int h) { throw new System.NotImplementedException(); } // GEN
    }
}
