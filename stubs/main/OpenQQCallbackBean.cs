// Stand-in for outside code that is not here: written from its callers.
namespace main
{
    public class OpenQQCallbackBean
    {
        public string code;
    }
}
