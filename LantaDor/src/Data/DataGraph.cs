/*
 * Declares a public class whose only member is an empty parameterless constructor.
 */
namespace LantaDor.Data
{
    public class DataGraph
    {
        public DataGraph()
        {
        }
    }
}
