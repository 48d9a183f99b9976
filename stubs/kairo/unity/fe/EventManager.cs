// Stand-in for the framework's event dispatcher (kairo.unity.fe.EventManager): hands events to listeners registered per id.
namespace kairo.unity.fe
{
    public class EventManager
    {
        static EventManager instance_;

        System.Collections.Generic.Dictionary<int, System.Action<object>> listeners_ = new System.Collections.Generic.Dictionary<int, System.Action<object>>();

        public static EventManager GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new EventManager();
            }
            return instance_;
        }

        /// <summary>eventId のイベントを受け取るリスナーを登録する.</summary>
        public void AddListener(int eventId, System.Action<object> listener)
        {
            System.Action<object> old;
            listeners_.TryGetValue(eventId, out old);
            listeners_[eventId] = old + listener;
        }

        /// <summary>eventId のイベントを登録されたリスナーに渡す.</summary>
        public void DispachEvent(int eventId, object arg)
        {
            System.Action<object> listener;
            if (listeners_.TryGetValue(eventId, out listener))
            {
                listener(arg);
            }
        }
    }
}
