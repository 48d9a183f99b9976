namespace data
{
    /// <summary>店の改装レイアウト (layout.json).</summary>
    public partial class Layout
    {
        /// <summary>マップチップの組 (resChangeMapChip_.img[n + 100 * category_]).</summary>
        public int category_;
        public int cost_;
        /// <summary>2:床, 4:レジ, 8:壁.</summary>
        public int flag_;
        public int id_;
        public string name_;
        /// <summary>世代ごとの人気 (0 ～ 6).</summary>
        public int[] popular_;
        /// <summary>店の root_floor_/root_regi_/root_wall_ に入る値.</summary>
        public int root_index_;
        /// <summary>0:未発見, 1:選べる.</summary>
        public int state_;
    }
}
