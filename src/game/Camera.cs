/*
 * Holds a camera state code, a position and a target. Update_move snaps the position straight to
 * the target in a single call, with no easing, and ChangeState only stores the code.
 */
namespace game
{
    /// <summary>ゲーム画面のカメラ（状態と位置だけを持つ）.</summary>
    public class Camera
    {
        /// <summary>0: 通常, 1: お客さんを追っている (お客さん情報で決定したとき).</summary>
        public int state_;

        public int x_;

        public int y_;

        /// <summary>カメラが向かう位置.</summary>
        public int targetX_;

        public int targetY_;

        public void ChangeState(int state)
        {
            state_ = state;
        }

        /// <summary>向かう位置へカメラを移す（マップが変わったあとに呼ばれる）.</summary>
        public void Update_move()
        {
            x_ = targetX_;
            y_ = targetY_;
        }
    }
}
