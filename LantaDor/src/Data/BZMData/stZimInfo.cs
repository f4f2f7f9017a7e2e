using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// Head of stZimCfg1100: model digit and serial letter, packed serial number, board and
    /// firmware versions (4 decimal digits each).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stZimInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] cModel;           // '0' + eZimType, serial letter
        public uint nSerial;
        public ushort ZimBDVersion;
        public ushort ZimFWVersion;

        public stZimInfo(eZimType type)
        {
            cModel = new byte[2];
            nSerial = 0;
            ZimBDVersion = 0;
            ZimFWVersion = 0;
            Initialize(type);
        }

        public void Initialize(eZimType type)
        {
            cModel[0] = (byte)((int)type + 48);
        }
    }
}
