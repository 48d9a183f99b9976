// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.form
{
    public class FormBase
    {
        public int GetId() { throw new System.NotImplementedException(); } // GEN
    }
}
