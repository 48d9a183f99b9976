/*
 * Runs scripted events and manages the screen state around them. ExecEvent looks up a
 * tab-separated event table that is loaded on first use, marks the event as seen in a bit array in
 * the save, and pushes a talk or event-card SubForm onto the FormManager stack. The class also
 * tracks which store's map is shown and builds one map per store slot on first use. It detects
 * soft-key presses by matching each key's on-screen label against a text entry. It keeps timed
 * popup messages, which DrawPopupMessages both draws and counts down each frame. The Play methods
 * only record the last requested sound id.
 */
using form;
using kairo.unity.ui;

namespace main
{
    /// <summary>
    /// イベント, 画面の切り替え (フォームの積み下ろし, 表示する店), ソフトキー, お知らせ, 音 (鳴らさない代わり).
    /// </summary>
    public partial class AppData
    {
        /// <summary>イベント表のファイル名 (res の中).</summary>
        private const string EVENTS_FILE = "events.tsv";

        /// <summary>ソフトキーのキービット (Canvas のソフトキー 0..3).</summary>
        private static readonly int[] SOFTKEY_BITS = { 0x200000, 0x400000, 0x800000, 0x1000000 };

        /// <summary>お知らせを出しておくフレーム数.</summary>
        private const int POPUP_FRAME = 60;

        /// <summary>イベント表. 添字はイベント ID, 中身は {種類, キャラ, ページ…}.</summary>
        private static string[][] events_;

        /// <summary>表示している店のスロット.</summary>
        private int nowStoreIndex_;

        /// <summary>店のスロットごとのマップ.</summary>
        private game.Map[] maps_;

        /// <summary>お知らせ {種類(JInteger), 文, 残りフレーム(JInteger)} の列.</summary>
        private java.util.Vector popupMessages_ = new java.util.Vector();

        /// <summary>最後に頼まれた BGM, 効果音, ジングル (音は鳴らさない).</summary>
        public int bgmId_ = -1, seId_ = -1, jingleId_ = -1;

        /// <summary>
        /// イベントを起こす. 表にあれば会話 (talk) かイベントカード (event) を作って積み, それを返す.
        /// どのイベントも「起きた」印を付ける. 表に無いイベントは印だけ付けて null を返す.
        /// </summary>
        public SubForm ExecEvent(int eventId, object arg, data.PlayerData pd)
        {
            // Sets bit eventId & 7 of byte eventId >> 3 before the table lookup, so even an event
            // missing from the table counts as seen. For example, event 21 sets bit 5 of byte 2.
            save_.bins[0][eventId >> 3] |= (byte)(1 << (eventId & 7));
            // The table has 512 rows, matching the 512 bits of the 64-byte seen-flags array that
            // NewGame allocates.
            string[] ev = GetEvents()[eventId];
            if (ev == null)
            {
                return null;
            }
            // Joins the page columns, from index 2 onward, back into one tab-separated string. For
            // example, {"talk", "-1", "Hi", "Bye"} yields "Hi\tBye".
            string text = string.Join("\t", ev, 2, ev.Length - 2);
            SubForm form;
            // Only the exact kind "event" builds an event card. Any other kind is treated as talk,
            // and its column 1 must parse as an integer character id.
            if (ev[0] == "event")
            {
                form = SubForm.MakeEvent(text, arg as string, eventId);
            }
            else
            {
                form = SubForm.MakeTalkForm(java.lang.JInteger.ParseInt(ev[1]), text, arg as string);
            }
            // The form is pushed before it is returned, so the caller receives a form that is
            // already on top of the stack.
            Push(form);
            return form;
        }

        public void ExecEvent(int eventId, string arg)
        {
            ExecEvent(eventId, arg, null);
        }

        /// <summary>そのイベントがもう起きたか (save_.bins[0] のビット).</summary>
        public bool CheckAlreadyEvent(int eventId)
        {
            // Reads the same bit that ExecEvent sets: byte eventId >> 3, bit eventId & 7.
            return (save_.bins[0][eventId >> 3] & (1 << (eventId & 7))) != 0;
        }

        /// <summary>
        /// イベント表を読む. 1 行 1 イベント, タブ区切りで「ID 種類 キャラ ページ…」.
        /// 種類 talk: キャラ (-1 秘書, -2 ﾊﾟﾝﾌﾟｷﾝ商会, 客の番号, 1000+店員の番号) の会話, ページごとに 1 項目.
        /// 種類 event: イベントカード, 各ページは「0&amp;文」(嬉しい) か「1&amp;文」(悲しい).
        /// # で始まる行と空行は飛ばす.
        /// </summary>
        private static string[][] GetEvents()
        {
            if (events_ == null)
            {
                // 512 rows (64 bytes times 8 bits), so every id the seen-flags array can hold has
                // a slot. Ids that are not listed stay null.
                events_ = new string[64 * 8][];
                string path = System.IO.Path.Combine(System.AppContext.BaseDirectory, "res", EVENTS_FILE);
                foreach (string line in System.IO.File.ReadAllLines(path))
                {
                    if (line.Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    string[] cols = line.Split('\t');
                    // Drops the id column so that each row starts with its kind. A repeated id
                    // overwrites the earlier line.
                    events_[java.lang.JInteger.ParseInt(cols[0])] = cols[1..];
                }
            }
            return events_;
        }

        /// <summary>サブフォームを一番上に積む.</summary>
        public void Push(SubForm form)
        {
            FormManager.GetInstance().Push(form);
        }

        /// <summary>そのサブフォームが一番上か.</summary>
        public bool IsTopForm(SubForm form)
        {
            return FormManager.GetInstance().GetTopForm() == form;
        }

        /// <summary>
        /// メニューウインドウ (IsMenu) をすべて閉じる. メニューの上に開いたばかりのウインドウは残る.
        /// </summary>
        public bool RemoveAllMenuForms()
        {
            FormManager man = FormManager.GetInstance();
            int i = 0;
            kairo.unity.form.FormBase fb;
            // i advances only when the form at i is kept. After a Pop, the same index is read
            // again.
            while ((fb = man.GetForm(i)) != null)
            {
                if (fb is SubForm && ((SubForm)fb).IsMenu())
                {
                    man.Pop(fb);
                }
                else
                {
                    i++;
                }
            }
            return true;
        }

        /// <summary>表示する店を切り替える.</summary>
        public void ChangeMap(int storeIndex)
        {
            nowStoreIndex_ = storeIndex;
        }

        /// <summary>店のスロットごとのマップ (初めて呼ばれたときに作る).</summary>
        public game.Map[] GetMaps()
        {
            if (maps_ == null)
            {
                // One Map per store slot, each built with its slot index. LoadTables clears maps_,
                // so the next call rebuilds them.
                maps_ = new game.Map[game.HumanManager.STORE_NUM];
                for (int i = 0; i < maps_.Length; i++)
                {
                    maps_[i] = new game.Map(i);
                }
            }
            return maps_;
        }

        /// <summary>表示している店のスロット.</summary>
        public int GetNowStoreIndex()
        {
            return nowStoreIndex_;
        }

        /// <summary>タイトル画面の状態. タイトル画面が無ければ 0, あれば 1.</summary>
        public int GetTitleFormState()
        {
            return frmTitle_ == null ? 0 : 1;
        }

        /// <summary>ミニゲーム中か (ミニゲームのフォームが最上位). そのあいだパッドはソフトキーを出さない.</summary>
        public bool GetGameState()
        {
            // Both conditions are needed: a mini-game form that exists but is covered by another
            // form does not count.
            return frmMiniGame_ != null && FormManager.GetInstance().GetTopForm() == frmMiniGame_;
        }

        /// <summary>softLabels_[index] を表示しているソフトキーがこのフレームで押されたか.</summary>
        public bool IsPushSoftLabel(int index)
        {
            Canvas canvas = Canvas.GetInstance();
            // Checks all four soft keys. A key counts only if its current label equals
            // softLabels_[index] and its bit pulsed this frame.
            for (int i = 0; i < SOFTKEY_BITS.Length; i++)
            {
                string label = canvas.GetSoftLabel(i);
                // The string == operator compares contents, so the label text only has to match,
                // not be the same object.
                if (label != null && label == softLabels_[index] && canvas.CheckKeyPulse(SOFTKEY_BITS[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>ソフトキーか, keys のキーが押されたか.</summary>
        public bool IsPushSoftLabel(int index, int keys)
        {
            // True if either the labelled soft key or the given key bits pulsed this frame.
            return IsPushSoftLabel(index) || Canvas.GetInstance().CheckKeyPulse(keys);
        }

        /// <summary>短いお知らせを加える (ゲーム画面が DrawPopupMessages で出す).</summary>
        public void AddPopupMessage(int type, string text)
        {
            // Each message starts with POPUP_FRAME (60) frames left, stored as a JInteger so the
            // entry fits in the object array.
            popupMessages_.AddElement(new object[] { new java.lang.JInteger(type), text, new java.lang.JInteger(POPUP_FRAME) });
        }

        /// <summary>お知らせを画面の上に出し, 1 フレーム分減らす. 時間が過ぎたものは消す.</summary>
        public void DrawPopupMessages(Graphics g)
        {
            // Iterates backwards so that removing an entry does not skip the next one. Row i is
            // drawn centered at y 40 + 16i. Because the countdown happens here, a message lasts 60
            // draws.
            for (int i = popupMessages_.Size() - 1; i >= 0; i--)
            {
                object[] msg = (object[])popupMessages_.ElementAt(i);
                int rest = ((java.lang.JInteger)msg[2]).IntValue() - 1;
                g.DrawString((string)msg[1], WINDOW_CX, 40 + i * 16, 2);
                if (rest <= 0)
                {
                    popupMessages_.RemoveElementAt(i);
                }
                else
                {
                    // Writes the decremented count back into the entry for the next draw.
                    msg[2] = new java.lang.JInteger(rest);
                }
            }
        }

        public void PlayBgm(int id)
        {
            // Stores the id only, which is the only effect of the three Play methods.
            bgmId_ = id;
        }

        public void PlaySe(int id)
        {
            seId_ = id;
        }

        public void PlayJingle(int id)
        {
            jingleId_ = id;
        }
    }
}
