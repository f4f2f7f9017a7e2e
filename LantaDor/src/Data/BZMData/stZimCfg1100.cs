/*
 * Bundles device info and range calibration in one packed struct, and turns the info's model
 * bytes, serial and version numbers into display strings and back. cModel[0] holds a digit
 * character; its value minus 48 is cast to eZimSnID, eZimBoardType or eZimType. cModel[1] holds
 * one model character, and nSerial keeps eight digits as nibbles. The Set methods parse text into
 * these fields and the Get methods rebuild the text, so a value set and then read comes back the
 * same. ToByteArray and ToWritePtr serialize and restore the whole struct, ranges included.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LantaDor.Data.BZMData
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct stZimCfg1100
    {
        public stZimInfo info;
        public st_zim_rnginf1100 ranges;  // EIS Range Calibration
        /// <summary>
        /// The constructor allocates the nested values and their arrays. Initilize only resets them
        /// in place, so it needs a value that was constructed or unmarshaled first.
        /// </summary>
        public stZimCfg1100(eZimType type)
        {
            this.info = new stZimInfo(type);
            ranges = new st_zim_rnginf1100(type);
        }
        public void Initilize(eZimType type)
        {
            info.Initialize(type);
            ranges.Initialize(type);
        }
        /// <summary>
        /// Reads nVal four bits at a time from the low end and writes each nibble as byte 48 plus
        /// its value. It fills from index 7 backwards so the most significant nibble comes first:
        /// 0x12345678 gives "12345678". A nibble above 9 gives a character past '9', for example
        /// 0xA gives ':'.
        /// </summary>
        public string UintToByteString(uint nVal)
        {
            int i;
            byte b;
            byte[] cBuff = new byte[8];

            Array.Clear(cBuff, 0, 8);
            for (i = 0; i < 8; i++)
            {
                b = (byte)((nVal >> i * 4) & 0xf);
                cBuff[7 - i] = (byte)(48 + b);
            }

            return Encoding.Default.GetString(cBuff);
        }
        public string UshortToByteString(ushort nVal)
        {
            char[] data = new char[5];

            Array.Clear(data, 0, 5);
            data = String.Format("{0:0000}", nVal).ToCharArray();

            return String.Format("{0}.{1}.{2}.{3}", data[0], data[1], data[2], data[3]);
        }
        /// <summary>
        /// The result is the eZimSnID description for the digit in cModel[0], then the character in
        /// cModel[1], then the eight nibbles of nSerial.
        /// </summary>
        public string GetSerialNumber()
        {
            int n = info.cModel[0] - 48;
            return String.Format("{0}{1}{2}", Extensions.GetEnumDescription((eZimSnID)n), (char)info.cModel[1], UintToByteString(info.nSerial));
        }
        public string GetBoardVer()
        {
            return UshortToByteString(info.ZimBDVersion);
        }
        public string GetBoardTypeString()
        {
            return Extensions.GetEnumDescription((eZimBoardType)(info.cModel[0] - 48));
        }
        public string GetZimTypeString()
        {
            return Extensions.GetEnumDescription((eZimType)(info.cModel[0] - 48));
        }
        public eZimBoardType GetBoardType()
        {
            return (eZimBoardType)(info.cModel[0] - 48);
        }
        public eZimType GetZIMType()
        {
            return (eZimType)(info.cModel[0] - 48);
        }
        public string GetFirmwareVer()
        {
            return UshortToByteString(info.ZimFWVersion);
        }
        public bool SetFirmwareVer(String str)
        {
            string ss;
            // 파일명에 있는 "." 을 제거  
            if (str.Length == 7)
            {
                ss = str.Replace(".", "");
            }
            else
            {
                ss = str;
            }

            if (ss.Length == 4)
            {
                info.ZimFWVersion = Convert.ToUInt16(ss);
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Same parsing as SetFirmwareVer, stored into ZimBDVersion instead.
        /// </summary>
        public bool SetBoardVer(String str)
        {
            string ss;
            // 파일명에 있는 "." 을 제거  
            if (str.Length == 7)
            {
                ss = str.Replace(".", "");
            }
            else
            {
                ss = str;
            }

            if (ss.Length == 4)
            {
                info.ZimBDVersion = Convert.ToUInt16(ss);
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// After spaces are removed, only 9 or 12 characters are accepted; with 12, the first three
        /// are skipped. The next character goes to cModel[1], and the following eight are each
        /// reduced by 48 and packed as nibbles, first one highest. So "A12345678" sets cModel[1] to
        /// 'A' and nSerial to 0x12345678, which UintToByteString turns back into "12345678". type
        /// is stored as its digit character, so 2 becomes '2'. Only a wrong length returns false.
        /// </summary>
        public bool SetSerialNumber(byte type, String str)
        {

            string ss;
            int key = 0;
            uint v = 0;
            int i;
            // 스페이커 제거 
            ss = str.Replace(" ", "");

            if (ss.Length != 9 &&
                ss.Length != 12)
            {
                return false;
            }

            if (ss.Length == 12)                   // 앞의 3 byte를 뺀다.
            {
                key = 3;
            }

            char[] cc = ss.ToCharArray();
            info.cModel[0] = (byte)(type + 48);
            info.cModel[1] = (byte)(cc[key] & 0xff);
            key++;

            v = 0;
            for (i = 0; i < 8; i++)
            {
                v += ((uint)(cc[key] & 0xff) - 48) << ((7 - i) * 4);
                key++;
            }
            info.nSerial = v;

            return true;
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

            this = (stZimCfg1100)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(stZimCfg1100));

            gch.Free();
        }

    }
}
