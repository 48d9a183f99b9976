namespace data
{
    public partial class ClerkData
    {
        public int[] GetDispValue(global::data.Job p0) { throw new System.NotImplementedException(); } // GEN
        public int GetSkillIdFromCategory(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetDispValue() { throw new System.NotImplementedException(); } // GEN
        public void SetJob(int p0) { throw new System.NotImplementedException(); } // GEN
    }
}
