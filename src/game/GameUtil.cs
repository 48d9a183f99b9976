namespace game
{
    public class GameUtil
    {
        /// <summary>ゲーム全体で共有する乱数.</summary>
        private static System.Random random_ = new System.Random();

        /// <summary>乱数の種を決める（再現させたいとき）.</summary>
        public static void SetSeed(int seed)
        {
            random_ = new System.Random(seed);
        }

        /// <summary>0 〜 n-1 の乱数.</summary>
        public static int Random(int n)
        {
            return random_.Next(n);
        }

        /// <summary>value を min〜max の範囲から outMin〜outMax の範囲へ直線で換算する（範囲内に収める）.</summary>
        public static int RateConvert(int value, int min, int max, int outMin, int outMax)
        {
            return RateConvert(value, min, max, outMin, outMax, true);
        }

        /// <summary>value を min〜max の範囲から outMin〜outMax の範囲へ直線で換算する. clamp なら結果を outMin〜outMax に収める.</summary>
        public static int RateConvert(int value, int min, int max, int outMin, int outMax, bool clamp)
        {
            int result;
            if (max == min)
            {
                result = value < min ? outMin : outMax;
            }
            else
            {
                result = (int)(outMin + (long)(value - min) * (outMax - outMin) / (max - min));
            }
            if (clamp)
            {
                result = System.Math.Max(System.Math.Min(outMin, outMax), System.Math.Min(System.Math.Max(outMin, outMax), result));
            }
            return result;
        }

        /// <summary>
        /// t 歩で v だけ進んで止まる動きの初速.
        /// 位置 = 初速 * s + 加速度 * s(s+1)/2 で s = t のとき v になり、そこで速度が 0 になる.
        /// </summary>
        public static float SetVStop(float v, int t)
        {
            return 2f * v / t;
        }

        /// <summary>t 歩で v だけ進んで止まる動きの加速度（SetVStop と組で使う）.</summary>
        public static float SetAStop(float v, int t)
        {
            return -2f * v / (t * (t + 1));
        }
    }
}
