namespace main
{
    public partial class AppData
    {
        public void AddPopupMessage(int type, string text) { throw new System.NotImplementedException(); } // GEN
        public void ChangeMap(int p0) { throw new System.NotImplementedException(); } // GEN
        public bool CheckAlreadyEvent(int p0) { throw new System.NotImplementedException(); } // GEN
        public global::form.SubForm ExecEvent(int eventId, object arg, global::data.PlayerData pd) { throw new System.NotImplementedException(); } // GEN
        public void ExecEvent(int eventId, string arg) { throw new System.NotImplementedException(); } // GEN
        public bool GetGameState() { throw new System.NotImplementedException(); } // GEN
        public global::game.Map[] GetMaps() { throw new System.NotImplementedException(); } // GEN
        public int GetNowStoreIndex() { throw new System.NotImplementedException(); } // GEN
        public int GetTitleFormState() { throw new System.NotImplementedException(); } // GEN
        public bool IsPushSoftLabel(int p0) { throw new System.NotImplementedException(); } // GEN
        public bool IsPushSoftLabel(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public bool IsTopForm(global::form.SubForm p0) { throw new System.NotImplementedException(); } // GEN
        public void PlayBgm(int p0) { throw new System.NotImplementedException(); } // GEN
        public void PlayJingle(int p0) { throw new System.NotImplementedException(); } // GEN
        public void PlaySe(int p0) { throw new System.NotImplementedException(); } // GEN
        public void Push(global::form.SubForm p0) { throw new System.NotImplementedException(); } // GEN
        public bool RemoveAllMenuForms() { throw new System.NotImplementedException(); } // GEN
    }
}
