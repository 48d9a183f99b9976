namespace data
{
    public class PlayerData
    {
        public void AddNewClerk(int p0) { throw new System.NotImplementedException(); } // GEN
        public void AddNewStore(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public void Area_draw(global::kairo.unity.ui.Graphics p0, global::form.SubForm p1) { throw new System.NotImplementedException(); } // GEN
        public int AREA_MOVE_CNT;
        public void Area_setPos(int p0) { throw new System.NotImplementedException(); } // GEN
        public void Area_update(global::form.SubForm p0) { throw new System.NotImplementedException(); } // GEN
        public static void ChangeStudyState(int p0) { throw new System.NotImplementedException(); } // GEN
        public void ChMenuAndFoodNewMark() { throw new System.NotImplementedException(); } // GEN
        public long[][] clear_point;
        public void ClearCatchClerk() { throw new System.NotImplementedException(); } // GEN
        public int clerk_skillSet_index;
        public global::java.util.Vector clerkM_menu;
        public global::java.util.Vector clerks;
        public global::java.util.Vector clerks_stock;
        public static string[][] CPOINT_STR;
        public static void CustomerGetStoreEva(int p0, global::game.Human p1) { throw new System.NotImplementedException(); } // GEN
        public static bool DEBUG_MENU_OPEN;
        public static global::data.Menu develFinsh_menu;
        public void Draw_fs(global::kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); } // GEN
        public void Draw_manual(global::kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); } // GEN
        public void Draw_miniChara(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, bool p5) { throw new System.NotImplementedException(); } // GEN
        public void End_fs() { throw new System.NotImplementedException(); } // GEN
        public int extendable_num_;
        public void ExtendStore(int p0) { throw new System.NotImplementedException(); } // GEN
        public int flg_androidAddEvent;
        public bool flg_seeMenuSelectWindow;
        public int flg_storePopularOver50;
        public global::java.util.Vector fs_ary;
        public int fs_end;
        public string[] fs_str;
        public int[] fs_strCnt;
        public int[] getFsItem_now;
        public static global::data.PlayerData GetInstance() { throw new System.NotImplementedException(); } // GEN
        public string GetMDevCommentUeito() { throw new System.NotImplementedException(); } // GEN
        public int GetSalaryPay() { throw new System.NotImplementedException(); } // GEN
        public int guest_task;
        public bool Init_fs() { throw new System.NotImplementedException(); } // GEN
        public void Init_manual() { throw new System.NotImplementedException(); } // GEN
        public void Init_miniChara() { throw new System.NotImplementedException(); } // GEN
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
        public void MoveStore(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public global::data.Store[] now_store;
        public int nowStoreNum;
        public int[][][][] player_income;
        public int[][][][] player_report;
        public int[][] player_restComeNum;
        public long player_yearhighIncome;
        public void Proc_clerkChange(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void Proc_clerkStock(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public global::java.util.Vector pumpkin_sellItem;
        public int[] reform_index;
        public void RefreshStoreParam() { throw new System.NotImplementedException(); } // GEN
        public void ResetClerkWorkMonthNum() { throw new System.NotImplementedException(); } // GEN
        public int s1_aryIndex;
        public int s1_clerkId;
        public int s1_page;
        public int s1_page2;
        public int selectFs_conquestIndex;
        public int selectFs_index;
        public int SelectMoveStoreIndex(int p0) { throw new System.NotImplementedException(); } // GEN
        public int SelectMoveStoreIndexUpDown(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetClearPoint() { throw new System.NotImplementedException(); } // GEN
        public void SetClerkBelongStoreId() { throw new System.NotImplementedException(); } // GEN
        public void SetClerkRestroomToStore(global::data.ClerkData p0) { throw new System.NotImplementedException(); } // GEN
        public void SetGetItem_fs() { throw new System.NotImplementedException(); } // GEN
        public void SetHumanAppearData(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetMDevComment(global::data.Menu p0, global::data.Menu p1) { throw new System.NotImplementedException(); } // GEN
        public void SetMDevGraphParam(global::data.Menu p0, global::data.Menu p1) { throw new System.NotImplementedException(); } // GEN
        public void SetStoreIncomeGraph(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetTable(global::game.Map map) { throw new System.NotImplementedException(); } // GEN
        public string shef_comment;
        public void Start_developMenu(global::data.Menu p0, global::data.Food p1, global::data.Food p2) { throw new System.NotImplementedException(); } // GEN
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
        public void Updat_manual() { throw new System.NotImplementedException(); } // GEN
        public void Update_btmBar() { throw new System.NotImplementedException(); } // GEN
        public void Update_fs() { throw new System.NotImplementedException(); } // GEN
        public void Update_subWinTopClerkId() { throw new System.NotImplementedException(); } // GEN
    }
}
