namespace game
{
    public class HumanManager
    {
        public void AddClerk(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public global::java.util.Vector[] clerks_s;
        public static void Draw_clerk(global::kairo.unity.ui.Graphics g, global::game.Human h, int x, int y, int id, int p5, int p6, int jobInfo, bool p8, global::data.Job job) { throw new System.NotImplementedException(); } // GEN
        public static void Draw_clerk(global::kairo.unity.ui.Graphics g, global::game.Human h, int x, int y, int id, int p5, int p6, int jobInfo, bool p8, global::data.Job job, int sex) { throw new System.NotImplementedException(); } // GEN
        public static void Draw_clerk(global::kairo.unity.ui.Graphics g, global::game.Human h, int x, int y, int id, int p5, int p6, int jobInfo, bool p8, global::data.Job job, int sex, int faceImgId) { throw new System.NotImplementedException(); } // GEN
        public static void Draw_human(global::kairo.unity.ui.Graphics p0, global::game.Human p1, int p2, int p3, int p4, int p5, int p6, bool p7, global::data.Job p8, int p9) { throw new System.NotImplementedException(); } // GEN
        public global::game.Human GetHumanFromId(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public global::java.util.Vector GetHumans_s(int p0) { throw new System.NotImplementedException(); } // GEN
        public void OlderDish(int mapId, int tableIndex, int menuId) { throw new System.NotImplementedException(); } // GEN
    }
}
