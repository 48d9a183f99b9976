// Stand-in for the framework's bit-flag helpers (kairo.unity.util.BitUtil); `bit` is a mask (callers pass 2, 4, 1 << i).
namespace kairo.unity.util
{
    public static class BitUtil
    {
        /// <summary>flags に bit（マスク）のどれかが立っているか.</summary>
        public static bool Check(int flags, int bit)
        {
            return (flags & bit) != 0;
        }

        /// <summary>flags に bit（マスク）を立てた値.</summary>
        public static int On(int flags, int bit)
        {
            return flags | bit;
        }
    }
}
