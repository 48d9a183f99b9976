using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;
using form;
using main;
using Xunit;

namespace tests
{
    public class StartTests
    {
        [Fact]
        public void TapOnThePadsBackKeyArrivesAtCanvas()
        {
            TestGame.Reset();
            ((SurfaceManager)Canvas.GetInstance().GetSurfaceManager()).Tap(270, 345);
            Canvas.GetInstance().UpdateKeyState();
            Assert.True(Canvas.GetInstance().CheckKeyPulse(0x400000));
        }

        [Fact]
        public void TheStartShowsTheTitleWhoseNewGameReachesTheShopScreenAndItsMenuKey()
        {
            TestGame.Game();
            Assert.IsType<TitleForm>(TestGame.firstForm_);
            AppData apdat = AppData.GetInstance();
            new Property(AppData.SaveName(0)).Delete();
            FormManager fm = FormManager.GetInstance();
            fm.ChangeCurrentForm(apdat.frmTitle_, false);
            // no save: OK opens the new game (88); the typed name, 中華 (right), ゲーム開始
            TestGame.Run("ok", "wait:2");
            Assert.Equal(SubForm.TYPE_NEWGAME, TestGame.Top().type_);
            TestGame.Run("text:テスト亭", "ok", "right", "down", "down", "ok", "wait:3");
            Assert.IsType<GameForm>(fm.GetTopForm());
            Assert.Equal("テスト亭", apdat.save_.strs[0]);
            Assert.Equal(1, data.PlayerData.GetInstance().initMenuSelect_);
            // the ﾒﾆｭｰ soft key opens the menu, by key and by a tap on the pad's left soft key
            TestGame.Run("soft1", "wait:3");
            Assert.Contains("経営計画", TestGame.Screen());
            TestGame.Run("soft2", "wait:2");
            Assert.IsType<GameForm>(fm.GetTopForm());
            TestGame.Run("tap:40,340", "wait:3");
            Assert.Equal(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
            // 経営計画 opens the plan window (46) for the store, with the secretary's talk over it; the menus close
            TestGame.Run("down", "ok", "wait:3");
            SubForm plan = (SubForm)fm.GetForm(1);
            Assert.Equal(SubForm.TYPE_LEADER_STUDY2, plan.type_);
            Assert.Equal(SubForm.TYPE_TALK, TestGame.Top().type_);
            Assert.Same(TestGame.Top(), fm.GetForm(2));
        }

        [Fact]
        public void TheTitleContinuesOrDeletesASavedGameThroughTheSlotMenu()
        {
            TestGame.Reset(false);
            AppData apdat = AppData.GetInstance();
            apdat.save_.lngs[0] = 1;
            FormManager fm = FormManager.GetInstance();
            fm.ChangeCurrentForm(apdat.frmTitle_, false);
            // 続きから loads the save (its money, not the changed one) and shows the shop screen
            TestGame.Run("ok", "wait:2");
            Assert.Equal(SubForm.TYPE_SAVE_MENU, TestGame.Top().type_);
            TestGame.Run("ok", "wait:2");
            Assert.IsType<GameForm>(fm.GetTopForm());
            Assert.Equal(3000000, apdat.save_.lngs[0]);
            // 削除する, はい: the save is gone and the title stays; back (戻る) on 20 also stays on the title
            fm.ChangeCurrentForm(apdat.frmTitle_, false);
            TestGame.Run("ok", "wait:2", "soft2", "wait:2");
            Assert.IsType<TitleForm>(fm.GetTopForm());
            TestGame.Run("ok", "wait:2", "down", "down", "ok", "wait:2", "left", "ok", "wait:3");
            Assert.IsType<TitleForm>(fm.GetTopForm());
            Assert.False(new Property(AppData.SaveName(0)).Exists());
        }

        [Fact]
        public void SwitchingTheSaveInTheSystemMenuReturnsToTheTitle()
        {
            TestGame.Reset();
            TestGame.Run("down", "down", "down", "down", "ok", "wait:5", "up", "ok", "wait:3");
            Assert.IsType<TitleForm>(FormManager.GetInstance().GetTopForm());
        }
    }
}
