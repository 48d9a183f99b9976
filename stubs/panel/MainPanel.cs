// Stand-in for outside code that is not here: written from its callers.
namespace panel
{
    public class MainPanel
    {
        public MainPanel(string title, string text, int maxLength) { }
        public void Show(global::kairo.unity.ui.Canvas canvas, global::kfw.panel.MainPanel.OnFinishMethod onFinish) { throw new System.NotImplementedException(); } // GEN
    }
}
