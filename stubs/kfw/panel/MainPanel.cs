// Stand-in for the framework's text-input panel type that declares its finish callback.
namespace kfw.panel
{
    public class MainPanel
    {
        public delegate void OnFinishMethod(string result);
    }
}
