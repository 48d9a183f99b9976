/*
 * Drives the game with scripted key, tap and wait steps, then checks the windows, drawn texts and
 * saved data for talks, dialogs, the main menu, saving, settings, the manual, the score tally and
 * the update dialog. Each test starts from TestGame.Reset and reads state through the AppData and
 * PlayerData singletons. Step order matters: a pushed window needs a few wait steps before its
 * texts are drawn and its input is read. TapOn turns a text drawn in the last frame into a tap
 * step, and RunTally pushes the tally and presses ok until it leaves the top. Save failures come
 * from pointing Property.directory_ at a file, and finally blocks put the earlier directory back
 * so later tests still save normally.
 */
using data;
using form;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using Xunit;

namespace tests
{
    /// <summary>Talk and dialogs, the in-game menu, save, settings, manual, score tally, update dialog.</summary>
    public class DialogAndMenuTests
    {

        /// <summary>Screen position of a text drawn in the last frame, plus a few pixels (for taps).</summary>
        static string TapOn(string text)
        {
            // Walks every text drawn in the last frame in drawing order, and the first exact match
            // wins, so a text drawn twice is tapped at its first position.
            foreach (DrawnText t in TestGame.Game().GetGraphics().GetDrawnTexts())
            {
                if (t.text_ == text)
                {
                    // The 3-pixel offset moves the tap inside the text's box, and the cast cuts
                    // toward zero: a text at (40.6, 100.2) gives "tap:43,103".
                    return "tap:" + (int)(t.x_ + 3) + "," + (int)(t.y_ + 3);
                }
            }
            // Failing here stops the test with the missing text named, instead of tapping some
            // unrelated place.
            throw new Xunit.Sdk.XunitException("not on screen: " + text);
        }

        [Fact]
        public void EventTalkPagesThroughAndDialogReturnsTheChosenButton()
        {
            TestGame.Reset(false);
            AppData apdat = AppData.GetInstance();
            // ExecEvent both starts the talk and records the event, which the
            // CheckAlreadyEvent(33) assertion confirms.
            SubForm talk = apdat.ExecEvent(33, "山田", null);
            talk.humanCharaIndex_ = 1000;
            Assert.True(apdat.CheckAlreadyEvent(33));
            // The wait steps let the talk draw its first page before its texts are read.
            TestGame.Run("wait:3");
            Assert.Contains("山田です。", TestGame.Texts());
            // The first clerk's name comes from whatever clerk data the reset loaded, so the check
            // follows that data rather than a fixed string.
            Assert.Contains(apdat.clerkData_[0].name_, TestGame.Texts());
            TestGame.Run("ok", "wait:60");
            // Newlines are removed because the long line wraps on screen, and the 60 wait steps
            // give the next page time to finish drawing.
            Assert.Contains("今日からよろしくお願いします！", TestGame.Screen().Replace("\n", ""));
            TestGame.Run("ok");
            // An ok on the last page closes the talk, and nothing is left on top.
            Assert.Null(TestGame.Top());

            // talk 0 goes on into talk 1 (its "next" field) after its last page
            apdat.Push(SubForm.MakeTalkForm(0, null));
            // Five ok steps are needed to get past talk 0's pages, and the checked text is only
            // drawn after them.
            TestGame.Run("wait:2", "ok", "ok", "ok", "ok", "ok");
            Assert.Contains("困ったときはメニューを開いて", TestGame.Texts());

            SubForm dialog = SubForm.MakeDialog("よろしいですか", SubForm.BUTTONSTR_HAI_IIE, 0);
            apdat.Push(dialog);
            // right moves the choice one button over before ok, and result_ holds the chosen
            // index, 1 here.
            TestGame.Run("wait:2", "right", "ok");
            Assert.Equal(1, dialog.result_);
            // Answering this dialog leaves a talk on top, so the test pops it by hand before
            // pushing the next window.
            Assert.Equal(SubForm.TYPE_TALK, TestGame.Top().type_);
            TestGame.Top().Pop();
            SubForm noMymenu = SubForm.MakeNoMymenu("あなたはこの店の料理部門店長です。いいですか？");
            apdat.Push(noMymenu);
            TestGame.Run("wait:2");
            Assert.Contains("はい", TestGame.Texts());
            // A tap on the drawn はい button alone answers the dialog with result 0 and closes it.
            TestGame.Run(TapOn("はい"));
            Assert.Equal(0, noMymenu.result_);
            Assert.Null(TestGame.Top());
        }

        [Fact]
        public void SystemMessageEventCardNewsAndWaitCloseAsScripted()
        {
            TestGame.Reset(false);
            AppData apdat = AppData.GetInstance();
            apdat.Push(SubForm.MakeSystemDialog(2, null));
            // Only two wait steps pass before this ok, so it falls inside the dialog's input delay
            // and has no effect.
            TestGame.Run("wait:2", "ok");
            Assert.Equal(SubForm.TYPE_DIALOG_SYSTEM, TestGame.Top().type_);   // ignores input for 3 frames
            TestGame.Run("wait:5");
            Assert.Contains("控室に移動しました", TestGame.Texts());
            // After the further waits the same key closes the dialog.
            TestGame.Run("ok");
            Assert.Null(TestGame.Top());

            // The <0> placeholder in the message is replaced by the second argument, which gives
            // the 新装開店 line checked below.
            SubForm card = SubForm.MakeEvent("0&<0>が大成功しました！", "新装開店", 99);
            apdat.Push(card);
            // The first ok, after only two waits, leaves the card open; the second ok closes it.
            TestGame.Run("wait:2", "ok");
            Assert.Contains("新装開店が大成功しました！", TestGame.Texts());
            TestGame.Run("ok");
            Assert.Null(TestGame.Top());

            apdat.Push(SubForm.MakeNews(0, "まんぷく亭"));
            TestGame.Run("wait:2");
            // The news has two pages: right moves from 1/2 to 2/2, and ok on the last page closes
            // it.
            Assert.Contains("まんぷく新聞 1/2", TestGame.Texts());
            TestGame.Run("right");
            Assert.Contains("まんぷく新聞 2/2", TestGame.Texts());
            TestGame.Run("ok");
            Assert.Null(TestGame.Top());

            // MakeWait(5) closes by itself: after 4 wait steps it is still on top, and after 2
            // more (6 in all) it is gone.
            apdat.Push(SubForm.MakeWait(5));
            TestGame.Run("wait:4");
            Assert.Equal(SubForm.TYPE_WAIT, TestGame.Top().type_);
            TestGame.Run("wait:2");
            Assert.Null(TestGame.Top());
        }

        [Fact]
        public void MenuRowsOpenTheirWindowsAndTrialHasNoSaveOrHighScore()
        {
            // {keys from the main menu, window that opens}
            object[][] rows = {
                new object[] { new[] { "ok", "wait:3", "ok" }, SubForm.TYPE_MENU_SET },
                new object[] { new[] { "down", "down", "down", "ok", "wait:3", "down", "down", "ok" }, SubForm.TYPE_RECIPE_DICTIONARY },
                new object[] { new[] { "down", "down", "down", "ok", "wait:3", "down", "down", "down", "down", "ok" }, SubForm.TYPE_CLERK_ALL },
                new object[] { new[] { "down", "down", "down", "down", "ok", "wait:3", "ok" }, SubForm.TYPE_CONFIG },
                new object[] { new[] { "down", "down", "down", "down", "ok", "wait:3", "down", "ok" }, SubForm.TYPE_MANUAL },
                new object[] { new[] { "down", "down", "down", "down", "ok", "wait:3", "down", "down", "ok" }, SubForm.TYPE_SYSTEM_MENU },
            };
            // Each row starts from a fresh Reset, so no window from the previous row is left, and
            // its key list walks the main menu to one entry.
            foreach (object[] row in rows)
            {
                TestGame.Reset();
                TestGame.Run((string[])row[0]);
                // The extra wait and CloseTalks clear any first-time talk the window opens with,
                // so Top() is the window itself.
                TestGame.Run("wait:3");
                TestGame.CloseTalks();
                // row[1] is a boxed int, so the cast must match the SubForm type constant it
                // holds.
                Assert.Equal((int)row[1], TestGame.Top().type_);
            }

            TestGame.Reset();
            // In this set-up the shop screen draws no ｾｰﾌﾞ text.
            Assert.DoesNotContain("ｾｰﾌﾞ", TestGame.Texts());
            TestGame.Run("soft1", "wait:2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
            // The same path that reached the system menu in the last row, followed by four downs
            // and ok, lands on an entry that shows only the 正式版 notice instead of opening a
            // window.
            TestGame.Run("down", "down", "down", "down", "ok", "wait:3", "down", "down", "down", "down", "ok", "wait:3", "ok");
            Assert.Contains("正式版でご利用頂けます!!", TestGame.Screen().Replace("\n", ""));
        }

        [Fact]
        public void TheFirstDaysEndsOpenTheFoodShopAndResearchRows()
        {
            TestGame.Reset(false);
            AppData apdat = AppData.GetInstance();
            apdat.sysSave_.ints[1] = 1;                       // 収支報告 OFF
            // Before the first day ends, the main menu does not yet list 食材の購入.
            TestGame.Run("soft1", "wait:3");
            Assert.DoesNotContain("食材の購入", TestGame.Texts());
            // the end of the first day on the shop screen: event 125, then the menu has 食材の購入
            TestGame.Run("soft2", "wait:2");
            // A tick of DAY_CNT - 1 puts the clock one tick before the day's end, so the next
            // frames end the day without waiting out a whole day.
            apdat.save_.ints[AppData.SAVEI_TICK] = AppData.DAY_CNT - 1;
            TestGame.Run("wait:2");
            Assert.True(apdat.CheckAlreadyEvent(125));
            TestGame.CloseTalks();
            TestGame.Run("soft1", "wait:3");
            Assert.Contains("食材の購入", TestGame.Texts());
            // the second day's end: event 198, then 料理ﾒﾆｭｰ has ﾒﾆｭｰ開発
            TestGame.Run("soft2", "wait:2");
            // The same shortcut ends the second day.
            apdat.save_.ints[AppData.SAVEI_TICK] = AppData.DAY_CNT - 1;
            TestGame.Run("wait:2");
            TestGame.CloseTalks();
            // ok on the first menu row opens 料理ﾒﾆｭｰ, and its list is checked for the new row.
            TestGame.Run("soft1", "wait:3", "ok", "wait:3");
            Assert.Contains("ﾒﾆｭｰ開発", TestGame.Texts());
        }

        [Fact]
        public void SaveWindowWritesTheGameAndReportsAFailure()
        {
            TestGame.Reset();
            AppData apdat = AppData.GetInstance();
            // A distinctive value in lngs[0] lets the reloaded file show that it holds this save.
            apdat.save_.lngs[0] = 1234567;
            // The save window writes the game as it opens, so the completion text is shown after
            // the waits with no key pressed.
            TestGame.Run("open:14", "wait:3");
            Assert.Contains("ゲームセーブ完了", TestGame.Texts());
            // A separate Property named "save" reads the file back, apart from the in-memory copy.
            Property save = new Property("save");
            Assert.True(save.Load());
            Assert.Equal(1234567, save.lngs[0]);
            // ok closes the save window, and the main menu is on top again.
            TestGame.Run("ok");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);

            string dir = Property.directory_;
            Property.directory_ = save.GetType().Assembly.Location;   // a file: no folder can be made there
            // The finally block restores the directory even if a step throws, so later tests save
            // to the usual folder.
            try
            {
                TestGame.Run("open:14", "wait:3");
            }
            finally
            {
                Property.directory_ = dir;
            }
            // The assertion also fixes the code shown in 【】 for this failure.
            Assert.Contains("セーブに失敗しました【3】", TestGame.Screen());
            // soft2 dismisses the failure message and returns to the main menu.
            TestGame.Run("soft2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
        }

        [Fact]
        public void SettingsChangeByKeyAndTapAndAreKeptInTheSystemSave()
        {
            TestGame.Reset();
            AppData apdat = AppData.GetInstance();
            // A fresh zeroed array starts every setting at 0, so the saved values below come only
            // from this test's input.
            apdat.sysSave_.ints = new int[32];
            TestGame.Run("open:12", "wait:3");
            TestGame.Run(TapOn("OFF"));                       // 収支報告 OFF
            TestGame.Run("down", "down", "right");            // speed: locked until the game is cleared
            // ints[3] is still 0: with ints[9] at 0, the right key had no effect on the speed row.
            Assert.Equal(0, apdat.sysSave_.ints[3]);
            TestGame.Run("down", "right", "right", "down", "left");   // BGM 2, 効果音 5
            // soft2 leaves the settings, writes the system save and returns to the main menu.
            TestGame.Run("soft2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
            Property sys = new Property("system");
            Assert.True(sys.Load());
            // The range 1..6 takes slots 1 to 5: 1 from the OFF tap, 0 in slot 2, speed still 0,
            // BGM 2 from two rights, and sound effects 5 after one left from 0.
            Assert.Equal(new[] { 1, 0, 0, 2, 5 }, sys.ints[1..6]);

            apdat.sysSave_.ints[9] = 1;                       // cleared once: speed may change
            // With ints[9] set, left on the speed row moves it from 0 to 1.
            TestGame.Run("open:12", "wait:3", "down", "down", "left");
            Assert.Equal(1, apdat.sysSave_.ints[3]);

            // a failed save says so and keeps the settings open, in the Japanese and the English layout
            string dir = Property.directory_;
            // GAME_LANG is kept so that the finally block can put back whatever value the process
            // had.
            string lang = System.Environment.GetEnvironmentVariable("GAME_LANG");
            Property.directory_ = sys.GetType().Assembly.Location;   // a file: no folder can be made there
            try
            {
                // For each language, soft2 tries to save, the failure message appears, and ok
                // returns to the settings instead of the main menu.
                foreach (string code in new[] { "ja", "en-US" })
                {
                    System.Environment.SetEnvironmentVariable("GAME_LANG", code);
                    TestGame.Run("soft2", "wait:2");
                    // The same Japanese failure text is expected under both codes.
                    Assert.Contains("セーブに失敗しました", TestGame.Texts());
                    TestGame.Run("ok", "wait:2");
                    Assert.Equal(SubForm.TYPE_CONFIG, TestGame.Top().type_);
                }
            }
            finally
            {
                Property.directory_ = dir;
                System.Environment.SetEnvironmentVariable("GAME_LANG", lang);
            }
        }

        [Fact]
        public void ManualPagesBothWaysAndWraps()
        {
            TestGame.Reset();
            // The page count comes from the loaded manual texts, so the header checks hold for any
            // number of pages.
            int pages = AppData.GetInstance().manualTexts_.Length;
            TestGame.Run("open:13", "wait:3");
            Assert.Contains("遊び方 1/" + pages, TestGame.Texts());
            TestGame.Run("right");
            Assert.Contains("遊び方 2/" + pages, TestGame.Texts());
            // From page 2, one left goes to page 1 and the next wraps to the last page: with 10
            // pages the header reads 遊び方 10/10.
            TestGame.Run("left", "left");
            Assert.Contains("遊び方 " + pages + "/" + pages, TestGame.Texts());
            // The last page's heading must be drawn exactly once.
            Assert.Single(TestGame.Texts().FindAll(t => t == "このゲームについて"));
            TestGame.Run("left", "left");
            // Two more lefts from the last page reach the page with the 500000円 text.
            Assert.Contains("500000円", TestGame.Screen().Replace("\n", ""));
            TestGame.Run("soft2");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
        }

        /// <summary>Opens the tally and presses ok until it closes; returns the tally.</summary>
        static SubForm RunTally()
        {
            // The tally is built directly as a SubForm of the clear-point type instead of through
            // a Make helper.
            SubForm tally = new SubForm(SubForm.TYPE_CLEARPOINT);
            AppData.GetInstance().Push(tally);
            // Runs at most 60 rounds of ok plus 50 waits, and stops as soon as the tally is no
            // longer on top.
            for (int i = 0; i < 60 && TestGame.Top() == tally; i++)
            {
                TestGame.Run("ok", "wait:50");
            }
            // If the tally is still on top after all rounds, the test fails here.
            Assert.NotSame(tally, TestGame.Top());
            return tally;
        }

        [Fact]
        public void TallyAddsTheSixItemsAndKeepsOnlyABetterHighScore()
        {
            TestGame.Reset(false);
            AppData apdat = AppData.GetInstance();
            // Zeroing the stored high score makes any positive sum a new record.
            apdat.sysSave_.lngs[0] = 0;
            SubForm tally = RunTally();
            long sum = 0;
            // Each clear_point item keeps its points at index 1, and the tally's score must equal
            // their sum.
            foreach (long[] item in PlayerData.GetInstance().clear_point)
            {
                sum += item[1];
            }
            Assert.True(sum > 0);
            Assert.Equal(sum, tally.clearPoint_score);
            Assert.Equal(sum, apdat.GetHighScore());
            // The tally must raise ints[10] to 1 or more.
            Assert.True(apdat.sysSave_.ints[10] >= 1);
            TestGame.Run("wait:60");
            Assert.Contains("ﾄﾛﾌｨｰ", TestGame.Screen().Replace("\n", ""));   // event 20: the trophy card
            // The new record must also be written to the system save file.
            Property sys = new Property("system");
            Assert.True(sys.Load());
            Assert.Equal(sum, sys.lngs[0]);

            // These ok steps close the trophy card before the second tally.
            TestGame.Run("ok", "ok", "wait:2");
            // A stored score one above the sum makes the second tally lose: the high score stays
            // at sum + 1, and a talk replaces the trophy.
            apdat.sysSave_.lngs[0] = sum + 1;
            RunTally();
            Assert.Equal(sum + 1, apdat.GetHighScore());
            Assert.Equal(SubForm.TYPE_TALK, TestGame.Top().type_);        // event 21: no record
        }

        [Fact]
        public void UpdateDialogAnswersButNeverCloses()
        {
            TestGame.Reset(false);
            SubForm dialog = SubForm.MakeUpdateDialog("新しいバージョンがあります");
            AppData.GetInstance().Push(dialog);
            TestGame.Run("wait:2");
            // The dialog draws its button label as soon as it is pushed.
            Assert.Contains("前往更新", TestGame.Texts());
            // Both soft2 and ok reach the dialog, and result_ 0 records an answer while the dialog
            // stays on top.
            TestGame.Run("soft2", "ok", "wait:2");
            Assert.Equal(0, dialog.result_);
            Assert.Same(dialog, TestGame.Top());
        }
    }
}
