namespace main
{
    public partial class AppData
    {
        public void AddEffectMDevFinish(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); } // GEN
        public void AddEffectMDevFinishEnMoney(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); } // GEN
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
        public void UpdateEffectSubWin() { throw new System.NotImplementedException(); } // GEN
    }
}
