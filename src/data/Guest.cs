namespace data
{
    public partial class Guest
    {
        public int appetite_;
        public int friend_;
        public int generation_;
        public int id_;
        public string name_;
        public int state_;
        public int storeEva_highScore;
        public int[] w_element_;
    }
}
