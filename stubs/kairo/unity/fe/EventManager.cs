// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.fe
{
    public class EventManager
    {
        public void DispachEvent(int eventId, object arg) { throw new System.NotImplementedException(); } // GEN
        public static global::kairo.unity.fe.EventManager GetInstance() { throw new System.NotImplementedException(); } // GEN
    }
}
