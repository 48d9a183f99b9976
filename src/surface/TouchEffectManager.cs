/*
 * TouchEffectManager is one shared list of touch effects. Add and AddEffect append to it. Update,
 * which GameView.Draw calls after the forms draw, advances every effect by one frame and removes
 * it when its Frame returns false. With LIFE at 10, each effect is dropped on its tenth update.
 */
using java.util;
using kairo.unity.surface;

namespace surface
{
    /// <summary>タップの押下演出の一覧. 毎フレーム進め、消えたものを除く.</summary>
    public class TouchEffectManager
    {
        static TouchEffectManager instance_;

        Vector<TouchEffect> effects_ = new Vector<TouchEffect>();

        public static TouchEffectManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new TouchEffectManager();
            }
            return instance_;
        }

        /// <summary>演出を加える.</summary>
        public TouchEffect Add(TouchEffect effect)
        {
            effects_.AddElement(effect);
            return effect;
        }

        /// <summary>パッドのキーの押下演出を加える (param はキーの絵: 絵は無いので使わない).</summary>
        public void AddEffect(GamePad pad, int type, int x, int y, TouchComponent component, object param)
        {
            Add(new TouchEffect(type, x, y));
        }

        /// <summary>すべての演出を進め、消えたものを除く.</summary>
        public void Update()
        {
            // Walking from the end means removing the entry at i does not shift any entry that has
            // not been visited yet.
            for (int i = effects_.Size() - 1; i >= 0; i--)
            {
                if (!effects_.ElementAt(i).Frame())
                {
                    effects_.RemoveElementAt(i);
                }
            }
        }

        public void Clear()
        {
            effects_.RemoveAllElements();
        }
    }
}
