using System;

namespace DataManager.CommClass
{
    /// <summary>
    /// Which records of a file go into a graph. It is handed to MakeGraphData and edited by the
    /// graph's axis and data filter settings dialog; a new filter lets every record through.
    /// </summary>
    [Serializable]
    public class DataFilter
    {
    }
}
