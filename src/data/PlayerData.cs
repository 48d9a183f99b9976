namespace data
{
    public partial class PlayerData
    {
        public static global::data.PlayerData GetInstance() { throw new System.NotImplementedException(); } // GEN
        public int AREA_MOVE_CNT;
        public long[][] clear_point;
        public int clerk_skillSet_index;
        public global::java.util.Vector clerkM_menu;
        public global::java.util.Vector clerks;
        public global::java.util.Vector clerks_stock;
        public static string[][] CPOINT_STR;
        public static bool DEBUG_MENU_OPEN;
        public static global::data.Menu develFinsh_menu;
        public int extendable_num_;
        public int flg_androidAddEvent;
        public bool flg_seeMenuSelectWindow;
        public int flg_storePopularOver50;
        public global::java.util.Vector fs_ary;
        public int fs_end;
        public string[] fs_str;
        public int[] fs_strCnt;
        public int[] getFsItem_now;
        public int guest_task;
        public int initMenuSelect_;
        public global::data.Menu mdev_expect;
        public static int[] mdev_graphParam1;
        public static int[] mdev_graphParam2;
        public static int mdev_index;
        public static global::data.Menu menu_stren;
        public int[] menuDev_scrollValue;
        public static global::data.ClerkData menuDev_selectClerk;
        public static global::data.Food[] menuDev_selectFood;
        public static global::data.Menu menuDev_selectMenu;
        public global::data.Store[] now_store;
        public int nowStoreNum;
        public int[][][][] player_income;
        public int[][][][] player_report;
        public int[][] player_restComeNum;
        public long player_yearhighIncome;
        public global::java.util.Vector pumpkin_sellItem;
        public int[] reform_index;
        public int s1_aryIndex;
        public int s1_clerkId;
        public int s1_page;
        public int s1_page2;
        public int selectFs_conquestIndex;
        public int selectFs_index;
        public string shef_comment;
        public int[][] storeIncome;
        public int storeIncome_max;
        public int storeIncome_min;
        public int[] storeInfoTop_param;
        public int study_pt;
        public int study_pt_charm;
        public int study_pt_taste;
        public static int study_state;
        public int subWin_topClerkId;
        public int subWindow_recipeSelect_;
    }
}
