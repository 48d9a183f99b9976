// Stand-in for the framework's touch options: kind, flags, margins around the touch rectangle, drag area, extended value.
namespace kairo.unity.surface
{
    public class TouchOption
    {
        /// <summary>押下の種類 (Create の引数).</summary>
        public int type;
        public int flag;
        /// <summary>押下領域を広げる余白.</summary>
        public int marginL, marginR, marginT, marginB;
        /// <summary>ドラッグの範囲 (Drag の引数: x, y, w, h とその後の2つ). null はドラッグ無し.</summary>
        public int[] drag;
        /// <summary>ドラッグ時に使う拡張値.</summary>
        public int extendValue;

        public static TouchOption Create()
        {
            return new TouchOption();
        }

        public static TouchOption Create(int type)
        {
            TouchOption option = new TouchOption();
            option.type = type;
            return option;
        }

        public static TouchOption Drag(int x, int y, int w, int h, int p4, int p5)
        {
            TouchOption option = new TouchOption();
            option.drag = new int[] { x, y, w, h, p4, p5 };
            return option;
        }

        public TouchOption ExtendValues(int value)
        {
            extendValue = value;
            return this;
        }

        public TouchOption Flag(int flag)
        {
            this.flag = flag;
            return this;
        }

        /// <summary>余白 (左, 右, 上, 下) で押下領域を広げる.</summary>
        public TouchOption Margin(int left, int right, int top, int bottom)
        {
            marginL = left;
            marginR = right;
            marginT = top;
            marginB = bottom;
            return this;
        }
    }
}
