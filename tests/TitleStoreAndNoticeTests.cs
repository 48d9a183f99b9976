/*
 * Drives the game's windows the way a player would: step commands such as keys, taps, waits and
 * open: go through TestGame.Run. It then reads the top form's type and result_, the texts drawn in
 * the last frame, and fields on AppData and PlayerData. Some tests change process-wide or shared
 * values (the new-game name, the cuisine choice, GAME_LANG) and put them back in finally blocks,
 * so later tests start from the defaults. Reset(false) leaves no window over the shop screen,
 * which the clock tests need so that one frame advances the day.
 */
using data;
using form;
using main;
using Xunit;

namespace tests
{
    /// <summary>Title side, store switch, customers, reward notices, store info, explanations.</summary>
    public class TitleStoreAndNoticeTests
    {
        [Fact]
        public void SlotMenusReturnTheRowAndNewGameStartsTheChosenCuisineAndName()
        {
            TestGame.Reset();
            // Down and ok on the slot menu open the confirmation whose text is checked next.
            TestGame.Run("open:20", "wait:2", "down", "ok", "wait:2");
            Assert.Contains("今のセーブデータに", TestGame.Screen());
            TestGame.Run("ok", "wait:2");            // いいえ: the slot menu stays
            Assert.Equal(SubForm.TYPE_SAVE_MENU, TestGame.Top().type_);
            SubForm slots = TestGame.Top();
            // The reference taken before closing is read afterwards, because result_ stays on the
            // form after it leaves the stack.
            TestGame.Run("ok", "wait:2", "left", "ok", "wait:2");
            Assert.Equal(1, slots.result_);
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);

            // The argument after the window number picks this action menu's Chinese text. Moving
            // down one row gives result_ 1.
            TestGame.Run("open:96:1", "wait:2");
            SubForm action = TestGame.Top();
            Assert.Contains("删除存档", TestGame.Screen());
            TestGame.Run("down", "ok", "wait:2");
            Assert.Equal(1, action.result_);

            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            // The preset name is used, so no name is typed. It and the cuisine choice are restored
            // in the finally block, since the title form and player data outlive this test.
            ap.frmTitle_.newGameName_ = "テスト亭";
            try
            {
                // Right moves the cuisine choice to 中華, and the preview texts for that cuisine are
                // checked before starting.
                TestGame.Run("open:88", "wait:2", "right", "wait:5");
                Assert.Contains("中華メイン", TestGame.Screen());
                Assert.Contains("ﾗｰﾒﾝ", TestGame.Screen());
                TestGame.Run("down", "down", "ok", "wait:2");
                // Top() is null because the new top form is the game form, not a SubForm.
                Assert.Null(TestGame.Top());
                Assert.Equal("テスト亭", ap.save_.strs[0]);
                // The chosen cuisine decides the first dish set on store 0.
                Assert.Equal("ﾗｰﾒﾝ", ap.menu_[PlayerData.GetInstance().now_store[0].menu_set[0]].name_);
            }
            finally
            {
                pd.initMenuSelect_ = 0;
                ap.frmTitle_.newGameName_ = "";
            }
        }

        [Fact]
        public void StoreSwitcherAndCommandChangeTheShownStore()
        {
            TestGame.Reset();
            // A second owned store gives the switcher something to move to.
            PlayerData.GetInstance().AddNewStore(1, 1, 0);
            AppData ap = AppData.GetInstance();
            TestGame.Run("open:23", "wait:2", "right", "wait:2");
            Assert.Equal(1, ap.GetNowStoreIndex());
            Assert.Contains("駅前店", TestGame.Texts());
            TestGame.Run("soft1", "wait:2");        // 次の店
            Assert.Equal(0, ap.GetNowStoreIndex());
            // The tile tap both switches the store and closes the switcher, which leaves the main
            // menu on top.
            TestGame.Run("tap:160,185", "wait:2");  // the second store's tile: switch and close
            Assert.Equal(1, ap.GetNowStoreIndex());
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);

            TestGame.Run("open:86:0", "wait:2");
            Assert.Equal(0, ap.GetNowStoreIndex());
            // The index stays 0, as the existing comment on this line explains.
            TestGame.Run("open:86:2", "wait:2");    // no store in slot 3: nothing changes
            Assert.Equal(0, ap.GetNowStoreIndex());
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
        }

        [Fact]
        public void CustomerCardsFromTheListAndFromTheStore()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            TestGame.Run("open:61", "wait:2");
            TestGame.CloseTalks();
            TestGame.Run("right", "down", "ok", "wait:2");
            Assert.Equal(SubForm.TYPE_GUEST_INFO_FROM_G, TestGame.Top().type_);
            Assert.Contains("野球部員", TestGame.Texts());
            TestGame.Run("ok", "wait:2", "left", "ok", "wait:2");   // 子供 generation: not met yet, a talk instead
            Assert.Equal(SubForm.TYPE_TALK, TestGame.Top().type_);

            TestGame.Reset();
            // A customer human is put by hand into store 0's human list, so opening the card with
            // human_index=0 finds it. Ok then changes the camera state from 0 to 1.
            game.Human h = new game.Human();
            h.Init(8, 0, game.Human.KIND_CUSTOMER, 0, 8);
            ap.hm.GetHumans_s(0).AddElement(h);
            TestGame.Run("open:24,human_index=0", "wait:2");
            Assert.Contains("タッチすると追跡します", TestGame.Texts());
            Assert.Equal(0, ap.camera.state_);
            TestGame.Run("ok", "wait:2");
            Assert.Equal(1, ap.camera.state_);
            // The window opened here closes on ok and returns to the main menu.
            TestGame.Run("open:85", "wait:2", "ok", "wait:2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
        }

        [Fact]
        public void RewardNoticesShowTheirTextAndCloseOnTheSecondOk()
        {
            TestGame.Reset();
            // Each case pairs an open command with a text the notice must draw.
            string[][] cases = {
                new string[] { "open:63,furnitureSet_index=0", "木のﾃｰﾌﾞﾙ を手に入れました" },
                new string[] { "open:64,guest_index=8", "野球部員さんが" },
                new string[] { "open:65,menu_index=3", "ﾗｰﾒﾝを" },
            };
            foreach (string[] c in cases)
            {
                // The first ok is expected to reveal the notice text, and the second must close
                // it.
                TestGame.Run(c[0], "wait:2", "ok", "wait:2");
                Assert.Contains(c[1], TestGame.Texts());
                TestGame.Run("ok", "wait:2");
                Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
            }
            TestGame.Run("open:81,recipe_index=0", "wait:2");
            Assert.Contains("天ぷらの作り方", TestGame.Texts());
            // A recipe the player does not hold yet draws もってない.
            Assert.Contains("もってない", TestGame.Texts());
            TestGame.Run("ok", "wait:2", "open:76", "wait:2", "ok", "wait:2", "open:77", "wait:4", "ok", "wait:2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);

            AppData ap = AppData.GetInstance();
            long money = ap.save_.lngs[0];
            // A positive amount adds money and a negative one takes it away: 50000 then -20000
            // leaves the balance 30000 above where it started.
            TestGame.Run("open:91:50000", "wait:2");
            Assert.Equal(money + 50000, ap.save_.lngs[0]);
            Assert.Contains("50000円", TestGame.Texts());
            TestGame.Run("open:91:-20000", "wait:2");
            Assert.Equal(money + 30000, ap.save_.lngs[0]);
        }

        [Fact]
        public void StoreInfoRecipeBookAndPopularity()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            PlayerData.GetInstance().AddNewStore(1, 1, 0);
            TestGame.Run("open:84", "wait:2");
            TestGame.CloseTalks();
            // A new game plus one added store should show page 1 of 3.
            Assert.Contains("店舗情報 1/3", TestGame.Texts());
            Assert.Contains("2種", TestGame.Texts());       // the two recipes of a new game
            // Two rights and a down reach the second store's page. Ok there switches the shown
            // store to index 1.
            TestGame.Run("right", "right", "down", "wait:2");
            Assert.Contains("タッチで2号店へ移動", TestGame.Texts());
            TestGame.Run("ok", "wait:2");
            Assert.Equal(1, ap.GetNowStoreIndex());

            Recipe tempura = ap.recipe_[0];
            // A stock of 2 is given to tempura's dish, so the recipe book shows that count.
            ap.menu_[tempura.new_menu_].haveNum_ = 2;
            TestGame.Run("open:82", "wait:2");
            TestGame.CloseTalks();
            Assert.Contains("天ぷらの作り方", TestGame.Texts());
            Assert.Contains("2", TestGame.Texts());
            TestGame.Run("right", "wait:2");
            Assert.Contains("レシピ辞典 2/2", TestGame.Texts());
            // Ok on the recipe clears its new_ flag.
            TestGame.Run("ok", "wait:2");
            Assert.False(tempura.new_);

            Store.SetPopularEvaFromSubForm(1);
            TestGame.Run("open:87,nowStore_index=1", "wait:2");
            Assert.Contains("2号店 駅前店", TestGame.Texts());
            Assert.Contains("お客さんの人気", TestGame.Texts());

            // the first page in Chinese gives the text size back as the Japanese one does
            TestGame.Run("soft2", "open:84", "wait:2");
            // The font size under Japanese is taken first, so it can be compared after the
            // language switch.
            int size = TestGame.Game().GetGraphics().GetFont(null).GetSize();
            string lang = System.Environment.GetEnvironmentVariable("GAME_LANG");
            try
            {
                // GAME_LANG is process-wide, so the old value is restored in finally even when an
                // assertion fails.
                System.Environment.SetEnvironmentVariable("GAME_LANG", "zh-CN");
                TestGame.Run("wait:2");
                Assert.Contains("食材発見", TestGame.Texts());
                Assert.Equal(size, TestGame.Game().GetGraphics().GetFont(null).GetSize());
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("GAME_LANG", lang);
            }
        }

        [Fact]
        public void AYearsEndKeepsTheBestYearsSalesAndTheNewMonthStartsEmpty()
        {
            TestGame.Reset(false);
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            pd.AddNewStore(1, 1, 0);
            // Sales this year are 4000 + 3000 in store 0 and 2000 in store 1, 9000 in all. That
            // total beats the old best of 5000, so the year's end must record 9000.
            pd.player_yearhighIncome = 5000;
            pd.player_income[0][0][0] = new int[] { 4000, 100 };
            pd.player_income[0][0][11][0] = 3000;
            pd.player_income[1][0][5][0] = 2000;
            pd.player_restComeNum[0][0] = 7;
            pd.player_report[1][0][0] = new int[] { 4000, 100 };
            // the last tick of December
            ap.sysSave_.ints[1] = 1;                          // 収支報告 OFF
            ap.save_.ints[2] = 11;
            // The day and tick are set to the very last ones, so the single frame below crosses
            // into the new year.
            ap.save_.ints[AppData.SAVEI_DAY] = AppData.MONTH_DAYS * 12 - 1;
            ap.save_.ints[AppData.SAVEI_TICK] = AppData.DAY_CNT - 1;
            TestGame.Run("wait:1");
            // The salary window opens at the year's end. It is popped so that store info can be
            // read.
            Assert.Equal(SubForm.TYPE_PAYSALARY, TestGame.Top().type_);
            Assert.Equal(9000, pd.player_yearhighIncome);
            // The new month's slot, its rest count and its report are cleared, while the month-11
            // sales stay at 3000.
            Assert.Equal(new int[2], pd.player_income[0][0][0]);
            Assert.Equal(0, pd.player_restComeNum[0][0]);
            Assert.Equal(new int[2], pd.player_report[1][0][0]);
            Assert.Equal(3000, pd.player_income[0][0][11][0]);
            FormManager.GetInstance().Pop();
            TestGame.Run("open:84", "wait:2");
            TestGame.CloseTalks();
            Assert.Contains("年間最高売上", TestGame.Texts());
            Assert.Contains("9000円", TestGame.Texts());
        }

        [Fact]
        public void TheNightsReportOpensOnlyWithItsSettingOn()
        {
            TestGame.Reset(false);
            AppData ap = AppData.GetInstance();
            ap.save_.ints[AppData.SAVEI_DAY] = 5;
            ap.sysSave_.ints[1] = 1;                          // 収支報告 OFF
            // The tick is placed at the day's end, so the next frames end day 5.
            ap.save_.ints[AppData.SAVEI_TICK] = AppData.DAY_CNT - 1;
            TestGame.Run("wait:2");
            Assert.Null(TestGame.Top());
            ap.sysSave_.ints[1] = 0;                          // ON
            // The tick is set again because the previous frames moved it past the day's end.
            ap.save_.ints[AppData.SAVEI_TICK] = AppData.DAY_CNT - 1;
            TestGame.Run("wait:2");
            Assert.Equal(SubForm.TYPE_STORE_REPORT, TestGame.Top().type_);
            Assert.Contains("来客数", TestGame.Texts());
            TestGame.Run("ok", "wait:2");
            Assert.IsType<GameForm>(FormManager.GetInstance().GetTopForm());
        }

        [Fact]
        public void ExplanationsShowTheEnglishText()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            TestGame.Run("open:92:0", "wait:2");
            Assert.Contains("焼き魚定食", TestGame.Texts());
            // The first ten characters of the English explanation must appear somewhere on the
            // screen.
            Assert.Contains(ap.menu_[0].en_explain_.Substring(0, 10), TestGame.Screen());
            TestGame.Run("ok", "wait:2", "open:93:0", "wait:2");
            Assert.Contains(ap.food_[0].en_explain_.Substring(0, 10), TestGame.Screen());
            TestGame.Run("soft2", "wait:2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
        }

        [Fact]
        public void EmptyCasesCloseAtOnce_RecipeBookWithoutRecipesAndDishWithoutExplanation()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            // With an empty explanation, the window closes at once and the main menu stays on top.
            ap.menu_[0].en_explain_ = "";
            TestGame.Run("open:92:0", "wait:2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
            for (int i = 0; i < ap.recipe_.Length; i++)
            {
                // With every recipe's state_ at 0, the recipe book has nothing to show and closes
                // as well.
                ap.recipe_[i].state_ = 0;
            }
            TestGame.Run("open:82", "wait:2");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
            // Event 136 must not be marked as seen after the book closed empty.
            Assert.False(ap.CheckAlreadyEvent(136));
        }

        [Fact]
        public void NewGameShowsTheFirstStoreEvenIfAnotherWasShown()
        {
            TestGame.Reset();
            PlayerData.GetInstance().AddNewStore(1, 1, 0);
            // The second store is shown before the new game, to check that Reset shows store 0
            // again.
            AppData.GetInstance().ChangeMap(1);
            TestGame.Reset();
            Assert.Equal(0, AppData.GetInstance().GetNowStoreIndex());
            Assert.Contains("商店街店", TestGame.Texts());
        }
    }
}
