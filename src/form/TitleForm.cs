namespace form
{
    public class TitleForm : global::kairo.unity.form.FormBase
    {
        public string GetVillageLevel() { throw new System.NotImplementedException(); } // GEN
        public string newGameName_;
        public global::kairo.unity.ui.Resource resTitle_;
        public int selectSave_;
        public int selectSaveType_;
    }
}
