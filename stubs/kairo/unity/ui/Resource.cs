// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class Resource
    {
        public global::kairo.unity.ui.Image[] img;
        public global::kairo.unity.ui.Seb[] seb;
    }
}
