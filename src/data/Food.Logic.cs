namespace data
{
    public partial class Food
    {
        public static void FindFood(global::data.Food p0) { throw new System.NotImplementedException(); } // GEN
    }
}
