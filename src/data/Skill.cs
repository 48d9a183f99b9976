/*
 * Holds one skill's data, with CATEGORY_NAME giving the display name for each category_ value.
 */
namespace data
{
    /// <summary>スキル (skill.json).</summary>
    public partial class Skill
    {
        /// <summary>分類 0 ～ 21 (CATEGORY_NAME の添字).</summary>
        public int category_;
        /// <summary>
        /// There are 22 names, so valid category_ values are 0 to 21.
        /// </summary>
        public static string[] CATEGORY_NAME = {
            "調理", "接客", "研究", "速度", "魅力", "体力", "和食", "中華", "洋食", "軽食", "甘味",
            "仕込み", "盛付け", "会計", "清掃", "宣伝", "指導", "話術", "節約", "集客", "幸運", "料理長"
        };
        public string dispName_;
        public string explain_;
        public int id_;
        public int lv_;
    }
}
