using data;
using form;
using kairo.unity.surface;
using kairo.unity.ui;
using main;
using surface;
using Xunit;

namespace tests
{
    /// <summary>The DebugForm and the on-screen pad (GamePad).</summary>
    public class DebugFormAndPadTests
    {
        const int KEY_DEBUG = 1;

        static void PressDebugKey()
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
            PressDebugKey();
            Assert.Contains("DEBUG ゲーム", TestGame.Texts());
            // row 0: every clerk; row 9: money
            TestGame.Run("ok", "down", "down", "down", "down", "down", "down", "down", "down", "down", "ok", "wait:1");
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
        public void DebugFormGameRowsActOnTreasuresGuestsClerksStockStoresAndTheClock()
        {
            TestGame.Reset(false);
            AppData ap = AppData.GetInstance();
            PlayerData p = PlayerData.GetInstance();
            p.AddNewStore(1, 1, 0);
            game.SetMath place = ap.GetMaps()[0].setmath_node[0];
            place.furniture_set.haveNum_++;
            place.furniture_set = null;
            TestGame.Run("debug", "wait:2");
            PressDebugKey();
            // rows 10-13: treasures, guests' score, clerks' abilities, line-up stock
            string[] down10 = { "down", "down", "down", "down", "down", "down", "down", "down", "down", "down" };
            TestGame.Run(down10);
            TestGame.Run("ok", "down", "ok", "down", "ok", "down", "ok", "wait:1");
            Assert.DoesNotContain(ap.fs_, fs => System.Array.Exists(fs.conquest, c => c[0] == 1));
            Assert.All(ap.guest_, g => Assert.Equal(100, g.storeEva_highScore));
            Assert.Equal(999, ap.clerkData_[0].param_[2]);
            Assert.Equal(0, ap.menu_[p.now_store[0].menu_set[0]].haveNum_);
            // row 16 keeps the 1st store while the 2nd follows it; row 14 picks the 2nd store, 15 extends it, 16 removes it
            TestGame.Run("down", "down", "down", "ok", "wait:1");
            Assert.NotNull(p.now_store[0]);
            Assert.Equal(2, p.nowStoreNum);
            TestGame.Run("up", "up", "right", "wait:1");
            Assert.Contains("2号店", TestGame.Texts());
            TestGame.Run("down", "ok", "wait:1");
            Assert.Equal(1, ap.store_[1].extend_num);
            TestGame.Run("down", "ok", "wait:1");
            Assert.Null(p.now_store[1]);
            Assert.Equal(1, p.nowStoreNum);
            // row 17 fills the 1st store's table place and the break room's clerk's post; 18 speeds the clock
            TestGame.Run("down", "ok", "down", "ok", "wait:1");
            Assert.NotNull(place.furniture_set);
            Assert.Equal(0, p.clerks_stock.Size());
            TestGame.Run("soft2", "wait:2");
            int tick = ap.save_.ints[AppData.SAVEI_TICK];
            TestGame.Run("wait:1");
            Assert.Equal(tick + AppData.VIRTUAL_TIME_TICKS, ap.save_.ints[AppData.SAVEI_TICK]);
            ap.virtualTime_ = 0;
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
            PressDebugKey();
            PressDebugKey();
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
