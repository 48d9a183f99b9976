// Stand-in for the framework's resource holder (images and sprite elements); every image is blank (art is missing).
namespace kairo.unity.ui
{
    public class Resource
    {
        public Image[] img;
        public Seb[] seb;

        public Resource(int imgNum, int sebNum)
        {
            img = new Image[imgNum];
            for (int i = 0; i < imgNum; i++)
            {
                img[i] = new Image(32, 32);
            }
            seb = new Seb[sebNum];
            for (int i = 0; i < sebNum; i++)
            {
                seb[i] = new Seb();
            }
        }
    }
}
