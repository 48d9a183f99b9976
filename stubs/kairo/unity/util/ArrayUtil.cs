// Stand-in for the framework's array helpers (kairo.unity.util.ArrayUtil).
namespace kairo.unity.util
{
    public static class ArrayUtil
    {
        /// <summary>配列の長さ（null は 0）.</summary>
        public static int GetLength(int[] array)
        {
            return array == null ? 0 : array.Length;
        }
    }
}
