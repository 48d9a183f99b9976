// Stand-in for the framework's text-input panel: no keyboard here, so it finishes at once with the text that the host
// typed for it (typed_), else with the text it was given.
namespace panel
{
    public class MainPanel
    {
        /// <summary>ホストが次のパネルに打ち込んだ文字列 (無ければ null).</summary>
        public static string typed_;

        string title_;
        string text_;
        int maxLength_;

        public MainPanel(string title, string text, int maxLength)
        {
            title_ = title;
            text_ = text;
            maxLength_ = maxLength;
        }

        /// <summary>入力を終えて onFinish に文字列（maxLength 文字まで）を渡す.</summary>
        public void Show(global::kairo.unity.ui.Canvas canvas, global::kfw.panel.MainPanel.OnFinishMethod onFinish)
        {
            string result = typed_ ?? text_;
            typed_ = null;
            if (result != null && result.Length > maxLength_)
            {
                result = result.Substring(0, maxLength_);
            }
            onFinish(result);
        }
    }
}
