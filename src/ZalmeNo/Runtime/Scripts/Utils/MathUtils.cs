/*
 * Wraps any int into 0 to length-1, so -1 with length 5 gives 4.
 */
namespace ZalmeNo.Runtime.Scripts.Utils
{
    public class MathUtils
    {
        public static int LengthArrayClamp(int value, int length)
        {
            return ((value % length) + length) % length;
        }
    }
}
