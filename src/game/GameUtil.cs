namespace game
{
    public class GameUtil
    {
        public static int Random(int p0) { throw new System.NotImplementedException(); } // GEN
        public static int RateConvert(int p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public static int RateConvert(int p0, int p1, int p2, int p3, int p4, bool p5) { throw new System.NotImplementedException(); } // GEN
        public static float SetAStop(float v, int t) { throw new System.NotImplementedException(); } // GEN
        public static float SetVStop(float v, int t) { throw new System.NotImplementedException(); } // GEN
    }
}
