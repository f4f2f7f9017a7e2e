/*
 * Writes a binary data file by appending serialized structs and raw bytes in call order. Create
 * must succeed first. Each Write method then adds its bytes at the current stream position and
 * returns false on any exception, so the caller must call them in the order a reader of the file
 * expects.
 */
namespace DataManager.CommClass
{
    using CommonLib;
    using System;
    using System.IO;
    using LantaDor.Data;

    public class SmDataFileWriter
    {
        private FileStream _FileStream = null;

        public void Close()
        {
            if (this._FileStream != null)
            {
                this._FileStream.Close();
            }
        }

        /// <summary>
        /// Creates missing parent folders, then creates or truncates the file; Read sharing lets a
        /// reader open it while writing goes on.
        /// </summary>
        public bool Create(string filename)
        {
            try
            {
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(filename)) && !Directory.Exists(Path.GetDirectoryName(filename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }
                this._FileStream = File.Open(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool WriteSmBatchInfor(LantaDor.Data.SMData.stDefBatchSchInfo batchinfor)
        {
            try
            {
                byte[] buffer = CoSerialize.StructureToByteArray(batchinfor);
                this._FileStream.Write(buffer, 0, buffer.Length);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes mTech, mInfo and then every mTask entry back to back with no count or length
        /// prefix, so a reader must already know how many tasks follow.
        /// </summary>
        public bool WriteSmBatchSch(LantaDor.Data.SMData.WEM_File_Seq batchsch)
        {
            try
            {
                byte[] buffer = CoSerialize.StructureToByteArray(batchsch.mTech);
                this._FileStream.Write(buffer, 0, buffer.Length);
                buffer = CoSerialize.StructureToByteArray(batchsch.mInfo);
                this._FileStream.Write(buffer, 0, buffer.Length);
                for (int i = 0; i < batchsch.mTask.Length; i++)
                {
                    buffer = CoSerialize.StructureToByteArray(batchsch.mTask[i]);
                    this._FileStream.Write(buffer, 0, buffer.Length);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the bytes unchanged, so a record read as raw bytes can be copied across as it is.
        /// </summary>
        public bool WriteSmData(byte[] data)
        {
            try
            {
                this._FileStream.Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool WriteSmFileHeader(LantaDor.Data.SMData.WEM_File_ResHeader header)
        {
            try
            {
                byte[] buffer = CoSerialize.StructureToByteArray(header);
                this._FileStream.Write(buffer, 0, buffer.Length);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
