// Stand-in for the framework's surface base class: a screen rectangle with touch components that receive taps.
using System.Collections.Generic;

namespace kairo.unity.surface
{
    public class SurfaceBase
    {
        // 画面上の位置と大きさ (SurfaceManager.AddSurface が決める)
        int x_, y_, width_, height_;
        int scaleRatio_ = 100;
        // タップを配っている押下領域の id (-1: なし)
        int touchId_ = -1;
        /// <summary>押下領域 (描画のたびに登録し直す).</summary>
        protected List<TouchComponent> components_ = new List<TouchComponent>();

        internal void SetBounds(int x, int y, int w, int h)
        {
            x_ = x;
            y_ = y;
            width_ = w;
            height_ = h;
        }

        /// <summary>押下領域を加える (サーフェイス座標).</summary>
        public TouchComponent AddTouchComponent(int id, int x, int y, int w, int h, int value, TouchOption option)
        {
            TouchComponent component = new TouchComponent(id, x, y, w, h, value, option);
            components_.Add(component);
            return component;
        }

        /// <summary>その押下領域が触られている (タップを配っている) か.</summary>
        public bool CheckFirstTouch(int id)
        {
            return touchId_ == id;
        }

        public void ClearTouchComponent()
        {
            components_.Clear();
        }

        /// <summary>サーフェイス座標のタップを、その点を含む押下領域 (後に加えたものが優先) に配る: 押下 (0 と 1), タップ (5), 離す (6).</summary>
        internal void Tap(int x, int y)
        {
            for (int i = components_.Count - 1; i >= 0; i--)
            {
                TouchComponent c = components_[i];
                if (x >= c.x && y >= c.y && x < c.x + c.w && y < c.y + c.h)
                {
                    touchId_ = c.id;
                    OnTouchEvent(new TouchEvent(0, c));
                    OnTouchEvent(new TouchEvent(1, c));
                    OnTouchEvent(new TouchEvent(5, c));
                    OnTouchEvent(new TouchEvent(6, c));
                    touchId_ = -1;
                    return;
                }
            }
        }

        public virtual void Draw(global::kairo.unity.ui.Graphics g)
        {
        }

        protected virtual void OnTouchEvent(TouchEvent evt)
        {
        }

        public virtual bool IsGameSurface()
        {
            return true;
        }

        public virtual void RotateClear()
        {
        }

        /// <summary>ベゼルを避ける余白 (Left/Top/Right/Bottom). この画面には無いので全て 0.</summary>
        public System.Drawing.Rectangle GetBezellessSafeArea()
        {
            return System.Drawing.Rectangle.Empty;
        }

        public int GetGameWidth()
        {
            return 240;
        }

        public int GetGameHeight()
        {
            return 320;
        }

        public int GetX()
        {
            return x_;
        }

        public int GetY()
        {
            return y_;
        }

        public int GetWidth()
        {
            return width_;
        }

        public int GetHeight()
        {
            return height_;
        }

        public int GetScaleRatio()
        {
            return scaleRatio_;
        }

        public void SetScaleRatio(float ratio)
        {
            scaleRatio_ = (int)(ratio + 0.5f);
        }
    }
}
