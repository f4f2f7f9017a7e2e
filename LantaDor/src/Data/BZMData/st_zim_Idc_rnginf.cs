using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// DC current range of the AC amplifier. The code reads none of its values.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct st_zim_Idc_rnginf
    {
        public st_zim_Idc_rnginf(int init)
        {
        }

        public void Initialize()
        {
        }
    }
}
