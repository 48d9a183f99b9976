// Stand-in for the publisher's "join chat group" result record ("1" = joined).
namespace main
{
    public class OpenQQCallbackBean
    {
        public string code;
    }
}
