namespace data
{
    public class FurnitureSet
    {
        public int cost_;
        public string explain_;
        public int flag_;
        public int[] funiture_;
        public static int[] GetGenerationAry(global::data.FurnitureSet p0) { throw new System.NotImplementedException(); } // GEN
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
