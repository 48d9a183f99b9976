// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class Canvas
    {
        public bool CheckKeyPulse(int p0) { throw new System.NotImplementedException(); } // GEN
        public bool CheckKeyRepeat(int p0) { throw new System.NotImplementedException(); } // GEN
        public bool CheckKeyState(int p0) { throw new System.NotImplementedException(); } // GEN
        public void DecideKeyState() { throw new System.NotImplementedException(); } // GEN
        public int GetHeight() { throw new System.NotImplementedException(); } // GEN
        public static global::kairo.unity.ui.Canvas GetInstance() { throw new System.NotImplementedException(); } // GEN
        public string GetSoftLabel(int p0) { throw new System.NotImplementedException(); } // GEN
        public string GetSoftLabelL() { throw new System.NotImplementedException(); } // GEN
        public string GetSoftLabelR() { throw new System.NotImplementedException(); } // GEN
        public object GetSurfaceManager() { throw new System.NotImplementedException(); } // GEN
        public bool IsLinearFilterEnable() { throw new System.NotImplementedException(); } // GEN
        public void KeyClick(int p0) { throw new System.NotImplementedException(); } // GEN
        public void KeyDown(int p0, bool p1) { throw new System.NotImplementedException(); } // GEN
        public void KeyUp(int p0) { throw new System.NotImplementedException(); } // GEN
        public void SetLinearFilterEnable(bool p0) { throw new System.NotImplementedException(); } // GEN
    }
}
