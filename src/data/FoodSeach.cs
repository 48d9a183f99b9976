namespace data
{
    public partial class FoodSeach
    {
        public int backImgId_;
        public int[][] conquest;
        public int conquestMeterMax_;
        public int cost_;
        public int id_;
        public string name_;
        public bool new_;
        public int state_;
        public int town_;
    }
}
