// Stand-in helper of the renderer stand-in (kairo.unity.ui.Graphics): one text drawn in the current frame.
namespace kairo.unity.ui
{
    /// <summary>
    /// このフレームに描かれた文字列と、その画面上の位置.
    /// </summary>
    public class DrawnText
    {
        public float x_, y_;
        public string text_;

        public DrawnText(float x, float y, string text)
        {
            x_ = x;
            y_ = y;
            text_ = text;
        }

        public override string ToString()
        {
            return "(" + x_ + "," + y_ + ") " + text_;
        }
    }
}
