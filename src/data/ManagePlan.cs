namespace data
{
    /// <summary>経営計画 (plan.json).</summary>
    public partial class ManagePlan
    {
        /// <summary>実施中の残りカウント (term_ * 3 * 3600 / 24 から 0 へ).</summary>
        public int acting_cnt;
        /// <summary>実施の内容 (出店・移転・拡張は {店 id}, 改装は {床 id, レジ id, 壁 id, 店の番号}).</summary>
        public int[] acting_dataAry;
        public int cost_;
        public string explain_;
        public int icon_;
        public int id_;
        public string name_;
        public bool new_;
        /// <summary>失敗したときの次の状態.</summary>
        public int nextState_fail_;
        /// <summary>0:未発見, 1:選べる, 2:実施済み, 5:実施待ち.</summary>
        public int state_;
        /// <summary>種類 (TASK_NAME の添字). 0:求人, 2:改装, 3:出店, 4:移転, 8:指名の求人, 11:食材の購入, 12:拡張.</summary>
        public int task_;
        public static string[] TASK_NAME = {
            "求人募集", "宣伝活動", "店舗改装", "新規出店", "店舗移転", "店員研修", "接客指導",
            "市場調査", "引き抜き", "試食会", "大掃除", "食材仕入れ", "店舗拡張"
        };
        /// <summary>対象 (task 8 は店員 id).</summary>
        public int taskOpt_obj_;
        /// <summary>対象の店の番号.</summary>
        public int taskOpt_storeNumber_;
        public int temp_minCost_;
        /// <summary>実施にかかる時間.</summary>
        public int term_;
    }
}
