// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.ui
{
    public class IApplication
    {
        public int GetBattery() { throw new System.NotImplementedException(); } // GEN
        public static global::kairo.unity.ui.IApplication GetCurrentApp() { throw new System.NotImplementedException(); } // GEN
        public int GetOrientation() { throw new System.NotImplementedException(); } // GEN
        public float GetScaleRatio(bool p0) { throw new System.NotImplementedException(); } // GEN
        public bool IsBatteryCharging() { throw new System.NotImplementedException(); } // GEN
        public void SetScaleRatio(float p0) { throw new System.NotImplementedException(); } // GEN
    }
}
