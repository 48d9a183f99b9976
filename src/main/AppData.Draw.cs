/*
 * Draws the shared parts of the 240x240 sub-window layer: framed windows, white boxes, numbers and
 * money rendered as text, scroll bars, command labels, speech balloons and floating +/- numbers.
 * Most of these methods finish by setting the dark text color (37, 35, 54) again, so a caller can
 * draw text straight after them. Floating numbers are stored as int arrays in effectSubWin_. The
 * two Add methods append them, UpdateEffectSubWin advances and expires them, and DrawEffectSubWin
 * places them from the same elapsed counter. For that reason the update has to run once per frame
 * next to the draw.
 */
using kairo.unity.ui;

namespace main
{
    /// <summary>
    /// 描画の共通処理 (ウインドウ枠, 箱, 画像数字, スクロールバー, 吹き出し, 浮かぶ数字の演出).
    /// 画像は空なので, 画像の数字は文字として描く.
    /// </summary>
    public partial class AppData
    {
        /// <summary>サブウインドウの座標系 (240x240) の中心.</summary>
        private const int WINDOW_CX = 120, WINDOW_CY = 120;

        /// <summary>タイトル帯の高さ.</summary>
        private const int WINDOW_TITLE_H = 18;

        /// <summary>
        /// 浮かぶ数字の演出 {待ち, 移動フレーム, 表示フレーム, x, y*1000, 速度, 加速度, 止まる y*1000, 値, お金なら 1, 経過フレーム}.
        /// </summary>
        private java.util.Vector effectSubWin_ = new java.util.Vector();

        /// <summary>ウインドウ枠を描く. 中央に w x h, タイトル帯つき.</summary>
        public void DrawWindow(Graphics g, int w, int h, int style, string title)
        {
            // Delegates with addY 0, so the window is exactly w x h, centered on (120, 120).
            DrawWindow(g, w, h, style, title, 0);
        }

        /// <summary>ウインドウ枠を描く. addY (負) の分だけ上に伸ばす.</summary>
        public void DrawWindow(Graphics g, int w, int h, int style, string title, int addY)
        {
            int x = WINDOW_CX - w / 2;
            // Worked example: w 200, h 100 and addY -20 give x 20 and y 120 - 50 - 20 = 50, and h
            // becomes 120. The top moves up 20 while the bottom stays at 170.
            int y = WINDOW_CY - h / 2 + addY;
            h -= addY;
            g.SetColor(Graphics.GetColorOfRGB(255, 250, 235));
            g.FillRect(x, y, w, h);
            g.SetColor(Graphics.GetColorOfRGB(120, 80, 50));
            g.DrawRect(x, y, w, h);
            // The title band is filled with the border color, and the title is then written over
            // it in white.
            g.FillRect(x, y, w, WINDOW_TITLE_H);
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            // Anchor 2 centers the title on WINDOW_CX, and the 3-pixel offset keeps the text
            // inside the 18-pixel band.
            g.DrawString(title, WINDOW_CX, y + 3, 2);
            // Leaves the dark text color set so the window contents can be drawn without changing
            // color.
            g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
        }

        /// <summary>左上 (l, t) 右下 (r, b) の白い箱を描く.</summary>
        public void DrawBox(Graphics g, int l, int t, int r, int b)
        {
            DrawBox(g, l, t, r, b, 0);
        }

        /// <summary>左上 (l, t) 右下 (r, b) の白い箱を addY ずらして描く.</summary>
        public void DrawBox(Graphics g, int l, int t, int r, int b, int addY)
        {
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            // Only the top is offset by addY and the height stays b - t, so the whole box moves
            // down or up. DrawWindow instead stretches the window.
            g.FillRect(l, t + addY, r - l, b - t);
            g.SetColor(Graphics.GetColorOfRGB(200, 170, 140));
            g.DrawRect(l, t + addY, r - l, b - t);
            g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
        }

        /// <summary>スプライトを 1 枚の画像で描く.</summary>
        public void DrawSeb(Graphics g, int x, int y, Seb seb, Image img, int index)
        {
            // Wraps the single image in a one-element array and passes index straight through to
            // Seb.Draw.
            seb.Draw(g, x, y, new Image[] { img }, index);
        }

        /// <summary>スプライトを画像の組で, フレームを指定して描く.</summary>
        public void DrawSeb(Graphics g, int x, int y, Seb seb, Image[] img, int index, int frame, int frame2)
        {
            seb.DrawFrame(g, x, y, img, index, frame);
        }

        /// <summary>画像の数字を左寄せで描く.</summary>
        public void DrawNumImage(Graphics g, int imgIndex, long value, int x, int y)
        {
            DrawNumImage(g, imgIndex, value, x, y, 0, 1);
        }

        /// <summary>画像の数字を描く. anchor: 1 左, 2 中央, 4 右 (16 以上の桁は無視).</summary>
        public void DrawNumImage(Graphics g, int imgIndex, long value, int x, int y, int space, int anchor)
        {
            // anchor & 7 keeps only the low three bits, so anchor 18 (16 + 2) is drawn centered.
            // The value is drawn as plain text through DrawString.
            g.DrawString(value.ToString(), x, y, anchor & 7);
        }

        /// <summary>画像の数字を 3 桁区切りで描く.</summary>
        public void DrawNumImageComma(Graphics g, int imgIndex, int value, int x, int y, int space, int unit, int anchor)
        {
            // CommaSeparate turns 1234567 into "1,234,567" before it is drawn with the masked
            // anchor.
            g.DrawString(CommaSeparate(value), x, y, anchor & 7);
        }

        /// <summary>お金を通貨つきで描く (日本語以外).</summary>
        public void DrawMoney_en(Graphics g, int imgIndex, long value, int x, int y, int space, int unit, int anchor)
        {
            // The amount is formatted by MyFormBase.YEN with the "円" unit and drawn with the
            // masked anchor.
            g.DrawString(form.MyFormBase.YEN("円", value), x, y, anchor & 7);
        }

        public void DrawMoney_en(Graphics g, int imgIndex, long value, int x, int y, int space, int unit, int anchor, bool sign)
        {
            // Produces the same text as the eight-argument overload.
            DrawMoney_en(g, imgIndex, value, x, y, space, unit, anchor);
        }

        /// <summary>万円単位のお金を通貨つきで描く (日本語以外).</summary>
        public void DrawMoneyK_en(Graphics g, int imgIndex, int value, int x, int y, int space, int unit, int anchor, bool sign)
        {
            g.DrawString(form.MyFormBase.YEN("万円", value), x, y, anchor & 7);
        }

        /// <summary>縦スクロールバー. value: 今の位置 (0..max), dispNum: 一度に見える数.</summary>
        public void DrawVerticalScroll2(Graphics g, int x, int y, int w, int h, int value, int max, int dispNum)
        {
            g.SetColor(Graphics.GetColorOfRGB(230, 215, 200));
            g.FillRect(x, y, w, h);
            // The bar height is the visible share of the track, with a floor of 6 pixels. For
            // example, h 100, dispNum 5 and max 15 give 100*5/20 = 25. The divisor max + dispNum
            // is raised to at least 1, so a zero total cannot divide by zero.
            int barH = System.Math.Max(6, h * dispNum / System.Math.Max(1, max + dispNum));
            // value is clamped into 0..max and scaled over the free track h - barH. With h 100,
            // barH 25, max 15 and value 15, the bar lands at y + 75, the bottom. When max is 0
            // there is nothing to scroll, so the bar sits at the top.
            int barY = max > 0 ? y + (h - barH) * AppData.Clamp(value, 0, max) / max : y;
            g.SetColor(Graphics.GetColorOfRGB(160, 110, 70));
            g.FillRect(x, barY, w, barH);
            g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
        }

        /// <summary>ページ単位の縦スクロールバー.</summary>
        public void DrawVerticalScroll3(Graphics g, int x, int y, int w, int h, int value, int max, int dispNum)
        {
            // Draws exactly as DrawVerticalScroll2 does with the same arguments.
            DrawVerticalScroll2(g, x, y, w, h, value, max, dispNum);
        }

        /// <summary>コマンド 1 つ. cursor なら選択色の帯, active でなければ灰色の文字.</summary>
        public void DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, kairo.unity.form.FormBase fb, int loopCounter)
        {
            // Anchor 0 is treated as left (1). Any other anchor keeps only its low three bits, as
            // the number methods do.
            int align = anchor == 0 ? 1 : anchor & 7;
            if (cursor)
            {
                int w = g.GetFont(null).StringWidth(str) + margin * 2;
                // The band's left edge follows the alignment. Centered text starts w/2 left of x,
                // right-aligned text ends margin past x, and left text starts margin before x. For
                // example, text 40 wide with margin 4, right-aligned at x 200, gives w 48 and l
                // 156, so the band spans 156..204.
                int l = align == 2 ? x - w / 2 : align == 4 ? x - w + margin : x - margin;
                g.SetColor(Graphics.GetColorOfRGB(255, 220, 120));
                // The band is 16 pixels tall, starts one pixel above y, and lies behind the text
                // drawn next.
                g.FillRect(l, y - 1, w, 16);
            }
            // Inactive commands are drawn grey, and the method leaves that color set.
            g.SetColor(active ? Graphics.GetColorOfRGB(37, 35, 54) : Graphics.GetColorOfRGB(150, 150, 150));
            g.DrawString(str, x, y, align);
        }

        /// <summary>文字の幅に合わせた吹き出しを (cx, y) を上の中央にして描く.</summary>
        public void Draw_fukidashi(Graphics g, string text, int cx, int y)
        {
            // The balloon is the text width plus 12, which gives 6 pixels of padding on each side.
            // Its height is fixed at 21.
            int w = g.GetFont(null).StringWidth(text) + 12;
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            g.FillRect(cx - w / 2, y, w, 21);
            g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
            g.DrawRect(cx - w / 2, y, w, 21);
            // The text is centered on cx, 3 pixels below the top edge.
            g.DrawString(text, cx, y + 3, 2);
        }

        /// <summary>浮かぶ数字 (+/-) を加える.</summary>
        public void AddEffectMDevFinish(int delay, int moveFrame, int showFrame, int x, int y, int v, int a, int stopY, int value)
        {
            // Slot 9 is 0 here, meaning a plain number, and slot 10 is the elapsed-frame counter,
            // starting at 0. The draw divides y + v*t + a*t(t+1)/2 by 1000, so v and a are in
            // thousandths of a pixel, like y and stopY.
            effectSubWin_.AddElement(new int[] { delay, moveFrame, showFrame, x, y, v, a, stopY, value, 0, 0 });
        }

        /// <summary>浮かぶお金 (+/-) を加える.</summary>
        public void AddEffectMDevFinishEnMoney(int delay, int moveFrame, int showFrame, int x, int y, int v, int a, int stopY, int value)
        {
            // Same layout as AddEffectMDevFinish, but slot 9 is 1, so DrawEffectSubWin formats the
            // value as money.
            effectSubWin_.AddElement(new int[] { delay, moveFrame, showFrame, x, y, v, a, stopY, value, 1, 0 });
        }

        /// <summary>浮かぶ数字を 1 フレーム進め, 終わったものを消す.</summary>
        public void UpdateEffectSubWin()
        {
            // Walks backwards so that RemoveElementAt cannot shift entries that have not been
            // visited yet.
            for (int i = effectSubWin_.Size() - 1; i >= 0; i--)
            {
                int[] ef = (int[])effectSubWin_.ElementAt(i);
                ef[10]++;
                // An effect lives delay + moveFrame + showFrame updates. For example, 10 + 20 + 30
                // means it is removed on its 60th update.
                if (ef[10] >= ef[0] + ef[1] + ef[2])
                {
                    effectSubWin_.RemoveElementAt(i);
                }
            }
        }

        /// <summary>浮かぶ数字を描く. 待ちの間は出さず, 移動の間は跳ね, その後は止まる.</summary>
        public void DrawEffectSubWin(Graphics g)
        {
            for (int i = 0; i < effectSubWin_.Size(); i++)
            {
                int[] ef = (int[])effectSubWin_.ElementAt(i);
                // t counts frames since the delay ended. A negative t means the effect is still
                // waiting, so nothing is drawn.
                int t = ef[10] - ef[0];
                if (t < 0)
                {
                    continue;
                }
                // While moving, y follows constant acceleration in thousandths: y0 + v*t +
                // a*t(t+1)/2. For example, y 100000, v -3000, a 200 and t 5 give 100000 - 15000 +
                // 3000 = 88000, drawn at 88. Once t reaches moveFrame, the number sits at
                // stopY/1000.
                int y = t < ef[1] ? (ef[4] + ef[5] * t + ef[6] * t * (t + 1) / 2) / 1000 : ef[7] / 1000;
                // The magnitude is formatted and the sign is added separately, so a value of 0
                // shows as "+0".
                int value = System.Math.Abs(ef[8]);
                string num = ef[9] == 1 ? form.MyFormBase.YEN("円", value) : value.ToString();
                // Drawn centered on the stored x (anchor 2).
                g.DrawString((ef[8] < 0 ? "-" : "+") + num, ef[3], y, 2);
            }
        }
    }
}
