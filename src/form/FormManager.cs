namespace form
{
    public class FormManager
    {
        public void Capture(global::surface.GameView view, string[] sizes, object p2, bool p3, bool p4) { throw new System.NotImplementedException(); } // GEN
        public bool ChangeCurrentForm(global::kairo.unity.form.FormBase form, bool p1) { throw new System.NotImplementedException(); } // GEN
        public void DrawAllForms() { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.form.FormBase GetCurrentForm() { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.form.FormBase GetForm(int p0) { throw new System.NotImplementedException(); } // GEN
        public static global::form.FormManager GetInstance() { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.form.FormBase GetTopForm() { throw new System.NotImplementedException(); } // GEN
        public bool IsCapturing() { throw new System.NotImplementedException(); } // GEN
        public bool IsPause() { throw new System.NotImplementedException(); } // GEN
        public bool Pop() { throw new System.NotImplementedException(); } // GEN
        public void Push(global::kairo.unity.form.FormBase p0) { throw new System.NotImplementedException(); } // GEN
        public bool RemoveAllForms() { throw new System.NotImplementedException(); } // GEN
        public void SetPause(bool p0) { throw new System.NotImplementedException(); } // GEN
    }
}
