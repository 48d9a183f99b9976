namespace surface
{
    public class GameView : global::kairo.unity.surface.SurfaceBase
    {
        public global::surface.TouchEffect AddEffect(int p0, int p1, int p2, int p3, global::kairo.unity.surface.TouchComponent p4) { throw new System.NotImplementedException(); } // GEN
        public static void AddTouch(int p0) { throw new System.NotImplementedException(); } // GEN
        public static void AddTouch(int p0, int p1, global::kairo.unity.surface.TouchOption p2) { throw new System.NotImplementedException(); } // GEN
        public static void AddTouch(int p0, global::kairo.unity.surface.TouchOption p1) { throw new System.NotImplementedException(); } // GEN
        public static void AddTouch(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, global::kairo.unity.ui.Seb p4, int p5, int p6) { throw new System.NotImplementedException(); } // GEN
        public static void AddTouch(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, global::kairo.unity.ui.Seb p4, int p5, int p6, global::kairo.unity.surface.TouchOption p7) { throw new System.NotImplementedException(); } // GEN
        public static void AddTouch(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); } // GEN
        public static void AddTouch(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, global::kairo.unity.surface.TouchOption p7) { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.surface.TouchComponent GetComponent(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public int GetGameHeight() { throw new System.NotImplementedException(); } // GEN
        public int GetGameWidth() { throw new System.NotImplementedException(); } // GEN
        public static global::surface.GameView GetInstance() { throw new System.NotImplementedException(); } // GEN
    }
}
