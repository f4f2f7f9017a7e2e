/*
 * Holds the device's range and calibration tables as a packed struct nested inside stZimCfg1100.
 * It contains an ID byte, safety limits, four AC current ranges, one AC voltage range, two DC
 * voltage ranges and a temperature range. It also holds eight EIS calibration entries, eight dummy
 * R and Ls entries, a DC current entry and twenty spare doubles. The constructor allocates every
 * array and fills defaults. Initialize writes defaults into the existing arrays, so it must run on
 * a constructed or unmarshaled value. Only the DC voltage ranges depend on eZimType.
 */
using System;
using System.Runtime.InteropServices;


namespace LantaDor.Data.BZMData
{
    // Range specific information...
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct st_zim_rnginf1100
    {
        public byte ID;
        public st_zim_Safety_inf mSafety;                  // 안전 검사 기준
        /// <summary>
        /// Fixed at four elements for marshaling. The constructor and Initialize fill indices 0 to
        /// 3 from largest to smallest, each tenfold below the one before.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public st_zim_adci_rnginf[] iac_rng;   // 2000.0mA, 200.0mA, 20.0mA, 2.0000mA
        public st_zim_adcv_rnginf vac_rng;     // 0.200000V
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public st_zim_adcv_rnginf[] vdc_rng;   // higher range or lower range
        public st_zim_adct_rnginf rtd_rng;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public st_zim_Eis_Cal_info[] mEisIRngCalInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public st_zim_dummy[] mDummy;  // Pre removed inductor...
        public st_zim_Idc_rnginf Idc_rnginf;   // dummy current for AC Amp& heating source...
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public double[] nouse;
        /// <summary>
        /// mDummy is allocated here but keeps zero R and Ls values; only Initialize loads them.
        /// mSafety is built from 0 here, whereas Initialize sets its MaxPower.
        /// </summary>
        public st_zim_rnginf1100(eZimType mtype)
        {
            this.ID = 3;
            mSafety = new st_zim_Safety_inf(0);
            Idc_rnginf = new st_zim_Idc_rnginf(0);
            iac_rng = new st_zim_adci_rnginf[4];
            // In every current range the last two arguments are plus and minus 1.28 times the
            // first, so 2 gives ±2.56. The same ratio holds for vac_rng, where 0.2 gives ±0.256.
            iac_rng[0] = new st_zim_adci_rnginf(2, 0.200, 2.56, -2.56);
            iac_rng[1] = new st_zim_adci_rnginf(0.2, 0.200, 0.256, -0.256);
            iac_rng[2] = new st_zim_adci_rnginf(0.02, 0.2, 0.0256, -0.0256);
            iac_rng[3] = new st_zim_adci_rnginf(0.002, 0.2, 0.00256, -0.00256);
            vac_rng = new st_zim_adcv_rnginf(0.2, 0.256, -0.256);
            vdc_rng = new st_zim_adcv_rnginf[2];
            // Only BZA500, BZA100 and BZA60 are matched; any other type falls to the else branch
            // with 1000 and 100. In each branch the second range is one tenth of the first. BZA60
            // uses the same ±102.4 and ±10.24 limits as BZA100.
            if (mtype == eZimType.BZA500)
            {
                vdc_rng[0] = new st_zim_adcv_rnginf(500, 2048, -2048);
                vdc_rng[1] = new st_zim_adcv_rnginf(50, 204.8, -204.8);
            }
            else if (mtype == eZimType.BZA100)
            {
                vdc_rng[0] = new st_zim_adcv_rnginf(100, 102.4, -102.4);
                vdc_rng[1] = new st_zim_adcv_rnginf(10, 10.24, -10.24);
            }
            else if (mtype == eZimType.BZA60)
            {
                vdc_rng[0] = new st_zim_adcv_rnginf(60, 102.4, -102.4);
                vdc_rng[1] = new st_zim_adcv_rnginf(6, 10.24, -10.24);
            }
            else
            {
                vdc_rng[0] = new st_zim_adcv_rnginf(1000, 2048, -2048);
                vdc_rng[1] = new st_zim_adcv_rnginf(100, 204.8, -204.8);
            }
            rtd_rng = new st_zim_adct_rnginf(850, -200);
            // Assigned after the st_zim_adct_rnginf constructor runs, so it replaces whatever
            // factor that call set.
            rtd_rng.factor = 0.1220032940889404;				// pt 으로 한다...

            mEisIRngCalInfo = new st_zim_Eis_Cal_info[8];

            mEisIRngCalInfo[0] = new st_zim_Eis_Cal_info(0);
            mEisIRngCalInfo[1] = new st_zim_Eis_Cal_info(0);
            mEisIRngCalInfo[2] = new st_zim_Eis_Cal_info(0);
            mEisIRngCalInfo[3] = new st_zim_Eis_Cal_info(0);
            mEisIRngCalInfo[4] = new st_zim_Eis_Cal_info(0);
            mEisIRngCalInfo[5] = new st_zim_Eis_Cal_info(0);
            mEisIRngCalInfo[6] = new st_zim_Eis_Cal_info(0);
            mEisIRngCalInfo[7] = new st_zim_Eis_Cal_info(0);
            mDummy = new st_zim_dummy[8];
            nouse = new double[20];
            for (int i = 0; i < 20; i++) nouse[i] = 0;
        }
        /// <summary>
        /// Calls on array elements such as iac_rng[0].Initialize change the stored element in
        /// place, because each element is a struct variable. The arrays must already exist, so a
        /// default value throws here. mSafety is not recreated: only MaxPower is set and its other
        /// fields keep their values.
        /// </summary>
        public void Initialize(eZimType mtype)
        {
            ID = 3;
            mSafety.MaxPower = 80;                  // defalut max power 80W...
            iac_rng[0].Initialize(2, 0.200, 2.56, -2.56);
            iac_rng[1].Initialize(0.2, 0.200, 0.256, -0.256);
            iac_rng[2].Initialize(0.02, 0.2, 0.0256, -0.0256);
            iac_rng[3].Initialize(0.002, 0.2, 0.00256, -0.00256);
            vac_rng.Initialize(0.2, 0.256, -0.256);
            if (mtype == eZimType.BZA500)
            {
                vdc_rng[0].Initialize(500, 2048, -2048);
                vdc_rng[1].Initialize(50, 204.8, -204.8);
            }
            else if (mtype == eZimType.BZA100)
            {
                vdc_rng[0].Initialize(100, 102.4, -102.4);
                vdc_rng[1].Initialize(10, 10.24, -10.24);
            }
            else if (mtype == eZimType.BZA60)
            {
                vdc_rng[0].Initialize(60, 102.4, -102.4);
                vdc_rng[1].Initialize(6, 10.24, -10.24);
            }
            else
            {
                vdc_rng[0].Initialize(1000, 2048, -2048);
                vdc_rng[1].Initialize(100, 204.8, -204.8);
            }
            rtd_rng.Initialize(850, -200);
            rtd_rng.factor = 0.1220032940889404;				// pt 으로 한다...

            // Resets the eight existing calibration entries in place rather than allocating new
            // ones as the constructor does.
            for (int i = 0; i < 8; i++) mEisIRngCalInfo[i].Initialize();
            Idc_rnginf.Initialize();

            // Entries are set in equal pairs: 0 and 1, 2 and 3, 4 and 5, 6 and 7. The R values
            // step roughly tenfold from one pair to the next.
            mDummy[0].Ls = 6.4476E-08;
            mDummy[1].Ls = 6.4476E-08;
            mDummy[2].Ls = 1.12196E-07;
            mDummy[3].Ls = 1.12196E-07;
            mDummy[4].Ls = 8.4638E-08;
            mDummy[5].Ls = 8.4638E-08;
            mDummy[6].Ls = 8.0000E-08;
            mDummy[7].Ls = 8.0000E-08;
            mDummy[0].R = 0.009987261;
            mDummy[1].R = 0.009987261;
            mDummy[2].R = 0.099952;
            mDummy[3].R = 0.099952;
            mDummy[4].R = 0.997961;
            mDummy[5].R = 0.997961;
            mDummy[6].R = 9.999115;
            mDummy[7].R = 9.999115;
            // nouse is cleared but not reallocated, so its length stays whatever the constructor
            // or unmarshaling produced.
            for (int i = 0; i < 20; i++) nouse[i] = 0;
        }

        public byte[] ToByteArray()
        {
            // Get the required size and allocate and array.
            Int32 rawsize = Marshal.SizeOf(this);
            Byte[] rawdatas = new byte[rawsize];

            IntPtr pBuff = Marshal.AllocHGlobal(rawsize);

            Marshal.StructureToPtr(this, pBuff, false);
            Marshal.Copy(pBuff, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(pBuff);

            return rawdatas;
        }

        public void ToWritePtr(byte[] Arr)
        {
            GCHandle gch = GCHandle.Alloc(Arr, GCHandleType.Pinned);

            // Arr must hold at least Marshal.SizeOf(st_zim_rnginf1100) bytes. The marshaler builds
            // new arrays of the fixed SizeConst lengths, so every array is replaced along with the
            // other fields.
            this = (st_zim_rnginf1100)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(st_zim_rnginf1100));

            gch.Free();
        }
    }
}
