// Stand-in for the framework's text layout: wraps text to its width (per character for Japanese, per word for
// Latin text), pages it by its height, types it out over frames, and draws it line by line through Graphics.
using System.Collections.Generic;

namespace kairo.unity.ui
{
    public class TextLayout
    {
        // 配置: 横中央 (Graphics.HCENTER と同じ), 縦中央
        const int ANCHOR_HCENTER = 2, ANCHOR_VCENTER = 4;

        // タグを除いた文字列 (<br> は '\n')
        string text_;
        float width_, height_;
        int lineSpace_;
        // 文字サイズ (0: 描くときの Graphics のフォント)
        int fontSize_;
        int color_;
        bool hasColor_;
        int anchor_;
        // 文字列の <po=…> が指定した配置
        int poAnchor_;
        // 表示速度 (1000 フレームあたりの文字数) と、表示した量 (文字数 * 1000)
        int speed_;
        int count_;

        public TextLayout()
        {
            Init();
        }

        /// <summary>フラグ付きの生成. このレイアウトでは区別しない設定なので既定と同じ.</summary>
        public TextLayout(bool p0, bool p1)
        {
            Init();
        }

        /// <summary>設定と文字列を初期に戻す.</summary>
        public void Init()
        {
            text_ = "";
            width_ = height_ = 0;
            lineSpace_ = 0;
            fontSize_ = 0;
            color_ = 0;
            hasColor_ = false;
            anchor_ = 0;
            poAnchor_ = 0;
            speed_ = 1000;
            count_ = 0;
        }

        public void SetSize(float w, float h)
        {
            width_ = w;
            height_ = h;
        }

        public void SetLineSpace(int space)
        {
            lineSpace_ = space;
        }

        public void SetFontSize(int size)
        {
            fontSize_ = size;
        }

        public void SetColor(int color)
        {
            color_ = color;
            hasColor_ = true;
        }

        public void SetAnchor(int anchor)
        {
            anchor_ = anchor;
        }

        public void SetSpeed(int speed)
        {
            speed_ = speed;
        }

        /// <summary>文字列を設定する. 表示は最初から打ち直しになる. &lt;po=c/m&gt; は配置を指定する.</summary>
        public void SetText(string text)
        {
            System.Text.RegularExpressions.Match po = System.Text.RegularExpressions.Regex.Match(text, "<po=([a-z]*)>");
            poAnchor_ = 0;
            if (po.Success)
            {
                poAnchor_ = (po.Groups[1].Value.Contains("c") ? ANCHOR_HCENTER : 0) | (po.Groups[1].Value.Contains("m") ? ANCHOR_VCENTER : 0);
            }
            text_ = StripTags(text);
            count_ = 0;
        }

        /// <summary>&lt;br&gt; を改行にし、他のタグ (色 &lt;co=…&gt;, 配置 &lt;po=…&gt;) を取り除く.</summary>
        public static string StripTags(string text)
        {
            text = text.Replace("<br>", "\n");
            return System.Text.RegularExpressions.Regex.Replace(text, "</?[a-z]+(=[^>]*)?>", "");
        }

        /// <summary>1フレーム分の文字を表示する.</summary>
        public void Frame()
        {
            count_ = System.Math.Min(count_ + speed_, text_.Length * 1000);
        }

        /// <summary>全ての文字を表示する.</summary>
        public void Flush()
        {
            count_ = text_.Length * 1000;
        }

        public bool IsEnd()
        {
            return count_ >= text_.Length * 1000;
        }

        /// <summary>折り返した文字列の高さ.</summary>
        public int GetHeight()
        {
            Font font = new Font();
            font.SetSize(fontSize_, true);
            int n = Layout(font).Count;
            return n == 0 ? 0 : n * (font.GetSize() + lineSpace_) - lineSpace_;
        }

        /// <summary>幅に合わせて行に分ける. 各行は {先頭の位置, 文字数}.</summary>
        List<int[]> Layout(Font font)
        {
            List<int[]> lines = new List<int[]>();
            int start = 0;
            int lastSpace = -1;
            float w = 0;
            for (int i = 0; i < text_.Length; i++)
            {
                char c = text_[i];
                if (c == '\n')
                {
                    lines.Add(new int[] { start, i - start });
                    start = i + 1;
                    lastSpace = -1;
                    w = 0;
                    continue;
                }
                float cw = font.CharWidth(c);
                if (w + cw > width_ && i > start)
                {
                    if (c == ' ')
                    {
                        // 行末の空白は次の行に送らない
                        lines.Add(new int[] { start, i - start });
                        start = i + 1;
                        lastSpace = -1;
                        w = 0;
                        continue;
                    }
                    if (c < 0x80 && lastSpace > start)
                    {
                        // 英単語は単語の前で折り返す
                        lines.Add(new int[] { start, lastSpace - start });
                        start = lastSpace + 1;
                        w = font.StringWidthF(text_.Substring(start, i - start));
                    }
                    else
                    {
                        lines.Add(new int[] { start, i - start });
                        start = i;
                        w = 0;
                    }
                    lastSpace = -1;
                }
                if (c == ' ')
                {
                    lastSpace = i;
                }
                w += cw;
            }
            if (start < text_.Length)
            {
                lines.Add(new int[] { start, text_.Length - start });
            }
            return lines;
        }

        /// <summary>表示中の文字を含むページを描く.</summary>
        public void Draw(Graphics g, float x, float y)
        {
            DrawLines(g, x, y, -1);
        }

        /// <summary>上から offset ずらした位置から、高さに入る行を描く.</summary>
        public void Draw(Graphics g, int x, int y, int offset)
        {
            DrawLines(g, x, y, offset);
        }

        /// <summary>行を描く. offset が負なら、最後に表示した文字を含むページ.</summary>
        void DrawLines(Graphics g, float x, float y, int offset)
        {
            if (fontSize_ > 0)
            {
                g.PushFont(fontSize_);
            }
            if (hasColor_)
            {
                g.SetColor(color_);
            }
            Font font = g.GetFont(null);
            List<int[]> lines = Layout(font);
            int lineH = font.GetSize() + lineSpace_;
            int perPage = System.Math.Max(1, (int)(height_ + lineSpace_) / lineH);
            int shown = count_ / 1000;
            if (offset < 0)
            {
                int line = 0;
                while (line + 1 < lines.Count && lines[line + 1][0] < shown)
                {
                    line++;
                }
                offset = line / perPage * perPage * lineH;
            }
            int first = offset / lineH;
            int last = System.Math.Min(lines.Count, first + perPage);
            int anchor = anchor_ | poAnchor_;
            float dy = 0;
            if ((anchor & ANCHOR_VCENTER) != 0 && last > first)
            {
                dy = (height_ - ((last - first) * lineH - lineSpace_)) / 2;
            }
            for (int i = first; i < last && lines[i][0] <= shown; i++)
            {
                int len = System.Math.Min(lines[i][1], shown - lines[i][0]);
                if (len == 0)
                {
                    continue;
                }
                float dx = 0;
                if ((anchor & ANCHOR_HCENTER) != 0)
                {
                    dx = (width_ - font.StringWidthF(text_.Substring(lines[i][0], lines[i][1]))) / 2;
                }
                g.DrawString(text_.Substring(lines[i][0], len), x + dx, y + dy + (i - first) * lineH);
            }
            if (fontSize_ > 0)
            {
                g.PopFont();
            }
        }

        /// <summary>文字列を折り返して一度に描く.</summary>
        public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor)
        {
            TextLayout layout = new TextLayout();
            layout.SetSize(w, h);
            layout.SetColor(color);
            layout.SetLineSpace(lineSpace);
            layout.SetAnchor(anchor);
            layout.SetText(text);
            layout.Flush();
            layout.DrawLines(g, x, y, 0);
        }
    }
}
