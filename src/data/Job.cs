namespace data
{
    public partial class Job
    {
        public int[] clerkParam_rate_;
        public int[] exp_lv_;
        public int flag_;
        public int id_;
        public static bool JOBCHANGE_ALLOK;
        public int[] learn_skillId;
        public string name_;
        public int state_;
        public bool temp_possibleJobChange;
        public int[][] termJobChange_;
    }
}
