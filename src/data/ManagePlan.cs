namespace data
{
    public class ManagePlan
    {
        public int acting_cnt;
        public int[] acting_dataAry;
        public void ChangeState(int state) { throw new System.NotImplementedException(); } // GEN
        public int cost_;
        public int DecideLeaderInstruct(int p0) { throw new System.NotImplementedException(); } // GEN
        public string explain_;
        public int icon_;
        public int id_;
        public string name_;
        public bool new_;
        public int nextState_fail_;
        public global::form.SubForm SelectLeaderInstruct() { throw new System.NotImplementedException(); } // GEN
        public int state_;
        public int task_;
        public static string[] TASK_NAME;
        public int taskOpt_obj_;
        public int taskOpt_storeNumber_;
        public int temp_minCost_;
        public int term_;
    }
}
