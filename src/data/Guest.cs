namespace data
{
    /// <summary>お客さん (guest.json). 世代ごとに 8 人, guest_[8 * 世代 + i].</summary>
    public partial class Guest
    {
        /// <summary>食い気 (0 ～ 100).</summary>
        public int appetite_;
        /// <summary>友達の多さ (0 ～ 100).</summary>
        public int friend_;
        public int generation_;
        public int id_;
        public string name_;
        /// <summary>0:未来店, 1:来店できる.</summary>
        public int state_;
        public int storeEva_highScore;
        /// <summary>好み (Menu.v_param_ と同じ 8 要素, 0 ～ 100).</summary>
        public int[] w_element_;
    }
}
