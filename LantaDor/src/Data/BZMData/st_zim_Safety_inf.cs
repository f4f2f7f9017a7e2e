/*
 * Holds the power limit in watts. The constructor's int argument sets it, so 50 gives 50.0.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct st_zim_Safety_inf
    {
        public double MaxPower;         // W

        public st_zim_Safety_inf(int init)
        {
            MaxPower = init;
        }
    }
}
