namespace data
{
    public partial class Generation
    {
        public int id_;
        public static string[] NAME;
        public string name_;
    }
}
