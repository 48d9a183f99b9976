namespace data
{
    public partial class Layout
    {
        public static int[] GetGenerationAry(global::data.Layout p0) { throw new System.NotImplementedException(); } // GEN
    }
}
