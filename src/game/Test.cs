/*
 * Declares two static int fields, zero until assigned, and no other members.
 */
namespace game
{
    public class Test
    {
        public static int TEST_VALUE1;
        public static int TEST_VALUE2;
    }
}
