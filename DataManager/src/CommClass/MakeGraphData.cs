using System;
using System.Collections.Generic;
using LantaDor.Data;

namespace DataManager.CommClass
{
    /// <summary>
    /// Collects the values of the chosen X and Y quantities from a file's records for a graph.
    /// GraphDataXY holds one Y series for each Y name, in axis order ("None" gives an empty
    /// series), so series i belongs to Y axis i. Quantities per weight or area are divided by the
    /// divisor (1 in Normal mode).
    /// </summary>
    public class MakeGraphData
    {
        private static readonly Dictionary<string, Func<UnitReportCycleData, double>> _CycleValues = new Dictionary<string, Func<UnitReportCycleData, double>>()
        {
            { "Cycle No.", d => d.CycleNo },
            { "Ch Q", d => d.ChgQ },
            { "Dch Q", d => d.DChgQ },
            { "Ch P", d => d.ChgPwr },
            { "Dch P", d => d.DchgPwr },
            { "Accumulate Q", d => d.AccQ },
            { "Coulomb Eff.", d => d.CoulEff },
            { "Ch Wh", d => d.ChgEgy },
            { "Dch Wh", d => d.DChgEgy },
            { "Accumulate Wh", d => d.AccEgy },
            { "Energy Eff.", d => d.EgyEff },
            { "Min V", d => d.MinV },
            { "Max V", d => d.MaxV },
            { "Ch Vavg", d => d.ChgVAvg },
            { "Dch Vavg", d => d.DChgVAvg },
            { "Vavg", d => d.VAvg },
        };

        private readonly string _XName;
        private readonly string[] _YNames;
        private readonly int _Interval;
        private readonly double _Divisor;
        private int _Count = 0;
        private UnitReportCycleData _Skipped = null;

        public GraphDataXY GraphDataXY { get; private set; }

        /// <summary>
        /// interval: every interval-th record is taken (1: all); the last record is always taken.
        /// The format is that of the records added (cycle data here); a new DataFilter passes all.
        /// </summary>
        public MakeGraphData(DataFile.eDataFormat format, string xName, string[] yNames, DataFilter filter, int interval, double divisor)
        {
            _XName = xName;
            _YNames = yNames;
            _Interval = Math.Max(1, interval);
            _Divisor = divisor;

            GraphDataXY = new GraphDataXY();
            GraphDataXY.DataX = new GraphDataX(xName);
            foreach (string name in yNames)
            {
                GraphDataXY.DataYList.Add(new GraphDataY(name));
            }
        }

        public void Add(UnitReportCycleData data)
        {
            if (_Count++ % _Interval != 0)
            {
                _Skipped = data;
                return;
            }
            _Skipped = null;
            AddPoint(data);
        }

        /// <summary>
        /// Ends the file: a last record left out by the interval is added.
        /// </summary>
        public void DataFinalize()
        {
            if (_Skipped != null)
            {
                AddPoint(_Skipped);
                _Skipped = null;
            }
        }

        /// <summary>
        /// The points of Y series yIdx against X, leaving out records without a value for it.
        /// </summary>
        public GraphDataList RemakeGraphDataList(int yIdx)
        {
            GraphDataList list = new GraphDataList();
            GraphDataY y = GraphDataXY.DataYList[yIdx];
            for (int i = 0; i < GraphDataXY.DataX.DataList.Count; i++)
            {
                if (!y.DataList[i].Valid)
                {
                    continue;
                }
                GraphDataFormatX x = GraphDataXY.DataX.DataList[i];
                list.Add(new GraphDataFormat()
                {
                    Cycle = x.Cycle,
                    XData = x.Data,
                    YData = y.DataList[i].Data
                });
            }
            return list;
        }

        private void AddPoint(UnitReportCycleData data)
        {
            double value;
            GraphDataXY.DataX.DataList.Add(new GraphDataFormatX()
            {
                Cycle = (uint)Math.Max(0, data.CycleNo),
                Data = GetValue(_XName, data, out value) ? value : double.NaN
            });
            foreach (GraphDataY y in GraphDataXY.DataYList)
            {
                bool valid = GetValue(y.AxisName, data, out value);
                y.DataList.Add(new GraphDataFormatY() { Valid = valid, Data = value });
            }
        }

        private bool GetValue(string name, UnitReportCycleData data, out double value)
        {
            Func<UnitReportCycleData, double> get;
            if (!_CycleValues.TryGetValue(name, out get))
            {
                value = double.NaN;
                return false;
            }
            value = get(data);
            if (AxisFormat.IsPerUnit(name) && _Divisor != 0)
            {
                value /= _Divisor;
            }
            return true;
        }
    }
}
