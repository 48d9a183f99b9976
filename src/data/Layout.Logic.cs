namespace data
{
    public partial class Layout
    {
        /// <summary>レイアウト layout が人気の世代を人気の高い順に 2 つ (足りない分は -1).</summary>
        public static int[] GetGenerationAry(global::data.Layout layout)
        {
            return global::data.FurnitureSet.GetGenerationAry(layout.popular_, 2);
        }
    }
}
