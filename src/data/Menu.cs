namespace data
{
    /// <summary>料理 (menu.json).</summary>
    public partial class Menu
    {
        /// <summary>分類 1 ～ 5 (CATEGORY_M_NAME の添字, 0 は「全て」).</summary>
        public int category_;
        public static string[] CATEGORY_F_NAME = { "全て", "野菜", "肉", "魚介", "穀物", "卵・乳", "果物", "調味料" };
        public static string[] CATEGORY_M_NAME = { "全て", "和食", "中華", "洋食", "軽食", "甘味" };
        /// <summary>料理と食材の相性 [料理 id][食材 id] (0:抜群 ～ 4:最悪, MATCH_STR の添字). compatibility.json.</summary>
        public static int[][] COMPATIBILITY_MENUFOOD;
        public int devel_num_;
        public string en_explain_;
        /// <summary>1 &lt;&lt; (1 + n): 新規開店の n 番の最初のメニュー (0:和食, 1:中華, 2:洋食, 3:軽食).</summary>
        public int flag_;
        public int haveNum_;
        public int icon_;
        public int id_;
        public static string[] MATCH_STR = { "抜群", "良い", "普通", "いまいち", "最悪" };
        /// <summary>魅力 (1000 倍の値).</summary>
        public int menu_charm_;
        /// <summary>味 (1000 倍の値).</summary>
        public int menu_taste_;
        /// <summary>ごちそうしたときの吹き出し (0:食べる前, 1:効果なし, 2:少し上がった, 3:大きく上がった).</summary>
        public static string[] MENUPROVIDE_MEM = { "いただきます", "うーん…", "おいしい!", "最高!" };
        /// <summary>{種類 (0:経験値, 1:魅力, 2:速度, 3:調理), 上げる量, 上がった量}.</summary>
        public static int[] MENUPROVIDE_UPPARAM = new int[3];
        public static int menuSet_index;
        public static int menuSet_storeIndex;
        public static int menuStren_foodId;
        public string name_;
        public bool new_;
        public int rank_;
        /// <summary>0:未発見, 1:持っている.</summary>
        public int state_;
        public static int[] subwin_categoryId = { 0, 1, 2, 3, 4, 5 };
        public static global::java.util.Vector[] subwin_disp = { new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector() };
        public static global::java.util.Vector[] subwin_dispAll = { new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector(), new global::java.util.Vector() };
        /// <summary>8 つの要素 (健康, 頭脳, 食感, 香り, 豪華, 量, 珍しさ, カリスマ, 0 ～ 100).</summary>
        public int[] v_param_ = new int[8];
    }
}
