// Stand-in for outside code that is not here: written from its callers.
namespace kairo.unity.def
{
    public interface IEventType
    {
        public const int EVENT_ID_LOGOUT = 0; // GEN
    }
}
