/*
 * Keeps the stack of open forms in one shared manager. forms_ holds them from bottom to top, and
 * uninit_ holds those pushed but not yet initialized. Push only records a form; its Init runs
 * inside the next Update in which it is on top, just before its first Update. Pop removes a form
 * from both lists and returns the result of its Finish, so a form popped before it ever reached
 * the top is finished without being initialized. Update touches only the top form each frame,
 * while Draw paints every form from the bottom up and exposes the one being drawn through
 * GetDrawForm.
 */
using java.util;
using kairo.unity.form;
using kairo.unity.ui;

namespace form
{
    /// <summary>
    /// フォームのスタック. 一番下が現在の画面のフォーム、一番上が操作を受けるフォーム.
    /// 積まれたフォームは最初の Update の前に一度 Init され、毎フレーム最上位のフォームだけが Update される.
    /// </summary>
    public class FormManager
    {
        /// <summary>
        /// Created by GetInstance on first use and kept for the rest of the run.
        /// </summary>
        static FormManager instance_;

        /// <summary>フォーム (添字 0 が一番下).</summary>
        Vector<FormBase> forms_ = new Vector<FormBase>();

        /// <summary>まだ Init していないフォーム.</summary>
        Vector<FormBase> uninit_ = new Vector<FormBase>();

        /// <summary>前のフレームに Update したフォーム.</summary>
        FormBase lastForm_;

        /// <summary>描いている最中のフォーム (描画中でなければ null).</summary>
        FormBase drawForm_;

        /// <summary>
        /// While true, Update returns at once, so no form is initialized or updated; Draw still
        /// runs.
        /// </summary>
        bool pause_;

        public static FormManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new FormManager();
            }
            return instance_;
        }

        /// <summary>フォームを積む. Init は次の Update で行う.</summary>
        public void Push(FormBase form)
        {
            forms_.AddElement(form);
            // The form goes into both lists. If it is popped before reaching the top, Pop also
            // clears it from uninit_.
            uninit_.AddElement(form);
        }

        /// <summary>最上位のフォームを閉じる.</summary>
        public bool Pop()
        {
            return Pop(GetTopForm());
        }

        /// <summary>指定のフォームをスタックから除いて閉じる (Finish).</summary>
        public bool Pop(FormBase form)
        {
            // A form that is not on the stack makes Pop return false, and its Finish is not
            // called.
            int index = forms_.IndexOf(form);
            if (index < 0)
            {
                return false;
            }
            forms_.RemoveElementAt(index);
            index = uninit_.IndexOf(form);
            if (index >= 0)
            {
                uninit_.RemoveElementAt(index);
            }
            // The form is already off the stack when Finish runs, so Finish sees the next form
            // down as the top.
            return form.Finish();
        }

        /// <summary>フォームをすべて閉じる.</summary>
        public bool RemoveAllForms()
        {
            // Each pass pops the current top, so forms are finished from top to bottom.
            while (forms_.Size() > 0)
            {
                Pop();
            }
            return true;
        }

        /// <summary>
        /// 画面のフォームを替える: フォームをすべて閉じて form だけにする.
        /// p1 はゲームの呼び出しでは常に false で、ここでは使わない.
        /// </summary>
        public bool ChangeCurrentForm(FormBase form, bool p1)
        {
            RemoveAllForms();
            Push(form);
            return true;
        }

        public FormBase GetTopForm()
        {
            // An empty stack asks for index -1, which GetForm turns into null.
            return GetForm(forms_.Size() - 1);
        }

        /// <summary>今動いているフォーム (最上位).</summary>
        public FormBase GetCurrentForm()
        {
            return GetTopForm();
        }

        /// <summary>下から i 番目のフォーム (無ければ null).</summary>
        public FormBase GetForm(int i)
        {
            if (i < 0 || i >= forms_.Size())
            {
                return null;
            }
            return forms_.ElementAt(i);
        }

        /// <summary>描いている最中のフォーム (GameView.AddTouch が最上位のフォームの押下領域だけを登録するため).</summary>
        public FormBase GetDrawForm()
        {
            return drawForm_;
        }

        /// <summary>
        /// 1フレーム進める: 最上位のフォームを (初めてなら Init してから) Update する.
        /// 最上位が替わったら、そのフォームのソフトキーの表示名に戻す (MyFormBase でなければ表示なし).
        /// </summary>
        public void Update()
        {
            FormBase form = GetTopForm();
            if (form == null || pause_)
            {
                return;
            }
            // Labels are refreshed only when the top changes, for example when a sub form closes
            // and the form below becomes top again.
            if (form != lastForm_)
            {
                if (form is MyFormBase)
                {
                    ((MyFormBase)form).RestoreSoftLabel();
                }
                else
                {
                    Canvas canvas = Canvas.GetInstance();
                    // Four slots, matching the four soft-key labels a MyFormBase keeps.
                    for (int i = 0; i < 4; i++)
                    {
                        canvas.SetSoftLabel(i, null);
                    }
                }
                lastForm_ = form;
            }
            int index = uninit_.IndexOf(form);
            if (index >= 0)
            {
                uninit_.RemoveElementAt(index);
                // Init may push or pop forms. If this form is then no longer on top, its Update
                // waits, and the new top is initialized on a later frame.
                form.Init();
                if (form != GetTopForm())
                {
                    return;
                }
            }
            form.Update();
        }

        /// <summary>すべてのフォームを下から順に描く.</summary>
        public void Draw(Graphics g)
        {
            // The bottom form is drawn first, so the top form is drawn last and appears over the
            // rest.
            for (int i = 0; i < forms_.Size(); i++)
            {
                drawForm_ = forms_.ElementAt(i);
                drawForm_.Draw(g);
            }
            // Cleared so that GetDrawForm returns null outside drawing.
            drawForm_ = null;
        }

        /// <summary>次のフレームですべてのフォームを描き直す. GameView は毎フレームすべて描くので何もしない.</summary>
        public void DrawAllForms()
        {
        }

        public void SetPause(bool pause)
        {
            pause_ = pause;
        }

        public bool IsPause()
        {
            return pause_;
        }

        /// <summary>画面の取り込み中か. 取り込みはしない.</summary>
        public bool IsCapturing()
        {
            return false;
        }

        /// <summary>画面の取り込み. ここには取り込む先が無いので何もしない.</summary>
        public void Capture(global::surface.GameView view, string[] sizes, object p2, bool p3, bool p4)
        {
        }
    }
}
