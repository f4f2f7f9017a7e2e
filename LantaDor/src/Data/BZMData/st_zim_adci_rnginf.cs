using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// One AC current range: full scale, the second value st_zim_rnginf1100 gives (0.2 for every
    /// range), and the measurable maximum and minimum.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct st_zim_adci_rnginf
    {
        public double range;
        public double ratio;
        public double max;
        public double min;

        public st_zim_adci_rnginf(double range, double ratio, double max, double min)
        {
            this.range = range;
            this.ratio = ratio;
            this.max = max;
            this.min = min;
        }

        public void Initialize(double range, double ratio, double max, double min)
        {
            this = new st_zim_adci_rnginf(range, ratio, max, min);
        }
    }
}
