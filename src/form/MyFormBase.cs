using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;

namespace form
{
    /// <summary>
    /// ゲームのフォームの基底. 各シングルトンへの参照、ソフトキーの表示名、タッチ値 (設定項目),
    /// 文字列 (LT/YEN), 文字サイズ、枠付きウィンドウの描画を持つ.
    /// </summary>
    public class MyFormBase : FormBase
    {
        /// <summary>ゲーム画面の幅.</summary>
        public const int WIDTH = 240;

        /// <summary>SubForm のフォームID.</summary>
        public const int FORMID_SUBFORM = 4;

        /// <summary>DrawWindow: 中に枠 (ボックス) を描く.</summary>
        public const int WNDFLAG_BOX = 1;

        /// <summary>DrawWindow の戻り値 (ボックスの左, 上, 右, 下) の添字.</summary>
        public const int WNDRET_BOX_LEFT = 0;
        public const int WNDRET_BOX_TOP = 1;
        public const int WNDRET_BOX_RIGHT = 2;
        public const int WNDRET_BOX_BOTTOM = 3;

        /// <summary>ウィンドウのタイトル部分の高さ.</summary>
        const int WND_TITLE_H = 18;

        /// <summary>
        /// 設定項目のタッチ値 (6 &lt;&lt; 16 … 12 &lt;&lt; 16: 収支報告, 画面, ｽﾋﾟｰﾄﾞ, BGM, 効果音, 通貨単位, 画面回転)
        /// を記録する sysSave_.ints の添字. 通貨単位は 14 (1 = ドル).
        /// </summary>
        static readonly int[] CONFIG_SAVE_INDEX = { 1, 2, 3, 4, 5, 14, 6 };

        /// <summary>PushFontSize の前の文字サイズ (0 は既定のサイズ).</summary>
        static int backFontSize_;

        public Canvas canvas_;
        public global::surface.GameView view_;
        public global::main.AppData apdat_;
        public FormManager formMan_;
        public IApplication app_;

        /// <summary>このフォームのソフトキーの表示名 (0: 左, 1: 右, 2, 3).</summary>
        string[] softLabel_ = new string[4];

        public MyFormBase(int id) : base(id)
        {
            canvas_ = Canvas.GetInstance();
            view_ = global::surface.GameView.GetInstance();
            apdat_ = global::main.AppData.GetInstance();
            formMan_ = FormManager.GetInstance();
            app_ = IApplication.GetCurrentApp();
        }

        public override bool Init()
        {
            return true;
        }

        public override bool Update()
        {
            return true;
        }

        public override void Draw(Graphics g)
        {
        }

        public override bool Finish()
        {
            return true;
        }

        /// <summary>フォームを積む.</summary>
        public bool Push(FormBase form)
        {
            formMan_.Push(form);
            return true;
        }

        /// <summary>このフォームを閉じる.</summary>
        public bool Pop()
        {
            return formMan_.Pop(this);
        }

        /// <summary>ソフトキーの表示名を設定する (null は表示なし).</summary>
        public void SetSoftLabel(string left, string right, string label2, string label3)
        {
            softLabel_[0] = left;
            softLabel_[1] = right;
            softLabel_[2] = label2;
            softLabel_[3] = label3;
            RestoreSoftLabel();
        }

        /// <summary>このフォームのソフトキーの表示名を Canvas に戻す (最上位に戻ったとき).</summary>
        public void RestoreSoftLabel()
        {
            for (int i = 0; i < softLabel_.Length; i++)
            {
                canvas_.SetSoftLabel(i, softLabel_[i]);
            }
        }

        public string GetLeftSoftLabel()
        {
            return softLabel_[0];
        }

        public int GetTouchValue(int type)
        {
            return GetTouchValue(type, 0);
        }

        /// <summary>タッチ値 type (上位16ビット) の現在の値. 設定項目は sysSave_ から読む. 無い種類は -1.</summary>
        public virtual int GetTouchValue(int type, int index)
        {
            int i = (type >> 16) - 6;
            if (i < 0 || i >= CONFIG_SAVE_INDEX.Length)
            {
                return -1;
            }
            return apdat_.sysSave_.ints[CONFIG_SAVE_INDEX[i]];
        }

        /// <summary>タッチ値 type (上位16ビット) に value を設定する. 設定項目は sysSave_ に書く.</summary>
        public virtual void SetTouchValue(int type, int value)
        {
            int i = (type >> 16) - 6;
            if (i >= 0 && i < CONFIG_SAVE_INDEX.Length)
            {
                apdat_.sysSave_.ints[CONFIG_SAVE_INDEX[i]] = value;
            }
        }

        /// <summary>タッチイベント. false を返すと GameView は既定の処理 (タッチ値・キー) をしない.</summary>
        public virtual bool OnTouchEvent(TouchEvent e)
        {
            return true;
        }

        /// <summary>タッチ値 type (上位16ビット) と値 value (下位16ビット) を1つにする.</summary>
        public static int Tv(int type, int value)
        {
            return (type & -65536) | (value & 0xFFFF);
        }

        /// <summary>翻訳文字列. 日本語の文がキーで、日本語ではそのまま返す.</summary>
        public static string LT(string text)
        {
            return text;
        }

        /// <summary>翻訳文字列の &lt;0&gt; を数値で置き換える. 空の文は数値だけ.</summary>
        public static string LT(string text, long arg)
        {
            if (text.Length == 0)
            {
                return arg.ToString();
            }
            return StringUtil.Replace(LT(text), arg.ToString());
        }

        /// <summary>翻訳文字列の &lt;0&gt;, &lt;1&gt; … をタブ区切りの arg で置き換える.</summary>
        public static string LT(string text, string arg)
        {
            return StringUtil.Replace(LT(text), arg);
        }

        /// <summary>金額の表記 (例: "4000円", "25万円").</summary>
        public static string YEN(string unit, long value)
        {
            return value + unit;
        }

        public static bool Jp()
        {
            return Language.Japanese();
        }

        public static bool TH()
        {
            return Language.GetLanguageCode() == "th-TH";
        }

        public static bool Zh_CN()
        {
            return Language.GetLanguageCode() == "zh-CN";
        }

        /// <summary>文字サイズを変える. 前のサイズを覚えておき BackFontSize で戻す.</summary>
        public static void PushFontSize(Graphics g, int size)
        {
            Font font = g.GetFont(null);
            backFontSize_ = font.GetSize();
            font.SetSize(size, true);
            g.SetFont(font);
        }

        /// <summary>PushFontSize の前の文字サイズに戻す.</summary>
        public static void BackFontSize(Graphics g)
        {
            Font font = g.GetFont(null);
            font.SetSize(backFontSize_, true);
            g.SetFont(font);
        }

        /// <summary>
        /// 画面 (240 x 240) の中央に w x h のウィンドウを描く. flags に WNDFLAG_BOX があれば、左右に mx,
        /// タイトルの下に my, 下に footer の余白を空けてボックスを描く. ボックスの左, 上, 右, 下を返す.
        /// p7 の意味は呼び出し側からは分からない (使わない).
        /// </summary>
        public int[] DrawWindow(Graphics g, int w, int h, string title, int mx, int my, int footer, int p7, int flags)
        {
            apdat_.DrawWindow(g, w, h, 0, title);
            int x = WIDTH / 2 - w / 2;
            int y = WIDTH / 2 - h / 2;
            int[] box = { x + mx, y + WND_TITLE_H + my, x + w - mx, y + h - footer };
            if ((flags & WNDFLAG_BOX) != 0)
            {
                apdat_.DrawBox(g, box[WNDRET_BOX_LEFT], box[WNDRET_BOX_TOP], box[WNDRET_BOX_RIGHT], box[WNDRET_BOX_BOTTOM]);
            }
            return box;
        }
    }
}
