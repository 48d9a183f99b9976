using kairo.unity.form;
using kairo.unity.ui;

namespace form
{
    /// <summary>
    /// タイトル画面. 新しいゲームの名前、選んだセーブ枠とその種類、タイトルの絵 (空) を持つ.
    /// </summary>
    public class TitleForm : FormBase
    {
        /// <summary>新しいゲームのレストランの名前.</summary>
        public string newGameName_ = "";

        /// <summary>選んだセーブ枠.</summary>
        public int selectSave_;

        /// <summary>選んだセーブ枠の種類.</summary>
        public int selectSaveType_;

        /// <summary>タイトルの絵 (絵は無いので空).</summary>
        public Resource resTitle_ = new Resource(0, 11);

        public TitleForm() : base(1)
        {
        }

        /// <summary>村のレベル: システムセーブのトロフィーの段階 (クリアしていなければ 0).</summary>
        public string GetVillageLevel()
        {
            return main.AppData.GetInstance().sysSave_.ints[10].ToString();
        }
    }
}
