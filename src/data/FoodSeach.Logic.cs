namespace data
{
    public partial class FoodSeach
    {
        public int GetMeterIndex() { throw new System.NotImplementedException(); } // GEN
        public int GetMeterLength() { throw new System.NotImplementedException(); } // GEN
    }
}
