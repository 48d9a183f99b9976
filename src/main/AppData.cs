namespace main
{
    public class AppData
    {
        public void AddEffectMDevFinish(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); } // GEN
        public void AddEffectMDevFinishEnMoney(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); } // GEN
        public void AddMoney(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public void AddPopupMessage(int type, string text) { throw new System.NotImplementedException(); } // GEN
        public static int APPSAVEI_PADMODE;
        public global::game.Camera camera;
        public void ChangeMap(int p0) { throw new System.NotImplementedException(); } // GEN
        public bool CheckAlreadyEvent(int p0) { throw new System.NotImplementedException(); } // GEN
        public static int Clamp(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public static int ClampMax(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public static int ClampMin(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public global::data.ClerkData[] clerkData_;
        public static string CommaSeparate(long p0) { throw new System.NotImplementedException(); } // GEN
        public global::KairoLibrary.kairo.unity.ui.SDKDataManager dataMgr;
        public void Draw_fukidashi(global::kairo.unity.ui.Graphics p0, string p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void DrawBox(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public void DrawBox(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); } // GEN
        public void DrawCommand(global::kairo.unity.ui.Graphics p0, string p1, int p2, int p3, int p4, bool p5, int p6, bool p7, global::kairo.unity.form.FormBase p8, int p9) { throw new System.NotImplementedException(); } // GEN
        public void DrawEffectSubWin(global::kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); } // GEN
        public void DrawMoney_en(global::kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); } // GEN
        public void DrawMoney_en(global::kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4, int p5, int p6, int p7, bool p8) { throw new System.NotImplementedException(); } // GEN
        public void DrawMoneyK_en(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, bool p8) { throw new System.NotImplementedException(); } // GEN
        public void DrawNumImage(global::kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public void DrawNumImage(global::kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); } // GEN
        public void DrawNumImageComma(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); } // GEN
        public void DrawSeb(global::kairo.unity.ui.Graphics g, int x, int y, global::kairo.unity.ui.Seb seb, global::kairo.unity.ui.Image img, int index) { throw new System.NotImplementedException(); } // GEN
        public void DrawSeb(global::kairo.unity.ui.Graphics g, int x, int y, global::kairo.unity.ui.Seb seb, global::kairo.unity.ui.Image[] img, int index, int p6, int p7) { throw new System.NotImplementedException(); } // GEN
        public void DrawVerticalScroll2(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); } // GEN
        public void DrawVerticalScroll3(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); } // GEN
        public void DrawWindow(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, string p4) { throw new System.NotImplementedException(); } // GEN
        public void DrawWindow(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, string p4, int p5) { throw new System.NotImplementedException(); } // GEN
        public global::form.SubForm ExecEvent(int eventId, object arg, global::data.PlayerData pd) { throw new System.NotImplementedException(); } // GEN
        public void ExecEvent(int eventId, string arg) { throw new System.NotImplementedException(); } // GEN
        public global::data.Food[] food_;
        public global::form.GameForm frmGame_;
        public global::form.SubForm frmMiniGame_;
        public global::form.TitleForm frmTitle_;
        public global::data.FoodSeach[] fs_;
        public global::data.Furniture[] furniture_;
        public global::data.FurnitureSet[] furnitureSet_;
        public global::data.Generation[] generation_;
        public int[] GetEvenlyDivisionArea(int p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); } // GEN
        public bool GetGameState() { throw new System.NotImplementedException(); } // GEN
        public long GetHighScore() { throw new System.NotImplementedException(); } // GEN
        public static global::main.AppData GetInstance() { throw new System.NotImplementedException(); } // GEN
        public global::game.Map[] GetMaps() { throw new System.NotImplementedException(); } // GEN
        public int GetNowStoreIndex() { throw new System.NotImplementedException(); } // GEN
        public int GetTitleFormState() { throw new System.NotImplementedException(); } // GEN
        public global::data.Guest[] guest_;
        public global::game.HumanManager hm;
        public bool IsPushSoftLabel(int p0) { throw new System.NotImplementedException(); } // GEN
        public bool IsPushSoftLabel(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public bool IsTopForm(global::form.SubForm p0) { throw new System.NotImplementedException(); } // GEN
        public global::data.Job[] job_;
        public global::data.Layout[] layout_;
        public string[] manualTexts_;
        public global::data.Menu[] menu_;
        public global::data.ManagePlan[] mplan_;
        public void NewGame(int saveSlot, string name) { throw new System.NotImplementedException(); } // GEN
        public string[] newsTexts_;
        public string[] newsTitles_;
        public void PlayBgm(int p0) { throw new System.NotImplementedException(); } // GEN
        public void PlayJingle(int p0) { throw new System.NotImplementedException(); } // GEN
        public void PlaySe(int p0) { throw new System.NotImplementedException(); } // GEN
        public void Push(global::form.SubForm p0) { throw new System.NotImplementedException(); } // GEN
        public global::data.Recipe[] recipe_;
        public bool RemoveAllMenuForms() { throw new System.NotImplementedException(); } // GEN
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
        public void UpdateEffectSubWin() { throw new System.NotImplementedException(); } // GEN
    }
}
