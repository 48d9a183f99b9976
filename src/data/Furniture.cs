namespace data
{
    /// <summary>家具ひとつの絵 (furniture.json). resFurniture_ の画像とセブの番号.</summary>
    public partial class Furniture
    {
        public int frame_;
        public int img_;
        public int seb_;
    }
}
