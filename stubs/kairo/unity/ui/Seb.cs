// Stand-in for the framework's sprite element (Seb): draws nothing (art is missing), keeps its frame counter and a plain 32x32 box.
namespace kairo.unity.ui
{
    public class Seb
    {
        // アニメーションのフレーム
        int frame_;

        public void Draw(Graphics g, float x, float y, Image[] img, int index)
        {
        }

        public void DrawFrame(Graphics g, float x, float y, Image[] img, int index, int frame)
        {
        }

        /// <summary>アニメーションを1フレーム進める.</summary>
        public void Frame()
        {
            frame_++;
        }

        /// <summary>外接矩形 {x, y, w, h}.</summary>
        public int[] GetBoundingRect()
        {
            return new int[] { 0, 0, 32, 32 };
        }
    }
}
