using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// The system interface board of a ZMF header (inf_sif): device type (eDeviceType), serial
    /// number, board and firmware versions (4 decimal digits each).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stSifInfo
    {
        public byte Type;
        public uint nSerial;
        public ushort BDVersion;
        public ushort FWVersion;

        public string GetSerialNumber()
        {
            return nSerial.ToString("X8");
        }

        public string GetBoardVer()
        {
            return VersionString(BDVersion);
        }

        public string GetFirmwareVer()
        {
            return VersionString(FWVersion);
        }

        private static string VersionString(ushort nVal)
        {
            char[] data = String.Format("{0:0000}", nVal).ToCharArray();
            return String.Format("{0}.{1}.{2}.{3}", data[0], data[1], data[2], data[3]);
        }
    }
}
