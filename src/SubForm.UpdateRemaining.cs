/*
 * Runs one frame of whichever sub-window type_ selects. It reads keys from canvas_, moves select_,
 * page_ and scrollValue_, and acts on fire or soft label 2. Most branches end by popping the
 * FormManager's top form; a few push a dialog or another SubForm and return that Push's result.
 * The pumpkin and recipe dictionary branches return false while DispEnExplain holds the frame.
 * ScrollControl and ScrollUpdate keep scrollValue_ within showMax rows of a position, and AddMenu
 * grows the menus_ table by one row per call.
 */
using System;
using java.lang;
using java.util;
using kairo.common.cfg;
using kairo.unity.form;
using kairo.unity.util;
using data;
using main;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Each key constant is a distinct power of two, so the canvas_ checks can test them
        /// independently of one another.
        /// </summary>
        private const int KEY_UP_BIT = 131072;
        private const int KEY_DOWN_BIT = 524288;
        private const int KEY_LEFT_BIT = 65536;
        private const int KEY_RIGHT_BIT = 262144;
        private const int KEY_FIRE_BIT = 1048576;
        /// <summary>
        /// Used only together with Config.DEBUG_CMD, where CheckKeyState on this bit is accepted in
        /// place of a fire pulse in every branch below.
        /// </summary>
        private const int KEY_DEBUG_BIT = 64;
        /// <summary>
        /// Sound effect id played by the TYPE_MENUPROVIDE_MAIN branch.
        /// </summary>
        private const int SE_POPUP_ID = 13;
        /// <summary>
        /// Money type passed to SubMoney and AddMoney for pumpkin shop purchases and for
        /// TYPE_GET_MONEY.
        /// </summary>
        private const int MONEY_TYPE_SHOP = 4;

        /// <summary>
        /// Returns false only when an explanation overlay took the frame. Otherwise it returns the
        /// result of a Push or Pop where a branch returns one, and true in all other cases.
        /// </summary>
        private bool UpdateRemainingWindows()
        {
            // Fetched once so any branch can pop the top form; only the explain types use base.Pop
            // instead.
            FormManager man = FormManager.GetInstance();
            
            
            if (type_ == TYPE_PUMPKIN)
            {
                ++frame_;
                // Each pumpkin_sellItem entry is an int pair: index 0 indexes apdat_.food_, and
                // index 1 is the remaining stock that a purchase decrements.
                int[] item = (int[])p_data.pumpkin_sellItem.ElementAt(select_);
                Food food = apdat_.food_[item[0]];
                // While the selected food's explanation is shown, it consumes the frame and
                // nothing below runs.
                if (DispEnExplain(null, food))
                {
                    return false;
                }
                // is_not becomes true as soon as any entry still has stock. When every entry is at
                // zero, the shop pops itself and runs event 72.
                Boolean is_not = false;
                for (int i = 0; i < p_data.pumpkin_sellItem.Size(); ++i)
                {
                    int[] pk = (int[])p_data.pumpkin_sellItem.ElementAt(i);
                    if (pk[1] > 0)
                    {
                        is_not = true;
                        break;
                    }
                }
                if (!is_not)
                {
                    man.Pop();
                    apdat_.ExecEvent(72, null, null);
                    return true;
                }
                
                // Wrap-around selection: adding selectNum-1 instead of subtracting 1 keeps the
                // operand non-negative. For example, with 5 items select_ 0 moves up to (0+4)%5 =
                // 4.
                int selectNum = p_data.pumpkin_sellItem.Size();
                if (canvas_.CheckKeyRepeat(KEY_UP_BIT))
                {
                    select_ = (select_ + selectNum - 1) % selectNum;
                }
                if (canvas_.CheckKeyRepeat(KEY_DOWN_BIT))
                {
                    select_ = (select_ + 1) % selectNum;
                }

                // Keeps a six-row window around the selection. With select_ 8 and scrollValue_ 2,
                // 2+6 <= 8 holds, so scrollValue_ becomes 3 and rows 3 to 8 are shown.
                int dispMax = 6;
                if (scrollValue_ > select_)
                {
                    scrollValue_ = select_;
                }
                if ((scrollValue_ + dispMax) <= select_)
                {
                    scrollValue_ = (select_ - dispMax + 1);
                }
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    int price = food.price_;
                    // A sold-out entry swallows the press without showing any dialog.
                    if (item[1] == 0)
                    {
                        return true;
                    }
                    // Funds in save_.lngs[0] and the 99-item cap are both checked before any state
                    // changes. Each failure pushes a dialog and returns, so the purchase stops.
                    if (apdat_.save_.lngs[0] < price)
                    {
                        return base.Push(MakeDialog("資金が足りません"));
                    }
                    if (food.haveNum_ >= 99)
                    {
                        return base.Push(MakeDialog("それ以上所持できません"));
                    }
                    // Reached only after both checks pass: the event runs, the price is deducted,
                    // FindFood receives the food, the stock drops by one and the food's sellNew_
                    // mark is cleared.
                    apdat_.ExecEvent(71, null, null);
                    apdat_.SubMoney(price, MONEY_TYPE_SHOP);
                    Food.FindFood(food);
                    item[1]--;
                    food.sellNew_ = false;
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    // Leaving the shop pops it and returns to the game form. sellNew_ is cleared
                    // on every food before event 173 runs, but new_ only afterwards, so the event
                    // still sees the new_ flags.
                    man.Pop();
                    formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
                    for (int i = 0; i < apdat_.food_.Length; i++)
                    {
                        apdat_.food_[i].sellNew_ = false;
                    }
                    apdat_.ExecEvent(173, null, null);

                    for (int i = 0; i < apdat_.food_.Length; i++)
                    {
                        apdat_.food_[i].new_ = false;
                    }
                }
            }
            else if (type_ == TYPE_RECIPE_GET)
            {
                // Fire and soft label 2 both just pop this window.
                ++frame_;
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    man.Pop();
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                }
            }
            else if (type_ == TYPE_RECIPE_DICTIONARY)
            {
                ++frame_;

                // ary1 holds Recipe objects. Left and right wrap p_data.subWindow_recipeSelect_
                // over it, so the choice is kept in p_data rather than in this form.
                int vSize = ary1.Size();
                if (canvas_.CheckKeyRepeat(KEY_LEFT_BIT))
                {
                    p_data.subWindow_recipeSelect_ = (p_data.subWindow_recipeSelect_ + vSize - 1) % vSize;
                }
                if (canvas_.CheckKeyRepeat(KEY_RIGHT_BIT))
                {
                    p_data.subWindow_recipeSelect_ = (p_data.subWindow_recipeSelect_ + 1) % vSize;
                }

                Recipe rec = (Recipe)ary1.ElementAt(p_data.subWindow_recipeSelect_);
                // The recipe's new_menu_ indexes apdat_.menu_, and that menu's explanation overlay
                // can take the frame just as in the pumpkin shop.
                Menu menu = apdat_.menu_[rec.new_menu_];
                if (DispEnExplain(menu, null))
                {
                    return false;
                }
                
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    // Both exits pop, then clear new_ on every recipe whose state_ is non-zero;
                    // recipes with state_ 0 keep their flag.
                    man.Pop();
                    for (int i = 0; i < apdat_.recipe_.Length; i++)
                    {
                        if (apdat_.recipe_[i].state_ == 0)
                        {
                            continue;
                        }
                        apdat_.recipe_[i].new_ = false;
                    }
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                    for (int i = 0; i < apdat_.recipe_.Length; i++)
                    {
                        if (apdat_.recipe_[i].state_ == 0)
                        {
                            continue;
                        }
                        apdat_.recipe_[i].new_ = false;
                    }
                }
            }
            else if (type_ == TYPE_STORE_REPORT)
            {
                // Fire and soft label 2 both just pop this window.
                ++frame_;
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    man.Pop();
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                }
            }
            else if (type_ == TYPE_STORE_INFO_TOP)
            {
                ++frame_;

                // Between frames this branch stores the selection in scrollValue_ and restores it
                // here. nPage and nSelect capture the values before input so a change can be
                // detected.
                select_ = scrollValue_;
                int nPage = page_;
                int nSelect = select_;
                // Page 0 plus one page per store. With nowStoreNum 2, the pages wrap through 0 to
                // 2.
                int store_n = p_data.nowStoreNum + 1;
                if (canvas_.CheckKeyRepeat(KEY_LEFT_BIT))
                {
                    page_ = (page_ + store_n - 1) % (store_n);
                }
                if (canvas_.CheckKeyRepeat(KEY_RIGHT_BIT))
                {
                    page_ = (page_ + 1) % (store_n);
                }

                // Page 0 offers four rows and each store page offers two.
                int selectNum = 4;
                if (page_ != 0)
                {
                    selectNum = 2;
                }
                if (canvas_.CheckKeyRepeat(KEY_UP_BIT))
                {
                    select_ = (select_ + selectNum - 1) % (selectNum);
                }
                if (canvas_.CheckKeyRepeat(KEY_DOWN_BIT))
                {
                    select_ = (select_ + 1) % (selectNum);
                }

                // After moving from page 0 to a store page, the old row may exceed the two rows
                // available. For example, select_ 3 with right pressed makes selectNum 2, so
                // select_ and scrollValue_ reset to 0.
                if (select_ >= selectNum)
                {
                    select_ = 0;
                    scrollValue_ = 0;
                }
                // When the page or row changed and row 0 of a store page is now selected, that
                // store's evaluation is refreshed using the zero-based store index page_-1.
                if (nPage != page_ || nSelect != select_)
                {
                    if (select_ == 0 && page_ != 0)
                    {
                        Store.SetPopularEvaFromSubForm(page_ - 1);
                    }
                }
                // Stores the selection for the next frame's restore at the top of this branch.
                scrollValue_ = select_;
                
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    // The window is popped before the map change, so the change happens with this
                    // form already gone.
                    man.Pop();
                    
                    // もしリンク先を選択していたら切り替え
                    if (select_ == 1 && page_ != 0)
                    {
                        apdat_.ChangeMap(page_ - 1);
                        apdat_.frmGame_.SetAllDraw();
                    }
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                }
            }
            else if (type_ == TYPE_GUEST_STOREEVA)
            {
                ++frame_;
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    man.Pop();
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                }
            }
            else if (type_ == TYPE_CHANGE_NOWSTOREINDEX)
            {
                // Runs once without waiting for input. value1_ must be a valid now_store index,
                // differ from the current store and point at a non-null store before the map
                // changes; the window pops in every case.
                if (value1_ < p_data.now_store.Length && value1_ >= 0 
                    && value1_ != apdat_.GetNowStoreIndex() && p_data.now_store[value1_] != null)
                {
                    apdat_.ChangeMap(value1_);
                    apdat_.frmGame_.SetAllDraw();
                }
                man.Pop();
            }
            else if (type_ == TYPE_CLERK_ALL)
            {
                ++this.frame_;

                // Four pages wrap on left and right independently of the row, while up and down
                // wrap over p_data.clerks.
                int pageMax = 4;
                if (canvas_.CheckKeyRepeat(KEY_LEFT_BIT))
                {
                    page_ = (page_ + pageMax - 1) % (pageMax);
                }
                if (canvas_.CheckKeyRepeat(KEY_RIGHT_BIT))
                {
                    page_ = (page_ + 1) % (pageMax);
                }

                int selectNum = p_data.clerks.Size();
                if (canvas_.CheckKeyRepeat(KEY_UP_BIT))
                {
                    select_ = (select_ + selectNum - 1) % (selectNum);
                }
                if (canvas_.CheckKeyRepeat(KEY_DOWN_BIT))
                {
                    select_ = (select_ + 1) % (selectNum);
                }

                // Eight visible rows, kept around the selection by the same rule as ScrollUpdate.
                int showMax = 8;

                if (scrollValue_ > select_)
                {
                    scrollValue_ = select_;
                }

                if ((scrollValue_ + showMax) <= select_)
                {
                    scrollValue_ = (select_ - showMax + 1);
                }
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    // p_data.clerks holds boxed indexes into apdat_.clerkData_. A SubForm of type
                    // 28 carrying the clerk's id_ is pushed on top, so this list stays underneath
                    // it.
                    int cm = ((JInteger)p_data.clerks.ElementAt(select_)).IntValue();
                    data.ClerkData clerk = apdat_.clerkData_[cm];
                    SubForm sub = new SubForm(28);
                    sub.clerkData_index = clerk.id_;
                    return base.Push(sub);
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                }
            }
            else if (type_ == TYPE_STORE_POPULAR)
            {
                // This window keeps no frame counter and closes on fire or soft label 2.
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    man.Pop();
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                }
            }
            else if (type_ == TYPE_NEWGAME)
            {

                // A keyboard result is consumed once. Non-empty text with inputID 1 becomes the
                // new game name, and keyboard_ is cleared whether or not text came back.
                if (keyboard_ != null)
                {
                    string str = keyboard_.resultText_;
                    if (str!=null && StringEx.Length(str) > 0)
                    {
                        int inputID = keyboard_.inputID_;
                        switch(inputID)
                        {
                            case 1:
                                apdat_.frmTitle_.newGameName_=str;
                                break;
                            default:
                                break;
                        }
                    }
                   
                        this.keyboard_ = null;
                   
                }

                // Three rows wrap: fire on row 0 edits the name, on row 2 starts the game, and on
                // row 1 does nothing.
                if (canvas_.CheckKeyRepeat(KEY_UP_BIT))
                {
                    this.select_ = (this.select_ + 3 - 1) % 3;
                }
                if (canvas_.CheckKeyRepeat(KEY_DOWN_BIT))
                {
                    this.select_ = (this.select_ + 1) % 3;
                }

                // The last two digits of value1_ count down by one per frame until value1_ % 100
                // reaches 0.
                if (value1_ % 100 > 0)
                {
                    value1_--;
                }

                // Left sets value1_ to initMenuSelect_*200+3 and right to initMenuSelect_*200+103,
                // so value1_/100 is even after left and odd after right. For example, right from 0
                // with three entries gives select 1 and value1_ 303, which counts down to 300.
                var max = NEWGAME_BFORM_STR.Length;
                if (canvas_.CheckKeyRepeat(KEY_LEFT_BIT))
                {
                    p_data.initMenuSelect_ = (p_data.initMenuSelect_ + max - 1) % max;
                    value1_ = p_data.initMenuSelect_ * 200 + 3;
                }
                if (canvas_.CheckKeyRepeat(KEY_RIGHT_BIT))
                {
                    p_data.initMenuSelect_ = (p_data.initMenuSelect_ + 1 + max) % max;
                    value1_ = p_data.initMenuSelect_ * 200 + 100 + 3;
                }

                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    if (this.select_ == 0)
                    {
                        // Opens a MainPanel prefilled with the current name;
                        // OnFinishMethod_SetNewGameName is given as the finish callback.
                        panel.MainPanel namePanel = new panel.MainPanel("ﾚｽﾄﾗﾝの名前", this.apdat_.frmTitle_.newGameName_, 14);
                        namePanel.Show(canvas_, new kfw.panel.MainPanel.OnFinishMethod(OnFinishMethod_SetNewGameName));
                    }
                    else if (this.select_ != 1)
                    {
                        if (this.select_ == 2)
                        {
                            try
                            {
                                // NewGame runs on the selected save slot, then both reports, and
                                // only then does the form switch. A throw anywhere before the
                                // switch lands in the catch and leaves this form current.
                                this.apdat_.NewGame(this.apdat_.frmTitle_.selectSave_, this.apdat_.frmTitle_.newGameName_);
                                String stateData = "nothing";
                                Property sysSave_ = apdat_.sysSave_;
                                int Type = 0;
                                // stateData reports whether sysSave_.bins[0] holds any bytes.
                                if (sysSave_.bins[Type].Length > 0)
                                {
                                    stateData = "done";
                                }

                                // The save label is the slot and the type joined by a hyphen; the
                                // init menu choice is reported one-based.
                                String selectSaveFile = apdat_.frmTitle_.selectSave_ + "-" + apdat_.frmTitle_.selectSaveType_;
                                main.LogMonitorManager.GetInstance().CreatePlayerReport(apdat_.frmTitle_.newGameName_, selectSaveFile, stateData, (p_data.initMenuSelect_ + 1).ToString());

                                String newGameName_ = apdat_.frmTitle_.newGameName_;
                                var loginData = new BuriedPointData();
                                int season = 1;
                                int weather = 4;
                                int day = 1;
                                // period is built as season_weather_day, giving "1_4_1".
                                loginData.period =season + "_"  +  weather + "_"  +  day ;
                                loginData.money = "0";
                                loginData.points_sum = apdat_.GetHighScore().ToString();
                                loginData.points_every = apdat_.frmTitle_.GetVillageLevel();
                                loginData.price = "0";
                                loginData.quality = "0";
                                loginData.dy = "0";
                                loginData.client = "0";
                                loginData.area = "1";
                                LogMonitorManager.GetInstance().LoginReport(newGameName_, selectSaveFile, loginData);

                                this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
                            }
                            catch (System.Exception e)
                            {
                                // On failure save_ is set to null, the exception is logged when
                                // Config.PRINT is set, and an error dialog is pushed over this
                                // form.
                                this.apdat_.save_ = null;

                                if (Config.PRINT)
                                {
                                    Log.Info(e);
                                }
                                this.apdat_.save_ = null;
                                base.Push(MakeDialog("ゲーム開始に失敗しました"));
                            }
                           
                        }
                    }
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    // Cancel sets result_ to -1 before popping.
                    result_ = -1;
                    man.Pop();
                }
            }
            else if (type_ == TYPE_MENUPROVIDE_MAIN)
            {
                ++frame_;

                // The sound plays when frame_ reaches 50. A fire press at or before frame 50 plays
                // it immediately, because the jump below skips past that frame.
                if (this.frame_ == 50)
                {
                    apdat_.PlaySe(SE_POPUP_ID);
                }

                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    // The first fire jumps frame_ to the last value in anime_menuProvide; a fire
                    // once that value is reached pops and returns the Pop result.
                    if (this.frame_ < anime_menuProvide[anime_menuProvide.Length - 1])
                    {
                        if (this.frame_ <= 50)
                        {
                            apdat_.PlaySe(SE_POPUP_ID);
                        }

                        this.frame_ = anime_menuProvide[anime_menuProvide.Length - 1];
                    }
                    else
                    {
                        return man.Pop();
                    }
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    man.Pop();
                }
            }
            else if (type_ == TYPE_GET_MONEY)
            {
                // value1_ is a signed amount applied once. A negative value subtracts its
                // magnitude. Zero or a positive value adds money and shows a popup with the amount
                // formatted by YEN.
                if (value1_ < 0)
                {
                    apdat_.SubMoney(-value1_, MONEY_TYPE_SHOP);
                }
                else
                {
                    apdat_.AddMoney(value1_, MONEY_TYPE_SHOP);
                    apdat_.AddPopupMessage(13, YEN("円", value1_));
                }
                man.Pop();
            }
            else if (type_ == TYPE_MENU_EXPLAIN || type_ == TYPE_FOOD_EXPLAIN)
            {
                // Both explain types close through base.Pop rather than the FormManager.
                if (canvas_.CheckKeyPulse(KEY_FIRE_BIT) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_DEBUG_BIT))
                {
                    base.Pop();
                }
                else if (apdat_.IsPushSoftLabel(2))
                {
                    base.Pop();
                }
            }

            // Reached by every branch that did not return early.
            return true;
        }

       

        

        /// <summary>
        //     この画面に存在する項目数num、画面に表示できる項目数showMaxの時に
        //     選択位置と表示位置を合わせる。
        //     十字キーで項目選択できるようにする。
        /// </summary>
        /// <param name="num"> 項目数 </param>
        /// <param name="showMax"> 表示項目数 </param>
        private void ScrollControl(int num, int showMax)
        {
            // Guards the modulo below against a zero count; with no items, select_ and
            // scrollValue_ are left untouched.
            if (num <= 0)
            {
                return;
            }
            
            // 選択処理
            if (canvas_.CheckKeyRepeat(KEY_UP_BIT))
            {
                // Up is tested first, so a frame where both up and down repeat moves only up.
                this.select_ = (this.select_ + num - 1) % (num);
            }
            else if (canvas_.CheckKeyRepeat(KEY_DOWN_BIT))
            {
                this.select_ = (this.select_ + 1) % (num);
            }
            // After moving, scrollValue_ is realigned to the new select_.
            ScrollUpdate(num, showMax);
        }

        /// <summary>
        //     この画面に存在する項目数num、画面に表示できる項目数showMaxの時に
        //     選択位置と表示位置を合わせる。
        /// </summary>
        /// <param name="num"> 項目数 </param>
        /// <param name="showMax"> 表示項目数 </param>
        public void ScrollUpdate(int num, int showMax)
        {
            // Aligns the window to the current select_.
            ScrollUpdate(num, showMax, select_);
        }

        /// <summary>
        //     この画面に存在する項目数num、画面に表示できる項目数showMaxの時に
        //     指定された位置と表示位置を合わせる。
        /// </summary>
        /// <param name="num"> 項目数 </param>
        /// <param name="showMax"> 表示項目数 </param>
        /// <param name="value"> 位置 </param>
        public void ScrollUpdate(int num, int showMax, int value)
        {
            if (num <= 0)
            {
                return;
            }

            // 表示処理
            if (value >= scrollValue_ + showMax)
            {
                scrollValue_ = value - (showMax - 1);
            }
            // Moving above the window makes value its first row; together the two checks cover
            // both directions.
            if (value < scrollValue_)
            {
                scrollValue_ = value;
            }
        }

        /// <summary>
        /// 
        //   メニューの項目を追加する
        //   @param menuId メニューの種類
        //   @param state メニューの状態
        /// </summary>
        private void AddMenu(int menuId, int state)
        {
            // menus_ starts as null, and the first call replaces it with an empty table so the
            // copy below needs no special case.
            if (this.menus_ == null)
            {
                this.menus_ = new int[0][];
            }

            // Each call allocates a new table one row longer and copies the existing row
            // references across.
            int[][] ary = new int[this.menus_.Length + 1][];

            if (this.menus_.Length > 0)
            {
                JSystem.Arraycopy(this.menus_, 0, ary, 0, this.menus_.Length);
            }
            // The new {menuId, state} row is appended last, so rows keep the order of the calls.
            ary[ary.Length - 1] = new int[] {menuId, state};
            this.menus_ = ary;
        }
    }
}
