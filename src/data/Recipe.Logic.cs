namespace data
{
    public partial class Recipe
    {
        /// <summary>料理 p0 を食材 p1, p2 (順不同, null は無し) で開発するとできるレシピ. 無ければ null.</summary>
        public static global::data.Recipe GetNewRecipe(global::data.Menu p0, global::data.Food p1, global::data.Food p2)
        {
            int foodA = p1 == null ? -1 : p1.id_;
            int foodB = p2 == null ? -1 : p2.id_;
            global::data.Recipe[] recipes = main.AppData.GetInstance().recipe_;
            for (int i = 0; i < recipes.Length; i++)
            {
                global::data.Recipe r = recipes[i];
                if (r.menu_ != p0.id_)
                {
                    continue;
                }
                if ((r.foodA_ == foodA && r.foodB_ == foodB) || (r.foodA_ == foodB && r.foodB_ == foodA))
                {
                    return r;
                }
            }
            return null;
        }
    }
}
