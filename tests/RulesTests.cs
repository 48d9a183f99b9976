/*
 * Checks game rules by calling AppData, PlayerData, Job and GameUtil directly, without driving any
 * window. Each fact except the rate conversion starts with TestGame.Reset, so the shared
 * singletons hold a fresh new game. It then sets fields such as clerk stats, job levels,
 * work-month masks or the random seed, and compares what the game methods compute.
 */
using data;
using game;
using java.lang;
using main;
using Xunit;

namespace tests
{
    /// <summary>The game's rules that the windows rest on.</summary>
    public class RulesTests
    {
        [Fact]
        public void ADevelopmentsResultFollowsItsClerkMenuAndFoods()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            Menu menu = ap.menu_[0];
            // The clerk reaches Start_developMenu through the static
            // PlayerData.menuDev_selectClerk, not as an argument. So it is set before each run,
            // and the taste and charm points left on PlayerData are returned as an array for
            // comparison.
            int[] Develop(ClerkData clerk, Food a, Food b)
            {
                PlayerData.menuDev_selectClerk = clerk;
                pd.Start_developMenu(menu, a, b);
                return new[] { pd.study_pt_taste, pd.study_pt_charm };
            }
            int[] first = Develop(ap.clerkData_[0], ap.food_[0], ap.food_[1]);
            // Equal inputs must give equal points, and different foods must give different ones.
            Assert.Equal(first, Develop(ap.clerkData_[0], ap.food_[0], ap.food_[1]));
            Assert.NotEqual(first, Develop(ap.clerkData_[0], ap.food_[4], ap.food_[7]));
            // Cloning keeps clerk 0's array untouched, so clerk 5 differs from it only in element
            // 2. Raising that element by 3 must raise taste by 30: if the first run gave 120, this
            // one gives 150.
            ap.clerkData_[5].disp_v = (int[])ap.clerkData_[0].disp_v.Clone();
            ap.clerkData_[5].disp_v[2] += 3;
            Assert.Equal(first[0] + 30, Develop(ap.clerkData_[5], ap.food_[0], ap.food_[1])[0]);
            Assert.Equal(PlayerData.STUDY_ACT, PlayerData.study_state);
        }

        [Fact]
        public void JobChangeTermsAllowAndRefuse()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            ClerkData clerk = ap.clerkData_[1];
            clerk.job_lv_[0] = 1;
            // SetPossibleJobChange rewrites temp_possibleJobChange on the shared job table for one
            // clerk, so it is called again after each level change. Level 1 in job 0 opens only
            // job 0, and level 2 also opens job 1.
            Job.SetPossibleJobChange(clerk);
            Assert.True(ap.job_[0].temp_possibleJobChange);
            Assert.False(ap.job_[1].temp_possibleJobChange);
            clerk.job_lv_[0] = 2;
            Job.SetPossibleJobChange(clerk);
            Assert.True(ap.job_[1].temp_possibleJobChange);
        }

        [Fact]
        public void AStoreOpensMovesAndExtends()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            pd.AddNewStore(1, 1, 0);
            Assert.Equal(2, pd.nowStoreNum);
            Assert.Same(ap.store_[1], pd.now_store[1]);

            int dish = pd.now_store[0].menu_set[0];
            // Moving owned slot 0 to store 3 carries its menu and its kitchen clerk (0) along, and
            // leaves -1 in the old store's kitchen slot.
            pd.MoveStore(0, 3);
            Assert.Same(ap.store_[3], pd.now_store[0]);
            Assert.Equal(dish, ap.store_[3].menu_set[0]);
            Assert.Equal(0, ap.store_[3].clerk_kitchen[0]);
            Assert.Equal(-1, ap.store_[0].clerk_kitchen[0]);

            int seats = ap.store_[3].clerk_hall.Length;
            // Three calls leave extend_num at 2, so the third extension does nothing, while the
            // hall seat array has grown.
            pd.ExtendStore(0);
            pd.ExtendStore(0);
            pd.ExtendStore(0);
            Assert.Equal(2, ap.store_[3].extend_num);
            Assert.True(ap.store_[3].clerk_hall.Length > seats);
        }

        [Fact]
        public void SalaryCountsTheMonthsWorked()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            int expected = 0;
            for (int i = 0; i < pd.clerks.Size(); i++)
            {
                ClerkData clerk = ap.clerkData_[((JInteger)pd.clerks.ElementAt(i)).IntValue()];
                // goWorkMonthNum_ counts months by set bits: 0b111 is three months and 0b1 is one.
                // A first clerk with salary_ 100 adds 300 to the expected pay.
                clerk.goWorkMonthNum_ = i == 0 ? 0b111 : 0b1;
                expected += clerk.salary_ * (i == 0 ? 3 : 1);
            }
            Assert.Equal(expected, pd.GetSalaryPay());
            // After the masks are cleared, no months count and the pay is 0.
            pd.ResetClerkWorkMonthNum();
            Assert.Equal(0, pd.GetSalaryPay());
        }

        [Fact]
        public void IngredientSearchAdvancesAndFinds()
        {
            TestGame.Reset();
            // A fixed seed keeps the search's finds the same on every run.
            GameUtil.SetSeed(3);
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            Assert.True(pd.Init_fs());
            FoodSeach place = ap.fs_[0];
            int meter = place.GetMeterLength();
            pd.selectFs_index = 0;
            pd.selectFs_conquestIndex = place.GetMeterIndex();
            pd.SetGetItem_fs();
            // Element 3 of the chosen conquest row is used as an index into ap.food_. Its stock is
            // compared after End_fs.
            int treasure = place.conquest[pd.selectFs_conquestIndex][3];
            int had = ap.food_[treasure].haveNum_;
            int frames = 0;
            // The frame cap makes a search that never ends fail the next assertion instead of
            // hanging the run.
            while (pd.fs_end != 2 && frames++ < 10000)
            {
                pd.Update_fs();
            }
            Assert.Equal(2, pd.fs_end);
            Assert.Equal(CountGoods(pd), pd.getFsItem_now[0] + pd.getFsItem_now[1]);
            pd.End_fs();
            Assert.True(ap.food_[treasure].haveNum_ > had);
            Assert.True(place.GetMeterLength() > meter);
        }

        /// <summary>Foods and dishes (not money) among the finds.</summary>
        static int CountGoods(PlayerData pd)
        {
            int n = 0;
            for (int i = 0; i < pd.fs_ary.Size(); i++)
            {
                // Entries whose element 0 is 2 are skipped, so only foods and dishes count.
                n += ((int[])pd.fs_ary.ElementAt(i))[0] != 2 ? 1 : 0;
            }
            return n;
        }

        [Fact]
        public void RateConversionAtItsEnds()
        {
            // With clamping (the default), -5 gives 0, 20000 gives 100, and 5000 maps linearly to
            // 50. Without clamping, 15000 goes past the end to 150. The reversed input range
            // 900..0 maps 0 to the top value, 100.
            Assert.Equal(0, GameUtil.RateConvert(-5, 0, 10000, 0, 100));
            Assert.Equal(100, GameUtil.RateConvert(20000, 0, 10000, 0, 100));
            Assert.Equal(50, GameUtil.RateConvert(5000, 0, 10000, 0, 100));
            Assert.Equal(150, GameUtil.RateConvert(15000, 0, 10000, 0, 100, false));
            Assert.Equal(100, GameUtil.RateConvert(0, 900, 0, 0, 100));
        }
    }
}
