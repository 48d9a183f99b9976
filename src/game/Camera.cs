namespace game
{
    public class Camera
    {
        public void ChangeState(int p0) { throw new System.NotImplementedException(); } // GEN
        public void Update_move() { throw new System.NotImplementedException(); } // GEN
    }
}
