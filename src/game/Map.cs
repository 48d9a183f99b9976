namespace game
{
    public class Map
    {
        public global::game.SetMath[] setmath_node;
    }
}
