namespace form
{
    public class GameForm : global::kairo.unity.form.FormBase
    {
        public void Push(global::form.SubForm p0) { throw new System.NotImplementedException(); } // GEN
        public void SetAllDraw() { throw new System.NotImplementedException(); } // GEN
        public void update_staticRender() { throw new System.NotImplementedException(); } // GEN
        public static int VIEW_H;
        public static int VIEW_W;
        public static int VIEW_Y;
    }
}
