namespace data
{
    public partial class Store
    {
        public int acting_leaderInstructId_;
        public int[] capa_hallNum_;
        public int[] capa_kitNum_;
        public int[] clerk_hall;
        public int[] clerk_kitchen;
        public int[] cost_;
        public int extend_num;
        public static int[][] generation_eva;
        public int id_;
        public int[] menu_set;
        public string name_;
        public int root_floor_;
        public int root_regi_;
        public int root_wall_;
    }
}
