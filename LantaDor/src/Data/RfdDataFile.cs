/*
 * Reads and writes a binary file made of one fixed-layout header followed by fixed-size data
 * records placed back to back. CoSerialize turns byte buffers into the sequential structs below
 * and back. ReadHeader peeks at the first 16-bit value to pick one of three header layouts and
 * widens the two older ones into RfdHeader, so callers get only the newest shape. WriterHeader
 * serializes that same RfdHeader shape. Record I/O is positional: ReadData and WriteData each move
 * one ResultData at the stream's current position, so the header must be handled first. Years are
 * stored on disk as an offset from 1900 and converted on both paths.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using CommonLib;

namespace LantaDor.Data
{
    // RFD file structure
    // This file contains channel raw data too.
    // RFD file = header record + raw data list
    public class RfdDataFile
    {
        #region  RFD file structure defaine
        /// <summary>
        /// Layout used for any first value other than 1 or 2. It has no Ver field, so its first
        /// bytes are the start year itself, and its schfilename holds only 14 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        public struct OldRfdHeader
        {
            /* 실험 시각*/
            public Int16 syear;      /* 0: 시작시각 'YY', 1: 'MM', 2: 'DD', 3: 'HH', 4: 'MM', 5:'SS' */
            public Int16 smonth;
            public Int16 sday;
            public Int16 shh;
            public Int16 smm;
            public float ssec;       /* float[2] { 실험 시각, second } */
            public Int16 eyear;      /* 6: 종료시각 'YY', 7: 'MM', 8: 'DD', 9: 'HH', 10: 'MM', 11:'SS' */
            public Int16 emonth;
            public Int16 eday;
            public Int16 ehh;
            public Int16 emm;
            public float esec;       /* float[2] { 실험 시각, second } */

            // Data(Conditon)
            public float weight;     /* float[1] { 시료 무게 } */

            /* File name */
            /* 실험조건 파일명 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public sbyte[] schfilename;

            /* Sample number */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public sbyte[] sampleno;

            /* 사용자 ID(8) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public sbyte[] tester;

            /* Cycler ID(16) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public sbyte[] CycMaker;

            /* Milli-second(mS) */
            public Int32 smillitm;

            /* Add memo(100) - maker, recipe, etc..(0625 시료특성표시) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public sbyte[] memo;

        };

        /// <summary>
        /// Like OldRfdHeader but led by Ver and with an 80-byte schfilename. It lacks crate, which
        /// ReadHeader fills with 0 when converting.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        public struct RfdHeaderV1
        {
            /* 실험 시각*/
            public Int16 Ver;
            public Int16 syear;      /* 0: 시작시각 'YY', 1: 'MM', 2: 'DD', 3: 'HH', 4: 'MM', 5:'SS' */
            public Int16 smonth;
            public Int16 sday;
            public Int16 shh;
            public Int16 smm;
            public float ssec;       /* float[2] { 실험 시각, second } */
            public Int16 eyear;      /* 6: 종료시각 'YY', 7: 'MM', 8: 'DD', 9: 'HH', 10: 'MM', 11:'SS' */
            public Int16 emonth;
            public Int16 eday;
            public Int16 ehh;
            public Int16 emm;
            public float esec;       /* float[2] { 실험 시각, second } */

            // Data(Conditon)
            public float weight;     /* float[1] { 시료 무게 } */

            /* File name */
            /* 실험조건 파일명 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public sbyte[] schfilename;

            /* Sample number */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public sbyte[] sampleno;

            /* 사용자 ID(8) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public sbyte[] tester;

            /* Cycler ID(16) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public sbyte[] CycMaker;

            /* Milli-second(mS) */
            public Int32 smillitm;

            /* Add memo(100) - maker, recipe, etc..(0625 시료특성표시) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public sbyte[] memo;

        };

        /// <summary>
        /// Version-2 layout and the in-memory form every header read is converted into. Field order
        /// and the SizeConst values define the bytes on disk, so reordering or resizing a field
        /// changes Marshal.SizeOf and moves where the first record starts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        public struct RfdHeader
        {
            /// <summary>
            /// ReadHeader reads this word first to choose a layout; the value 2 selects this
            /// struct.
            /// </summary>
            public Int16 Ver;
            /* 실험 시각*/
            public Int16 syear;      /* 0: 시작시각 'YY', 1: 'MM', 2: 'DD', 3: 'HH', 4: 'MM', 5:'SS' */
            public Int16 smonth;
            public Int16 sday;
            public Int16 shh;
            public Int16 smm;
            public float ssec;       /* float[2] { 실험 시각, second } */
            public Int16 eyear;      /* 6: 종료시각 'YY', 7: 'MM', 8: 'DD', 9: 'HH', 10: 'MM', 11:'SS' */
            public Int16 emonth;
            public Int16 eday;
            public Int16 ehh;
            public Int16 emm;
            public float esec;       /* float[2] { 실험 시각, second } */

            // Data(Conditon)
            public float weight;     /* float[1] { 시료 무게 } */
            /// <summary>
            /// Exists only in this layout; ReadHeader sets it to 0.0 for headers read from older
            /// layouts.
            /// </summary>
            public float crate;      /* float[1] { C-Rate} */

            /* File name */
            /* 실험조건 파일명 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public sbyte[] schfilename;

            /* Sample number */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public sbyte[] sampleno;

            /* 사용자 ID(8) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public sbyte[] tester;

            /* Cycler ID(16) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public sbyte[] CycMaker;

            /* Milli-second(mS) */
            public Int32 smillitm;

            /* Add memo(100) - maker, recipe, etc..(0625 시료특성표시) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public sbyte[] memo;
        };

        /// <summary>
        /// Every field is 4 bytes, so the sequential layout has no padding and Marshal.SizeOf gives
        /// 28 × 4 = 112 bytes per record. The private outtype and outvalue are still marshalled and
        /// count toward that size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        public struct ResultData
        {
            public float timepoint;
            public float current;
            public float voltage;
            public float voltage2;
            public float voltage3;
            public float capacity;
            public float power;
            public float load;
            public float voltrate;
            public float voltrate2;
            public float temp;
            public float chgcapacity;
            public float discapacity;
            public float nou;
            public float chgcapacityunit;
            public float discapacityunit;
            /// <summary>
            /// This unsigned field, like cycleno and stepno below, is 4 bytes, the same as the
            /// floats around it, so the record stays evenly 4-byte aligned.
            /// </summary>
            public UInt32 CheckSum;
            public float chgpower;
            public float dispower;
            public float aux2voltage;
            public float chgenergy;
            public float disenergy;
            public float ch_disenergy;
            public float timeduration;
            public UInt32 cycleno;
            public UInt32 stepno;
            Int32 outtype;
            float outvalue;
        };
        #endregion

        #region Static Methods
        // Read header
        public static bool ReadHeader(Stream fs, ref RfdHeader header)
        {
            // Fills header from offset 0 and returns true. It returns false on a short read or any
            // exception, and header should not be relied on after false.
            try
            {
                byte[] buf = null;

                // The reader is not disposed, which leaves fs open for later ReadData calls on the
                // same stream.
                BinaryReader br = new BinaryReader(fs);
                // The version word is read only to choose a layout. Fewer than two bytes throws
                // EndOfStreamException, which is caught below. The stream must be seekable,
                // because the next line rewinds so that the whole struct, Ver included, is read
                // from offset 0.
                short ver = br.ReadInt16();
                br.BaseStream.Seek(0, SeekOrigin.Begin);
                if (ver == 0x0002)
                {
                    int len = Marshal.SizeOf(typeof(RfdHeader));
                    buf = new byte[len];
                    // Any count short of the full struct size, such as a file cut off inside the
                    // header, makes the method return false.
                    if (br.Read(buf, 0, len) != len)
                    {
                        return false;
                    }
                    header = CoSerialize.ByteArrToStruct<RfdHeader>(buf);
                    // Stored years are offsets from 1900. WriterHeader subtracts the same amount,
                    // so a version-2 header read and then written keeps its year bytes.
                    header.syear += (short)1900;
                    header.eyear += (short)1900;
                }
                else if (ver == 0x0001)
                {
                    int len = Marshal.SizeOf(typeof(RfdHeaderV1));
                    buf = new byte[len];
                    if (br.Read(buf, 0, len) != len)
                    {
                        return false;
                    }
                    RfdHeaderV1 v1 = CoSerialize.ByteArrToStruct<RfdHeaderV1>(buf);
                    // The older layouts differ in size and field offsets, not only in crate, so
                    // fields are copied one by one instead of reinterpreting the bytes.
                    header.Ver = 1;
                    header.syear = v1.syear;
                    header.smonth = v1.smonth;
                    header.sday = v1.sday;
                    header.shh = v1.shh;
                    header.smm = v1.smm;
                    header.ssec = v1.ssec;
                    header.eyear = v1.eyear;
                    header.emonth = v1.emonth;
                    header.eday = v1.eday;
                    header.ehh = v1.ehh;
                    header.emm = v1.emm;
                    header.esec = v1.esec;
                    header.weight = v1.weight;
                    header.crate = 0.0f;
                    header.smillitm = v1.smillitm;
                    // The arrays are allocated at the RfdHeader SizeConst sizes so the result
                    // matches the version-2 layout. For version 1, each Array.Copy fills its
                    // target completely.
                    header.schfilename = new sbyte[80];
                    header.sampleno = new sbyte[10];
                    header.tester = new sbyte[8];
                    header.CycMaker = new sbyte[16];
                    header.memo = new sbyte[100];
                    Array.Copy(v1.schfilename, header.schfilename, 80);
                    Array.Copy(v1.sampleno, header.sampleno, 10);
                    Array.Copy(v1.tester, header.tester, 8);
                    Array.Copy(v1.CycMaker, header.CycMaker, 16);
                    Array.Copy(v1.memo, header.memo, 100);
                    header.syear += (short)1900;
                    header.eyear += (short)1900;
                }
                else
                {
                    // Version 0 and every unrecognised value land here. Because this layout has no
                    // Ver field, the word just peeked was really syear, and it is read again as
                    // part of the struct.
                    int len = Marshal.SizeOf(typeof(OldRfdHeader));
                    buf = new byte[len];
                    if (br.Read(buf, 0, len) != len)
                    {
                        return false;
                    }
                    OldRfdHeader old = CoSerialize.ByteArrToStruct<OldRfdHeader>(buf);
                    // 0 marks a header converted from the old layout and matches the version-0
                    // branch of GetRecordCount.
                    header.Ver = 0;
                    header.syear = old.syear;
                    header.smonth = old.smonth;
                    header.sday = old.sday;
                    header.shh = old.shh;
                    header.smm = old.smm;
                    header.ssec = old.ssec;
                    header.eyear = old.eyear;
                    header.emonth = old.emonth;
                    header.eday = old.eday;
                    header.ehh = old.ehh;
                    header.emm = old.emm;
                    header.esec = old.esec;
                    header.weight = old.weight;
                    header.crate = 0.0f;
                    header.smillitm = old.smillitm;
                    header.schfilename = new sbyte[80];
                    header.sampleno = new sbyte[10];
                    header.tester = new sbyte[8];
                    header.CycMaker = new sbyte[16];
                    header.memo = new sbyte[100];
                    // The old name field has only 14 bytes, so the remaining 66 bytes of the
                    // 80-byte array stay zero.
                    Array.Copy(old.schfilename, header.schfilename, 14);
                    Array.Copy(old.sampleno, header.sampleno, 10);
                    Array.Copy(old.tester, header.tester, 8);
                    Array.Copy(old.CycMaker, header.CycMaker, 16);
                    Array.Copy(old.memo, header.memo, 100);
                    header.syear += (short)1900;
                    header.eyear += (short)1900;
                }
            }
            catch (EndOfStreamException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        // Write header
        public static bool WriterHeader(FileStream fs, RfdHeader header)
        {
            // fs기록처리
            try
            {
                //write header
                header.syear -= (short)1900;
                // header is a struct passed by value, so subtracting 1900 from both years changes
                // only this copy, never the caller's. The year fields must hold full years, as
                // ReadHeader returns them, for the stored offsets to be correct.
                header.eyear -= (short)1900;
                // Writes at fs's current position with no seek, so it must run at offset 0 before
                // any record is written. Ver is written exactly as held in header; nothing here
                // changes it.
                byte[] buf = CoSerialize.StructureToByteArray(header);
                fs.Write(buf, 0, buf.Length);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        // Read Raw Data
        public static int ReadData(Stream fs, ref ResultData data)
        {
            // Reads the next record at the current position. Returns 0 on success, -1 when less
            // than a full record remains (including a clean end of file), and -2 on any exception.
            // data is assigned only on the 0 path, so callers can loop until a nonzero result.
            try
            {
                BinaryReader br = new BinaryReader(fs);
                // The size is 112 bytes. If the file ends with, say, 50 leftover bytes, the last
                // call reads and discards them and returns -1.
                int len = Marshal.SizeOf(typeof(ResultData));
                byte[] buf = new byte[len];
                if (br.Read(buf, 0, len) != len)
                {
                    return -1;
                }
                data = CoSerialize.ByteArrToStruct<ResultData>(buf);
            }
            catch (Exception)
            {
                return -2;
            }

            return 0;
        }

        // Write Raw Data
        public static bool WriteData(FileStream fs, ResultData data)
        {
            // Writes one record at fs's current position, so records land right after the header
            // only if WriterHeader ran first. Returns false on any exception.
            try
            {
                byte[] buf = CoSerialize.StructureToByteArray(data);
                fs.Write(buf, 0, buf.Length);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion


        private int GetRecordCount(FileStream fs, short version)
        {
            // Counts whole records from the total stream length, whatever the current position.
            // The header size for the given version is subtracted and the rest is divided by the
            // record size. The reader is used only to reach BaseStream.
            BinaryReader br = new BinaryReader(fs);
            // version takes the Ver values ReadHeader stores, where 0 stands for the old layout.
            if (version == 0x0000)
            {
                // rfd version 0 structure
                int headerSize = Marshal.SizeOf(typeof(OldRfdHeader));
                int dataSize = Marshal.SizeOf(typeof(RfdDataFile.ResultData));
                long len = br.BaseStream.Length;
                // A file shorter than its header gives 0 rather than a negative count.
                if (len < headerSize)
                {
                    return 0;
                }
                len = len - headerSize;
                // Integer division drops a trailing partial record. For example, a file holding
                // the header plus 250 bytes gives 250 / 112 = 2 records.
                return (int)(len / (long)dataSize);
            }
            else if(version == 0x0001)
            {
                int headerSize = Marshal.SizeOf(typeof(RfdHeaderV1));
                int dataSize = Marshal.SizeOf(typeof(RfdDataFile.ResultData));
                long len = br.BaseStream.Length;
                if (len < headerSize)
                {
                    return 0;
                }
                len = len - headerSize;
                return (int)(len / (long)dataSize);
            }
            else if(version == 0x0002)
            {
                // rfd version 2 structure
                int headerSize = Marshal.SizeOf(typeof(RfdDataFile.RfdHeader));
                int dataSize = Marshal.SizeOf(typeof(RfdDataFile.ResultData));
                long len = br.BaseStream.Length;
                if (len < headerSize)
                {
                    return 0;
                }
                len = len - headerSize;
                return (int)(len / (long)dataSize);
            }
            // Any version other than 0, 1 or 2 gives a count of 0.
            return 0;
        }
    }
}
