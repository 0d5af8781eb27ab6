/*
 * Holds red, green and blue as plain integers, all starting at zero.
 */
namespace Core
{
    public class RGBCLI
    {
        public int R;
        public int G;
        public int B;

        public RGBCLI()
        {
            R = 0;
            G = 0;
            B = 0;
        }
    }
}
