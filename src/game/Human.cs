namespace game
{
    public class Human
    {
        public Human() { }
        public void AddCommandChangeSeb(int p0) { throw new System.NotImplementedException(); } // GEN
        public void AddCommandChangeState(int p0) { throw new System.NotImplementedException(); } // GEN
        public void AddCommandFlagOff(int p0) { throw new System.NotImplementedException(); } // GEN
        public void ClearScript() { throw new System.NotImplementedException(); } // GEN
        public int data_index;
        public int frame;
        public static int[][] IDLE_PARAM;
        public void Init(int p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public int map_id;
        public global::java.util.Vector older_menu;
        public void Proc_registPartChair(global::game.Human p0) { throw new System.NotImplementedException(); } // GEN
        public global::game.SetMath use_tableSetMath;
    }
}
