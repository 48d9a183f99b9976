namespace data
{
    public partial class FurnitureSet
    {
        public static int[] GetGenerationAry(global::data.FurnitureSet p0) { throw new System.NotImplementedException(); } // GEN
    }
}
