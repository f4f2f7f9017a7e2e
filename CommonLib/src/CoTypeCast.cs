/*
 * Converts between int and bool, mapping any nonzero int to true, and mapping false and true to 0
 * and 1.
 */
namespace CommonLib
{
    public class CoTypeCast
    {
        public static bool IntToBool(int value)
        {
            if (value == 0)
                return false;
            else
                return true;

        }

        public static int BoolToInt(bool value)
        {
            if (value == false)
                return 0;
            else
                return 1;
        }
    }

}
