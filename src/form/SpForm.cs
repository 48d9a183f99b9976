/*
 * A FormBase subclass that passes 0 to its base constructor and adds nothing else.
 */
using kairo.unity.form;

namespace form
{
    /// <summary>タイトル画面で web キーを長押しすると開く特別な画面.</summary>
    public class SpForm : FormBase
    {
        public SpForm() : base(0)
        {
        }
    }
}
