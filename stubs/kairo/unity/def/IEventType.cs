// Stand-in for the framework's event id constants (kairo.unity.def.IEventType).
namespace kairo.unity.def
{
    public interface IEventType
    {
        public const int EVENT_ID_LOGOUT = 1;
    }
}
