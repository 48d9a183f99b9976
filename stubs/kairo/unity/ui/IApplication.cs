// Stand-in for the framework's application object (kairo.unity.ui.IApplication): scale ratio, battery and orientation of the host.
namespace kairo.unity.ui
{
    public class IApplication
    {
        // ゲーム画面 (幅240) を幅320の画面に合わせる倍率
        const float DEFAULT_SCALE_RATIO = 100f * 320 / 240;

        static IApplication current_;

        float scaleRatio_ = DEFAULT_SCALE_RATIO;

        /// <summary>作ったアプリケーションが現在のアプリケーションになる.</summary>
        public IApplication()
        {
            current_ = this;
        }

        public static IApplication GetCurrentApp()
        {
            return current_;
        }

        /// <summary>電池残量 (%).</summary>
        public int GetBattery()
        {
            return 100;
        }

        public bool IsBatteryCharging()
        {
            return false;
        }

        /// <summary>画面の向き (0: 縦).</summary>
        public int GetOrientation()
        {
            return 0;
        }

        public float GetScaleRatio(bool p0)
        {
            return scaleRatio_;
        }

        /// <summary>倍率を設定する. NaN は既定の倍率に戻す.</summary>
        public void SetScaleRatio(float ratio)
        {
            scaleRatio_ = float.IsNaN(ratio) ? DEFAULT_SCALE_RATIO : ratio;
        }
    }
}
