/*
 * Holds a ten-byte array whose elements all start at one.
 */
namespace FirmwareTool
{
    public class FlagBuffer
    {
        public byte[] hole = new byte[10];
        public FlagBuffer()
        {
            for(int i = 0;i <= 9;i++)
            {
                hole[i] = 1;
            }
        }
    }
}
