using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// Header of a ZMF result file from version 1.1.0.0 on: result info, SIF board and the ZIM
    /// channel configuration with its 1100 ranges.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stResHeader1100
    {
        public stResInfo mInfo;
        public stSifInfo inf_sif;
        public stZimCfg1100 inf_sifch;
    }
}
