/*
 * Holds the settings of an HFR technique as a packed, sequential block that converts to and from
 * raw bytes. The constructor allocates the three-element nouse array and loads defaults, and
 * initialize() reloads the same defaults into an existing value. ToByteArray and ToWritePtr copy
 * the whole struct out to, or back in from, a byte array laid out by the marshaler.
 */
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    [System.Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stTech_HFR
    {
        public double freq;
        public double bias;
        public double interval ;      //  Repeat 주기
        public double totaltime;      //  총 시험시간
        public ushort celloffwait;   //  가스 퍼지후 대기시간
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] nouse;
        /// <summary>
        /// A default(stTech_HFR) has a null nouse, so initialize() on it throws at the array loop.
        /// This constructor, or ToWritePtr, is what allocates the array.
        /// </summary>
        public stTech_HFR(int init)
        {
            this.freq = 100.0f;
            this.bias = 0.0f;
            this.interval = 60;     //   60  sec.    단위로   
            this.totaltime = 60 * 60;
            this.celloffwait = 0;

            nouse = new double[3];
            for (int i = 0; i < 3; i++) nouse[i]=0;
        }
        public void initialize()
        {
            this.freq = 100.0f;
            this.bias = 0.0f;
            this.interval = 60;     //   60  sec.    단위로   
            this.totaltime = 60 * 60;
            this.celloffwait = 0;

            for (int i = 0; i < 3; i++) nouse[i] = 0;
        }
        public byte[] ToByteArray()
        {
            // Get the required size and allocate and array.
            System.Int32 rawsize = Marshal.SizeOf(this);
            byte[] rawdatas = new byte[rawsize];

            System.IntPtr pBuff = Marshal.AllocHGlobal(rawsize);

            Marshal.StructureToPtr(this, pBuff, false);
            Marshal.Copy(pBuff, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(pBuff);

            return rawdatas;
        }
        public void ToWritePtr(byte[] Arr)
        {
            GCHandle gch = GCHandle.Alloc(Arr, GCHandleType.Pinned);

            // Arr must hold at least Marshal.SizeOf(stTech_HFR) bytes. With Pack = 1 that is 58:
            // four doubles, one ushort, then three doubles. Every field, nouse included, is
            // replaced.
            this = (stTech_HFR)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(stTech_HFR));

            gch.Free();
        }
    }
}
