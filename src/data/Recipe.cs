namespace data
{
    /// <summary>レシピ: menu_ を foodA_ と foodB_ で開発すると new_menu_ ができる (recipe.json).</summary>
    public partial class Recipe
    {
        public int foodA_;
        public int foodB_;
        public int menu_;
        public bool new_;
        public int new_menu_;
        /// <summary>0:未発見, 1:辞典に載っている.</summary>
        public int state_;
    }
}
