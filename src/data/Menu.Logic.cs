namespace data
{
    public partial class Menu
    {
        public static void CookEnd_setValue(global::data.Menu p0, global::data.Menu p1, bool p2) { throw new System.NotImplementedException(); } // GEN
        public static void CookStart_setValue(global::data.Menu p0, global::data.Menu p1, global::data.Food p2, global::data.Food p3) { throw new System.NotImplementedException(); } // GEN
        public static void CreateFinishMenu(global::data.Menu p0, global::data.Menu p1, global::data.Food p2, global::data.Food p3) { throw new System.NotImplementedException(); } // GEN
        public static void CreateFinishMenuStren(global::data.Menu p0, global::data.Menu p1, global::data.Food p2) { throw new System.NotImplementedException(); } // GEN
        public int GetMenuCost() { throw new System.NotImplementedException(); } // GEN
        public static int GetMenuPGrade(int p0) { throw new System.NotImplementedException(); } // GEN
        public int GetMenuPrice() { throw new System.NotImplementedException(); } // GEN
        public static int GetPriceGrade(int p0) { throw new System.NotImplementedException(); } // GEN
        public static void MstrenEnd_setValue(global::data.Menu p0, global::data.Menu p1, bool p2, global::data.Food p3) { throw new System.NotImplementedException(); } // GEN
        public static void RemoveMenuSet(global::data.Store p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public static void SetMenuProvideData(global::data.Menu p0) { throw new System.NotImplementedException(); } // GEN
        public static void SetMenuSet(global::data.Store p0, int p1, global::data.Menu p2) { throw new System.NotImplementedException(); } // GEN
    }
}
