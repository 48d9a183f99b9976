/*
 * Reads the conquest table to get the next treasure still to find and the meter position reached
 * so far.
 */
namespace data
{
    public partial class FoodSeach
    {
        /// <summary>次に見つかるお宝 (conquest の状態が 1:未発見 のうち最初のもの) の番号. すべて見つけていれば -1.</summary>
        public int GetMeterIndex()
        {
            for (int i = 0; i < conquest.Length; i++)
            {
                if (conquest[i][0] == 1)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>探索の進み具合: 見つけた最後のお宝のメーターの位置 (まだなら 0). すべて見つけていれば -1.</summary>
        public int GetMeterLength()
        {
            int index = GetMeterIndex();
            if (index == -1)
            {
                return -1;
            }
            int length = 0;
            // Only treasures before the next undiscovered one count. A later found entry
            // overwrites an earlier one.
            for (int i = 0; i < index; i++)
            {
                if (conquest[i][0] == 2)
                {
                    length = conquest[i][1];
                }
            }
            return length;
        }
    }
}
