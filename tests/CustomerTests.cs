/*
 * Runs a new game's shop screen frame by frame until a customer sits in the first store, then
 * follows that customer. One test waits through the meal and checks the order, the payment, the
 * month's income and visit tables, the guest's rating and the departure. The other uses order
 * window 79 to add a second order, then to send the customer away, after which no visit is counted
 * for the month.
 */
using data;
using game;
using main;
using Xunit;

namespace tests
{
    /// <summary>Customers come to the store on the shop screen: they sit, order, pay, rate the store and leave.</summary>
    public class CustomerTests
    {
        /// <summary>A new game's shop screen run until the first customer sits.</summary>
        static Human FirstCustomer()
        {
            TestGame.Reset(false);
            // Each round waits HumanManager.COME_FRAME frames, for at most 50 rounds, until store
            // 0's list holds someone.
            for (int i = 0; i < 50 && AppData.GetInstance().hm.GetHumans_s(0).Size() == 0; i++)
            {
                TestGame.Run("wait:" + HumanManager.COME_FRAME);
            }
            return (Human)AppData.GetInstance().hm.GetHumans_s(0).ElementAt(0);
        }

        [Fact]
        public void ACustomerSitsOrdersFromTheLineUpPaysAndLeaves()
        {
            Human h = FirstCustomer();
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            // save_.ints[2] is the month index used by the monthly tables below.
            int month = ap.save_.ints[2];
            // Each order is an int[] whose first entry is the menu id.
            int dish = ((int[])h.older_menu.ElementAt(0))[0];
            Assert.Contains(dish, pd.now_store[0].menu_set);
            Assert.NotEqual(0, ap.guest_[h.data_index].state_);
            Assert.NotNull(h.use_tableSetMath.furniture_set);
            long money = ap.save_.lngs[0];
            // Waits the frames left until EAT_FRAME, plus 2: with h.frame at 40 and EAT_FRAME at
            // 100, that is 62 frames.
            TestGame.Run("wait:" + (HumanManager.EAT_FRAME - h.frame + 2));
            int price = ap.menu_[dish].GetMenuPrice();
            Assert.Equal(money + price, ap.save_.lngs[0]);
            // The price is booked at player_income[0][0][month][0], and one visit at
            // player_restComeNum[0][month].
            Assert.Equal(price, pd.player_income[0][0][month][0]);
            Assert.Equal(1, pd.player_restComeNum[0][month]);
            Assert.True(ap.guest_[h.data_index].storeEva_highScore > 0);
            // State 10 goes with departure: the table is released and the customer has left store
            // 0's list.
            Assert.Equal(10, h.state);
            Assert.Null(h.use_tableSetMath);
            Assert.Equal(-1, ap.hm.GetHumans_s(0).IndexOf(h));
        }

        [Fact]
        public void TheOrderWindowTakesAnOrderFromACustomerOrSendsItAway()
        {
            Human h = FirstCustomer();
            AppData ap = AppData.GetInstance();
            TestGame.Run("open:79,nowStore_index=0,human_index=" + h.id, "wait:2", "ok", "ok", "wait:2", "ok", "wait:2");
            // The second order shows both in the customer's list and in store 0's order list.
            Assert.Equal(2, h.older_menu.Size());
            Assert.Equal(2, ap.hm.olders_s[0].Size());
            // soft2 and ok send the customer away; 10 frames later they are gone.
            TestGame.Run("open:79,nowStore_index=0,human_index=" + h.id, "wait:2", "soft2", "wait:2", "ok", "wait:10");
            Assert.Equal(10, h.state);
            Assert.Equal(-1, ap.hm.GetHumans_s(0).IndexOf(h));
            // A customer sent away is not counted as a visit for the month.
            Assert.Equal(0, PlayerData.GetInstance().player_restComeNum[0][ap.save_.ints[2]]);
        }
    }
}
