namespace form
{
    public class MyFormBase : global::kairo.unity.form.FormBase
    {
        public MyFormBase(int id) { }
        public global::main.AppData apdat_;
        public global::kairo.unity.ui.IApplication app_;
        public static void BackFontSize(global::kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); } // GEN
        public global::kairo.unity.ui.Canvas canvas_;
        public virtual void Draw(global::kairo.unity.ui.Graphics g) { throw new System.NotImplementedException(); } // GEN
        public int[] DrawWindow(global::kairo.unity.ui.Graphics g, int w, int h, string title, int p4, int p5, int p6, int p7, int flags) { throw new System.NotImplementedException(); } // GEN
        public virtual bool Finish() { throw new System.NotImplementedException(); } // GEN
        public const int FORMID_SUBFORM = 0; // GEN
        public global::form.FormManager formMan_;
        public string GetLeftSoftLabel() { throw new System.NotImplementedException(); } // GEN
        public int GetTouchValue(int type) { throw new System.NotImplementedException(); } // GEN
        public virtual int GetTouchValue(int type, int index) { throw new System.NotImplementedException(); } // GEN
        public virtual bool Init() { throw new System.NotImplementedException(); } // GEN
        public static bool Jp() { throw new System.NotImplementedException(); } // GEN
        public static string LT(string p0) { throw new System.NotImplementedException(); } // GEN
        public static string LT(string p0, long p1) { throw new System.NotImplementedException(); } // GEN
        public static string LT(string p0, string p1) { throw new System.NotImplementedException(); } // GEN
        public virtual bool OnTouchEvent(global::kairo.unity.surface.TouchEvent e) { throw new System.NotImplementedException(); } // GEN
        public bool Pop() { throw new System.NotImplementedException(); } // GEN
        public bool Push(global::kairo.unity.form.FormBase p0) { throw new System.NotImplementedException(); } // GEN
        public static void PushFontSize(global::kairo.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public void SetSoftLabel(string left, string right, string p2, string p3) { throw new System.NotImplementedException(); } // GEN
        public virtual void SetTouchValue(int type, int value) { throw new System.NotImplementedException(); } // GEN
        public static bool TH() { throw new System.NotImplementedException(); } // GEN
        public static int Tv(int p0, int p1) { throw new System.NotImplementedException(); } // GEN
        public virtual bool Update() { throw new System.NotImplementedException(); } // GEN
        public global::surface.GameView view_;
        public const int WIDTH = 0; // GEN
        public const int WNDFLAG_BOX = 0; // GEN
        public const int WNDRET_BOX_BOTTOM = 0; // GEN
        public const int WNDRET_BOX_LEFT = 0; // GEN
        public const int WNDRET_BOX_RIGHT = 0; // GEN
        public const int WNDRET_BOX_TOP = 0; // GEN
        public static string YEN(string unit, long value) { throw new System.NotImplementedException(); } // GEN
        public static bool Zh_CN() { throw new System.NotImplementedException(); } // GEN
    }
}
