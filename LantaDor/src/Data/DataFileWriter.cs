/*
 * Writes measurement data files whose layout depends on the file type fixed in the constructor.
 * WRD files get a BinaryFormatter-serialized DataFileHeader and DataHeader followed by
 * BinaryWriter records, while RFD, SDO, SDE and SEO files get raw structure bytes. A caller calls
 * Create or Open, then a WriteHeader overload, then WriteData or WriteBinaryData once per record,
 * and finally Close. All methods share _FileStream and DataCount. Open and WriteHeader(DataHeader)
 * record where the DataHeader sits, so Close can seek back and rewrite it with the final record
 * count and end time. Most methods catch exceptions and report failure as false.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace LantaDor.Data
{
    public class DataFileWriter
    {
        #region Define
        /// <summary>
        /// Single stream used by every read and write; opened by Create or Open and closed only by
        /// Close.
        /// </summary>
        private FileStream _FileStream;
        private BinaryFormatter _BinaryFormatter;

        /// <summary>
        /// Chooses the header and record layout in WriteHeader() and WriteData(object); set only in
        /// the constructor, so Open does not change it.
        /// </summary>
        private DataFileReader.eFileType _FileType;
        /// <summary>
        /// Its Version string selects the record layout in WriteBinaryData(UnitRawData); set by
        /// Open, WriteHeader(DataFileHeader) or the FileHeader property.
        /// </summary>
        private DataFileHeader _FileHeader;
        /// <summary>
        /// Only its DataCount and EndTime are used; the parameterless WriteHeader copies them into
        /// a new header for WRD files.
        /// </summary>
        private DataHeader _DataHeader;
        private RfdDataFile.RfdHeader _RfdHeader;
        /// <summary>
        /// Raw header bytes written unchanged by the parameterless WriteHeader for SDO, SDE and SEO
        /// files.
        /// </summary>
        private byte[] _SmHeader;
        #endregion

        #region Prop
        /// <summary>
        /// Incremented only by the WriteBinaryData overloads, including WriteData on WRD files, and
        /// not by RFD result, SM or GridCycRowData writes; Open loads the stored count so appended
        /// records continue it.
        /// </summary>
        public long DataCount { get; private set; }

        public DataFileHeader FileHeader { get { return _FileHeader; } set { _FileHeader = value; } }
        /// <summary>
        /// These write-only setters feed the parameterless WriteHeader, so they must be used before
        /// it.
        /// </summary>
        public DataHeader DataHeader { set { _DataHeader = value; } }
        public RfdDataFile.RfdHeader RfdHeader { set { _RfdHeader = value; } }
        public byte[] SmHeader { set { _SmHeader = value; } }
        #endregion

        #region Constructor
        /// <summary>
        /// DataCount starts at zero for a new file; Open replaces it with the stored count.
        /// </summary>
        public DataFileWriter(DataFileReader.eFileType filetype = DataFileReader.eFileType.WRD)
        {
            _BinaryFormatter = new BinaryFormatter();
            _FileType = filetype;
            DataCount = 0;
        }
        #endregion

        #region file open/close
        /// <summary>
        /// File Create
        /// </summary>
        /// <param name="filename">file path and name</param>
        /// <returns></returns>
        public bool Create(string filename)
        {
            try
            {
                // Path.GetDirectoryName is empty for a bare file name, and then no folder is
                // created and the file goes in the current directory.
                if(!string.IsNullOrEmpty(Path.GetDirectoryName(filename)) && !Directory.Exists(Path.GetDirectoryName(filename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }
                // FileMode.Create truncates an existing file, and FileShare.Read lets other
                // readers open it while it is written. On any exception the method returns false
                // and _FileStream keeps its previous value.
                _FileStream = File.Open(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Open File
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool Open(string filename)
        {
            try
            {
                // The file must start with a serialized DataFileHeader followed by a DataHeader;
                // otherwise deserialization or the casts fail and false is returned.
                _FileStream = File.Open(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                BinaryFormatter bf = new BinaryFormatter();
                _FileHeader = (DataFileHeader)bf.Deserialize(_FileStream);
                // Remembering where the DataHeader starts lets Close rewrite it in place with the
                // updated count.
                _BinHeaderPos = _FileStream.Position;
                DataHeader head = (DataHeader)bf.Deserialize(_FileStream);
                // Continuing from the stored count keeps DataCount correct after new records are
                // appended.
                DataCount = head.DataCount;
                _DataStartPos = _FileStream.Position;
                // New records are appended after everything the file already holds.
                _FileStream.Seek(0, SeekOrigin.End);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Offset of the serialized DataHeader; -1 means unknown, and then Close skips rewriting
        /// the header.
        /// </summary>
        private long _BinHeaderPos = -1;
        /// <summary>
        /// Offset just after the DataHeader, where records begin; ReadPrevTime returns -1 once the
        /// position is at or before it.
        /// </summary>
        private long _DataStartPos = -1;

        #endregion

        #region Header
        /// <summary>
        /// write File Header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public bool WriteHeader(DataFileHeader header)
        {
            try
            {
                // Stored so that WriteBinaryData(UnitRawData) can read its Version; no offset is
                // recorded here.
                _FileHeader = header;
                _BinaryFormatter.Serialize(_FileStream, header);
            }
            catch(Exception) { return false; }
            return true;
        }
        /// <summary>
        /// Write Data Header
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public bool WriteHeader(DataHeader header)
        {
            try
            {
                // Only this overload and Open set both offsets; the other WriteHeader overloads do
                // not, so after them Close has no header offset to rewrite.
                _BinHeaderPos = _FileStream.Position;
                _BinaryFormatter.Serialize(_FileStream, header);
                _DataStartPos = _FileStream.Position;
            }
            catch (Exception) { return false; }
            return true;
        }
        /// <summary>
        /// Writes both headers in order, but it stores neither _FileHeader nor the header offsets,
        /// so FileHeader must be set separately for WriteBinaryData(UnitRawData).
        /// </summary>
        public bool WriteHeader(DataFileHeader fileheader, DataHeader dataheader)
        {
            try
            {
                _BinaryFormatter.Serialize(_FileStream, fileheader);
                _BinaryFormatter.Serialize(_FileStream, dataheader);
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Write Header(if RFD Write RfdHeader, if WRD Write File+DataHeader)
        /// </summary>
        /// <returns></returns>
        public bool WriteHeader()
        {
            try
            {
                // The matching setters must be used first: FileHeader and DataHeader for WRD,
                // RfdHeader for RFD, SmHeader for SDO, SDE and SEO. A missing WRD header throws
                // here and returns false. WCD returns false without writing, and any other type
                // writes nothing and returns true.
                switch (_FileType)
                {
                    case DataFileReader.eFileType.WRD:
                        var header = CommonLib.CoSerialize.Clone(_FileHeader);
                        header.Version = "1.3.0.0";
                        // Only DataCount and EndTime are carried over; every other DataHeader
                        // field keeps its default.
                        var stdh = new DataHeader();
                        stdh.DataCount = _DataHeader.DataCount;
                        stdh.EndTime = _DataHeader.EndTime;

                        _BinaryFormatter.Serialize(_FileStream, header);
                        _BinaryFormatter.Serialize(_FileStream, stdh);
                        break;
                    case DataFileReader.eFileType.WCD:
                        return false;
                    case DataFileReader.eFileType.RFD:
                        WriteHeader(_RfdHeader);
                        break;
                    case DataFileReader.eFileType.SDO:
                    case DataFileReader.eFileType.SDE:
                    case DataFileReader.eFileType.SEO:
                        WriteHeader(_SmHeader);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception) { return false; }
            return true;
        }

        public bool WriteHeader(RfdDataFile.RfdHeader header)
        {
            try
            {
                // The header is stamped version 2, and both years are stored as offsets from 1900,
                // so a year of 2000 is written as 100.
                header.Ver = 2;
                header.syear -= (short)1900;
                header.eyear -= (short)1900;
                var headerbuff = CommonLib.CoSerialize.StructureToByteArray(header);
                _FileStream.Write(headerbuff, 0, headerbuff.Length);
            }
            catch (Exception) { return false; }
            return true;
        }
        public bool WriteHeader(byte[] header)
        {
            try
            {
                // Bytes are written exactly as given, and DataCount is unchanged because this is a
                // header.
                _FileStream.Write(header, 0, header.Length);
            }
            catch (Exception) { return false; }
            return true;
        }
        #endregion

        #region Data
        /// <summary>
        /// Write Record Data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool WriteData(object data)
        {
            try
            {
                switch (_FileType)
                {
                    case DataFileReader.eFileType.WRD:
                        if (data is UnitRawData)
                        {
                            WriteBinaryData((UnitRawData)data, "1.3.0.0");
                        }
                        else return false;
                        break;
                    case DataFileReader.eFileType.RFD:
                        WriteData((RfdDataFile.ResultData)data);
                        break;
                    case DataFileReader.eFileType.SDO:
                    case DataFileReader.eFileType.SDE:
                    case DataFileReader.eFileType.SEO:
                        WriteSmData(data);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception) { return false; }
            return true;
        }
        public bool WriteData(RfdDataFile.ResultData data)
        {
            try
            {
                // Each result structure is converted to bytes and written with no counting or
                // flush.
                var headerbuff = CommonLib.CoSerialize.StructureToByteArray(data);
                _FileStream.Write(headerbuff, 0, headerbuff.Length);
            }
            catch (Exception) { return false; }
            return true;
        }

        public bool WriteSmData(object data)
        {
            try
            {
                // Accepts any object; if the conversion to bytes throws, the method returns false.
                var headerbuff = CommonLib.CoSerialize.StructureToByteArray(data);
                _FileStream.Write(headerbuff, 0, headerbuff.Length);
            }
            catch (Exception) { return false; }
            return true;
        }
        /// <summary>
        /// Write GridCycRowData Data
        /// </summary>
        /// <param name="gcrd"></param>
        /// <returns></returns>
        public bool WriteData(GridCycRowData gcrd)
        {
            try
            {
                // Disposing this BinaryWriter would also close _FileStream, so it is left
                // undisposed; the same holds in the record writers below.
                BinaryWriter bw = new BinaryWriter(_FileStream);
                // The End flag is written first. When it is true nothing else follows and false is
                // returned, so a true flag stands alone as the end of the rows.
                bw.Write(gcrd.End);
                if (gcrd.End)
                    return false;
                // The fields follow in a fixed order that any reader must match; this method
                // neither counts nor flushes.
                bw.Write(gcrd.Index);
                bw.Write(gcrd.CycNo);
                bw.Write(gcrd.ChgQ);
                bw.Write(gcrd.DchgQ);
                bw.Write(gcrd.AccQ);
                bw.Write(gcrd.ChgE);
                bw.Write(gcrd.DchgE);
                bw.Write(gcrd.AccE);
                bw.Write(gcrd.CEff);
                bw.Write(gcrd.EEff);
                bw.Write(gcrd.MaxV);
                bw.Write(gcrd.ChgLV);
                bw.Write(gcrd.DchgLV);
                bw.Write(gcrd.ChgQs);
                bw.Write(gcrd.DchgQs);
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Write Binary Data
        /// </summary>
        /// <param name="urd"></param>
        /// <returns></returns>
        public bool WriteBinaryData1100(UnitRawData urd)
        {
            try
            {
                BinaryWriter bw = new BinaryWriter(_FileStream);
                bw.Write(urd.Channel);
                bw.Write(urd.TestTime.Ticks);
                bw.Write(urd.StepTime.Ticks);
                bw.Write(urd.CycleTime.Ticks);
                bw.Write(urd.StepIndex);
                bw.Write(urd.TotalStep);
                bw.Write(urd.CycleIndex);
                bw.Write((byte)urd.RunStatus);
                bw.Write((byte)urd.RunningStatus);
                bw.Write((byte)urd.CellStatus);
                bw.Write(urd.IRange);
                bw.Write(urd.IRangeString);
                bw.Write(urd.Voltage);
                bw.Write(urd.Current);
                bw.Write(urd.Auxiliary);
                bw.Write(urd.Temperature);
                bw.Write(urd.Ocp);

                // Each record is counted and then flushed straight away.
                DataCount++;
                _FileStream.Flush();
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Write Binary Data
        /// </summary>
        /// <param name="urd"></param>
        /// <returns></returns>
        public bool WriteBinaryData1200(UnitRawData urd, int index)
        {
            try
            {
                BinaryWriter bw = new BinaryWriter(_FileStream);
                // Offset where this record starts. It is written as the record's last field, so
                // ReadPrevTime can jump from the end of the record back to its start.
                var nextpos = _FileStream.Position;
                // The caller's index and the current wall-clock ticks lead the record;
                // ReadPrevTime reads back exactly these two values.
                bw.Write(index);
                bw.Write(DateTime.Now.Ticks);
                bw.Write(urd.Channel);
                bw.Write(urd.TestTime.Ticks);
                bw.Write(urd.StepTime.Ticks);
                bw.Write(urd.CycleTime.Ticks);
                bw.Write(urd.StepIndex);
                bw.Write(urd.TotalStep);
                bw.Write(urd.CycleIndex);
                bw.Write((byte)urd.RunStatus);
                bw.Write((byte)urd.RunningStatus);
                bw.Write((byte)urd.CellStatus);
                bw.Write(urd.IRange);
                bw.Write(urd.IRangeString);
                bw.Write(urd.Voltage);
                bw.Write(urd.Current);
                bw.Write(urd.ChargeQ);
                bw.Write(urd.DischargeQ);
                bw.Write(urd.ChargeE);
                bw.Write(urd.DischargeE);
                bw.Write(urd.Auxiliary);
                bw.Write(urd.Temperature);
                bw.Write(urd.Ocp);
                bw.Write(nextpos);
                DataCount++;
                _FileStream.Flush();
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Write Binary Data
        /// </summary>
        /// <param name="urd"></param>
        /// <returns></returns>
        public bool WriteBinaryData1300(UnitRawData urd)
        {
            try
            {
                BinaryWriter bw = new BinaryWriter(_FileStream);
                bw.Write(DateTime.Now.Ticks);
                bw.Write(urd.Channel);
                bw.Write(urd.TestTime.Ticks);
                bw.Write(urd.StepTime.Ticks);
                bw.Write(urd.CycleTime.Ticks);
                bw.Write(urd.StepIndex);
                bw.Write(urd.TotalStep);
                bw.Write(urd.CycleIndex);
                bw.Write((byte)urd.RunStatus);
                bw.Write((byte)urd.RunningStatus);
                bw.Write((byte)urd.CellStatus);
                bw.Write(urd.IRange);
                bw.Write(urd.IRangeString);
                bw.Write(urd.Voltage);
                bw.Write(urd.Current);
                bw.Write(urd.ChargeQ);
                bw.Write(urd.DischargeQ);
                bw.Write(urd.ChargeE);
                bw.Write(urd.DischargeE);
                bw.Write(urd.Auxiliary);
                bw.Write(urd.Temperature);
                bw.Write(urd.Ocp);

                DataCount++;
                _FileStream.Flush();
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Write Binary Data
        /// </summary>
        /// <param name="urd"></param>
        /// <returns></returns>
        public bool WriteBinaryData(UnitRawData urd)
        {
            bool ret = false;
            if (_FileHeader.Version == "1.1.0.0")
            {
                ret = WriteBinaryData1100(urd);
            }
            else if (_FileHeader.Version == "1.2.0.0")
            {
                // The index is fixed at 0 on this path; a different index requires calling
                // WriteBinaryData1200 directly.
                ret = WriteBinaryData1200(urd, 0);
            }
            else
            {
                ret = WriteBinaryData1300(urd);
            }
            return ret;
        }
        /// <summary>
        /// Same dispatch, driven by the caller's version string instead of the file header.
        /// </summary>
        public bool WriteBinaryData(UnitRawData urd, string version)
        {
            bool ret = false;
            if (version == "1.1.0.0")
            {
                ret = WriteBinaryData1100(urd);
            }
            else if (version == "1.2.0.0")
            {
                ret = WriteBinaryData1200(urd, 0);
            }
            else
            {
                ret = WriteBinaryData1300(urd);
            }
            return ret;
        }
        public bool WriteBinaryData(byte[] buff)
        {
            try
            {
                // The buffer counts as one record whatever its length, and Flush(true) also asks
                // the operating system to write it to disk.
                _FileStream.Write(buff, 0, buff.Length);
                DataCount++;
                _FileStream.Flush(true);
            }
            catch (Exception) { return false; }
            return true;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Write Log File Tail
        /// </summary>
        /// <param name="tail"></param>
        /// <returns></returns>
        public bool WriteTail(DataFileTail tail)
        {
            try
            {
                // The tail follows the last record, and Close leaves it untouched because it
                // rewrites only the DataHeader.
                _BinaryFormatter.Serialize(_FileStream, tail);
            }
            catch (Exception) { return false; }
            return true;
        }
        #endregion

        public void Close()
        {
            try
            {
                // The rewrite happens only if the header offset is known and lies inside the file.
                // The header is read back, given the final count and the current time as end
                // ticks, and serialized again at the same offset.
                if (_BinHeaderPos >= 0 && _BinHeaderPos < _FileStream.Length)
                {
                    _FileStream.Position = _BinHeaderPos;
                    BinaryFormatter bf = new BinaryFormatter();
                    DataHeader header = (DataHeader)bf.Deserialize(_FileStream);
                    header.DataCount = DataCount;
                    header.EndTime = DateTime.Now.Ticks;
                    _FileStream.Position = _BinHeaderPos;
                    bf.Serialize(_FileStream, header);
                }
            }
            catch(Exception) { }
            finally
            {
                // Any error during the rewrite is swallowed, but the stream is closed in every
                // case.
                _FileStream.Close();
            }
        }

        public int ReadPrevTime(out long writeTimeTick)
        {
            int ret = -1;
            writeTimeTick = 0;
            if(_FileStream.Position <= _DataStartPos) return ret;
            _FileStream.Seek(-8, SeekOrigin.Current);
            BinaryReader br = new BinaryReader(_FileStream);
            _FileStream.Position = br.ReadInt64();
            ret = br.ReadInt32();
            writeTimeTick = br.ReadInt64();
            // The position returns to the end so that later writes still append.
            _FileStream.Seek(0, SeekOrigin.End);
            return ret;
        }
    }    
}
