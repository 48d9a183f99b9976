namespace data
{
    public partial class Store
    {
        public static void SetPopularEvaFromSubForm(int p0) { throw new System.NotImplementedException(); } // GEN
    }
}
