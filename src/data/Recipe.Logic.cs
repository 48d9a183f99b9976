/*
 * Finds the recipe that developing a dish with up to two foods would produce, by scanning the
 * whole recipe list in AppData.
 */
namespace data
{
    public partial class Recipe
    {
        /// <summary>料理 menu を食材 food1, food2 (順不同, null は無し) で開発するとできるレシピ. 無ければ null.</summary>
        public static global::data.Recipe GetNewRecipe(global::data.Menu menu, global::data.Food food1, global::data.Food food2)
        {
            // A missing food becomes -1, so it can only match a recipe whose food field is -1.
            int foodA = food1 == null ? -1 : food1.id_;
            int foodB = food2 == null ? -1 : food2.id_;
            global::data.Recipe[] recipes = main.AppData.GetInstance().recipe_;
            for (int i = 0; i < recipes.Length; i++)
            {
                global::data.Recipe r = recipes[i];
                if (r.menu_ != menu.id_)
                {
                    continue;
                }
                // Both orders are tried, which makes the food pair unordered. The first match in
                // array order wins, and if nothing matches the method returns null.
                if ((r.foodA_ == foodA && r.foodB_ == foodB) || (r.foodA_ == foodB && r.foodB_ == foodA))
                {
                    return r;
                }
            }
            return null;
        }
    }
}
