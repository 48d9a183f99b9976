namespace data
{
    public partial class Food
    {
        public int category_;
        public string en_explain_;
        public int haveNum_;
        public int icon_;
        public int id_;
        public string name_;
        public bool new_;
        public int price_;
        public bool sellNew_;
        public int star_;
        public int state_;
    }
}
