// Stand-in for the framework's event dispatcher (kairo.unity.fe.EventManager). Its listeners (the title screen's code) are
// not here, so an event reaches no one.
namespace kairo.unity.fe
{
    public class EventManager
    {
        static EventManager instance_;

        public static global::kairo.unity.fe.EventManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new EventManager();
            }
            return instance_;
        }

        /// <summary>eventId のイベントを送る. 受け取る側はここには無い.</summary>
        public void DispachEvent(int eventId, object arg)
        {
        }
    }
}
