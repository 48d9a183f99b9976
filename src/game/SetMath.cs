namespace game
{
    public class SetMath
    {
        public void BuildTable(int furnitureSetId) { throw new System.NotImplementedException(); } // GEN
        public int[] data;
        public global::data.FurnitureSet furniture_set;
        public int index;
        public static int[][] S_MATH;
    }
}
