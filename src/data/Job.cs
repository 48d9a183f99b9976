namespace data
{
    /// <summary>職業 (job.json).</summary>
    public partial class Job
    {
        /// <summary>能力ごとの倍率 (%, 0:速度, 1:魅力, 2:調理, 3:研究).</summary>
        public int[] clerkParam_rate_;
        /// <summary>レベルごとの次のレベルまでの経験値 (添字はレベル 0 ～ 5).</summary>
        public int[] exp_lv_;
        /// <summary>2: キッチンの職業, 4: ホールの職業.</summary>
        public int flag_;
        public int id_;
        public static bool JOBCHANGE_ALLOK;
        /// <summary>レベル 1 ～ 5 で覚えるスキル (なしは -1). [0] はこの職業の固有スキル.</summary>
        public int[] learn_skillId;
        public string name_;
        /// <summary>0:未発見, 1:転職先に出る.</summary>
        public int state_;
        public bool temp_possibleJobChange;
        /// <summary>転職の条件 {職業 id, レベル} の並び.</summary>
        public int[][] termJobChange_;
    }
}
