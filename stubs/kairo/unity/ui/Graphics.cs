// Stand-in for the framework's renderer (kairo.unity.ui.Graphics): keeps origin, clip, colour, font and render state,
// records every text drawn with its screen position, and draws no pixels (art is missing).
using System.Collections.Generic;

namespace kairo.unity.ui
{
    public class Graphics
    {
        // DrawString の配置 (横方向)
        public static int HLEFT = 1;
        public static int HCENTER = 2;
        public static int RIGHT = 4;

        // このフレームに描いた文字列
        List<DrawnText> texts_ = new List<DrawnText>();
        // 描画領域 (SetRenderRect) の左上 (画面座標) と、その矩形 (null: 画面全体)
        float baseX_, baseY_;
        float[] renderRect_;
        // 原点 (描画領域からの位置) と、SetOrigin 前の原点のスタック
        float originX_, originY_;
        Stack<float[]> origins_ = new Stack<float[]>();
        // クリップ矩形のスタック (画面座標 x, y, w, h)
        List<float[]> clips_ = new List<float[]>();
        int color_;
        Font font_ = new Font();
        Stack<Font> fonts_ = new Stack<Font>();
        // 拡大率 (%)
        int scale_ = 100;
        int renderMode_, srcAlpha_ = 255, dstAlpha_, flipMode_;

        public Graphics()
        {
        }

        /// <summary>フレームの描画を始める: 記録と状態を初期に戻す.</summary>
        public void BeginFrame()
        {
            texts_.Clear();
            baseX_ = baseY_ = 0;
            renderRect_ = null;
            originX_ = originY_ = 0;
            origins_.Clear();
            clips_.Clear();
            color_ = GetColorOfRGB(0, 0, 0);
            font_ = new Font();
            fonts_.Clear();
            scale_ = 100;
            renderMode_ = 0;
            srcAlpha_ = 255;
            dstAlpha_ = 0;
            flipMode_ = 0;
        }

        /// <summary>このフレームに描いた文字列 (画面座標).</summary>
        public List<DrawnText> GetDrawnTexts()
        {
            return texts_;
        }

        public static int GetColorOfRGB(int r, int g, int b)
        {
            return GetColorOfRGB(r, g, b, 255);
        }

        /// <summary>0xAARRGGBB の色.</summary>
        public static int GetColorOfRGB(int r, int g, int b, int a)
        {
            return (a << 24) | ((r & 0xFF) << 16) | ((g & 0xFF) << 8) | (b & 0xFF);
        }

        public void SetColor(int color)
        {
            color_ = color;
        }

        public void SetColor(int r, int g, int b)
        {
            color_ = GetColorOfRGB(r, g, b);
        }

        // --- 原点・描画領域・クリップ -----------------------------------------

        public void SetOrigin(float x, float y)
        {
            origins_.Push(new float[] { originX_, originY_ });
            originX_ = x;
            originY_ = y;
        }

        /// <summary>最後の SetOrigin の前の原点に戻す.</summary>
        public void PopOrigin()
        {
            if (origins_.Count > 0)
            {
                float[] o = origins_.Pop();
                originX_ = o[0];
                originY_ = o[1];
            }
        }

        public int GetOriginX()
        {
            return (int)originX_;
        }

        public int GetOriginY()
        {
            return (int)originY_;
        }

        /// <summary>描画領域を画面の矩形にする. 以後の座標はその左上から (原点は 0, 0 に戻る).</summary>
        public void SetRenderRect(int x, int y, int w, int h)
        {
            baseX_ = x;
            baseY_ = y;
            renderRect_ = new float[] { x, y, w, h };
            originX_ = originY_ = 0;
        }

        public void ClearRenderRect()
        {
            baseX_ = baseY_ = 0;
            renderRect_ = null;
        }

        public void Scale(int scale)
        {
            scale_ = scale;
        }

        float ScreenX(float x)
        {
            return baseX_ + (originX_ + x) * scale_ / 100f;
        }

        float ScreenY(float y)
        {
            return baseY_ + (originY_ + y) * scale_ / 100f;
        }

        /// <summary>クリップ矩形を設定する. push なら今のクリップとの重なりを積む, でなければ一番上を置き換える.</summary>
        public void ClipRect(float x, float y, float w, float h, bool push)
        {
            if (!push && clips_.Count > 0)
            {
                clips_.RemoveAt(clips_.Count - 1);
            }
            float[] r = { ScreenX(x), ScreenY(y), w * scale_ / 100f, h * scale_ / 100f };
            if (clips_.Count > 0)
            {
                r = Intersect(r, clips_[clips_.Count - 1]);
            }
            clips_.Add(r);
        }

        public void PopClip()
        {
            if (clips_.Count == 0) { return; }
            clips_.RemoveAt(clips_.Count - 1);
        }

        static float[] Intersect(float[] a, float[] b)
        {
            float left = System.Math.Max(a[0], b[0]);
            float top = System.Math.Max(a[1], b[1]);
            float right = System.Math.Min(a[0] + a[2], b[0] + b[2]);
            float bottom = System.Math.Min(a[1] + a[3], b[1] + b[3]);
            return new float[] { left, top, System.Math.Max(0, right - left), System.Math.Max(0, bottom - top) };
        }

        static bool Overlaps(float[] a, float[] r)
        {
            return a[0] < r[0] + r[2] && r[0] < a[0] + a[2] && a[1] < r[1] + r[3] && r[1] < a[1] + a[3];
        }

        // --- フォント ---------------------------------------------------------

        public void SetFont(Font font)
        {
            font_ = font;
        }

        /// <summary>今のフォント. 引数を渡すとそのフォントに今のサイズを写して返す.</summary>
        public Font GetFont(Font font)
        {
            if (font == null)
            {
                return font_;
            }
            font.SetSize(font_.GetSize(), true);
            return font;
        }

        public void PushFont(Font font)
        {
            fonts_.Push(font_);
            font_ = font;
        }

        public void PushFont(int size)
        {
            Font font = new Font();
            font.SetSize(size, true);
            PushFont(font);
        }

        public void PopFont()
        {
            font_ = fonts_.Pop();
        }

        // --- 描画モード (絵は描かないので状態だけ持つ) ---------------------------

        public void SetRenderMode(int mode, int srcAlpha, int dstAlpha)
        {
            renderMode_ = mode;
            srcAlpha_ = srcAlpha;
            dstAlpha_ = dstAlpha;
        }

        public void SetFlipMode(int mode)
        {
            flipMode_ = mode;
        }

        public void DrawImage(Image img, float x, float y)
        {
        }

        public void DrawImage(Image img, float x, float y, int sx, int sy, int sw, int sh)
        {
        }

        public void DrawScaledImage(Image img, float x, float y, float w, float h, int sx, int sy, int sw, int sh)
        {
        }

        public void DrawLine(float x1, float y1, float x2, float y2, float width)
        {
        }

        public void DrawRect(float x, float y, float w, float h)
        {
        }

        public void FillRect(float x, float y, float w, float h)
        {
        }

        // --- 文字列 (記録する) -------------------------------------------------

        /// <summary>配置を当てた左端の x.</summary>
        float AnchorX(string text, float x, int anchor)
        {
            if (anchor > 0 && (anchor & HCENTER) != 0)
            {
                return x - font_.StringWidthF(text) / 2;
            }
            if (anchor > 0 && (anchor & RIGHT) != 0)
            {
                return x - font_.StringWidthF(text);
            }
            return x;
        }

        /// <summary>文字列を記録する (x, y は左上, 原点から). クリップの外に全て出るものは記録しない.</summary>
        void Record(string text, float x, float y)
        {
            float[] r = { ScreenX(x), ScreenY(y), font_.StringWidthF(text) * scale_ / 100f, font_.GetSize() * scale_ / 100f };
            if (clips_.Count > 0 && !Overlaps(r, clips_[clips_.Count - 1]))
            {
                return;
            }
            if (renderRect_ != null && !Overlaps(r, renderRect_))
            {
                return;
            }
            texts_.Add(new DrawnText(r[0], r[1], text));
        }

        public void DrawString(string text, float x, float y)
        {
            Record(text, x, y);
        }

        public void DrawString(string text, float x, float y, int anchor)
        {
            Record(text, AnchorX(text, x, anchor), y);
        }

        public void DrawString(long value, int x, int y, int anchor)
        {
            DrawString(value.ToString(), x, y, anchor);
        }

        /// <summary>書式タグ (&lt;co=…&gt; など) を含む文字列を描く.</summary>
        public void DrawString2(string text, float x, float y, int anchor)
        {
            DrawString(TextLayout.StripTags(text), x, y, anchor);
        }

        /// <summary>縁取り付きの文字列を描く.</summary>
        public void DrawStringBold(string text, int x, int y, int edgeColor, int anchor)
        {
            DrawString(text, x, y, anchor);
        }

        /// <summary>幅 w の中央に文字列を描く.</summary>
        public void DrawText(string text, float x, float y, int w, int h)
        {
            Record(text, x + (w - font_.StringWidthF(text)) / 2, y);
        }
    }
}
