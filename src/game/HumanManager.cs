namespace game
{
    /// <summary>店舗ごとのお客さんと店員.</summary>
    public class HumanManager
    {
        /// <summary>店舗スロットの数.</summary>
        public const int STORE_NUM = 3;

        /// <summary>店舗ごとの店員（Human）.</summary>
        public global::java.util.Vector[] clerks_s;

        /// <summary>店舗ごとのお客さん（Human）.</summary>
        public global::java.util.Vector[] humans_s;

        /// <summary>店舗ごとの受けた注文（int[] {テーブルの場所の番号, 料理の番号}）. キッチンが順に作る.</summary>
        public global::java.util.Vector[] olders_s;

        public HumanManager()
        {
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
            data.Store store = data.PlayerData.GetInstance().now_store[storeIndex];
            for (int s = 0; s < STORE_NUM; s++)
            {
                for (int i = clerks_s[s].Size() - 1; i >= 0; i--)
                {
                    int index = ((Human)clerks_s[s].ElementAt(i)).data_index;
                    if (index == clerkId || (s == storeIndex && System.Array.IndexOf(store.clerk_hall, index) < 0 && System.Array.IndexOf(store.clerk_kitchen, index) < 0))
                    {
                        clerks_s[s].RemoveElementAt(i);
                    }
                }
            }
            Human h = new Human();
            h.Init(1000 + clerkId, storeIndex, Human.KIND_CLERK, jobInfo, clerkId);
            clerks_s[storeIndex].AddElement(h);
        }

        /// <summary>店舗 storeIndex にいる id の人物（お客さん、店員の順に探す. いなければ null）.</summary>
        public global::game.Human GetHumanFromId(int storeIndex, int id)
        {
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
            olders_s[mapId].AddElement(new int[] { tableIndex, menuId });
        }

        /// <summary>全員を 1 フレーム進める.</summary>
        public void Update()
        {
            for (int s = 0; s < STORE_NUM; s++)
            {
                for (int i = 0; i < humans_s[s].Size(); i++)
                {
                    ((Human)humans_s[s].ElementAt(i)).Update();
                }
                for (int i = 0; i < clerks_s[s].Size(); i++)
                {
                    ((Human)clerks_s[s].ElementAt(i)).Update();
                }
            }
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

        public static void Draw_human(global::kairo.unity.ui.Graphics p0, global::game.Human p1, int p2, int p3, int p4, int p5, int p6, bool p7, global::data.Job p8, int p9)
        {
        }
    }
}
