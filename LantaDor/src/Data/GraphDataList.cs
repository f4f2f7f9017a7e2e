using System.Collections.Generic;
using System.Linq;

namespace LantaDor.Data
{
    /// <summary>
    /// The points of one plot: X and Y of each GraphDataFormat, in order.
    /// </summary>
    public class GraphDataList : List<GraphDataFormat>
    {
        public double[] GetXData()
        {
            return this.Select(g => g.XData).ToArray();
        }

        /// <summary>
        /// yidx is the Y series the list was made for (GraphDataXY.GetGraphDataList(yidx)); each
        /// point holds that series' value in YData.
        /// </summary>
        public double[] GetYData(int yidx)
        {
            return this.Select(g => g.YData).ToArray();
        }
    }
}
