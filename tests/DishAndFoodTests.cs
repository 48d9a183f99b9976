/*
 * Covers dish research, new-dish discovery, the menu line-up, a customer's order and the food shop
 * by scripting inputs and then reading AppData and PlayerData fields. MarkEvent sets the bit for
 * an event id in the save's first byte array before a test drives the menus that follow that
 * event. Research and discovery finish without real waiting: study_pt is set two short of
 * STUDY_PT_MAX, and a couple of frames pass on the shop screen. Food, dish and money counts are
 * checked before and after each step, so the indices into food_ and menu_ tie each test to the
 * data a reset loads.
 */
using data;
using form;
using main;
using Xunit;

namespace tests
{
    /// <summary>Dish research, menu line-up and strengthening, a customer's order, food shop.</summary>
    public class DishAndFoodTests
    {
        static void MarkEvent(int id)
        {
            // Eight events share a byte: id >> 3 picks the byte and id & 7 the bit, so 198 sets
            // bit 6 of byte 24 and 125 sets bit 5 of byte 15. The OR keeps the other bits already
            // set.
            AppData.GetInstance().save_.bins[0][id >> 3] |= (byte)(1 << (id & 7));
        }

        [Fact]
        public void ResearchIsSetUpFromTheDishMenuAndItsResultImprovesTheDish()
        {
            TestGame.Reset();
            // Marking 198 makes ﾒﾆｭｰ開発 available without playing two days.
            MarkEvent(198);
            AppData ap = AppData.GetInstance();
            // Two oks, each followed by a wait, go through the main menu and the dish menu to the
            // development window.
            TestGame.Run("ok", "wait:2", "ok", "wait:2");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_MENU_DEVELOP, TestGame.Top().type_);
            // chef: the second kitchen clerk; dish: the second one; food B (filled on the first visit): taken off
            TestGame.Run("ok", "wait:2", "down", "ok", "wait:2", "down", "ok", "wait:2", "down", "ok", "wait:2");
            TestGame.Run("down", "down", "ok", "wait:2", "up", "up", "ok", "wait:2");
            Assert.Contains("佐藤 花子", TestGame.Texts());
            Assert.Contains("親子丼", TestGame.Texts());
            Assert.Contains("設定なし", TestGame.Texts());
            // Taking food B off gives it back, so food 1 holds its full 3 again.
            Assert.Equal(3, ap.food_[1].haveNum_);
            TestGame.Run("down", "ok", "wait:2");
            Assert.Contains("開発をスタートします", TestGame.Texts());
            TestGame.Run("ok", "wait:2");
            TestGame.CloseTalks();
            // Starting the research sets the study state and counts one development on dish 1 and
            // one study on clerk 1.
            Assert.Equal(PlayerData.STUDY_ACT, PlayerData.study_state);
            Assert.Equal(1, ap.menu_[1].devel_num_);
            Assert.Equal(1, ap.clerkData_[1].study_num_);
            // Food 0 drops from 3 to 2: the food still set in the research is used up when it
            // starts.
            Assert.Equal(2, ap.food_[0].haveNum_);

            // back on the shop screen the game's clock ends the research: the result window (37) counts up, ok applies it
            // and reopens development
            int taste = PlayerData.GetInstance().study_pt_taste;
            Assert.True(taste > ap.menu_[1].menu_taste_);
            TestGame.Run("soft2", "wait:2");
            Assert.Null(TestGame.Top());
            // Two points short of the maximum lets the clock finish the research within the next
            // wait steps.
            PlayerData.GetInstance().study_pt = PlayerData.STUDY_PT_MAX - 2;
            TestGame.Run("wait:2");
            Assert.Equal(SubForm.TYPE_MENU_DEVELOP_FINISH, TestGame.Top().type_);
            // The long wait lets the result window count up, then right and ok apply it.
            TestGame.Run("wait:60", "right", "wait:2", "ok", "wait:2");
            Assert.Equal(taste, ap.menu_[1].menu_taste_);
            Assert.Equal(PlayerData.STUDY_NONE, PlayerData.study_state);
            Assert.Equal(SubForm.TYPE_TALK, TestGame.Top().type_);
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_MENU_DEVELOP, TestGame.Top().type_);
        }

        [Fact]
        public void ARecipeCombinationGivesANewDishWithItsNotices()
        {
            TestGame.Reset(false, 1);
            AppData ap = AppData.GetInstance();
            // open:36 opens the development window directly, without the menu path.
            TestGame.Run("open:36", "wait:2");
            TestGame.CloseTalks();
            // 餃子 with 豚肉 and 醤油 is a recipe of the book
            TestGame.Run("down", "ok", "wait:2", "down", "ok", "wait:2", "down", "ok", "wait:2", "down", "down", "ok", "wait:2");
            TestGame.Run("down", "ok", "wait:2", "left", "ok", "wait:2");
            // The window says the chosen set is a recipe combination before confirming.
            Assert.Contains("レシピの組み合わせです!", TestGame.Texts());
            TestGame.Run("down", "ok", "wait:2", "ok", "wait:2");
            TestGame.CloseTalks();
            Assert.Equal(PlayerData.STUDY_NEWMENU_ACT, PlayerData.study_state);

            // the game's clock ends it on the shop screen: the dish is granted, then the two notices
            TestGame.Run("soft2", "wait:2");
            // The same shortcut as in the research test finishes the discovery.
            PlayerData.GetInstance().study_pt = PlayerData.STUDY_PT_MAX - 2;
            TestGame.Run("wait:2");
            // The study state, the count of 1 on dish 14 and the new-dish window show that the
            // dish is granted before any notice runs.
            Assert.Equal(PlayerData.STUDY_NEWMENU_END, PlayerData.study_state);
            Assert.Equal(1, ap.menu_[14].haveNum_);
            Assert.Equal(SubForm.TYPE_NEW_DISH, TestGame.Top().type_);
            // Each notice needs its own ok and wait: the checks walk the dish name, the clerk's
            // thanks and the completion text in that order.
            TestGame.Run("wait:30", "ok", "wait:30");
            Assert.Contains("「麻婆豆腐」", TestGame.Texts());
            TestGame.Run("ok", "wait:30");
            Assert.Contains("新料理の発見に山田 太郎さんも", TestGame.Texts());
            TestGame.Run("ok", "wait:30");
            Assert.Contains("新メニューの完成!!", TestGame.Texts());
            TestGame.Run("ok", "wait:2");
            Assert.Equal(PlayerData.STUDY_NONE, PlayerData.study_state);
            Assert.Null(TestGame.Top());
        }

        [Fact]
        public void ResearchRefusesAWeakChefAndAnEmptyPantry()
        {
            TestGame.Reset(false);
            AppData ap = AppData.GetInstance();
            MarkEvent(130);
            TestGame.Run("open:36", "wait:2");
            // disp_v[3] of the chef selection is set to 1 before up and ok pick a chef, and the
            // test then expects the weak-chef refusal with no research started.
            PlayerData.menuDev_selectClerk.disp_v[3] = 1;
            TestGame.Run("up", "ok", "wait:60");
            Assert.Contains("シェフの研究力が足りない", TestGame.Screen());
            TestGame.CloseTalks();
            Assert.Equal(PlayerData.STUDY_NONE, PlayerData.study_state);
            // back returns the held food; with no food at all the food list refuses to open
            TestGame.Run("soft2", "wait:2");
            // Food 0 is back at its reset count of 3.
            Assert.Equal(3, ap.food_[0].haveNum_);
            // Every food is emptied, so the food list has nothing to show.
            foreach (Food f in ap.food_)
            {
                f.haveNum_ = 0;
            }
            TestGame.Run("open:36", "wait:2", "down", "down", "ok", "wait:60");
            Assert.Contains("使える食材を持っていません", TestGame.Screen());
        }

        [Fact]
        public void MenuSetStrengthensInspectsAndRemovesADish()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            // store is the first open store, and its menu_set slots are checked after the dish is
            // removed.
            Store store = PlayerData.GetInstance().now_store[0];
            TestGame.Run("ok", "wait:2", "ok", "wait:2");
            Assert.Equal(SubForm.TYPE_MENU_SET, TestGame.Top().type_);
            // slot 0, "強化する", キャベツ
            TestGame.Run("ok", "ok", "wait:2", "ok", "wait:2");
            TestGame.CloseTalks();
            Assert.Equal(SubForm.TYPE_MENUSTREN_FOODSELECT, TestGame.Top().type_);
            // The taste before strengthening with キャベツ must rise afterwards, and food 0 must drop
            // from 3 to 2.
            int taste = ap.menu_[0].menu_taste_;
            TestGame.Run("ok", "wait:2", "ok", "wait:2", "ok", "wait:2");
            Assert.True(ap.menu_[0].menu_taste_ > taste);
            Assert.Equal(2, ap.food_[0].haveNum_);
            TestGame.Run("soft2", "wait:2");
            TestGame.CloseTalks();
            // slot 1, "能力を見る": 2 owned + 1 served
            TestGame.Run("right", "ok", "down", "down", "ok", "wait:2");
            Assert.Contains("親子丼", TestGame.Texts());
            Assert.Contains("3", TestGame.Texts());
            Assert.Contains("/ 1個提供中", TestGame.Texts());
            // Back, then soft1, removes slot 1's dish: the slot then holds MENUSET_TOPINDEX and
            // the served dish returns to stock, 2 + 1 = 3.
            TestGame.Run("soft2", "wait:2", "soft1", "wait:2");
            Assert.Equal(SubForm.MENUSET_TOPINDEX, store.menu_set[1]);
            Assert.Equal(3, ap.menu_[1].haveNum_);
            TestGame.Run("soft2", "wait:2");
            TestGame.CloseTalks();
            Assert.Null(TestGame.Top());
        }

        [Fact]
        public void MenuInfoPagesOverEmptySlotsAndSelectRefusesWithNothingOwned()
        {
            TestGame.Reset(false);
            // slot 0 holds dish 0; paging left wraps to the last, empty slot
            TestGame.Run("open:41", "wait:2", "ok", "ok", "down", "down", "ok", "wait:2");
            Assert.Contains("焼き魚定食", TestGame.Texts());
            TestGame.Run("left", "wait:2");
            // 9/9 is the last slot, reached by wrapping left from the first one.
            Assert.Contains("ﾒﾆｭｰ情報 9/9", TestGame.Texts());
            Assert.Contains("設定なし", TestGame.Texts());
            // With no dish owned, choosing a dish is refused.
            foreach (Menu m in AppData.GetInstance().menu_)
            {
                m.haveNum_ = 0;
            }
            TestGame.Run("ok", "wait:60");
            Assert.Contains("出せるメニューがまだありませ", TestGame.Screen());
        }

        [Fact]
        public void ASeatedCustomerOrdersADishOrLeaves()
        {
            TestGame.Reset(false);
            AppData ap = AppData.GetInstance();
            // a customer of type 3 at table 2, as the shop's customer code seats one
            game.Human h = new game.Human();
            h.Init(3, 0, game.Human.KIND_CUSTOMER, 0, 3);
            // The customer is given table node 2 of the first map; sending it away below clears
            // this field.
            h.use_tableSetMath = ap.GetMaps()[0].setmath_node[2];
            ap.hm.humans_s[0].AddElement(h);
            // The order window is opened with the store and human picked by its parameters, and
            // right moves to the second dish before ok.
            TestGame.Run("open:79,nowStore_index=0,human_index=3", "wait:2", "ok", "right", "ok", "wait:2");
            Assert.Contains("親子丼で", TestGame.Texts());
            TestGame.Run("ok", "wait:2");
            // The order records dish 1 both on the customer and in olders_s[0].
            Assert.Equal(1, ((int[])h.older_menu.ElementAt(0))[0]);
            Assert.Equal(1, ((int[])ap.hm.olders_s[0].ElementAt(0))[1]);
            // After the order, guest_[3]'s store high score must be above 0.
            Assert.True(ap.guest_[3].storeEva_highScore > 0);
            // sent away without a dish: the customer gets up once the shop runs again
            TestGame.Run("open:79,nowStore_index=0,human_index=3", "wait:2", "soft2", "wait:2");
            Assert.Contains("ﾒﾆｭｰを選択しないで", TestGame.Texts());
            // ok lets the shop run again, and within ten steps the customer gives up its table and
            // its state becomes 10.
            TestGame.Run("ok", "wait:10");
            Assert.Null(h.use_tableSetMath);
            Assert.Equal(10, h.state);
        }

        [Fact]
        public void TheFoodShopSellsFromTheMenu()
        {
            TestGame.Reset();
            // Marking 125 puts 食材の購入 on the menu without ending the first day.
            MarkEvent(125);
            TestGame.Run("soft2", "wait:2");
            TestGame.Run("open:3", "wait:2");
            Assert.Contains("食材の購入", TestGame.Texts());
            AppData ap = AppData.GetInstance();
            TestGame.Run("down", "down", "ok", "wait:2");
            TestGame.CloseTalks();
            Assert.Contains("パンプキン商会", TestGame.Texts());
            // ﾄﾏﾄ: 4000 yen, 5 in stock
            TestGame.Run("ok", "wait:2");
            TestGame.CloseTalks();
            // 3000000 - 4000 = 2996000: the reset money less one ﾄﾏﾄ.
            Assert.Equal(2996000, ap.save_.lngs[0]);
            Assert.Equal(1, ap.food_[2].haveNum_);
            // The first sell row's stock, at index 1, drops from 5 to 4.
            Assert.Equal(4, ((int[])PlayerData.GetInstance().pumpkin_sellItem.ElementAt(0))[1]);
            TestGame.Run("soft2", "wait:2");
            TestGame.CloseTalks();
            Assert.Null(TestGame.Top());
        }

        [Fact]
        public void TheFoodShopRefusesShortMoneyAndClosesWhenSoldOut()
        {
            TestGame.Reset(false);
            AppData ap = AppData.GetInstance();
            // sell is the shop's own list, so edits to its rows below change what the open shop
            // offers.
            java.util.Vector sell = PlayerData.GetInstance().pumpkin_sellItem;
            TestGame.Run("open:80", "wait:2");
            TestGame.CloseTalks();
            // 1000 is below the 4000 price, so the purchase is refused and no food is added.
            ap.save_.lngs[0] = 1000;
            TestGame.Run("ok", "wait:2");
            Assert.Contains("資金が足りません", TestGame.Texts());
            Assert.Equal(0, ap.food_[2].haveNum_);
            TestGame.Run("ok", "wait:2");
            ap.save_.lngs[0] = 100000;
            // Every row but the first is emptied and the first keeps one item, so a single
            // purchase sells the shop out.
            for (int i = 1; i < sell.Size(); i++)
            {
                ((int[])sell.ElementAt(i))[1] = 0;
            }
            ((int[])sell.ElementAt(0))[1] = 1;
            // a sold-out row buys nothing; the last item empties the shop and it closes
            TestGame.Run("down", "ok", "wait:2");
            // Money is unchanged because the second row is sold out.
            Assert.Equal(100000, ap.save_.lngs[0]);
            TestGame.Run("up", "ok", "wait:2");
            // 100000 - 4000 = 96000 for the last ﾄﾏﾄ.
            Assert.Equal(96000, ap.save_.lngs[0]);
            TestGame.CloseTalks();
            // After selling out, event 72 has run and no window remains.
            Assert.True(ap.CheckAlreadyEvent(72));
            Assert.Null(TestGame.Top());
        }
    }
}
