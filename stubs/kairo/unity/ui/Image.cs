// Stand-in for the framework's image (kairo.unity.ui.Image): a blank image of a given size (art is missing, nothing is decoded).
namespace kairo.unity.ui
{
    public class Image
    {
        int width_, height_;

        public Image(int w, int h)
        {
            width_ = w;
            height_ = h;
        }

        public int GetHeight()
        {
            return height_;
        }

        public int GetWidth()
        {
            return width_;
        }

        /// <summary>画像を読み込む. 絵は無いので 512x512 の空の画像を返す.</summary>
        public static Image Load(byte[] data, Image.Format format, Image.Filter filter)
        {
            return new Image(512, 512);
        }

        public enum Filter
        {
        }
        public enum Format
        {
        }
    }
}
