/*
 * Runs the title screen. Each Update does one of two things: it acts on the result of a save menu
 * pushed earlier, or, on a fire-key pulse, it pushes either that menu or the new-game form,
 * depending on whether the selected slot has a save. Both branches read selectSave_, so it must
 * name the slot before either runs. The constructor subscribes to logout, which makes this
 * instance the current form again.
 */
using kairo.unity.def;
using kairo.unity.fe;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;

namespace form
{
    /// <summary>
    /// タイトル画面. 新しいゲームの名前、選んだセーブ枠とその種類、タイトルの絵 (空) を持つ.
    /// 決定キーかタップで、選んだ枠にセーブがあればセーブ枠のメニュー (20) を、無ければ新規開店 (88) を開く.
    /// ログアウト (ｼｽﾃﾑの切换存档) でタイトルに戻る.
    /// </summary>
    public class TitleForm : FormBase
    {
        /// <summary>決定キー.</summary>
        const int KEY_FIRE_BIT = 1048576;

        /// <summary>新しいゲームのレストランの名前.</summary>
        public string newGameName_ = "";

        /// <summary>選んだセーブ枠.</summary>
        public int selectSave_;

        /// <summary>選んだセーブ枠の種類.</summary>
        public int selectSaveType_;

        /// <summary>タイトルの絵 (絵は無いので空).</summary>
        public Resource resTitle_ = new Resource(0, 11);

        /// <summary>開いているセーブ枠のメニュー (20). 閉じたらその result_ に従う.</summary>
        SubForm saveMenu_;

        public TitleForm() : base(1)
        {
            // The listener is added once per TitleForm instance, so every later logout event
            // returns to this same instance.
            EventManager.GetInstance().AddListener(IEventType.EVENT_ID_LOGOUT, OnLogout);
        }

        /// <summary>村のレベル: システムセーブのトロフィーの段階 (クリアしていなければ 0).</summary>
        public string GetVillageLevel()
        {
            // Returns slot 10 of the system save's int array as decimal text; for example, 2
            // becomes "2".
            return main.AppData.GetInstance().sysSave_.ints[10].ToString();
        }

        /// <summary>ログアウト: タイトルに戻る.</summary>
        void OnLogout(object arg)
        {
            FormManager.GetInstance().ChangeCurrentForm(this, false);
        }

        /// <summary>
        /// セーブ枠のメニュー (20) が閉じたら result_ に従う: 0 続きから, 1 新規開店 (88), 2 削除する, -1 (戻る) はタイトルのまま.
        /// 決定キーで、選んだ枠にセーブがあれば 20 を、無ければ 88 を開く.
        /// </summary>
        public override bool Update()
        {
            main.AppData apdat = main.AppData.GetInstance();
            FormManager fm = FormManager.GetInstance();
            // Built every frame before either branch, so result handling and the fire-key check
            // work on the same slot.
            Property save = new Property(main.AppData.SaveName(selectSave_));
            if (saveMenu_ != null)
            {
                // The result is read and the reference is dropped in the same frame, so a given
                // menu's result is acted on only once.
                int result = saveMenu_.result_;
                saveMenu_ = null;
                if (result == 0)
                {
                    apdat.LoadGame(selectSave_);
                    // Control leaves the title for the game form right after loading, and that
                    // call's return value becomes this Update's result.
                    return fm.ChangeCurrentForm(apdat.frmGame_, false);
                }
                if (result == 1)
                {
                    fm.Push(new SubForm(SubForm.TYPE_NEWGAME));
                }
                else if (result == 2)
                {
                    // After deletion the title stays current, so the next fire press finds no save
                    // and opens the new-game form.
                    save.Delete();
                }
            }
            else if (Canvas.GetInstance().CheckKeyPulse(KEY_FIRE_BIT))
            {
                // Only the save menu is kept in saveMenu_, so the new-game form's result is never
                // read here.
                if (save.Exists())
                {
                    saveMenu_ = new SubForm(SubForm.TYPE_SAVE_MENU);
                    fm.Push(saveMenu_);
                }
                else
                {
                    fm.Push(new SubForm(SubForm.TYPE_NEWGAME));
                }
            }
            return true;
        }

        /// <summary>タイトルの絵 (空) を描き、画面全体のタップを決定キーにする.</summary>
        public override void Draw(Graphics g)
        {
            resTitle_.seb[0].Draw(g, 0, 0, resTitle_.img, 0);
            global::surface.GameView.AddTouch(0);
        }
    }
}
