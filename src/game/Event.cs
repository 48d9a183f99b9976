/*
 * Declares an empty class in the game namespace, with no fields or methods.
 */
namespace game
{
    public class Event
    {
    }
}
