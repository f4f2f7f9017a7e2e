using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// EIS calibration of one current range. The code reads none of its values.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct st_zim_Eis_Cal_info
    {
        public st_zim_Eis_Cal_info(int init)
        {
        }

        public void Initialize()
        {
        }
    }
}
