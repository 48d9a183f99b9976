using data;
using form;
using kairo.unity.surface;
using kairo.unity.ui;
using main;
using surface;
using Xunit;

namespace tests
{
    /// <summary>Jobs 28 (DebugForm) and 29 (GamePad).</summary>
    public class JobsfTests
    {
        const int KEY_DEBUG = 1;

        static void DebugKey()
        {
            Canvas.GetInstance().KeyClick(KEY_DEBUG);
            TestGame.Run("wait:1");
        }

        /// <summary>A tap at screen (x, y), then the key state of the next frame has `bit` newly pressed.</summary>
        static bool TapGives(int x, int y, int bit)
        {
            ((SurfaceManager)Canvas.GetInstance().GetSurfaceManager()).Tap(x, y);
            Canvas.GetInstance().UpdateKeyState();
            return Canvas.GetInstance().CheckKeyPulse(bit);
        }

        [Fact]
        public void DebugFormCheatsAddMoneyAndHireEveryClerkThenBackClosesIt()
        {
            TestGame.Reset(false);
            AppData apdat = AppData.GetInstance();
            PlayerData p = PlayerData.GetInstance();
            long money = apdat.save_.lngs[0];
            TestGame.Run("debug", "wait:2");
            Assert.Contains("DEBUG パラメータ", TestGame.Texts());
            DebugKey();
            Assert.Contains("DEBUG ゲーム", TestGame.Texts());
            // row 0: every clerk; last row (up from the top): money
            TestGame.Run("ok", "up", "ok", "wait:1");
            Assert.Equal(money + 1000000, apdat.save_.lngs[0]);
            Assert.Equal(apdat.clerkData_.Length, p.clerks.Size());
            for (int i = 0; i < apdat.clerkData_.Length; i++)
            {
                Assert.Equal(1, apdat.clerkData_[i].state_);
                // each clerk is in a store or in the break room
                Assert.True(apdat.clerkData_[i].nowStoreIndex != -1 || p.clerks_stock.IndexOf(new java.lang.JInteger(i)) >= 0);
            }
            TestGame.Run("soft2", "wait:2");
            Assert.IsType<GameForm>(FormManager.GetInstance().GetTopForm());
        }

        [Fact]
        public void DebugFormParamChangesTheFloorAndWindowModeOpensTheChosenWindow()
        {
            TestGame.Reset(false);
            AppData apdat = AppData.GetInstance();
            Store store = PlayerData.GetInstance().now_store[apdat.GetNowStoreIndex()];
            int floor = store.root_floor_;
            int wall = store.root_wall_;
            TestGame.Run("debug", "wait:2");
            // row 6 is the floor
            TestGame.Run("down", "down", "down", "down", "down", "down", "right", "wait:1");
            Assert.NotEqual(floor, store.root_floor_);
            Assert.Equal(wall, store.root_wall_);
            DebugKey();
            DebugKey();
            Assert.Contains("DEBUG ウィンドウ", TestGame.Texts());
            // window type 26 (clerk info) with the second clerk
            for (int i = 0; i < 26; i++)
            {
                TestGame.Run("right");
            }
            TestGame.Run("down", "right", "ok", "wait:3");
            Assert.Equal(SubForm.TYPE_CLERK_INFO, TestGame.Top().type_);
            Assert.Equal(1, TestGame.Top().clerkData_index);
            Assert.Contains(apdat.clerkData_[1].name_, TestGame.Texts());
        }

        [Fact]
        public void PadOnShowsTheFullPadWhoseKeysReachCanvasAndPadOffSavesThePlainPad()
        {
            // the shop screen alone: no soft label at all, the pad must still take taps
            TestGame.Reset(false);
            GamePad pad = GamePad.GetInstance();
            Assert.Equal(GamePad.MODE_PLAIN, pad.GetMode());
            TestGame.Run("tap:160,330", "wait:1");
            Assert.Equal(GamePad.MODE_FULL, pad.GetMode());
            Assert.Equal(GamePad.MODE_FULL, AppData.APPSAVEI_PADMODE);

            TestGame.Run("open:3", "wait:3");
            Assert.True(TapGives(160, 340, 0x20000));   // up
            Assert.True(TapGives(160, 470, 0x80000));   // down (below the plain pad's height)
            Assert.True(TapGives(60, 410, 0x10000));    // left
            Assert.True(TapGives(230, 410, 0x40000));   // right
            Assert.True(TapGives(160, 400, 0x100000));  // select
            Assert.True(TapGives(280, 346, 0x400000));  // soft2 (back)
            Assert.Contains("戻る", TestGame.Texts());

            // down, select on the menu opens its second row
            TestGame.Run("tap:160,470", "tap:160,400", "wait:3");
            Assert.NotEqual(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);

            TestGame.Run("tap:40,460", "wait:1");
            Assert.Equal(GamePad.MODE_PLAIN, pad.GetMode());
            Assert.Equal(GamePad.MODE_PLAIN, AppData.APPSAVEI_PADMODE);
            Assert.False(TapGives(160, 470, 0x80000));
        }
    }
}
