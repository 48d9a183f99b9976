// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.surface
{
    public class SurfaceBase
    {
        public global::kairo.unity.surface.TouchComponent AddTouchComponent(int p0, int p1, int p2, int p3, int p4, int p5, global::kairo.unity.surface.TouchOption p6) { throw new System.NotImplementedException(); } // GEN
        public bool CheckFirstTouch(int p0) { throw new System.NotImplementedException(); } // GEN
        public void ClearTouchComponent() { throw new System.NotImplementedException(); } // GEN
        public virtual void Draw(global::kairo.unity.ui.Graphics g) { throw new System.NotImplementedException(); } // GEN
        public System.Drawing.Rectangle GetBezellessSafeArea() { throw new System.NotImplementedException(); } // GEN
        public int GetGameHeight() { throw new System.NotImplementedException(); } // GEN
        public int GetGameWidth() { throw new System.NotImplementedException(); } // GEN
        public int GetHeight() { throw new System.NotImplementedException(); } // GEN
        public int GetScaleRatio() { throw new System.NotImplementedException(); } // GEN
        public int GetWidth() { throw new System.NotImplementedException(); } // GEN
        public int GetX() { throw new System.NotImplementedException(); } // GEN
        public int GetY() { throw new System.NotImplementedException(); } // GEN
        public virtual bool IsGameSurface() { throw new System.NotImplementedException(); } // GEN
        protected virtual void OnTouchEvent(global::kairo.unity.surface.TouchEvent evt) { throw new System.NotImplementedException(); } // GEN
        public virtual void RotateClear() { throw new System.NotImplementedException(); } // GEN
        public void SetScaleRatio(float p0) { throw new System.NotImplementedException(); } // GEN
    }
}
