/*
 * Builds one store map with a fixed layout. The constructor turns each NODE row into a SetMath at
 * the same index, so setmath_node[i].index equals i, and every map gets the same six table places.
 */
namespace game
{
    /// <summary>店舗 1 つ（店舗スロット 1 つ）のマップ.</summary>
    public class Map
    {
        /// <summary>テーブルを置ける場所 {マスX, マスY, 向き, 大きさの種類(SetMath.S_MATH の添字)}.</summary>
        public static readonly int[][] NODE = new int[][]
        {
            new int[] { 2, 2, 1, 0 },
            new int[] { 2, 4, 1, 0 },
            new int[] { 5, 2, 1, 1 },
            new int[] { 5, 5, 1, 1 },
            new int[] { 8, 2, 1, 2 },
            new int[] { 8, 5, 1, 2 },
        };

        /// <summary>店舗スロットの番号.</summary>
        public int id;

        public global::game.SetMath[] setmath_node;

        public Map(int storeIndex)
        {
            id = storeIndex;
            setmath_node = new SetMath[NODE.Length];
            for (int i = 0; i < NODE.Length; i++)
            {
                // The NODE columns x, y, direction and size are passed to SetMath in that order,
                // after the index.
                setmath_node[i] = new SetMath(i, NODE[i][0], NODE[i][1], NODE[i][2], NODE[i][3]);
            }
        }
    }
}
