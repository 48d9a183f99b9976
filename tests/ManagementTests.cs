/*
 * Exercises management plans, table sets, the area map, pay day and ingredient search by scripting
 * the menus and then reading money, store and plan fields. ChoosePlan resets the game, walks the
 * menu to the plan list past its first-time talk and picks a row, so each plan test begins on the
 * window that row opens. Long plans finish early: acting_cnt is cut down and a few frames pass on
 * the shop screen. Each fade gets enough wait steps to complete. Money is 3000000 after a reset,
 * and expected amounts are computed from that.
 */
using data;
using form;
using main;
using Xunit;

namespace tests
{
    /// <summary>Management plans, tables, area info, pay day, ingredient search.</summary>
    public class ManagementTests
    {
        static AppData Ap()
        {
            return AppData.GetInstance();
        }

        static PlayerData Pd()
        {
            return PlayerData.GetInstance();
        }

        static long Money()
        {
            // lngs[0] of the game save is the money that the tests compare.
            return Ap().save_.lngs[0];
        }

        /// <summary>Menu → 経営計画, past the first-time talk, to the plan list; then `down` rows and ok.</summary>
        static void ChoosePlan(int row)
        {
            // Each call starts a fresh game, so nothing from an earlier plan in the same test
            // carries over.
            TestGame.Reset();
            TestGame.Run("down", "ok", "wait:3");
            TestGame.CloseTalks();
            // Fails early if the talk left anything other than the plan list on top.
            Assert.Equal(SubForm.TYPE_LEADER_STUDY2, TestGame.Top().type_);
            for (int i = 0; i < row; i++)
            {
                TestGame.Run("down");
            }
            TestGame.Run("ok", "wait:5");
        }

        [Fact]
        public void ReformPlanChargesTheLayoutsAndTheFadeAppliesThem()
        {
            // Row 1 opens the layout window.
            ChoosePlan(1);
            Assert.Equal(SubForm.TYPE_SETLAYOUT, TestGame.Top().type_);
            Assert.Contains("ﾌﾛｰﾘﾝｸﾞ", TestGame.Screen());
            // floor → ﾀｲﾙの床 (200000), register 木 (30000), wall 白 (40000), then 決定
            TestGame.Run("right", "down", "down", "down", "ok", "wait:5");
            // 200000 + 30000 + 40000 = 270000 is charged when the plan is decided, before it runs.
            Assert.Equal(3000000 - 270000, Money());
            Assert.Contains("経営計画を決めました。", TestGame.Screen());
            ManagePlan plan = Ap().mplan_[1];
            Assert.Equal(1, Pd().now_store[0].acting_leaderInstructId_);
            // acting_dataAry keeps the chosen layouts until the plan runs.
            Assert.Equal(new int[] { 1, 3, 6, 0 }, plan.acting_dataAry);
            TestGame.CloseTalks();
            // the game's clock runs the plan down on the shop screen and opens the reform fade
            plan.acting_cnt = 2;
            TestGame.Run("wait:2");
            Assert.Equal(SubForm.TYPE_REFORM, TestGame.Top().type_);
            Assert.Equal(2, plan.state_);
            // The finished plan is no longer the store's acting plan, which is back to -1.
            Assert.Equal(-1, Pd().now_store[0].acting_leaderInstructId_);
            // The floor and register change only once the 110 wait steps of the fade have passed.
            TestGame.Run("wait:110");
            Assert.Equal(1, Pd().now_store[0].root_floor_);
            Assert.Equal(0, Pd().now_store[0].root_regi_);
            Assert.Null(TestGame.Top());
            // reopened, the layout window starts from the store's own floor, register and wall
            TestGame.Run("open:62,mplan_index=1", "wait:3");
            Assert.Contains("ﾀｲﾙの床", TestGame.Screen());
            Assert.Contains("木のﾚｼﾞ", TestGame.Screen());
            Assert.Contains("白い壁", TestGame.Screen());
        }

        [Fact]
        public void StorePlansPayOnTheAreaMapAndTheirFadesOpenMoveOrExtend()
        {
            // Row 2 opens the area map, and right moves to the next store.
            ChoosePlan(2);
            Assert.Equal(SubForm.TYPE_AREA_INFO, TestGame.Top().type_);
            TestGame.Run("right", "wait:8");
            Assert.Contains("駅前店", TestGame.Screen());
            TestGame.Run("ok", "wait:5");
            // The whole 3000000 is charged for the new store.
            Assert.Equal(0, Money());
            TestGame.CloseTalks();
            Ap().mplan_[4].acting_cnt = 1;
            // With one count left, the 133 wait steps finish the plan and its opening fade.
            TestGame.Run("wait:133");
            // Store 1 becomes the second open store.
            Assert.Same(Ap().store_[1], Pd().now_store[1]);
            Assert.Equal(2, Pd().nowStoreNum);
            Assert.Contains("新しいお店がオープンしました", TestGame.Screen());
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_CLERK_MANAGER, TestGame.Top().type_);

            // the extension and move fades act on the slot the area map chose
            Ap().mplan_[9].taskOpt_storeNumber_ = 0;
            // The extend fade gives slot 0 one extension, and its hall clerk array grows to 5.
            TestGame.Run("open:75,mplan_index=9", "wait:130");
            Assert.Equal(1, Pd().now_store[0].extend_num);
            Assert.Equal(5, Pd().now_store[0].clerk_hall.Length);
            // The move plan's data names store 2, which then takes slot 0 and keeps kitchen clerks
            // 0 and 1.
            Ap().mplan_[5].acting_dataAry = new int[] { 2 };
            TestGame.Run("open:74,mplan_index=5", "wait:130");
            Assert.Same(Ap().store_[2], Pd().now_store[0]);
            Assert.Equal(new int[] { 0, 1 }, Ap().store_[2].clerk_kitchen);
        }

        [Fact]
        public void TheFoodBuyInPlanRestocksTheFoodShopAndOpensIt()
        {
            // Row 4 starts the buy-in plan, whose id 8 becomes the store's acting plan.
            ChoosePlan(4);
            Assert.Equal(8, Pd().now_store[0].acting_leaderInstructId_);
            TestGame.CloseTalks();
            // With one count left, the plan finishes within the next frames and the shop opens.
            Ap().mplan_[8].acting_cnt = 1;
            TestGame.Run("wait:2");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_PUMPKIN, TestGame.Top().type_);
            Assert.Equal(2, Ap().mplan_[8].state_);
            // ﾄﾏﾄ: the starting 5 and 5 more, merged into one row
            Assert.Equal(new int[] { 2, 10 }, (int[])Pd().pumpkin_sellItem.ElementAt(0));
            Assert.Equal(5, Pd().pumpkin_sellItem.Size());
            Assert.True(Ap().food_[2].new_ && Ap().food_[2].sellNew_);
            Assert.Contains("10", TestGame.Texts());
        }

        [Fact]
        public void PlanRefusals()
        {
            // the layouts the store already has: event 62, nothing charged
            ChoosePlan(1);
            // Deciding with the layouts unchanged is refused, and money stays at 3000000.
            TestGame.Run("up", "ok", "wait:20");
            Assert.Contains("レイアウトが変わっていませ", TestGame.Screen());
            Assert.Equal(3000000, Money());
            // short of money on the layout window
            TestGame.CloseTalks();
            // 1000 is below the layout prices, so a changed layout cannot be paid for.
            Ap().save_.lngs[0] = 1000;
            TestGame.Run("up", "right", "ok", "ok", "wait:3");
            Assert.Contains("資金が足りません", TestGame.Screen());
            // a new store on a store already held: event 52 with the slot
            ChoosePlan(2);
            // ok on the first store, already open as store 1, is refused.
            TestGame.Run("ok", "wait:30");
            Assert.Contains("そこはもう1号店として営業し", TestGame.Screen());
            // the hiring plan without the money
            TestGame.Reset();
            TestGame.Run("down", "ok", "wait:3");
            TestGame.CloseTalks();
            // the first plan's explanation starts on the first page of its box
            Assert.Contains("新しい店員を募集します。", TestGame.Screen());
            // With 1000 left, the hiring plan is refused and no plan becomes the acting one.
            Ap().save_.lngs[0] = 1000;
            TestGame.Run("ok", "wait:3");
            Assert.Contains("資金が足りません", TestGame.Screen());
            Assert.Equal(-1, Pd().now_store[0].acting_leaderInstructId_);
        }

        [Fact]
        public void TableInfoChangesPlacesAndBuysTableSets()
        {
            TestGame.Reset(false);
            FurnitureSet wood = Ap().furnitureSet_[0], round = Ap().furnitureSet_[1];
            // the two 1-seat places emptied of the new game's stock tables
            Ap().GetMaps()[0].setmath_node[0].furniture_set = Ap().GetMaps()[0].setmath_node[1].furniture_set = null;
            // Two wood sets in stock, so one can be placed for free.
            wood.haveNum_ = 2;
            // Place 0's table info opens, and ok opens its change list.
            TestGame.Run("open:47,setMath_index=0", "wait:3", "ok", "wait:3");
            Assert.Equal(SubForm.TYPE_TABLE_CHANGE, TestGame.Top().type_);
            // a set in stock is placed free
            TestGame.Run("ok", "wait:5");
            Assert.Same(wood, Ap().GetMaps()[0].setmath_node[0].furniture_set);
            // Placing from stock takes one set, leaving 1.
            Assert.Equal(1, wood.haveNum_);
            Assert.Contains("木のﾃｰﾌﾞﾙを設置しました", TestGame.Screen());
            TestGame.Run("ok", "wait:5", "open:47,setMath_index=0", "wait:3");
            Assert.Contains("木のﾃｰﾌﾞﾙ", TestGame.Screen());
            Assert.Contains("タッチで入れ替えができます", TestGame.Screen());
            // rows: 倉庫にしまう, 木 (placed, counted in stock while open), 丸 (none: bought and placed)
            TestGame.Run("ok", "wait:3", "down", "ok", "wait:5");
            Assert.Same(round, Ap().GetMaps()[0].setmath_node[0].furniture_set);
            // round is bought at cost_ and placed directly, so its stock stays 0, while wood goes
            // back to stock: 1 + 1 = 2.
            Assert.Equal(3000000 - round.cost_, Money());
            Assert.Equal(2, wood.haveNum_);
            Assert.Equal(0, round.haveNum_);
            // store it away
            TestGame.CloseTalks();
            // Two ups reach 倉庫にしまう; the set returns to stock and the place becomes empty.
            TestGame.Run("open:47,setMath_index=0", "wait:3", "ok", "wait:3", "up", "up", "ok", "wait:3", "ok", "wait:3");
            Assert.Null(Ap().GetMaps()[0].setmath_node[0].furniture_set);
            Assert.Equal(1, round.haveNum_);
        }

        [Fact]
        public void BuyOnlyKeepsTheListAndTablesLastAcrossSaveAndNewGame()
        {
            TestGame.Reset(false);
            FurnitureSet round = Ap().furnitureSet_[1];
            Ap().GetMaps()[0].setmath_node[0].furniture_set = Ap().GetMaps()[0].setmath_node[1].furniture_set = null;
            Ap().furnitureSet_[0].haveNum_ = 2;
            TestGame.Run("open:47,setMath_index=1", "wait:3", "ok", "wait:3", "down", "wait:3");
            // the popular generations, highest first (子供 3, then 学生 and 若者 2)
            string screen = TestGame.Screen();
            Assert.True(screen.IndexOf("子供") < screen.IndexOf("学生") && screen.IndexOf("学生") < screen.IndexOf("若者"), screen);
            // soft1 only buys the set: it goes to stock (count 1) and the change list stays open.
            TestGame.Run("soft1", "wait:3", "ok", "wait:5");
            Assert.Contains("丸ﾃｰﾌﾞﾙを購入しまし", TestGame.Screen());
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_TABLE_CHANGE, TestGame.Top().type_);
            Assert.Equal(1, round.haveNum_);
            // ok then places it from stock on place 1.
            TestGame.Run("ok", "wait:5");
            Assert.Same(round, Ap().GetMaps()[0].setmath_node[1].furniture_set);
            // short of money for a set not in stock
            Ap().save_.lngs[0] = 100;
            TestGame.Run("ok", "wait:5", "open:47,setMath_index=0", "wait:3", "ok", "wait:3", "down", "ok", "wait:3");
            Assert.Contains("資金が足りません", TestGame.Screen());
            Assert.Null(Ap().GetMaps()[0].setmath_node[0].furniture_set);
            // a saved game gets its tables back; a new game starts with its stock tables
            Ap().SaveGame();
            Ap().GetMaps()[0].setmath_node[1].furniture_set = null;
            Assert.True(Ap().LoadGame(0));
            Assert.Same(Ap().furnitureSet_[1], Ap().GetMaps()[0].setmath_node[1].furniture_set);
            // A new game puts furniture set 0 back on place 1.
            TestGame.Reset(false);
            Assert.Same(Ap().furnitureSet_[0], Ap().GetMaps()[0].setmath_node[1].furniture_set);
        }

        [Fact]
        public void AreaInfoFromTheInfoMenuBrowsesTheStores()
        {
            TestGame.Reset();
            // The info menu's second row opens the area map.
            TestGame.Run("down", "down", "down", "ok", "wait:3", "down", "ok", "wait:3");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_AREA_INFO_FROM_M, TestGame.Top().type_);
            Assert.Contains("周辺地域", TestGame.Screen());
            Assert.Contains("1号店", TestGame.Screen());
            TestGame.Run("right", "wait:8");
            Assert.Contains("駅前店", TestGame.Screen());
            Assert.Contains("3000000円", TestGame.Screen());
            // Opened from the info menu, the map only shows the price: ok closes it and charges
            // nothing.
            TestGame.Run("ok", "wait:3");
            Assert.Null(TestGame.Top());
            Assert.Equal(3000000, Money());
        }

        [Fact]
        public void PayDayPaysTheWorkedMonthsOrShowsTheDetails()
        {
            TestGame.Reset(false);
            ClerkData c0 = Ap().clerkData_[0];
            // Each worked month is one bit: 0x7 marks months 0 to 2.
            c0.goWorkMonthNum_ = 0x7;
            // the last tick of the year: the month's work is counted, the year moves on and pay day opens
            Ap().save_.ints[2] = 11;
            // The last day of the last month plus the last tick: the next frame ends the year.
            Ap().save_.ints[AppData.SAVEI_DAY] = AppData.MONTH_DAYS * 12 - 1;
            Ap().save_.ints[AppData.SAVEI_TICK] = AppData.DAY_CNT - 1;
            TestGame.Run("wait:3");
            Assert.Equal(SubForm.TYPE_PAYSALARY, TestGame.Top().type_);
            // Month 11 adds bit 11: 0x7 | 0x800 = 0x807, while clerk 3 worked no month.
            Assert.Equal(0x807, c0.goWorkMonthNum_);
            Assert.Equal(0, Ap().clerkData_[3].goWorkMonthNum_);
            // ints[1] becomes 1 and ints[2] wraps from 11 to 0.
            Assert.Equal(new int[] { 1, 0 }, new int[] { Ap().save_.ints[1], Ap().save_.ints[2] });
            // The window's value1_ holds the pay, which must equal GetSalaryPay.
            int pay = TestGame.Top().value1_;
            Assert.Equal(Pd().GetSalaryPay(), pay);
            Assert.Contains(pay + "円", TestGame.Screen());
            // down and ok open the details: the clerk list on page 2.
            TestGame.Run("down", "ok", "wait:3");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_CLERK_ALL, TestGame.Top().type_);
            Assert.Equal(2, TestGame.Top().page_);
            // Back on pay day, up and ok pay: money drops by the pay and the worked months are
            // cleared.
            TestGame.Run("soft2", "wait:3", "up", "ok", "wait:5");
            Assert.Equal(3000000 - pay, Money());
            Assert.Equal(0, c0.goWorkMonthNum_);
            Assert.Contains("お給料を支払いました。", TestGame.Screen());
        }

        [Fact]
        public void IngredientSearchPaysGoesAndBringsTheFindsHome()
        {
            TestGame.Reset(false);
            // A fixed seed makes the search's finds the same on every run.
            game.GameUtil.SetSeed(5);
            TestGame.Run("open:56", "wait:3");
            TestGame.CloseTalks();
            Assert.Contains("裏山", TestGame.Screen());
            TestGame.Run("ok", "wait:5");
            Assert.Equal(SubForm.TYPE_FOODSEARCH_MAIN, TestGame.Top().type_);
            // Starting the search charges 50000.
            Assert.Equal(3000000 - 50000, Money());
            // 1200 wait steps let the search run to its end.
            TestGame.Run("wait:1200");
            Assert.Contains("散策が終了しました。", TestGame.Screen());
            // The found count at index 0 and the picked money at index 2 are read before coming
            // home.
            int found = Pd().getFsItem_now[0];
            long picked = Pd().getFsItem_now[2];
            int have = 0;
            foreach (Food f in Ap().food_)
            {
                have += f.haveNum_;
            }
            // Coming home adds the finds to the food counts and the picked money to the funds.
            TestGame.Run("ok", "wait:20");
            Assert.Contains("食材探しから帰ってきました", TestGame.Screen());
            int after = 0;
            foreach (Food f in Ap().food_)
            {
                after += f.haveNum_;
            }
            Assert.True(found > 0);
            Assert.Equal(have + found, after);
            Assert.Equal(3000000 - 50000 + picked, Money());
            // The visit clears fs_[0]'s new_ flag.
            Assert.False(Ap().fs_[0].new_);
        }
    }
}
