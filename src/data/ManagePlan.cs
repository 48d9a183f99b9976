namespace data
{
    public partial class ManagePlan
    {
        public int acting_cnt;
        public int[] acting_dataAry;
        public int cost_;
        public string explain_;
        public int icon_;
        public int id_;
        public string name_;
        public bool new_;
        public int nextState_fail_;
        public int state_;
        public int task_;
        public static string[] TASK_NAME;
        public int taskOpt_obj_;
        public int taskOpt_storeNumber_;
        public int temp_minCost_;
        public int term_;
    }
}
