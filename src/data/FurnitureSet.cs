namespace data
{
    /// <summary>テーブルセット (furnitureset.json).</summary>
    public partial class FurnitureSet
    {
        public int cost_;
        public string explain_;
        /// <summary>32: テーブルを2つ置く, 64: 椅子を2組置く (4人用).</summary>
        public int flag_;
        /// <summary>家具の id {テーブル, 椅子, 椅子2} (なしは -1).</summary>
        public int[] funiture_;
        public int haveNum_;
        public int id_;
        public string name_;
        public bool new_;
        /// <summary>世代ごとの人気 (0 ～ 6, ハート半分が 1).</summary>
        public int[] popular_;
        public int rank_;
        /// <summary>家具ごとのずれ {x, y} × 3.</summary>
        public int[] set_off_;
        /// <summary>4人用の2つ目のずれ {x, y}.</summary>
        public int[] set_offSize4_;
        /// <summary>席の数 (1, 2, 4).</summary>
        public int setSize_;
        /// <summary>0:未発見, 1:発見済み.</summary>
        public int state_;
    }
}
