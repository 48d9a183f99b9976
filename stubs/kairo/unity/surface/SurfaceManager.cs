// Stand-in for the framework's surface manager: the surfaces on the screen, taps routed to them, drawing them in order.
using System.Collections.Generic;

namespace kairo.unity.surface
{
    public class SurfaceManager
    {
        /// <summary>ゲーム画面のサーフェイス.</summary>
        public static SurfaceBase view_;

        static SurfaceManager instance_;

        // 描画順 (後のものほど上) のサーフェイス
        List<SurfaceBase> surfaces_ = new List<SurfaceBase>();
        // 画面配置モード
        bool layoutMode_;

        public static SurfaceManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new SurfaceManager();
            }
            return instance_;
        }

        /// <summary>サーフェイスを画面の矩形に置く. 最初のゲームサーフェイスが view_ になる.</summary>
        public void AddSurface(SurfaceBase s, int x, int y, int w, int h)
        {
            s.SetBounds(x, y, w, h);
            surfaces_.Add(s);
            if (view_ == null && s.IsGameSurface())
            {
                view_ = s;
            }
        }

        /// <summary>画面座標のタップを、その点を含む一番上のサーフェイスに渡す.</summary>
        public void Tap(int x, int y)
        {
            for (int i = surfaces_.Count - 1; i >= 0; i--)
            {
                SurfaceBase s = surfaces_[i];
                if (x >= s.GetX() && y >= s.GetY() && x < s.GetX() + s.GetWidth() && y < s.GetY() + s.GetHeight())
                {
                    s.Tap(x - s.GetX(), y - s.GetY());
                    return;
                }
            }
        }

        /// <summary>各サーフェイスを順に描く (押下領域は描画中に登録し直される).</summary>
        public void Draw(global::kairo.unity.ui.Graphics g)
        {
            for (int i = 0; i < surfaces_.Count; i++)
            {
                SurfaceBase s = surfaces_[i];
                s.ClearTouchComponent();
                g.SetOrigin(s.GetX(), s.GetY());
                s.Draw(g);
            }
        }

        public void SetLayoutMode(bool layoutMode)
        {
            layoutMode_ = layoutMode;
        }

        /// <summary>サーフェイス全体の高さ (一番下の端).</summary>
        internal int GetScreenHeight()
        {
            int h = 0;
            for (int i = 0; i < surfaces_.Count; i++)
            {
                h = System.Math.Max(h, surfaces_[i].GetY() + surfaces_[i].GetHeight());
            }
            return h;
        }
    }
}
