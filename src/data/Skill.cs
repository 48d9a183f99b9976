namespace data
{
    public partial class Skill
    {
        public int category_;
        public static string[] CATEGORY_NAME;
        public string dispName_;
        public string explain_;
        public int id_;
        public int lv_;
    }
}
