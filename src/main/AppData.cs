using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using data;
using java.lang;
using java.util;
using kairo.unity.ui;
using kairo.unity.util;

namespace main
{
    /// <summary>
    /// ゲーム全体のデータ. マスタデータ (res/*.json) の表, 文章, 画像, セーブと所持金を持つ.
    /// </summary>
    public partial class AppData
    {
        /// <summary>
        /// Assigned in the constructor, so GetInstance returns the most recently constructed
        /// AppData.
        /// </summary>
        static AppData instance_;

        /// <summary>新規開店の所持金.</summary>
        const long START_MONEY = 3000000;

        /// <summary>新規開店で最初のメニューを何皿持っているか.</summary>
        const int START_MENU_NUM = 2;

        /// <summary>新規開店でパンプキン商会が売っている食材 {食材 id, 数}.</summary>
        static readonly int[][] START_PUMPKIN = {
            new int[] { 2, 5 }, new int[] { 5, 3 }, new int[] { 9, 5 }, new int[] { 11, 5 }, new int[] { 14, 3 }
        };

        /// <summary>名前が空のときのお店の名前.</summary>
        const string DEFAULT_NAME = "まんぷく亭";

        /// <summary>システムのセーブ (sysSave_.ints) の添字: パッドの表示.</summary>
        const int SYSI_PADMODE = 13;

        /// <summary>セーブ (save_.strs) の添字: 進行状況の JSON.</summary>
        const int SAVES_PROGRESS = 1;

        /// <summary>
        /// IncludeFields lets System.Text.Json read and write public fields, which Texts and the
        /// saved table rows are made of.
        /// </summary>
        static readonly JsonSerializerOptions JSON = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>セーブする表の進行状況の項目 (名前はフィールド名).</summary>
        static readonly string[] CLERK_SAVE = {
            "state_", "new_", "job_id_", "job_lv_", "job_exp_", "jobInfo_", "nowStoreIndex", "skill_equipId", "bonus_up",
            "exp_storage_", "now_energy_", "p_energy_", "salary_", "goWorkMonthNum_", "totalSalary_", "lvUp_num_", "study_num_"
        };
        /// <summary>
        /// Each *_SAVE array lists field names that PickTable and Put look up with GetField. The
        /// names must match public instance fields of the row's type exactly.
        /// </summary>
        static readonly string[] FOOD_SAVE = { "state_", "haveNum_", "new_", "sellNew_" };
        static readonly string[] FS_SAVE = { "state_", "new_", "conquest" };
        static readonly string[] FSET_SAVE = { "state_", "haveNum_", "new_" };
        static readonly string[] GUEST_SAVE = { "state_", "storeEva_highScore" };
        static readonly string[] STATE_SAVE = { "state_" };
        static readonly string[] PLAN_SAVE = { "state_", "new_", "acting_cnt", "acting_dataAry", "taskOpt_storeNumber_", "taskOpt_obj_" };
        static readonly string[] MENU_SAVE = { "state_", "haveNum_", "new_", "devel_num_", "menu_taste_", "menu_charm_", "rank_", "v_param_" };
        static readonly string[] RECIPE_SAVE = { "state_", "new_" };
        static readonly string[] STORE_SAVE = {
            "acting_leaderInstructId_", "clerk_hall", "clerk_kitchen", "extend_num", "menu_set", "root_floor_", "root_regi_", "root_wall_"
        };

        /// <summary>セーブの番号 (0 は "save", ほかは "save" + 番号).</summary>
        int saveSlot_;

        public AppData()
        {
            // Registers this object as the shared instance.
            instance_ = this;
        }

        public static int APPSAVEI_PADMODE;
        public global::game.Camera camera;

        /// <summary>
        /// Applies the max first and then the min, so the min wins when min &gt; max. For example,
        /// Clamp(5, 10, 3) gives 10.
        /// </summary>
        public static int Clamp(int value, int min, int max)
        {
            return ClampMin(ClampMax(value, max), min);
        }

        public static int ClampMax(int value, int max)
        {
            return value > max ? max : value;
        }

        public static int ClampMin(int value, int min)
        {
            return value < min ? min : value;
        }

        public global::data.ClerkData[] clerkData_;

        /// <summary>3 桁ごとにカンマを入れる (1234567 → "1,234,567").</summary>
        public static string CommaSeparate(long value)
        {
            // The invariant culture keeps the separator a comma whatever the system locale.
            // Negative values keep their sign, so -1234 becomes "-1,234".
            return value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
        }

        public global::KairoLibrary.kairo.unity.ui.SDKDataManager dataMgr;
        public global::data.Food[] food_;
        public global::form.GameForm frmGame_;
        public global::form.SubForm frmMiniGame_;
        public global::form.TitleForm frmTitle_;
        public global::data.FoodSeach[] fs_;
        public global::data.Furniture[] furniture_;
        public global::data.FurnitureSet[] furnitureSet_;
        public global::data.Generation[] generation_;

        /// <summary>
        /// left から right までを num 個に等分したうちの index 番目の {左端, 右端}. 区画の間は space あける.
        /// </summary>
        public int[] GetEvenlyDivisionArea(int left, int right, int num, int index, int space)
        {
            // Each part's width is what remains after num - 1 gaps, divided by num and truncated.
            // For example, left 0, right 100, num 3 and space 5 give w 30, and index 2 spans
            // 70..100. Pixels lost to truncation end up after the last part.
            int w = (right - left - space * (num - 1)) / num;
            int x = left + (w + space) * index;
            return new int[] { x, x + w };
        }

        /// <summary>ハイスコア (クリアポイントの最高点).</summary>
        public long GetHighScore()
        {
            // The high score lives in the system save, so it is shared by every save slot.
            return sysSave_.lngs[0];
        }

        public static global::main.AppData GetInstance()
        {
            return instance_;
        }

        public global::data.Guest[] guest_;
        public global::game.HumanManager hm;
        public global::data.Job[] job_;
        public global::data.Layout[] layout_;
        public string[] manualTexts_;
        public global::data.Menu[] menu_;
        public global::data.ManagePlan[] mplan_;
        public string[] newsTexts_;
        public string[] newsTitles_;
        public global::data.Recipe[] recipe_;
        public global::kairo.unity.ui.Resource resChangeMapChip_;
        public global::kairo.unity.ui.Resource resCom_;
        public global::kairo.unity.ui.Resource resFurniture_;
        public global::kairo.unity.ui.Resource resMinigame_;
        public global::kairo.unity.util.Property save_;
        public int saveLine_;
        public static int sdkFormState_;
        public global::data.Skill[] skill_;
        public static string[] softLabels_;
        public global::data.Store[] store_;
        public global::kairo.unity.util.Property sysSave_;
        public string[] systemMsgs_;
        public static string[] talks_;

        /// <summary>texts.json の中身.</summary>
        class Texts
        {
            public Dictionary<string, string> talks;
            public string[] systemMsgs;
            public string[] newsTitles;
            public string[] newsTexts;
            public string[] manualTexts;
            public string[] softLabels;
        }

        /// <summary>
        /// 起動時に一度呼ぶ. マスタデータ, 文章, 画像 (空), システムのセーブを読む.
        /// </summary>
        public void Load()
        {
            LoadTables();

            Texts texts = Read<Texts>("texts.json");
            int talkNum = 0;
            // The talks array is sized to the largest numeric key plus one, so keys may be sparse
            // and missing ids stay null. For example, keys "0", "3" and "7" give an array of 8.
            foreach (string id in texts.talks.Keys)
            {
                talkNum = ClampMin(talkNum, JInteger.ParseInt(id) + 1);
            }
            talks_ = new string[talkNum];
            foreach (KeyValuePair<string, string> talk in texts.talks)
            {
                talks_[JInteger.ParseInt(talk.Key)] = talk.Value;
            }
            systemMsgs_ = texts.systemMsgs;
            newsTitles_ = texts.newsTitles;
            newsTexts_ = texts.newsTexts;
            manualTexts_ = texts.manualTexts;
            softLabels_ = texts.softLabels;

            // 絵は無いので, 使われる番号がすべて入る数の空の画像を用意する
            resCom_ = new Resource(256, 128);
            // chipSet ends as the largest layout category_ plus one. For example, categories up to
            // 2 give 3, and a first Resource argument of 300.
            int chipSet = 0;
            for (int i = 0; i < layout_.Length; i++)
            {
                chipSet = ClampMin(chipSet, layout_[i].category_ + 1);
            }
            resChangeMapChip_ = new Resource(100 * chipSet, 16);
            int furnitureImg = 0;
            int furnitureSeb = 0;
            // img_ and seb_ are tracked separately, and each ends as its own largest value plus
            // one.
            for (int i = 0; i < furniture_.Length; i++)
            {
                furnitureImg = ClampMin(furnitureImg, furniture_[i].img_ + 1);
                furnitureSeb = ClampMin(furnitureSeb, furniture_[i].seb_ + 1);
            }
            resFurniture_ = new Resource(furnitureImg, furnitureSeb);
            resMinigame_ = new Resource(16, 16);

            // 出版元のアカウント (サインインしていない)
            dataMgr = new KairoLibrary.kairo.unity.ui.SDKDataManager();

            sysSave_ = new Property("system");
            sysSave_.SetSize(32, 1, 1, 1);
            // ファイルが無いときのパッドは簡易表示
            sysSave_.ints[SYSI_PADMODE] = surface.GamePad.MODE_PLAIN;
            // Load replaces the defaults set above when a system file exists. The pad mode is then
            // copied into the static APPSAVEI_PADMODE, which SaveSystem writes back.
            sysSave_.Load();
            APPSAVEI_PADMODE = sysSave_.ints[SYSI_PADMODE];
        }

        /// <summary>res/NAME の JSON を読む.</summary>
        static T Read<T>(string name)
        {
            string path = Path.Combine(System.AppContext.BaseDirectory, "res", name);
            // Deserializes with field support enabled. Failures to read the file propagate to the
            // caller.
            return JsonSerializer.Deserialize<T>(File.ReadAllText(path), JSON);
        }

        /// <summary>マスタデータの表を読み直す (進行状況, マップの人物, カメラ, 表示する店は最初の状態になる).</summary>
        void LoadTables()
        {
            // Every table must be loaded before ResolveClerks runs, because it reads both
            // clerkData_ and job_.
            clerkData_ = Read<ClerkData[]>("clerk.json");
            food_ = Read<Food[]>("food.json");
            fs_ = Read<FoodSeach[]>("foodsearch.json");
            furniture_ = Read<Furniture[]>("furniture.json");
            furnitureSet_ = Read<FurnitureSet[]>("furnitureset.json");
            generation_ = Read<Generation[]>("generation.json");
            guest_ = Read<Guest[]>("guest.json");
            job_ = Read<Job[]>("job.json");
            layout_ = Read<Layout[]>("layout.json");
            menu_ = Read<Menu[]>("menu.json");
            mplan_ = Read<ManagePlan[]>("plan.json");
            recipe_ = Read<Recipe[]>("recipe.json");
            skill_ = Read<Skill[]>("skill.json");
            store_ = Read<Store[]>("store.json");
            // The menu-food compatibility table is a static on Menu, so each reload replaces it
            // for every reader.
            Menu.COMPATIBILITY_MENUFOOD = Read<int[][]>("compatibility.json");
            ResolveClerks();
            // マップとその人物, カメラ, 表示する店 (1 号店) も最初の状態にする
            maps_ = null;
            hm = new global::game.HumanManager();
            camera = new global::game.Camera();
            nowStoreIndex_ = 0;
        }

        /// <summary>店員の職業 job_ を job_id_ から引き, 能力を求める.</summary>
        void ResolveClerks()
        {
            for (int i = 0; i < clerkData_.Length; i++)
            {
                // job_id_ is used as a position in job_. SetDispValue runs only after the job has
                // been attached.
                clerkData_[i].job_ = job_[clerkData_[i].job_id_];
                clerkData_[i].SetDispValue();
            }
        }

        /// <summary>セーブ枠 slot のセーブの名前.</summary>
        public static string SaveName(int slot)
        {
            // Slot 0 gives "save" and slot 2 gives "save2".
            return slot == 0 ? "save" : "save" + slot;
        }

        /// <summary>
        /// 新しいゲームを始める. 1 号店に倉庫のテーブルと最初の店員とメニュー (PlayerData.initMenuSelect_ の種類) を置き,
        /// 所持金を用意してセーブする.
        /// </summary>
        public void NewGame(int saveSlot, string name)
        {
            // The chosen starting menu type is read before LoadTables and PlayerData.Create run,
            // then copied onto the new PlayerData.
            int menuType = PlayerData.GetInstance().initMenuSelect_;
            LoadTables();
            PlayerData pd = PlayerData.Create();
            pd.initMenuSelect_ = menuType;
            pd.now_store[0] = store_[0];
            pd.nowStoreNum = 1;
            pd.SetTable(GetMaps()[0]);
            pd.SetHumanAppearData(0);
            for (int i = 0; i < clerkData_.Length; i++)
            {
                // Only clerks with state_ 1 are hired at the start. Those whose nowStoreIndex is
                // -1 are also placed in clerks_stock.
                if (clerkData_[i].state_ != 1)
                {
                    continue;
                }
                pd.clerks.AddElement(new JInteger(i));
                if (clerkData_[i].nowStoreIndex == -1)
                {
                    pd.clerks_stock.AddElement(new JInteger(i));
                }
            }
            int slot = 0;
            for (int i = 0; i < menu_.Length; i++)
            {
                // The flag tested is 1 << (1 + menuType): menuType 0 checks 2, and menuType 2
                // checks 8. Each matching menu is marked owned with START_MENU_NUM servings and
                // written into store 0's menu_set in table order.
                if (!BitUtil.Check(menu_[i].flag_, 1 << (1 + menuType)))
                {
                    continue;
                }
                menu_[i].state_ = 1;
                menu_[i].haveNum_ = START_MENU_NUM;
                store_[0].menu_set[slot++] = i;
            }
            for (int i = 0; i < START_PUMPKIN.Length; i++)
            {
                // Copies each pair into a new array, so the START_PUMPKIN rows themselves are
                // never handed to PlayerData.
                pd.pumpkin_sellItem.AddElement(new int[] { START_PUMPKIN[i][0], START_PUMPKIN[i][1] });
            }

            saveSlot_ = saveSlot;
            save_ = new Property(SaveName(saveSlot_));
            save_.SetSize(16, 4, 4, 1);
            // bins[0] is the 512-bit seen-events array used by ExecEvent and CheckAlreadyEvent.
            save_.bins[0] = new byte[64];
            // lngs[0] holds the money that AddMoney and SubMoney change.
            save_.lngs[0] = START_MONEY;
            // strs[0] is the store name; a null or empty name falls back to DEFAULT_NAME.
            save_.strs[0] = (name == null || name.Length == 0) ? DEFAULT_NAME : name;
            // Saved immediately so the slot exists on disk.
            SaveGame();
        }

        /// <summary>
        /// セーブ枠 saveSlot のセーブを読んで続きから始める. セーブが無ければ false.
        /// </summary>
        public bool LoadGame(int saveSlot)
        {
            Property save = new Property(SaveName(saveSlot));
            // Loading into a local Property first leaves save_ and the current tables untouched
            // when the slot has no save.
            if (!save.Load())
            {
                return false;
            }
            // The tables are reloaded from master data and then overwritten with the saved fields.
            // Fields not listed in the *_SAVE arrays therefore keep their values from the JSON
            // files.
            LoadTables();
            PlayerData pd = PlayerData.Create();
            Dictionary<string, JsonElement> p = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(save.strs[SAVES_PROGRESS], JSON);
            // The keys read here match those SaveGame writes.
            PutTable(clerkData_, p["clerk"]);
            PutTable(food_, p["food"]);
            PutTable(fs_, p["foodsearch"]);
            PutTable(furnitureSet_, p["furnitureset"]);
            PutTable(guest_, p["guest"]);
            PutTable(job_, p["job"]);
            PutTable(layout_, p["layout"]);
            PutTable(menu_, p["menu"]);
            PutTable(mplan_, p["plan"]);
            PutTable(recipe_, p["recipe"]);
            PutTable(store_, p["store"]);
            // Runs again because the restored clerk rows may carry a different job_id_.
            ResolveClerks();
            // Player fields are restored by name through Put, as are the table rows.
            Put(pd, p["player"].Deserialize<Dictionary<string, JsonElement>>(JSON));

            int[] stores = p["now_store"].Deserialize<int[]>(JSON);
            for (int i = 0; i < stores.Length; i++)
            {
                // -1 marks an empty store slot; any other value indexes store_.
                pd.now_store[i] = stores[i] == -1 ? null : store_[stores[i]];
            }
            foreach (int id in p["clerks"].Deserialize<int[]>(JSON))
            {
                pd.clerks.AddElement(new JInteger(id));
            }
            foreach (int id in p["clerks_stock"].Deserialize<int[]>(JSON))
            {
                pd.clerks_stock.AddElement(new JInteger(id));
            }
            foreach (int[] item in p["pumpkin"].Deserialize<int[][]>(JSON))
            {
                pd.pumpkin_sellItem.AddElement(item);
            }
            // 店のスロットごとのテーブルの場所に置いたテーブルセット (無しは -1)
            int[][] tables = p["tables"].Deserialize<int[][]>(JSON);
            for (int s = 0; s < tables.Length; s++)
            {
                for (int i = 0; i < tables[s].Length; i++)
                {
                    // Each slot's map is built on demand through GetMaps. tables[s][i] indexes
                    // furnitureSet_, and -1 leaves the place empty.
                    GetMaps()[s].setmath_node[i].furniture_set = tables[s][i] == -1 ? null : furnitureSet_[tables[s][i]];
                }
            }
            // 開発中の {メニュー, 食材 A, 食材 B, 店員, 開発の状態} (無しは -1)
            int[] dev = p["develop"].Deserialize<int[]>(JSON);
            // dev follows the order SaveGame writes: menu, food A, food B, clerk, study state.
            // Each -1 becomes null.
            PlayerData.menuDev_selectMenu = dev[0] == -1 ? null : menu_[dev[0]];
            PlayerData.menuDev_selectFood[0] = dev[1] == -1 ? null : food_[dev[1]];
            PlayerData.menuDev_selectFood[1] = dev[2] == -1 ? null : food_[dev[2]];
            PlayerData.menuDev_selectClerk = dev[3] == -1 ? null : clerkData_[dev[3]];
            PlayerData.study_state = dev[4];

            saveSlot_ = saveSlot;
            // save_ is replaced only after every part of the progress has been applied.
            save_ = save;
            return true;
        }

        /// <summary>
        /// 進行状況を save_ に入れてファイルに書く. 表の進行状況と PlayerData は JSON にして save_.strs[1] に入れる.
        /// </summary>
        public void SaveGame()
        {
            // saveLine_ marks the phase: 1 while collecting, 2 while serializing, 3 while writing,
            // and 0 when finished. If a step throws, saveLine_ keeps the phase that step reached.
            saveLine_ = 1;
            PlayerData pd = PlayerData.GetInstance();
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["clerk"] = PickTable(clerkData_, CLERK_SAVE);
            p["food"] = PickTable(food_, FOOD_SAVE);
            p["foodsearch"] = PickTable(fs_, FS_SAVE);
            p["furnitureset"] = PickTable(furnitureSet_, FSET_SAVE);
            p["guest"] = PickTable(guest_, GUEST_SAVE);
            p["job"] = PickTable(job_, STATE_SAVE);
            p["layout"] = PickTable(layout_, STATE_SAVE);
            p["menu"] = PickTable(menu_, MENU_SAVE);
            p["plan"] = PickTable(mplan_, PLAN_SAVE);
            p["recipe"] = PickTable(recipe_, RECIPE_SAVE);
            p["store"] = PickTable(store_, STORE_SAVE);

            // PlayerData は数値・文字列 (とその配列) のフィールドをすべて
            Dictionary<string, object> player = new Dictionary<string, object>();
            // Only public instance fields of primitive, string, or array-of-those types are
            // stored. Object references such as now_store and clerks are written separately as ids
            // below.
            foreach (FieldInfo f in typeof(PlayerData).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (IsPlain(f.FieldType))
                {
                    player[f.Name] = f.GetValue(pd);
                }
            }
            p["player"] = player;

            int[] stores = new int[pd.now_store.Length];
            for (int i = 0; i < stores.Length; i++)
            {
                // Stores are saved by id_, with -1 for an empty slot. LoadGame uses this value as
                // a position in store_, so id_ must equal the row's position.
                stores[i] = pd.now_store[i] == null ? -1 : pd.now_store[i].id_;
            }
            p["now_store"] = stores;
            p["clerks"] = Ids(pd.clerks);
            p["clerks_stock"] = Ids(pd.clerks_stock);
            int[][] pumpkin = new int[pd.pumpkin_sellItem.Size()][];
            for (int i = 0; i < pumpkin.Length; i++)
            {
                // Each entry is the {food id, count} array held in the Vector, stored as is.
                pumpkin[i] = (int[])pd.pumpkin_sellItem.ElementAt(i);
            }
            p["pumpkin"] = pumpkin;
            int[][] tables = new int[GetMaps().Length][];
            for (int s = 0; s < tables.Length; s++)
            {
                game.SetMath[] nodes = GetMaps()[s].setmath_node;
                tables[s] = new int[nodes.Length];
                for (int i = 0; i < nodes.Length; i++)
                {
                    // Like stores, table sets are saved by id_ and read back as positions in
                    // furnitureSet_.
                    tables[s][i] = nodes[i].furniture_set == null ? -1 : nodes[i].furniture_set.id_;
                }
            }
            p["tables"] = tables;
            p["develop"] = new int[] {
                PlayerData.menuDev_selectMenu == null ? -1 : PlayerData.menuDev_selectMenu.id_,
                PlayerData.menuDev_selectFood[0] == null ? -1 : PlayerData.menuDev_selectFood[0].id_,
                PlayerData.menuDev_selectFood[1] == null ? -1 : PlayerData.menuDev_selectFood[1].id_,
                PlayerData.menuDev_selectClerk == null ? -1 : PlayerData.menuDev_selectClerk.id_,
                PlayerData.study_state
            };

            saveLine_ = 2;
            // The JSON string is built before Save, so the file always receives the freshly
            // collected progress.
            save_.strs[SAVES_PROGRESS] = JsonSerializer.Serialize(p, JSON);
            saveLine_ = 3;
            save_.Save();
            saveLine_ = 0;
        }

        /// <summary>設定 (システムのセーブ) をファイルに書く.</summary>
        public void SaveSystem()
        {
            // Copies the static pad mode back into the system save before writing it.
            sysSave_.ints[SYSI_PADMODE] = APPSAVEI_PADMODE;
            sysSave_.Save();
        }

        /// <summary>お金 amount を受け取り, 収支報告の項目 reportItem (0:建設費, 1:店舗, 2:店員, 3:投資, 4:その他) の収入につける.</summary>
        public void AddMoney(int amount, int reportItem)
        {
            // Money changes at once, and the amount is added to the income slot [0] at
            // player_report[reportItem][0][save_.ints[2]]. For example, AddMoney(5000, 1) raises
            // money by 5000 and item 1's income by 5000.
            save_.lngs[0] += amount;
            PlayerData.GetInstance().player_report[reportItem][0][save_.ints[2]][0] += amount;
        }

        /// <summary>お金 amount を払い, 収支報告の項目 reportItem の支出につける.</summary>
        public void SubMoney(int amount, int reportItem)
        {
            save_.lngs[0] -= amount;
            // The expense is added as a positive amount in slot [1] while the money goes down.
            PlayerData.GetInstance().player_report[reportItem][0][save_.ints[2]][1] += amount;
        }

        /// <summary>数値・文字列とその配列か.</summary>
        static bool IsPlain(System.Type t)
        {
            // Recurses through array element types, so int[][] and string[] qualify, but class,
            // struct and enum arrays do not.
            return t.IsPrimitive || t == typeof(string) || (t.IsArray && IsPlain(t.GetElementType()));
        }

        static int[] Ids(Vector v)
        {
            int[] ids = new int[v.Size()];
            for (int i = 0; i < ids.Length; i++)
            {
                // Every Vector entry is cast to JInteger.
                ids[i] = ((JInteger)v.ElementAt(i)).IntValue();
            }
            return ids;
        }

        /// <summary>表の各行から names のフィールドを取り出す.</summary>
        static Dictionary<string, object>[] PickTable(object[] table, string[] names)
        {
            Dictionary<string, object>[] rows = new Dictionary<string, object>[table.Length];
            for (int i = 0; i < table.Length; i++)
            {
                rows[i] = new Dictionary<string, object>();
                foreach (string name in names)
                {
                    // Fields are looked up on each row's runtime type by exact public name.
                    rows[i][name] = table[i].GetType().GetField(name).GetValue(table[i]);
                }
            }
            return rows;
        }

        /// <summary>PickTable で取り出したものを表の各行に戻す.</summary>
        static void PutTable(object[] table, JsonElement e)
        {
            // Rows are matched by position: saved row i goes back into table[i].
            Dictionary<string, JsonElement>[] rows = e.Deserialize<Dictionary<string, JsonElement>[]>(JSON);
            for (int i = 0; i < rows.Length; i++)
            {
                Put(table[i], rows[i]);
            }
        }

        static void Put(object record, Dictionary<string, JsonElement> values)
        {
            foreach (KeyValuePair<string, JsonElement> v in values)
            {
                FieldInfo f = record.GetType().GetField(v.Key);
                // Each value is deserialized to the field's declared type, so arrays are rebuilt
                // as new objects before they are assigned.
                f.SetValue(record, v.Value.Deserialize(f.FieldType, JSON));
            }
        }
    }
}
