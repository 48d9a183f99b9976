namespace surface
{
    /// <summary>
    /// タップの押下演出 1つ. 数フレームで消える (絵は無いので位置と経過フレームだけを持つ).
    /// </summary>
    public class TouchEffect
    {
        /// <summary>消えるまでのフレーム数.</summary>
        public const int LIFE = 10;

        /// <summary>演出の種類.</summary>
        public int type_;

        /// <summary>位置 (サーフェイス座標).</summary>
        public int x_, y_;

        /// <summary>1フレームに動く量 (横).</summary>
        public int vx_;

        /// <summary>経過フレーム.</summary>
        public int frame_;

        public TouchEffect(int type, int x, int y)
        {
            type_ = type;
            x_ = x;
            y_ = y;
        }

        /// <summary>1フレーム進める. 消えたら false.</summary>
        public bool Frame()
        {
            x_ += vx_;
            frame_++;
            return frame_ < LIFE;
        }
    }
}
