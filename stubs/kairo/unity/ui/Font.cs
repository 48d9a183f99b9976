// Stand-in for the framework's font (kairo.unity.ui.Font): a size and a plain metric (full-width = size, half-width = size / 2).
namespace kairo.unity.ui
{
    public class Font
    {
        /// <summary>既定の文字サイズ (SetSize(0) で戻る).</summary>
        public const int DEFAULT_SIZE = 12;

        // ローカライズ設定のスタック
        static System.Collections.Generic.Stack<bool> localize_ = new System.Collections.Generic.Stack<bool>();

        int size_ = DEFAULT_SIZE;

        public Font() { }

        public int GetSize()
        {
            return size_;
        }

        /// <summary>文字サイズを設定する. 0 は既定のサイズ.</summary>
        public void SetSize(int size, bool p1)
        {
            size_ = size > 0 ? size : DEFAULT_SIZE;
        }

        public static void PushLocalizeSetting(bool localize)
        {
            localize_.Push(localize);
        }

        public static void PopLocalizeSetting()
        {
            localize_.Pop();
        }

        /// <summary>1文字の幅. 半角 (ASCII と半角カナ) はサイズの半分.</summary>
        internal float CharWidth(char c)
        {
            if (c < 0x80 || (c >= 0xFF61 && c <= 0xFF9F))
            {
                return size_ / 2f;
            }
            return size_;
        }

        public float StringWidthF(string s)
        {
            float w = 0;
            for (int i = 0; i < s.Length; i++)
            {
                w += CharWidth(s[i]);
            }
            return w;
        }

        public int StringWidth(string s)
        {
            return (int)StringWidthF(s);
        }
    }
}
