namespace data
{
    public partial class Job
    {
        public static bool Ch5ShefMaster(global::data.ClerkData p0) { throw new System.NotImplementedException(); } // GEN
        public static void SetPossibleJobChange(global::data.ClerkData p0) { throw new System.NotImplementedException(); } // GEN
    }
}
