/*
 * Reads a binary data file whose kind is set by its extension. Open picks the kind and, for .sdo,
 * .sde and .seo files, reads the header sections in file order, leaving the stream at the first
 * data record. Each ReadSmFileData call then returns the next fixed-size record for the header's
 * version and updates CurrBatchNo from it, or null at the end or on failure. Length and Position
 * let a caller track progress, and Close releases the file.
 */
namespace DataManager.CommClass
{
    using CommonLib;
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using LantaDor.Data;

    public class SmDataFileReader
    {
        /// <summary>
        /// Batch step of the last record read; 0 until one is read.
        /// </summary>
        private int _CurrBatchNo = 0;
        private LantaDor.Data.SMData.WEM_File_Seq[] _BatchSchs;
        private LantaDor.Data.SMData.stDefBatchSchInfo _BatchInfor;
        /// <summary>
        /// Read only when batch mode is on, so it stays null otherwise.
        /// </summary>
        private LantaDor.Data.SMData.stDefBatchSchStep[] _BatchSchSteps;
        private FileStream _FileStream = null;
        private eSmFileType _FileType;
        private LantaDor.Data.SMData.WEM_File_ResHeader _SmFileHeader;

        public bool Open(string filename)
        {
            try
            {
                // ReadWrite sharing lets another process keep writing the file while it is read.
                this._FileStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The false return for an unknown extension is not checked; _FileType then keeps
                // its earlier value, which is SDO for a new reader.
                this.SetFileType(Path.GetExtension(filename).ToLower());
                switch (this._FileType)
                {
                    case eSmFileType.SDO:
                    case eSmFileType.SDE:
                    case eSmFileType.SEO:
                        this.ReadSmFileHeader();
                        break;

                    case eSmFileType.WDF:
                        this.ReadWdfFileHeader();
                        break;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public void Close()
        {
            if (this._FileStream != null)
            {
                this._FileStream.Close();
            }
        }

        /// <summary>
        /// Reads the sections in the order they sit in the file; each read moves the shared stream
        /// on, so the order cannot change. The BinaryReader is not disposed, since disposing it
        /// would close the stream.
        /// </summary>
        private void ReadSmFileHeader()
        {
            BinaryReader binReader = new BinaryReader(this._FileStream);
            this._SmFileHeader = LantaDor.Data.SMData.SMDataReadFunc.ReadFileResHeader(binReader);
            this._BatchInfor = LantaDor.Data.SMData.SMDataReadFunc.ReadBatchInfo(binReader);
            // Step records exist only when nBatchOn is positive; the schedule read below uses
            // nSteps either way.
            if (this._BatchInfor.nBatchOn > 0)
            {
                this._BatchSchSteps = LantaDor.Data.SMData.SMDataReadFunc.ReadBatchStep(binReader, (int) this._BatchInfor.nSteps);
            }
            this._BatchSchs = LantaDor.Data.SMData.SMDataReadFunc.ReadBatchSch(binReader, (int) this._BatchInfor.nSteps);
        }

        /// <summary>
        /// Dispatches on the header version; versions other than 0, 1 and 2 return null, as do end
        /// of file and read failures.
        /// </summary>
        public byte[] ReadSmFileData()
        {
            byte[] buffer = null;
            switch (this._SmFileHeader.ver)
            {
                case 0:
                    buffer = this.ReadSmRawDatas0();
                    break;

                case 1:
                    buffer = this.ReadSmRawDatas1();
                    break;

                case 2:
                    buffer = this.ReadSmRawDatas2();
                    break;
            }
            return buffer;
        }

        /// <summary>
        /// Reads one record sized by Marshal.SizeOf of the version 0 struct, so each successful
        /// call advances the stream by that many bytes.
        /// </summary>
        private byte[] ReadSmRawDatas0()
        {
            byte[] buffer = null;
            // Saved so that an I/O or other failure rewinds to the record start and a later call
            // retries the same record.
            long position = this._FileStream.Position;
            try
            {
                BinaryReader binReader = new BinaryReader(this._FileStream);
                int num3 = Marshal.SizeOf(typeof(LantaDor.Data.SMData.stDefTestData0));
                buffer = binReader.ReadBytes(num3);
                // Decodes the bytes only to pick up the batch step; the caller still receives the
                // raw bytes.
                this._CurrBatchNo = CoSerialize.ByteArrToStruct<LantaDor.Data.SMData.stDefTestData0>(buffer).mData.mNormal.nBatStep;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (IOException)
            {
                this._FileStream.Position = position;
                return null;
            }
            catch (Exception)
            {
                this._FileStream.Position = position;
                return null;
            }
            return buffer;
        }

        /// <summary>
        /// Works like the version 0 reader, with the version 1 record size and layout.
        /// </summary>
        private byte[] ReadSmRawDatas1()
        {
            byte[] buffer = null;
            long position = this._FileStream.Position;
            try
            {
                BinaryReader binReader = new BinaryReader(this._FileStream);
                int num3 = Marshal.SizeOf(typeof(LantaDor.Data.SMData.stDefTestData1));
                buffer = binReader.ReadBytes(num3);
                this._CurrBatchNo = CoSerialize.ByteArrToStruct<LantaDor.Data.SMData.stDefTestData1>(buffer).mData.mNormal.nBatStep;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (IOException)
            {
                this._FileStream.Position = position;
                return null;
            }
            catch (Exception)
            {
                this._FileStream.Position = position;
                return null;
            }
            return buffer;
        }

        /// <summary>
        /// Works like the version 0 reader, with the version 2 record size and layout.
        /// </summary>
        private byte[] ReadSmRawDatas2()
        {
            byte[] buffer = null;
            long position = this._FileStream.Position;
            try
            {
                BinaryReader binReader = new BinaryReader(this._FileStream);
                int num3 = Marshal.SizeOf(typeof(LantaDor.Data.SMData.stDefTestData2));
                buffer = binReader.ReadBytes(num3);
                this._CurrBatchNo = CoSerialize.ByteArrToStruct<LantaDor.Data.SMData.stDefTestData2>(buffer).mData.mNormal.nBatStep;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (IOException)
            {
                this._FileStream.Position = position;
                return null;
            }
            catch (Exception)
            {
                this._FileStream.Position = position;
                return null;
            }
            return buffer;
        }

        private void ReadWdfFileHeader()
        {
        }

        /// <summary>
        /// Maps a lowercase extension to a file kind; any other extension returns false and leaves
        /// the kind unchanged.
        /// </summary>
        private bool SetFileType(string ext)
        {
            switch (ext)
            {
                case ".sdo":
                    this._FileType = eSmFileType.SDO;
                    break;

                case ".sde":
                    this._FileType = eSmFileType.SDE;
                    break;

                case ".seo":
                    this._FileType = eSmFileType.SEO;
                    break;

                case ".wdf":
                    this._FileType = eSmFileType.WDF;
                    break;

                default:
                    return false;
            }
            return true;
        }

        public int CurrBatchNo
        {
            get
            {
                return this._CurrBatchNo;
            }
        }

        /// <summary>
        /// Length and Position both report 0 before a file is opened.
        /// </summary>
        public long Length
        {
            get
            {
                if (this._FileStream != null)
                {
                    return this._FileStream.Length;
                }
                return 0L;
            }
        }

        public long Position
        {
            get
            {
                if (this._FileStream != null)
                {
                    return this._FileStream.Position;
                }
                return 0L;
            }
        }

        public LantaDor.Data.SMData.stDefBatchSchInfo SmBatchInfor
        {
            get
            {
                return this._BatchInfor;
            }
        }

        public LantaDor.Data.SMData.WEM_File_Seq[] SmBatchSchs
        {
            get
            {
                return this._BatchSchs;
            }
        }

        public LantaDor.Data.SMData.stDefBatchSchStep[] SmBatchSchSteps
        {
            get
            {
                return this._BatchSchSteps;
            }
        }

        public LantaDor.Data.SMData.WEM_File_ResHeader SmFileHeader
        {
            get
            {
                return this._SmFileHeader;
            }
        }
        /// <summary>
        /// File kinds set from the extension by SetFileType; only the first three are parsed by
        /// ReadSmFileHeader.
        /// </summary>
        public enum eSmFileType
        {
            SDO,
            SDE,
            SEO,
            WDF
        }
    }
}
