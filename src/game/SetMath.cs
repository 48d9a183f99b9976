namespace game
{
    /// <summary>マップ上のテーブルを置く場所（1 か所）.</summary>
    public class SetMath
    {
        /// <summary>大きさの種類ごとの {横のマス数, 縦のマス数}. 0: 1 人席, 1: 2 人席, 2: 4 人席.</summary>
        public static int[][] S_MATH = new int[][]
        {
            new int[] { 1, 1 },
            new int[] { 2, 1 },
            new int[] { 2, 2 },
        };

        /// <summary>{マスX, マスY, 横のマス数, 縦のマス数, 向き, 大きさの種類(S_MATH の添字)}.</summary>
        public int[] data;

        /// <summary>置かれているテーブルセット（無ければ null）.</summary>
        public global::data.FurnitureSet furniture_set;

        /// <summary>Map.setmath_node の中の位置.</summary>
        public int index;

        public SetMath(int index, int x, int y, int direct, int size)
        {
            this.index = index;
            data = new int[] { x, y, S_MATH[size][0], S_MATH[size][1], direct, size };
        }

        /// <summary>倉庫のテーブルセットをここに置く（在庫を 1 つ減らす）.</summary>
        public void BuildTable(int furnitureSetId)
        {
            furniture_set = main.AppData.GetInstance().furnitureSet_[furnitureSetId];
            furniture_set.haveNum_--;
        }
    }
}
