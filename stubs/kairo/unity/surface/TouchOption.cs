// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.surface
{
    public class TouchOption
    {
        public static global::kairo.unity.surface.TouchOption Create() { throw new System.NotImplementedException(); } // GEN
        public static global::kairo.unity.surface.TouchOption Create(int p0) { throw new System.NotImplementedException(); } // GEN
        public static global::kairo.unity.surface.TouchOption Drag(int p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.surface.TouchOption ExtendValues(int p0) { throw new System.NotImplementedException(); } // GEN
        public int flag;
        public global::kairo.unity.surface.TouchOption Flag(int flag) { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.surface.TouchOption Margin(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
    }
}
