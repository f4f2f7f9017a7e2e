using System;

namespace DataManager.Analysis
{
    /// <summary>
    /// One resampled sample: test time (s), current (A) and voltage (V). Kept inside the saved
    /// results of a project, so it is serialisable.
    /// </summary>
    [Serializable]
    public class PdUnitData
    {
        public PdUnitData(double time, double current, double voltage)
        {
            Time = time;
            Current = current;
            Voltage = voltage;
        }

        public double Time { get; set; }
        public double Current { get; set; }
        public double Voltage { get; set; }
    }
}
