namespace surface
{
    public class TouchEffectManager
    {
        public void AddEffect(global::surface.GamePad p0, int p1, int p2, int p3, global::kairo.unity.surface.TouchComponent p4, object p5) { throw new System.NotImplementedException(); } // GEN
        public void Clear() { throw new System.NotImplementedException(); } // GEN
        public static global::surface.TouchEffectManager GetInstance() { throw new System.NotImplementedException(); } // GEN
    }
}
