namespace data
{
    public partial class ClerkData
    {
        public int[] bonus_up;
        public int[] disp_v;
        public int[] disp_v_nonSkill;
        public int exp_storage_;
        public int faceImgId_;
        public int flag_;
        public int goWorkMonthNum_;
        public int id_;
        public global::data.Job job_;
        public int[] job_exp_;
        public int job_id_;
        public int[] job_lv_;
        public int jobInfo_;
        public static string[] JOBINFO_STR;
        public int lvUp_num_;
        public string name_;
        public bool new_;
        public int now_energy_;
        public int nowStoreIndex;
        public int p_energy_;
        public static string[] PARAM_STR;
        public int salary_;
        public int sex_;
        public int[] skill_equipId;
        public int state_;
        public int study_num_;
        public int totalSalary_;
    }
}
