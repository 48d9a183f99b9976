/*
 * Ranks generations by popularity. Each pass picks the most popular generation not yet chosen.
 */
namespace data
{
    public partial class FurnitureSet
    {
        /// <summary>テーブルセット furnitureSet が人気の世代を人気の高い順に 3 つ (足りない分は -1).</summary>
        public static int[] GetGenerationAry(global::data.FurnitureSet furnitureSet)
        {
            return GetGenerationAry(furnitureSet.popular_, 3);
        }

        /// <summary>popular (世代ごとの人気) が 0 より大きい世代を人気の高い順に num 個 (足りない分は -1).</summary>
        internal static int[] GetGenerationAry(int[] popular, int num)
        {
            int[] ary = new int[num];
            // The -1 fill is needed because default zeros would make IndexOf treat generation 0 as
            // already chosen.
            System.Array.Fill(ary, -1);
            for (int i = 0; i < num; i++)
            {
                for (int g = 0; g < popular.Length; g++)
                {
                    if (popular[g] <= 0 || System.Array.IndexOf(ary, g) != -1)
                    {
                        continue;
                    }
                    // Example: popular {2,0,5,5,1}, num 3 gives {2,3,0}. On a tie the lower index
                    // wins.
                    if (ary[i] == -1 || popular[g] > popular[ary[i]])
                    {
                        ary[i] = g;
                    }
                }
            }
            return ary;
        }
    }
}
