namespace data
{
    public partial class Menu
    {
        public int category_;
        public static string[] CATEGORY_F_NAME;
        public static string[] CATEGORY_M_NAME;
        public static int[][] COMPATIBILITY_MENUFOOD;
        public int devel_num_;
        public string en_explain_;
        public int flag_;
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
        public string name_;
        public bool new_;
        public int rank_;
        public int state_;
        public static int[] subwin_categoryId;
        public static global::java.util.Vector[] subwin_disp;
        public static global::java.util.Vector[] subwin_dispAll;
        public int[] v_param_;
    }
}
