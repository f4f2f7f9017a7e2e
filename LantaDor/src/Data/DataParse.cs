/*
 * Splits raw samples into per-cycle groups and derives per-cycle figures from a UnitRawData list.
 * Capacity and energy come from summing current, or current times voltage, over each step in
 * CycleTime hours; the other figures are last power, voltage extremes, averages and last values.
 * Positive current counts as charge and negative as discharge. Each sum assumes the samples belong
 * to one cycle in time order, such as a group from GetDataByCycle. The graph classes hold one X
 * axis list and several Y lists, which GetGraphDataList pairs by index into GraphDataFormat
 * points.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaDor.Data
{
    public class DataParse
    {
        /// <summary>
        /// Groups samples by CycleIndex, and each group keeps the input order, so time-sorted input
        /// yields time-ordered groups. An empty list gives an empty dictionary.
        /// </summary>
        public static Dictionary<int, List<UnitRawData>> GetDataByCycle(List<UnitRawData> list)
        {
            Dictionary<int, List<UnitRawData>> cycledata = new Dictionary<int,List<UnitRawData>>();
            foreach (UnitRawData urd in list)
            {
                if(cycledata.ContainsKey(urd.CycleIndex))
                {
                    cycledata[urd.CycleIndex].Add(urd);
                }
                else
                {
                    List<UnitRawData> cycle = new List<UnitRawData>();
                    cycledata.Add(urd.CycleIndex, cycle);
                    cycledata[urd.CycleIndex].Add(urd);
                }
            }
            return cycledata;
        }
        /// <summary>
        /// Same grouping for graph points, keyed by Cycle, with input order kept inside each group.
        /// </summary>
        public static Dictionary<uint, GraphDataList> GetDataByCycle(GraphDataList list)
        {
            Dictionary<uint, GraphDataList> cycledata = new Dictionary<uint, GraphDataList>();
            foreach (GraphDataFormat gdf in list)
            {
                if (!cycledata.ContainsKey(gdf.Cycle))
                {
                    var cycle = new GraphDataList();
                    cycledata.Add(gdf.Cycle, cycle);
                }
                cycledata[gdf.Cycle].Add(gdf);
            }
            return cycledata;
        }

        /// <summary>
        /// Rectangle sum of current over time: each sample's current times the hours since the
        /// previous sample. prevT starts at 0, so the first sample counts from time zero; samples
        /// at 0.5 h and 1.0 h with current 2 give 2 × 0.5 + 2 × 0.5 = 2.0. A CycleTime smaller than
        /// the one before gives a negative step, which subtracts.
        /// </summary>
        public static double GetQ(List<UnitRawData> list)
        {
            double ret = 0;
            double prevT = 0;
            foreach(UnitRawData urd in list)
            {
                double deltaT = urd.CycleTime.TotalHours - prevT;
                prevT = urd.CycleTime.TotalHours;
                double Q = deltaT == 0 ? 0 : urd.Current * deltaT;
                ret += Q;
            }
            return ret;
        }
        /// <summary>
        /// Trapezoid sum over charging samples: the average of this and the previous current, times
        /// the elapsed hours, added only when this sample's current is positive.
        /// </summary>
        public static double GetChargeQ(List<UnitRawData> list)
        {
            double ret = 0;
            double prevC = 0;
            double prevT = 0;
            foreach (UnitRawData urd in list)
            {
                double deltaT = urd.CycleTime.TotalHours - prevT;
                // prevC and prevT advance on every sample, including skipped ones, so the first
                // charging sample after a discharge is averaged with a negative current. For
                // example, 2 A at 0.1 h then 2 A at 0.2 h gives (2 + 0) / 2 × 0.1 + 2 × 0.1 = 0.3.
                double delC = (urd.Current + prevC) / 2;
                prevT = urd.CycleTime.TotalHours;
                prevC = urd.Current;
                if (urd.Current > 0)
                {
                    double Q = deltaT == 0 ? 0 : delC * deltaT;
                    ret += Q;
                }
            }
            return ret;
        }
        /// <summary>
        /// Mirror of GetChargeQ for negative current; the result keeps the sign of the currents, so
        /// it is normally negative.
        /// </summary>
        public static double GetDisChargeQ(List<UnitRawData> list)
        {
            double ret = 0;
            double prevC = 0;
            double prevT = 0;
            foreach (UnitRawData urd in list)
            {
                double deltaT = urd.CycleTime.TotalHours - prevT;
                double delC = (urd.Current + prevC) / 2;
                prevT = urd.CycleTime.TotalHours;
                prevC = urd.Current;
                if (urd.Current < 0)
                {
                    double Q = deltaT == 0 ? 0 : delC * deltaT;
                    ret += Q;
                }
            }
            return ret;
        }
        /// <summary>
        /// Rectangle sum of current × voltage × hours over positive-current samples. The time step
        /// is measured from the previous sample of either sign; for example, 2 A at 4 V over 0.5 h
        /// adds 4.
        /// </summary>
        public static double GetChargeWh(List<UnitRawData> list)
        {
            double ret = 0;
            double prevT = 0;
            foreach (UnitRawData urd in list)
            {
                double deltaT = urd.CycleTime.TotalHours - prevT;
                prevT = urd.CycleTime.TotalHours;
                if (urd.Current > 0)
                {
                    double Wh = deltaT == 0 ? 0 : urd.Current * urd.Voltage * deltaT;
                    ret += Wh;
                }
            }
            return ret;
        }
        /// <summary>
        /// Same sum for negative current, so the result is normally negative.
        /// </summary>
        public static double GetDisChargeWh(List<UnitRawData> list)
        {
            double ret = 0;
            double prevT = 0;
            foreach (UnitRawData urd in list)
            {
                double deltaT = urd.CycleTime.TotalHours - prevT;
                prevT = urd.CycleTime.TotalHours;
                if (urd.Current < 0)
                {
                    double Wh = deltaT == 0 ? 0 : urd.Current * urd.Voltage * deltaT;
                    ret += Wh;
                }
            }
            return ret;
        }
        /// <summary>
        /// Absolute power of the last positive-current sample in list order, or 0 when there is
        /// none.
        /// </summary>
        public static double GetChargePwr(List<UnitRawData> list)
        {
            double ret = 0;
            foreach (UnitRawData urd in list)
            {
                if (urd.Current > 0)
                {
                    ret = urd.Current * urd.Voltage;
                }
            }
            return Math.Abs(ret);
        }
        /// <summary>
        /// Same for the last negative-current sample; Math.Abs turns the negative product positive.
        /// </summary>
        public static double GetDischargePwr(List<UnitRawData> list)
        {
            double ret = 0;
            foreach (UnitRawData urd in list)
            {
                if (urd.Current < 0)
                {
                    ret = urd.Current * urd.Voltage;
                }
            }
            return Math.Abs(ret);
        }

        /// <summary>
        /// Signed rectangle sum over all samples, so charge and discharge energy offset each other.
        /// </summary>
        public static double GetWh(List<UnitRawData> list)
        {
            double ret = 0;
            double prevT = 0;
            foreach (UnitRawData urd in list)
            {
                double deltaT = urd.CycleTime.TotalHours - prevT;
                prevT = urd.CycleTime.TotalHours;
                double Wh = deltaT == 0 ? 0 : urd.Current * urd.Voltage * deltaT;
                ret += Wh;
            }
            return ret;
        }
        /// <summary>
        /// An empty list gives 0; otherwise the highest voltage, seeded from the first sample.
        /// </summary>
        public static double GetMaxV(List<UnitRawData> list)
        {
            if (list.Count == 0) return 0;
            double ret = list[0].Voltage;
            foreach (UnitRawData urd in list)
            {
                ret = Math.Max(ret, urd.Voltage);
            }
            return ret;
        }
        /// <summary>
        /// An empty list gives 0; otherwise the lowest voltage, seeded from the first sample.
        /// </summary>
        public static double GetMinV(List<UnitRawData> list)
        {
            if (list.Count == 0) return 0;
            double ret = list[0].Voltage;
            foreach (UnitRawData urd in list)
            {
               ret = Math.Min(ret, urd.Voltage);
            }
            return ret;
        }
        /// <summary>
        /// Mean voltage over positive-current samples only; 0 for an empty list or when no sample
        /// charges.
        /// </summary>
        public static double GetChargeVAvg(List<UnitRawData> list)
        {
            if (list.Count == 0) return 0;
            double ret = 0;
            int cnt = 0;
            foreach (UnitRawData urd in list)
            {
                if (urd.Current > 0)
                {
                    ret += urd.Voltage;
                    cnt++;
                }
            }
            return cnt == 0 ? 0 : ret / cnt;
        }
        /// <summary>
        /// Mean voltage over negative-current samples only; 0 for an empty list or when no sample
        /// discharges.
        /// </summary>
        public static double GetDisChargeVAvg(List<UnitRawData> list)
        {
            if (list.Count == 0) return 0;
            double ret = 0;
            int cnt = 0;
            foreach (UnitRawData urd in list)
            {
                if (urd.Current < 0)
                {
                    ret += urd.Voltage;
                    cnt++;
                }
            }
            return cnt == 0 ? 0 : ret / cnt;
        }
        /// <summary>
        /// cnt ends equal to list.Count, so after the empty check the division cannot be by zero.
        /// </summary>
        public static double GetVAvg(List<UnitRawData> list)
        {
            if (list.Count == 0) return 0;
            double ret = 0;
            int cnt = 0;
            foreach (UnitRawData urd in list)
            {
                ret += urd.Voltage;
                cnt++;
            }
            return ret / cnt;
        }
        /// <summary>
        /// Voltage of the last positive-current sample in list order; 0 when there is none.
        /// </summary>
        public static double GetChargeLastV(List<UnitRawData> list)
        {
            if (list.Count == 0) return 0;
            double ret = 0;
            foreach (UnitRawData urd in list)
            {
                if (urd.Current > 0)
                {
                    ret = urd.Voltage;
                }
            }
            return ret;
        }
        /// <summary>
        /// Voltage of the last negative-current sample in list order; 0 when there is none.
        /// </summary>
        public static double GetDisChargeLastV(List<UnitRawData> list)
        {
            if (list.Count == 0) return 0;
            double ret = 0;
            foreach (UnitRawData urd in list)
            {
                if (urd.Current < 0)
                {
                    ret = urd.Voltage;
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// One plotted point: an X and a Y value, each also held as text and as an object, tagged with
    /// the step, total step and cycle taken from the X entry.
    /// </summary>
    public class GraphDataFormat
    {
        public uint Step { get; set; }
        public uint TotalStep { get; set; }
        public uint Cycle { get; set; }
        public double XData { get; set; }
        public double YData { get; set; }
        public string XDataStr { get; set; }
        public string YDataStr { get; set; }
        public object XDataObj { get; set; }
        public object YDataObj { get; set; }

        public GraphDataFormat()
        {

        }
    }
    public class GraphDataFormatX
    {
        public uint Step { get; set; }
        public uint TotalStep { get; set; }
        public uint Cycle { get; set; }
        public double Data { get; set; }
        public string DataStr { get; set; }
        public object DataObj { get; set; }

        public GraphDataFormatX()
        {

        }
    }
    /// <summary>
    /// Valid is not copied into GraphDataFormat by GetGraphDataList.
    /// </summary>
    public class GraphDataFormatY
    {
        public bool Valid { get; set; }
        public double Data { get; set; }
        public string DataStr { get; set; }
        public object DataObj { get; set; }

        public GraphDataFormatY()
        {

        }
    }
    public class GraphDataX
    {
        public string AxisName { get; set; }
        public List<GraphDataFormatX> DataList { get; set; }

        public GraphDataX(string name)
        {
            this.AxisName = name;
            this.DataList = new List<GraphDataFormatX>();
        }
    }
    public class GraphDataY
    {
        public string AxisName { get; set; }
        public List<GraphDataFormatY> DataList { get; set; }

        public GraphDataY(string name)
        {
            this.AxisName = name;
            this.DataList = new List<GraphDataFormatY>();
        }
    }
    /// <summary>
    /// One X axis shared by several Y series; entry i of each Y list pairs with entry i of the X
    /// list.
    /// </summary>
    public class GraphDataXY
    {
        public GraphDataX DataX { get; set; }
        public List<GraphDataY> DataYList { get; set; }

        public GraphDataXY()
        {
            this.DataYList = new List<GraphDataY>();
        }

        /// <summary>
        /// Builds the points for Y series idx. An idx at or past the series count gives null, and a
        /// negative idx throws. The Y list must have at least as many entries as the X list, or
        /// indexing throws. Step, total step and cycle come from the X entries.
        /// </summary>
        public GraphDataList GetGraphDataList(int idx)
        {
            if (idx >= DataYList.Count) return null;

            GraphDataList list = new GraphDataList();

            for (int i = 0; i < DataX.DataList.Count; i++)
            {
                GraphDataFormat gdf = new GraphDataFormat();
                gdf.Step = DataX.DataList[i].Step;
                gdf.TotalStep = DataX.DataList[i].TotalStep;
                gdf.Cycle = DataX.DataList[i].Cycle;
                gdf.XData = DataX.DataList[i].Data;
                gdf.XDataStr = DataX.DataList[i].DataStr;
                gdf.XDataObj = DataX.DataList[i].DataObj;
                gdf.YData = DataYList[idx].DataList[i].Data;
                gdf.YDataStr = DataYList[idx].DataList[i].DataStr;
                gdf.YDataObj = DataYList[idx].DataList[i].DataObj;
                list.Add(gdf);
            }
            return list;
        }
    }
}
