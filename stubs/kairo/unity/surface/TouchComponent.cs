// Stand-in for the framework's touch component: one touch rectangle of a surface with its id and value.
namespace kairo.unity.surface
{
    public class TouchComponent
    {
        public int id;
        public int value;
        // 押下演出の位置 (未設定は int.MaxValue)
        public int paintX = int.MaxValue;
        public int paintY = int.MaxValue;
        /// <summary>押下領域 (サーフェイス座標, 余白を含む).</summary>
        public int x, y, w, h;
        public TouchOption option;

        public TouchComponent(int id, int x, int y, int w, int h, int value, TouchOption option)
        {
            this.id = id;
            this.value = value;
            this.option = option;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            if (option != null)
            {
                this.x -= option.marginL;
                this.y -= option.marginT;
                this.w += option.marginL + option.marginR;
                this.h += option.marginT + option.marginB;
            }
        }

        public void SetPaint(int x, int y)
        {
            paintX = x;
            paintY = y;
        }
    }
}
