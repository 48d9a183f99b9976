namespace data
{
    public class Recipe
    {
        public int foodA_;
        public int foodB_;
        public static global::data.Recipe GetNewRecipe(global::data.Menu p0, global::data.Food p1, global::data.Food p2) { throw new System.NotImplementedException(); } // GEN
        public int menu_;
        public bool new_;
        public int new_menu_;
        public int state_;
    }
}
