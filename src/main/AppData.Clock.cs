/*
 * Advances the game clock by one tick per UpdateClock call. Each tick updates the store people,
 * counts down running plans and moves menu study forward; every DAY_CNT ticks it ends the day.
 * Each day end moves stored clerk experience into job levels. Every MONTH_DAYS days it also marks
 * the months clerks worked, advances the month and clears that month's ledgers. When month 12 is
 * reached, it totals the year's income, advances the year and pushes the salary form. Finished
 * plans, study and level milestones each push SubForms, so one tick can stack several forms.
 */
using data;
using form;
using java.lang;

namespace main
{
    /// <summary>
    /// ゲームの時計. 店の画面 (GameForm) が一番上のとき 1 フレームに 1 カウント進む (メニューやウィンドウの間は止まる).
    /// </summary>
    public partial class AppData
    {
        /// <summary>1 日のカウント (経営計画の "のこり acting_cnt/10800+1 日").</summary>
        public const int DAY_CNT = 10800;

        /// <summary>1 か月の日数.</summary>
        public const int MONTH_DAYS = 30;

        /// <summary>セーブ (save_.ints) の添字: 今日のカウント, 始めてからの日数. [1] は年, [2] は月 (0 ～ 11).</summary>
        public const int SAVEI_TICK = 3, SAVEI_DAY = 4;

        /// <summary>デバッグの仮想時間 (DebugForm) が on のとき 1 フレームに進むカウント数.</summary>
        public const int VIRTUAL_TIME_TICKS = 100;

        /// <summary>デバッグの仮想時間: 1 なら時計が 1 フレームに VIRTUAL_TIME_TICKS 進む.</summary>
        public int virtualTime_;

        /// <summary>経営計画の種類 (task_) ごとの, 終わったときに開く画面 (無しは -1): 求人 78, 改装 72, 出店 73, 移転 74, 食材仕入れ 80, 拡張 75.</summary>
        static readonly int[] PLAN_END_FORM = {
            SubForm.TYPE_CLERK_JOBOFFER, -1, SubForm.TYPE_REFORM, SubForm.TYPE_STORE_NEWOPEN, SubForm.TYPE_STORE_MOVE,
            -1, -1, -1, -1, -1, -1, SubForm.TYPE_PUMPKIN, SubForm.TYPE_STORE_EXTEND
        };

        /// <summary>経営計画の食材の買い付け (食材仕入れ) の task_.</summary>
        const int TASK_PUMPKIN = 11;

        /// <summary>時計を 1 カウント進める: 店の人物, 経営計画, 料理の研究, 日の終わり.</summary>
        public void UpdateClock()
        {
            // People update first, so payments made this tick are booked to the month that is
            // current before any rollover below.
            hm.Update();
            PlayerData pd = PlayerData.GetInstance();
            UpdatePlans(pd);
            UpdateStudy(pd);
            // Example: at tick 10799 the increment reaches 10800, the tick resets to 0 and the day
            // ends.
            if (++save_.ints[SAVEI_TICK] >= DAY_CNT)
            {
                save_.ints[SAVEI_TICK] = 0;
                EndDay(pd);
            }
        }

        /// <summary>
        /// 実施中の経営計画の残りを減らす. 0 になったら店の計画を外し (移転は計画を新しい店へ移すので先に),
        /// 計画を実施済み (2) にして (食材仕入れはパンプキン商会に品物を入れて), その種類の画面を開く.
        /// </summary>
        void UpdatePlans(PlayerData pd)
        {
            foreach (Store store in pd.now_store)
            {
                // A value of -1 marks a store with no running plan.
                if (store == null || store.acting_leaderInstructId_ == -1)
                {
                    continue;
                }
                ManagePlan plan = mplan_[store.acting_leaderInstructId_];
                // A plan finishes on the tick its count reaches 0; for example, acting_cnt 1
                // finishes on the very next tick.
                if (--plan.acting_cnt > 0)
                {
                    continue;
                }
                // The store is freed and the plan is set to state 2 before any form opens, so each
                // completion is handled once.
                store.acting_leaderInstructId_ = -1;
                plan.ChangeState(2);
                if (plan.task_ == TASK_PUMPKIN)
                {
                    RestockPumpkin(pd);
                }
                // The length check covers task_ values beyond the table, and entries of -1 open
                // nothing.
                if (plan.task_ < PLAN_END_FORM.Length && PLAN_END_FORM[plan.task_] != -1)
                {
                    SubForm form = new SubForm(PLAN_END_FORM[plan.task_]);
                    form.mplan_index = plan.id_;
                    Push(form);
                }
            }
        }

        /// <summary>パンプキン商会に最初の品物 (START_PUMPKIN) をもう一度入れ, その食材に新しい印を付ける.</summary>
        void RestockPumpkin(PlayerData pd)
        {
            foreach (int[] item in START_PUMPKIN)
            {
                // A new array is added for each item, so the sale list does not hold the
                // START_PUMPKIN rows themselves.
                pd.pumpkin_sellItem.AddElement(new int[] { item[0], item[1] });
                food_[item[0]].new_ = true;
                food_[item[0]].sellNew_ = true;
            }
        }

        /// <summary>
        /// 研究中なら study_pt を料理人の研究の値で進める. STUDY_PT_MAX で終わる: 料理の研究は完成 (37),
        /// 新しい料理はその料理を手に入れて, 完成 (70) と発見の話 (69) を開く.
        /// </summary>
        void UpdateStudy(PlayerData pd)
        {
            // Only the two active study states make progress; any other state returns at once.
            if (PlayerData.study_state != PlayerData.STUDY_ACT && PlayerData.study_state != PlayerData.STUDY_NEWMENU_ACT)
            {
                return;
            }
            ClerkData chef = PlayerData.menuDev_selectClerk;
            // Each tick adds 1 plus a tenth of the chef's disp_v[3], rounded down, passed through
            // ClampMax with STUDY_PT_MAX; for example, disp_v[3] = 25 adds 3.
            pd.study_pt = ClampMax(pd.study_pt + 1 + chef.disp_v[3] / 10, PlayerData.STUDY_PT_MAX);
            if (pd.study_pt < PlayerData.STUDY_PT_MAX)
            {
                return;
            }
            // Plain research ends with a single finish form, while the new-dish path below pushes
            // two forms that both carry the chef's id_.
            if (PlayerData.study_state == PlayerData.STUDY_ACT)
            {
                PlayerData.ChangeStudyState(PlayerData.STUDY_END);
                Push(new SubForm(SubForm.TYPE_MENU_DEVELOP_FINISH));
                return;
            }
            PlayerData.ChangeStudyState(PlayerData.STUDY_NEWMENU_END);
            SubForm info = new SubForm(SubForm.TYPE_NEW_DISH_INFO);
            info.clerkData_index = chef.id_;
            Push(info);
            SubForm dish = new SubForm(SubForm.TYPE_NEW_DISH);
            dish.clerkData_index = chef.id_;
            Push(dish);
        }

        /// <summary>
        /// 日の終わり: 収支報告が ON なら収支報告 (83), 1 日目に食材の購入 (イベント 125), 2 日目にﾒﾆｭｰ開発 (198) が開く.
        /// 店員の貯めた経験値を職業の経験値に移す. 月の終わりには店で働く店員にその月の勤務を付けて月を進め, 始まる月の帳簿を 0 にする.
        /// 年の終わりにはその年の全店の売上で年間最高売上を更新し, 年を進めて給料日 (54).
        /// </summary>
        void EndDay(PlayerData pd)
        {
            // The counter is incremented before use, so the first day end sees day 1.
            int day = ++save_.ints[SAVEI_DAY];
            // 設定の収支報告が ON (最初の選択肢) なら夜中に収支報告を出す (この日のほかの画面はその上に開く)
            if (frmGame_.GetTouchValue(SubForm.CONFIG_VALUES[SubForm.CONFIG_REPORT]) == 0)
            {
                Push(new SubForm(SubForm.TYPE_STORE_REPORT));
            }
            // Day 1 and day 2 each run a one-off event; later days run neither.
            if (day == 1)
            {
                ExecEvent(125, null);
            }
            else if (day == 2)
            {
                ExecEvent(198, null);
            }
            // pd.clerks holds boxed indices into clerkData_.
            for (int i = 0; i < pd.clerks.Size(); i++)
            {
                ClerkData clerk = clerkData_[((JInteger)pd.clerks.ElementAt(i)).IntValue()];
                AddJobExp(clerk);
                // Sets bit month in goWorkMonthNum_ (month 3 sets 8), only for clerks assigned to
                // a store, only on days that are multiples of MONTH_DAYS, and before the month
                // advances.
                if (day % MONTH_DAYS == 0 && clerk.nowStoreIndex != -1)
                {
                    clerk.goWorkMonthNum_ |= 1 << save_.ints[2];
                }
            }
            if (day % MONTH_DAYS != 0)
            {
                return;
            }
            // When the month reaches 12, all twelve slots still hold the finished year, so they
            // are summed in a long before month 0 is cleared.
            if (++save_.ints[2] == 12)
            {
                long income = 0;
                for (int s = 0; s < pd.player_income.Length; s++)
                {
                    for (int m = 0; m < 12; m++)
                    {
                        income += pd.player_income[s][0][m][0];
                    }
                }
                pd.player_yearhighIncome = System.Math.Max(pd.player_yearhighIncome, income);
                save_.ints[2] = 0;
                save_.ints[1]++;
                // The year advances at the same moment, and the salary form gets the value from
                // GetSalaryPay.
                Push(new SubForm(SubForm.TYPE_PAYSALARY, pd.GetSalaryPay()));
            }
            // Clears the month just entered; for example, when month 4 ends, slot 5 is reset, and
            // the twelve slots are reused every year.
            ClearMonth(pd, save_.ints[2]);
        }

        /// <summary>始まる月 month の帳簿 (店ごとの売上と来客数, 項目ごとの収支) を 0 にする. 12 か月の枠は 1 年分を繰り返し使う.</summary>
        static void ClearMonth(PlayerData pd, int month)
        {
            for (int s = 0; s < pd.player_income.Length; s++)
            {
                // A fresh two-element array replaces each month entry, so both of its values start
                // at 0.
                pd.player_income[s][0][month] = new int[2];
                pd.player_restComeNum[s][month] = 0;
            }
            for (int r = 0; r < pd.player_report.Length; r++)
            {
                pd.player_report[r][0][month] = new int[2];
            }
        }

        /// <summary>
        /// 貯めた経験値 exp_storage_ を今の職業の経験値に移す. job_.exp_lv_ に届くたびにレベルが上がり,
        /// 極めたら (Job.MAX_LV) 職業を極めた画面 (68) を開く.
        /// </summary>
        void AddJobExp(ClerkData clerk)
        {
            int job = clerk.job_id_;
            // All stored experience moves at once and the storage is zeroed, so none is counted
            // twice.
            clerk.job_exp_[job] += clerk.exp_storage_;
            clerk.exp_storage_ = 0;
            // Several levels can be gained in one call. With exp_lv_ values 100 then 150 and 260
            // experience, level 0 becomes 1 leaving 160, then level 2 leaving 10.
            while (clerk.job_lv_[job] < Job.MAX_LV && clerk.job_exp_[job] >= clerk.job_.exp_lv_[clerk.job_lv_[job]])
            {
                clerk.job_exp_[job] -= clerk.job_.exp_lv_[clerk.job_lv_[job]];
                clerk.job_lv_[job]++;
                clerk.lvUp_num_++;
                clerk.SetDispValue();
                // The master form is pushed only on the step that reaches MAX_LV; the loop then
                // stops, and any leftover experience stays in job_exp_.
                if (clerk.job_lv_[job] == Job.MAX_LV)
                {
                    SubForm master = new SubForm(SubForm.TYPE_JOB_MASTER);
                    master.clerkData_index = clerk.id_;
                    Push(master);
                }
            }
        }
    }
}
