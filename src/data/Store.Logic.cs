/*
 * Builds the per-generation ratings for one owned store in the static generation_eva. Column 0
 * comes from a fixed area-population table, and column 1 sums furniture and layout popularity. The
 * store is read from PlayerData.now_store and the furniture from the AppData map with the same
 * index, so both lists must line up by index. Because generation_eva is static, each call
 * overwrites the last store's values.
 */
namespace data
{
    public partial class Store
    {
        /// <summary>店の地域の世代ごとの人口 (人気の「地域人口」, 0 ～ 50). 行は店の id (Store.id_ を行数で割った余り).</summary>
        static readonly int[][] AREA_POPULATION = {
            new int[] { 20, 25, 20, 15, 10, 10 },
            new int[] { 10, 30, 30, 15, 10, 5 },
            new int[] { 15, 10, 15, 25, 20, 15 },
            new int[] { 25, 15, 10, 15, 15, 20 },
            new int[] { 5, 20, 35, 25, 10, 5 },
            new int[] { 10, 10, 15, 20, 25, 30 },
        };

        /// <summary>店の能力 {キッチンの調理, キッチンの速度, ホールの速度, ホールの魅力} (店員の disp_v の合計). PlayerData.RefreshStoreParam が作る.</summary>
        public int[] param_ = new int[4];

        /// <summary>
        /// 店 storeIndex (now_store の番号) の世代ごとの人気 generation_eva を作る.
        /// [0] は地域人口, [1] は店舗人気 (置いてあるテーブルセットの人気 × 2 と, 店の床・レジ・壁のレイアウトの人気 × 3 の合計, 100 まで).
        /// </summary>
        public static void SetPopularEvaFromSubForm(int storeIndex)
        {
            main.AppData ap = main.AppData.GetInstance();
            global::data.Store store = global::data.PlayerData.GetInstance().now_store[storeIndex];
            game.SetMath[] nodes = ap.GetMaps()[storeIndex].setmath_node;
            // Position k pairs with flag bit 2 << k below: floor 2, register 4, wall 8.
            int[] roots = { store.root_floor_, store.root_regi_, store.root_wall_ };
            for (int g = 0; g < generation_eva.Length; g++)
            {
                int popular = 0;
                for (int i = 0; i < nodes.Length; i++)
                {
                    if (nodes[i].furniture_set != null)
                    {
                        // For example, two sets rated 10 and 15 add 50.
                        popular += nodes[i].furniture_set.popular_[g] * 2;
                    }
                }
                for (int i = 0; i < ap.layout_.Length; i++)
                {
                    global::data.Layout layout = ap.layout_[i];
                    for (int k = 0; k < roots.Length; k++)
                    {
                        // 床 2, レジ 4, 壁 8 の組で, 店のものと同じレイアウト
                        if (kairo.unity.util.BitUtil.Check(layout.flag_, 2 << k) && layout.root_index_ == roots[k])
                        {
                            popular += layout.popular_[g] * 3;
                        }
                    }
                }
                // The store id wraps around the six rows. For example, id 7 uses row 1, which is
                // 10 for generation 0.
                generation_eva[g][0] = AREA_POPULATION[store.id_ % AREA_POPULATION.Length][g];
                // For example, 60 from furniture plus 54 from layouts is capped to 100.
                generation_eva[g][1] = main.AppData.ClampMax(popular, 100);
            }
        }
    }
}
