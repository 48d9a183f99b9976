namespace system.form
{
    /// <summary>文字入力の画面: 入力の種類と入力された文字列.</summary>
    public class KeyboardForm
    {
        /// <summary>入力の種類 (1: レストランの名前).</summary>
        public int inputID_;

        /// <summary>入力された文字列.</summary>
        public string resultText_;
    }
}
