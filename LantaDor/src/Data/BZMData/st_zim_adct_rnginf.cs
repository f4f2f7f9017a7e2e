using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// RTD temperature range: maximum and minimum, and the conversion factor that
    /// st_zim_rnginf1100 sets after construction.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct st_zim_adct_rnginf
    {
        public double max;
        public double min;
        public double factor;

        public st_zim_adct_rnginf(double max, double min)
        {
            this.max = max;
            this.min = min;
            this.factor = 0;
        }

        public void Initialize(double max, double min)
        {
            this.max = max;
            this.min = min;
        }
    }
}
