/*
 * Two raw values, each paired with an error word, in arrays fixed at length two.
 */
namespace PressureDisk
{
    public class PressureDiskRead
    {
        public ushort[] value;
        public ushort[] error;

        public PressureDiskRead()
        {
            value = new ushort[2];
            error = new ushort[2];
        }

    }
}
