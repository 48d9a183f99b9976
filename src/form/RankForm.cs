/*
 * A FormBase subclass that passes 3 to its base constructor and adds nothing else.
 */
using kairo.unity.form;

namespace form
{
    /// <summary>ハイスコアの画面 (正式版のみ. 体験版では開かない).</summary>
    public class RankForm : FormBase
    {
        public RankForm() : base(3)
        {
        }
    }
}
