namespace data
{
    public partial class Menu
    {
        /// <summary>食材の分類 (Food.category_) ごとに上がる要素 (v_param_ の添字). 0:全て はカリスマ.</summary>
        static readonly int[] FOOD_ELEMENT = { 7, 0, 5, 1, 2, 4, 6, 3 };

        /// <summary>相性 (0:抜群 ～ 4:最悪) ごとの, 食材の星 1 つあたりの要素の増減.</summary>
        static readonly int[] ELEMENT_UP = { 6, 4, 2, -2, -4 };

        /// <summary>相性ごとの, 食材の星 1 つあたりの味の増減 (1000 倍しない値).</summary>
        static readonly int[] TASTE_UP = { 4, 2, 1, -1, -3 };

        /// <summary>要素 1 つの増減あたりの魅力の増減 (1000 倍の値).</summary>
        const int CHARM_PER_ELEMENT = 200;

        /// <summary>味・魅力の上限 (1000 倍の値).</summary>
        internal const int PARAM_MAX = 99999;

        /// <summary>味・魅力の評価の境目 (1000 倍しない値). これ未満で 0 ～ 4, 以上は 5.</summary>
        static readonly int[] PGRADE_BORDER = { 10, 25, 40, 60, 80 };

        /// <summary>値段の評価の境目 (円). これ未満で 0 ～ 4, 以上は 5.</summary>
        static readonly int[] PRICE_BORDER = { 500, 1000, 2000, 5000, 10000 };

        /// <summary>
        /// 料理 menu を食材 food1, food2 (null は無し) で作ったときの完成予想を finish に入れる.
        /// 食材ごとに相性 COMPATIBILITY_MENUFOOD で, その分類の要素と味が星の数だけ増減し, 要素の増減が魅力になる.
        /// </summary>
        public static void CreateFinishMenu(global::data.Menu menu, global::data.Menu finish, global::data.Food food1, global::data.Food food2)
        {
            Copy(menu, finish);
            global::data.Food[] foods = { food1, food2 };
            for (int i = 0; i < foods.Length; i++)
            {
                global::data.Food food = foods[i];
                if (food == null)
                {
                    continue;
                }
                int match = COMPATIBILITY_MENUFOOD[menu.id_][food.id_];
                int element = FOOD_ELEMENT[food.category_ % FOOD_ELEMENT.Length];
                int up = AddElement(finish, element, food.star_ * ELEMENT_UP[match]);
                // 抜群の組み合わせはカリスマも上がる
                if (match == 0)
                {
                    up += AddElement(finish, 7, food.star_ * 2);
                }
                finish.menu_taste_ = main.AppData.Clamp(finish.menu_taste_ + food.star_ * TASTE_UP[match] * 1000, 0, PARAM_MAX);
                finish.menu_charm_ = main.AppData.Clamp(finish.menu_charm_ + up * CHARM_PER_ELEMENT, 0, PARAM_MAX);
            }
        }

        /// <summary>強化: 料理 menu に食材 food を 1 つ加えた結果を finish に入れる.</summary>
        public static void CreateFinishMenuStren(global::data.Menu menu, global::data.Menu finish, global::data.Food food)
        {
            CreateFinishMenu(menu, finish, food, null);
        }

        /// <summary>開発の完成品 finish を作る: 完成予想に, 研究で決まった味と魅力 (study_pt_taste/charm) を入れる.</summary>
        public static void CookStart_setValue(global::data.Menu menu, global::data.Menu finish, global::data.Food food1, global::data.Food food2)
        {
            CreateFinishMenu(menu, finish, food1, food2);
            global::data.PlayerData pd = global::data.PlayerData.GetInstance();
            finish.menu_taste_ = pd.study_pt_taste;
            finish.menu_charm_ = pd.study_pt_charm;
        }

        /// <summary>完成品 finish の要素を料理 menu に移す. withTaste なら味と魅力も移す.</summary>
        public static void CookEnd_setValue(global::data.Menu finish, global::data.Menu menu, bool withTaste)
        {
            menu.v_param_ = (int[])finish.v_param_.Clone();
            if (withTaste)
            {
                menu.menu_taste_ = finish.menu_taste_;
                menu.menu_charm_ = finish.menu_charm_;
            }
        }

        /// <summary>強化の結果 finish を料理 menu に移す (食材 food は強化の画面で使い終わっている).</summary>
        public static void MstrenEnd_setValue(global::data.Menu finish, global::data.Menu menu, bool withTaste, global::data.Food food)
        {
            CookEnd_setValue(finish, menu, withTaste);
        }

        /// <summary>店 store のメニュー枠 slot に料理 menu を置く. 料理は在庫から 1 つ減り, 前に置いてあった料理は在庫に戻る.</summary>
        public static void SetMenuSet(global::data.Store store, int slot, global::data.Menu menu)
        {
            RemoveMenuSet(store, slot);
            store.menu_set[slot] = menu.id_;
            menu.haveNum_--;
            menu.new_ = false;
        }

        /// <summary>店 store のメニュー枠 slot を空き (99) にし, 置いてあった料理を在庫に戻す.</summary>
        public static void RemoveMenuSet(global::data.Store store, int slot)
        {
            int menuId = store.menu_set[slot];
            if (menuId == form.SubForm.MENUSET_TOPINDEX)
            {
                return;
            }
            main.AppData.GetInstance().menu_[menuId].haveNum_++;
            store.menu_set[slot] = form.SubForm.MENUSET_TOPINDEX;
        }

        /// <summary>
        /// 店員に料理 menu をごちそうしたときの効果を MENUPROVIDE_UPPARAM {種類, 上げる量, 0} に入れる.
        /// 種類は料理のいちばん強い要素で決まる (健康・量は速度, 頭脳・食感は調理, 香り・豪華・カリスマは魅力, 珍しさは経験値).
        /// </summary>
        public static void SetMenuProvideData(global::data.Menu menu)
        {
            int top = 0;
            for (int i = 1; i < menu.v_param_.Length; i++)
            {
                if (menu.v_param_[i] > menu.v_param_[top])
                {
                    top = i;
                }
            }
            int[] kinds = { 2, 3, 3, 1, 1, 2, 0, 1 };
            int kind = kinds[top];
            int amount;
            if (kind == 0)
            {
                amount = menu.GetMenuPrice() / 10;
            }
            else
            {
                amount = menu.rank_ + menu.menu_taste_ / 20000;
            }
            MENUPROVIDE_UPPARAM = new int[] { kind, amount, 0 };
        }

        /// <summary>味・魅力 (1000 倍の値) の評価 0 ～ 5.</summary>
        public static int GetMenuPGrade(int value)
        {
            return GetGrade(value / 1000, PGRADE_BORDER);
        }

        /// <summary>値段 (円) の評価 0 ～ 5.</summary>
        public static int GetPriceGrade(int price)
        {
            return GetGrade(price, PRICE_BORDER);
        }

        /// <summary>値段: 100 円に, (味 + 魅力) の 2 乗 × (星の数 + 1) / 3 円を足す.</summary>
        public int GetMenuPrice()
        {
            int point = (menu_taste_ + menu_charm_) / 1000;
            return 100 + point * point * (rank_ + 1) / 3;
        }

        /// <summary>1 か月の仕入れ値 (値段の 3 倍).</summary>
        public int GetMenuCost()
        {
            return GetMenuPrice() * 3;
        }

        static int GetGrade(int value, int[] border)
        {
            int grade = 0;
            while (grade < border.Length && value >= border[grade])
            {
                grade++;
            }
            return grade;
        }

        /// <summary>要素 element を add だけ増減し (0 ～ 100), 実際に変わった量を返す.</summary>
        static int AddElement(global::data.Menu menu, int element, int add)
        {
            int old = menu.v_param_[element];
            menu.v_param_[element] = main.AppData.Clamp(old + add, 0, 100);
            return menu.v_param_[element] - old;
        }

        /// <summary>料理 src の中身を dst に写す (要素は別の配列にする).</summary>
        static void Copy(global::data.Menu src, global::data.Menu dst)
        {
            dst.id_ = src.id_;
            dst.name_ = src.name_;
            dst.icon_ = src.icon_;
            dst.category_ = src.category_;
            dst.rank_ = src.rank_;
            dst.menu_taste_ = src.menu_taste_;
            dst.menu_charm_ = src.menu_charm_;
            dst.v_param_ = (int[])src.v_param_.Clone();
        }
    }
}
