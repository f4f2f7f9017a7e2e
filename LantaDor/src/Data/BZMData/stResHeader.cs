using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// Header of a ZMF result file before version 1.1.0.0 (FileResult picks it by mInfo.version).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stResHeader
    {
        public stResInfo mInfo;
        public stSifInfo inf_sif;
        public stZimCfg1100 inf_sifch;
    }
}
