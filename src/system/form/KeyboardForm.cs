namespace system.form
{
    public class KeyboardForm
    {
        public int inputID_;
        public string resultText_;
    }
}
