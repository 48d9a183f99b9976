// Stand-in for outside code that is not here: written from its callers.
namespace java.util
{
    public class JDate
    {
        public JDate() { }
    }
}
