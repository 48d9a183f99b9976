/*
 * Keeps the player's saved progress in one shared instance, plus static fields for dish
 * development that sit outside any instance. GetInstance builds the instance on first use and then
 * keeps returning it. Create swaps in a fresh instance and also resets the development statics, so
 * a new game must go through Create for those statics to start over. Table and Book build the
 * zero-filled jagged arrays that the field initializers use, so each new instance starts with
 * empty ledgers and graphs. DEBUG_MENU_OPEN and CPOINT_STR are static too, but Create leaves them
 * as they are.
 */
namespace data
{
    /// <summary>プレイヤーの進行状況 (セーブされる状態).</summary>
    public partial class PlayerData
    {
        /// <summary>
        /// Null until GetInstance or Create first runs. Create overwrites it even when one exists,
        /// and any code still holding the old object keeps seeing that object's values.
        /// </summary>
        static global::data.PlayerData instance_;

        public static global::data.PlayerData GetInstance()
        {
            // Only the first call constructs an instance; later calls return the same object until
            // Create replaces it.
            if (instance_ == null)
            {
                instance_ = new global::data.PlayerData();
            }
            return instance_;
        }

        /// <summary>
        /// 新しいゲーム用に作り直す. 料理開発の静的な状態も最初に戻す.
        /// </summary>
        public static global::data.PlayerData Create()
        {
            instance_ = new global::data.PlayerData();
            // Static fields belong to the class, not the instance, so a new instance alone would
            // carry them over from the previous game. Each one is reset here to the same value its
            // own initializer gives.
            develFinsh_menu = new global::data.Menu();
            mdev_graphParam1 = new int[8];
            mdev_graphParam2 = new int[8];
            mdev_index = 0;
            menu_stren = new global::data.Menu();
            menuDev_selectClerk = null;
            menuDev_selectFood = new global::data.Food[2];
            menuDev_selectMenu = null;
            study_state = 0;
            return instance_;
        }

        /// <summary>n × m の表.</summary>
        static T[][] Table<T>(int n, int m)
        {
            // Every row is allocated up front, so t[i][j] can be used for all i < n and j < m
            // without null checks. For example, Table<int>(3, 12) gives three rows of twelve
            // zeros.
            T[][] t = new T[n][];
            for (int i = 0; i < n; i++)
            {
                t[i] = new T[m];
            }
            return t;
        }

        /// <summary>[n][1][12 か月][0:収入, 1:支出] の帳簿.</summary>
        static int[][][][] Book(int n)
        {
            int[][][][] b = new int[n][][][];
            for (int i = 0; i < n; i++)
            {
                // The second dimension always has length 1, so index 0 is its only valid value.
                // For example, Book(3)[2][0][11][1] is the expense slot of entry 2 in the twelfth
                // month.
                b[i] = new int[][][] { Table<int>(12, 2) };
            }
            return b;
        }

        public int AREA_MOVE_CNT;
        /// <summary>クリアポイントの項目ごとの {数値, 点}.</summary>
        public long[][] clear_point = Table<long>(6, 2);
        public int clerk_skillSet_index;
        /// <summary>店員編成の左の列: {0, 店の番号} と最後に控室の {1, 0}.</summary>
        public global::java.util.Vector clerkM_menu = new global::java.util.Vector();
        /// <summary>雇っている店員の id (JInteger).</summary>
        public global::java.util.Vector clerks = new global::java.util.Vector();
        /// <summary>控室にいる店員の id (JInteger).</summary>
        public global::java.util.Vector clerks_stock = new global::java.util.Vector();
        /// <summary>クリアポイントの項目 {名前, 単位}. 0:所持金, 1:店舗, 2:店員, 3:ﾚｼﾋﾟ, 4:客層, 5:人気.</summary>
        public static string[][] CPOINT_STR = {
            new string[] { "所持金", "円" },
            new string[] { "店舗の数", "店" },
            new string[] { "店員の数", "人" },
            new string[] { "発見したﾚｼﾋﾟ", "種" },
            new string[] { "来店した客層", "組" },
            new string[] { "お店の人気", "点" }
        };
        public static bool DEBUG_MENU_OPEN;
        public static global::data.Menu develFinsh_menu = new global::data.Menu();
        /// <summary>
        /// Starts at 1 rather than the default 0.
        /// </summary>
        public int extendable_num_ = 1;
        public int flg_androidAddEvent;
        public bool flg_seeMenuSelectWindow;
        public int flg_storePopularOver50;
        public global::java.util.Vector fs_ary = new global::java.util.Vector();
        public int fs_end;
        /// <summary>
        /// Five entries, paired by index with fs_strCnt.
        /// </summary>
        public string[] fs_str = { "", "", "", "", "" };
        public int[] fs_strCnt = new int[5];
        /// <summary>食材探しで見つけた {食材, メニュー, お金}.</summary>
        public int[] getFsItem_now = new int[3];
        public int guest_task;
        /// <summary>新規開店で選んだ最初のメニュー (0:和食, 1:中華, 2:洋食, 3:軽食).</summary>
        public int initMenuSelect_;
        public global::data.Menu mdev_expect = new global::data.Menu();
        /// <summary>
        /// Static and reset by Create to eight zeroed slots, as are mdev_graphParam2 and
        /// mdev_index.
        /// </summary>
        public static int[] mdev_graphParam1 = new int[8];
        public static int[] mdev_graphParam2 = new int[8];
        public static int mdev_index;
        public static global::data.Menu menu_stren = new global::data.Menu();
        /// <summary>開発の一覧のスクロール (0:店員, 1:メニュー, 2, 3:食材).</summary>
        public int[] menuDev_scrollValue = new int[4];
        public static global::data.ClerkData menuDev_selectClerk;
        public static global::data.Food[] menuDev_selectFood = new global::data.Food[2];
        public static global::data.Menu menuDev_selectMenu;
        /// <summary>持っている店 (3 枠, 空きは null). AppData.store_ の店を指す.</summary>
        public global::data.Store[] now_store = new global::data.Store[3];
        public int nowStoreNum;
        /// <summary>店ごとの売上 [店の番号][0][月][0:収入, 1:支出].</summary>
        public int[][][][] player_income = Book(3);
        /// <summary>項目ごとの収支 [0:建設費, 1:店舗, 2:店員, 3:投資, 4:その他][0][月][0:収入, 1:支出].</summary>
        public int[][][][] player_report = Book(5);
        /// <summary>店ごとの来客数 [店の番号][月].</summary>
        public int[][] player_restComeNum = Table<int>(3, 12);
        public long player_yearhighIncome;
        /// <summary>パンプキン商会の品物 int[] {食材 id, 残り}.</summary>
        public global::java.util.Vector pumpkin_sellItem = new global::java.util.Vector();
        /// <summary>改装で選んでいるレイアウト {床, レジ, 壁}.</summary>
        public int[] reform_index = new int[3];
        public int s1_aryIndex;
        /// <summary>
        /// Starts at -1 instead of the default 0.
        /// </summary>
        public int s1_clerkId = -1;
        public int s1_page;
        public int s1_page2;
        public int selectFs_conquestIndex;
        public int selectFs_index;
        public string shef_comment = "";
        /// <summary>売上のグラフ [店の番号][月].</summary>
        public int[][] storeIncome = Table<int>(3, 12);
        public int storeIncome_max;
        public int storeIncome_min;
        /// <summary>店舗情報の数 {食材, 計画, ﾃｰﾌﾞﾙ, ﾚｼﾋﾟ, 客層, 店員}.</summary>
        public int[] storeInfoTop_param = new int[6];
        public int study_pt;
        public int study_pt_charm;
        public int study_pt_taste;
        /// <summary>料理開発の状態 (0 と 4 は開発していない).</summary>
        public static int study_state;
        public int subWin_topClerkId;
        public int subWindow_recipeSelect_;
    }
}
