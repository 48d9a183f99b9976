namespace data
{
    public partial class Food
    {
        /// <summary>食材 p0 を 1 つ手に入れる (99 個まで). はじめてなら発見済みにして new マークをつける.</summary>
        public static void FindFood(global::data.Food p0)
        {
            p0.haveNum_ = main.AppData.ClampMax(p0.haveNum_ + 1, 99);
            if (p0.state_ == 0)
            {
                p0.state_ = 1;
                p0.new_ = true;
            }
        }
    }
}
