/*
 * GameView is one shared surface. GetInstance creates it on its first call, and the static
 * AddTouch overloads write into that instance, so it must exist before a form draws. While the top
 * form draws, each AddTouch call moves the rectangle from form coordinates to surface coordinates
 * and appends it. Divide then splits it against earlier areas with the same id. When a tap
 * arrives, OnTouchEvent first lets the top form refuse it. SetTouchValue then turns the area's
 * value into either a key click on the canvas or a touch value on the form.
 */
using kairo.unity.surface;
using kairo.unity.ui;
using form;

namespace surface
{
    /// <summary>
    /// ゲーム画面のサーフェイス (240 x 320). フォームを下から順に描き、最上位のフォームが描画中に AddTouch で
    /// 登録した押下領域へのタップを、そのフォームのタッチ値かキーにする.
    /// 押下領域の値: 上位16ビットが 0 か 1 なら下位16ビットはキーのビット位置 (16: 左, 17: 上, 18: 右, 19: 下,
    /// 20: 決定, 21〜24: ソフトキー1〜4) で、タップはそのキーを押す. それ以外はフォームのタッチ値
    /// (SetTouchValue) で、id 3 (ボタン), 8, 9 (メニューの行) は値を設定して決定キーを押し、
    /// 他の id は値が今と同じなら決定キーを押し、違えば値を設定する.
    /// 画面全体の押下領域 (AddTouch(id[, value], option)) は他の押下領域より後回しになる. 同じ id の押下領域が
    /// 重なると、重なった所は中心の近い方になる.
    /// </summary>
    public class GameView : SurfaceBase
    {
        /// <summary>ゲーム画面の幅と高さ.</summary>
        public const int GAME_WIDTH = 240;
        public const int GAME_HEIGHT = 320;

        /// <summary>決定キーのビット位置.</summary>
        const int KEY_FIRE = 20;

        static GameView instance_;

        public static GameView GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new GameView();
            }
            return instance_;
        }

        /// <summary>
        /// The new keyword hides the base method rather than overriding it, so a call made through
        /// a SurfaceBase reference does not reach this one.
        /// </summary>
        public new int GetGameWidth()
        {
            return GAME_WIDTH;
        }

        public new int GetGameHeight()
        {
            return GAME_HEIGHT;
        }

        /// <summary>フォームを下から順に描き、押下演出を進める.</summary>
        public override void Draw(Graphics g)
        {
            FormManager.GetInstance().Draw(g);
            TouchEffectManager.GetInstance().Update();
        }

        /// <summary>画面全体をタップすると決定キーを押す押下領域を加える.</summary>
        public static void AddTouch(int id)
        {
            AddTouch(id, KEY_FIRE, null);
        }

        public static void AddTouch(int id, TouchOption option)
        {
            AddTouch(id, KEY_FIRE, option);
        }

        /// <summary>画面全体の押下領域を加える (他の押下領域より後回し).</summary>
        public static void AddTouch(int id, int value, TouchOption option)
        {
            if (IsTouchForm())
            {
                // The full-screen area goes at index 0, ahead of every other entry. The divide
                // loop below also leaves full-screen areas of the same id whole.
                instance_.components_.Insert(0, new TouchComponent(id, 0, 0, GAME_WIDTH, GAME_HEIGHT, value, option));
            }
        }

        public static void AddTouch(Graphics g, int id, int x, int y, Seb seb, int frame, int value)
        {
            AddTouch(g, id, x, y, seb, frame, value, null);
        }

        /// <summary>スプライトを (x, y) に描いたときの外接矩形を押下領域にする.</summary>
        public static void AddTouch(Graphics g, int id, int x, int y, Seb seb, int frame, int value, TouchOption option)
        {
            int[] rect = seb.GetBoundingRect();
            AddTouch(g, id, x + rect[0], y + rect[1], rect[2], rect[3], value, option);
        }

        public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value)
        {
            AddTouch(g, id, x, y, w, h, value, null);
        }

        /// <summary>フォームの座標 (g の原点から) の矩形を押下領域にする.</summary>
        public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption option)
        {
            if (IsTouchForm())
            {
                // The Graphics origin is added and the view's own position is subtracted. For
                // example, a rectangle at form x 5 drawn with the origin translated to 20 ends up
                // at surface x 25 when the view sits at x 0.
                x += g.GetOriginX() - instance_.GetX();
                y += g.GetOriginY() - instance_.GetY();
                TouchComponent tc = instance_.AddTouchComponent(id, x, y, w, h, value, option);
                tc.SetPaint(x, y);
                // The loop stops one short of the end, so tc, the newest entry, is not divided
                // against itself.
                for (int i = 0; i < instance_.components_.Count - 1; i++)
                {
                    TouchComponent other = instance_.components_[i];
                    // Only same-id areas are split. Full-screen areas are skipped so that the
                    // fallback keeps covering the whole screen.
                    if (other.id == id && !(other.x == 0 && other.y == 0 && other.w == GAME_WIDTH && other.h == GAME_HEIGHT))
                    {
                        Divide(other, tc);
                    }
                }
            }
        }

        /// <summary>
        /// 同じ id の押下領域 a, b が重なっていたら、2つの中心の中間で分ける (重なった所は中心の近い方になる).
        /// 中心の離れている向き (横か縦) で分ける. 余白を大きく取ったボタン (ダイアログの選択肢など) のため.
        /// </summary>
        static void Divide(TouchComponent a, TouchComponent b)
        {
            // Right and bottom edges are exclusive, so areas that only touch, such as a.x equal to
            // b.x + b.w, are left unchanged.
            if (a.x >= b.x + b.w || b.x >= a.x + a.w || a.y >= b.y + b.h || b.y >= a.y + a.h)
            {
                return;
            }
            // 中心の差 (2倍)
            int dx = (b.x * 2 + b.w) - (a.x * 2 + a.w);
            int dy = (b.y * 2 + b.h) - (a.y * 2 + a.h);
            // If |dx| equals |dy|, the split is horizontal.
            bool horizontal = System.Math.Abs(dx) >= System.Math.Abs(dy);
            // After the swap, a is the left area (or the upper one), so the split point always
            // runs from a towards b.
            if ((horizontal ? dx : dy) < 0)
            {
                TouchComponent t = a;
                a = b;
                b = t;
            }
            if (horizontal)
            {
                // 分け目は重なった所の中に置く (外に出すと間に押せない所ができる)
                int mid = System.Math.Max(b.x, System.Math.Min(a.x + a.w, (a.x * 2 + a.w + b.x * 2 + b.w) / 4));
                int right = b.x + b.w;
                a.w = System.Math.Min(a.x + a.w, mid) - a.x;
                b.x = System.Math.Max(b.x, mid);
                b.w = right - b.x;
            }
            else
            {
                int mid = System.Math.Max(b.y, System.Math.Min(a.y + a.h, (a.y * 2 + a.h + b.y * 2 + b.h) / 4));
                int bottom = b.y + b.h;
                a.h = System.Math.Min(a.y + a.h, mid) - a.y;
                b.y = System.Math.Max(b.y, mid);
                b.h = bottom - b.y;
            }
        }

        /// <summary>最上位のフォームを描いている最中か (押下領域はそのフォームのものだけを登録する).</summary>
        static bool IsTouchForm()
        {
            FormManager fm = FormManager.GetInstance();
            return fm.GetDrawForm() != null && fm.GetDrawForm() == fm.GetTopForm();
        }

        /// <summary>id と value の押下領域 (無ければ null).</summary>
        public TouchComponent GetComponent(int id, int value)
        {
            // The first match in list order wins, and full-screen areas sit at the front.
            for (int i = 0; i < components_.Count; i++)
            {
                TouchComponent tc = components_[i];
                if (tc.id == id && tc.value == value)
                {
                    return tc;
                }
            }
            return null;
        }

        /// <summary>押下演出を加える (index は演出の絵: 絵は無いので使わない).</summary>
        public TouchEffect AddEffect(int type, int x, int y, int index, TouchComponent component)
        {
            return TouchEffectManager.GetInstance().Add(new TouchEffect(type, x, y));
        }

        /// <summary>
        /// タップを最上位のフォームに渡す. フォームの OnTouchEvent が false なら終わり. タップ (5) なら
        /// 拡張値と押下領域の値をタッチ値かキーにする (ドラッグの押下領域はタップ位置が無いので拡張値だけ).
        /// </summary>
        protected override void OnTouchEvent(TouchEvent evt)
        {
            // If the top form is not a MyFormBase, form is null. The tap is then still handled,
            // but only key values act.
            MyFormBase form = FormManager.GetInstance().GetTopForm() as MyFormBase;
            if (form != null && !form.OnTouchEvent(evt))
            {
                return;
            }
            // Only the tap event (5) sets values or presses keys. The other events reach the form
            // only.
            if (evt.type != 5)
            {
                return;
            }
            TouchComponent tc = evt.component;
            // The extend value is applied first and without fire or confirm, so a form value taken
            // from it never presses the fire key.
            if (tc.option != null && tc.option.extendValue != 0)
            {
                SetTouchValue(form, tc.option.extendValue, false, false);
            }
            if (tc.option == null || tc.option.drag == null)
            {
                // Ids 3, 8 and 9 set their value and press fire in one tap.
                SetTouchValue(form, tc.value, tc.id == 3 || tc.id == 8 || tc.id == 9, true);
            }
        }

        /// <summary>
        /// 値をキーかタッチ値にする. fire なら値を設定して決定キーを押す. confirm なら今と同じ値のとき
        /// 決定キーを押す.
        /// </summary>
        void SetTouchValue(MyFormBase form, int value, bool fire, bool confirm)
        {
            Canvas canvas = Canvas.GetInstance();
            // Example: 0x10014 has an upper half of 1 and a lower half of 20, so this clicks bit
            // 20, the fire key. A negative value also shifts to a negative number, so it takes
            // this key path too.
            if ((value >> 16) <= 1)
            {
                canvas.KeyClick(1 << (value & 0xFFFF));
                return;
            }
            if (form == null)
            {
                return;
            }
            // The lower 16 bits are read as a signed number. For example, 0x20005 gives 5 and
            // 0x2FFFF gives -1. The full value still goes to the form as the key.
            int v = (short)value;
            // On a plain area, the first tap only selects. A second tap on the value that is
            // already set presses fire.
            if (!fire && confirm && form.GetTouchValue(value, 0) == v)
            {
                canvas.KeyClick(1 << KEY_FIRE);
                return;
            }
            // The value is set before the fire click, so whatever handles fire already sees the
            // new value.
            form.SetTouchValue(value, v);
            if (fire)
            {
                canvas.KeyClick(1 << KEY_FIRE);
            }
        }
    }
}
