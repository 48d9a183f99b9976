// Stand-in for outside code that is not here: written from its callers.
namespace kfw.panel
{
    public class MainPanel
    {
        public delegate void OnFinishMethod(string result);
    }
}
