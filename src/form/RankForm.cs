namespace form
{
    public class RankForm : global::kairo.unity.form.FormBase
    {
        public RankForm() { }
    }
}
