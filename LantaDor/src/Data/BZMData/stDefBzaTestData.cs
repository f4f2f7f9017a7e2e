using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// One ZMF EIS record. Times in seconds; Zre/Zim in ohm; vdcrng/iacrng are the DC voltage and
    /// AC current ranges in V and A.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stDefBzaTestData
    {
        public double TestTime;
        public int nCycle;
        public double CycleTime;
        public int nTaskNo;
        public double TaskTime;
        public double fFreq;
        public double Temperature;
        public double Vdc;
        public double Idc;
        public double real;
        public double img;
        public double vdcrng;
        public double iacrng;
        public double Veoc;
    }
}
