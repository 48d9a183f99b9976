/*
 * Drives the clerk screens through TestGame's scripted input, then asserts on the sub-form on top,
 * the texts on screen and fields of AppData and PlayerData. The input strings are key presses,
 * "wait:N" for N frames, or "open:N" with name=value pairs to open a window by number. Each test
 * begins with TestGame.Reset, either directly or through OpenClerkManager. Each then reaches its
 * screen by a fixed key path, so the expected names, ids and counts depend on the game's data
 * files and on the menu layouts.
 */
using data;
using form;
using java.lang;
using main;
using Xunit;

namespace tests
{
    /// <summary>Clerks: staff arrangement, clerk profile and list, job change and skills, hiring, feeding a clerk.</summary>
    public class ClerkTests
    {
        static AppData Ap()
        {
            return AppData.GetInstance();
        }

        /// <summary>
        /// Gives -1 when nothing is on top, so a closed window stack can be compared with the
        /// SubForm type constants in the same assertions.
        /// </summary>
        static int TopType()
        {
            return TestGame.Top() == null ? -1 : TestGame.Top().type_;
        }

        /// <summary>Reads every talk on top to its end and returns all their texts in one string.</summary>
        static string TalkText()
        {
            string text = "";
            // Each round presses ok, appends the texts on screen right after that press, then
            // waits two frames before checking the top again; the cap of 20 rounds ends the loop
            // even if a talk never leaves the top.
            for (int i = 0; i < 20 && TopType() == SubForm.TYPE_TALK; i++)
            {
                TestGame.Run("ok");
                text += string.Join("", TestGame.Texts());
                TestGame.Run("wait:2");
            }
            return text;
        }

        /// <summary>Main menu → 店員編成 (row 2), past its first-time talk.</summary>
        static void OpenClerkManager()
        {
            TestGame.Reset();
            // The key path assumes the main menu is on top after Reset() with its cursor on the
            // first row.
            TestGame.Run("down", "down", "ok", "wait:3");
            // Clears the first-time talk so the assertion below sees the manager itself on top.
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_CLERK_MANAGER, TopType());
        }

        /// <summary>
        /// Swaps clerks 0 and 2 between kitchen and hall, then fills an empty hall slot from the
        /// break room, checking each clerk's post, the break room and the store's totals.
        /// </summary>
        [Fact]
        public void ManagerSwapsClerksPlacesOneFromTheBreakRoomAndLeaves()
        {
            OpenClerkManager();
            Store st = PlayerData.GetInstance().now_store[0];
            Assert.Contains("店員編成を行えます。", TestGame.Texts());
            // kitchen slot 0 (clerk 0): catch, 入れ替え, then hall slot 0 (clerk 2)
            TestGame.Run("right", "ok", "wait:2", "ok", "wait:3");
            TestGame.CloseTalks();
            TestGame.Run("down", "ok", "wait:2");
            // After the swap clerk 2 sits in kitchen slot 0 and clerk 0 in hall slot 0.
            Assert.Equal(2, st.clerk_kitchen[0]);
            Assert.Equal(0, st.clerk_hall[0]);
            // jobInfo_ follows the post: 1 for a hall clerk (clerk 0 here, clerk 3 below) and 2
            // for a kitchen clerk (clerk 2).
            Assert.Equal(1, Ap().clerkData_[0].jobInfo_);
            Assert.Equal(2, Ap().clerkData_[2].jobInfo_);
            // empty hall slot 1 opens the break-room picker
            TestGame.Run("right", "ok", "wait:3");
            Assert.Equal(SubForm.TYPE_CLERK_SELECT, TopType());
            Assert.Contains("高橋 美咲", TestGame.Texts());
            Assert.Contains("配属する", TestGame.Texts());
            // Confirming 配属する places the clerk and opens a talk naming them.
            TestGame.Run("ok", "wait:3");
            Assert.Equal(SubForm.TYPE_TALK, TopType());
            Assert.Contains("高橋 美咲", TestGame.Texts());
            Assert.Equal(3, st.clerk_hall[1]);
            // The break room is empty after this placement.
            Assert.Equal(0, PlayerData.GetInstance().clerks_stock.Size());
            Assert.Equal(1, Ap().clerkData_[3].jobInfo_);
            // nowStoreIndex 0 ties clerk 3 to the first store.
            Assert.Equal(0, Ap().clerkData_[3].nowStoreIndex);
            TestGame.CloseTalks();
            // Two soft2 presses back out of the manager, leaving nothing on top.
            TestGame.Run("soft2", "wait:2", "soft2", "wait:2");
            Assert.Null(TestGame.Top());
            // On leaving, the store's param_[3] is the sum of disp_v[1] of clerks 0 and 3, the two
            // in the hall; clerk 2, now in the kitchen, is not counted.
            Assert.Equal(Ap().clerkData_[0].disp_v[1] + Ap().clerkData_[3].disp_v[1], st.param_[3]);
        }

        /// <summary>
        /// Opens clerk 0's profile from kitchen slot 0 and browses to another clerk. Then it
        /// reaches the full staff list from the 情報を見る menu and opens a profile from it.
        /// </summary>
        [Fact]
        public void ProfileShowsTheClerkAndBrowsesColleaguesAndTheStaffListOpensOne()
        {
            OpenClerkManager();
            // Set before the profile opens; the expected figure is read as the text that directly
            // follows the 勤務 label in Texts order.
            Ap().clerkData_[0].goWorkMonthNum_ = 5;
            TestGame.Run("right", "soft1", "wait:3");
            Assert.Equal(SubForm.TYPE_CLERK_INFO, TopType());
            System.Collections.Generic.List<string> t = TestGame.Texts();
            Assert.Contains("店員情報 1/2", t);
            Assert.Contains("山田 太郎", t);
            Assert.Contains("ｷｯﾁﾝ", t);
            Assert.Contains("見習いｺｯｸ", t);
            Assert.Equal("2", t[t.IndexOf("勤務") + 1]);
            // right and down together bring up 佐藤 花子's profile with its 装備スキル block.
            TestGame.Run("right", "wait:2", "down", "wait:2");
            Assert.Contains("佐藤 花子", TestGame.Texts());
            Assert.Contains("装備スキル", TestGame.Texts());

            // 情報を見る → 店員一覧
            TestGame.Reset();
            // Three downs and ok open 情報を見る, then up and ok pick 店員一覧 from it.
            TestGame.Run("down", "down", "down", "ok", "wait:3", "up", "ok", "wait:3");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_CLERK_ALL, TopType());
            Assert.Contains("店員一覧 1/4", TestGame.Texts());
            Assert.Contains("高橋 美咲", TestGame.Texts());
            // Three rights page from 1/4 to 4/4, and that last page lists a clerk in 控室.
            TestGame.Run("right", "right", "right", "wait:2");
            Assert.Contains("店員一覧 4/4", TestGame.Texts());
            Assert.Contains("控室", TestGame.Texts());
            TestGame.Run("down", "ok", "wait:3");
            // A profile opened from the list is its own form type, not TYPE_CLERK_INFO.
            Assert.Equal(SubForm.TYPE_CLERK_INFO_FROM_ALL, TopType());
            Assert.Contains("佐藤 花子", TestGame.Texts());
        }

        /// <summary>
        /// Changes clerk 0 to 和食職人 and sets a second skill. Then it banks enough EXP before a day's
        /// end to master the job, and chooses to keep it.
        /// </summary>
        [Fact]
        public void JobChangeAnimatesSetsTheJobAndReequipsSkills()
        {
            OpenClerkManager();
            ClerkData c = Ap().clerkData_[0];
            // profile → 転職 → キッチン (default button)
            TestGame.Run("right", "soft1", "wait:3", "soft1", "wait:3", "ok", "wait:3");
            Assert.Equal(SubForm.TYPE_CLERK_JOBSELECT, TopType());
            Assert.Contains("現在の職業です", TestGame.Texts());
            TestGame.Run("right", "wait:2");
            Assert.Contains("和食職人", TestGame.Texts());
            Assert.Contains("タッチで職業を決定", TestGame.Texts());
            // 110 frames let the job change animation run before its form is checked.
            TestGame.Run("ok", "wait:110");
            Assert.Equal(SubForm.TYPE_JOB_CHANGE, TopType());
            Assert.Contains("がんばるぞ", TestGame.Texts());
            // Job 1 is 和食職人 here: the clerk enters it at level 1 with skill 10 in slot 0.
            Assert.Equal(1, c.job_id_);
            Assert.Equal(1, c.job_lv_[1]);
            Assert.Equal(10, c.skill_equipId[0]);
            TestGame.Run("ok", "wait:3");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_JOB_CHANGE_SETSKILL, TopType());
            // slot 1: learned skills are 料理上手 (調理) and 元気 (体力)
            TestGame.Run("down", "ok", "wait:3");
            Assert.Equal(SubForm.TYPE_CLERK_SKILL_SELECT, TopType());
            Assert.Contains("体力", TestGame.Texts());
            TestGame.Run("down", "wait:2", "ok", "wait:3");
            // Picking the second listed skill (元気, 体力) puts skill id 9 in slot 1.
            Assert.Equal(9, c.skill_equipId[1]);
            // soft2 leaves the skill setting and ok confirms, returning to the profile that now
            // shows the new job.
            TestGame.Run("soft2", "wait:3", "ok", "wait:3");
            Assert.Equal(SubForm.TYPE_CLERK_INFO, TopType());
            Assert.Contains("和食職人", TestGame.Texts());

            // banked EXP moves into the job at the day's end: level 4 to the top level, job mastered (68); keep the job
            TestGame.Reset(false);
            // Fetched again after Reset so the test changes the clerk object now held in
            // clerkData_.
            c = Ap().clerkData_[0];
            c.job_lv_[c.job_id_] = 4;
            // Banks exactly the EXP tabled at exp_lv_[4] plus 7. The expected result is job level
            // Job.MAX_LV, 7 left as job EXP, an empty bank and lvUp_num_ one higher.
            c.exp_storage_ = c.job_.exp_lv_[4] + 7;
            int ups = c.lvUp_num_;
            Ap().sysSave_.ints[1] = 1;                        // 収支報告 OFF: no report under the day's windows
            Ap().save_.ints[AppData.SAVEI_DAY] = 5;
            // Day 5, one tick before DAY_CNT, so the day ends within the three frames that follow.
            Ap().save_.ints[AppData.SAVEI_TICK] = AppData.DAY_CNT - 1;
            TestGame.Run("wait:3");
            Assert.Equal(SubForm.TYPE_JOB_MASTER, TopType());
            Assert.Equal(new int[] { Job.MAX_LV, 7, 0, ups + 1 }, new int[] { c.job_lv_[c.job_id_], c.job_exp_[c.job_id_], c.exp_storage_, c.lvUp_num_ });
            TestGame.Run("ok", "wait:3", "ok", "wait:3");
            // The mastery window offers to keep the current job; the down and ok below choose it.
            Assert.Contains("このままにする", TestGame.Texts());
            TestGame.Run("down", "ok", "wait:3", "ok", "wait:2");
            // a chef at the top level: event 197 over the clerk's own talk
            Assert.Equal(SubForm.TYPE_TALK, TopType());
            Assert.Contains("シェフの職業を極めた店員が出", TestGame.Texts());
            TestGame.CloseTalks();
            Assert.Null(TestGame.Top());
        }

        /// <summary>
        /// Hires plan 0's applicant under a fixed random seed. Then, from a fresh game, it declines
        /// and checks the plan's fail state.
        /// </summary>
        [Fact]
        public void HiringAnApplicantAddsThemAndDecliningFailsThePlan()
        {
            TestGame.Reset(false);
            PlayerData pd = PlayerData.GetInstance();
            // A fixed seed makes the applicant the same on each run.
            game.GameUtil.SetSeed(1);
            TestGame.Run("open:78,mplan_index=0", "wait:3");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_CLERK_JOBOFFER, TopType());
            Assert.Contains("タッチで採用する", TestGame.Texts());
            // The screen is kept so the hired clerk's name can be checked against what the offer
            // showed.
            string shown = TestGame.Screen();
            TestGame.Run("ok", "wait:3", "ok", "wait:3");
            TestGame.CloseTalks();
            Assert.Null(TestGame.Top());
            // A new game has 4 clerks (see the decline case below), so hiring makes 5; the new
            // entry is element 4, an id into clerkData_.
            Assert.Equal(5, pd.clerks.Size());
            ClerkData hired = Ap().clerkData_[((JInteger)pd.clerks.ElementAt(4)).IntValue()];
            Assert.Contains(hired.name_, shown);
            Assert.Equal(1, hired.state_);
            // a free seat was found: hall slot 1 of store 1
            Assert.Equal(0, hired.nowStoreIndex);
            Assert.Equal(hired.id_, pd.now_store[0].clerk_hall[1]);

            TestGame.Reset(false);
            // The plan is put in state 5 before its window opens again.
            Ap().mplan_[0].state_ = 5;
            TestGame.Run("open:78,mplan_index=0", "wait:3");
            TestGame.CloseTalks();
            // soft2 declines and asks for confirmation; the ok below confirms it.
            TestGame.Run("soft2", "wait:3");
            Assert.Contains("今回の採用は見送りますか", TestGame.Texts());
            TestGame.Run("ok", "wait:3");
            Assert.Null(TestGame.Top());
            // Declining moves the plan to its nextState_fail_, and the clerk count stays at a new
            // game's 4.
            Assert.Equal(Ap().mplan_[0].nextState_fail_, Ap().mplan_[0].state_);
            Assert.Equal(4, PlayerData.GetInstance().clerks.Size());
        }

        /// <summary>
        /// Feeds 親子丼 to clerk 0 from the profile, then checks the dish stock, the bonus and the
        /// shown value.
        /// </summary>
        [Fact]
        public void FeedingADishUsesItAndRaisesTheClerk()
        {
            OpenClerkManager();
            // ok on the profile opens the dish list.
            TestGame.Run("right", "soft1", "wait:3", "ok", "wait:3");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_MENUPROVIDE, TopType());
            Assert.Contains("親子丼", TestGame.Texts());
            // 親子丼 raises cooking
            TestGame.Run("down", "ok", "wait:130");
            Assert.Equal(SubForm.TYPE_MENUPROVIDE_MAIN, TopType());
            Assert.Contains("調理が2ｱｯﾌﾟしました。", TestGame.Texts());
            // Menu 1 is 親子丼: one is used, leaving 1, which the list shows as 1個 on return.
            Assert.Equal(1, Ap().menu_[1].haveNum_);
            // The +2 to cooking lands in bonus_up[2] and shows in disp_v[2] as 202.
            Assert.Equal(2, Ap().clerkData_[0].bonus_up[2]);
            Assert.Equal(202, Ap().clerkData_[0].disp_v[2]);
            TestGame.Run("ok", "wait:3");
            Assert.Equal(SubForm.TYPE_MENUPROVIDE, TopType());
            Assert.Contains("1個", TestGame.Texts());
        }

        /// <summary>
        /// Checks three refusals: no clerk left in the break room, no dish to serve, and no learned
        /// skill left for a second slot.
        /// </summary>
        [Fact]
        public void EmptyBreakRoomNoDishesAndNoSkillLeftEachRefuseWithATalk()
        {
            OpenClerkManager();
            // fill hall slot 1 from the break room, then hall slot 2 finds it empty
            TestGame.Run("right", "down", "right", "ok", "wait:3", "ok", "wait:3");
            TestGame.CloseTalks();
            // Hall slot 2 finds the break room empty: a talk says so and the manager stays on top.
            TestGame.Run("right", "ok", "wait:3");
            Assert.Contains("控室に待機", TalkText());
            Assert.Equal(SubForm.TYPE_CLERK_MANAGER, TopType());

            TestGame.Reset(false);
            // With every dish count at zero, the feed option has nothing to offer.
            foreach (Menu m in Ap().menu_)
            {
                m.haveNum_ = 0;
            }
            // Window 28 with clerkData_index=3 opens clerk 3's profile as
            // TYPE_CLERK_INFO_FROM_ALL; ok then tries to serve a dish.
            TestGame.Run("open:28,clerkData_index=3", "wait:3", "ok", "wait:3");
            Assert.Contains("振る舞えるメニューがありません", TalkText());
            Assert.Equal(SubForm.TYPE_CLERK_INFO_FROM_ALL, TopType());

            // clerk 3 has learned only 笑顔 (接客); once it sits in slot 0 slot 1 has nothing left
            TestGame.Run("down", "wait:2", "ok", "wait:3");
            Assert.Contains("接客", TestGame.Texts());
            TestGame.Run("ok", "wait:3");
            // Skill id 2 is 笑顔, now in slot 0.
            Assert.Equal(2, Ap().clerkData_[3].skill_equipId[0]);
            TestGame.Run("down", "wait:2", "ok", "wait:3");
            Assert.Contains("いま覚えられるスキルはありません", TalkText());
            // Slot 1 stays at -1 after the refusal.
            Assert.Equal(-1, Ap().clerkData_[3].skill_equipId[1]);
        }

        /// <summary>
        /// Checks that an unmet job condition blocks the change, and that a kitchen job taken by a
        /// hall clerk goes through with a warning.
        /// </summary>
        [Fact]
        public void JobChangeRefusesUnmetConditionsAndWarnsWhenTheJobMissesThePost()
        {
            TestGame.Reset(false);
            ClerkData c = Ap().clerkData_[2];
            // hall waiter → キッチン: 和食職人 needs 見習いｺｯｸ Lv2
            TestGame.Run("open:28,clerkData_index=2", "wait:3", "soft1", "wait:3", "left", "ok", "wait:3", "right", "wait:2");
            Assert.Contains("条件を満たしていません", TestGame.Texts());
            TestGame.Run("ok", "wait:3");
            Assert.Contains("まだこの職業には転職できません", TalkText());
            // The refusal leaves clerk 2 in job 6, the hall waiter.
            Assert.Equal(6, c.job_id_);
            // 見習いｺｯｸ has no condition, but it is a kitchen job for a hall clerk
            TestGame.Run("left", "wait:2", "ok", "wait:110", "ok", "wait:3");
            // Job 0 is 見習いｺｯｸ, and the change goes through despite the post.
            Assert.Equal(0, c.job_id_);
            Assert.Contains("今の持ち場に向いていない", TalkText());
        }
    }
}
