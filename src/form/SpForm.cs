namespace form
{
    public class SpForm : global::kairo.unity.form.FormBase
    {
        public SpForm() { }
    }
}
