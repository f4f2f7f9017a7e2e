/*
 * Reads a ZMF result file in order. Open checks the version at the start of the file, marshals the
 * matching header into tmphead, and counts the whole records after it. read then returns those
 * records one by one from the current stream position, so Open must succeed first. Both methods
 * share fs and its position. Every failure path closes fs and sets it to null, so later reads
 * return false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// A ZMF result file: a marshalled header (stResHeader, or stResHeader1100 from version
    /// 1.1.0.0 on), then stDefBzaTestData records to the end of the file.
    /// </summary>
    public class FileResult
    {
        /// <summary>
        /// Holds a boxed stResHeader or stResHeader1100, so callers must check its runtime type
        /// before casting.
        /// </summary>
        public object tmphead;
        public FileStream fs;
        public long datacount;

        public bool Open(string filename, bool write)
        {
            try
            {
                fs = new FileStream(filename, FileMode.Open, write ? FileAccess.ReadWrite : FileAccess.Read);
                byte[] vb = new byte[Marshal.SizeOf(typeof(stVersion))];
                if (fs.Read(vb, 0, vb.Length) != vb.Length)
                {
                    Close();
                    return false;
                }
                stVersion ver = new stVersion(0);
                ver.ToWritePtr(vb);
                // The version is the first field of the header, so the stream is rewound and the
                // header is read from the start.
                fs.Position = 0;
                if (ver.Major * 1000 + ver.Minor * 100 + ver.Revision * 10 + ver.Build >= 1100)
                {
                    tmphead = ReadStruct(typeof(stResHeader1100));
                }
                else
                {
                    tmphead = ReadStruct(typeof(stResHeader));
                }
                if (tmphead == null)
                {
                    Close();
                    return false;
                }
                // Integer division leaves a partial trailing record out of the count.
                datacount = (fs.Length - fs.Position) / Marshal.SizeOf(typeof(stDefBzaTestData));
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        public bool read(ref stDefBzaTestData data)
        {
            object obj = ReadStruct(typeof(stDefBzaTestData));
            if (obj == null)
            {
                return false;
            }
            data = (stDefBzaTestData)obj;
            return true;
        }

        private object ReadStruct(Type type)
        {
            byte[] buff = new byte[Marshal.SizeOf(type)];
            // Returns null at end of file, on a short read, or after Close has cleared fs.
            if (fs == null || fs.Read(buff, 0, buff.Length) != buff.Length)
            {
                return null;
            }
            GCHandle gch = GCHandle.Alloc(buff, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(gch.AddrOfPinnedObject(), type);
            }
            finally
            {
                gch.Free();
            }
        }

        private void Close()
        {
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }
        }
    }
}
