/*
 * Keeps customers, clerks and pending orders per store slot, 0 to STORE_NUM-1, and advances them
 * once per Update. A single countdown gives every owned store one arrival attempt each COME_FRAME
 * frames. ComeCustomer seats the arrival and records its dish both on the person and in the
 * store's order list. When a customer's frame count hits EAT_FRAME, PayCustomer books the income
 * and the visit, removes the matching order, and queues leaving the seat and state 10. The
 * following Updates apply those commands and drop the customer. AddClerk keeps each store's clerk
 * list in line with its hall and kitchen arrays.
 */
namespace game
{
    /// <summary>店舗ごとのお客さんと店員.</summary>
    public class HumanManager
    {
        /// <summary>店舗スロットの数.</summary>
        public const int STORE_NUM = 3;

        /// <summary>お客さんが来る間隔（フレーム）.</summary>
        public const int COME_FRAME = 240;

        /// <summary>お客さんが席に着いてから食べ終わるまでのフレーム.</summary>
        public const int EAT_FRAME = 600;

        /// <summary>次にお客さんが来るまでの残りフレーム.</summary>
        int comeCnt_ = COME_FRAME;

        /// <summary>店舗ごとの店員（Human）.</summary>
        public global::java.util.Vector[] clerks_s;

        /// <summary>店舗ごとのお客さん（Human）.</summary>
        public global::java.util.Vector[] humans_s;

        /// <summary>店舗ごとの受けた注文（int[] {テーブルの場所の番号, 料理の番号}）. キッチンが順に作る.</summary>
        public global::java.util.Vector[] olders_s;

        public HumanManager()
        {
            // Each slot gets its own list up front, so callers can index any slot without checking
            // the list for null.
            clerks_s = new global::java.util.Vector[STORE_NUM];
            humans_s = new global::java.util.Vector[STORE_NUM];
            olders_s = new global::java.util.Vector[STORE_NUM];
            for (int i = 0; i < STORE_NUM; i++)
            {
                clerks_s[i] = new global::java.util.Vector();
                humans_s[i] = new global::java.util.Vector();
                olders_s[i] = new global::java.util.Vector();
            }
        }

        /// <summary>
        /// 店員 clerkId を店舗 storeIndex のマップに出す. ほかの店舗にいたその店員と、
        /// 入れ替えでその店舗の配置（clerk_hall / clerk_kitchen）から外れた店員は消す.
        /// </summary>
        public void AddClerk(int storeIndex, int jobInfo, int clerkId)
        {
            // The target store's clerk_hall and clerk_kitchen arrays decide which clerks may stay
            // in that store.
            data.Store store = data.PlayerData.GetInstance().now_store[storeIndex];
            for (int s = 0; s < STORE_NUM; s++)
            {
                // The loop walks backwards so that RemoveElementAt does not skip the element that
                // shifts into the removed position.
                for (int i = clerks_s[s].Size() - 1; i >= 0; i--)
                {
                    int index = ((Human)clerks_s[s].ElementAt(i)).data_index;
                    // A clerk is removed in two cases: it is the one being added, in any store,
                    // which prevents duplicates; or it sits in the target store and its index
                    // appears in neither array. A clerk whose index is in neither array therefore
                    // lasts only until the next AddClerk for that store.
                    if (index == clerkId || (s == storeIndex && System.Array.IndexOf(store.clerk_hall, index) < 0 && System.Array.IndexOf(store.clerk_kitchen, index) < 0))
                    {
                        clerks_s[s].RemoveElementAt(i);
                    }
                }
            }
            Human h = new Human();
            // Example: clerk 4 gets id 1004, while data_index keeps the plain 4.
            h.Init(1000 + clerkId, storeIndex, Human.KIND_CLERK, jobInfo, clerkId);
            clerks_s[storeIndex].AddElement(h);
        }

        /// <summary>店舗 storeIndex にいる id の人物（お客さん、店員の順に探す. いなければ null）.</summary>
        public global::game.Human GetHumanFromId(int storeIndex, int id)
        {
            // Customers are searched first, so if a customer and a clerk shared an id, the
            // customer would be returned.
            global::java.util.Vector[] lists = { humans_s[storeIndex], clerks_s[storeIndex] };
            foreach (global::java.util.Vector v in lists)
            {
                for (int i = 0; i < v.Size(); i++)
                {
                    Human h = (Human)v.ElementAt(i);
                    if (h.id == id)
                    {
                        return h;
                    }
                }
            }
            return null;
        }

        /// <summary>店舗 storeIndex のお客さん.</summary>
        public global::java.util.Vector GetHumans_s(int storeIndex)
        {
            return humans_s[storeIndex];
        }

        /// <summary>店舗 mapId のテーブルの場所 tableIndex から料理 menuId の注文を受ける.</summary>
        public void OlderDish(int mapId, int tableIndex, int menuId)
        {
            // Orders are appended, so the list keeps arrival order; PayCustomer later removes the
            // first matching pair.
            olders_s[mapId].AddElement(new int[] { tableIndex, menuId });
        }

        /// <summary>
        /// 全員を 1 フレーム進める. COME_FRAME ごとに持っている店舗へお客さんが来る. 食べ終わったお客さんは払って帰り,
        /// 帰った（state 10 の）お客さんは消える.
        /// </summary>
        public void Update()
        {
            // The countdown is shared, so every owned store gets its arrival attempt on the same
            // frame, once every 240 frames.
            if (--comeCnt_ <= 0)
            {
                comeCnt_ = COME_FRAME;
                for (int s = 0; s < STORE_NUM; s++)
                {
                    // Empty store slots are null in now_store and are skipped.
                    if (data.PlayerData.GetInstance().now_store[s] != null)
                    {
                        ComeCustomer(s);
                    }
                }
            }
            for (int s = 0; s < STORE_NUM; s++)
            {
                // The loop runs backwards because customers in state 10 are removed during the
                // walk.
                for (int i = humans_s[s].Size() - 1; i >= 0; i--)
                {
                    Human h = (Human)humans_s[s].ElementAt(i);
                    h.Update();
                    // After payment, the next Update frees the seat and the one after sets state
                    // 10, so the customer is removed two Updates after paying.
                    if (h.state == 10)
                    {
                        humans_s[s].RemoveElementAt(i);
                    }
                    else if (h.frame == EAT_FRAME && h.script.Size() == 0 && h.older_menu.Size() > 0)
                    {
                        // Payment requires frame to equal EAT_FRAME exactly, an empty script and
                        // at least one dish. Since frame only grows, this fires at most once per
                        // customer.
                        PayCustomer(h);
                    }
                }
                // Clerks are advanced every frame but never removed in this method.
                for (int i = 0; i < clerks_s[s].Size(); i++)
                {
                    ((Human)clerks_s[s].ElementAt(i)).Update();
                }
            }
        }

        /// <summary>
        /// 店舗 s の空いている席へ, 来やすさ humanAppear_ で引いた世代の来店できるお客さんを座らせ, 店内メニューから 1 品注文させる.
        /// 空いている席, その世代の来店できるお客さん, 店内メニューのどれかが無ければ誰も来ない.
        /// </summary>
        void ComeCustomer(int s)
        {
            main.AppData ap = main.AppData.GetInstance();
            data.PlayerData pd = data.PlayerData.GetInstance();
            SetMath seat = null;
            // Picks the first node that has a table set and fewer seated customers than its
            // setSize_; for example, a size-2 set with one customer still counts as free.
            foreach (SetMath node in ap.GetMaps()[s].setmath_node)
            {
                int seated = 0;
                for (int i = 0; i < humans_s[s].Size(); i++)
                {
                    seated += ((Human)humans_s[s].ElementAt(i)).use_tableSetMath == node ? 1 : 0;
                }
                if (seat == null && node.furniture_set != null && seated < node.furniture_set.setSize_)
                {
                    seat = node;
                }
            }
            int[] appear = pd.humanAppear_[s];
            int total = 0;
            foreach (int a in appear)
            {
                total += a;
            }
            // Weighted draw of a generation: weights are subtracted from r in turn until r goes
            // negative. With weights {3, 1, 2}, total 6: r = 3 gives 0, then -1, so g = 1. r = 4
            // gives 1, then 0, so g reaches the last index, 2.
            int r = GameUtil.Random(total), g = 0;
            while (g < appear.Length - 1 && (r -= appear[g]) >= 0)
            {
                g++;
            }
            System.Collections.Generic.List<int> guests = new System.Collections.Generic.List<int>();
            for (int i = 0; i < ap.guest_.Length; i++)
            {
                // Only guests with a non-zero state_ from the drawn generation are candidates.
                if (ap.guest_[i].state_ != 0 && ap.guest_[i].generation_ == g)
                {
                    guests.Add(i);
                }
            }
            System.Collections.Generic.List<int> menus = new System.Collections.Generic.List<int>(pd.now_store[s].menu_set);
            // Every entry equal to MENUSET_TOPINDEX is removed, so that value is never ordered.
            menus.RemoveAll(id => id == form.SubForm.MENUSET_TOPINDEX);
            // The random draws above happen before this check, so a failed arrival still consumes
            // numbers from the shared generator.
            if (seat == null || guests.Count == 0 || menus.Count == 0)
            {
                return;
            }
            int guest = guests[GameUtil.Random(guests.Count)];
            int menu = menus[GameUtil.Random(menus.Count)];
            Human h = new Human();
            // The guest index serves as both id and data_index, and jobInfo 0 selects the customer
            // idle timing.
            h.Init(guest, s, Human.KIND_CUSTOMER, 0, guest);
            h.use_tableSetMath = seat;
            h.older_menu.AddElement(new int[] { menu, 1 });
            // The order is keyed by the seat's node index, which PayCustomer matches later.
            OlderDish(s, seat.index, menu);
            humans_s[s].AddElement(h);
        }

        /// <summary>
        /// 食べ終わったお客さん h が, 注文した料理の代金をその月の店舗の売上に払い, 来客数に数えられ, 店を採点して席を立ち帰る.
        /// 作り終えたその注文は受けた注文から外す.
        /// </summary>
        void PayCustomer(Human h)
        {
            main.AppData ap = main.AppData.GetInstance();
            data.PlayerData pd = data.PlayerData.GetInstance();
            // save_.ints[2] is the current month, used to index the monthly income and visit
            // counters.
            int month = ap.save_.ints[2];
            for (int k = 0; k < h.older_menu.Size(); k++)
            {
                int[] older = (int[])h.older_menu.ElementAt(k);
                // The price is unit price times quantity; ComeCustomer always orders a quantity of
                // 1.
                int price = ap.menu_[older[0]].GetMenuPrice() * older[1];
                ap.AddMoney(price, 1);
                pd.player_income[h.map_id][0][month][0] += price;
                for (int i = 0; i < olders_s[h.map_id].Size(); i++)
                {
                    int[] o = (int[])olders_s[h.map_id].ElementAt(i);
                    // Only the first order with the same node index and dish is removed, so two
                    // customers at one node who ordered the same dish each clear one entry.
                    if (o[0] == h.use_tableSetMath.index && o[1] == older[0])
                    {
                        olders_s[h.map_id].RemoveElementAt(i);
                        break;
                    }
                }
            }
            // Each paying customer counts as one visit, however many dishes they ordered.
            pd.player_restComeNum[h.map_id][month]++;
            data.PlayerData.CustomerGetStoreEva(h.older_menu.Size(), h);
            // Both steps are only queued, so the customer keeps the seat until its next Update.
            h.Proc_registPartChair(h);
            h.AddCommandChangeState(10);
        }

        // 人物の絵は無い（art is missing）ので、以下の描画は何も描かない.

        public static void Draw_clerk(global::kairo.unity.ui.Graphics g, global::game.Human h, int x, int y, int id, int p5, int p6, int jobInfo, bool p8, global::data.Job job)
        {
        }

        public static void Draw_clerk(global::kairo.unity.ui.Graphics g, global::game.Human h, int x, int y, int id, int p5, int p6, int jobInfo, bool p8, global::data.Job job, int sex)
        {
        }

        public static void Draw_clerk(global::kairo.unity.ui.Graphics g, global::game.Human h, int x, int y, int id, int p5, int p6, int jobInfo, bool p8, global::data.Job job, int sex, int faceImgId)
        {
        }

        public static void Draw_human(global::kairo.unity.ui.Graphics g, global::game.Human h, int x, int y, int id, int p5, int p6, bool p7, global::data.Job job, int p9)
        {
        }
    }
}
