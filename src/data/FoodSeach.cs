namespace data
{
    /// <summary>食材探しの場所 (foodsearch.json).</summary>
    public partial class FoodSeach
    {
        /// <summary>背景画像 (resCom_.img[85 + backImgId_]).</summary>
        public int backImgId_;
        /// <summary>お宝ごとに {状態 (0:なし, 1:未発見, 2:発見済み), メーターの位置, 種類 (0:食材, 1:メニュー, 2:お金), 食材id/メニューid/金額}.</summary>
        public int[][] conquest;
        public int conquestMeterMax_;
        public int cost_;
        public int id_;
        public string name_;
        public bool new_;
        /// <summary>0:行けない, 1:行ける.</summary>
        public int state_;
        /// <summary>この場所がある店 (Store.id_).</summary>
        public int town_;
    }
}
