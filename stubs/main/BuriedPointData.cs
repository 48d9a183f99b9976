// Stand-in for the publisher's analytics record (plain fields; reports go nowhere).
namespace main
{
    public class BuriedPointData
    {
        public BuriedPointData() { }
        public string area;
        public string client;
        public string dy;
        public string money;
        public string period;
        public string points_every;
        public string points_sum;
        public string price;
        public string quality;
    }
}
