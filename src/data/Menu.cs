namespace data
{
    public class Menu
    {
        public int category_;
        public static string[] CATEGORY_F_NAME;
        public static string[] CATEGORY_M_NAME;
        public static int[][] COMPATIBILITY_MENUFOOD;
        public static void CookEnd_setValue(global::data.Menu p0, global::data.Menu p1, bool p2) { throw new System.NotImplementedException(); } // GEN
        public static void CookStart_setValue(global::data.Menu p0, global::data.Menu p1, global::data.Food p2, global::data.Food p3) { throw new System.NotImplementedException(); } // GEN
        public static void CreateFinishMenu(global::data.Menu p0, global::data.Menu p1, global::data.Food p2, global::data.Food p3) { throw new System.NotImplementedException(); } // GEN
        public static void CreateFinishMenuStren(global::data.Menu p0, global::data.Menu p1, global::data.Food p2) { throw new System.NotImplementedException(); } // GEN
        public int devel_num_;
        public string en_explain_;
        public int flag_;
        public int GetMenuCost() { throw new System.NotImplementedException(); } // GEN
        public static int GetMenuPGrade(int p0) { throw new System.NotImplementedException(); } // GEN
        public int GetMenuPrice() { throw new System.NotImplementedException(); } // GEN
        public static int GetPriceGrade(int p0) { throw new System.NotImplementedException(); } // GEN
        public int haveNum_;
        public int icon_;
        public int id_;
        public static string[] MATCH_STR;
        public int menu_charm_;
        public int menu_taste_;
        public static string[] MENUPROVIDE_MEM;
        public static int[] MENUPROVIDE_UPPARAM;
        public static int menuSet_index;
        public static int menuSet_storeIndex;
        public static int menuStren_foodId;
        public static void MstrenEnd_setValue(global::data.Menu p0, global::data.Menu p1, bool p2, global::data.Food p3) { throw new System.NotImplementedException(); } // GEN
        public string name_;
        public bool new_;
        public int rank_;
        public static void RemoveMenuSet(global::data.Store p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public static void SetMenuProvideData(global::data.Menu p0) { throw new System.NotImplementedException(); } // GEN
        public static void SetMenuSet(global::data.Store p0, int p1, global::data.Menu p2) { throw new System.NotImplementedException(); } // GEN
        public int state_;
        public static int[] subwin_categoryId;
        public static global::java.util.Vector[] subwin_disp;
        public static global::java.util.Vector[] subwin_dispAll;
        public int[] v_param_;
    }
}
