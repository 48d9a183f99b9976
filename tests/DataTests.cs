/*
 * Checks the loaded data tables and what a new game starts with. It also checks that SaveGame and
 * LoadGame(0) round-trip changed state, and how AddMoney and SubMoney book amounts into
 * player_report by row and month. Each test begins with TestGame.Reset().
 */
using data;
using java.lang;
using main;
using Xunit;

namespace tests
{
    /// <summary>The game's data files, a new game, save and load, money.</summary>
    public class DataTests
    {
        [Fact]
        public void LoadingTheDataFilesFillsEveryTable()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            object[][] tables = { ap.clerkData_, ap.food_, ap.menu_, ap.mplan_, ap.layout_, ap.store_, ap.recipe_,
                ap.furnitureSet_, ap.skill_, ap.job_, ap.guest_, ap.fs_, ap.generation_, ap.furniture_ };
            foreach (object[] table in tables)
            {
                // Each table must hold more than one entry.
                Assert.True(table.Length > 1);
            }
            Assert.All(new[] { ap.manualTexts_, ap.newsTexts_, ap.newsTitles_, ap.systemMsgs_, AppData.talks_, AppData.softLabels_ },
                t => Assert.True(t.Length > 1));
            Assert.Equal("戻る", AppData.softLabels_[2]);
            // A clerk's job_ is the same Job object as the job_ entry for its job_id_.
            Assert.Same(ap.job_[ap.clerkData_[0].job_id_], ap.clerkData_[0].job_);
        }

        [Fact]
        public void NewGameHasAStoreClerksMenusAndMoney()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            Assert.Equal(1, pd.nowStoreNum);
            Assert.NotNull(pd.now_store[0]);
            Assert.True(pd.clerks.Size() > 1);
            Assert.True(pd.clerks_stock.Size() > 0);
            Assert.True(ap.menu_[pd.now_store[0].menu_set[0]].haveNum_ > 0);
            Assert.True(ap.save_.lngs[0] > 0);
            // A new game has already written its save file.
            Assert.True(ap.save_.Exists());
        }

        [Fact]
        public void ASaveReadBackGivesTheSameState()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            ap.save_.lngs[0] = 1234567;
            ap.menu_[3].haveNum_ = 7;
            ap.clerkData_[0].job_lv_[1] = 4;
            // Adds a second store, which the asserts below expect to be store_[2] with extend_num
            // 1.
            pd.AddNewStore(1, 2, 1);
            pd.clerks_stock.RemoveAllElements();
            // Marks event 5 as done so its flag's round trip can be checked; event 6 stays unset.
            ap.ExecEvent(5, null, null);
            ap.SaveGame();

            // These values are spoiled after saving so that only LoadGame can bring back the saved
            // ones.
            ap.save_.lngs[0] = 1;
            ap.menu_[3].haveNum_ = 0;
            Assert.True(ap.LoadGame(0));
            // Fetched again so the asserts read the PlayerData in use after loading.
            pd = PlayerData.GetInstance();
            Assert.Equal(1234567, ap.save_.lngs[0]);
            Assert.Equal(7, ap.menu_[3].haveNum_);
            Assert.Equal(4, ap.clerkData_[0].job_lv_[1]);
            Assert.Equal(2, pd.nowStoreNum);
            Assert.Same(ap.store_[2], pd.now_store[1]);
            Assert.Equal(1, ap.store_[2].extend_num);
            Assert.Equal(0, pd.clerks_stock.Size());
            Assert.True(ap.CheckAlreadyEvent(5));
            Assert.False(ap.CheckAlreadyEvent(6));
        }

        [Fact]
        public void MoneyIsBookedUnderItsReportRow()
        {
            TestGame.Reset();
            AppData ap = AppData.GetInstance();
            PlayerData pd = PlayerData.GetInstance();
            long money = ap.save_.lngs[0];
            int month = ap.save_.ints[2];
            // Worked: +5000 and -2000 leave money 3000 higher. The 5000 is booked in column 0 of
            // row 4, and the 2000 in column 1 of row 2, with column 0 of row 2 left at 0.
            ap.AddMoney(5000, 4);
            ap.SubMoney(2000, 2);
            Assert.Equal(money + 3000, ap.save_.lngs[0]);
            Assert.Equal(5000, pd.player_report[4][0][month][0]);
            Assert.Equal(2000, pd.player_report[2][0][month][1]);
            Assert.Equal(0, pd.player_report[2][0][month][0]);
        }
    }
}
