/*
 * Runs the player's restaurant chain: store seats, clerk placement and pay, menu research, food
 * searches, the area map, the manual scroll, the bottom money bar and the final score, all as
 * instance state beside fields declared elsewhere in PlayerData. Seats are int arrays of clerk
 * ids, with -1 as an empty seat. Proc_clerkChange, Proc_clerkStock and SetClerkRestroomToStore
 * move clerks by pairing TakeOutClerk with PutInClerk. They then call SetClerkBelongStoreId before
 * touching the map humans held in AppData.hm, because those updates read the recomputed store and
 * post. Research fixes its outcome in Start_developMenu, and ChangeStudyState grants the dish. A
 * food search runs Init_fs, SetGetItem_fs, per-frame Update_fs and Draw_fs, then End_fs.
 */
using form;
using java.lang;
using java.util;
using kairo.unity.ui;
using main;

namespace data
{
    public partial class PlayerData
    {
        /// <summary>研究の状態 (study_state): 0 なし, 1 研究中, 2 研究が終わった, 3 新しい料理を研究中, 4 新しい料理ができた.</summary>
        public const int STUDY_NONE = 0, STUDY_ACT = 1, STUDY_END = 2, STUDY_NEWMENU_ACT = 3, STUDY_NEWMENU_END = 4;

        /// <summary>研究が終わる study_pt.</summary>
        public const int STUDY_PT_MAX = 10000;

        /// <summary>エリアのカーソルが隣の店へ動くフレーム数.</summary>
        const int AREA_MOVE_FRAME = 6;

        /// <summary>食材探しでひとつ見つけるまでのフレーム数.</summary>
        const int FS_STEP = 60;

        /// <summary>エリアのカーソルがいる店 (Store.id_) と, 動く前にいた店.</summary>
        int area_pos_, area_from_;

        /// <summary>遊び方の最後のページの文章と, その流れたフレーム数.</summary>
        TextLayout manualLay_;
        /// <summary>
        /// Scrolled text moves one pixel every two frames of this counter.
        /// </summary>
        int manual_cnt_;

        /// <summary>食材探しの経過フレーム数と, いま絵に出している見つけた物 {種類, 値, お宝の番号}.</summary>
        int fs_frame_;
        /// <summary>
        /// Null while nothing is shown and after the search ends; Draw_fs skips null and money
        /// entries.
        /// </summary>
        int[] fs_show_;

        /// <summary>画面下のバーに出すお金 (本当のお金へ少しずつ近づく).</summary>
        public long btmBar_money;

        /// <summary>店ごと世代ごとのお客さんの来やすさ (地域人口 + 店舗人気). SetHumanAppearData が作る.</summary>
        public int[][] humanAppear_ = { new int[6], new int[6], new int[6] };

        // ---------------------------------------------------------------- 店

        /// <summary>店の能力を作り直す: 店ごとにキッチンの店員の調理と速度, ホールの店員の速度と魅力を合計する.</summary>
        public void RefreshStoreParam()
        {
            AppData ap = AppData.GetInstance();
            for (int s = 0; s < now_store.Length; s++)
            {
                Store store = now_store[s];
                if (store == null)
                {
                    continue;
                }
                // param_ is rebuilt rather than added to, so repeated calls never accumulate;
                // slots are 0 kitchen cooking (disp_v[2]), 1 kitchen speed (disp_v[0]), 2 hall
                // speed (disp_v[0]), 3 hall charm (disp_v[1]).
                store.param_ = new int[4];
                for (int i = 0; i < store.clerk_kitchen.Length; i++)
                {
                    // -1 marks an empty seat, as filled in by Resize.
                    if (store.clerk_kitchen[i] != -1)
                    {
                        store.param_[0] += ap.clerkData_[store.clerk_kitchen[i]].disp_v[2];
                        store.param_[1] += ap.clerkData_[store.clerk_kitchen[i]].disp_v[0];
                    }
                }
                for (int i = 0; i < store.clerk_hall.Length; i++)
                {
                    if (store.clerk_hall[i] != -1)
                    {
                        store.param_[2] += ap.clerkData_[store.clerk_hall[i]].disp_v[0];
                        store.param_[3] += ap.clerkData_[store.clerk_hall[i]].disp_v[1];
                    }
                }
            }
        }

        /// <summary>
        /// 店 storeId (AppData.store_ の番号) を拡張 extendNum 回の状態で now_store[storeIndex] に出す.
        /// 席は拡張の回数の数だけ空きで作り, メニュー枠は空きにする.
        /// </summary>
        public void AddNewStore(int storeIndex, int storeId, int extendNum)
        {
            // Store is a reference type here (now_store slots are null-checked), so the catalog
            // entry in AppData.store_ becomes the owned store itself; Area_draw and GetStoreSlot
            // rely on that shared instance.
            Store store = AppData.GetInstance().store_[storeId];
            store.extend_num = extendNum;
            // Resize(null, n) yields n empty seats; the capacity arrays are indexed by extension
            // count, so extendNum must be within their length.
            store.clerk_kitchen = Resize(null, store.capa_kitNum_[extendNum]);
            store.clerk_hall = Resize(null, store.capa_hallNum_[extendNum]);
            for (int i = 0; i < store.menu_set.Length; i++)
            {
                store.menu_set[i] = SubForm.MENUSET_TOPINDEX;
            }
            store.acting_leaderInstructId_ = -1;
            now_store[storeIndex] = store;
            // Recounted instead of incremented, so placing a store into an already occupied slot
            // does not overcount.
            nowStoreNum = 0;
            for (int i = 0; i < now_store.Length; i++)
            {
                if (now_store[i] != null)
                {
                    nowStoreNum++;
                }
            }
        }

        /// <summary>
        /// now_store[storeIndex] の店を店 storeId (AppData.store_ の番号) へ移す. 店員, メニュー, 実施中の計画は新しい店へ移る.
        /// 新しい店の席 (拡張の回数は新しい店のもの) に入りきらない店員は控室へ, 入りきらない料理は在庫へ戻る.
        /// </summary>
        public void MoveStore(int storeIndex, int storeId)
        {
            AppData ap = AppData.GetInstance();
            Store old = now_store[storeIndex];
            Store store = ap.store_[storeId];
            // One loop serves both areas: k 0 is the kitchen and k 1 the hall, in the same order
            // as news.
            int[][] olds = { old.clerk_kitchen, old.clerk_hall };
            // Seat counts come from the destination's own extend_num, not from the old store's.
            int[][] news = { Resize(null, store.capa_kitNum_[store.extend_num]), Resize(null, store.capa_hallNum_[store.extend_num]) };
            for (int k = 0; k < olds.Length; k++)
            {
                for (int i = 0; i < olds[k].Length; i++)
                {
                    if (olds[k][i] == -1)
                    {
                        continue;
                    }
                    // Seat positions are kept; with an old hall of 4 seats and a new one of 3, the
                    // clerk in seat 3 goes to the restroom and loses its map human.
                    if (i < news[k].Length)
                    {
                        news[k][i] = olds[k][i];
                    }
                    else
                    {
                        clerks_stock.AddElement(new JInteger(olds[k][i]));
                        RemoveClerkHuman(olds[k][i]);
                    }
                    // Old seats are emptied so the old store no longer lists the moved clerks.
                    olds[k][i] = -1;
                }
            }
            store.clerk_kitchen = news[0];
            store.clerk_hall = news[1];
            // Slots that fit are copied and cleared on the old store; slots beyond the new store's
            // count are handed to Menu.RemoveMenuSet with the old store.
            for (int i = 0; i < old.menu_set.Length; i++)
            {
                if (i < store.menu_set.Length)
                {
                    store.menu_set[i] = old.menu_set[i];
                    old.menu_set[i] = SubForm.MENUSET_TOPINDEX;
                }
                else
                {
                    Menu.RemoveMenuSet(old, i);
                }
            }
            // When the new store has more menu slots, the extra ones start empty.
            for (int i = old.menu_set.Length; i < store.menu_set.Length; i++)
            {
                store.menu_set[i] = SubForm.MENUSET_TOPINDEX;
            }
            // The running plan moves over and the old store is left with -1, meaning none.
            store.acting_leaderInstructId_ = old.acting_leaderInstructId_;
            old.acting_leaderInstructId_ = -1;
            now_store[storeIndex] = store;
            // nowStoreNum stays as is because one slot is swapped for another; only seat ownership
            // needs recomputing.
            SetClerkBelongStoreId();
        }

        /// <summary>now_store[storeIndex] の店を 1 回拡張する (2 回まで). 席が増える.</summary>
        public void ExtendStore(int storeIndex)
        {
            Store store = now_store[storeIndex];
            // Held at 2, so extending a fully extended store rebuilds same-size arrays; Resize
            // keeps current clerks in their seats and adds empty ones.
            store.extend_num = AppData.ClampMax(store.extend_num + 1, 2);
            store.clerk_kitchen = Resize(store.clerk_kitchen, store.capa_kitNum_[store.extend_num]);
            store.clerk_hall = Resize(store.clerk_hall, store.capa_hallNum_[store.extend_num]);
        }

        /// <summary>左右のキーで, 店の番号 index を前後の店 (null の枠は飛ばす) へ動かした値.</summary>
        public int SelectMoveStoreIndex(int index)
        {
            return SelectMoveStoreIndex(index, 65536, 262144);
        }

        /// <summary>上下のキーで, 店の番号 index を前後の店へ動かした値.</summary>
        public int SelectMoveStoreIndexUpDown(int index)
        {
            return SelectMoveStoreIndex(index, 131072, 524288);
        }

        /// <summary>
        /// keyPrev is checked first, so if both keys repeat in the same frame the index moves back.
        /// </summary>
        int SelectMoveStoreIndex(int index, int keyPrev, int keyNext)
        {
            Canvas canvas = Canvas.GetInstance();
            int dir = 0;
            if (canvas.CheckKeyRepeat(keyPrev))
            {
                dir = -1;
            }
            else if (canvas.CheckKeyRepeat(keyNext))
            {
                dir = 1;
            }
            if (dir == 0)
            {
                return index;
            }
            // Adding Length keeps a backward step non-negative, e.g. index 0, dir -1, length 3
            // gives 2; null slots are skipped, so at least one slot must hold a store for the loop
            // to stop.
            do
            {
                index = (index + dir + now_store.Length) % now_store.Length;
            }
            while (now_store[index] == null);
            return index;
        }

        /// <summary>
        /// 店のマップ map のテーブルの場所のうち空いているところへ, 倉庫にある大きさの合うテーブルセットを
        /// ランクの高いものから置く (大きさは SetMath.data[5]: 0 は 1 人, 1 は 2 人, 2 は 4 人).
        /// </summary>
        public void SetTable(game.Map map)
        {
            FurnitureSet[] sets = AppData.GetInstance().furnitureSet_;
            for (int i = 0; i < map.setmath_node.Length; i++)
            {
                game.SetMath node = map.setmath_node[i];
                // Places that already hold a set are left as they are.
                if (node.furniture_set != null)
                {
                    continue;
                }
                // data[5] maps 0 to 1 seat, 1 to 2 and 2 to 4, matching setSize_.
                int size = node.data[5] == 2 ? 4 : node.data[5] + 1;
                FurnitureSet best = null;
                for (int k = 0; k < sets.Length; k++)
                {
                    // Strict > keeps the first set found among sets of equal rank.
                    if (sets[k].haveNum_ > 0 && sets[k].setSize_ == size && (best == null || sets[k].rank_ > best.rank_))
                    {
                        best = sets[k];
                    }
                }
                // When no set of that size is in stock, the place stays empty.
                if (best != null)
                {
                    node.BuildTable(best.id_);
                }
            }
        }

        /// <summary>店 storeIndex (now_store の番号) の世代ごとの来やすさ humanAppear_ を, その店の人気から作る.</summary>
        public void SetHumanAppearData(int storeIndex)
        {
            // Fills the static Store.generation_eva for this store, which must happen before it is
            // read below.
            Store.SetPopularEvaFromSubForm(storeIndex);
            for (int g = 0; g < Store.generation_eva.Length; g++)
            {
                // Each generation's appeal is its area population [0] plus store popularity [1];
                // humanAppear_ has 3 rows of 6, so storeIndex must be 0 to 2.
                humanAppear_[storeIndex][g] = Store.generation_eva[g][0] + Store.generation_eva[g][1];
            }
        }

        /// <summary>
        /// 売上のグラフ storeIncome[店][月] (売上 - 経費) を作る. storeIndex が -1 なら全店 (積み上げ), ほかはその店だけ.
        /// storeIncome_max はグラフのいちばん高い棒, storeIncome_min は 0 でないいちばん小さい値 (max と同じなら 0).
        /// </summary>
        public void SetStoreIncomeGraph(int storeIndex)
        {
            // Allocated once, sized to now_store at that time.
            if (storeIncome == null)
            {
                storeIncome = new int[now_store.Length][];
                for (int s = 0; s < storeIncome.Length; s++)
                {
                    storeIncome[s] = new int[12];
                }
            }
            // min starts at int.MaxValue so the first nonzero value replaces it.
            storeIncome_max = 0;
            storeIncome_min = int.MaxValue;
            for (int m = 0; m < 12; m++)
            {
                int total = 0;
                for (int s = 0; s < now_store.Length; s++)
                {
                    // Stores filtered out keep whatever their storeIncome rows held before.
                    if (now_store[s] == null || (storeIndex != -1 && s != storeIndex))
                    {
                        continue;
                    }
                    // Each entry is read as {sales, costs}; e.g. 50000 and 20000 give 30000.
                    int[] income = player_income[s][0][m];
                    storeIncome[s][m] = income[0] - income[1];
                    // Absolute values are stacked, so a loss still adds bar height.
                    int value = System.Math.Abs(storeIncome[s][m]);
                    total += value;
                    if (value != 0 && value < storeIncome_min)
                    {
                        storeIncome_min = value;
                    }
                }
                storeIncome_max = System.Math.Max(storeIncome_max, total);
            }
            // Also covers the case of no nonzero value, where min is still MaxValue; e.g. all
            // months zero gives max 0 and min 0.
            if (storeIncome_min >= storeIncome_max)
            {
                storeIncome_min = 0;
            }
        }

        // ---------------------------------------------------------------- 店員

        /// <summary>店員 clerkId を雇う: 雇っている状態にして店員の一覧と控室に入れ, 能力を求める.</summary>
        public void AddNewClerk(int clerkId)
        {
            ClerkData clerk = AppData.GetInstance().clerkData_[clerkId];
            // state_ 1 marks the clerk as hired, and nowStoreIndex -1 means the restroom.
            clerk.state_ = 1;
            clerk.new_ = true;
            clerk.nowStoreIndex = -1;
            // clerks holds every hired clerk and clerks_stock only those in the restroom, so a new
            // hire goes into both.
            clerks.AddElement(new JInteger(clerkId));
            clerks_stock.AddElement(new JInteger(clerkId));
            clerk.SetDispValue();
        }

        /// <summary>
        /// 控室の店員 clerk を, 空いている店の席に入れる. キッチンの職業ならキッチン, ほかはホールを先に探し,
        /// 無ければもう一方を探す. どこも空いていなければ控室のまま.
        /// </summary>
        public void SetClerkRestroomToStore(ClerkData clerk)
        {
            // first is 1 (kitchen) when job flag_ has the 2 bit, otherwise 2 (hall); 3 - first
            // gives the other area on the second pass.
            int first = kairo.unity.util.BitUtil.Check(clerk.job_.flag_, 2) ? 1 : 2;
            for (int k = 0; k < 2; k++)
            {
                int page2 = k == 0 ? first : 3 - first;
                for (int s = 0; s < now_store.Length; s++)
                {
                    if (now_store[s] == null)
                    {
                        continue;
                    }
                    // The first empty seat in the chosen area; stores are tried in slot order, so
                    // the earliest store with room wins.
                    int index = System.Array.IndexOf(page2 == 1 ? now_store[s].clerk_kitchen : now_store[s].clerk_hall, -1);
                    if (index == -1)
                    {
                        continue;
                    }
                    // The clerk is removed from clerks_stock by id, so it has to be in the
                    // restroom list.
                    TakeOutClerk(-1, 5, 0, clerk.id_);
                    PutInClerk(s, page2, index, clerk.id_);
                    SetClerkBelongStoreId();
                    // Runs after SetClerkBelongStoreId so the map human uses the jobInfo_ just
                    // set.
                    AppData.GetInstance().hm.AddClerk(s, clerk.jobInfo_, clerk.id_);
                    return;
                }
            }
        }

        /// <summary>
        /// つかんでいる店員 (s1_page 店, s1_page2 場所, s1_aryIndex 席, s1_clerkId) を, 店 store (控室は -1) の場所 page2
        /// (1:キッチン, 2:ホール, 5:控室) の席 index へ移す. そこにいた店員 clerkId (いなければ -1) はつかんだ店員の元の席へ入れ替わる.
        /// </summary>
        public void Proc_clerkChange(int store, int page2, int index, int clerkId)
        {
            // Dropping the held clerk onto itself does nothing.
            if (clerkId == s1_clerkId)
            {
                return;
            }
            // Both clerks are taken out before either is placed, so swaps inside one store or
            // within the restroom never meet an occupied seat.
            TakeOutClerk(s1_page, s1_page2, s1_aryIndex, s1_clerkId);
            if (clerkId != -1)
            {
                TakeOutClerk(store, page2, index, clerkId);
            }
            // The held clerk takes the target seat and the displaced one takes the held clerk's
            // former seat; for page 5 the index is ignored and the clerk is appended to the
            // restroom.
            PutInClerk(store, page2, index, s1_clerkId);
            if (clerkId != -1)
            {
                PutInClerk(s1_page, s1_page2, s1_aryIndex, clerkId);
            }
            // Must come before ShowClerkHuman, which reads nowStoreIndex and jobInfo_.
            SetClerkBelongStoreId();
            ShowClerkHuman(s1_clerkId);
            if (clerkId != -1)
            {
                ShowClerkHuman(clerkId);
            }
        }

        /// <summary>店 store の場所 page2 の席 index にいる店員 clerkId を控室へ移す.</summary>
        public void Proc_clerkStock(int store, int page2, int index, int clerkId)
        {
            // A clerk already in the restroom stays put.
            if (page2 == 5)
            {
                return;
            }
            TakeOutClerk(store, page2, index, clerkId);
            PutInClerk(-1, 5, 0, clerkId);
            SetClerkBelongStoreId();
            RemoveClerkHuman(clerkId);
        }

        /// <summary>つかんでいる店員を離す.</summary>
        public void ClearCatchClerk()
        {
            // -1 in every field means nothing is held.
            s1_page = -1;
            s1_page2 = -1;
            s1_aryIndex = -1;
            s1_clerkId = -1;
        }

        /// <summary>雇っている店員ごとに, 勤務している店 nowStoreIndex と担当 jobInfo_ を店の席から決め直す (控室は -1).</summary>
        public void SetClerkBelongStoreId()
        {
            ClerkData[] data = AppData.GetInstance().clerkData_;
            // Every hired clerk is reset to the restroom first, so clerks no longer seated end at
            // -1; their jobInfo_ is left unchanged.
            for (int i = 0; i < clerks.Size(); i++)
            {
                data[((JInteger)clerks.ElementAt(i)).IntValue()].nowStoreIndex = -1;
            }
            for (int s = 0; s < now_store.Length; s++)
            {
                if (now_store[s] == null)
                {
                    continue;
                }
                for (int i = 0; i < now_store[s].clerk_kitchen.Length; i++)
                {
                    if (now_store[s].clerk_kitchen[i] != -1)
                    {
                        data[now_store[s].clerk_kitchen[i]].nowStoreIndex = s;
                        // jobInfo_ is 2 for kitchen and 1 for hall, the reverse of the page2
                        // numbering (1 kitchen, 2 hall).
                        data[now_store[s].clerk_kitchen[i]].jobInfo_ = 2;
                    }
                }
                for (int i = 0; i < now_store[s].clerk_hall.Length; i++)
                {
                    if (now_store[s].clerk_hall[i] != -1)
                    {
                        data[now_store[s].clerk_hall[i]].nowStoreIndex = s;
                        data[now_store[s].clerk_hall[i]].jobInfo_ = 1;
                    }
                }
            }
        }

        /// <summary>
        /// 給料日に払う総額: 雇っている店員ごとに, 月給 salary_ × 今期に勤務した月の数 (goWorkMonthNum_ のビット) を
        /// 今期支払額 totalSalary_ にし, その合計を返す. お金を引くのは呼ぶ側 (AppData.SubMoney).
        /// </summary>
        public int GetSalaryPay()
        {
            ClerkData[] data = AppData.GetInstance().clerkData_;
            int pay = 0;
            for (int i = 0; i < clerks.Size(); i++)
            {
                ClerkData clerk = data[((JInteger)clerks.ElementAt(i)).IntValue()];
                int month = 0;
                // Counts the set bits for months 0 to 11; e.g. four set bits with salary_ 2000
                // give totalSalary_ 8000.
                for (int m = 0; m < 12; m++)
                {
                    if (kairo.unity.util.BitUtil.Check(clerk.goWorkMonthNum_, 1 << m))
                    {
                        month++;
                    }
                }
                // Overwritten on each call, so calling again before ResetClerkWorkMonthNum returns
                // the same total.
                clerk.totalSalary_ = clerk.salary_ * month;
                pay += clerk.totalSalary_;
            }
            return pay;
        }

        /// <summary>給料を払ったあと, 雇っている店員の今期に勤務した月を 0 にする.</summary>
        public void ResetClerkWorkMonthNum()
        {
            ClerkData[] data = AppData.GetInstance().clerkData_;
            for (int i = 0; i < clerks.Size(); i++)
            {
                data[((JInteger)clerks.ElementAt(i)).IntValue()].goWorkMonthNum_ = 0;
            }
        }

        /// <summary>サブウインドウの上に出す店員 2 人 (clerks[subWin_topClerkId] と次) を選び直す.</summary>
        public void Update_subWinTopClerkId()
        {
            int num = clerks.Size();
            // The bound num - 1 leaves room for the next clerk shown beside the chosen one; with
            // fewer than 2 clerks the index is 0.
            subWin_topClerkId = num >= 2 ? game.GameUtil.Random(num - 1) : 0;
        }

        /// <summary>店 store (控室は -1) の場所 page2 の席 index から店員 clerkId を外す (控室なら並びから除く).</summary>
        void TakeOutClerk(int store, int page2, int index, int clerkId)
        {
            if (page2 == 5)
            {
                // Restroom removal looks the clerk up by id, so index is not used for page 5.
                clerks_stock.RemoveElementAt(clerks_stock.IndexOf(new JInteger(clerkId)));
            }
            else
            {
                (page2 == 1 ? now_store[store].clerk_kitchen : now_store[store].clerk_hall)[index] = -1;
            }
        }

        /// <summary>店員 clerkId を店 store の場所 page2 の席 index に入れる (控室なら並びの最後).</summary>
        void PutInClerk(int store, int page2, int index, int clerkId)
        {
            if (page2 == 5)
            {
                // Restroom entries are appended, so a clerk who leaves and returns moves to the
                // end of the list.
                clerks_stock.AddElement(new JInteger(clerkId));
            }
            else
            {
                (page2 == 1 ? now_store[store].clerk_kitchen : now_store[store].clerk_hall)[index] = clerkId;
            }
        }

        /// <summary>店員 clerkId をいまの店のマップに出す (控室ならマップから消す).</summary>
        void ShowClerkHuman(int clerkId)
        {
            ClerkData clerk = AppData.GetInstance().clerkData_[clerkId];
            if (clerk.nowStoreIndex == -1)
            {
                RemoveClerkHuman(clerkId);
            }
            else
            {
                AppData.GetInstance().hm.AddClerk(clerk.nowStoreIndex, clerk.jobInfo_, clerkId);
            }
        }

        /// <summary>店員 clerkId をどの店のマップからも消す.</summary>
        void RemoveClerkHuman(int clerkId)
        {
            Vector[] clerks_s = AppData.GetInstance().hm.clerks_s;
            for (int s = 0; s < clerks_s.Length; s++)
            {
                // Walks backward so RemoveElementAt does not skip the element that shifts into the
                // freed index; every store's list is scanned because any of them may hold the
                // clerk.
                for (int i = clerks_s[s].Size() - 1; i >= 0; i--)
                {
                    if (((game.Human)clerks_s[s].ElementAt(i)).data_index == clerkId)
                    {
                        clerks_s[s].RemoveElementAt(i);
                    }
                }
            }
        }

        /// <summary>席の並び ary (null なら空) を長さ len にする. 増えた席は空き (-1).</summary>
        static int[] Resize(int[] ary, int len)
        {
            int[] res = new int[len];
            for (int i = 0; i < len; i++)
            {
                // Copies up to len; seats past len are dropped, and MoveStore relocates such
                // clerks itself before building new arrays.
                res[i] = ary != null && i < ary.Length ? ary[i] : -1;
            }
            return res;
        }

        // ---------------------------------------------------------------- お客さん

        /// <summary>
        /// お客さん human が, 最後に注文した menuNum 品の料理で店を採点する (0 ～ 100). 好み w_element_ と料理の要素 v_param_ の
        /// 合い具合を 2 倍し, 料理の味と魅力を足して 4 で割る. その客層の最高得点 storeEva_highScore を更新する.
        /// </summary>
        public static void CustomerGetStoreEva(int menuNum, game.Human human)
        {
            AppData ap = AppData.GetInstance();
            Guest guest = ap.guest_[human.data_index];
            // Scores no more dishes than the guest has ordered; with none, the high score is
            // unchanged.
            int num = System.Math.Min(menuNum, human.older_menu.Size());
            if (num == 0)
            {
                return;
            }
            int weight = 0;
            for (int e = 0; e < guest.w_element_.Length; e++)
            {
                weight += guest.w_element_[e];
            }
            int total = 0;
            for (int k = 0; k < num; k++)
            {
                // older_menu entries are int arrays whose [0] is a menu index; k walks back from
                // the newest order.
                Menu menu = ap.menu_[((int[])human.older_menu.ElementAt(human.older_menu.Size() - 1 - k))[0]];
                int like = 0;
                for (int e = 0; e < guest.w_element_.Length; e++)
                {
                    // Weighted average of the dish's elements by the guest's weights; Max(weight,
                    // 1) keeps all-zero weights from dividing by zero.
                    like += guest.w_element_[e] * menu.v_param_[e];
                }
                like /= System.Math.Max(weight, 1);
                // Taste and charm are scaled down by 1000; e.g. like 40, taste 60000 and charm
                // 40000 give (80 + 60 + 40) / 4 = 45.
                total += AppData.Clamp((like * 2 + menu.menu_taste_ / 1000 + menu.menu_charm_ / 1000) / 4, 0, 100);
            }
            // The per-dish scores are averaged with integer division and kept only if above the
            // previous best.
            guest.storeEva_highScore = System.Math.Max(guest.storeEva_highScore, total / num);
        }

        // ---------------------------------------------------------------- メニュー開発

        /// <summary>料理 before と after の要素をグラフの前 (mdev_graphParam1) と後 (mdev_graphParam2) にする.</summary>
        public void SetMDevGraphParam(Menu before, Menu after)
        {
            // Cloned, so later changes to either menu leave the graph unchanged.
            mdev_graphParam1 = (int[])before.v_param_.Clone();
            mdev_graphParam2 = (int[])after.v_param_.Clone();
        }

        /// <summary>完成予想 finish を料理 menu と比べたグラフと, 料理人のひとこと shef_comment を作る.</summary>
        public void SetMDevComment(Menu menu, Menu finish)
        {
            SetMDevGraphParam(menu, finish);
            // Compares taste plus charm; e.g. a rise of 10000 or more gets the top comment, 1 to
            // 9999 the mild one, no change the neutral one, and a drop the warning.
            int diff = finish.menu_taste_ + finish.menu_charm_ - menu.menu_taste_ - menu.menu_charm_;
            if (diff >= 10000)
            {
                shef_comment = "これは期待できますね!";
            }
            else if (diff > 0)
            {
                shef_comment = "少し良くなりそうです。";
            }
            else if (diff == 0)
            {
                shef_comment = "あまり変わらないかも…。";
            }
            else
            {
                shef_comment = "味が落ちてしまうかも…。";
            }
        }

        /// <summary>
        /// 開発の画面の下のひとこと (ウエイトレスの助言): 研究力が足りない, 辞典にあるレシピの組み合わせ,
        /// または選んだ食材ごとの相性 (MATCH_STR を相性の色で).
        /// </summary>
        public string GetMDevCommentUeito()
        {
            Menu menu = menuDev_selectMenu;
            // Needed research power is the menu's rank plus each selected food's star; e.g. rank 3
            // with foods of 2 and 1 stars needs 6 from disp_v[3].
            int need = menu.rank_;
            for (int i = 0; i < menuDev_selectFood.Length; i++)
            {
                if (menuDev_selectFood[i] != null)
                {
                    need += menuDev_selectFood[i].star_;
                }
            }
            if (menuDev_selectClerk.disp_v[3] < need)
            {
                return "研究力が<co=FF6419>足りません</co>…。";
            }
            Recipe recipe = Recipe.GetNewRecipe(menu, menuDev_selectFood[0], menuDev_selectFood[1]);
            // state_ other than 0 means the recipe was already discovered, so only known recipes
            // are hinted.
            if (recipe != null && recipe.state_ != 0)
            {
                return "<co=0064FF>レシピ</co>の組み合わせです!";
            }
            string text = string.Empty;
            for (int i = 0; i < menuDev_selectFood.Length; i++)
            {
                if (menuDev_selectFood[i] == null)
                {
                    continue;
                }
                int match = Menu.COMPATIBILITY_MENUFOOD[menu.id_][menuDev_selectFood[i].id_];
                // Compatibility 0 to 1, 2 and higher each get their own color.
                string color = match <= 1 ? "FF6419" : match == 2 ? "5C331F" : "0064FF";
                // The first food gets the heading and later ones a separator.
                text += (text.Length == 0 ? "食材の相性：" : "・") + "<co=" + color + ">" + Menu.MATCH_STR[match] + "</co>";
            }
            // Empty only when no food slot is filled.
            if (text.Length == 0)
            {
                return "食材を選んでください。";
            }
            return text;
        }

        /// <summary>
        /// 料理人 menuDev_selectClerk で料理 menu を食材 food1, food2 で研究しはじめる. 結果は研究のはじめに決まる:
        /// レシピがあればその新しい料理, 無ければ完成予想 (Menu.CreateFinishMenu) の味と魅力に,
        /// 料理人の調理 × 10 と研究 × 50 を足したものが study_pt_taste / study_pt_charm になる.
        /// 研究の進み study_pt は 0 から, 状態は 1 (新しい料理なら 3).
        /// </summary>
        public void Start_developMenu(Menu menu, Food food1, Food food2)
        {
            ClerkData clerk = menuDev_selectClerk;
            // The recipe check uses the same menu and foods that ChangeStudyState looks up again
            // when the dish is granted.
            Recipe recipe = Recipe.GetNewRecipe(menu, food1, food2);
            Menu result;
            if (recipe != null)
            {
                result = AppData.GetInstance().menu_[recipe.new_menu_];
            }
            else
            {
                // A fresh Menu receives the prediction, so the stock menu is not changed.
                result = new Menu();
                Menu.CreateFinishMenu(menu, result, food1, food2);
            }
            // Cooking adds 10 per point to taste and research adds 50 per point to charm, both
            // clamped to PARAM_MAX; e.g. taste 30000 with cooking 20 gives 30200.
            study_pt_taste = AppData.Clamp(result.menu_taste_ + clerk.disp_v[2] * 10, 0, Menu.PARAM_MAX);
            study_pt_charm = AppData.Clamp(result.menu_charm_ + clerk.disp_v[3] * 50, 0, Menu.PARAM_MAX);
            study_pt = 0;
            clerk.study_num_++;
            menu.devel_num_++;
            ChangeStudyState(recipe != null ? STUDY_NEWMENU_ACT : STUDY_ACT);
        }

        /// <summary>
        /// 研究の状態を state にする. 4 (新しい料理ができた) になったときは, その料理を手に入れる:
        /// レシピを辞典に載せ, 料理を 1 つ持ち, 味と魅力は研究で決まった値になる.
        /// </summary>
        public static void ChangeStudyState(int state)
        {
            // study_state is static and is set even when no reward follows.
            study_state = state;
            if (state != STUDY_NEWMENU_END)
            {
                return;
            }
            PlayerData pd = GetInstance();
            // Looked up again from the current selection fields, so they must still hold the menu
            // and foods given to Start_developMenu, and state 4 needs that lookup to find a
            // recipe.
            Recipe recipe = Recipe.GetNewRecipe(menuDev_selectMenu, menuDev_selectFood[0], menuDev_selectFood[1]);
            recipe.state_ = 1;
            recipe.new_ = true;
            Menu menu = AppData.GetInstance().menu_[recipe.new_menu_];
            menu.state_ = 1;
            menu.new_ = true;
            // The held count is capped at 99.
            menu.haveNum_ = AppData.ClampMax(menu.haveNum_ + 1, 99);
            // Replaces the dish's stats with the values fixed when the research started.
            menu.menu_taste_ = pd.study_pt_taste;
            menu.menu_charm_ = pd.study_pt_charm;
        }

        /// <summary>一覧の画面 (flg_seeMenuSelectWindow) を見たあとなら, 持っている料理と食材の new マークを消す.</summary>
        public void ChMenuAndFoodNewMark()
        {
            if (!flg_seeMenuSelectWindow)
            {
                return;
            }
            // Cleared first, so the marks are cleared once per visit to the list.
            flg_seeMenuSelectWindow = false;
            AppData ap = AppData.GetInstance();
            for (int i = 0; i < ap.menu_.Length; i++)
            {
                if (ap.menu_[i].state_ != 0)
                {
                    ap.menu_[i].new_ = false;
                }
            }
            for (int i = 0; i < ap.food_.Length; i++)
            {
                // Foods must be held as well as known, while menus only need to be known.
                if (ap.food_[i].state_ != 0 && ap.food_[i].haveNum_ > 0)
                {
                    ap.food_[i].new_ = false;
                }
            }
        }

        // ---------------------------------------------------------------- 食材探し

        /// <summary>食材探しの準備. 行ける場所 (開いていて, その町の店に店員がいる) が 1 つでもあれば true.</summary>
        public bool Init_fs()
        {
            // The shared search state is reset each time, even when false is returned.
            fs_ary = new Vector();
            fs_str = new string[2];
            // -1 marks an empty line whose counter Update_fs does not advance.
            fs_strCnt = new int[] { -1, -1 };
            getFsItem_now = new int[3];
            fs_end = 0;
            FoodSeach[] places = AppData.GetInstance().fs_;
            for (int i = 0; i < places.Length; i++)
            {
                // GetTownClerkNum matches town_ against Store.id_ of the owned stores.
                if (places[i].state_ != 0 && GetTownClerkNum(places[i].town_) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 場所 selectFs_index で見つかる物を決める: 2 + 店員の数 / 2 + 0 ～ 2 個. 8 割は星が 1 + 費用 / 10 万 までの食材,
        /// ほかはお金 (費用の 1/20 ～ 3/20). 最後に, お宝 selectFs_conquestIndex (まだあれば) が見つかる.
        /// </summary>
        public void SetGetItem_fs()
        {
            AppData ap = AppData.GetInstance();
            FoodSeach place = ap.fs_[selectFs_index];
            fs_ary.RemoveAllElements();
            getFsItem_now = new int[3];
            fs_end = 0;
            fs_frame_ = 0;
            fs_show_ = null;
            Vector foods = new Vector();
            for (int i = 0; i < ap.food_.Length; i++)
            {
                // The star limit rises by 1 for each 100000 of cost; e.g. cost 250000 allows up to
                // 3 stars.
                if (ap.food_[i].star_ <= 1 + place.cost_ / 100000)
                {
                    foods.AddElement(ap.food_[i]);
                }
            }
            // Count is 2, plus half the town's clerks, plus 0 to 2; e.g. 5 clerks give 4 to 6
            // finds.
            int num = 2 + GetTownClerkNum(place.town_) / 2 + game.GameUtil.Random(3);
            for (int i = 0; i < num; i++)
            {
                // Money is also chosen whenever no food qualifies.
                if (foods.Size() > 0 && game.GameUtil.Random(100) < 80)
                {
                    Food food = (Food)foods.ElementAt(game.GameUtil.Random(foods.Size()));
                    // Entries are {kind, value, treasure index}: kind 0 holds a food id, 1 a menu
                    // id and 2 a yen amount; -1 marks a non-treasure entry.
                    fs_ary.AddElement(new int[] { 0, food.id_, -1 });
                }
                else
                {
                    // E.g. cost 200000 gives 10000 plus 0 to 20000.
                    fs_ary.AddElement(new int[] { 2, place.cost_ / 20 + game.GameUtil.Random(place.cost_ / 10 + 1), -1 });
                }
            }
            if (selectFs_conquestIndex != -1)
            {
                int[] treasure = place.conquest[selectFs_conquestIndex];
                // The treasure row supplies the kind [2] and value [3], so a treasure can be food,
                // a menu or money; it is always revealed last.
                fs_ary.AddElement(new int[] { treasure[2], treasure[3], selectFs_conquestIndex });
            }
            AddFsStr(MyFormBase.LT("<0>を散策中…", place.name_));
        }

        /// <summary>食材探しを 1 フレーム進める. FS_STEP フレームごとに 1 つ見つけ, 全部見つけた次で終わる (fs_end 2).</summary>
        public void Update_fs()
        {
            // fs_end 2 freezes everything, including the line counters.
            if (fs_end == 2)
            {
                return;
            }
            fs_frame_++;
            for (int j = 0; j < fs_strCnt.Length; j++)
            {
                // Only lines that have started (counter 0 or more) age.
                if (fs_strCnt[j] >= 0)
                {
                    fs_strCnt[j]++;
                }
            }
            if (fs_frame_ % FS_STEP != 0)
            {
                return;
            }
            // n is the find to reveal: frame 60 gives 0 and frame 120 gives 1.
            int n = fs_frame_ / FS_STEP - 1;
            // Reached one step after the last find; e.g. 3 finds end at frame 240.
            if (n >= fs_ary.Size())
            {
                // 散策の終わり. 1 行目には画面が「散策が終了しました。」を出す.
                fs_end = 2;
                fs_show_ = null;
                fs_strCnt[0] = -1;
                fs_strCnt[1] = -1;
                return;
            }
            AppData ap = AppData.GetInstance();
            int[] item = (int[])fs_ary.ElementAt(n);
            fs_show_ = item;
            if (item[0] == 0)
            {
                getFsItem_now[0]++;
                AddFsStr(MyFormBase.LT("<0>を見つけた!", ap.food_[item[1]].name_));
            }
            else if (item[0] == 1)
            {
                getFsItem_now[1]++;
                AddFsStr(MyFormBase.LT("<0>を見つけた!", ap.menu_[item[1]].name_));
            }
            else
            {
                getFsItem_now[2] += item[1];
                AddFsStr(MyFormBase.LT("<0>を拾った!", MyFormBase.YEN("円", item[1])));
            }
            // fs_end 1 marks that the last find is now showing, one step before the end state.
            if (n == fs_ary.Size() - 1)
            {
                fs_end = 1;
            }
        }

        /// <summary>食材探しの絵の中に, いま見つけた物のアイコンを出す (お金はアイコンなし).</summary>
        public void Draw_fs(Graphics g)
        {
            if (fs_show_ == null || fs_show_[0] == 2)
            {
                return;
            }
            AppData ap = AppData.GetInstance();
            int icon = fs_show_[0] == 0 ? ap.food_[fs_show_[1]].icon_ : ap.menu_[fs_show_[1]].icon_;
            // Icons are 16 x 16 cells, 15 per row; e.g. icon 17 sits at (32, 16), and the sheet is
            // chosen by kind.
            g.DrawImage(ap.resCom_.img[fs_show_[0] == 0 ? 111 : 112], 170f, 113f, icon % 15 * 16, icon / 15 * 16, 16, 16);
        }

        /// <summary>食材探しで見つけた物を手に入れる: 食材は 1 つずつ, 料理は 1 品, お金は足す. 見つけたお宝は発見済みになる.</summary>
        public void End_fs()
        {
            AppData ap = AppData.GetInstance();
            FoodSeach place = ap.fs_[selectFs_index];
            // Every entry is applied each time, so each search should end with exactly one call.
            for (int i = 0; i < fs_ary.Size(); i++)
            {
                int[] item = (int[])fs_ary.ElementAt(i);
                if (item[0] == 0)
                {
                    Food.FindFood(ap.food_[item[1]]);
                }
                else if (item[0] == 1)
                {
                    Menu menu = ap.menu_[item[1]];
                    menu.haveNum_ = AppData.ClampMax(menu.haveNum_ + 1, 99);
                    menu.state_ = 1;
                    menu.new_ = true;
                }
                else
                {
                    ap.AddMoney(item[1], 4);
                }
                if (item[2] != -1)
                {
                    // Setting the conquest row's [0] to 2 marks the treasure as found.
                    place.conquest[item[2]][0] = 2;
                }
            }
            place.new_ = false;
        }

        /// <summary>町 (Store.id_) にある自分の店の店員の数 (無ければ 0).</summary>
        int GetTownClerkNum(int town)
        {
            for (int s = 0; s < now_store.Length; s++)
            {
                // Only the first owned store in that town is counted.
                if (now_store[s] == null || now_store[s].id_ != town)
                {
                    continue;
                }
                int num = 0;
                for (int i = 0; i < now_store[s].clerk_kitchen.Length; i++)
                {
                    num += now_store[s].clerk_kitchen[i] != -1 ? 1 : 0;
                }
                for (int i = 0; i < now_store[s].clerk_hall.Length; i++)
                {
                    num += now_store[s].clerk_hall[i] != -1 ? 1 : 0;
                }
                return num;
            }
            return 0;
        }

        /// <summary>食材探しの文章の最後の行に text を出す (前の行は 1 つ上へ).</summary>
        void AddFsStr(string text)
        {
            // Lines shift up and each counter moves with its line; the new last line's counter
            // starts at 0.
            for (int j = 0; j < fs_str.Length - 1; j++)
            {
                fs_str[j] = fs_str[j + 1];
                fs_strCnt[j] = fs_strCnt[j + 1];
            }
            fs_str[fs_str.Length - 1] = text;
            fs_strCnt[fs_str.Length - 1] = 0;
        }

        // ---------------------------------------------------------------- エリア

        /// <summary>エリアのカーソルを店 storeId (Store.id_) に置く.</summary>
        public void Area_setPos(int storeId)
        {
            area_pos_ = storeId;
            // from equals pos, so the cursor draws in place without sliding.
            area_from_ = storeId;
            AREA_MOVE_CNT = 0;
        }

        /// <summary>
        /// エリアを 1 フレーム進める. カーソルが動いている間 (AREA_MOVE_CNT) は数えるだけ.
        /// 左上のキーで前の店, 右下のキーで次の店へ (端はまわる). タッチで form.page_ が変わったときもそこへ動く.
        /// </summary>
        public void Area_update(SubForm form)
        {
            // Input is ignored until the slide finishes.
            if (AREA_MOVE_CNT > 0)
            {
                AREA_MOVE_CNT--;
                return;
            }
            Canvas canvas = Canvas.GetInstance();
            int num = AppData.GetInstance().store_.Length;
            // Starting from form.page_ lets a touch that changed page_ move the cursor without any
            // key.
            int next = form.page_;
            if (canvas.CheckKeyRepeat(65536) || canvas.CheckKeyRepeat(131072))
            {
                // Adding num keeps the step back from the first store non-negative, so it wraps to
                // the last.
                next = (area_pos_ - 1 + num) % num;
            }
            else if (canvas.CheckKeyRepeat(262144) || canvas.CheckKeyRepeat(524288))
            {
                next = (area_pos_ + 1) % num;
            }
            if (next != area_pos_)
            {
                area_from_ = area_pos_;
                area_pos_ = next;
                form.page_ = next;
                AREA_MOVE_CNT = AREA_MOVE_FRAME;
            }
        }

        /// <summary>
        /// エリアの画面: 店の並び (自分の店は号数), カーソル, カーソルの店の名前・状態・拡張の回数と費用.
        /// 計画から開いたとき (52) は計画の費用 (移転は半額), 情報から (53) は出店費用を出す.
        /// </summary>
        public void Area_draw(Graphics g, SubForm form)
        {
            AppData ap = AppData.GetInstance();
            bool plan = form.type_ == SubForm.TYPE_AREA_INFO;
            ap.DrawWindow(g, 222, 170, 0, plan ? "エリア情報" : "周辺地域");
            ap.DrawBox(g, 15, 58, 225, 104);
            int num = ap.store_.Length;
            for (int i = 0; i < num; i++)
            {
                int cx = AreaX(i, num);
                // The strip index is passed as a store id, so owned stores are found by Store.id_.
                int slot = GetStoreSlot(i);
                g.SetColor(slot != -1 ? SubForm.SC_WINDOW_SELECT : SubForm.SC_WINDOW_GRAY);
                g.FillRect(cx - 8, 72, 16, 16);
                g.SetColor(SubForm.SC_WINDOW_BLACK);
                if (slot != -1)
                {
                    g.DrawString((slot + 1).ToString(), cx, 74, 2);
                }
                surface.GameView.AddTouch(g, 3, cx - 10, 64, 20, 32, 0xD0000 | i);
            }
            // Maps AREA_MOVE_CNT from AREA_MOVE_FRAME down to 0 onto the old and new x, so the
            // cursor slides as the counter falls.
            int x = game.GameUtil.RateConvert(AREA_MOVE_CNT, AREA_MOVE_FRAME, 0, AreaX(area_from_, num), AreaX(area_pos_, num));
            g.SetColor(SubForm.SC_WINDOW_RED);
            g.DrawRect(x - 11, 69, 22, 22);
            surface.GameView.AddTouch(g, 1, 17, 72, 12, 16, 16);
            surface.GameView.AddTouch(g, 1, 211, 72, 12, 16, 18);

            Store store = ap.store_[area_pos_];
            int slotNow = GetStoreSlot(store.id_);
            ap.DrawBox(g, 15, 108, 225, 190);
            g.SetColor(SubForm.SC_WINDOW_BLACK);
            g.DrawString(store.name_, 120, 113, 2);
            g.DrawString(slotNow != -1 ? MyFormBase.LT("<0>号店", slotNow + 1) : "未出店", 24, 133);
            g.DrawString(MyFormBase.LT("拡張 <0>/2", store.extend_num), 216, 133, 4);
            string label = null;
            int cost = 0;
            if (plan)
            {
                ManagePlan mplan = ap.mplan_[form.mplan_index];
                // Task 12 shows the cost of the next extension level, or a reason it cannot apply.
                if (mplan.task_ == 12)
                {
                    if (slotNow == -1)
                    {
                        label = "出店していません";
                    }
                    else if (store.extend_num >= 2)
                    {
                        label = "これ以上拡張できません";
                    }
                    else
                    {
                        label = "拡張費用";
                        cost = store.cost_[AppData.ClampMax(store.extend_num + 1, 2)];
                    }
                }
                else if (slotNow != -1)
                {
                    label = "出店しています";
                }
                else
                {
                    label = mplan.task_ == 4 ? "移転費用" : "出店費用";
                    // Task 4 halves the opening cost; e.g. 300000 shows as 150000.
                    cost = store.cost_[store.extend_num] / (mplan.task_ == 4 ? 2 : 1);
                }
            }
            else if (slotNow == -1)
            {
                label = "出店費用";
                cost = store.cost_[store.extend_num];
            }
            if (label != null)
            {
                g.DrawString(label, 24, 153);
            }
            if (cost > 0)
            {
                // Red when the cost is more than the money held in save_.lngs[0].
                g.SetColor(cost > ap.save_.lngs[0] ? SubForm.SC_WINDOW_RED : SubForm.SC_WINDOW_BLUE);
                g.DrawString(MyFormBase.YEN("円", cost), 216, 153, 4);
            }
            g.SetColor(SubForm.SC_WINDOW_BLUE);
            g.DrawString(plan ? "タッチで決定" : "タッチで閉じる", 120, 173, 2);
            surface.GameView.AddTouch(g, 2, 60, 170, 120, 18, 20);
        }

        /// <summary>エリアの店の並びで, 店 index の中心の x.</summary>
        static int AreaX(int index, int num)
        {
            // Spreads stores from 31 to 209; with 5 stores index 2 is at 31 + 178 * 2 / 4 = 120,
            // and Max keeps a single store from dividing by zero.
            return 31 + 178 * index / System.Math.Max(num - 1, 1);
        }

        /// <summary>店 (Store.id_) がある now_store の番号 (自分の店でなければ -1).</summary>
        int GetStoreSlot(int storeId)
        {
            for (int s = 0; s < now_store.Length; s++)
            {
                if (now_store[s] != null && now_store[s].id_ == storeId)
                {
                    return s;
                }
            }
            return -1;
        }

        // ---------------------------------------------------------------- 遊び方, 画面の飾り

        /// <summary>遊び方の最後のページ (このゲームについて) の文章を, 流して見せる準備をする.</summary>
        public void Init_manual()
        {
            string[] texts = AppData.GetInstance().manualTexts_;
            manualLay_ = new TextLayout();
            manualLay_.SetSize(162f, 400f);
            manualLay_.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            manualLay_.SetLineSpace(4);
            // Only the last manual text is laid out.
            manualLay_.SetText(texts[texts.Length - 1]);
            // Flushed before use so GetHeight in Updat_manual reflects the laid-out text.
            manualLay_.Flush();
            manual_cnt_ = 0;
        }

        /// <summary>遊び方の最後のページの文章を上へ流す. 流れきったら下から出直す.</summary>
        public void Updat_manual()
        {
            manual_cnt_++;
            // Restarts once the offset passes the box height 46 plus the text height, so the text
            // has fully left the top of the box.
            if (manual_cnt_ / 2 > 46 + manualLay_.GetHeight())
            {
                manual_cnt_ = 0;
            }
        }

        /// <summary>遊び方の最後のページの文章を, 絵の枠 (39, 101, 162 x 46) の下から流れる位置に描く.</summary>
        public void Draw_manual(Graphics g)
        {
            // Starts at y 147, the bottom of the box, and rises one pixel every two frames.
            manualLay_.Draw(g, 39f, 147f - manual_cnt_ / 2);
        }

        /// <summary>ちびキャラの動きのはじめ. ちびキャラは絵だけ (絵は無い) なので, 準備する物は無い.</summary>
        public void Init_miniChara()
        {
        }

        /// <summary>ちびキャラ (kind の種類, frame の経過フレーム, gray なら灰色) を (x, y) に描く. 絵が無いので何も描かない.</summary>
        public void Draw_miniChara(Graphics g, int x, int y, int frame, int kind, bool gray)
        {
        }

        /// <summary>画面下のバーのお金 btmBar_money を本当のお金へ 1/4 ずつ (少なくとも 1) 近づける.</summary>
        public void Update_btmBar()
        {
            long money = AppData.GetInstance().save_.lngs[0];
            long diff = money - btmBar_money;
            if (diff != 0)
            {
                // E.g. a difference of 100 adds 25, while 3 adds 1 because 3 / 4 is 0; negative
                // differences step down the same way, so the bar always reaches the money.
                btmBar_money += diff / 4 != 0 ? diff / 4 : System.Math.Sign(diff);
            }
        }

        /// <summary>
        /// 最終得点の 6 項目 clear_point[i] = {数, 得点} (項目の名前は CPOINT_STR): 所持金 (1000 円で 1 点),
        /// 店舗 (拡張の回数 + 1 ごとに 10000 点), 店員 (1 人 500 点), 発見したレシピ (1 つ 2000 点),
        /// 来店できる客層 (1 つ 1000 点), お店の人気 (客層ごとの最高得点の合計 × 10 点).
        /// </summary>
        public void SetClearPoint()
        {
            AppData ap = AppData.GetInstance();
            long money = ap.save_.lngs[0];
            int storeBonus = 0, recipes = 0, guests = 0, popular = 0;
            for (int s = 0; s < now_store.Length; s++)
            {
                if (now_store[s] != null)
                {
                    // Each owned store counts its extensions plus one; a store extended twice
                    // gives 30000.
                    storeBonus += (now_store[s].extend_num + 1) * 10000;
                }
            }
            for (int i = 0; i < ap.recipe_.Length; i++)
            {
                recipes += ap.recipe_[i].state_ != 0 ? 1 : 0;
            }
            for (int i = 0; i < ap.guest_.Length; i++)
            {
                guests += ap.guest_[i].state_ != 0 ? 1 : 0;
                // High scores are summed over all guests, whatever their state_.
                popular += ap.guest_[i].storeEva_highScore;
            }
            // The store count is nowStoreNum as kept by AddNewStore, and money scores 1 point per
            // 1000 with integer division.
            clear_point = new long[][] {
                new long[] { money, money / 1000 },
                new long[] { nowStoreNum, storeBonus },
                new long[] { clerks.Size(), clerks.Size() * 500L },
                new long[] { recipes, recipes * 2000L },
                new long[] { guests, guests * 1000L },
                new long[] { popular, popular * 10L },
            };
        }
    }
}
