namespace main
{
    public partial class AppData
    {
        public void AddMoney(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public static int APPSAVEI_PADMODE;
        public global::game.Camera camera;
        public static int Clamp(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public static int ClampMax(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public static int ClampMin(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public global::data.ClerkData[] clerkData_;
        public static string CommaSeparate(long p0) { throw new System.NotImplementedException(); } // GEN
        public global::KairoLibrary.kairo.unity.ui.SDKDataManager dataMgr;
        public global::data.Food[] food_;
        public global::form.GameForm frmGame_;
        public global::form.SubForm frmMiniGame_;
        public global::form.TitleForm frmTitle_;
        public global::data.FoodSeach[] fs_;
        public global::data.Furniture[] furniture_;
        public global::data.FurnitureSet[] furnitureSet_;
        public global::data.Generation[] generation_;
        public int[] GetEvenlyDivisionArea(int p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public long GetHighScore() { throw new System.NotImplementedException(); } // GEN
        public static global::main.AppData GetInstance() { throw new System.NotImplementedException(); } // GEN
        public global::data.Guest[] guest_;
        public global::game.HumanManager hm;
        public global::data.Job[] job_;
        public global::data.Layout[] layout_;
        public string[] manualTexts_;
        public global::data.Menu[] menu_;
        public global::data.ManagePlan[] mplan_;
        public void NewGame(int saveSlot, string name) { throw new System.NotImplementedException(); } // GEN
        public string[] newsTexts_;
        public string[] newsTitles_;
        public global::data.Recipe[] recipe_;
        public global::kairo.unity.ui.Resource resChangeMapChip_;
        public global::kairo.unity.ui.Resource resCom_;
        public global::kairo.unity.ui.Resource resFurniture_;
        public global::kairo.unity.ui.Resource resMinigame_;
        public global::kairo.unity.util.Property save_;
        public void SaveGame() { throw new System.NotImplementedException(); } // GEN
        public int saveLine_;
        public void SaveSystem() { throw new System.NotImplementedException(); } // GEN
        public static int sdkFormState_;
        public global::data.Skill[] skill_;
        public static string[] softLabels_;
        public global::data.Store[] store_;
        public void SubMoney(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.util.Property sysSave_;
        public string[] systemMsgs_;
        public static string[] talks_;
    }
}
