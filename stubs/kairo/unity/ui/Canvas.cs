// Stand-in for the framework's screen canvas (kairo.unity.ui.Canvas): key state of the frame, soft key labels, the surface manager.
namespace kairo.unity.ui
{
    public class Canvas
    {
        // キーリピートが始まるまでのフレーム数と、その後の間隔
        const int REPEAT_DELAY = 10, REPEAT_INTERVAL = 3;

        static Canvas instance_;

        // 押されているキー
        int held_;
        // 前のフレームから押されたキー (離されていても数える)
        int pressed_;
        // このフレームのキー状態
        int state_, pulse_, repeat_;
        // キーごとの押され続けているフレーム数
        int[] holdFrames_ = new int[32];
        // ソフトキーの表示名 (0: 左, 1: 右, 2, 3)
        string[] softLabels_ = new string[4];
        bool linearFilter_;

        public static Canvas GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new Canvas();
            }
            return instance_;
        }

        /// <summary>キーを押す. pulse なら次のフレームで押された瞬間として数える.</summary>
        public void KeyDown(int key, bool pulse)
        {
            held_ |= key;
            if (pulse)
            {
                pressed_ |= key;
            }
        }

        public void KeyUp(int key)
        {
            held_ &= ~key;
        }

        /// <summary>キーを押して離す (次のフレームで押された瞬間になる).</summary>
        public void KeyClick(int key)
        {
            pressed_ |= key;
        }

        /// <summary>フレームの始めに、そのフレームのキー状態を作る.</summary>
        public void UpdateKeyState()
        {
            state_ = held_ | pressed_;
            pulse_ = pressed_;
            repeat_ = pressed_;
            for (int i = 0; i < 32; i++)
            {
                if ((held_ & (1 << i)) == 0)
                {
                    holdFrames_[i] = 0;
                    continue;
                }
                holdFrames_[i]++;
                int n = holdFrames_[i] - 1 - REPEAT_DELAY;
                if (n >= 0 && n % REPEAT_INTERVAL == 0)
                {
                    repeat_ |= 1 << i;
                }
            }
            pressed_ = 0;
        }

        /// <summary>押されている (またはこのフレームに押された) キーがあるか.</summary>
        public bool CheckKeyState(int keys)
        {
            return (state_ & keys) != 0;
        }

        /// <summary>このフレームに押されたキーがあるか.</summary>
        public bool CheckKeyPulse(int keys)
        {
            return (pulse_ & keys) != 0;
        }

        /// <summary>押された瞬間か、押し続けによるリピートのキーがあるか.</summary>
        public bool CheckKeyRepeat(int keys)
        {
            return (repeat_ & keys) != 0;
        }

        /// <summary>このフレームの押下を使い切る (以後このフレームでは Pulse/Repeat が偽).</summary>
        public void DecideKeyState()
        {
            pulse_ = 0;
            repeat_ = 0;
        }

        public void SetSoftLabel(int index, string label)
        {
            softLabels_[index] = label;
        }

        public string GetSoftLabel(int index)
        {
            return softLabels_[index];
        }

        public string GetSoftLabelL()
        {
            return softLabels_[0];
        }

        public string GetSoftLabelR()
        {
            return softLabels_[1];
        }

        /// <summary>画面全体の高さ (ゲーム画面とパッド).</summary>
        public int GetHeight()
        {
            return global::kairo.unity.surface.SurfaceManager.GetInstance().GetScreenHeight();
        }

        public object GetSurfaceManager()
        {
            return global::kairo.unity.surface.SurfaceManager.GetInstance();
        }

        public bool IsLinearFilterEnable()
        {
            return linearFilter_;
        }

        public void SetLinearFilterEnable(bool enable)
        {
            linearFilter_ = enable;
        }
    }
}
