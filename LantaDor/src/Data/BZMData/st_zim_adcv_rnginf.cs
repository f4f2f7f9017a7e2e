/*
 * Three doubles, packed to 24 bytes with Pack = 1, laid out in the order they sit in the file.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// One voltage range: full scale, measurable maximum and minimum.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct st_zim_adcv_rnginf
    {
        public double range;
        public double max;
        public double min;

        public st_zim_adcv_rnginf(double range, double max, double min)
        {
            this.range = range;
            this.max = max;
            this.min = min;
        }

        public void Initialize(double range, double max, double min)
        {
            // Assigning to this replaces all three fields of the instance the call is made on. A
            // copy taken earlier keeps its old values.
            this = new st_zim_adcv_rnginf(range, max, min);
        }
    }
}
