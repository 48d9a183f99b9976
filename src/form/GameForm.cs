/*
 * Shows the shop screen. Each frame it advances the game clock, and when the menu soft key is
 * pressed it pushes the main-menu SubForm on top. Because FormManager updates only the top form,
 * the clock stops while any sub form is open. Drawing shows the current store's name, the money in
 * save slot 0 and any popup messages.
 */
using kairo.unity.form;
using kairo.unity.ui;

namespace form
{
    /// <summary>
    /// 店の画面 (最初のフォーム). 店の様子の絵は無いので、表示している店の名前と所持金とお知らせだけを描く.
    /// ソフトキー ﾒﾆｭｰ でゲーム中のメニュー (3) を開く.
    /// </summary>
    public class GameForm : MyFormBase
    {
        /// <summary>ゲーム画面の大きさと位置.</summary>
        public static int VIEW_W = 240;
        public static int VIEW_H = 320;
        public static int VIEW_Y = 0;

        public GameForm() : base(2)
        {
            SetSoftLabel(main.AppData.softLabels_[4], null, null, null);
        }

        /// <summary>
        /// ゲームの時計を 1 カウント進める (店のお客さんと店員もここで動き, 注文の画面で帰ると決めたお客さんは席を立つ).
        /// ソフトキー ﾒﾆｭｰ が押されたらメニューを開く.
        /// </summary>
        public override bool Update()
        {
            // デバッグの仮想時間なら何カウントも進める (途中で画面が開いたら止まる)
            for (int i = apdat_.virtualTime_ == 1 ? main.AppData.VIRTUAL_TIME_TICKS : 1; i > 0 && formMan_.GetTopForm() == this; i--)
            {
                // With virtual time on, up to VIRTUAL_TIME_TICKS steps run each frame and stop
                // once a step puts another form on top; otherwise exactly one step runs.
                apdat_.UpdateClock();
            }
            if (apdat_.IsPushSoftLabel(4))
            {
                Push(new SubForm(SubForm.TYPE_MAIN_MENU));
            }
            return true;
        }

        /// <summary>店の名前と所持金とお知らせを描く.</summary>
        public override void Draw(Graphics g)
        {
            main.AppData apdat = main.AppData.GetInstance();
            // The shown store comes from GetNowStoreIndex, so that index must point at a filled
            // now_store slot.
            data.Store store = data.PlayerData.GetInstance().now_store[apdat.GetNowStoreIndex()];
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            g.DrawString(store.name_, 4, VIEW_Y + 4);
            // The amount is comma-separated before the yen suffix is added.
            g.DrawString("所持金 " + main.AppData.CommaSeparate(apdat.save_.lngs[0]) + "円", 4, VIEW_Y + 20);
            apdat.DrawPopupMessages(g);
        }

        /// <summary>サブ画面を積む.</summary>
        public void Push(SubForm form)
        {
            FormManager.GetInstance().Push(form);
        }

        /// <summary>画面全体を描き直す. 毎フレームすべて描くので何もしない.</summary>
        public void SetAllDraw()
        {
        }

        /// <summary>動かない部分の描画を作り直す. 作り置きの描画は無いので何もしない.</summary>
        public void update_staticRender()
        {
        }
    }
}
