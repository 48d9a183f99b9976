namespace data
{
    public partial class PlayerData
    {
        public void AddNewClerk(int p0) { throw new System.NotImplementedException(); } // GEN
        public void AddNewStore(int p0, int p1, int p2) { throw new System.NotImplementedException(); } // GEN
        public void Area_draw(global::kairo.unity.ui.Graphics p0, global::form.SubForm p1) { throw new System.NotImplementedException(); } // GEN
        public void Area_setPos(int p0) { throw new System.NotImplementedException(); } // GEN
        public void Area_update(global::form.SubForm p0) { throw new System.NotImplementedException(); } // GEN
        public static void ChangeStudyState(int p0) { throw new System.NotImplementedException(); } // GEN
        public void ChMenuAndFoodNewMark() { throw new System.NotImplementedException(); } // GEN
        public void ClearCatchClerk() { throw new System.NotImplementedException(); } // GEN
        public static void CustomerGetStoreEva(int p0, global::game.Human p1) { throw new System.NotImplementedException(); } // GEN
        public void Draw_fs(global::kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); } // GEN
        public void Draw_manual(global::kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); } // GEN
        public void Draw_miniChara(global::kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, bool p5) { throw new System.NotImplementedException(); } // GEN
        public void End_fs() { throw new System.NotImplementedException(); } // GEN
        public void ExtendStore(int p0) { throw new System.NotImplementedException(); } // GEN
        public string GetMDevCommentUeito() { throw new System.NotImplementedException(); } // GEN
        public int GetSalaryPay() { throw new System.NotImplementedException(); } // GEN
        public bool Init_fs() { throw new System.NotImplementedException(); } // GEN
        public void Init_manual() { throw new System.NotImplementedException(); } // GEN
        public void Init_miniChara() { throw new System.NotImplementedException(); } // GEN
        public void MoveStore(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public void Proc_clerkChange(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void Proc_clerkStock(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); } // GEN
        public void RefreshStoreParam() { throw new System.NotImplementedException(); } // GEN
        public void ResetClerkWorkMonthNum() { throw new System.NotImplementedException(); } // GEN
        public int SelectMoveStoreIndex(int p0) { throw new System.NotImplementedException(); } // GEN
        public int SelectMoveStoreIndexUpDown(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetClearPoint() { throw new System.NotImplementedException(); } // GEN
        public void SetClerkBelongStoreId() { throw new System.NotImplementedException(); } // GEN
        public void SetClerkRestroomToStore(global::data.ClerkData p0) { throw new System.NotImplementedException(); } // GEN
        public void SetGetItem_fs() { throw new System.NotImplementedException(); } // GEN
        public void SetHumanAppearData(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetMDevComment(global::data.Menu p0, global::data.Menu p1) { throw new System.NotImplementedException(); } // GEN
        public void SetMDevGraphParam(global::data.Menu p0, global::data.Menu p1) { throw new System.NotImplementedException(); } // GEN
        public void SetStoreIncomeGraph(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetTable(global::game.Map map) { throw new System.NotImplementedException(); } // GEN
        public void Start_developMenu(global::data.Menu p0, global::data.Food p1, global::data.Food p2) { throw new System.NotImplementedException(); } // GEN
        public void Updat_manual() { throw new System.NotImplementedException(); } // GEN
        public void Update_btmBar() { throw new System.NotImplementedException(); } // GEN
        public void Update_fs() { throw new System.NotImplementedException(); } // GEN
        public void Update_subWinTopClerkId() { throw new System.NotImplementedException(); } // GEN
    }
}
