namespace data
{
    public partial class FurnitureSet
    {
        public int cost_;
        public string explain_;
        public int flag_;
        public int[] funiture_;
        public int haveNum_;
        public int id_;
        public string name_;
        public bool new_;
        public int[] popular_;
        public int rank_;
        public int[] set_off_;
        public int[] set_offSize4_;
        public int setSize_;
        public int state_;
    }
}
