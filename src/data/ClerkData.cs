namespace data
{
    /// <summary>店員. マスタデータ (clerk.json) と進行状況を持つ.</summary>
    public partial class ClerkData
    {
        /// <summary>料理を食べて上がった能力 (0:速度, 1:魅力, 2:調理).</summary>
        public int[] bonus_up = new int[3];
        /// <summary>表示する能力 (0:速度, 1:魅力, 2:調理, 3:研究).</summary>
        public int[] disp_v = new int[4];
        /// <summary>スキルを除いた表示能力.</summary>
        public int[] disp_v_nonSkill = new int[4];
        public int exp_storage_;
        public int faceImgId_;
        /// <summary>求人に出る店員の出現しやすさ (1&lt;&lt;2 ～ 1&lt;&lt;6).</summary>
        public int flag_;
        /// <summary>今期に勤務した月 (1&lt;&lt;月 のビット).</summary>
        public int goWorkMonthNum_;
        public int id_;
        public global::data.Job job_;
        /// <summary>職業ごとの経験値.</summary>
        public int[] job_exp_;
        /// <summary>今の職業の id (job_ はこれから引く).</summary>
        public int job_id_;
        /// <summary>職業ごとのレベル (0 はまだ就いたことがない, 5 で極めた).</summary>
        public int[] job_lv_;
        /// <summary>担当 (0:なし, 1:ホール, 2:キッチン).</summary>
        public int jobInfo_;
        public static string[] JOBINFO_STR = { "なし", "ﾎｰﾙ", "ｷｯﾁﾝ" };
        public int lvUp_num_;
        public string name_;
        public bool new_;
        /// <summary>今の体力 (0 ～ 100000).</summary>
        public int now_energy_;
        /// <summary>勤務している店の番号 (控室は -1).</summary>
        public int nowStoreIndex = -1;
        /// <summary>体力の最大 (0 ～ 10).</summary>
        public int p_energy_;
        /// <summary>基本の能力 (0:速度, 1:魅力, 2:調理 は 0 ～ 999, 3:研究 は 3 ～ 99). disp_v はここから求める.</summary>
        public int[] param_ = new int[4];
        public static string[] PARAM_STR = { "速度", "魅力", "調理", "研究" };
        public int salary_;
        /// <summary>0:男性, 1:女性.</summary>
        public int sex_;
        /// <summary>装備スキルの id (3枠, なしは -1).</summary>
        public int[] skill_equipId = { -1, -1, -1 };
        /// <summary>0:未登場, 1:雇っている, 2:辞めた.</summary>
        public int state_;
        public int study_num_;
        public int totalSalary_;
    }
}
