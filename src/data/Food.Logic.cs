namespace data
{
    public partial class Food
    {
        /// <summary>食材 food を 1 つ手に入れる (99 個まで). はじめてなら発見済みにして new マークをつける.</summary>
        public static void FindFood(global::data.Food food)
        {
            food.haveNum_ = main.AppData.ClampMax(food.haveNum_ + 1, 99);
            if (food.state_ == 0)
            {
                food.state_ = 1;
                food.new_ = true;
            }
        }
    }
}
