namespace data
{
    public partial class Layout
    {
        /// <summary>レイアウト p0 が人気の世代を人気の高い順に 2 つ (足りない分は -1).</summary>
        public static int[] GetGenerationAry(global::data.Layout p0)
        {
            return global::data.FurnitureSet.GetGenerationAry(p0.popular_, 2);
        }
    }
}
