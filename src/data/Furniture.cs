namespace data
{
    public partial class Furniture
    {
        public int frame_;
        public int img_;
        public int seb_;
    }
}
