namespace data
{
    public partial class Recipe
    {
        public static global::data.Recipe GetNewRecipe(global::data.Menu p0, global::data.Food p1, global::data.Food p2) { throw new System.NotImplementedException(); } // GEN
    }
}
