/*
 * Holds the settings of a PRR technique as a packed, sequential block that converts to and from
 * raw bytes. It has three frequency values plus the bias, repeat, total-time and purge-wait
 * settings also used by stTech_HFR. The constructor and initialize() load the same defaults, and
 * ToByteArray and ToWritePtr copy the whole struct out to, or back in from, a marshaled byte
 * array.
 */
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    [System.Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stTech_PRR
    {
        public double rsfreq;     //  Rs start vlaue
        public double rdfreq;     //  Rct start value
        public double rdendfreq; // Rct End Value
        public double bias;  	//  dc offset... 0 freq이면 DC Current.
        public double interval;      //  Repeat 주기
        public double totaltime;      //  총 시험시간
        public ushort celloffwait;   //  가스 퍼지후 대기시간
        /// <summary>
        /// A single double rather than an array, so nothing needs allocating and initialize() also
        /// works on a default(stTech_PRR).
        /// </summary>
        public double nouse;
        public stTech_PRR(int init)
        {
            // All three frequency fields start equal. 100.0f is a float literal widened to double,
            // and it is exactly 100.
            rsfreq = 100.0f;
            rdfreq = 100.0f;
            rdendfreq = 100.0f;
            this.bias = 0.0f;
            this.interval = 60;     //   60  sec.    단위로
            // 60 * 60 gives 3600.
            this.totaltime = 60 * 60;
            this.celloffwait = 0;
            nouse = 0;
        }
        public void initialize() 
        {
            rsfreq = 100.0f;
            rdfreq = 100.0f;
            rdendfreq = 100.0f;
            this.bias = 0.0f;
            this.interval = 60;     //   60  sec.    단위로
            this.totaltime = 60 * 60;
            this.celloffwait = 0;

            nouse = 0;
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

            // Arr must hold at least Marshal.SizeOf(stTech_PRR) bytes. That is 58 with Pack = 1:
            // six doubles, one ushort and one double.
            this = (stTech_PRR)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(stTech_PRR));

            gch.Free();
        }
    }
}
