/*
 * Holds the data for one ingredient. FindFood adds to haveNum_ and sets state_ and new_ the first
 * time it is found.
 */
namespace data
{
    /// <summary>食材 (food.json).</summary>
    public partial class Food
    {
        /// <summary>分類 1 ～ 7 (Menu.CATEGORY_F_NAME の添字, 0 は「全て」).</summary>
        public int category_;
        public string en_explain_;
        /// <summary>
        /// FindFood keeps this at 99 or less.
        /// </summary>
        public int haveNum_;
        public int icon_;
        public int id_;
        public string name_;
        /// <summary>
        /// Set by FindFood when state_ goes from 0 to 1.
        /// </summary>
        public bool new_;
        /// <summary>パンプキン商会での値段.</summary>
        public int price_;
        public bool sellNew_;
        /// <summary>開発に要る研究力 (星の数).</summary>
        public int star_;
        /// <summary>0:未発見, 1:発見済み.</summary>
        public int state_;
    }
}
