/*
 * Declares ShareData, an empty class with no fields or methods.
 */
namespace AlbelioData
{
    public class ShareData
    {
    }
}
