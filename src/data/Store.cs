namespace data
{
    /// <summary>店 (store.json). PlayerData.now_store[] はここの店を指す.</summary>
    public partial class Store
    {
        /// <summary>実施中の経営計画 (ManagePlan.id_, なしは -1).</summary>
        public int acting_leaderInstructId_ = -1;
        /// <summary>拡張の回数ごとのホールの席数.</summary>
        public int[] capa_hallNum_;
        /// <summary>拡張の回数ごとのキッチンの席数.</summary>
        public int[] capa_kitNum_;
        /// <summary>ホールの店員 id (空きは -1). 長さは今の席数.</summary>
        public int[] clerk_hall;
        /// <summary>キッチンの店員 id (空きは -1). 長さは今の席数.</summary>
        public int[] clerk_kitchen;
        /// <summary>{出店, 1回目の拡張, 2回目の拡張} の費用.</summary>
        public int[] cost_;
        public int extend_num;
        /// <summary>世代ごとの人気 {テーブル, レイアウト} (0 ～ 100). SetPopularEvaFromSubForm が作る.</summary>
        public static int[][] generation_eva = {
            new int[2], new int[2], new int[2], new int[2], new int[2], new int[2]
        };
        public int id_;
        /// <summary>店内メニューの料理 id (空きは 99).</summary>
        public int[] menu_set;
        public string name_;
        public int root_floor_;
        public int root_regi_;
        public int root_wall_;
    }
}
