namespace data
{
    public partial class Recipe
    {
        public int foodA_;
        public int foodB_;
        public int menu_;
        public bool new_;
        public int new_menu_;
        public int state_;
    }
}
