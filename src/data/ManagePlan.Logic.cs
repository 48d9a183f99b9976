namespace data
{
    public partial class ManagePlan
    {
        public void ChangeState(int state) { throw new System.NotImplementedException(); } // GEN
        public int DecideLeaderInstruct(int p0) { throw new System.NotImplementedException(); } // GEN
        public global::form.SubForm SelectLeaderInstruct() { throw new System.NotImplementedException(); } // GEN
    }
}
