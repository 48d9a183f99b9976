/*
 * Maps packed touch codes onto this sub-screen's selection, page, scroll and menu-set fields, and
 * handles touches that cycle layouts, refresh description text or tap the English-explanation
 * badge. Only the high 16 bits of a touch type pick the field, and some values pack two fields as
 * tens or hundreds. The badge has two linked pieces of state: DrawEnExplainNotes draws it and
 * registers its touch area with id 27 and value (19 << 16) | 1, and the handler looks up that same
 * pair before it starts a short pulse. UpdateEnExplainEf advances the pulse and DrawEnExplainEf
 * draws it, using static counters shared by every SubForm. The rest of the file is a name-check
 * callback and static tables of colours, labels and config data that other parts of the class
 * index into.
 */
using System;
using dat = data;
using game;
using java.util;
using java.lang;
using kairo.unity;
using kairo.unity.ui;
using kairo.unity.form;
using kairo.unity.surface;
using LTFramework;

namespace form
{
    /**
     * サブ画面
     */
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Returns the field selected by the high word of type. The index argument is only passed
        /// on to the base. For example, type 0x00100005 masks to 0x00100000, and with page2_ = 3
        /// and select_ = 7 it returns 307.
        /// </summary>
        public override int GetTouchValue(int type, int index)
        {
            // The int and uint operands widen to long, and the cast brings the result back to int.
            // Any sub-id in the low word is dropped here, so the base call also receives the
            // masked type.
            type = (int)(type & 0xFFFF0000);
            switch (type)
            {
            case 0x00020000: return select_;
            case 0x000D0000: return page_;
            case 0x00040000: return scrollValue_;
            case 0x000E0000: return data.Menu.menuSet_index;
            // Packs two fields into one value. SetTouchValue can split it back only while select_
            // stays below 100.
            case 0x00100000: return page2_ * 100 + select_;
            case 0x00110000: return page2_ * 100 + page_;
            case 0x00120000: return page_ * 10;
            case 0x00140000: return data.Menu.menuSet_storeIndex;

            }
            // Any code not handled above goes to the base form with the masked type.
            return base.GetTouchValue(type, index);
        }

        /// <summary>
        /// Writes the field selected by the high word of type. Several codes unpack value with /
        /// and % into two fields.
        /// </summary>
        public override void SetTouchValue(int type, int value)
        {
            type = (int)(type & 0xFFFF0000);
            switch (type)
            {
            case 0x00020000: select_ = value; break;
            case 0x000D0000:
                // The map is only switched when the page actually changes, so setting the same
                // page again costs no redraw.
                if (page_ != value)
                {
                    kairo.unity.form.FormBase fb = formMan_.GetCurrentForm();
                    // This checks the form that is currently on top, which may not be this
                    // instance. Any form reporting id 4 is cast to SubForm, and the cast throws if
                    // it is some other type.
                    if (fb.GetId() == 4)
                    {
                        SubForm subf = (SubForm)fb;
                        if (subf.type_ == 23)
                        {
                            formMan_.DrawAllForms();
                            apdat_.ChangeMap(value);
                            apdat_.frmGame_.SetAllDraw();
                        }
                    }
                }
                // page_ is stored in every case, whether or not the map switch ran.
                page_ = value;
                break;
            case 0x00040000: scrollValue_ = value; break;
            case 0x000E0000: data.Menu.menuSet_index = value; break;
            case 0x00110000:
                {
                    // For example, value 205 gives page2_ = 2 and page_ = 5. select_ is then reset
                    // to 0 so the selection starts fresh on the new page.
                    int page2 = value / 100;
                    int position = value % 100;
                    page2_ = page2;
                    page_ = position;
                    select_ = 0;
                    break;
                }
            case 0x00100000:
                {
                    // For example, value 307 gives page2_ = 3 and select_ = 7. page_ is left
                    // untouched.
                    int page2 = value / 100;
                    int position = value % 100;
                    page2_ = page2;
                    select_ = position;
                    break;
                }
            case 0x00120000:
                {
                    // value is offset by 100, then split into tens and units. For example, 123
                    // gives page_ = 2 and select_ = 3. Values below 100 give negative parts,
                    // because C# division truncates toward zero: 95 gives 0 and -5.
                    int page2 = (value - 100) / 10;
                    int position = (value - 100) % 10;
                    page_ = page2;
                    select_ = position;
                    break;
                }
            case 0x00140000:
                // 店舗位置変更
                data.Menu.menuSet_storeIndex = value;
                // When a menu set other than the top entry is chosen, its index is kept only if
                // the new store has that many sets. For example, with index 4 and a store holding
                // 3 menu sets, the index resets to 0.
                if (data.Menu.menuSet_index != MENUSET_TOPINDEX)
                {
                    int menu_set = p_data.now_store[data.Menu.menuSet_storeIndex].menu_set.Length;
                    if (data.Menu.menuSet_index >= menu_set)
                    {
                        data.Menu.menuSet_index = 0;
                    }
                }

                break;
            // This code has no matching case in GetTouchValue, so reads of it go to the base.
            case 0x00150000: udArrowCnt = value; break;
            default: base.SetTouchValue(type, value); break;
            }
        }

        /**
         * タッチイベント
         */
        public override bool OnTouchEvent(TouchEvent e)
        {
            // Returns true except when the English-explanation badge is tapped, where it returns
            // false.
            TouchComponent tc = e.component;
            if (this.type_ == TYPE_SETLAYOUT)
            {
                if (tc.id == 30 && e.type == 5)
                {
                    // -65536 is the high-word mask 0xFFFF0000 written as a signed int. The low
                    // word is decoded the same way as code 0x00120000 in SetTouchValue.
                    if ((tc.value & -65536) == (18 << 16))
                    {
                        int value = tc.value & 65535;
                        page_ = (value - 100) / 10;
                        int position = (value - 100) % 10;
                        // page_ is set before this lookup, so it must be a valid index into ary1.
                        // A page whose layout vector is empty makes the modulo below divide by
                        // zero.
                        int layoutCount = ((Vector)ary1.ElementAt(page_)).Size();
                        if (position == 0)
                        {
                            // Adding layoutCount - 1 instead of subtracting 1 keeps the result
                            // non-negative. For example, with 4 layouts, index 0 steps back to (0
                            // + 3) % 4 = 3.
                            p_data.reform_index[page_] = (p_data.reform_index[page_] + layoutCount - 1) % layoutCount;
                        }
                        else if (position == 1)
                        {
                            p_data.reform_index[page_] = (p_data.reform_index[page_] + 1) % layoutCount;
                        }
                        // The effect is created for every position. Position 0 gets kind 2 and
                        // moves left; any other position, including ones that did not change the
                        // index, gets kind 3 and moves right.
                        surface.TouchEffect effect = view_.AddEffect(0, tc.paintX, tc.paintY, (position == 0) ? 2 : 3, tc);
                        if (position == 0)
                        {
                            effect.vx_ = -10;
                        }
                        else
                        {
                            effect.vx_ = 10;
                        }
                    }
                }
            }
            else if (this.type_ == TYPE_LEADER_STUDY2)
            {
                // This runs on every touch event of this form type. When select_ is in range, a
                // new TextLayout replaces textLay_ and shows the plan's explanation.
                if (select_ >= 0 && select_ < ary1.Size())
                {
                    // 説明
                    dat::ManagePlan manage_plan = (dat::ManagePlan)ary1.ElementAt(select_);
                    textLay_ = new TextLayout();
                    textLay_.SetSize(218, 38);
                    textLay_.SetSpeed(2000);
                    textLay_.SetColor(SC_WINDOW_BLACK);
                    textLay_.SetLineSpace(4);
                    textLay_.SetText(manage_plan.explain_);
                    textLay_.Flush();
                }
            }
            else if (this.type_ == TYPE_CLERK_SKILL_SELECT)
            {
                if (select_ >= 0 && select_ < ary1.Size())
                {
                    // 説明
                    dat::ClerkData clerk_data = apdat_.clerkData_[clerkData_index];
                    // ary1 holds boxed ints here, each one an index into apdat_.skill_.
                    int skill_idx = ((JInteger)ary1.ElementAt(select_)).IntValue();
                    dat::Skill skill = apdat_.skill_[skill_idx];
                    // Unlike the branch above, this reuses the existing textLay_ through Init, so
                    // textLay_ must already exist.
                    textLay_.Init();
                    textLay_.SetSize(201, 41);
                    textLay_.SetSpeed(3000);
                    textLay_.SetColor(SC_WINDOW_BLACK);
                    textLay_.SetLineSpace(4);
                    textLay_.SetText(skill.explain_);
                    textLay_.Flush();
                }
            }
            else if (this.type_ == TYPE_RECIPE_DICTIONARY ||
                     this.type_ == TYPE_PUMPKIN ||
                     this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MDEV_MENU_SELECT
                    || this.type_ == TYPE_MENUPROVIDE || this.type_ == TYPE_MDEV_FOOD_SELECT
                    || this.type_ == TYPE_MENUSTREN_FOODSELECT)
            {
                if (tc.id == 27)
                {
                    if ((tc.value & -65536) == (19 << 16))
                    {
                        if (e.type == 1)
                        {
                            // 英語説明表示
                            TouchComponent tc2 = view_.GetComponent(27, (19 << 16) | 1);
                            if (tc2 != null)
                            {
                                canvas_.KeyClick(2);
                                StartEnExplainEf();
                            }
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Draws the English-explanation badge at the top right when the menu or food has English
        /// text. It does nothing in Japanese mode.
        /// </summary>
        public void DrawEnExplainNotes(Graphics g, dat::Menu menu, dat::Food food)
        {
            if (MyFormBase.Jp())
            {
                return;
            }
            bool hasExplain = false;
            // && binds tighter than ||, so either argument is enough as long as it is non-null and
            // its text is non-empty.
            if (menu != null && StringEx.Length(menu.en_explain_) > 0 || food != null && StringEx.Length(food.en_explain_) > 0)
            {
                hasExplain = true;
            }
            if (!hasExplain)
            {
                // Resetting the static counter means the badge's entry offset starts over the next
                // time there is text to show.
                enExplainDispCnt = 0;
                return;
            }
            int originX = g.GetOriginX();
            int originY = g.GetOriginY();
            // Drawing uses screen coordinates from origin 0,0. The caller's origin is saved first
            // and restored afterwards.
            g.SetOrigin(0, 0);
            int x = surface.GameView.GetInstance().GetGameWidth() - 63;
            // The x offset comes from GameUtil.RateConvert, mapping enExplainDispCnt over 0–4 to
            // 63–0. The counter grows by one per draw call.
            x += GameUtil.RateConvert(enExplainDispCnt, 0, 4, 63, 0, true);
            int y = GameForm.VIEW_Y;
            g.DrawImage(apdat_.resCom_.img[204], x, y);
            // Registers a 63×22 touch area, widened by the margins, with the same id and value
            // that OnTouchEvent checks.
            surface.GameView.AddTouch(g, 27, x, y, 63, 22, (19 << 16) | 1, TouchOption.Create().Margin(35, 10, 10, 10));
            g.SetOrigin(originX, originY);
            enExplainDispCnt++;
        }

        /// <summary>
        /// Returns true only when it pushes an explanation sub-form. A repeat on any of the four
        /// key masks just forces a redraw. When key state 2 is set, the menu's text takes priority
        /// over the food's, and value1_ passes the item's id to the new form.
        /// </summary>
        public bool DispEnExplain(dat::Menu menu, dat::Food food)
        {
            if (MyFormBase.Jp())
            {
                return false;
            }
            bool moved = false;
            if (canvas_.CheckKeyRepeat(0x10000))
            {
                moved = true;
            }
            if (canvas_.CheckKeyRepeat(0x40000))
            {
                moved = true;
            }
            if (canvas_.CheckKeyRepeat(0x20000))
            {
                moved = true;
            }
            if (canvas_.CheckKeyRepeat(0x80000))
            {
                moved = true;
            }
            if (moved)
            {
                formMan_.DrawAllForms();
            }
            if (!canvas_.CheckKeyState(2))
            {
                return false;
            }
            if (menu != null && StringEx.Length(menu.en_explain_) > 0)
            {
                SubForm sub = new SubForm(TYPE_MENU_EXPLAIN);
                sub.value1_ = menu.id_;
                Push(sub);
                return true;
            }
            if (food != null && StringEx.Length(food.en_explain_) > 0)
            {
                SubForm sub = new SubForm(TYPE_FOOD_EXPLAIN);
                sub.value1_ = food.id_;
                Push(sub);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts the pulse effect by setting the state to running and rewinding its step counter.
        /// </summary>
        public void StartEnExplainEf()
        {
            if (MyFormBase.Jp())
            {
                return;
            }
            enExplainState_ = 1;
            enExplainStateCnt_ = 0;
        }

        /// <summary>
        /// Each call while the pulse runs redraws all forms and advances one step. After 10 steps
        /// the state returns to idle.
        /// </summary>
        public void UpdateEnExplainEf()
        {
            if (MyFormBase.Jp())
            {
                return;
            }
            if (enExplainState_ == 0)
            {
                return;
            }
            formMan_.DrawAllForms();
            enExplainStateCnt_++;
            if (enExplainStateCnt_ >= 10)
            {
                enExplainState_ = 0;
            }
        }

        /// <summary>
        /// Draws the pulse over the badge, at the badge's position computed the same way as in
        /// DrawEnExplainNotes.
        /// </summary>
        public void DrawEnExplainEf(Graphics g)
        {
            if (MyFormBase.Jp())
            {
                return;
            }
            if (enExplainState_ == 0)
            {
                return;
            }
            main.AppData appData = main.AppData.GetInstance();
            Image img = appData.resCom_.img[204];
            // Alpha falls by 20 per step: step 0 gives 180, step 4 gives 100 and step 9 gives 0.
            int alpha = 180 - 20 * enExplainStateCnt_;
            if (alpha >= 0)
            {
                int originX = g.GetOriginX();
                int originY = g.GetOriginY();
                g.SetOrigin(0, 0);
                int x = surface.GameView.GetInstance().GetGameWidth() - 63;
                x += GameUtil.RateConvert(enExplainDispCnt, 0, 4, 63, 0, true);
                int y = GameForm.VIEW_Y;
                // The image grows 3 px per step, and the position shifts by half the growth to
                // keep it centred. At step 4 it is 12 px larger and drawn 6 px up and left.
                int addW = 3 * enExplainStateCnt_;
                int addH = 3 * enExplainStateCnt_;
                g.SetRenderMode(1, alpha, 255 - alpha);
                g.DrawScaledImage(img, x - addW / 2, y - addH / 2, img.GetWidth() + addW, img.GetHeight() + addH, 0, 0, img.GetWidth(), img.GetHeight());
                // Restores the normal render mode so later drawing is not blended.
                g.SetRenderMode(0, 255, 0);
                g.SetOrigin(originX, originY);
            }
        }

        /// <summary>
        /// Delegates to the base, so no field of this class affects the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Handles the result of new-game name entry. A null result does nothing.
        /// </summary>
        public void OnFinishMethod_SetNewGameName(string ret)
        {
            if (ret != null)
            {
                // Only the text before the first U+0008 character is checked as the name.
                string[] parts = ret.Split(new char[] { '\u0008' });
                ret = parts[0];
                bool success = false;
                string result = string.Empty;
                // success and result are captured locals that the callback sets. Code 1 accepts
                // the entered name, code 2 uses the text returned by the service, and any other
                // response, including a non-200 code or a nonzero status, pushes a retry dialog.
                SafeManager.Instance.PostCheckName(ret, (int code, SafeManager.ReturnJsonObject json) =>
                {
                    if (code == 200 && json.status == 0)
                    {
                        if (json.data.code == 1)
                        {
                            success = true;
                            result = JString.New(ret);
                        }
                        else if (json.data.code == 2)
                        {
                            success = true;
                            result = JString.New(json.data.text);
                        }
                    }
                    if (success)
                    {
                        apdat_.frmTitle_.newGameName_ = result;
                    }
                    else
                    {
                        FormManager.GetInstance().Push(MakeDialog("内容含有敏感信息,请重试"));
                    }
                });
            }
        }

        /// <summary>
        /// Packed RGB colours used for menu and window text.
        /// </summary>
        static int SC_MAINMENU_SELECT = Graphics.GetColorOfRGB(250, 250, 250);
        static int SC_MAINMENU_NOTSELECT = Graphics.GetColorOfRGB(98, 53, 8);
        public static int SC_WINDOW_TITLE = Graphics.GetColorOfRGB(250, 250, 250);
        public static int SC_WINDOW_BLACK = Graphics.GetColorOfRGB(92, 51, 31);
        public static int SC_WINDOW_WHITE = Graphics.GetColorOfRGB(255, 227, 217);
        public static int SC_WINDOW_RED = Graphics.GetColorOfRGB(255, 100, 25);
        public static int SC_WINDOW_BLUE = Graphics.GetColorOfRGB(0, 100, 255);
        public static int SC_WINDOW_SELECT = Graphics.GetColorOfRGB(255, 187, 76);
        public static int SC_WINDOW_GRAY = Graphics.GetColorOfRGB(156, 155, 155);

        /// <summary>
        /// One two-int row per entry. Rows written as new int[2] are zero pairs.
        /// </summary>
        static readonly int[][] softLabels_ = {
            new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 3, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2],
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2],
            new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 11, 2 }, new int[]{ 7, 2 },
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 17, 2 }, new int[]{ 17, 2 }, new int[]{ 17, 2 },
            new int[]{ 14, 2 }, new int[]{ 17, 2 }, new int[]{ 9, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 19, 2 }, new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[]{ 8, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2], new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 16, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 },
            new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 },
            new int[2], new int[2], new int[2], new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2],
            new int[2], new int[]{ 0, 2 }, new int[2], new int[2], new int[2], new int[2], new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2], new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 },
            new int[]{ 0, 2 }, new int[2], new int[2], new int[]{ 0, 2 }, new int[]{ 0, 2 }, new int[2], new int[]{ 0, 2 },
            new int[]{ 0, 2 }
        } ;

        static readonly string[] MENU_STR = {
            "料理ﾒﾆｭｰ", "経営計画", "食材の購入", "店員編成", "情報を見る", "ｼｽﾃﾑを設定",
            "ﾒﾆｭｰ開発", "ﾒﾆｭｰｾｯﾄ", "店舗情報", "周辺地域", "ﾚｼﾋﾟ辞典", "客層一覧", "店員一覧",
            "セーブ", "設定変更", "遊び方", "通关纪录", "切换存档", "食材探し", "続きから", "最初から", "削除する", "タイトルへ",
            "账号中心", "上传存档", "下载存档", "删除存档",
            "游戏社区", "Q群客服"
        };

        /// <summary>
        /// Indices into the parallel CONFIG_NAMES, CONFIG_VALUE_NAMES, CONFIG_VALUES and
        /// CONFIG_VALUE_MAX tables, and into CONFIG_VALUE_REVERSE.
        /// </summary>
        internal static readonly int CONFIG_REPORT = 0;
        internal static readonly int CONFIG_QUALITY = CONFIG_REPORT + 1;
        internal static readonly int CONFIG_SPEED = CONFIG_QUALITY + 1;
        internal static readonly int CONFIG_BGM = CONFIG_SPEED + 1;
        internal static readonly int CONFIG_SE = CONFIG_BGM + 1;
        internal static readonly int CONFIG_ORIENTATION = CONFIG_SE + 1;

        internal static readonly string[] CONFIG_NAMES = {
            "収支報告", "画面", "ｽﾋﾟｰﾄﾞ", "BGM", "効果音", "画面回転"
        };

        /// <summary>
        /// BGM and SE have no value names. Their range comes from CONFIG_VALUE_MAX instead.
        /// </summary>
        internal static readonly string[][] CONFIG_VALUE_NAMES = {
            new []{"ON", "OFF"},
            new []{"描画優先", "速度優先"},
            new []{"高速", "普通"},
            new string[]{},
            new string[]{},
            new []{"自動", "固定"},
        };

        /// <summary>
        /// Touch codes with the entry's tag in the high word. 11 &lt;&lt; 16 is absent here and
        /// appears only in the currency row of the EN table.
        /// </summary>
        internal static readonly int[] CONFIG_VALUES = {
            6 << 16,
            7 << 16,
            8 << 16,
            9 << 16,
            10 << 16,
            12 << 16
        };
        internal static readonly bool[] CONFIG_VALUE_REVERSE = {
            false, true, true, false, false, false, false
        };
        internal static readonly int[] CONFIG_VALUE_MAX = {
            2, 2, 2, 6, 6, 2
        };

        /// <summary>
        /// Same layout as the CONFIG_ set, with currency inserted at 5, which moves orientation to
        /// 6.
        /// </summary>
        internal static readonly int CONFIG_EN_REPORT = 0;
        internal static readonly int CONFIG_EN_QUALITY = CONFIG_EN_REPORT + 1;
        internal static readonly int CONFIG_EN_SPEED = CONFIG_EN_QUALITY + 1;
        internal static readonly int CONFIG_EN_BGM = CONFIG_EN_SPEED + 1;
        internal static readonly int CONFIG_EN_SE = CONFIG_EN_BGM + 1;
        internal static readonly int CONFIG_EN_CURRENCY = CONFIG_EN_SE + 1;
        internal static readonly int CONFIG_EN_ORIENTATION = CONFIG_EN_CURRENCY + 1;

        internal static readonly string[] CONFIG_EN_NAMES = {
            "収支報告", "画面", "ｽﾋﾟｰﾄﾞ", "BGM", "効果音", "通貨単位", "画面回転"
        };

        internal static readonly string[][] CONFIG_EN_VALUE_NAMES = {
            new []{"ON", "OFF"},
            new []{"描画優先", "速度優先"},
            new []{"高速", "普通"},
            new string[]{},
            new string[]{},
            new string[]{ "円", "ドル"},
            new []{"自動", "固定"},
        };

        internal static readonly int[] CONFIG_EN_VALUES = {
            6 << 16,
            7 << 16,
            8 << 16,
            9 << 16,
            10 << 16,
            11 << 16,
            12 << 16,
        };
        internal static readonly bool[] CONFIG_EN_VALUE_REVERSE = {
            false, true, true, false, false, false, false
        };
        internal static readonly int[] CONFIG_EN_VALUE_MAX = {
            2, 2, 2, 6, 6, 2, 2
        };

        /// <summary>
        /// Index 0 is an empty string.
        /// </summary>
        public static readonly string[] TROPHY_NAME = {"", "小さい銅の", "銅の", "銀の", "金のｶｲﾛ"};

        static readonly int[] anime_jobChange = {10, 20, 80, 90, 105};

        static readonly int[] anime_menuProvide = { 60, 95, 120 };
        static readonly int[] anime_menuProvide_fuki = { 50, 80, 95 };

        /// <summary>
        /// A single shared instance, used by every SubForm.
        /// </summary>
        public static game.Human tempDisp_human = new game.Human();

        public static int FADE_TIME_V = 30;
        public static int FADE_TIME_WAIT = 40;
        public static int NEWOPEN_WAIT = 25;

        /// <summary>
        /// Two rows of four messages. Some contain the literal token &lt;0&gt;.
        /// </summary>
        static readonly string[][] CLERKGO_MESSAGE = {
            new []{ "よくぞ選んでくれました。気合いを入れてがんばります!", "ここのｷｯﾁﾝは<0>にお任せください。", "料理といえば私、<0>でしょう。お任せください!", "とうとう私の出番ですね。一生懸命頑張ります!" },
            new []{ "いちばんの笑顔で接客します。がんばります!", "ここのﾎｰﾙは<0>にお任せください。", "お客さんの笑顔をみるのが好きなので、ﾎｰﾙ頑張ります!"
                , "とうとう私の出番ですね。一生懸命頑張ります!" }
   
    };
    
        /// <summary>
        /// Both rows hold the same four values: -20, -20, 40, 40.
        /// </summary>
        public static readonly int[][] DLGSEL_TRECT = {
            new []{ -1 * 20, -1 * 20, 1 * 40, 1 * 40 }, new []{ -1 * 20, -1 * 20, 1 * 40, 1 * 40 }
        };

        public static readonly int[] ENEXPLAIN_POS = { 20, 104, 200, 73 };

        static int fontSize = 12;
        static int[] SP_MONEY = { 25, 50, 100, 35 };

        static readonly string[][] CLERKALL_TOPNAME = {
            new []{ "名前", "調理", "研究" }, new []{ "速度", "魅力", "月給" }, new []{ "今期勤務", "今期支払額" },
            new []{ "ｽｷﾙ", "合計Lv", "配属" }
        };

        static readonly int[] MENU_ICON = { 0, 1, 5, 2, 3, 4, 4 };

        static readonly int[] ADD_W = { 20, 6, 0 };
        /// <summary>
        /// The second row is the first plus ADD_W element by element: 136, 82 and 88.
        /// </summary>
        static int[][] WIDTH_DATA = {
            new[] {116, 76, 88}, new[] {116 + ADD_W[0], 76 + ADD_W[1], 88 + ADD_W[2]}
        };
        /// <summary>
        /// Starts as three zeros.
        /// </summary>
        static int[] WIDTH = new int[3];
        
        /// <summary>
        /// Five slots that start as null.
        /// </summary>
        static Vector[] clerk_r = new Vector[5];


        /// <summary>
        /// 0 means the pulse is idle and 1 means it is running. Like the step counter below it,
        /// this is static, so a pulse started on one SubForm is seen by all of them.
        /// </summary>
        public static int enExplainState_ = 0;

        public static int enExplainStateCnt_ = 0;


        /// <summary>
        /// Drives the badge's x offset in both draw methods, and is shared across instances.
        /// </summary>
        static int enExplainDispCnt = 0;

        static readonly string[] GUESTINFO_EAT_MEM = { "食は細い", "ﾀﾞｲｴｯﾄ中", "一般的", "よく食べる", "大食いです", "かなり", "ﾌｰﾄﾞﾌｧｲﾀｰ", "世界一" };
        static readonly string[] GUESTINFO_FRIEND_MEM = { "少ない", "募集中", "普通", "多い", "みんな" };
        /// <summary>
        /// Eight rows of three messages each.
        /// </summary>
        static readonly string[][] GUESTINFO_EVA_MEM = {
            new []{ "健康に気を使ってます。", "健康に気を使ってます。", "健康が一番と気づきました。" },
            new []{ "頭がよくなりたいです。", "最近頭を使ってないですね。", "まだまだ頭を使いたいです。" },
            new []{ "歯ごたえが大事です。", "食感にこだわってます。", "食感で満足します。" },
            new []{ "香りにひかれます。", "香りはやっぱり大事。", "香りがいいと落ち着きます。" },
            new []{ "豪華なのがいい。", "ゴージャスなのがいい。", "見栄えがいいと興奮します。" },
            new []{ "山もり食べたい。", "とにかくﾎﾞﾘｭｰﾑですよ。", "大盛ｸﾞﾙﾒがいいですね。" },
            new []{ "珍しければ食べてみたい。", "珍しいものが好きです。", "珍しいものが好きです。" },
            new []{ "ｶﾘｽﾏって響きいいよね。", "なにごともｶﾘｽﾏ性です。", "ｶﾘｽﾏっておいしいですね。" }
        };

        /**
         * 待つクリア数の設定
         */
        public static readonly int[] CLEARPOINT_ANIMETIME = { 75, 75, 45, 45, 65, 45, 65, 9999 };
    }
}
