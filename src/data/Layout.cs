namespace data
{
    public partial class Layout
    {
        public int category_;
        public int cost_;
        public int flag_;
        public int id_;
        public string name_;
        public int[] popular_;
        public int root_index_;
        public int state_;
    }
}
