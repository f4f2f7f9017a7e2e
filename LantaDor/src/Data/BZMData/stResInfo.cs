using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// Start of a ZMF result header (mInfo): file version, test begin and end (tick in ms), the
    /// user, memo, battery id and technique file texts (UTF-8, zero-padded) and cell capacity.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stResInfo
    {
        public stVersion version;
        public st_rtc rtc_begin;
        public st_rtc rtc_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] user;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] memo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] batid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] techfile;
        public double Capa;
    }
}
