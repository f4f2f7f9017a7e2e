/*
 * Reads measurement result files in ten formats, picked by file extension, and turns each into a
 * shared header pair (DataFileHeader and DataHeader) followed by a series of per-record values.
 * Open or OpenMemoryStream sets _mainStream and _FileType and parses the headers. After that,
 * ReadDatas is called again and again, and each call consumes one record. Each call also updates
 * many private running fields (previous voltage, current, step, cycle, charge and energy totals)
 * that later calls rely on, so records must be read in order through one instance. When the cycle
 * number changes or the data ends, the totals gathered for that cycle are returned as a
 * UnitReportCycleData. OpenRead drives this loop to the end and stores every column in the public
 * arrays of the Open Data Information region, and Close releases whichever stream is current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using CommonLib;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Data
{
    /// <summary>
    /// All parsing state lives in instance fields and nothing resets it between files, so one
    /// instance should follow one file from Open to Close; a second Open on the same instance
    /// starts with the cycle, step and accumulated-charge values left by the first file.
    /// </summary>
    public class DataFileReader
    {
        /// <summary>
        /// Format tag set from the lower-cased extension in Open and OpenMemoryStream; it selects
        /// both the header parser and the per-record reader used by ReadDatas and ReadRawDatas.
        /// </summary>
        public enum eFileType
        {
            /// <summary>
            /// Default value of the enum (0), so an extension that matches no case leaves _FileType
            /// at WRD on a new instance, and the file is then parsed as WRD.
            /// </summary>
            WRD,
            /// <summary>
            /// Parsed with the same two-step header read as WRD; its records are finished report
            /// rows, and the unit conversion is chosen by the header's UnitCoulomb flag.
            /// </summary>
            WCD,
            /// <summary>
            /// Header and records are decoded by RfdDataFile; the header's end-time fields supply
            /// DataHeader.EndTime and the tail returned by ReadData.
            /// </summary>
            RFD,
            /// <summary>
            /// SDO, SDE and SEO share one header parser and one record reader, which then switches
            /// on the header version.
            /// </summary>
            SDO, // Ch Orginal Data
            SDE, // Ch Extented Data
            SEO, // Origianl + EIS Data
            /// <summary>
            /// Same block layout as the SM formats but with the version-0 header and WEM_File_Data
            /// records.
            /// </summary>
            WDF,
            /// <summary>
            /// Line-based text file: header sections first, then a "[Data]" section read through
            /// _streamReader.
            /// </summary>
            ZSharp,
            /// <summary>
            /// Text export whose first line decides which of three row layouts ReadTextDatas
            /// expects.
            /// </summary>
            CSV,
            /// <summary>
            /// Read through BZMData.FileResult, which reopens the file by name and supplies its own
            /// stream.
            /// </summary>
            ZMF
        }

        /// <summary>
        /// Source of every read. For ZMF it is replaced by the FileResult's stream, and most binary
        /// readers move it back to the record start after a failed read so that the next call tries
        /// the same bytes again.
        /// </summary>
        private Stream _mainStream = null;
        /// <summary>
        /// Set only by ReadZmfFileHeader; ReadBzaDatas and MakeZmfDataHeader read records and
        /// counts through it.
        /// </summary>
        private BZMData.FileResult _ZmfFile;

        /// <summary>
        /// Built once in the constructors; Read assigns a new binder to it on each call before
        /// deserializing.
        /// </summary>
        private BinaryFormatter _BinaryFormatter = null;

        /// <summary>
        /// Chosen before the header parse and used by every dispatch switch afterwards.
        /// </summary>
        private eFileType _FileType;
        /// <summary>
        /// Filled by RfdDataFile.ReadHeader through ref; its start fields feed TryDateTime and its
        /// end fields feed MakeRfdDataHeader and ReadData's tail.
        /// </summary>
        private RfdDataFile.RfdHeader _RfdHeader;
        /// <summary>
        /// Parsed header of SDO, SDE and SEO files; its ver field selects the record struct size,
        /// and HeadSize gives the offset where records begin.
        /// </summary>
        private Data.SMData.WEM_File_ResHeader _SmFileHeader;
        /// <summary>
        /// Parsed version-0 header of WDF files; HeadSize and LastTime are read from it the same
        /// way as for the SM formats.
        /// </summary>
        private Data.SMData.WEM_File_ResHeader0 _WdfFileHeader;
        /// <summary>
        /// Raw copy of the first HeadSize bytes of an SM file, exposed through SmHeader.
        /// </summary>
        private byte[] _SmHeader = null;
        /// <summary>
        /// Raw copy of the first HeadSize bytes of a WDF file.
        /// </summary>
        private byte[] _WdfHeader = null;

        //RFD
        private float _StepTime;
        /// <summary>
        /// Seconds since the current RFD cycle began, built by adding up timepoint differences and
        /// reset to 0 when the cycle number changes.
        /// </summary>
        private float _CycleTime;
        /// <summary>
        /// Starts at -1 so the first record of any format always counts as a cycle change, which
        /// resets the per-cycle fields from that record.
        /// </summary>
        private int _PrevCycNo = -1;
        /// <summary>
        /// Records seen in the current cycle. Cycle data is produced only when it is above 0, so a
        /// reader that has returned no records yields no cycle row at the end.
        /// </summary>
        private int _CycDataCnt;
        /// <summary>
        /// Cycle time of the previous record; subtracting it from the next record's cycle time
        /// gives the interval used to integrate charge.
        /// </summary>
        private TimeSpan _PrevCycTime = new TimeSpan(0);
        /// <summary>
        /// Test time of the last accepted WDF/SM record, used to reject records whose time does not
        /// advance.
        /// </summary>
        private TimeSpan _PrevTestTime = new TimeSpan(0);
        /// <summary>
        /// Step time of the previous WDF/SM record; when a later step time is smaller, a new step
        /// has begun.
        /// </summary>
        private TimeSpan _PrevStepTime = new TimeSpan(0);
        /// <summary>
        /// Charging (positive current) records in the current cycle; divisor for ChgVAvg.
        /// </summary>
        private int _CycChgDataCnt;
        /// <summary>
        /// Discharging (negative current) records in the current cycle; divisor for DChgVAvg.
        /// </summary>
        private int _CycDchgDataCnt;

        /// <summary>
        /// Last RFD timepoint in seconds. It starts at 0, so an RFD record whose timepoint is 0 or
        /// lower is reported as -2.
        /// </summary>
        private float _PrevTime;
        /// <summary>
        /// Last step number seen, starting at -1 so the first record always counts as a step
        /// change.
        /// </summary>
        private int _StepNo = -1;
        /// <summary>
        /// RFD step counter, incremented on every change of step number because RFD records carry
        /// no total-step value.
        /// </summary>
        private int _TotalStep;
        /// <summary>
        /// For WRD it holds the last TotalStep read from the file; the WDF and SM readers instead
        /// increment it as their own step counter, starting from -1.
        /// </summary>
        private int _PrevTotalStep = -1;
        /// <summary>
        /// Previous voltage as chosen by CalcPrevV, or the first voltage of a step for the RFD and
        /// version-2 readers.
        /// </summary>
        private double _PrevVolt;
        /// <summary>
        /// Previous current. CalcAvgI averages it with the new current, and a value of 0 at a step
        /// change makes the new step's voltage the OCP in the RFD and WRD version-2 readers.
        /// </summary>
        private double _PrevCurr;
        /// <summary>
        /// Capacity of the first record of an RFD step.
        /// </summary>
        private float _PrevCap;
        /// <summary>
        /// True until the first cycle row is produced; that row fixes _Q0 so the first cycle's
        /// AccQ_Q0 is 0.
        /// </summary>
        private bool _FirstCycle = true;
        /// <summary>
        /// True for the first record after a cycle change, so CalcAvgI and CalcPrevV use that
        /// record alone instead of averaging across the cycle boundary.
        /// </summary>
        private bool _FirstCycData = false;
        /// <summary>
        /// True for the first record after a step-number change; it has the same single-record
        /// effect as _FirstCycData.
        /// </summary>
        private bool _FirstStepData = false;
        /// <summary>
        /// Set together with _FirstStepV when a new step starts; CalcDq clears it after taking the
        /// step's charge baseline.
        /// </summary>
        private bool _ChangeStep = false;
        /// <summary>
        /// Charge total of the current cycle, either integrated by the reader or copied from the
        /// file, depending on the format.
        /// </summary>
        private double _PrevChgQ;
        /// <summary>
        /// Discharge total of the current cycle. The integrating readers keep it positive; the RFD
        /// reader stores the file value and takes its absolute value when it is used.
        /// </summary>
        private double _PrevDchgQ;
        /// <summary>
        /// Net charge of all closed cycles. It grows only in SetRfdCycleData and SetWrdCycleData,
        /// so each record's AccQ equals this value plus the values of its own open cycle.
        /// </summary>
        private double _PrevAccQ;
        /// <summary>
        /// Charge energy of the current cycle, handled the same way as _PrevChgQ.
        /// </summary>
        private double _PrevChgEgy;
        /// <summary>
        /// Discharge energy of the current cycle, handled the same way as _PrevDchgQ.
        /// </summary>
        private double _PrevDchgEgy;
        /// <summary>
        /// Net energy of all closed cycles, added to at each cycle close.
        /// </summary>
        private double _PrevAccEgy;
        /// <summary>
        /// Highest voltage in the current cycle, restarted from the first record's voltage at each
        /// cycle change.
        /// </summary>
        private double _PrevMaxV;
        /// <summary>
        /// Lowest voltage in the current cycle, restarted the same way as _PrevMaxV.
        /// </summary>
        private double _PrevMinV;
        /// <summary>
        /// Sum of charging voltages in the cycle; divided by _CycChgDataCnt when the cycle closes.
        /// </summary>
        private double _PrevChgVAvg;
        /// <summary>
        /// Sum of discharging voltages in the cycle; divided by _CycDchgDataCnt when the cycle
        /// closes.
        /// </summary>
        private double _PrevDchgVAvg;
        /// <summary>
        /// Sum of all voltages in the cycle, rest records included; divided by _CycDataCnt.
        /// </summary>
        private double _PrevVAvg;
        /// <summary>
        /// Voltage of the last charging record in the cycle.
        /// </summary>
        private double _PrevChgLastV;
        /// <summary>
        /// Voltage of the last discharging record in the cycle.
        /// </summary>
        private double _PrevDchgLastV;
        /// <summary>
        /// AccQ after the first closed cycle; AccQ_Q0 of each later cycle is its AccQ minus this
        /// baseline.
        /// </summary>
        private double _Q0;
        /// <summary>
        /// Power of the last charging record in the cycle, reported as the cycle's ChgPwr.
        /// </summary>
        private double _PrevChgPwr;
        /// <summary>
        /// Power of the last discharging record in the cycle, reported as the cycle's DchgPwr.
        /// </summary>
        private double _PrevDchgPwr;
        /// <summary>
        /// Sum of charge plus discharge over closed cycles. ReadBzaDatas reuses it as its own
        /// per-cycle running charge.
        /// </summary>
        private double _PrevAccAbsQ;
        /// <summary>
        /// Voltage at the start of the current step; the distance from it is the divisor in DVDQ.
        /// </summary>
        private double _FirstStepV;
        /// <summary>
        /// Cumulative charge at the start of the step, set by CalcDq and subtracted from later
        /// values in the same step.
        /// </summary>
        private double _FirstStepQ;

        /// <summary>
        /// Cycle number of the last record returned by the raw readers, exposed through CurrCycle.
        /// </summary>
        private int _CurrCycle;
        /// <summary>
        /// Voltage captured at a step change when the previous current was 0; the RFD readers
        /// report it as Ocp.
        /// </summary>
        private double _Ocp;
        /// <summary>
        /// Records accepted so far. At the end of data the RFD and WRD readers copy it into
        /// DataHeader.DataCount.
        /// </summary>
        private long _DataCount;
        /// <summary>
        /// False while ReadWcdDatasII is reading general rows; it becomes true once that block ends
        /// and cycle rows follow.
        /// </summary>
        private bool _GenData;

        /// <summary>
        /// When true, every record reader calls ConvertUnitC on its output, and the WCD readers
        /// compare it with the file's UnitCoulomb flag.
        /// </summary>
        private bool _UnitC;

        /// <summary>
        /// Header of the open file; ReadWrdDatas, ReadWcdDatas, ReadSmDatas and ReadSmRawDatas
        /// choose their decoders from its Version string.
        /// </summary>
        private DataFileHeader _DataFileHeader;
        /// <summary>
        /// Second header. Its ColumnList drives ReadBinary, and its EndTime (in ticks) and
        /// DataCount are derived per format.
        /// </summary>
        private DataHeader _DataHeader;
        /// <summary>
        /// True only when both headers were produced; OpenRead refuses to read records without it.
        /// </summary>
        private bool _IsHeader;

        /// <summary>
        /// One schedule entry per batch step of an SM file, read after the batch info.
        /// </summary>
        private SMData.WEM_File_Seq[] _BatchSchs;
        /// <summary>
        /// WDF counterpart of _BatchSchs using the version-0 schedule layout.
        /// </summary>
        private SMData.WEM_File_Seq0[] _WdfBatchSchs;

        /// <summary>
        /// Length of whichever stream is current, or 0 before Open.
        /// </summary>
        public Int64 FileLength
        {
            get
            {
                if (_mainStream != null)
                {
                    return (Int64)_mainStream.Length;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Read position of the current stream. For the text formats _streamReader reads ahead in
        /// blocks, so this position can run ahead of the last line returned.
        /// </summary>
        public Int64 FilePosition
        {
            get
            {
                if (_mainStream != null)
                {
                    return (Int64)_mainStream.Position;
                }
                else
                {
                    return 0;
                }
            }
            // The setter has no null check, so it needs a stream already opened.
            set
            {
                _mainStream.Position = value;
            }
        }

        /// <summary>
        /// Whole-number progress; for example position 512 of 2048 gives 25. An empty or missing
        /// stream gives 0 instead of dividing by zero.
        /// </summary>
        public int Percent
        {
            get
            {
                if (_mainStream != null && _mainStream.Length != 0)
                {
                    return (int)((double)FilePosition / (double)FileLength * 100);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same ratio as Percent without truncating to an integer; 512 of 2048 gives 25.0 and 513
        /// gives about 25.05.
        /// </summary>
        public double PercentDouble
        {
            get
            {
                if (_mainStream != null && _mainStream.Length != 0)
                {
                    return (double)FilePosition / (double)FileLength * 100;
                }
                else
                {
                    return 0;
                }
            }
        }

        public eFileType FileType
        {
            get
            {
                return _FileType;
            }
        }

        public DataFileHeader FileHeader
        {
            get
            {
                return _DataFileHeader;
            }
        }

        /// <summary>
        /// Settable because ReadDataV1100 and ReadDataV1200 replace it with the DataHeader object
        /// found in the stream before they switch to binary reading.
        /// </summary>
        public DataHeader DataHeader
        {
            get
            {
                return _DataHeader;
            }
            set
            {
                _DataHeader = value;
            }
        }

        public bool IsHeader
        {
            get
            {
                return _IsHeader;
            }
        }

        /// <summary>
        /// Updated only by ReadRfdData() and the raw WRD and SM readers, not by ReadDatas.
        /// </summary>
        public int CurrCycle
        {
            get
            {
                return _CurrCycle;
            }
        }

        public DataFileReader()
        {
            // This constructor leaves _UnitC false, so no ConvertUnitC call is made on records.
            _BinaryFormatter = new BinaryFormatter();
        }

        /// <summary>
        /// Rfd 파일을 읽기 때문에 사용 단위 정보가 필요하다.
        /// </summary>
        /// <param name="unitC"></param>
        public DataFileReader(bool unitC)
        {
            _BinaryFormatter = new BinaryFormatter();
            // Checked after every record is built, so the conversion is applied to the returned
            // objects and never to the running fields.
            _UnitC = unitC;
        }

        public RfdDataFile.RfdHeader RfdHeader
        {
            get { return _RfdHeader; }
            set { _RfdHeader = value; }
        }

        /// <summary>
        /// Null until an SDO, SDE or SEO header has been read.
        /// </summary>
        public byte[] SmHeader
        {
            get { return _SmHeader; }
        }

        public bool Open(string filename)
        {
            // Exceptions from the file open and from any header parser all end in the same false
            // result; _IsHeader separately reports whether both headers were built.
            try
            {
                // Read-only access with FileShare.ReadWrite, so the file can be opened while
                // another process still holds it open for writing.
                _mainStream = System.IO.File.Open(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                // The extension is lower-cased, so ".WRD" and ".wrd" select the same format; an
                // extension that matches no case leaves _FileType unchanged.
                switch (System.IO.Path.GetExtension(filename).ToLower()) // PT-Import 대응
                {
                    case ".wrd":
                        _FileType = eFileType.WRD;
                        break;
                    case ".wcd":
                        _FileType = eFileType.WCD;
                        break;
                    case ".rfd":
                        _FileType = eFileType.RFD;
                        break;
                    case ".sdo":
                        _FileType = eFileType.SDO;
                        break;
                    case ".sde":
                        _FileType = eFileType.SDE;
                        break;
                    case ".seo":
                        _FileType = eFileType.SEO;
                        break;
                    case ".wdf":
                        _FileType = eFileType.WDF;
                        break;
                    case ".z#":
                        _FileType = eFileType.ZSharp;
                        break;
                    case ".csv":
                        _FileType = eFileType.CSV;
                        break;
                    case ".zmf":
                        _FileType = eFileType.ZMF;
                        break;
                }

                // The header parsers consume the header bytes, so afterwards the stream (or
                // _streamReader, for text files) sits at the first data record.
                switch (_FileType)
                {
                    case eFileType.WRD:
                        _DataFileHeader = ReadDataFileHeader();
                        _DataHeader = ReadBinHeader();
                        // ReadBinHeader never returns null, so for WRD this result depends on
                        // ReadDataFileHeader alone.
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.WCD:
                        _DataFileHeader = ReadDataFileHeader();
                        _DataHeader = ReadBinHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    // Only MakeRfdDataHeader runs after the binary header; it builds the
                    // DataHeader from the end-time fields of _RfdHeader.
                    case eFileType.RFD:
                        _DataFileHeader = ReadRfdHeader();
                        _DataHeader = MakeRfdDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    // The three SM extensions share one parser; the record layout is chosen later
                    // from the header version.
                    case eFileType.SDO:
                    case eFileType.SDE:
                    case eFileType.SEO:
                        _DataFileHeader = ReadSmFileHeader();
                        _DataHeader = MakeSmDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.WDF:
                        _DataFileHeader = ReadWdfFileHeader();
                        _DataHeader = MakeWdfDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    // The Make*DataHeader methods for the text and ZMF formats return a DataHeader
                    // without a ColumnList, so ReadBinary cannot be used on those formats.
                    case eFileType.ZSharp:
                        _DataFileHeader = ReadZSharpFileHeader();
                        _DataHeader = MakeZSharpDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.CSV:
                        _DataFileHeader = ReadTextFileHeader();
                        _DataHeader = MakeTextDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    // ReadZmfFileHeader swaps _mainStream for the FileResult's stream, so later
                    // position, length and Close calls act on that stream.
                    case eFileType.ZMF:
                        _DataFileHeader = ReadZmfFileHeader();
                        _DataHeader = MakeZmfDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                }
            }
            catch (Exception)
            {
                // Callers only get false here; _mainStream and _FileType may already have been set
                // before the failure.
                return false;
            }
            return true;
        }

        public bool OpenMemoryStream(string ext, MemoryStream ms)
        {
            try
            {
                // The given stream is used as it is, starting from its current position, so it
                // should be positioned at the start of the content.
                _mainStream = ms;
                // ext must include the leading dot, as in ".wrd"; case is ignored.
                ext = ext.ToLower();
                switch (ext)
                {
                    case ".wrd":
                        _FileType = eFileType.WRD;
                        break;
                    case ".wcd":
                        _FileType = eFileType.WCD;
                        break;
                    case ".rfd":
                        _FileType = eFileType.RFD;
                        break;
                    case ".sdo":
                        _FileType = eFileType.SDO;
                        break;
                    case ".sde":
                        _FileType = eFileType.SDE;
                        break;
                    case ".seo":
                        _FileType = eFileType.SEO;
                        break;
                    case ".wdf":
                        _FileType = eFileType.WDF;
                        break;
                    case ".z#":
                        _FileType = eFileType.ZSharp;
                        break;
                    case ".csv":
                        _FileType = eFileType.CSV;
                        break;
                    case ".zmf":
                        _FileType = eFileType.ZMF;
                        break;
                }

                // Same header dispatch as Open. FileName comes out empty here because the stream
                // is not a FileStream, and ReadZmfFileHeader opens the ZMF file again by that
                // name.
                switch (_FileType)
                {
                    case eFileType.WRD:
                        _DataFileHeader = ReadDataFileHeader();
                        _DataHeader = ReadBinHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.WCD:
                        _DataFileHeader = ReadDataFileHeader();
                        _DataHeader = ReadBinHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.RFD:
                        _DataFileHeader = ReadRfdHeader();
                        _DataHeader = MakeRfdDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.SDO:
                    case eFileType.SDE:
                    case eFileType.SEO:
                        _DataFileHeader = ReadSmFileHeader();
                        _DataHeader = MakeSmDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.WDF:
                        _DataFileHeader = ReadWdfFileHeader();
                        _DataHeader = MakeWdfDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.ZSharp:
                        _DataFileHeader = ReadZSharpFileHeader();
                        _DataHeader = MakeZSharpDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.CSV:
                        _DataFileHeader = ReadTextFileHeader();
                        _DataHeader = MakeTextDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                    case eFileType.ZMF:
                        _DataFileHeader = ReadZmfFileHeader();
                        _DataHeader = MakeZmfDataHeader();
                        _IsHeader = _DataFileHeader != null && _DataHeader != null;
                        break;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private DataHeader MakeRfdDataHeader()
        {
            // Only EndTime is filled; ColumnList stays unset because RFD records are decoded by
            // RfdDataFile and not by ReadBinary.
            var dataHeader = new DataHeader();
            try
            {
                // The header's end year, month, day, hour, minute and second are combined into
                // ticks.
                dataHeader.EndTime = new DateTime((int)_RfdHeader.eyear, (int)_RfdHeader.emonth, (int)_RfdHeader.eday,
                    (int)_RfdHeader.ehh, (int)_RfdHeader.emm, (int)_RfdHeader.esec).Ticks;
            }
            catch (Exception)
            {
                // Any field out of range (for example month 0) makes the DateTime constructor
                // throw; -1 then makes OpenRead fall back to the start time, because -1 is below
                // any start tick count.
                dataHeader.EndTime = -1;
                return dataHeader;
            }
            return dataHeader;
        }

        /// <summary>
        /// Deserializes the next object with BinaryFormatter. On any failure, including end of
        /// stream or a partly written object, it moves the position back to where it started and
        /// returns null, so a later call reads the same bytes again.
        /// </summary>
        public object Read()
        {
            object obj = null;
            long curPosition = _mainStream.Position;
            try
            {
                // The binder is set on every call, so each deserialized type goes through
                // PreMergeToMergedDeserializationBinder.
                _BinaryFormatter.Binder = new PreMergeToMergedDeserializationBinder();
                obj = _BinaryFormatter.Deserialize(_mainStream);
            }
            catch (Exception)
            {
                // Moving back keeps the stream aligned with an object boundary; without it a
                // failed partial read would leave the next call in the middle of an object.
                _mainStream.Position = curPosition;
                return null;
            }
            return obj;
        }

        public DataFileHeader ReadDataFileHeader()
        {
            // Read returns null on failure, and that null passes through the cast as null. An
            // object of another type makes the cast throw, which is caught and gives null after
            // that object has already been consumed.
            DataFileHeader dfh = null;
            try
            {
                object obj = Read();
                if (obj != null || obj is DataFileHeader)
                    dfh = (DataFileHeader)obj;
            }
            catch (Exception)
            {
                return null;
            }
            return dfh;
        }

        /// <summary>
        /// Reads one object and returns it as a DataFileTail; null comes back when Read fails or
        /// the cast throws.
        /// </summary>
        public DataFileTail ReadDataFileTail()
        {
            DataFileTail dft = null;
            try
            {
                object obj = Read();
                if (obj != null || obj is DataFileHeader)
                    dft = (DataFileTail)obj;
            }
            catch (Exception)
            {
                return null;
            }
            return dft;
        }

        private DataHeader ReadBinHeader()
        {
            // Never returns null: any non-header result is replaced by an empty DataHeader, so
            // _IsHeader for WRD and WCD never fails here.
            DataHeader dh = null;
            // Read restores the position itself on failure; this saved position is for the success
            // case where the object turns out to be something else.
            long curPosition = _mainStream.Position;
            object obj = Read();
            if (obj != null)
            {
                // Only a real DataHeader object is kept; its ColumnList then drives ReadBinary for
                // version 1.1 and later files.
                if (obj is DataHeader)
                {
                    dh = (DataHeader)obj;
                }
                else
                {
                    // Moving back leaves that object in the stream for ReadObject or the other
                    // readers to consume as data.
                    _mainStream.Position = curPosition; // Step 파일은 DataHeader가 없으므로
                    dh = new DataHeader(); // 임시
                }

            }
            else
            {
                // Reached at end of stream or on a read failure; the empty header has no
                // ColumnList.
                dh = new DataHeader(); // 임시
            }
            return dh;
        }

        /// <summary>
        /// Public single-header read that does not change _DataFileHeader. RFD uses its binary
        /// header layout, and every other type deserializes one object and accepts it only if it is
        /// a DataFileHeader.
        /// </summary>
        public DataFileHeader ReadHeader()
        {
            DataFileHeader dfh = null;
            if (_FileType == eFileType.RFD)
			{
                dfh = ReadRfdHeader();
            }
            else
            {
                object obj = Read();
                if (obj != null && obj is DataFileHeader)
                    dfh = (DataFileHeader) obj;
            }
            return dfh;
        }

        private DataFileHeader ReadRfdHeader()
        {
            DataFileHeader dfh = null;
            // Saved position is not used for recovery; a failed read returns null and leaves the
            // stream wherever RfdDataFile stopped.
            var curPosition = _mainStream.Position;
            try
            {
                // A false result from RfdDataFile.ReadHeader gives null, so Open reports _IsHeader
                // false.
                if (RfdDataFile.ReadHeader(_mainStream, ref _RfdHeader) == false) return null;

                dfh = new DataFileHeader();
                // The header's Ver number follows a fixed prefix; Ver 3 gives "Rfd_V1.3".
                dfh.Version = string.Format("Rfd_V1.{0}", _RfdHeader.Ver);
                // Only a FileStream has a name; a memory stream gives an empty FileName.
                dfh.FileName = _mainStream is FileStream ? ((FileStream) _mainStream).Name : "";
                DateTime dt;
                // The return value is ignored, so an unusable start date leaves StartTime at
                // DateTime.MinValue.
                TryDateTime(_RfdHeader, out dt);
                dfh.StartTime = dt;
                dfh.Format = DataFile.eFormat.RfdData;

                var tr = new TestReport();
                // A weight of zero or less becomes 1, so the per-weight charge values in
                // SetRfdCycleData divide by 1 instead of by zero.
                tr.CellWeight = _RfdHeader.weight <= 0 ? 1 : _RfdHeader.weight;
                tr.Memo = ConvToString(_RfdHeader.memo);
                tr.Name = ConvToString(_RfdHeader.tester);
                tr.CRate = _RfdHeader.crate.ToString();
                tr.SchMaker = ConvToString(_RfdHeader.CycMaker);

                var seqData = new SeqData();
                seqData.Report = tr;

                // RFD files carry a single schedule, so exactly one SeqData holds the whole test
                // report; SetRfdCycleData and OpenRead read it as SeqDataList[0].
                var seqDataSet = new SeqDataSet(ConvToString(_RfdHeader.schfilename), null);
                seqDataSet.SeqDataList = new List<SeqData>();
                seqDataSet.SeqDataList.Add(seqData);

                // GetTechnique later maps each SeqData's Type to a name; here the Type keeps its
                // default value.
                dfh.SeqDataSet = seqDataSet;
            }
            catch (Exception)
            {
                return null;
            }

            return dfh;

        }

        /// <summary>
        /// Null until an SM header has been read.
        /// </summary>
        public SMData.WEM_File_Seq[] BatchSchs
        {
            get { return _BatchSchs; }
        }

        /// <summary>
        /// Null until a WDF header has been read.
        /// </summary>
        public SMData.WEM_File_Seq0[] WdfBatchSchs
    {
            get { return _WdfBatchSchs; }
        }

        /// <summary>
        /// Reads the fixed header, the batch info, the optional batch steps and one schedule per
        /// batch step, builds one SeqData per schedule, then reads the header bytes again into
        /// _WdfHeader.
        /// </summary>
        private DataFileHeader ReadWdfFileHeader()
        {
            // The BinaryReader is never disposed, so _mainStream stays open when it goes out of
            // scope.
            BinaryReader br = new BinaryReader(_mainStream);
            _WdfFileHeader = SMData.SMDataReadFunc.ReadFileResHeader0(br);

            // Batch info gives the step count used for both following blocks.
            SMData.stDefBatchSchInfo batchInfo = SMData.SMDataReadFunc.ReadBatchInfo(br);
            // The batch-step block is present only when nBatchOn is above 0; its result is
            // discarded, and the call is only there to move the reader past those bytes.
            if (batchInfo.nBatchOn > 0)
            {
                SMData.SMDataReadFunc.ReadBatchStep(br, batchInfo.nSteps);
            }

            // nSteps entries are read, so _WdfBatchSchs.Length equals the batch step count and the
            // loop below makes that many SeqData entries.
            _WdfBatchSchs = SMData.SMDataReadFunc.ReadBatchSch0(br, batchInfo.nSteps);

            DataFileHeader dh = new DataFileHeader();
            dh.Version = string.Format("{0}", _WdfFileHeader.ver);
            dh.FileName = _mainStream is FileStream ? ((FileStream)_mainStream).Name : "";
            // The WDF header has no firmware versions, so the string always reads USB0000,
            // FPGA0000, DSP0000.
            dh.FirmVer = string.Format("USB{0:D4}, FPGA{1:D4}, DSP{2:D4}", 0, 0, 0);
            dh.SerialNo = ConvToString(_WdfFileHeader.cSerial);
            dh.AppVer = "Smart Manager";
            // DateTime(1970,1,1) has Unspecified kind, which ToLocalTime treats as UTC, so the
            // epoch is moved into local time before the seconds are added.
            DateTime dt = new DateTime(1970, 1, 1);
            dt = dt.ToLocalTime();
            // The field is cast to uint and counted as seconds; in a UTC+9 zone a StartTime of
            // 3600 gives 1970-01-01 10:00 local.
            dh.StartTime = dt.AddSeconds((uint)_WdfFileHeader.StartTime);
            dh.Format = DataFile.eFormat.WdfData;

            SeqDataSet seqDataSet = new SeqDataSet(ConvToString(_WdfFileHeader.sSeqFile), null);
            for (int i = 0; i < _WdfBatchSchs.Length; i++)
            {
                TestReport tr = new TestReport();
                // A mass of zero or less becomes 1, the same fallback that RFD uses for cell
                // weight.
                tr.CellWeight = _WdfBatchSchs[i].mInfo.mSampleInfo.Mass > 0 ? _WdfBatchSchs[i].mInfo.mSampleInfo.Mass : 1;
                tr.Memo = ConvToString(_WdfFileHeader.Memo);
                tr.Name = ConvToString(_WdfFileHeader.Tester);
                tr.CellCapacity = _WdfBatchSchs[i].mInfo.mSampleInfo.Capacity;
                tr.CRate = string.Empty;
                tr.ElectrodeArea = _WdfBatchSchs[i].mInfo.mSampleInfo.ActiveArea;
                tr.SchMaker = string.Empty;

                SeqData seqData = new SeqData();
                seqData.Report = tr;
                // nTechType is mapped by the stDefProjectInfo0 overload of GetSeqType.
                seqData.Type = GetSeqType(_WdfBatchSchs[i].mInfo);

                seqDataSet.SeqDataList.Add(seqData);
            }

            dh.SeqDataSet = seqDataSet;

            // Going back to the start and reading HeadSize bytes both keeps a raw copy of the
            // header and leaves the stream at offset HeadSize, where the first data record starts,
            // whatever position the structured reads had reached.
            _mainStream.Seek(0, SeekOrigin.Begin);
            _WdfHeader = new byte[_WdfFileHeader.HeadSize];
            // Stream.Read can return fewer bytes than asked for; the count is not checked.
            _mainStream.Read(_WdfHeader, 0, _WdfHeader.Length);

            return dh;
        }

        /// <summary>
        /// Same sequence as ReadWdfFileHeader with the versioned SM header and stDefProjectInfo
        /// schedules; it also ends with the stream at HeadSize.
        /// </summary>
        private DataFileHeader ReadSmFileHeader()
        {
            BinaryReader br = new BinaryReader(_mainStream);
            // ReadFileResHeader supplies ver, which later picks the record struct and the
            // ReadSmDatas path.
            _SmFileHeader = SMData.SMDataReadFunc.ReadFileResHeader(br);

            // As for WDF, batch steps are read only to skip past them.
            SMData.stDefBatchSchInfo batchInfo = SMData.SMDataReadFunc.ReadBatchInfo(br);
            if (batchInfo.nBatchOn > 0)
            {
                SMData.SMDataReadFunc.ReadBatchStep(br, batchInfo.nSteps);
            }

            // One schedule per batch step; each becomes one SeqData in the loop below.
            _BatchSchs = SMData.SMDataReadFunc.ReadBatchSch(br, batchInfo.nSteps);

            DataFileHeader dh = new DataFileHeader();
            dh.Version = string.Format("{0}", _SmFileHeader.ver);
            dh.FileName = _mainStream is FileStream ? ((FileStream) _mainStream).Name : "";
            // Each version is padded to four digits; VerUSB 12 gives "USB0012".
            dh.FirmVer = string.Format("USB{0:D4}, FPGA{1:D4}, DSP{2:D4}", _SmFileHeader.VerUSB, _SmFileHeader.VerFPGA, _SmFileHeader.VerDSP);
            dh.SerialNo = ConvToString(_SmFileHeader.cSerial);
            dh.AppVer = "Smart Manager";
            // Epoch handling matches ReadWdfFileHeader: UTC epoch turned into local time, then the
            // header seconds added.
            DateTime dt = new DateTime(1970, 1, 1);
            dt = dt.ToLocalTime();
            dh.StartTime = dt.AddSeconds((uint)_SmFileHeader.StartTime);
            dh.Format = DataFile.eFormat.SmData;

            SeqDataSet seqDataSet = new SeqDataSet(ConvToString(_SmFileHeader.sSeqFile),null);
            // Each schedule's sample mass, capacity and area go into its own TestReport, while
            // memo and tester come from the file header and are the same for all.
            for (int i = 0; i < _BatchSchs.Length; i++ ) 
            {
                TestReport tr = new TestReport();
                tr.CellWeight = _BatchSchs[i].mInfo.mSampleInfo.Mass > 0 ? _BatchSchs[i].mInfo.mSampleInfo.Mass : 1;
                tr.Memo = ConvToString(_SmFileHeader.Memo);
                tr.Name = ConvToString(_SmFileHeader.Tester);
                tr.CellCapacity = _BatchSchs[i].mInfo.mSampleInfo.Capacity;
                tr.CRate = string.Empty;
                tr.ElectrodeArea = _BatchSchs[i].mInfo.mSampleInfo.ActiveArea;
                tr.SchMaker = string.Empty;

                SeqData seqData = new SeqData();
                seqData.Report = tr;
                seqData.Type = GetSeqType(_BatchSchs[i].mInfo);

                seqDataSet.SeqDataList.Add(seqData);
            }

            dh.SeqDataSet = seqDataSet;

            // Rewinding and copying HeadSize bytes leaves the stream at the first record, which
            // ReadSMData0/1/2 and MakeSmDataHeader's count expect.
            _mainStream.Seek(0, SeekOrigin.Begin);
            _SmHeader = new byte[_SmFileHeader.HeadSize];
            _mainStream.Read(_SmHeader, 0, _SmHeader.Length);
            return dh;
        }

        /// <summary>
        /// False until ReadZSharpDatas has found the "[Data]" line; from then on every call parses
        /// exactly one line.
        /// </summary>
        private bool _FindZSharpData = false;
        /// <summary>
        /// Running number given to three-column impedance rows, which carry no index of their own;
        /// it starts at 1 for the first such row.
        /// </summary>
        private int _zsharpDataIndex = 0;
        /// <summary>
        /// Wraps _mainStream for the text formats. It reads ahead in blocks, so after it is created
        /// all reads must go through it and not through _mainStream.
        /// </summary>
        private StreamReader _streamReader;
        /// <summary>
        /// Row layout of a CSV file: 0 and 1 for the two titled exports, 2 for a file without a
        /// recognised title line.
        /// </summary>
        private int _textfiletype;

        /// <summary>
        /// Reads lines until the "[Parameters]" section ends at a blank line, taking values from
        /// "[SIF Board]", "[ZIM Board]" and "[Parameters]", each of which ends at its first blank
        /// line.
        /// </summary>
        private DataFileHeader ReadZSharpFileHeader()
        {
            string serialNumberSIF = string.Empty;
            string boardVerSIF = string.Empty;
            string firmwareVerSIF = string.Empty;
            string serialNumberZIM = string.Empty;
            string boardVerZIM = string.Empty;
            string firmwareVerZIM = string.Empty;

            string startTimeStr = string.Empty;
            string ocvStr = string.Empty;
            string curRange = string.Empty;
            string initFreq = string.Empty;
            string finalFreq = string.Empty;
            string density = string.Empty;
            string iteration = string.Empty;
            string initDelay = string.Empty;
            string skipCycle = string.Empty;

            // The reader buffers from the current stream position, so header and data lines both
            // come from this one reader.
            _streamReader = new StreamReader(_mainStream);

            // Key and value are split at ':'.
            char c = ':';
            bool isEnd = false;
            // Only the blank line ending "[Parameters]" stops this loop. A file without that
            // section reaches a null line, whose Trim throws, and Open turns that into false.
            while (isEnd == false)
            {
                // Lines outside the three known sections are read and ignored.
                string buffer = _streamReader.ReadLine().Trim();
                if (buffer == "[SIF Board]")
                {
                    while (true)
                    {
                        string bufferSIF = _streamReader.ReadLine().Trim();
                        // A blank line ends the section, so a board section must be followed by an
                        // empty line.
                        if (bufferSIF == "")
                            break;
                        string[] strSIF = bufferSIF.Split(c);
                        // Board lines must split into exactly two parts, so a value that contains
                        // a colon is skipped.
                        if (strSIF.Length == 2)
                        {
                            // Board keys are compared after lower-casing, so "Serial Number" and
                            // "serial number" both match.
                            switch (strSIF[0].Trim().ToLower())
                            {
                                case "serial number":
                                    serialNumberSIF = strSIF[1].Trim();
                                    break;
                                case "board version":
                                    boardVerSIF = strSIF[1].Trim();
                                    break;
                                case "firmware version":
                                    firmwareVerSIF = strSIF[1].Trim();
                                    break;
                            }
                        }
                    }
                }

                if (buffer == "[ZIM Board]")
                {
                    while (true)
                    {
                        string bufferZIM = _streamReader.ReadLine().Trim();
                        if (bufferZIM == "")
                            break;
                        string[] strZIM = bufferZIM.Split(c);
                        if (strZIM.Length == 2)
                        {
                            switch (strZIM[0].Trim().ToLower())
                            {
                                case "serial number":
                                    serialNumberZIM = strZIM[1].Trim();
                                    break;
                                case "board version":
                                    boardVerZIM = strZIM[1].Trim();
                                    break;
                                case "firmware version":
                                    firmwareVerZIM = strZIM[1].Trim();
                                    break;
                            }
                        }
                    }
                }

                if (buffer == "[Parameters]")
                {
                    while (true)
                    {
                        string bufferPara = _streamReader.ReadLine().Trim();
                        if (bufferPara == "")
                        {
                            // Only this blank line sets isEnd, so "[Parameters]" must be the last
                            // header section; anything after it is left for ReadZSharpDatas to
                            // scan.
                            isEnd = true;
                            break;
                        }
                        string[] strPara = bufferPara.Split(c);
                        // Parameter lines need at least two parts, because a value such as a time
                        // contains further colons.
                        if (strPara.Length >= 2)
                        {
                            // Unlike the board keys, parameter keys are matched case-sensitively
                            // and with their exact unit text.
                            switch (strPara[0].Trim())
                            {
                                case "Current Range(A)":
                                    curRange = strPara[1].Trim();
                                    break;
                                case "Initial Frequency(Hz)":
                                    initFreq = strPara[1].Trim();
                                    break;
                                case "Final Frequency(Hz)":
                                    finalFreq = strPara[1].Trim();
                                    break;
                                case "Density(pts/decade)":
                                    density = strPara[1].Trim();
                                    break;
                                case "Iteration":
                                    iteration = strPara[1].Trim();
                                    break;
                                case "Initial Delay Time(s)":
                                    initDelay = strPara[1].Trim();
                                    break;
                                case "Skip Cycle":
                                    skipCycle = strPara[1].Trim();
                                    break;
                                case "Started":
                                    // For "Started : 10:05:30" the split gives four parts, so the
                                    // value is taken as everything after the first colon, giving
                                    // "10:05:30".
                                    startTimeStr = bufferPara.Substring(bufferPara.IndexOf(c) + 1).Trim();
                                    break;
                                case "Value":
                                    ocvStr = strPara[1].Trim();
                                    break;
                            }
                        }
                    }
                }
            }

            // Version is a fixed "None"; firmware, board version and serial number each combine
            // the SIF and ZIM values in one "SIF : x, ZIM : y" string.
            DataFileHeader dh = new DataFileHeader();
            dh.Version = "None";
            dh.FileName = _mainStream is FileStream ? ((FileStream)_mainStream).Name : "";
            dh.FirmVer = string.Format("SIF : {0}, ZIM : {1}", firmwareVerSIF, firmwareVerZIM);
            // Model is the fixed text "BZA".
            dh.Model = "BZA";
            dh.SIFVersion = string.Format("SIF : {0}, ZIM : {1}",boardVerSIF, boardVerZIM);
            dh.SerialNo = string.Format("SIF : {0}, ZIM : {1}", serialNumberSIF, serialNumberZIM);
            DateTime dt;
            // A start string that does not parse leaves StartTime at its default value.
            if (DateTime.TryParse(startTimeStr, out dt))
                dh.StartTime = dt;
            dh.Format = DataFile.eFormat.ZSharpData;

            // One SeqData with an empty schedule name; the OCV value is kept only as memo text.
            SeqDataSet seqDataSet = new SeqDataSet("", null);
            TestReport tr = new TestReport();
            tr.Memo = string.Format("OCV : {0}", ocvStr);
            SeqData seqData = new SeqData();
            seqData.Report = tr;
            seqDataSet.SeqDataList.Add(seqData);

            dh.SeqDataSet = seqDataSet;


            // Resetting these makes the next ReadZSharpDatas call scan forward for "[Data]" and
            // restart the row numbering at 1.
            _FindZSharpData = false;
            _zsharpDataIndex = 0;

            return dh;
        }

        /// <summary>
        /// Decides the CSV layout from the first line, moves past any title block for the two
        /// titled layouts, and returns a placeholder header.
        /// </summary>
        private DataFileHeader ReadTextFileHeader()
        {
            DataFileHeader dh = new DataFileHeader();

            // The first line is consumed in every case, so in layout 2 that line is never returned
            // as data.
            _streamReader = new StreamReader(_mainStream);

            // An empty file gives a null line, and Trim then throws; Open returns false.
            string buffer = _streamReader.ReadLine().Trim();

            // In layouts 0 and 1 the lines after the title are skipped up to and including the
            // first one with more than five comma-separated fields, so ReadTextDatas starts after
            // that line.
            if (buffer == "===============")
            {
                _textfiletype = 0;
                while (true)
                {
                    buffer = _streamReader.ReadLine().Trim();
                    // A line needs at least six fields to end the skip; reaching end of file first
                    // throws on the null line.
                    if (buffer.Split(',').Length > 5)
                        break;
                }
            }
            else if (buffer == "EIS Data Report")
            {
                _textfiletype = 1;
                while (true)
                {
                    buffer = _streamReader.ReadLine().Trim();
                    if (buffer.Split(',').Length > 5)
                        break;
                }
            }
            else
            {
                // Layout 2 skips nothing, so data rows start at the second line.
                _textfiletype = 2;
            }

            dh.Version = "None";
            dh.FileName = _mainStream is FileStream ? ((FileStream)_mainStream).Name : "";
            dh.FirmVer = "None";
            dh.Model = "None";
            dh.SIFVersion = "None";
            dh.SerialNo = "None";
            dh.StartTime = DateTime.MinValue;
            // CSV files are tagged with the same format value as ZSharp files.
            dh.Format = DataFile.eFormat.ZSharpData;

            SeqDataSet seqDataSet = new SeqDataSet("", null);
            TestReport tr = new TestReport();
            tr.Memo = string.Format("CSV Data");
            SeqData seqData = new SeqData();
            seqData.Report = tr;
            seqDataSet.SeqDataList.Add(seqData);

            dh.SeqDataSet = seqDataSet;

            return dh;
        }

        /// <summary>
        /// Closes the stream opened by Open and lets BZMData.FileResult reopen the file by name;
        /// fields are copied from whichever of the two header layouts the file holds.
        /// </summary>
        private DataFileHeader ReadZmfFileHeader()
        {
            // The name must be taken before Close; a non-file stream gives an empty name.
            string filename = _mainStream is FileStream ? ((FileStream)_mainStream).Name : "";
            _mainStream.Close();
            _ZmfFile = new BZMData.FileResult();
            // On failure null is returned, so _IsHeader is false.
            if (_ZmfFile.Open(filename, false) == false)
                return null;

            DataFileHeader dh = new DataFileHeader();
            // Both header layouts fill the same fields in the same way; if tmphead is neither
            // type, a DataFileHeader with default values is returned.
            if (_ZmfFile.tmphead is BZMData.stResHeader)
            {
                BZMData.stResHeader rh = (BZMData.stResHeader)_ZmfFile.tmphead;
                // Version joins the four version parts in Major.Minor.Revision.Build order.
                dh.Version = string.Format("{0}.{1}.{2}.{3}", rh.mInfo.version.Major, rh.mInfo.version.Minor, rh.mInfo.version.Revision, rh.mInfo.version.Build);
                dh.Model = rh.inf_sifch.GetZIMType().ToString();
                dh.SIFVersion = rh.inf_sif.GetBoardVer();
                dh.SerialNo = rh.inf_sif.GetSerialNumber();
                dh.DeviceType = ((BZMData.eDeviceType)rh.inf_sif.Type).ToString();
                dh.AppVer = string.Format("{0},{1},{2}", rh.inf_sifch.GetBoardVer(), rh.inf_sifch.GetFirmwareVer(), rh.inf_sifch.GetSerialNumber());
                dh.FirmVer = rh.inf_sif.GetFirmwareVer();
                dh.UnitCoulomb = false;
                // BaseTick 10000 matches the factor applied to rtc ticks below.
                dh.BaseTick = 10000;
                dh.FileName = filename;
                // rtc_begin.tick is multiplied by 10000 to get .NET ticks of 100 ns, so one rtc
                // tick is one millisecond counted from 0001-01-01; a tick of 5 becomes 50000
                // ticks.
                dh.StartTime = new DateTime(rh.mInfo.rtc_begin.tick * 10000);
                dh.Format = DataFile.eFormat.ZmfData;
                dh.SeqDataSet = null;
                dh.StartReport = new TestReport();
                // The fixed byte fields are decoded as UTF-8 and every NUL is removed wherever it
                // appears, so "ab" followed by NULs becomes "ab".
                dh.StartReport.Name = System.Text.Encoding.UTF8.GetString(rh.mInfo.user).Replace("\0", string.Empty);
                dh.StartReport.Memo = System.Text.Encoding.UTF8.GetString(rh.mInfo.memo).Replace("\0", string.Empty);
                dh.StartReport.CellType = System.Text.Encoding.UTF8.GetString(rh.mInfo.batid).Replace("\0", string.Empty);
                dh.StartReport.CellCapacity = rh.mInfo.Capa;
                // OrderNo is taken from the techfile text field.
                dh.OrderNo = System.Text.Encoding.UTF8.GetString(rh.mInfo.techfile).Replace("\0", string.Empty);
            }
            else if (_ZmfFile.tmphead is BZMData.stResHeader1100)
            {
                // The second layout is copied field by field exactly as the first.
                BZMData.stResHeader1100 rh = (BZMData.stResHeader1100)_ZmfFile.tmphead;
                dh.Version = string.Format("{0}.{1}.{2}.{3}", rh.mInfo.version.Major, rh.mInfo.version.Minor, rh.mInfo.version.Revision, rh.mInfo.version.Build);
                dh.Model = rh.inf_sifch.GetZIMType().ToString();
                dh.SIFVersion = rh.inf_sif.GetBoardVer();
                dh.SerialNo = rh.inf_sif.GetSerialNumber();
                dh.DeviceType = ((BZMData.eDeviceType)rh.inf_sif.Type).ToString();
                dh.AppVer = string.Format("{0},{1},{2}", rh.inf_sifch.GetBoardVer(), rh.inf_sifch.GetFirmwareVer(), rh.inf_sifch.GetSerialNumber());
                dh.FirmVer = rh.inf_sif.GetFirmwareVer();
                dh.UnitCoulomb = false;
                dh.BaseTick = 10000;
                dh.FileName = filename;
                dh.StartTime = new DateTime(rh.mInfo.rtc_begin.tick * 10000);
                dh.Format = DataFile.eFormat.ZmfData;
                dh.SeqDataSet = null;
                dh.StartReport = new TestReport();
                dh.StartReport.Name = System.Text.Encoding.UTF8.GetString(rh.mInfo.user).Replace("\0", string.Empty);
                dh.StartReport.Memo = System.Text.Encoding.UTF8.GetString(rh.mInfo.memo).Replace("\0", string.Empty);
                dh.StartReport.CellType = System.Text.Encoding.UTF8.GetString(rh.mInfo.batid).Replace("\0", string.Empty);
                dh.StartReport.CellCapacity = rh.mInfo.Capa;
                dh.OrderNo = System.Text.Encoding.UTF8.GetString(rh.mInfo.techfile).Replace("\0", string.Empty);
            }

            // From here on, _mainStream is the FileResult's stream, so Percent, FilePosition and
            // Close follow ZMF reading progress.
            _mainStream = _ZmfFile.fs;
            return dh;
        }

        /// <summary>
        /// Turns a technique code from a version-0 project info into eSeqType; codes 0 to 63 have
        /// fixed entries and any other code gives NORMAL.
        /// </summary>
        private eSeqType GetSeqType(SMData.stDefProjectInfo0 prjinfo)
        {
            eSeqType st;
            // The switch has to stay the same as the stDefProjectInfo overload below, because WDF
            // and SM schedules must name techniques the same way.
            switch (prjinfo.nTechType)
            {
                case 0:
                    st = eSeqType.NORMAL;
                    break;
                case 1:
                    st = eSeqType.POT;
                    break;
                case 2:
                    st = eSeqType.GAL;
                    break;
                case 3:
                    st = eSeqType.OCP;
                    break;
                case 4:
                    st = eSeqType.PS;
                    break;
                case 5:
                    st = eSeqType.GS;
                    break;
                case 6:
                    st = eSeqType.CV;
                    break;
                case 7:
                    st = eSeqType.PEIS;
                    break;
                case 8:
                    st = eSeqType.GEIS;
                    break;
                case 9:
                    st = eSeqType.OEIS;
                    break;
                case 10:
                    st = eSeqType.PGEIS;
                    break;
                case 11:
                    st = eSeqType.PPEIS;
                    break;
                case 12:
                    st = eSeqType.PHFR;
                    break;
                case 13:
                    st = eSeqType.GHFR;
                    break;
                case 14:
                    st = eSeqType.PDHFR;
                    break;
                case 15:
                    st = eSeqType.MPEIS;
                    break;
                case 16:
                    st = eSeqType.MGEIS;
                    break;
                case 17:
                    st = eSeqType.CCCV;
                    break;
                case 18:
                    st = eSeqType.CCCC;
                    break;
                case 19:
                    st = eSeqType.DT;
                    break;
                case 20:
                    st = eSeqType.EVS;
                    break;
                case 21:
                    st = eSeqType.TFL;
                    break;
                case 22:
                    st = eSeqType.POL;
                    break;
                case 23:
                    st = eSeqType.PDN;
                    break;
                case 24:
                    st = eSeqType.GDN;
                    break;
                case 25:
                    st = eSeqType.CPP;
                    break;
                case 26:
                    st = eSeqType.ECO;
                    break;
                case 27:
                    st = eSeqType.GC;
                    break;
                case 28:
                    st = eSeqType.RPECT;
                    break;
                case 29:
                    st = eSeqType.RP;
                    break;
                // Code 30 maps to CPP, the same value as code 25, so the two codes give the same
                // technique name.
                case 30:
                    st = eSeqType.CPP;
                    break;
                case 31:
                    st = eSeqType.CPT;
                    break;
                case 32:
                    st = eSeqType.ECA;
                    break;
                case 33:
                    st = eSeqType.ECP;
                    break;
                case 34:
                    st = eSeqType.ECC;
                    break;
                case 35:
                    st = eSeqType.NPV;
                    break;
                case 36:
                    st = eSeqType.DPV;
                    break;
                case 37:
                    st = eSeqType.DPA;
                    break;
                case 38:
                    st = eSeqType.RNPV;
                    break;
                case 39:
                    st = eSeqType.DNPV;
                    break;
                case 40:
                    st = eSeqType.SV;
                    break;
                case 41:
                    st = eSeqType.LSV;
                    break;
                case 42:
                    st = eSeqType.SDCV;
                    break;
                case 43:
                    st = eSeqType.GDGEIS;
                    break;
                case 44:
                    st = eSeqType.GDHFR;
                    break;
                case 45:
                    st = eSeqType.VSCV;
                    break;
                case 46:
                    st = eSeqType.PECN;
                    break;
                case 47:
                    st = eSeqType.GECN;
                    break;
                case 48:
                    st = eSeqType.ZECN;
                    break;
                case 49:
                    st = eSeqType.PIV;
                    break;
                case 50:
                    st = eSeqType.GIV;
                    break;
                case 51:
                    st = eSeqType.SCV;
                    break;
                case 52:
                    st = eSeqType.PRM;
                    break;
                case 53:
                    st = eSeqType.FCV;
                    break;
                case 54:
                    st = eSeqType.FLSV;
                    break;
                case 55:
                    st = eSeqType.FPS;
                    break;
                case 56:
                    st = eSeqType.GRM;
                    break;
                case 57:
                    st = eSeqType.IPEIS;
                    break;
                case 58:
                    st = eSeqType.IGEIS;
                    break;
                case 59:
                    st = eSeqType.GITT;
                    break;
                case 60:
                    st = eSeqType.PITT;
                    break;
                case 61:
                    st = eSeqType.DSP;
                    break;
                case 62:
                    st = eSeqType.DSG;
                    break;
                case 63:
                    st = eSeqType.AV;
                    break;
                // Negative codes and codes from 64 up fall back to NORMAL.
                default:
                    st = eSeqType.NORMAL;
                    break;
            }
            return st;
        }

        /// <summary>
        /// Same mapping for stDefProjectInfo, used by ReadSmFileHeader; a change to either overload
        /// has to be made in both.
        /// </summary>
        private eSeqType GetSeqType(SMData.stDefProjectInfo prjinfo)
        {
            eSeqType st;
            // Only nTechType is read from the project info.
            switch (prjinfo.nTechType)
            {
                case 0:
                    st = eSeqType.NORMAL;
                    break;
                case 1:
                    st = eSeqType.POT;
                    break;
                case 2:
                    st = eSeqType.GAL;
                    break;
                case 3:
                    st = eSeqType.OCP;
                    break;
                case 4:
                    st = eSeqType.PS;
                    break;
                case 5:
                    st = eSeqType.GS;
                    break;
                case 6:
                    st = eSeqType.CV;
                    break;
                case 7:
                    st = eSeqType.PEIS;
                    break;
                case 8:
                    st = eSeqType.GEIS;
                    break;
                case 9:
                    st = eSeqType.OEIS;
                    break;
                case 10:
                    st = eSeqType.PGEIS;
                    break;
                case 11:
                    st = eSeqType.PPEIS;
                    break;
                case 12:
                    st = eSeqType.PHFR;
                    break;
                case 13:
                    st = eSeqType.GHFR;
                    break;
                case 14:
                    st = eSeqType.PDHFR;
                    break;
                case 15:
                    st = eSeqType.MPEIS;
                    break;
                case 16:
                    st = eSeqType.MGEIS;
                    break;
                case 17:
                    st = eSeqType.CCCV;
                    break;
                case 18:
                    st = eSeqType.CCCC;
                    break;
                case 19:
                    st = eSeqType.DT;
                    break;
                case 20:
                    st = eSeqType.EVS;
                    break;
                case 21:
                    st = eSeqType.TFL;
                    break;
                case 22:
                    st = eSeqType.POL;
                    break;
                case 23:
                    st = eSeqType.PDN;
                    break;
                case 24:
                    st = eSeqType.GDN;
                    break;
                case 25:
                    st = eSeqType.CPP;
                    break;
                case 26:
                    st = eSeqType.ECO;
                    break;
                case 27:
                    st = eSeqType.GC;
                    break;
                case 28:
                    st = eSeqType.RPECT;
                    break;
                case 29:
                    st = eSeqType.RP;
                    break;
                // As in the other overload, code 30 and code 25 both give CPP.
                case 30:
                    st = eSeqType.CPP;
                    break;
                case 31:
                    st = eSeqType.CPT;
                    break;
                case 32:
                    st = eSeqType.ECA;
                    break;
                case 33:
                    st = eSeqType.ECP;
                    break;
                case 34:
                    st = eSeqType.ECC;
                    break;
                case 35:
                    st = eSeqType.NPV;
                    break;
                case 36:
                    st = eSeqType.DPV;
                    break;
                case 37:
                    st = eSeqType.DPA;
                    break;
                case 38:
                    st = eSeqType.RNPV;
                    break;
                case 39:
                    st = eSeqType.DNPV;
                    break;
                case 40:
                    st = eSeqType.SV;
                    break;
                case 41:
                    st = eSeqType.LSV;
                    break;
                case 42:
                    st = eSeqType.SDCV;
                    break;
                case 43:
                    st = eSeqType.GDGEIS;
                    break;
                case 44:
                    st = eSeqType.GDHFR;
                    break;
                case 45:
                    st = eSeqType.VSCV;
                    break;
                case 46:
                    st = eSeqType.PECN;
                    break;
                case 47:
                    st = eSeqType.GECN;
                    break;
                case 48:
                    st = eSeqType.ZECN;
                    break;
                case 49:
                    st = eSeqType.PIV;
                    break;
                case 50:
                    st = eSeqType.GIV;
                    break;
                case 51:
                    st = eSeqType.SCV;
                    break;
                case 52:
                    st = eSeqType.PRM;
                    break;
                case 53:
                    st = eSeqType.FCV;
                    break;
                case 54:
                    st = eSeqType.FLSV;
                    break;
                case 55:
                    st = eSeqType.FPS;
                    break;
                case 56:
                    st = eSeqType.GRM;
                    break;
                case 57:
                    st = eSeqType.IPEIS;
                    break;
                case 58:
                    st = eSeqType.IGEIS;
                    break;
                case 59:
                    st = eSeqType.GITT;
                    break;
                case 60:
                    st = eSeqType.PITT;
                    break;
                case 61:
                    st = eSeqType.DSP;
                    break;
                case 62:
                    st = eSeqType.DSG;
                    break;
                case 63:
                    st = eSeqType.AV;
                    break;
                // Unknown codes fall back to NORMAL, as in the other overload.
                default:
                    st = eSeqType.NORMAL;
                    break;
            }
            return st;
        }

        /// <summary>
        /// Derives the record count from the file length and the end time from the header; any
        /// exception gives null, which makes _IsHeader false.
        /// </summary>
        private DataHeader MakeWdfDataHeader()
        {
            var dataHeader = new DataHeader();
            try
            {
                // No ColumnList, because WDF records are fixed structs read by ReadWdfData.
                dataHeader.ColumnList = null;
                var dataStructSize = Marshal.SizeOf(typeof(SMData.WEM_File_Data));
                // Whole records after the header: length 10000, HeadSize 1000 and a 90-byte struct
                // give 100. Integer division drops a partly written last record.
                dataHeader.DataCount = (_mainStream.Length - _WdfFileHeader.HeadSize) / dataStructSize;
                // LastTime is turned into a date the same way as StartTime and stored as ticks.
                dataHeader.EndTime = new DateTime(1970, 1, 1).ToLocalTime().AddSeconds((uint)_WdfFileHeader.LastTime).Ticks;
            }
            catch (Exception)
            {
                return null;
            }
            return dataHeader;
        }

        /// <summary>
        /// Picks the record struct size from the header version, divides the data area by it, and
        /// turns LastTime into end ticks.
        /// </summary>
        private DataHeader MakeSmDataHeader()
        {
            var dataHeader = new DataHeader();
            try
            {
                dataHeader.ColumnList = null;
                // Starting from 1 keeps the division defined; every branch below replaces it.
                var dataStructSize = 1;
                // Version 0 and 1 have their own layouts; every other version uses the version-2
                // size.
                if (_SmFileHeader.ver == 0)
                {
                    dataStructSize = Marshal.SizeOf(typeof (SMData.stDefTestData0));
                }
                else if (_SmFileHeader.ver == 1)
                {
                    dataStructSize = Marshal.SizeOf(typeof (SMData.stDefTestData1));
                }
                else
                {
                    dataStructSize = Marshal.SizeOf(typeof (SMData.stDefTestData2));
                }
                // Integer division: bytes after HeadSize divided by the struct size, with a
                // partial record not counted.
                dataHeader.DataCount = (_mainStream.Length - _SmFileHeader.HeadSize) / dataStructSize;
                // End time uses the same local-epoch conversion as the start time in
                // ReadSmFileHeader.
                dataHeader.EndTime = new DateTime(1970, 1, 1).ToLocalTime().AddSeconds((uint) _SmFileHeader.LastTime).Ticks;
            }
            catch (Exception)
            {
                return null;
            }
            return dataHeader;
        }

        /// <summary>
        /// Text data has no fixed record size, so DataCount and EndTime are 0; the struct size
        /// picked from _SmFileHeader, which is still at its default for these formats, is not used.
        /// </summary>
        private DataHeader MakeZSharpDataHeader()
        {
            var dataHeader = new DataHeader();
            try
            {
                dataHeader.ColumnList = null;
                var dataStructSize = 1;
                if (_SmFileHeader.ver == 0)
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData0));
                }
                else if (_SmFileHeader.ver == 1)
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData1));
                }
                else
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData2));
                }
                // A count of 0 gives no total for progress.
                dataHeader.DataCount = 0;
                // EndTime 0 is below any real start time, so OpenRead uses StartTime as the end
                // time.
                dataHeader.EndTime = 0;
            }
            catch (Exception)
            {
                return null;
            }
            return dataHeader;
        }

        /// <summary>
        /// Same placeholder as MakeZSharpDataHeader: no columns, count 0, end time 0.
        /// </summary>
        private DataHeader MakeTextDataHeader()
        {
            var dataHeader = new DataHeader();
            try
            {
                dataHeader.ColumnList = null;
                var dataStructSize = 1;
                if (_SmFileHeader.ver == 0)
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData0));
                }
                else if (_SmFileHeader.ver == 1)
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData1));
                }
                else
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData2));
                }
                // CSV has no record count in its header.
                dataHeader.DataCount = 0;
                dataHeader.EndTime = 0;
            }
            catch (Exception)
            {
                return null;
            }
            return dataHeader;
        }

        /// <summary>
        /// Takes the record count from FileResult and the end time from the header layout that was
        /// read; an unknown layout leaves EndTime 0.
        /// </summary>
        private DataHeader MakeZmfDataHeader()
        {
            var dataHeader = new DataHeader();
            try
            {
                dataHeader.ColumnList = null;
                var dataStructSize = 1;
                if (_SmFileHeader.ver == 0)
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData0));
                }
                else if (_SmFileHeader.ver == 1)
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData1));
                }
                else
                {
                    dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData2));
                }
                // datacount comes from FileResult as it was after the open.
                dataHeader.DataCount = _ZmfFile.datacount;
                // The layout check matches ReadZmfFileHeader, so start and end use the same tick
                // scale.
                if (_ZmfFile.tmphead is BZMData.stResHeader)
                {
                    BZMData.stResHeader resHeader = (BZMData.stResHeader)_ZmfFile.tmphead;
                    // rtc_end ticks times 10000 gives .NET ticks, the same millisecond scaling as
                    // the start time.
                    dataHeader.EndTime = resHeader.mInfo.rtc_end.tick * 10000;
                }
                else if (_ZmfFile.tmphead is BZMData.stResHeader1100)
                {
                    BZMData.stResHeader1100 resHeader = (BZMData.stResHeader1100)_ZmfFile.tmphead;
                    dataHeader.EndTime = resHeader.mInfo.rtc_end.tick * 10000;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return dataHeader;
        }

        // 6000 모델용 Q-Column 계산
        public int ReadDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, bool timeCorrection = true)
        {
            // This overload drops impedance records and has no case for ZSharp, CSV or ZMF; for
            // those types it returns -1 at once, which callers read as end of data.
            ourgd = null;
            ourcd = null;
            // Receives impedance records from the WDF and SM readers and is discarded, so such a
            // record comes back as 0 with both outputs null.
            Data.SMData.UnitSMEisData smEisData = null;
            // Return codes: 0 means a record was consumed (either output may still be null), -1
            // means end of data or failure, -2 means a record was dropped because its time did not
            // advance.
            int res = -1;
            // Each call consumes exactly one record, and the running fields are updated in the
            // same call.
            switch (_FileType)
            {
                case eFileType.RFD:
                    res = ReadRfdDatas(out ourgd, out ourcd);
                    break;
                case eFileType.WRD:
                    res = ReadWrdDatas(out ourgd, out ourcd);
                    break;
                case eFileType.WCD:
                    res = ReadWcdDatas(out ourgd, out ourcd);
                    break;
                case eFileType.SDO:
                case eFileType.SDE:
                case eFileType.SEO:
                    res = ReadSmDatas(out ourgd, out ourcd, out smEisData, timeCorrection);
                    break;
                case eFileType.WDF:
                    res = ReadWdfDatas(out ourgd, out ourcd, out smEisData);
                    break;
            }
            return res;
        }

        // 7000 모델용 Q-Column 계산시 EIS 데이터도 읽는 함수
        public int ReadDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused, bool timeCorrection = true)
        {
            // Same dispatch as the overload above, and it also returns impedance records through
            // oused and covers ZSharp, CSV and ZMF. OpenRead calls this one until it returns -1.
            ourgd = null;
            ourcd = null;
            oused = null;
            // -1 is also what an unknown _FileType gives, so it ends OpenRead's loop at once.
            int res = -1;
            switch (_FileType)
            {
                case eFileType.RFD:
                    res = ReadRfdDatas(out ourgd, out ourcd);
                    break;
                case eFileType.WRD:
                    res = ReadWrdDatas(out ourgd, out ourcd);
                    break;
                case eFileType.WCD:
                    res = ReadWcdDatas(out ourgd, out ourcd);
                    break;
                case eFileType.SDO:
                case eFileType.SDE:
                case eFileType.SEO:
                    // timeCorrection reaches only the SM readers; WDF and RFD always reject
                    // records whose time does not advance, and WRD always rejects records whose
                    // TestTime does not advance.
                    res = ReadSmDatas(out ourgd, out ourcd, out oused, timeCorrection);
                    break;
                case eFileType.WDF:
                    res = ReadWdfDatas(out ourgd, out ourcd, out oused);
                    break;
                // The text and ZMF readers fill only oused; ourgd and ourcd stay null.
                case eFileType.ZSharp:
                    res = ReadZSharpDatas(out ourgd, out ourcd, out oused);
                    break;
                case eFileType.CSV:
                    res = ReadTextDatas(out ourgd, out ourcd, out oused);
                    break;
                case eFileType.ZMF:
                    res = ReadBzaDatas(out ourgd, out ourcd, out oused);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Closes an RFD cycle. It adds the cycle's last charge and discharge values to the
        /// file-wide totals, then builds the cycle row from those totals and the per-cycle sums. It
        /// must run before the per-cycle fields are reset for the next cycle.
        /// </summary>
        private UnitReportCycleData SetRfdCycleData()
        {
            // Net charge for the cycle: charge 1.2 and discharge -1.0 add 0.2 to _PrevAccQ.
            _PrevAccQ += _PrevChgQ - System.Math.Abs(_PrevDchgQ);
            _PrevAccEgy += _PrevChgEgy - System.Math.Abs(_PrevDchgEgy);
            // Charge moved in either direction: the same cycle adds 2.2.
            _PrevAccAbsQ += _PrevChgQ + System.Math.Abs(_PrevDchgQ);
            // The first cycle closed sets the baseline, so its AccQ_Q0 is 0 and later cycles show
            // their change from it.
            if (_FirstCycle)
            {
                _Q0 = _PrevAccQ;
                _FirstCycle = false;
            }

            UnitReportCycleData udt = new UnitReportCycleData();
            udt.CycleNo = _PrevCycNo;
            udt.ChgQ = _PrevChgQ;
            // RFD discharge values may be stored negative, so absolute values are reported here
            // and in the efficiency below.
            udt.DChgQ = System.Math.Abs(_PrevDchgQ);
            udt.AccQ = _PrevAccQ;
            udt.ChgEgy = _PrevChgEgy;
            udt.DChgEgy = System.Math.Abs(_PrevDchgEgy);
            udt.AccEgy = _PrevAccEgy;

            // Coulombic efficiency in percent: discharge 1.0 over charge 1.2 gives about 83.3; a
            // cycle with no charge reports 0 instead of dividing by zero.
            udt.CoulEff = _PrevChgQ != 0 ? System.Math.Abs(_PrevDchgQ) / _PrevChgQ * 100 : 0;
            udt.EgyEff = _PrevChgEgy != 0 ? System.Math.Abs(_PrevDchgEgy) / _PrevChgEgy * 100 : 0;
            udt.MaxV = _PrevMaxV;
            udt.MinV = _PrevMinV;
            // Average charging voltage is the voltage sum over the charging-record count, and 0
            // when the cycle had no charging records.
            udt.ChgVAvg = _CycChgDataCnt == 0 ? 0 : _PrevChgVAvg / _CycChgDataCnt;
            udt.DChgVAvg = _CycDchgDataCnt == 0 ? 0 : _PrevDchgVAvg / _CycDchgDataCnt;
            // The overall average includes rest records, because SetChgDchgValue and the inline
            // RFD code add every voltage to _PrevVAvg.
            udt.VAvg = _CycDataCnt == 0 ? 0 : _PrevVAvg / _CycDataCnt;
            udt.ChgLastV = _PrevChgLastV;
            udt.DChgLastV = _PrevDchgLastV;
            // Charge per unit of CellWeight from the first SeqData; ReadRfdHeader already replaced
            // weights of zero or less with 1.
            udt.ChgQs = _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight == 0 ? 0 : _PrevChgQ / _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight;
            udt.DChgQs = _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight == 0 ? 0 : System.Math.Abs(_PrevDchgQ) / _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight;
            // Change of accumulated charge since the first closed cycle.
            udt.AccQ_Q0 = _PrevAccQ - _Q0;
            udt.ChgPwr = _PrevChgPwr;
            udt.DchgPwr = _PrevDchgPwr;
            // Conversion is applied to the finished row only; the running totals keep file units.
            if (_UnitC)
                udt.ConvertUnitC();

            return udt;
        }

        /// <summary>
        /// Closes a cycle for the WRD, WDF and SM readers, with the same bookkeeping as
        /// SetRfdCycleData; the discharge values are reported as stored, without taking absolute
        /// values.
        /// </summary>
        private UnitReportCycleData SetWrdCycleData()
        {
            // The integrating readers keep _PrevDchgQ positive, so Abs has no effect there; the
            // file-value readers may pass signed values.
            _PrevAccQ += _PrevChgQ - System.Math.Abs(_PrevDchgQ);
            _PrevAccEgy += _PrevChgEgy - System.Math.Abs(_PrevDchgEgy);
            _PrevAccAbsQ += _PrevChgQ + System.Math.Abs(_PrevDchgQ);
            if (_FirstCycle)
            {
                _Q0 = _PrevAccQ;
                _FirstCycle = false;
            }

            UnitReportCycleData udt = new UnitReportCycleData();
            udt.CycleNo = _PrevCycNo;
            udt.ChgQ = _PrevChgQ;
            // Reported as stored; it is negative only if the file or reader stored it that way.
            udt.DChgQ = _PrevDchgQ;
            udt.AccQ = _PrevAccQ;
            udt.ChgEgy = _PrevChgEgy;
            udt.DChgEgy = _PrevDchgEgy;
            udt.AccEgy = _PrevAccEgy;
            udt.CoulEff = _PrevChgQ != 0 ? System.Math.Abs(_PrevDchgQ) / _PrevChgQ * 100 : 0;
            udt.EgyEff = _PrevChgEgy != 0 ? System.Math.Abs(_PrevDchgEgy) / _PrevChgEgy * 100 : 0;
            udt.MaxV = _PrevMaxV;
            udt.MinV = _PrevMinV;
            udt.ChgVAvg = _CycChgDataCnt == 0 ? 0 : _PrevChgVAvg / _CycChgDataCnt;
            udt.DChgVAvg = _CycDchgDataCnt == 0 ? 0 : _PrevDchgVAvg / _CycDchgDataCnt;
            udt.VAvg = _CycDataCnt == 0 ? 0 : _PrevVAvg / _CycDataCnt;
            udt.ChgLastV = _PrevChgLastV;
            udt.DChgLastV = _PrevDchgLastV;
            udt.ChgQs = _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight == 0 ? 0 : _PrevChgQ / _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight;
            // Discharge per CellWeight without Abs; a CellWeight of 0 gives 0.
            udt.DChgQs = _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight == 0 ? 0 : _PrevDchgQ / _DataFileHeader.SeqDataSet.SeqDataList[0].Report.CellWeight;
            udt.AccQ_Q0 = _PrevAccQ - _Q0;
            udt.ChgPwr = _PrevChgPwr;
            udt.DchgPwr = _PrevDchgPwr;
            if (_UnitC)
                udt.ConvertUnitC();

            return udt;
        }

        /// <summary>
        /// Reads one RFD record, keeps step and cycle time, per-cycle statistics and file-wide
        /// charge totals up to date, and returns a report row, plus a cycle row when the cycle
        /// number changes.
        /// </summary>
        private int ReadRfdDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            ourgd = null;
            ourcd = null;
            try
            {
                RfdDataFile.ResultData rfdData = new RfdDataFile.ResultData();
                // A negative result from RfdDataFile.ReadData is treated as end of data: the open
                // cycle is closed and the record count is written back.
                if (RfdDataFile.ReadData(_mainStream, ref rfdData) < 0)
                {
                    // Produces the last cycle row; without this the final cycle would never be
                    // reported.
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetRfdCycleData();
                    }
                    // Overwrites the header count with the number of records actually accepted.
                    _DataHeader.DataCount = _DataCount;
                    return -1;
                }

                // PT-Import 대응
                if (_PrevTime >= rfdData.timepoint)
                {
                    // The record has already been consumed and none of the running fields change,
                    // so the next call continues with the following record.
                    return -2;
                }

                // A step-number change starts a new step: step time restarts, the local step
                // counter grows, and voltage and capacity are taken from this record.
                if (_StepNo != rfdData.stepno)
                {
                    _StepNo = (int)rfdData.stepno;
                    _StepTime = 0;
                    _TotalStep++;
                    _PrevVolt = rfdData.voltage;
                    _PrevCap = rfdData.capacity;
                    // _PrevVolt was just set to this record's voltage, so after a rest record
                    // (previous current 0) the new step's first voltage becomes the OCP.
                    if (_PrevCurr == 0) _Ocp = _PrevVolt;
                    _FirstStepV = rfdData.voltage;
                    // Tells CalcDq to take this record's cumulative charge as the step baseline.
                    _ChangeStep = true;
                }

                // A cycle-number change closes the previous cycle before the per-cycle fields are
                // reset, so that row still sees the old cycle's values.
                if (_PrevCycNo != rfdData.cycleno)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetRfdCycleData();
                    }
                    // _PrevChgQ and _PrevDchgQ are not reset here; they are overwritten by this
                    // record's values further down.
                    _PrevCycNo = (int)rfdData.cycleno;
                    _CycleTime = 0;
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    // Max and min start from this record's voltage, so each cycle's range covers
                    // only its own records.
                    _PrevMaxV = rfdData.voltage;
                    _PrevMinV = rfdData.voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                }

                // Both times grow by the step from the previous timepoint: going from 10.0 s to
                // 10.5 s adds 0.5 s to each.
                _StepTime += rfdData.timepoint - _PrevTime;
                _CycleTime += rfdData.timepoint - _PrevTime;
                _PrevTime = rfdData.timepoint;
                // Voltage moved since the step began; 0 on the first record of a step because
                // _FirstStepV was just set from that record.
                double vt = System.Math.Abs(rfdData.voltage - _FirstStepV);
                // Charge moved since the step began, on the side chosen by the sign of the
                // current; it divides by vt below.
                double ac = CalcDq(_ChangeStep, rfdData.current, rfdData.chgcapacity, System.Math.Abs(rfdData.discapacity));
                // Totals of the closed cycles plus this record's within-cycle charge and discharge
                // give the running net charge.
                double accq = _PrevAccQ + (System.Math.Abs(rfdData.chgcapacity) - System.Math.Abs(rfdData.discapacity));   // Smart 결과 Terning Data 주요 수정
                double accegy = _PrevAccEgy + (System.Math.Abs(rfdData.chgenergy) - System.Math.Abs(rfdData.disenergy));   // Smart 결과 Terning Data 주요 수정

                ourgd = new UnitReportGeneralData();
                // The timepoint is in seconds; times 10^7 gives TimeSpan ticks, so 1.5 s becomes
                // 15,000,000 ticks.
                ourgd.TestTime = new TimeSpan((long)(rfdData.timepoint * 10000000));
                ourgd.CycleNo = (int)rfdData.cycleno;
                ourgd.CycleTime = new TimeSpan((long)(_CycleTime * 10000000));
                ourgd.StepNo = (int)rfdData.stepno;
                ourgd.TotalStep = _TotalStep;
                ourgd.StepTime = new TimeSpan((long)(_StepTime * 10000000));
                ourgd.Current = rfdData.current;
                ourgd.Voltage = rfdData.voltage;
                ourgd.Auxiliary = rfdData.voltage2;
                ourgd.Auxs = new double[] { rfdData.voltage2, rfdData.voltage3, 0 };
                ourgd.Temperature = rfdData.temp;
                ourgd.Ocp = _Ocp;
                ourgd.Range = "Unknown";
                // Rest is decided by the current alone, because RFD records carry no cell status.
                ourgd.Rest = rfdData.current == 0;
                ourgd.Power = rfdData.power;
                ourgd.Load = rfdData.load;
                ourgd.AccQ = accq;
                // AbsQ is the charge on the side the current is flowing: charge capacity while
                // charging, discharge capacity while discharging, 0 at rest.
                ourgd.AbsQ = rfdData.current == 0 ? 0 : (rfdData.current > 0 ? System.Math.Abs(rfdData.chgcapacity) : System.Math.Abs(rfdData.discapacity));
                // Same pattern as AccQ, using charge plus discharge.
                ourgd.AccAbsQ = _PrevAccAbsQ + (System.Math.Abs(rfdData.chgcapacity) + System.Math.Abs(rfdData.discapacity));
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = rfdData.chgpower;
                ourgd.DchgPwr = rfdData.dispower;
                ourgd.ChgQ = System.Math.Abs(rfdData.chgcapacity);
                ourgd.DchgQ = System.Math.Abs(rfdData.discapacity);
                ourgd.ChgWh = System.Math.Abs(rfdData.chgenergy);
                ourgd.DchgWh = System.Math.Abs(rfdData.disenergy);
                // With ac 0.05 and vt 0.1 this gives 0.5; an unchanged voltage gives 0 instead of
                // dividing by zero.
                ourgd.DVDQ = vt == 0 ? 0 : ac / vt;

                // Conversion is done after every value is computed, so the stored fields below
                // keep raw units.
                if (_UnitC)
                    ourgd.ConvertUnitC();

                // State is updated after the output row is built, so every value above was
                // computed from the previous record.
                _DataCount++;
                _CycDataCnt++;
                _PrevTime = rfdData.timepoint;
                _PrevVolt = rfdData.voltage;
                _PrevCurr = rfdData.current;
                _PrevChgQ = rfdData.chgcapacity;
                _PrevDchgQ = rfdData.discapacity;
                _PrevChgEgy = rfdData.chgenergy;
                _PrevDchgEgy = rfdData.disenergy;
                _PrevMaxV = Math.Max(_PrevMaxV, rfdData.voltage);
                _PrevMinV = Math.Min(_PrevMinV, rfdData.voltage);
                // Only charging and discharging records add to their own side; rest records count
                // only in the overall average.
                if (rfdData.current > 0)
                {
                    _CycChgDataCnt++;
                    _PrevChgVAvg += rfdData.voltage;
                    _PrevChgLastV = rfdData.voltage;
                    _PrevChgPwr = rfdData.power;
                }
                else if (rfdData.current < 0)
                {
                    _CycDchgDataCnt++;
                    _PrevDchgVAvg += rfdData.voltage;
                    _PrevDchgLastV = rfdData.voltage;
                    _PrevDchgPwr = rfdData.power;
                }
                _PrevVAvg += rfdData.voltage;
            }
            catch (Exception)
            {
                // Any exception ends reading as -1 without producing a cycle row.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Reads one raw RFD record without touching any running field.
        /// </summary>
        public bool ReadRfdData(out RfdDataFile.ResultData data)
        {
            data = new RfdDataFile.ResultData();
            if (RfdDataFile.ReadData(_mainStream, ref data) < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same raw read as above but returns the boxed record, or null at end, and records its
        /// cycle number for CurrCycle.
        /// </summary>
        public object ReadRfdData()
		{
            RfdDataFile.ResultData rfdData = new RfdDataFile.ResultData();
			if (RfdDataFile.ReadData(_mainStream, ref rfdData) < 0)
			{
				return null;
			}

         
            // Only the cycle number is kept; step and charge state are not updated.
            _CurrCycle = (int)rfdData.cycleno;

            return rfdData;
		}

        /// <summary>
        /// Picks the WRD decoder from the header's Version string; a version with no case returns
        /// -1, which callers read as end of data.
        /// </summary>
        private int ReadWrdDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            int res = -1;
            ourgd = null;
            ourcd = null;

            switch (_DataFileHeader.Version)
            {
                case "1.0.0.0":
                    res = ReadWrdDatas_0(out ourgd, out ourcd);
                    break;
                case "1.1.0.0":
                    res = ReadWrdDatas_1(out ourgd, out ourcd);
                    break;
                case "1.2.0.0":
                case "1.3.0.0":
                    res = ReadWrdDatas_2(out ourgd, out ourcd);
                    break;
                // Import files are read with the version-2 decoder.
                case "Import":
                    res = ReadWrdDatas_2(out ourgd, out ourcd); // PT-Import
                    break;
            }

            return res;
        }

        /// <summary>
        /// Last record accepted by the WRD readers; its TestTime is the lower bound that the next
        /// record must exceed.
        /// </summary>
        private UnitRawData _PrevUnitRawData = null;

        /// <summary>
        /// Reads one serialized UnitRawData and integrates charge and energy from current and cycle
        /// time, because these files store no charge values.
        /// </summary>
        private int ReadWrdDatas_0(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            ourgd = null;
            ourcd = null;

            try
            {
                UnitRawData urd;
                // ReadObject returns -1 both at end of stream and when the next object is not a
                // UnitRawData; both lead into this end-of-data branch.
                if (ReadObject(out urd) < 0)
                {
                    // Produces the last cycle row before -1 is returned.
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }
                    // The header count is only raised, never lowered, when fewer records were read
                    // than it claims.
                    if (_DataCount > _DataHeader.DataCount)
                    {
                        _DataHeader.DataCount = _DataCount;
                    }
                    return -1;
                }

                // PT-Import 대응
                if (_PrevUnitRawData != null && _PrevUnitRawData.TestTime >= urd.TestTime)
                {
                    // The record is consumed and skipped; _PrevUnitRawData keeps the last accepted
                    // one.
                    return -2;
                }
                // Only records that pass the time check become the new lower bound.
                _PrevUnitRawData = urd;

                // A new StepIndex makes the averaging helpers use this record alone.
                if (_StepNo != urd.StepIndex)
                {
                    // Cleared again at the end of this call, so the flag covers only this one
                    // record.
                    _FirstStepData = true;
                    _StepNo = urd.StepIndex;
                }
                // TotalStep numbers steps across the whole test, so a change here also catches a
                // step index repeated in a new cycle; this drives the dV/dQ baseline.
                if (_PrevTotalStep != urd.TotalStep)
                {
                    _FirstStepV = urd.Voltage;
                    _PrevTotalStep = urd.TotalStep;
                    _ChangeStep = true;
                }

                // The cycle is closed before the reset so its row uses the old cycle's values.
                if (_PrevCycNo != urd.CycleIndex)
                {
                    if (_CycDataCnt > 0) {
                        ourcd = SetWrdCycleData();
                    }

                    _PrevCycNo = urd.CycleIndex;
                    _StepNo = urd.StepIndex;                    
                    _PrevCycTime = new TimeSpan(0);
                    // Charge and energy restart at 0 each cycle, so ChgQ and DchgQ are per-cycle
                    // values, and the closed cycle's amounts have already moved into the file-wide
                    // totals.
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevChgQ = 0;
                    _PrevDchgQ = 0;
                    _PrevChgEgy = 0;
                    _PrevDchgEgy = 0;
                    _PrevMaxV = urd.Voltage;
                    _PrevMinV = urd.Voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                    // With this flag the first record of a cycle is not averaged with the last
                    // record of the previous cycle.
                    _FirstCycData = true;
                }

                // Hours since the previous record in the same cycle; _PrevCycTime was reset to 0
                // at a cycle change, so the first record integrates over its whole CycleTime.
                double spentTime = (urd.CycleTime - _PrevCycTime).TotalHours;
                double pwr = urd.Voltage * urd.Current;
                // Ohm-style V/I, and 0 at rest to avoid dividing by zero.
                double load = urd.Current == 0 ? 0 : urd.Voltage / urd.Current;

                // Trapezoid average of the previous and current current, unless this is the first
                // record of a step or cycle or the sign flipped.
                double avgI = CalcAvgI(_FirstStepData, _FirstCycData, urd.Current, _PrevCurr);
                // This voltage only feeds _PrevVolt; the energy below uses the record's own
                // voltage.
                double v = CalcPrevV(_FirstStepData, _FirstCycData, urd.Current, _PrevCurr, urd.Voltage, _PrevVolt);
                // Charge for this interval: 1.5 A average over 0.5 h gives 0.75 Ah.
                double dq = avgI * spentTime;
                // Positive current adds to the charge total; otherwise the total is carried
                // forward unchanged.
                double chgq = urd.Current > 0 ? _PrevChgQ + dq : _PrevChgQ;
                // Negative current adds the magnitude to discharge, so the discharge total stays
                // positive.
                double dchgq = urd.Current < 0 ? _PrevDchgQ + Math.Abs(dq) : _PrevDchgQ;
                // Energy uses the record's voltage: 0.75 Ah at 4.0 V gives 3.0 Wh.
                double de = dq * urd.Voltage;
                double chge = urd.Current > 0 ? _PrevChgEgy + de : _PrevChgEgy;
                double dchge = urd.Current < 0 ? _PrevDchgEgy + Math.Abs(de) : _PrevDchgEgy;
                // File-wide net charge: closed cycles plus this cycle's charge minus discharge so
                // far.
                double accq = _PrevAccQ + (chgq - dchgq);
                // Picks the per-cycle total for the side the current flows on, or 0 at rest.
                double absq = CalcAbsQ(urd.Current, chgq, dchgq);
                // Charge moved in either direction across the file so far.
                double accabsq = _PrevAccAbsQ + (chgq + dchgq);
                double accegy = _PrevAccEgy + (chge - dchge);
                double chgpwr = urd.Current > 0 ? pwr : 0;
                double dchgpwr = urd.Current < 0 ? pwr : 0;
                double vt = Math.Abs(urd.Voltage - _FirstStepV);
                // On the first record of a new step this also sets the step's charge baseline.
                double ac = CalcDq(_ChangeStep, urd.Current, chgq, dchgq);
                // 0 when the voltage has not moved since the step began.
                double dvdq = vt == 0 ? 0 : ac / vt;
                
                // These fields are read by the next call; updating them after the calculations
                // keeps the trapezoid based on the previous record.
                _PrevCycTime = urd.CycleTime;
                _PrevCurr = urd.Current;
                // Stores the voltage chosen by CalcPrevV, which equals the record's voltage on
                // step or cycle boundaries and sign flips and otherwise stays at the older value.
                _PrevVolt = v;
                _PrevChgQ = chgq;
                _PrevDchgQ = dchgq;
                _PrevChgEgy = chge;
                _PrevDchgEgy = dchge;
                _PrevMaxV = Math.Max(_PrevMaxV, urd.Voltage);
                _PrevMinV = Math.Min(_PrevMinV, urd.Voltage);
                // Adds to the per-cycle voltage sums, counts and last values used when the cycle
                // closes.
                SetChgDchgValue(urd.Current, urd.Voltage, pwr);

                // The boundary flags are cleared only after both helpers have used them.
                _FirstCycData = false;
                _FirstStepData = false;

                // Counts accepted records for the total and for the cycle; a cycle row is produced
                // only if this cycle count is above 0.
                _DataCount++;
                _CycDataCnt++;

                // Times, indexes and measured values come from the record; the charge columns are
                // the integrated values above.
                ourgd = new UnitReportGeneralData();
                ourgd.TestTime = urd.TestTime;
                ourgd.CycleNo = urd.CycleIndex;
                ourgd.CycleTime = urd.CycleTime;
                ourgd.StepNo = urd.StepIndex;
                ourgd.TotalStep = urd.TotalStep;
                ourgd.StepTime = urd.StepTime;
                ourgd.Current = urd.Current;
                ourgd.Voltage = urd.Voltage;
                ourgd.Auxiliary = urd.Auxiliary;
                ourgd.Auxs = urd.Auxs;
                ourgd.Temperature = urd.Temperature;
                ourgd.Ocp = urd.Ocp;
                ourgd.Range = urd.IRangeString;
                // Rest comes from the stored cell status, not from the current.
                ourgd.Rest = urd.CellStatus == DataFile.eCellStatus.REST;
                ourgd.Power = pwr;
                ourgd.Load = load;
                ourgd.AccQ = accq;
                ourgd.AbsQ = absq;
                ourgd.AccAbsQ = accabsq;
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = chgpwr;
                ourgd.DchgPwr = dchgpwr;
                ourgd.ChgQ = chgq;
                ourgd.DchgQ = dchgq;
                ourgd.ChgWh = chge;
                ourgd.DchgWh = dchge;
                ourgd.DVDQ = dvdq;

                // Applied last, so the running fields above keep file units.
                if (_UnitC) ourgd.ConvertUnitC();
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same integration as ReadWrdDatas_0; only the record source differs. ReadBinary decodes
        /// the columns listed in _DataHeader.ColumnList.
        /// </summary>
        private int ReadWrdDatas_1(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            ourgd = null;
            ourcd = null;

            try
            {
                UnitRawData urd;

                // ReadBinary returns -2 or -3 on I/O or decode errors after moving back to the
                // record start; those are negative too, so they also close the cycle and return
                // -1.
                if (ReadBinary(out urd) < 0)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }
                    if (_DataCount > _DataHeader.DataCount)
                    {
                        _DataHeader.DataCount = _DataCount;
                    }
                    return -1;
                }

                // PT-Import 대응
                if (_PrevUnitRawData != null && _PrevUnitRawData.TestTime >= urd.TestTime)
                {
                    // A record whose TestTime does not advance is consumed and skipped, as in the
                    // version-0 path.
                    return -2;
                }
                _PrevUnitRawData = urd;

                // From here on the step, cycle and integration logic is the same as in
                // ReadWrdDatas_0, so changes must be made in both.
                if (_StepNo != urd.StepIndex)
                {
                    _FirstStepData = true;
                    _StepNo = urd.StepIndex;
                }
                if (_PrevTotalStep != urd.TotalStep)
                {
                    _FirstStepV = urd.Voltage;
                    _PrevTotalStep = urd.TotalStep;
                    _ChangeStep = true;
                }

                if (_PrevCycNo != urd.CycleIndex)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }

                    _PrevCycNo = urd.CycleIndex;
                    _StepNo = urd.StepIndex;
                    _PrevCycTime = new TimeSpan(0);
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevChgQ = 0;
                    _PrevDchgQ = 0;
                    _PrevChgEgy = 0;
                    _PrevDchgEgy = 0;
                    _PrevMaxV = urd.Voltage;
                    _PrevMinV = urd.Voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                    _FirstCycData = true;
                }

                // Interval in hours since the previous record of the same cycle.
                double spentTime = (urd.CycleTime - _PrevCycTime).TotalHours;
                double pwr = urd.Voltage * urd.Current;
                double load = urd.Current == 0 ? 0 : urd.Voltage / urd.Current;

                double avgI = CalcAvgI(_FirstStepData, _FirstCycData, urd.Current, _PrevCurr);
                double v = CalcPrevV(_FirstStepData, _FirstCycData, urd.Current, _PrevCurr, urd.Voltage, _PrevVolt);
                double dq = avgI * spentTime;
                double chgq = urd.Current > 0 ? _PrevChgQ + dq : _PrevChgQ;
                double dchgq = urd.Current < 0 ? _PrevDchgQ + Math.Abs(dq) : _PrevDchgQ;
                double de = dq * urd.Voltage;
                double chge = urd.Current > 0 ? _PrevChgEgy + de : _PrevChgEgy;
                double dchge = urd.Current < 0 ? _PrevDchgEgy + Math.Abs(de) : _PrevDchgEgy;
                double accq = _PrevAccQ + (chgq - dchgq);
                double absq = CalcAbsQ(urd.Current, chgq, dchgq);
                double accabsq = _PrevAccAbsQ + (chgq + dchgq);
                double accegy = _PrevAccEgy + (chge - dchge);
                double chgpwr = urd.Current > 0 ? pwr : 0;
                double dchgpwr = urd.Current < 0 ? pwr : 0;
                double vt = Math.Abs(urd.Voltage - _FirstStepV);
                double ac = CalcDq(_ChangeStep, urd.Current, chgq, dchgq);
                double dvdq = vt == 0 ? 0 : ac / vt;

                _PrevCycTime = urd.CycleTime;
                _PrevCurr = urd.Current;
                _PrevVolt = v;
                _PrevChgQ = chgq;
                _PrevDchgQ = dchgq;
                _PrevChgEgy = chge;
                _PrevDchgEgy = dchge;
                _PrevMaxV = Math.Max(_PrevMaxV, urd.Voltage);
                _PrevMinV = Math.Min(_PrevMinV, urd.Voltage);
                // Updates the per-cycle voltage statistics used by SetWrdCycleData.
                SetChgDchgValue(urd.Current, urd.Voltage, pwr);

                _FirstCycData = false;
                _FirstStepData = false;

                _DataCount++;
                _CycDataCnt++;

                ourgd = new UnitReportGeneralData();
                ourgd.TestTime = urd.TestTime;
                ourgd.CycleNo = urd.CycleIndex;
                ourgd.CycleTime = urd.CycleTime;
                ourgd.StepNo = urd.StepIndex;
                ourgd.TotalStep = urd.TotalStep;
                ourgd.StepTime = urd.StepTime;
                ourgd.Current = urd.Current;
                ourgd.Voltage = urd.Voltage;
                ourgd.Auxiliary = urd.Auxiliary;
                ourgd.Auxs = urd.Auxs;
                ourgd.Temperature = urd.Temperature;
                ourgd.Ocp = urd.Ocp;
                ourgd.Range = urd.IRangeString;
                ourgd.Rest = urd.CellStatus == DataFile.eCellStatus.REST;
                ourgd.Power = pwr;
                ourgd.Load = load;
                ourgd.AccQ = accq;
                ourgd.AbsQ = absq;
                ourgd.AccAbsQ = accabsq;
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = chgpwr;
                ourgd.DchgPwr = dchgpwr;
                ourgd.ChgQ = chgq;
                ourgd.DchgQ = dchgq;
                ourgd.ChgWh = chge;
                ourgd.DchgWh = dchge;
                ourgd.DVDQ = dvdq;

                if (_UnitC) ourgd.ConvertUnitC();
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Reads one binary record whose charge and energy are already in the file, so nothing is
        /// integrated: the values are copied, and only totals, dV/dQ and cycle statistics are
        /// derived.
        /// </summary>
        private int ReadWrdDatas_2(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            ourgd = null;
            ourcd = null;

            try
            {
                UnitRawData urd;

                // Any negative ReadBinary result ends reading, as in the other WRD paths.
                if (ReadBinary(out urd) < 0)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }

                    if (_DataCount > _DataHeader.DataCount)
                    {
                        _DataHeader.DataCount = _DataCount;
                    }
                    return -1;
                }

                // PT-Import 대응
                if (_PrevUnitRawData != null && _PrevUnitRawData.TestTime >= urd.TestTime)
                {
                    return -2;
                }
                _PrevUnitRawData = urd;

                // A step-index change takes this record's voltage as the previous voltage before
                // the OCP check.
                if (_StepNo != urd.StepIndex)
                {
                    // Assigned before the OCP check, so the OCP taken is the voltage of the new
                    // step's first record.
                    _PrevVolt = urd.Voltage;
                    if (_PrevCurr == 0) _Ocp = _PrevVolt; // 기존 Smart는 전류가 인가되기 전 전압을 가지고 있었다.
                }
                // TotalStep changes set the dV/dQ baseline, as in the other WRD paths.
                if (_PrevTotalStep != urd.TotalStep)
                {
                    _FirstStepV = urd.Voltage;
                    _PrevTotalStep = urd.TotalStep;
                    _ChangeStep = true;
                }

                // Per-cycle charge is not reset here because the file values already restart each
                // cycle; only counts and voltage statistics restart.
                if (_PrevCycNo != urd.CycleIndex)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }

                    _PrevCycNo = urd.CycleIndex;
                    // _PrevChgQ and the related fields are overwritten by this record below, so
                    // the closed cycle's last values have already gone into SetWrdCycleData.
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevMaxV = urd.Voltage;
                    _PrevMinV = urd.Voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                }

                // Absolute values are taken, so stored charge and discharge may have either sign.
                double accq = _PrevAccQ + (Math.Abs(urd.ChargeQ) - Math.Abs(urd.DischargeQ));
                double accegy = _PrevAccEgy + (Math.Abs(urd.ChargeE) - Math.Abs(urd.DischargeE));
                double vt = Math.Abs(urd.Voltage - _FirstStepV);
                // Stored values are passed as they are; CalcDq takes the charge or discharge side
                // by the current's sign.
                double ac = CalcDq(_ChangeStep, urd.Current, urd.ChargeQ, urd.DischargeQ);
                double pwr = urd.Current * urd.Voltage;
                double load = urd.Current == 0 ? 0 : urd.Voltage / urd.Current;
                double chgpwr = urd.Current > 0 ? pwr : 0;
                double dchgpwr = urd.Current < 0 ? pwr : 0;

                ourgd = new UnitReportGeneralData();
                ourgd.TestTime = urd.TestTime;
                ourgd.CycleNo = urd.CycleIndex;
                ourgd.CycleTime = urd.CycleTime;
                ourgd.StepNo = urd.StepIndex;
                ourgd.TotalStep = urd.TotalStep;
                ourgd.StepTime = urd.StepTime;
                ourgd.Current = urd.Current;
                ourgd.Voltage = urd.Voltage;
                ourgd.Auxiliary = urd.Auxiliary;
                ourgd.Auxs = urd.Auxs;
                ourgd.Temperature = urd.Temperature;
                ourgd.Ocp = urd.Ocp;
                ourgd.Range = urd.IRangeString;
                ourgd.Rest = urd.CellStatus == DataFile.eCellStatus.REST;
                ourgd.Power = pwr;
                ourgd.Load = load;
                ourgd.AccQ = accq;
                // Same side choice as CalcAbsQ, using the absolute stored values.
                ourgd.AbsQ = urd.Current == 0 ? 0 : urd.Current > 0 ? Math.Abs(urd.ChargeQ) : Math.Abs(urd.DischargeQ);
                // Closed-cycle total plus both sides of this cycle.
                ourgd.AccAbsQ = _PrevAccAbsQ + (Math.Abs(urd.ChargeQ) + Math.Abs(urd.DischargeQ));
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = chgpwr;
                ourgd.DchgPwr = dchgpwr;
                // Stored values are reported as they are, without Abs, unlike AbsQ and AccQ.
                ourgd.ChgQ = urd.ChargeQ;
                ourgd.DchgQ = urd.DischargeQ;
                ourgd.ChgWh = urd.ChargeE;
                ourgd.DchgWh = urd.DischargeE;
                ourgd.DVDQ = vt == 0 ? 0 : ac / vt;

                // Converts only the output; the fields below take the raw urd values.
                if (_UnitC) ourgd.ConvertUnitC();

                // State updates follow the output, as in the RFD reader.
                _DataCount++;
                _CycDataCnt++;
                _PrevVolt = urd.Voltage;
                _PrevCurr = urd.Current;
                _PrevChgQ = urd.ChargeQ;
                _PrevDchgQ = urd.DischargeQ;
                _PrevChgEgy = urd.ChargeE;
                _PrevDchgEgy = urd.DischargeE;
                _PrevMaxV = Math.Max(_PrevMaxV, urd.Voltage);
                _PrevMinV = Math.Min(_PrevMinV, urd.Voltage);
                // Same per-cycle statistics as SetChgDchgValue, written inline.
                if (urd.Current > 0)
                {
                    _CycChgDataCnt++;
                    _PrevChgVAvg += urd.Voltage;
                    _PrevChgLastV = urd.Voltage;
                    _PrevChgPwr = pwr;
                }
                else if (urd.Current < 0)
                {
                    _CycDchgDataCnt++;
                    _PrevDchgVAvg += urd.Voltage;
                    _PrevDchgLastV = urd.Voltage;
                    _PrevDchgPwr = pwr;
                }
                _PrevVAvg += urd.Voltage;
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        private int ReadWcdDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            int res = -1;
            ourgd = null;
            ourcd = null;

            switch (_DataFileHeader.Version)
            {
                case "1.1.0.0":
                    res = ReadWcdDatasI(out ourgd, out ourcd);
                    break;
                case "1.2.0.0":
                case "1.3.0.0":
                    res = ReadWcdDatasII(out ourgd, out ourcd);
                    break;
            }

            return res;
        }

        /// <summary>
        /// Reads one serialized object, which is already a finished general or cycle row; only the
        /// units are brought in line with the reader's setting.
        /// </summary>
        private int ReadWcdDatasI(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            ourgd = null;
            ourcd = null;

            // Read moves the position back and returns null on failure, which ends the data with
            // -1.
            object obj = Read();
            if (obj != null)
            {
                // Rows are taken as stored; no running fields are updated.
                if (obj is UnitReportGeneralData)
                {
                    ourgd = (UnitReportGeneralData)obj;
                    // A file saved in coulombs read by an Ah reader is converted back; the two ifs
                    // cannot both apply.
                    if (_UnitC == false && _DataFileHeader.UnitCoulomb == true)
                    {
                        ourgd.ConvertUnitAhr();
                    }
                    // A file saved in Ah read by a coulomb reader is converted forward; when the
                    // units match, nothing is done.
                    if (_UnitC == true && _DataFileHeader.UnitCoulomb == false)
                    {
                        ourgd.ConvertUnitC();
                    }
                }
                else if (obj is UnitReportCycleData)
                {
                    // Cycle rows get the same two-way unit check as general rows.
                    ourcd = (UnitReportCycleData)obj;
                    if (_UnitC == false && _DataFileHeader.UnitCoulomb == true)
                    {
                        ourcd.ConvertUnitAhr();
                    }
                    if (_UnitC == true && _DataFileHeader.UnitCoulomb == false)
                    {
                        ourcd.ConvertUnitC();
                    }
                }
                else
                    return -1;
            }
            else
                return -1;

            // Any object other than the two row types ends the data with -1.
            return 0;
        }

        /// <summary>
        /// A binary WCD file holds all general rows, an end marker and then all cycle rows;
        /// _GenData records which block is being read.
        /// </summary>
        private int ReadWcdDatasII(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd)
        {
            ourgd = null;
            ourcd = null;
            int res = -1;

            try
            {
                // General phase: each call returns one general row until the block ends.
                if (_GenData == false)
                {
                    GridGenRowData oggrd;
                    // A false result means either the end marker was read or the row failed to
                    // decode; both switch to the cycle phase.
                    if (ReadWcdBinary(out oggrd) == true)
                    {
                        ourgd = new UnitReportGeneralData(oggrd);
                        if (_UnitC == false && _DataFileHeader.UnitCoulomb == true)
                        {
                            ourgd.ConvertUnitAhr();
                        }
                        if (_UnitC == true && _DataFileHeader.UnitCoulomb == false)
                        {
                            ourgd.ConvertUnitC();
                        }
                    }
                    else
                        _GenData = true;
                    // The switching call also returns 0 with both outputs null, so callers
                    // continue to the first cycle row on their next call.
                    res = 0;
                }
                else
                {
                    // Cycle phase: each call returns one cycle row, and -1 when none is left.
                    GridCycRowData ogcrd;
                    // The end marker of the cycle block, or any decode failure, leaves res at -1.
                    if (ReadWcdBinary(out ogcrd) == true)
                    {
                        ourcd = new UnitReportCycleData(ogcrd);
                        if (_UnitC == false && _DataFileHeader.UnitCoulomb == true)
                        {
                            ourcd.ConvertUnitAhr();
                        }
                        if (_UnitC == true && _DataFileHeader.UnitCoulomb == false)
                        {
                            ourcd.ConvertUnitC();
                        }
                        // Only a decoded cycle row returns 0 here.
                        res = 0;
                    }
                }

            }
            catch (Exception)
            {
                return -1;
            }

            // -1 ends OpenRead's loop once the cycle rows are used up.
            return res;
        }

        /// <summary>
        /// Reads one WDF record. Normal records get the same integration as ReadWrdDatas_0, and
        /// impedance records are passed through oused.
        /// </summary>
        private int ReadWdfDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused)
        {
            ourgd = null;
            ourcd = null;
            oused = null;

            try
            {
                SMData.UnitSMData0 usd;
                // ReadWdfData returns 1 for an impedance record with usd null, so that case falls
                // through to the null check below.
                if (ReadWdfData(out usd, out oused) < 0)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }
                    // Every negative code, end of file or read error, closes the cycle and ends
                    // reading.
                    return -1;
                }

                // An impedance record only fills oused; no running field changes.
                if (usd == null)
                {
                    return 0;
                }

                // WDF has no timeCorrection switch, so records whose time does not advance are
                // always skipped.
                if (_PrevTestTime >= usd.TestTime)
                {
                    return -2;
                }
                // Only accepted records become the new lower bound.
                _PrevTestTime = usd.TestTime;

                // nTaskNo acts as the step index for the averaging helpers.
                if (_StepNo != usd.nTaskNo)
                {
                    _FirstStepData = true;
                    _StepNo = usd.nTaskNo;
                }
                // A new step is detected when the step time falls back, for example from 30 s to
                // 0.5 s, or when the previous step time was 0, which includes the first record.
                if (_PrevStepTime.Ticks == 0 || _PrevStepTime > usd.TaskTime)
                {
                    _FirstStepV = usd.Voltage;
                    // Records carry no total-step value, so the reader counts steps itself;
                    // starting from -1, the first step is numbered 0.
                    _PrevTotalStep++;
                    _ChangeStep = true;
                }
                // Stored after the comparison so the next record is compared with this one.
                _PrevStepTime = usd.TaskTime;

                // The cycle reset matches ReadWrdDatas_0: charge and energy restart at 0 each
                // cycle.
                if (_PrevCycNo != usd.nCycle)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }

                    _PrevCycNo = usd.nCycle;
                    _StepNo = usd.nTaskNo;
                    _PrevCycTime = new TimeSpan(0);
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevChgQ = 0;
                    _PrevDchgQ = 0;
                    _PrevChgEgy = 0;
                    _PrevDchgEgy = 0;
                    _PrevMaxV = usd.Voltage;
                    _PrevMinV = usd.Voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                    _FirstCycData = true;
                }

                // Same trapezoid integration as the WRD path, with Ampere as the current.
                double spentTime = (usd.CycleTime - _PrevCycTime).TotalHours;
                double pwr = usd.Voltage * usd.Ampere;
                double load = usd.Ampere == 0 ? 0 : usd.Voltage / usd.Ampere;

                double avgI = CalcAvgI(_FirstStepData, _FirstCycData, usd.Ampere, _PrevCurr);
                double v = CalcPrevV(_FirstStepData, _FirstCycData, usd.Ampere, _PrevCurr, usd.Voltage, _PrevVolt);
                double dq = avgI * spentTime;
                double chgq = usd.Ampere > 0 ? _PrevChgQ + dq : _PrevChgQ;
                double dchgq = usd.Ampere < 0 ? _PrevDchgQ + Math.Abs(dq) : _PrevDchgQ;
                double de = dq * usd.Voltage;
                double chge = usd.Ampere > 0 ? _PrevChgEgy + de : _PrevChgEgy;
                double dchge = usd.Ampere < 0 ? _PrevDchgEgy + Math.Abs(de) : _PrevDchgEgy;
                double accq = _PrevAccQ + (chgq - dchgq);
                double absq = CalcAbsQ(usd.Ampere, chgq, dchgq);
                double accabsq = _PrevAccAbsQ + (chgq + dchgq);
                double accegy = _PrevAccEgy + (chge - dchge);
                double chgpwr = usd.Ampere > 0 ? pwr : 0;
                double dchgpwr = usd.Ampere < 0 ? pwr : 0;
                double vt = Math.Abs(usd.Voltage - _FirstStepV);
                double ac = CalcDq(_ChangeStep, usd.Ampere, chgq, dchgq);
                double dvdq = vt == 0 ? 0 : ac / vt;

                _PrevCycTime = usd.CycleTime;
                _PrevCurr = usd.Ampere;
                _PrevVolt = v;
                _PrevChgQ = chgq;
                _PrevDchgQ = dchgq;
                _PrevChgEgy = chge;
                _PrevDchgEgy = dchge;
                _PrevMaxV = Math.Max(_PrevMaxV, usd.Voltage);
                _PrevMinV = Math.Min(_PrevMinV, usd.Voltage);
                SetChgDchgValue(usd.Ampere, usd.Voltage, pwr);

                _FirstCycData = false;
                _FirstStepData = false;

                _DataCount++;
                _CycDataCnt++;

                ourgd = new UnitReportGeneralData();
                ourgd.TestTime = usd.TestTime;
                ourgd.CycleNo = usd.nCycle;
                ourgd.CycleTime = usd.CycleTime;
                ourgd.StepNo = usd.nTaskNo;
                // The step counter kept by this reader replaces a stored total.
                ourgd.TotalStep = _PrevTotalStep;
                ourgd.StepTime = usd.TaskTime;
                ourgd.Current = usd.Ampere;
                ourgd.Voltage = usd.Voltage;
                // The first aux channel is also reported as Auxiliary.
                ourgd.Auxiliary = usd.Aux[0];
                ourgd.Auxs = usd.Aux;
                ourgd.Temperature = usd.Temperature;
                ourgd.Ocp = usd.fOCP;
                ourgd.Range = usd.Setting;
                // Rest comes from zero current because the record has no cell-status column used
                // here.
                ourgd.Rest = usd.Ampere == 0;
                ourgd.Power = pwr;
                ourgd.Load = load;
                ourgd.AccQ = accq;
                ourgd.AbsQ = absq;
                ourgd.AccAbsQ = accabsq;
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = chgpwr;
                ourgd.DchgPwr = dchgpwr;
                ourgd.ChgQ = chgq;
                ourgd.DchgQ = dchgq;
                ourgd.ChgWh = chge;
                ourgd.DchgWh = dchge;
                ourgd.DVDQ = dvdq;

                if (_UnitC) ourgd.ConvertUnitC();
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Picks the SM decoder from the header Version string ("0", "1" or "2"); any other version
        /// returns -1.
        /// </summary>
        private int ReadSmDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused, bool timeCorrection = true)
        {
            int res = -1;
            ourgd = null;
            ourcd = null;
            oused = null;

            // Version is the numeric ver written as text by ReadSmFileHeader.
            switch (_DataFileHeader.Version)
            {
                case "0":
                    res = ReadSmDatas0(out ourgd, out ourcd, out oused, timeCorrection);
                    break;
                case "1":
                    res = ReadSmDatas1(out ourgd, out ourcd, out oused, timeCorrection);
                    break;
                case "2":
                    res = ReadSmDatas2(out ourgd, out ourcd, out oused, timeCorrection);
                    break;
            }

            return res;
        }

        /// <summary>
        /// Parses ZSharp text data. The first call scans to "[Data]", uses the next line to pick
        /// the separator and parses the line after it; each later call parses one line. Three- or
        /// four-column rows become numbered impedance values, and rows of 11 or more columns become
        /// indexed ten-value rows.
        /// </summary>
        private int ReadZSharpDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused)
        {
            int res = -1;
            ourgd = null;
            ourcd = null;
            oused = null;

            // Tab is tried first on every call because the separator is a local variable.
            char separator = '\t';

            // Data phase after the first row has been found.
            if (_FindZSharpData)
            {
                // End of file returns -1, which ends OpenRead's loop.
                if (_streamReader.EndOfStream)
                    return res;

                string line = _streamReader.ReadLine();
                string[] cols = line.Split(separator);
                // Fewer than three tab fields makes the line be split on commas instead.
                if (cols.Length < 3)
                {
                    cols = line.Split(',');
                    if (cols.Length >= 3)
                        separator = ',';
                }

                // Any field that fails to parse ends this call with -1.
                bool error = false;
                // Three or four columns form an impedance row; a fourth column is ignored.
                if (cols.Length == 3 || cols.Length == 4)
                {
                    // A NaN in any of the first three columns, in any letter case, ends the data
                    // with -1.
                    if (cols[0].Trim().ToUpper() == "NAN" || cols[1].Trim().ToUpper() == "NAN" || cols[2].Trim().ToUpper() == "NAN")
                        return -1;

                    double value0, value1, value2;
                    // double.TryParse uses the current culture's number format.
                    if (!double.TryParse(cols[0].Trim(), out value0)) error = true;
                    if (!double.TryParse(cols[1].Trim(), out value1)) error = true;
                    if (!double.TryParse(cols[2].Trim(), out value2)) error = true;
                    if (error)
                        return res;

                    // The running number starts at 1 for the first row and counts only accepted
                    // rows.
                    _zsharpDataIndex++;
                    oused = new SMData.UnitSMEisData(_zsharpDataIndex, value0, value1, value2);
                    res = 0;
                    return res;
                }

                // Rows with 5 to 10 columns are not a known layout and return -1.
                if (cols.Length < 11)
                    return res;

                int col0;
                double col1, col2, col3, col4, col5, col6, col7, col8, col9;
                // The first column must be an integer index; columns 1 to 9 are doubles, and
                // columns from 10 on are not read.
                if (!int.TryParse(cols[0].Trim(), out col0)) error = true;
                if (!double.TryParse(cols[1].Trim(), out col1)) error = true;
                if (!double.TryParse(cols[2].Trim(), out col2)) error = true;
                if (!double.TryParse(cols[3].Trim(), out col3)) error = true;
                if (!double.TryParse(cols[4].Trim(), out col4)) error = true;
                if (!double.TryParse(cols[5].Trim(), out col5)) error = true;
                if (!double.TryParse(cols[6].Trim(), out col6)) error = true;
                if (!double.TryParse(cols[7].Trim(), out col7)) error = true;
                if (!double.TryParse(cols[8].Trim(), out col8)) error = true;
                if (!double.TryParse(cols[9].Trim(), out col9)) error = true;
                if (error)
                    return res;

                // The index comes from the file here, unlike the three-column rows.
                oused = new SMData.UnitSMEisData(col0, col1, col2, col3, col4, col5, col6, col7, col8, col9);
                res = 0;
                return res;
            }

            // Scan phase: every line before "[Data]" is skipped; a file without that line returns
            // -1.
            while (!_streamReader.EndOfStream)
            {
                string line = _streamReader.ReadLine();
                // The match is exact, with no trimming or case folding.
                if (line != "[Data]")
                    continue;

                // This line is split only to choose the separator; its values are replaced by the
                // next line's split.
                line = _streamReader.ReadLine();
                string[] cols = line.Split(separator);
                if (cols.Length < 3)
                {
                    cols = line.Split(',');
                    if (cols.Length >= 3)
                        separator = ',';
                }

                // First data row after the separator line.
                line = _streamReader.ReadLine();
                cols = line.Split(separator);
                bool error = false;
                // The first-row layout checks match the data-phase checks above, except for the
                // NaN test.
                if (cols.Length == 3 || cols.Length == 4)
                {
                    // Only an exact "NaN" in the first column is checked on this first row.
                    if (cols[0].Trim() == "NaN")
                        return res;

                    double value0, value1, value2;
                    if (!double.TryParse(cols[0].Trim(), out value0)) error = true;
                    if (!double.TryParse(cols[1].Trim(), out value1)) error = true;
                    if (!double.TryParse(cols[2].Trim(), out value2)) error = true;
                    if (!error)
                    {
                        _zsharpDataIndex++;
                        oused = new SMData.UnitSMEisData(_zsharpDataIndex, value0, value1, value2);
                        res = 0;
                    }
                    // Set even when parsing failed, so the next call starts on the following line
                    // instead of scanning again.
                    _FindZSharpData = true;
                    return res;
                }

                // Rows of 11 or more columns are parsed like in the data phase; a first row with 5
                // to 10 columns keeps the scan going on the lines after it.
                if (cols.Length >= 11)
                {
                    int col0;
                    double col1, col2, col3, col4, col5, col6, col7, col8, col9;
                    if (!int.TryParse(cols[0].Trim(), out col0)) error = true;
                    if (!double.TryParse(cols[1].Trim(), out col1)) error = true;
                    if (!double.TryParse(cols[2].Trim(), out col2)) error = true;
                    if (!double.TryParse(cols[3].Trim(), out col3)) error = true;
                    if (!double.TryParse(cols[4].Trim(), out col4)) error = true;
                    if (!double.TryParse(cols[5].Trim(), out col5)) error = true;
                    if (!double.TryParse(cols[6].Trim(), out col6)) error = true;
                    if (!double.TryParse(cols[7].Trim(), out col7)) error = true;
                    if (!double.TryParse(cols[8].Trim(), out col8)) error = true;
                    if (!double.TryParse(cols[9].Trim(), out col9)) error = true;
                    if (!error)
                    {
                        oused = new SMData.UnitSMEisData(col0, col1, col2, col3, col4, col5, col6, col7, col8, col9);
                        res = 0;
                    }
                    _FindZSharpData = true;
                    return res;
                }
            }

            // Reached only when the stream ends before a usable first row.
            return res;
        }

        /// <summary>
        /// Parses one CSV line into an impedance row in one of two layouts chosen by _textfiletype;
        /// any field that fails to parse returns -1, which ends OpenRead's loop.
        /// </summary>
        private int ReadTextDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused)
        {
            int res = -1;
            ourgd = null;
            ourcd = null;
            oused = null;

            // End of file returns -1.
            if (_streamReader.EndOfStream)
                return res;

            // Each line is trimmed and split on commas only.
            string[] cols = _streamReader.ReadLine().Trim().Split(',');
            // Titled layouts need more than five fields; a shorter line returns -1.
            if (_textfiletype == 0 || _textfiletype == 1)
            {
                if (cols != null && cols.Length > 5)
                {
                    int col0, col2, col4, col6;
                    double col1, col3, col5, col7, col8, col9, col10, col11, col12, col13, col14, col15, col16, col17, col18, col19, col20;
                    // Columns 0, 2, 4 and 6 are integers and the rest are doubles; column 21 is
                    // kept as text.
                    if (!int.TryParse(cols[0].Trim(), out col0)) return res;
                    if (!double.TryParse(cols[1].Trim(), out col1)) return res;
                    if (!int.TryParse(cols[2].Trim(), out col2)) return res;
                    if (!double.TryParse(cols[3].Trim(), out col3)) return res;
                    if (!int.TryParse(cols[4].Trim(), out col4)) return res;
                    if (!double.TryParse(cols[5].Trim(), out col5)) return res;
                    if (!int.TryParse(cols[6].Trim(), out col6)) return res;
                    if (!double.TryParse(cols[7].Trim(), out col7)) return res;
                    if (!double.TryParse(cols[8].Trim(), out col8)) return res;
                    if (!double.TryParse(cols[9].Trim(), out col9)) return res;
                    if (!double.TryParse(cols[10].Trim(), out col10)) return res;
                    if (!double.TryParse(cols[11].Trim(), out col11)) return res;
                    if (!double.TryParse(cols[12].Trim(), out col12)) return res;
                    // Column 14 is parsed before column 13; each result goes to its own variable,
                    // so the order of parsing does not change the values.
                    if (!double.TryParse(cols[14].Trim(), out col14)) return res;
                    if (!double.TryParse(cols[13].Trim(), out col13)) return res;
                    if (!double.TryParse(cols[15].Trim(), out col15)) return res;
                    if (!double.TryParse(cols[16].Trim(), out col16)) return res;
                    if (!double.TryParse(cols[17].Trim(), out col17)) return res;
                    if (!double.TryParse(cols[18].Trim(), out col18)) return res;
                    if (!double.TryParse(cols[19].Trim(), out col19)) return res;
                    if (!double.TryParse(cols[20].Trim(), out col20)) return res;
                    // The last column is kept as trimmed text without parsing.
                    string col21 = cols[21].Trim();

                    // Columns 2, 4 and 6 are reduced by 1, so a 1-based value of 3 in the file
                    // becomes 2. The pairs 13/14 and 15/16 are passed swapped, and column 17 moves
                    // to just before the text column.
                    oused = new SMData.UnitSMEisData(col0, col1, col2 - 1, col3, col4 - 1, col5, col6 - 1, col7,
                        col8, col9, col10, col11, col12, col14, col13, col16, col15, col18, col19, col20, col17, col21);
                    res = 0;
                }
            }
            else if (_textfiletype == 2 && cols != null && cols.Length == 11)
            {
                // Layout 2 needs exactly 11 fields; the 11th is not parsed.
                int col0;
                double col1, col2, col3, col4, col5, col6, col7, col8, col9;
                if (!int.TryParse(cols[0].Trim(), out col0)) return res;
                if (!double.TryParse(cols[1].Trim(), out col1)) return res;
                if (!double.TryParse(cols[2].Trim(), out col2)) return res;
                if (!double.TryParse(cols[3].Trim(), out col3)) return res;
                if (!double.TryParse(cols[4].Trim(), out col4)) return res;
                if (!double.TryParse(cols[5].Trim(), out col5)) return res;
                if (!double.TryParse(cols[6].Trim(), out col6)) return res;
                if (!double.TryParse(cols[7].Trim(), out col7)) return res;
                if (!double.TryParse(cols[8].Trim(), out col8)) return res;
                if (!double.TryParse(cols[9].Trim(), out col9)) return res;

                // Ten values in file order, the same shape as the ZSharp ten-value rows.
                oused = new SMData.UnitSMEisData(col0, col1, col2, col3, col4, col5, col6, col7, col8, col9);
                res = 0;
            }

            return res;
        }

        /// <summary>
        /// Reads one ZMF record through FileResult and adds to its AbsQ a running charge integrated
        /// from Idc within the current cycle.
        /// </summary>
        private int ReadBzaDatas(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused)
        {
            int res = -1;
            ourgd = null;
            ourcd = null;
            oused = null;

            // A fresh struct for each call is filled by FileResult.read.
            BZMData.stDefBzaTestData testData = new BZMData.stDefBzaTestData();
            // A false read returns -1 and leaves every running field unchanged.
            if (_ZmfFile.read(ref testData))
            {
                oused = new SMData.UnitSMEisData(testData);
                // _PrevCycNo starts at -1, so the first record also takes this branch.
                if (_PrevCycNo != oused.CycleNo)
                {
                    // The running charge restarts each cycle, and the first interval starts from
                    // this record's own current and a cycle time of 0.
                    _PrevAccAbsQ = 0;
                    _PrevCurr = oused.Idc;
                    _PrevCycTime = new TimeSpan(0);
                    _PrevCycNo = oused.CycleNo;
                }

                // Trapezoid over the interval: 0.2 A then 0.4 A, 0.5 h apart, adds (0.2+0.4)/2*0.5
                // = 0.15.
                double dq = (_PrevCurr + oused.Idc) / 2 * (oused.CycleTime - _PrevCycTime).TotalHours;
                _PrevAccAbsQ += dq;
                // The running sum is signed, and AbsQ reports its magnitude.
                oused.AbsQ = Math.Abs(_PrevAccAbsQ);
                _PrevCurr = oused.Idc;
                _PrevCycTime = oused.CycleTime;
                res = 0;
            }

            return res;
        }

        /// <summary>
        /// Reads the next ZMF record without the AbsQ integration and without touching any running
        /// field.
        /// </summary>
        private int ReadBzaDatasII(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused)
        {
            int res = -1;
            ourgd = null;
            ourcd = null;
            oused = null;

            BZMData.stDefBzaTestData testData = new BZMData.stDefBzaTestData();
            // Only a successful read fills oused and returns 0.
            if (_ZmfFile.read(ref testData))
            {
                oused = new SMData.UnitSMEisData(testData);
                res = 0;
            }

            return res;
        }

        /// <summary>
        /// Version-0 SM reader with the same integration as ReadWdfDatas; timeCorrection decides
        /// whether records whose time does not advance are dropped.
        /// </summary>
        private int ReadSmDatas0(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused, bool timeCorrection = true)
        {
            ourgd = null;
            ourcd = null;
            oused = null;

            try
            {
                SMData.UnitSMData0 usd;
                // A return of 1 means an impedance record with usd null; it passes this check and
                // returns 0 below.
                if (ReadSMData0(out usd, out oused) < 0)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }
                    return -1;
                }

                // oused was filled by ReadSMData0 for an impedance record.
                if (usd == null)
                {
                    return 0;
                }

                // With timeCorrection false, such records are integrated too; a cycle time smaller
                // than the previous one then gives a negative spentTime, so dq has the opposite
                // sign.
                if (timeCorrection && _PrevTestTime >= usd.TestTime)
                {
                    return -2;
                }
                _PrevTestTime = usd.TestTime;

                if (_StepNo != usd.nTaskNo)
                {
                    _FirstStepData = true;
                    _StepNo = usd.nTaskNo;
                }
                // Step detection from falling step time, as in ReadWdfDatas.
                if (_PrevStepTime.Ticks == 0 || _PrevStepTime > usd.TaskTime)
                {
                    _FirstStepV = usd.Voltage;
                    _PrevTotalStep++;
                    _ChangeStep = true;
                }
                _PrevStepTime = usd.TaskTime;

                if (_PrevCycNo != usd.nCycle)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }

                    _PrevCycNo = usd.nCycle;
                    _StepNo = usd.nTaskNo;
                    _PrevCycTime = new TimeSpan(0);
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevChgQ = 0;
                    _PrevDchgQ = 0;
                    _PrevChgEgy = 0;
                    _PrevDchgEgy = 0;
                    _PrevMaxV = usd.Voltage;
                    _PrevMinV = usd.Voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                    _FirstCycData = true;
                }

                // Hours since the previous record in the cycle, used for the trapezoid charge.
                double spentTime = (usd.CycleTime - _PrevCycTime).TotalHours;
                double pwr = usd.Voltage * usd.Ampere;
                double load = usd.Ampere == 0 ? 0 : usd.Voltage / usd.Ampere;

                double avgI = CalcAvgI(_FirstStepData, _FirstCycData, usd.Ampere, _PrevCurr);
                double v = CalcPrevV(_FirstStepData, _FirstCycData, usd.Ampere, _PrevCurr, usd.Voltage, _PrevVolt);
                double dq = avgI * spentTime;
                double chgq = usd.Ampere > 0 ? _PrevChgQ + dq : _PrevChgQ;
                double dchgq = usd.Ampere < 0 ? _PrevDchgQ + Math.Abs(dq) : _PrevDchgQ;
                double de = dq * usd.Voltage;
                double chge = usd.Ampere > 0 ? _PrevChgEgy + de : _PrevChgEgy;
                double dchge = usd.Ampere < 0 ? _PrevDchgEgy + Math.Abs(de) : _PrevDchgEgy;
                double accq = _PrevAccQ + (chgq - dchgq);
                double absq = CalcAbsQ(usd.Ampere, chgq, dchgq);
                double accabsq = _PrevAccAbsQ + (chgq + dchgq);
                double accegy = _PrevAccEgy + (chge - dchge);
                double chgpwr = usd.Ampere > 0 ? pwr : 0;
                double dchgpwr = usd.Ampere < 0 ? pwr : 0;
                double vt = Math.Abs(usd.Voltage - _FirstStepV);
                double ac = CalcDq(_ChangeStep, usd.Ampere, chgq, dchgq);
                double dvdq = vt == 0 ? 0 : ac / vt;

                _PrevCycTime = usd.CycleTime;
                _PrevCurr = usd.Ampere;
                _PrevVolt = v;
                _PrevChgQ = chgq;
                _PrevDchgQ = dchgq;
                _PrevChgEgy = chge;
                _PrevDchgEgy = dchge;
                _PrevMaxV = Math.Max(_PrevMaxV, usd.Voltage);
                _PrevMinV = Math.Min(_PrevMinV, usd.Voltage);
                SetChgDchgValue(usd.Ampere, usd.Voltage, pwr);

                _FirstCycData = false;
                _FirstStepData = false;

                _DataCount++;
                _CycDataCnt++;

                ourgd = new UnitReportGeneralData();
                ourgd.TestTime = usd.TestTime;
                ourgd.CycleNo = usd.nCycle;
                ourgd.CycleTime = usd.CycleTime;
                ourgd.StepNo = usd.nTaskNo;
                ourgd.TotalStep = _PrevTotalStep;
                ourgd.StepTime = usd.TaskTime;
                ourgd.Current = usd.Ampere;
                ourgd.Voltage = usd.Voltage;
                ourgd.Auxiliary = usd.Aux[0];
                ourgd.Auxs = usd.Aux;
                ourgd.Temperature = usd.Temperature;
                ourgd.Ocp = usd.fOCP;
                ourgd.Range = usd.Setting;
                ourgd.Rest = usd.Ampere == 0;
                ourgd.Power = pwr;
                ourgd.Load = load;
                ourgd.AccQ = accq;
                ourgd.AbsQ = absq;
                ourgd.AccAbsQ = accabsq;
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = chgpwr;
                ourgd.DchgPwr = dchgpwr;
                ourgd.ChgQ = chgq;
                ourgd.DchgQ = dchgq;
                ourgd.ChgWh = chge;
                ourgd.DchgWh = dchge;
                ourgd.DVDQ = dvdq;

                if (_UnitC) ourgd.ConvertUnitC();
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Version-1 SM reader, the same as ReadSmDatas0 except for the record struct; changes to
        /// either must be made in both.
        /// </summary>
        private int ReadSmDatas1(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused, bool timeCorrection = true)
        {
            ourgd = null;
            ourcd = null;
            oused = null;

            try
            {
                SMData.UnitSMData1 usd;
                // Negative results from ReadSMData1 cover end of file and read errors, and all of
                // them end reading.
                if (ReadSMData1(out usd, out oused) < 0)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }
                    return -1;
                }

                if (usd == null)
                {
                    return 0;
                }

                if (timeCorrection && _PrevTestTime >= usd.TestTime)
                {
                    return -2;
                }
                _PrevTestTime = usd.TestTime;

                if (_StepNo != usd.nTaskNo)
                {
                    _FirstStepData = true;
                    _StepNo = usd.nTaskNo;
                }
                if (_PrevStepTime.Ticks == 0 || _PrevStepTime > usd.TaskTime)
                {
                    _FirstStepV = usd.Voltage;
                    _PrevTotalStep++;
                    _ChangeStep = true;
                }
                _PrevStepTime = usd.TaskTime;

                if (_PrevCycNo != usd.nCycle)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }

                    _PrevCycNo = usd.nCycle;
                    _StepNo = usd.nTaskNo;
                    _PrevCycTime = new TimeSpan(0);
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevChgQ = 0;
                    _PrevDchgQ = 0;
                    _PrevChgEgy = 0;
                    _PrevDchgEgy = 0;
                    _PrevMaxV = usd.Voltage;
                    _PrevMinV = usd.Voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                    _FirstCycData = true;
                }

                double spentTime = (usd.CycleTime - _PrevCycTime).TotalHours;
                double pwr = usd.Voltage * usd.Ampere;
                double load = usd.Ampere == 0 ? 0 : usd.Voltage / usd.Ampere;

                double avgI = CalcAvgI(_FirstStepData, _FirstCycData, usd.Ampere, _PrevCurr);
                double v = CalcPrevV(_FirstStepData, _FirstCycData, usd.Ampere, _PrevCurr, usd.Voltage, _PrevVolt);
                double dq = avgI * spentTime;
                double chgq = usd.Ampere > 0 ? _PrevChgQ + dq : _PrevChgQ;
                double dchgq = usd.Ampere < 0 ? _PrevDchgQ + Math.Abs(dq) : _PrevDchgQ;
                double de = dq * usd.Voltage;
                double chge = usd.Ampere > 0 ? _PrevChgEgy + de : _PrevChgEgy;
                double dchge = usd.Ampere < 0 ? _PrevDchgEgy + Math.Abs(de) : _PrevDchgEgy;
                double accq = _PrevAccQ + (chgq - dchgq);
                double absq = CalcAbsQ(usd.Ampere, chgq, dchgq);
                double accabsq = _PrevAccAbsQ + (chgq + dchgq);
                double accegy = _PrevAccEgy + (chge - dchge);
                double chgpwr = usd.Ampere > 0 ? pwr : 0;
                double dchgpwr = usd.Ampere < 0 ? pwr : 0;
                double vt = Math.Abs(usd.Voltage - _FirstStepV);
                double ac = CalcDq(_ChangeStep, usd.Ampere, chgq, dchgq);
                double dvdq = vt == 0 ? 0 : ac / vt;

                _PrevCycTime = usd.CycleTime;
                _PrevCurr = usd.Ampere;
                _PrevVolt = v;
                _PrevChgQ = chgq;
                _PrevDchgQ = dchgq;
                _PrevChgEgy = chge;
                _PrevDchgEgy = dchge;
                _PrevMaxV = Math.Max(_PrevMaxV, usd.Voltage);
                _PrevMinV = Math.Min(_PrevMinV, usd.Voltage);
                SetChgDchgValue(usd.Ampere, usd.Voltage, pwr);

                _FirstCycData = false;
                _FirstStepData = false;

                _DataCount++;
                _CycDataCnt++;

                ourgd = new UnitReportGeneralData();
                ourgd.TestTime = usd.TestTime;
                ourgd.CycleNo = usd.nCycle;
                ourgd.CycleTime = usd.CycleTime;
                ourgd.StepNo = usd.nTaskNo;
                ourgd.TotalStep = _PrevTotalStep;
                ourgd.StepTime = usd.TaskTime;
                ourgd.Current = usd.Ampere;
                ourgd.Voltage = usd.Voltage;
                ourgd.Auxiliary = usd.Aux[0];
                ourgd.Auxs = usd.Aux;
                ourgd.Temperature = usd.Temperature;
                ourgd.Ocp = usd.fOCP;
                ourgd.Range = usd.Setting;
                ourgd.Rest = usd.Ampere == 0;
                ourgd.Power = pwr;
                ourgd.Load = load;
                ourgd.AccQ = accq;
                ourgd.AbsQ = absq;
                ourgd.AccAbsQ = accabsq;
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = chgpwr;
                ourgd.DchgPwr = dchgpwr;
                ourgd.ChgQ = chgq;
                ourgd.DchgQ = dchgq;
                ourgd.ChgWh = chge;
                ourgd.DchgWh = dchge;
                ourgd.DVDQ = dvdq;

                if (_UnitC) ourgd.ConvertUnitC();
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Version-2 SM reader: charge and energy come from the record (PlusCapa, MinusCapa,
        /// PlusEnergy, MinusEnergy), as in ReadWrdDatas_2, so nothing is integrated.
        /// </summary>
        private int ReadSmDatas2(out UnitReportGeneralData ourgd, out UnitReportCycleData ourcd, out SMData.UnitSMEisData oused, bool timeCorrection = true)
        {
            ourgd = null;
            ourcd = null;
            oused = null;

            try
            {
                SMData.UnitSMData2 usd;
                // A return of 1 marks an impedance record, handled by the null check below.
                if (ReadSMData2(out usd, out oused) < 0)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }
                    return -1;
                }

                if (usd == null)
                {
                    return 0;
                }

                if (timeCorrection && _PrevTestTime >= usd.TestTime)
                {
                    return -2;
                }
                _PrevTestTime = usd.TestTime;

                // A new task number takes this record's voltage as the previous voltage; no OCP is
                // captured here because the record has its own fOCP.
                if (_StepNo != usd.nTaskNo)
                {
                    _PrevVolt = usd.Voltage;
                }
                // Steps are counted the same way as in the other SM readers.
                if (_PrevStepTime.Ticks == 0 || _PrevStepTime > usd.TaskTime)
                {
                    _FirstStepV = usd.Voltage;
                    _PrevTotalStep++;
                    _ChangeStep = true;
                }
                _PrevStepTime = usd.TaskTime;

                if (_PrevCycNo != usd.nCycle)
                {
                    if (_CycDataCnt > 0)
                    {
                        ourcd = SetWrdCycleData();
                    }

                    _PrevCycNo = usd.nCycle;
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevMaxV = usd.Voltage;
                    _PrevMinV = usd.Voltage;
                    _PrevChgVAvg = 0;
                    _PrevDchgVAvg = 0;
                    _PrevVAvg = 0;
                    _PrevChgLastV = 0;
                    _PrevDchgLastV = 0;
                }

                // Closed-cycle total plus this record's stored per-cycle values.
                double accq = _PrevAccQ + (Math.Abs(usd.PlusCapa) - Math.Abs(usd.MinusCapa));
                double accegy = _PrevAccEgy + (Math.Abs(usd.PlusEnergy) - Math.Abs(usd.MinusEnergy));
                double vt = Math.Abs(usd.Voltage - _FirstStepV);
                // Signed stored values go to CalcDq, which picks the side by the current's sign.
                double ac = CalcDq(_ChangeStep, usd.Ampere, usd.PlusCapa, usd.MinusCapa);
                double pwr = usd.Ampere * usd.Voltage;
                double load = usd.Ampere == 0 ? 0 : usd.Voltage / usd.Ampere;
                double chgpwr = usd.Ampere > 0 ? pwr : 0;
                double dchgpwr = usd.Ampere < 0 ? pwr : 0;

                ourgd = new UnitReportGeneralData();
                ourgd.TestTime = usd.TestTime;
                ourgd.CycleNo = usd.nCycle;
                ourgd.CycleTime = usd.CycleTime;
                ourgd.StepNo = usd.nTaskNo;
                ourgd.TotalStep = _PrevTotalStep;
                ourgd.StepTime = usd.TaskTime;
                ourgd.Current = usd.Ampere;
                ourgd.Voltage = usd.Voltage;
                ourgd.Auxiliary = usd.Aux[0];
                ourgd.Auxs = usd.Aux;
                ourgd.Temperature = usd.Temperature;
                ourgd.Ocp = usd.fOCP;
                ourgd.Range = usd.Setting;
                ourgd.Rest = usd.Ampere == 0;
                ourgd.Power = pwr;
                ourgd.Load = load;
                ourgd.AccQ = accq;
                // Same side choice as CalcAbsQ, using absolute stored values.
                ourgd.AbsQ = usd.Ampere == 0 ? 0 : usd.Ampere > 0 ? Math.Abs(usd.PlusCapa) : Math.Abs(usd.MinusCapa);
                ourgd.AccAbsQ = _PrevAccAbsQ + (Math.Abs(usd.PlusCapa) + Math.Abs(usd.MinusCapa));
                ourgd.AccWh = accegy;
                ourgd.ChgPwr = chgpwr;
                ourgd.DchgPwr = dchgpwr;
                ourgd.ChgQ = usd.PlusCapa;
                ourgd.DchgQ = usd.MinusCapa;
                ourgd.ChgWh = usd.PlusEnergy;
                ourgd.DchgWh = usd.MinusEnergy;
                ourgd.DVDQ = vt == 0 ? 0 : ac / vt;

                if (_UnitC) ourgd.ConvertUnitC();

                // State updates follow the output, and the inline statistics match
                // SetChgDchgValue.
                _DataCount++;
                _CycDataCnt++;
                _PrevVolt = usd.Voltage;
                _PrevCurr = usd.Ampere;
                _PrevChgQ = usd.PlusCapa;
                _PrevDchgQ = usd.MinusCapa;
                _PrevChgEgy = usd.PlusEnergy;
                _PrevDchgEgy = usd.MinusEnergy;
                _PrevMaxV = Math.Max(_PrevMaxV, usd.Voltage);
                _PrevMinV = Math.Min(_PrevMinV, usd.Voltage);
                if (usd.Ampere > 0)
                {
                    _CycChgDataCnt++;
                    _PrevChgVAvg += usd.Voltage;
                    _PrevChgLastV = usd.Voltage;
                    _PrevChgPwr = pwr;
                }
                else if (usd.Ampere < 0)
                {
                    _CycDchgDataCnt++;
                    _PrevDchgVAvg += usd.Voltage;
                    _PrevDchgLastV = usd.Voltage;
                    _PrevDchgPwr = pwr;
                }
                _PrevVAvg += usd.Voltage;
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Returns the next record in the file's own raw form (UnitRawData, a boxed RFD record or
        /// an SM struct), or null at end; formats other than WRD, RFD and SM always give null.
        /// </summary>
        public object ReadRawDatas()
        {
            object obj = null;
            // These readers share the running fields with ReadDatas, so using both on one reader
            // mixes their step, cycle and charge state.
            switch (_FileType)
            {
                case eFileType.WRD:
                    obj = ReadWrdRawDatas();
                    break;
                case eFileType.RFD:
                    obj = ReadRfdData();
                    break;
                case eFileType.SDO:
                case eFileType.SDE:
                case eFileType.SEO:
                    obj = ReadSmRawDatas();
                    break;
            }
            return obj;
        }

        /// <summary>
        /// Picks the raw WRD reader by Version; "Import" and unknown versions give null.
        /// </summary>
        private object ReadWrdRawDatas()
        {
            object obj = null;

            switch (_DataFileHeader.Version)
            {
                case "1.0.0.0":
                    obj = ReadWrdRawDatas1000();
                    break;

                case "1.1.0.0":
                    obj = ReadWrdRawDatas1100();
                    break;
                case "1.2.0.0":
                case "1.3.0.0":
                    obj = ReadWrdRawDatas1300();
                    break;
            }

            return obj;
        }

        /// <summary>
        /// Reads a serialized UnitRawData, integrates charge and energy as ReadWrdDatas_0 does, and
        /// writes the results into the record so it carries the same columns as later versions.
        /// </summary>
        private object ReadWrdRawDatas1000()
        {
            UnitRawData urd = null;

            try
            {
                // ReadObject returns -1 at the end or for a non-UnitRawData object, and both give
                // null.
                if (ReadObject(out urd) < 0)
                {
                    return null;
                }

                // Exposed through CurrCycle for callers that follow progress by cycle.
                _CurrCycle = urd.CycleIndex;

                if (_StepNo != urd.StepIndex)
                {
                    _FirstStepData = true;
                    _StepNo = urd.StepIndex;
                }
                if (_PrevTotalStep != urd.TotalStep)
                {
                    _FirstStepV = urd.Voltage;
                    _PrevTotalStep = urd.TotalStep;
                    _ChangeStep = true;
                }

                // The cycle reset clears only the integration fields; no cycle row is produced on
                // this path.
                if (_PrevCycNo != urd.CycleIndex)
                {
                    _PrevCycNo = urd.CycleIndex;
                    _StepNo = urd.StepIndex;
                    _PrevCycTime = new TimeSpan(0);
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevChgQ = 0;
                    _PrevDchgQ = 0;
                    _PrevChgEgy = 0;
                    _PrevDchgEgy = 0;
                    _FirstCycData = true;
                }

                // Same trapezoid integration as ReadWrdDatas_0.
                double spentTime = (urd.CycleTime - _PrevCycTime).TotalHours;
                double pwr = urd.Voltage * urd.Current;

                double avgI = CalcAvgI(_FirstStepData, _FirstCycData, urd.Current, _PrevCurr);
                double dq = avgI * spentTime;
                double chgq = urd.Current > 0 ? _PrevChgQ + dq : _PrevChgQ;
                double dchgq = urd.Current < 0 ? _PrevDchgQ + Math.Abs(dq) : _PrevDchgQ;
                double de = dq * urd.Voltage;
                double chge = urd.Current > 0 ? _PrevChgEgy + de : _PrevChgEgy;
                double dchge = urd.Current < 0 ? _PrevDchgEgy + Math.Abs(de) : _PrevDchgEgy;

                _PrevCycTime = urd.CycleTime;
                _PrevCurr = urd.Current;
                _PrevChgQ = chgq;
                _PrevDchgQ = dchgq;
                _PrevChgEgy = chge;
                _PrevDchgEgy = dchge;

                // Keeps the per-cycle voltage statistics updated the same way as the report path.
                SetChgDchgValue(urd.Current, urd.Voltage, pwr);

                _FirstCycData = false;
                _FirstStepData = false;

                _DataCount++;
                _CycDataCnt++;

                // The integrated per-cycle values replace whatever the record held.
                urd.ChargeQ = chgq;
                urd.DischargeQ = dchgq;
                urd.ChargeE = chge;
                urd.DischargeE = dchge;

            }
            catch (Exception)
            {
                return null;
            }

            return urd;
        }

        /// <summary>
        /// Binary-column counterpart of ReadWrdRawDatas1000 with the same integration.
        /// </summary>
        private object ReadWrdRawDatas1100()
        {
            UnitRawData urd = null;

            try
            {
                // Any negative ReadBinary result, whether end or error, gives null.
                if (ReadBinary(out urd) < 0)
                {
                    return null;
                }

                // The cycle number is recorded before any step or cycle logic.
                _CurrCycle = urd.CycleIndex;

                if (_StepNo != urd.StepIndex)
                {
                    _FirstStepData = true;
                    _StepNo = urd.StepIndex;
                }
                if (_PrevTotalStep != urd.TotalStep)
                {
                    _FirstStepV = urd.Voltage;
                    _PrevTotalStep = urd.TotalStep;
                    _ChangeStep = true;
                }

                if (_PrevCycNo != urd.CycleIndex)
                {
                    _PrevCycNo = urd.CycleIndex;
                    _StepNo = urd.StepIndex;
                    _PrevCycTime = new TimeSpan(0);
                    _CycDataCnt = 0;
                    _CycChgDataCnt = 0;
                    _CycDchgDataCnt = 0;
                    _PrevChgQ = 0;
                    _PrevDchgQ = 0;
                    _PrevChgEgy = 0;
                    _PrevDchgEgy = 0;
                    _FirstCycData = true;
                }

                double spentTime = (urd.CycleTime - _PrevCycTime).TotalHours;
                double pwr = urd.Voltage * urd.Current;

                double avgI = CalcAvgI(_FirstStepData, _FirstCycData, urd.Current, _PrevCurr);
                double dq = avgI * spentTime;
                double chgq = urd.Current > 0 ? _PrevChgQ + dq : _PrevChgQ;
                double dchgq = urd.Current < 0 ? _PrevDchgQ + Math.Abs(dq) : _PrevDchgQ;
                double de = dq * urd.Voltage;
                double chge = urd.Current > 0 ? _PrevChgEgy + de : _PrevChgEgy;
                double dchge = urd.Current < 0 ? _PrevDchgEgy + Math.Abs(de) : _PrevDchgEgy;

                _PrevCycTime = urd.CycleTime;
                _PrevCurr = urd.Current;
                _PrevChgQ = chgq;
                _PrevDchgQ = dchgq;
                _PrevChgEgy = chge;
                _PrevDchgEgy = dchge;
                SetChgDchgValue(urd.Current, urd.Voltage, pwr);
                _FirstCycData = false;
                _FirstStepData = false;

                _DataCount++;
                _CycDataCnt++;

                urd.ChargeQ = chgq;
                urd.DischargeQ = dchgq;
                urd.ChargeE = chge;
                urd.DischargeE = dchge;
            }
            catch (Exception)
            {
                return null;
            }

            return urd;
        }

        /// <summary>
        /// The file already stores charge and energy, so the record is returned as decoded.
        /// </summary>
        private object ReadWrdRawDatas1300()
        {
            UnitRawData urd = null;

            try
            {
                if (ReadBinary(out urd) < 0)
                {
                    return null;
                }

                // Only the cycle number is tracked; no running field changes.
                _CurrCycle = urd.CycleIndex;
            }
            catch (Exception)
            {
                return null;
            }

            return urd;
        }

        /// <summary>
        /// Picks the raw SM struct reader by the header Version string; other versions give null.
        /// </summary>
        private object ReadSmRawDatas()
        {
            object obj = null;
            // Matches the versions handled by ReadSmDatas.
            switch (_DataFileHeader.Version)
            {
                case "0":
                    obj = ReadSmRawDatas0();
                    break;
                case "1":
                    obj = ReadSmRawDatas1();
                    break;
                case "2":
                    obj = ReadSmRawDatas2();
                    break;
            }
            return obj;
        }

        /// <summary>
        /// Reads one fixed-size version-0 struct and returns it boxed, taking its cycle number for
        /// CurrCycle.
        /// </summary>
        private object ReadSmRawDatas0()
        {
            object obj = null;
            // Position before the read, used to go back on failure.
            long curPosition = _mainStream.Position;
            try
            {
                // A new BinaryReader on each call reads straight from the shared stream.
                BinaryReader br = new BinaryReader(_mainStream);
                // The byte count is the marshaled size of the struct, the same size
                // MakeSmDataHeader uses to count records.
                var dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData0));
                // A short read at the end of file is handed to ByteArrToStruct as it is; any
                // exception from there is handled by the catches below.
                obj = CoSerialize.ByteArrToStruct<SMData.stDefTestData0>(br.ReadBytes(dataStructSize));
                // The cycle is read from the normal-data member whatever the record type.
                _CurrCycle = ((SMData.stDefTestData0)obj).mData.mNormal.nCycle;
            }
            catch (EndOfStreamException)
            {
                // At end of stream the position is not moved back.
                return null;
            }
            catch (IOException)
            {
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return null;
            }
            catch (Exception)
            {
                // Any other failure moves back to the record start as well, so the next call
                // retries the same record.
                _mainStream.Position = curPosition;
                return null;
            }

            return obj;
        }

        /// <summary>
        /// Version-1 counterpart of ReadSmRawDatas0, with the same error handling.
        /// </summary>
        private object ReadSmRawDatas1()
        {
            object obj = null;
            long curPosition = _mainStream.Position;
            try
            {
                BinaryReader br = new BinaryReader(_mainStream);
                var dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData1));
                obj = CoSerialize.ByteArrToStruct<SMData.stDefTestData1>(br.ReadBytes(dataStructSize));
                _CurrCycle = ((SMData.stDefTestData1)obj).mData.mNormal.nCycle;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (IOException)
            {
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return null;
            }
            catch (Exception)
            {
                _mainStream.Position = curPosition;
                return null;
            }

            return obj;
        }

        /// <summary>
        /// Version-2 counterpart of ReadSmRawDatas0, with the same error handling.
        /// </summary>
        private object ReadSmRawDatas2()
        {
            object obj = null;
            long curPosition = _mainStream.Position;
            try
            {
                BinaryReader br = new BinaryReader(_mainStream);
                var dataStructSize = Marshal.SizeOf(typeof(SMData.stDefTestData2));
                obj = CoSerialize.ByteArrToStruct<SMData.stDefTestData2>(br.ReadBytes(dataStructSize));
                _CurrCycle = ((SMData.stDefTestData2)obj).mData.mNormal.nCycle;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (IOException)
            {
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return null;
            }
            catch (Exception)
            {
                _mainStream.Position = curPosition;
                return null;
            }

            return obj;
        }

        /// <summary>
        /// Turns a fixed sbyte buffer from a marshaled header into a string, stopping at the first
        /// zero byte.
        /// </summary>
        unsafe string ConvToString(sbyte[] buffer)
        {
            string str;

            // The buffer is pinned only while the string constructor reads it.
            fixed (sbyte* s1 = buffer) str = new string(s1);

            return str;
        }

        /// <summary>
        /// MPS 형식의 데이터를 가져옵니다.
        /// </summary>
        public object ReadData()
        {
            // Reads one RFD record into a UnitRawData, tracking step and cycle time, total steps
            // and OCP in the shared fields. At end of data it returns a DataFileTail with the
            // record count and the header's end date.
            object obj = null;
            // Position before the read, used to go back if conversion fails.
            long curPosition = _mainStream.Position;
            try
            {
                RfdDataFile.ResultData rfdData = new RfdDataFile.ResultData();
                // The tail is returned in place of a record, so callers tell the end apart by the
                // object's type.
                if (RfdDataFile.ReadData(_mainStream, ref rfdData) < 0)
                {
                    // An invalid end date in the header makes the DateTime constructor throw; the
                    // catch then moves back and returns null instead of a tail.
                    return new DataFileTail()
                    {
                        DataCount = _DataCount,
                        EndTime = new DateTime((int)_RfdHeader.eyear, (int)_RfdHeader.emonth, (int)_RfdHeader.eday,
                            (int)_RfdHeader.ehh, (int)_RfdHeader.emm, (int)_RfdHeader.esec),
                    };
                }

                // The OCP check runs before _PrevVolt is updated below, so here the OCP is the
                // last voltage of the previous step, when that step ended at zero current.
                if (_StepNo != rfdData.stepno)
                {
                    _StepNo = (int)rfdData.stepno;
                    _StepTime = 0;
                    _TotalStep++;
                    if (_PrevCurr == 0) _Ocp = _PrevVolt;
                }

                // Only the cycle time restarts; this path produces no cycle rows.
                if (_PrevCycNo != rfdData.cycleno)
                {
                    _PrevCycNo = (int)rfdData.cycleno;
                    _CycleTime = 0;
                }

                // Step and cycle time grow by the timepoint difference in seconds.
                _StepTime += rfdData.timepoint - _PrevTime;
                _CycleTime += rfdData.timepoint - _PrevTime;
                _PrevTime = rfdData.timepoint;
                _PrevVolt = rfdData.voltage;
                _PrevCurr = rfdData.current;

                UnitRawData urd = new UnitRawData();
                // -1 marks the channel as unknown, because RFD records have no channel.
                urd.Channel = -1;
                // Seconds times 10^7 gives ticks; 2.5 s becomes 25,000,000.
                urd.TestTime = new TimeSpan((long)(rfdData.timepoint * 10000000));
                urd.StepTime = new TimeSpan((long)(_StepTime * 10000000));
                urd.CycleTime = new TimeSpan((long)(_CycleTime * 10000000));
                urd.StepIndex = (int)rfdData.stepno;
                urd.TotalStep = _TotalStep;
                urd.CycleIndex = (int)rfdData.cycleno;
                // Fixed run states, because RFD records do not store them.
                urd.RunStatus = DataFile.eDevRunStatus.Running;
                urd.RunningStatus = DataFile.eRunningStatus.Ctrl;
                // Cell status from the sign of the current: 0 is REST, positive is CHG, negative
                // is DCHG.
                if(rfdData.current == 0)
                {
                    urd.CellStatus = DataFile.eCellStatus.REST;
                }
                else if(rfdData.current > 0)
                {
                    urd.CellStatus = DataFile.eCellStatus.CHG;
                }
                else if (rfdData.current < 0)
                {
                    urd.CellStatus = DataFile.eCellStatus.DCHG;
                }
                // No current range is stored, so the range is -1 with empty text.
                urd.IRange = -1;
                urd.IRangeString = "";
                urd.Voltage = rfdData.voltage;
                urd.Current = rfdData.current;
                urd.Auxiliary = rfdData.voltage2;
                urd.Auxs[0] = rfdData.voltage2;
                urd.Auxs[1] = rfdData.voltage3;
                urd.Auxs[2] = 0;
                urd.Temperature = rfdData.temp;
                urd.Ocp = _Ocp;
                obj = urd;
                _DataCount++;
            }
            catch (Exception)
            {
                // Moving back lets a later call retry the same record.
                _mainStream.Position = curPosition;
                return null;
            }

            return obj;
        }

        /// <summary>
        /// Binary 형식의 데이터를 가져옵니다.
        /// </summary>
        public int ReadBinary(out UnitRawData urd)
        {
            // Decodes one record whose layout comes from _DataHeader.ColumnList: each column's
            // DataType picks the BinaryReader call and its Name picks the UnitRawData member.
            // Returns 0, -1 at end of stream, -2 on an I/O error and -3 on any other failure.
            long curPosition = _mainStream.Position;
            try
            {
                // A fresh record each call; fields with no column keep their defaults.
                urd = new UnitRawData();
                BinaryReader br = new BinaryReader(_mainStream);
                // Columns are read in list order, so the list must match the writer's order
                // exactly; a null ColumnList throws and gives -3.
                for (int i = 0; i < _DataHeader.ColumnList.Count; i++)
                {
                    object obj = null;
                    // A type with no branch leaves obj null and reads no bytes; the cast for that
                    // column's name then throws and gives -3.
                    if (_DataHeader.ColumnList[i].DataType == typeof(Int32))
                    {
                        obj = br.ReadInt32();
                    }
                    else if (_DataHeader.ColumnList[i].DataType == typeof(Int64))
                    {
                        obj = br.ReadInt64();
                    }
                    else if (_DataHeader.ColumnList[i].DataType == typeof(byte))
                    { 
                        obj = br.ReadByte();
                    }
                    else if (_DataHeader.ColumnList[i].DataType == typeof (string))
                    {
                        obj = br.ReadString();
                    }
                    else if (_DataHeader.ColumnList[i].DataType == typeof(double))
                    {
                        obj = br.ReadDouble();
                    }
                    else if (_DataHeader.ColumnList[i].DataType == typeof (UInt32))
                    {
                        obj = br.ReadUInt32();
                    }

                    // Column names not listed below are read and discarded, so the stream still
                    // moves past them.
                    switch (_DataHeader.ColumnList[i].Name)
                    {
                        case "INDEX":
                            urd.Index = (int)obj;
                            // An INDEX other than this constant is only written to the debug
                            // output; the record is still returned.
                            if (urd.Index != 1337)
                            {
                                System.Diagnostics.Debug.WriteLine(string.Format("Invalid index : {0}", urd.Index));
                            }
                            break;
                        case "DATE TIME":
                            // The value is read as DateTime ticks.
                            urd.WriteTime = new DateTime((Int64) obj);
                            break;
                        case "CHANNEL":
                            urd.Channel = (int)obj;
                            break;
                        case "TEST TIME":
                            // The time columns are read as TimeSpan ticks.
                            urd.TestTime = new TimeSpan((Int64) obj);
                            break;
                        case "STEP TIME":
                            urd.StepTime = new TimeSpan((Int64)obj);
                            break;
                        case "CYCLE TIME":
                            urd.CycleTime = new TimeSpan((Int64)obj);
                            break;
                        case "STEP INDEX":
                            urd.StepIndex = (int)obj;
                            break;
                        case "TOTAL STEP":
                            urd.TotalStep = (int)obj;
                            break;
                        case "CYCLE INDEX":
                            urd.CycleIndex = (int)obj;
                            break;
                        case "RUN STATUS":
                            // Status values are cast from the stored number into the enums.
                            urd.RunStatus = (DataFile.eDevRunStatus)obj;
                            break;
                        case "RUNNING STATUS":
                            urd.RunningStatus = (DataFile.eRunningStatus)obj;
                            break;
                        case "CELL STATUS":
                            urd.CellStatus = (DataFile.eCellStatus)obj;
                            break;
                        case "I RANGE INDEX":
                            urd.IRange = (int)obj;
                            break;
                        case "I RANGE":
                            urd.IRangeString = (string)obj;
                            break;
                        case "VOLTAGE":
                            urd.Voltage = (double)obj;
                            break;
                        case "CURRENT":
                            urd.Current = (double)obj;
                            break;
                        case "CHARGE Q":
                            urd.ChargeQ = (double)obj;
                            break;
                        case "DISCHARGE Q":
                            urd.DischargeQ = (double)obj;
                            break;
                        case "CHARGE E":
                            urd.ChargeE = (double)obj;
                            break;
                        case "DISCHARGE E":
                            urd.DischargeE = (double)obj;
                            break;
                        case "AUX. VOLTAGE":
                            urd.Auxiliary = (double) obj;
                            // The aux value fills slot 0 and clears slots 1 and 2, so the
                            // three-slot aux array always matches Auxiliary.
                            urd.Auxs[0] = (double) obj;
                            urd.Auxs[1] = 0;
                            urd.Auxs[2] = 0;
                            break;
                        case "TEMPERATURE":
                            urd.Temperature = (double)obj;
                            break;
                        case "OCP":
                            urd.Ocp = (double)obj;
                            break;
                    }
                }
            }
            catch (EndOfStreamException)
            {
                // End of stream gives -1 without moving back, so a reader of a growing file only
                // learns the end here.
                urd = null;
                return -1;
            }
            catch (IOException)
            {
                urd = null;
                // -2 means the bytes were not readable yet, and the next call starts again at the
                // record start.
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return -2;
            }
            catch (Exception)
            {
                urd = null;
                // -3 also moves back, so a record that keeps failing stops at the same place on
                // every call.
                _mainStream.Position = curPosition;
                return -3;
            }

            return 0;
        }

        /// <summary>
        /// Reads the next serialized object as UnitRawData; any other result, including null, gives
        /// -1 after that object has been consumed.
        /// </summary>
        public int ReadObject(out UnitRawData urd)
        {
            // Read moves back only on a failed deserialize, not when the type does not match.
            urd = Read() as UnitRawData;
            if (urd == null) return -1;
            return 0;
        }

        /// <summary>
        /// Reads one fixed WEM_File_Data record. Type 0 gives normal data in usd with 0; any other
        /// type gives impedance data in used with 1; failures give -1, -2 or -3 as in ReadBinary.
        /// </summary>
        public int ReadWdfData(out SMData.UnitSMData0 usd, out Data.SMData.UnitSMEisData used)
        {
            long curPosition = _mainStream.Position;
            usd = null;
            used = null;
            try
            {
                BinaryReader br = new BinaryReader(_mainStream);
                var dataStructSize = Marshal.SizeOf(typeof(SMData.WEM_File_Data));
                // The record's inner mData holds the type flag and the data.
                var dataTest = CoSerialize.ByteArrToStruct<SMData.WEM_File_Data>(br.ReadBytes(dataStructSize)).mData;
                // Only type 0 is normal data; every other value is treated as impedance data.
                if (dataTest.mType == 0)
                {
                    usd = new SMData.UnitSMData0(dataTest.mData.mNormal);
                }
                else
                {
                    // The early return 1 tells the caller that usd is null on purpose.
                    used = new SMData.UnitSMEisData(dataTest.mData.mEis);
                    return 1;
                }
            }
            catch (EndOfStreamException)
            {
                // Both outputs are cleared on every failure, so callers never see part of a
                // record.
                usd = null;
                used = null;
                return -1;
            }
            catch (IOException)
            {
                usd = null;
                used = null;
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return -2;
            }
            catch (Exception)
            {
                usd = null;
                used = null;
                _mainStream.Position = curPosition;
                return -3;
            }

            return 0;
        }

        /// <summary>
        /// Version-0 SM record read with the same type split and return codes as ReadWdfData.
        /// </summary>
        public int ReadSMData0(out SMData.UnitSMData0 usd, out Data.SMData.UnitSMEisData used)
        {
            long curPosition = _mainStream.Position;
            usd = null;
            used = null;
            try
            {
                BinaryReader br = new BinaryReader(_mainStream);
                var dataStructSize = Marshal.SizeOf(typeof (SMData.stDefTestData0));
                var dataTest = CoSerialize.ByteArrToStruct<SMData.stDefTestData0>(br.ReadBytes(dataStructSize));
                // Type 0 is normal data; any other type is impedance data.
                if (dataTest.mType == 0)
                {
                    usd = new SMData.UnitSMData0(dataTest.mData.mNormal);
                }
                else
                {
                    used = new SMData.UnitSMEisData(dataTest.mData.mEis);
                    return 1;
                }
            }
            catch (EndOfStreamException)
            {
                usd = null;
                used = null;
                return -1;
            }
            catch (IOException)
            {
                usd = null;
                used = null;
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return -2;
            }
            catch (Exception)
            {
                usd = null;
                used = null;
                _mainStream.Position = curPosition;
                return -3;
            }

            return 0;
        }

        /// <summary>
        /// Version-1 SM record read with the same type split and return codes.
        /// </summary>
        public int ReadSMData1(out SMData.UnitSMData1 usd, out Data.SMData.UnitSMEisData used)
        {
            long curPosition = _mainStream.Position;
            usd = null;
            used = null;
            try
            {
                BinaryReader br = new BinaryReader(_mainStream);
                var dataStructSize = Marshal.SizeOf(typeof (SMData.stDefTestData1));
                var dataTest = CoSerialize.ByteArrToStruct<SMData.stDefTestData1>(br.ReadBytes(dataStructSize));
                if (dataTest.mType == 0)
                {
                    usd = new SMData.UnitSMData1(dataTest.mData.mNormal);
                }
                else
                {
                    used = new SMData.UnitSMEisData(dataTest.mData.mEis);
                    return 1;
                }
            }
            catch (EndOfStreamException)
            {
                // used was set to null at the start and is set only on the success path that
                // returns 1, so clearing usd alone is enough here.
                usd = null;
                return -1;
            }
            catch (IOException)
            {
                usd = null;
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return -2;
            }
            catch (Exception)
            {
                usd = null;
                _mainStream.Position = curPosition;
                return -3;
            }

            return 0;
        }

        /// <summary>
        /// Version-2 SM record read with the same type split and return codes.
        /// </summary>
        public int ReadSMData2(out SMData.UnitSMData2 usd, out Data.SMData.UnitSMEisData used)
        {
            long curPosition = _mainStream.Position;
            usd = null;
            used = null;
            try
            {
                BinaryReader br = new BinaryReader(_mainStream);
                var dataStructSize = Marshal.SizeOf(typeof (SMData.stDefTestData2));
                var dataTest = CoSerialize.ByteArrToStruct<SMData.stDefTestData2>(br.ReadBytes(dataStructSize));
                if (dataTest.mType == 0)
                {
                    usd = new SMData.UnitSMData2(dataTest.mData.mNormal);
                }
                else
                {
                    used = new SMData.UnitSMEisData(dataTest.mData.mEis);
                    return 1;
                }
            }
            catch (EndOfStreamException)
            {
                usd = null;
                return -1;
            }
            catch (IOException)
            {
                usd = null;
                _mainStream.Position = curPosition; // Dll 에서 파일을 실시간으로 보고 있기 때문에 Read 값에 대한 정확한 판단이 필요하다
                return -2;
            }
            catch (Exception)
            {
                usd = null;
                _mainStream.Position = curPosition;
                return -3;
            }

            return 0;
        }

        /// <summary>
        /// Reads one general row from a binary WCD file. A leading true flag marks the end of the
        /// general block and returns false; a decode failure moves back and returns false.
        /// </summary>
        public bool ReadWcdBinary(out GridGenRowData oggrd)
        {
            long curPosition = _mainStream.Position;
            oggrd = null;

            try
            {
                oggrd = new GridGenRowData();
                BinaryReader br = new BinaryReader(_mainStream);
                // The end flag comes first in every row.
                oggrd.End = br.ReadBoolean();
                // The end marker is consumed, so the next read starts at the first cycle row.
                if (oggrd.End) return false;
                oggrd.Index = br.ReadInt64();
                oggrd.TestTime = new TimeSpan(br.ReadInt64());
                oggrd.CycNo = br.ReadInt32();
                oggrd.CycTime = new TimeSpan(br.ReadInt64());
                oggrd.StepNo = br.ReadInt32();
                oggrd.StepTime = new TimeSpan(br.ReadInt64());
                oggrd.Current = br.ReadDouble();
                oggrd.Voltage = br.ReadDouble();
                oggrd.AuxV1 = br.ReadDouble();
                oggrd.Temp = br.ReadDouble();
                oggrd.Ocp = br.ReadDouble();
                oggrd.Power = br.ReadDouble();
                oggrd.Load = br.ReadDouble();
                oggrd.AccQ = br.ReadDouble();
                oggrd.AbsQ = br.ReadDouble();
                // Fields are read in a fixed order that must match the writer; the range is a
                // length-prefixed string.
                oggrd.IRange = br.ReadString();
                oggrd.Rest = br.ReadBoolean();
            }
            catch (Exception)
            {
                // Moving back leaves a partial row to be read again later.
                _mainStream.Position = curPosition;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads one cycle row, with the same end flag and move-back rules as the general-row
        /// overload.
        /// </summary>
        public bool ReadWcdBinary(out GridCycRowData ogcrd)
        {
            long curPosition = _mainStream.Position;
            ogcrd = null;

            try
            {
                ogcrd = new GridCycRowData();
                BinaryReader br = new BinaryReader(_mainStream);
                // A true flag ends the cycle block, and ReadWcdDatasII then returns -1.
                ogcrd.End = br.ReadBoolean();
                if (ogcrd.End) return false;
                ogcrd.Index = br.ReadInt64();
                ogcrd.CycNo = br.ReadInt32();
                ogcrd.ChgQ = br.ReadDouble();
                ogcrd.DchgQ = br.ReadDouble();
                ogcrd.AccQ = br.ReadDouble();
                ogcrd.ChgE = br.ReadDouble();
                ogcrd.DchgE = br.ReadDouble();
                ogcrd.AccE = br.ReadDouble();
                ogcrd.CEff = br.ReadDouble();
                ogcrd.EEff = br.ReadDouble();
                // The row layout goes from MaxV straight to the last-voltage fields, so no minimum
                // voltage is read.
                ogcrd.MaxV = br.ReadDouble();
                ogcrd.ChgLV = br.ReadDouble();
                ogcrd.DchgLV = br.ReadDouble();
                ogcrd.ChgQs = br.ReadDouble();
                ogcrd.DchgQs = br.ReadDouble();
            }
            catch (Exception)
            {
                _mainStream.Position = curPosition;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes whichever stream is current, which for ZMF is the FileResult's stream.
        /// </summary>
        public void Close()
        {
            if (_mainStream != null)
            {
                // The text reader wraps the same stream, so it is not closed separately.
                _mainStream.Close();
            }
        }

        // 시작에서는 현재 값, 중간 부터는 평균 값
        private double CalcAvgI(bool firstStepData, bool firstCycData, double current, double precurr)
        {
            // Uses the current alone on the first record of a step or cycle and when the sign
            // flips, so charge and discharge are never averaged together.
            double avgI;
            // Previous -1 A and current +2 A gives 2 A, not 0.5 A; previous 2 A and current 1 A
            // gives 1.5 A.
            if (firstStepData || firstCycData || (current > 0 && precurr < 0) || (current < 0 && precurr > 0)) avgI = current;
            else avgI = (current + precurr) * 0.5f;
            return avgI;
        }

        // 시작은 순차 전압, 중간은 이전 전압 
        private double CalcPrevV(bool firstStepData, bool firstCycData, double current, double prevcurr, double voltage, double prevvolt)
        {
            // Returns the new voltage under the same boundary rules as CalcAvgI, and the previous
            // voltage otherwise.
            double v;
            // The result is stored in _PrevVolt by the integrating readers.
            if (firstStepData || firstCycData || (current > 0 && prevcurr < 0) || (current < 0 && prevcurr > 0)) v = voltage;
            else v = prevvolt;
            return v;
        }

        // 전 Step 과 현재와의 차를 구한다
        private double CalcDq(bool changeStep, double current, double chgQ, double dchgQ)
        {
            // Gives the charge moved since the step began and clears _ChangeStep. On the first
            // record of a step it returns the baseline itself, but in every caller vt is 0 on that
            // same record, so DVDQ is 0 there.
            double dq = 0;
            // Taking the baseline consumes the flag, so later records in the step subtract it.
            if (changeStep)
            {
                // The side is chosen by the sign of the current at the step start; at rest the
                // discharge value is taken.
                _FirstStepQ = current > 0 ? chgQ : dchgQ;
                dq = _FirstStepQ;
                _ChangeStep = false;
            }
            else
            {
                // Step starts at 0.30 and this record is at 0.35, so 0.05 is returned.
                dq = current > 0 ? chgQ - _FirstStepQ : dchgQ - _FirstStepQ;
            }

            return dq;
        }

        /// <summary>
        /// Picks the per-cycle total of the side the current flows on: charge when positive,
        /// discharge when negative, 0 at rest.
        /// </summary>
        private double CalcAbsQ(double current, double chgQ, double dchgQ)
        {
            double absQ = 0;

            if (current > 0)
            {
                absQ = chgQ;
            }
            else if (current < 0)
            {
                absQ = dchgQ;
            }
            else
            {
                absQ = 0;
            }

            return absQ;
        }

        /// <summary>
        /// Adds one record to the per-cycle sums used when the cycle closes. Three charge records
        /// at 4.0, 4.1 and 4.2 V give a sum of 12.3 over a count of 3, so ChgVAvg is 4.1.
        /// </summary>
        private void SetChgDchgValue(double current, double voltage, double power)
        {
            if (current > 0)
            {
                _CycChgDataCnt++;
                _PrevChgVAvg += voltage;
                _PrevChgLastV = voltage;
                _PrevChgPwr = power;
            }
            else if (current < 0)
            {
                _CycDchgDataCnt++;
                _PrevDchgVAvg += voltage;
                _PrevDchgLastV = voltage;
                _PrevDchgPwr = power;
            }
            // Every record adds to the overall sum, including rest records.
            _PrevVAvg += voltage;
        }

        #region Open Data Information
        /// <summary>
        /// Set by OpenRead to the header parsed during Open.
        /// </summary>
        public DataFileHeader Header { get; private set; }
        /// <summary>
        /// Set only by the ReadDataV methods, when they meet a serialized tail.
        /// </summary>
        public DataFileTail Tail { get; private set; }
        /// <summary>
        /// The first schedule's report, or the header's StartReport for ZMF; OpenRead replaces zero
        /// area, weight and capacity in it with 1.
        /// </summary>
        public TestReport Report { get; private set; }
        /// <summary>
        /// One technique name per schedule, from GetTechnique.
        /// </summary>
        public string[] Techniques { get; private set; }
        /// <summary>
        /// One row per closed cycle, in the order the cycles closed.
        /// </summary>
        public UnitReportCycleData[] QReport { get; private set; }
        /// <summary>
        /// Impedance records in file order.
        /// </summary>
        public SMData.UnitSMEisData[] EisReport { get; private set; }
        /// <summary>
        /// Header end time, or the start time when the header end time comes before it.
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Test time in seconds per record; impedance records add entries here too.
        /// </summary>
        public double[] TestTime { get; private set; }
        /// <summary>
        /// Step time in seconds, filled for general and impedance records.
        /// </summary>
        public double[] StepTime { get; private set; }
        /// <summary>
        /// Cycle time in seconds, filled for general and impedance records.
        /// </summary>
        public double[] CycleTime { get; private set; }
        /// <summary>
        /// Step numbers moved up by 1, so a stored step 0 appears as 1.
        /// </summary>
        public int[] StepIndex { get; private set; }
        /// <summary>
        /// Cycle numbers as stored.
        /// </summary>
        public int[] CycleIndex { get; private set; }
        /// <summary>
        /// Filled only from general records, so it is shorter than TestTime when impedance records
        /// are present.
        /// </summary>
        public string[] CurrentRanges {get; private set;}
        /// <summary>
        /// Voltage of general records and Vdc of impedance records.
        /// </summary>
        public double[] Potentials { get; private set; }
        /// <summary>
        /// Current of general records and Idc of impedance records.
        /// </summary>
        public double[] Currents { get; private set; }
        /// <summary>
        /// First aux channel; impedance records add 0.
        /// </summary>
        public double[] AuxPotentials0 { get; private set; }
        /// <summary>
        /// Second aux channel; impedance records add 0.
        /// </summary>
        public double[] AuxPotentials1 { get; private set; }
        /// <summary>
        /// Third aux channel; impedance records add 0.
        /// </summary>
        public double[] AuxPotentials2 { get; private set; }
        /// <summary>
        /// Filled from both general and impedance records.
        /// </summary>
        public double[] Temperatures { get; private set; }
        /// <summary>
        /// Ocp of general records and Eoc of impedance records.
        /// </summary>
        public double[] OpenCircuitPotentials { get; private set; }
        /// <summary>
        /// From general records only.
        /// </summary>
        public bool[] Rest { get; private set; }
        /// <summary>
        /// Filled only from general records, like every x-prefixed array below, so these line up
        /// with CurrentRanges and not with TestTime when impedance records exist.
        /// </summary>
        public double[] xPowers { get; private set; }
        /// <summary>
        /// Load of general records, 0 at rest.
        /// </summary>
        public double[] xLoads { get; private set; }
        /// <summary>
        /// Net charge over the whole file at each record.
        /// </summary>
        public double[] xAccumulateQ { get; private set; }
        /// <summary>
        /// Charge of the current cycle on the side the current flows on.
        /// </summary>
        public double[] xAbsQ { get; private set; }
        /// <summary>
        /// Charge moved in either direction over the whole file.
        /// </summary>
        public double[] xAccumulateAbsQ { get; private set; }
        /// <summary>
        /// Net energy over the whole file at each record.
        /// </summary>
        public double[] xAccumulateEnergy { get; private set; }
        /// <summary>
        /// Power of charging records, 0 otherwise.
        /// </summary>
        public double[] xChargePower { get; private set; }
        /// <summary>
        /// Power of discharging records, 0 otherwise.
        /// </summary>
        public double[] xDischargePower { get; private set; }
        /// <summary>
        /// Per-cycle charge at each record.
        /// </summary>
        public double[] xChargeQ { get; private set; }
        /// <summary>
        /// Per-cycle discharge at each record.
        /// </summary>
        public double[] xDischargeQ { get; private set; }
        /// <summary>
        /// Per-cycle charge energy at each record.
        /// </summary>
        public double[] xChargeEnergy { get; private set; }
        /// <summary>
        /// Per-cycle discharge energy at each record.
        /// </summary>
        public double[] xDischargeEnergy { get; private set; }
        #endregion

        /// <summary>
        /// Opens the file, fills Header, Report, Techniques and EndTime, then calls ReadDatas until
        /// it returns -1 and stores every column into the public arrays; it returns false only when
        /// opening or the header parse fails.
        /// </summary>
        public bool OpenRead(string filename)
        {
            // _IsHeader must be checked too, because Open returns true even when a header parser
            // returned null.
            if (Open(filename) == false || _IsHeader == false)
            {
                return false;
            }

            // Header is the same object as _DataFileHeader, so the changes to Report below also
            // change the parsed header.
            Header = _DataFileHeader;
            // ZMF headers have no schedule set and take their report from StartReport.
            if (Header.SeqDataSet != null)
                Report = Header.SeqDataSet.SeqDataList[0].Report;
            else
                Report = Header.StartReport;
            // Empty when there is no schedule set.
            Techniques = GetTechnique(Header);
            // The RFD value -1 and the text formats' 0 are both below the start ticks, so those
            // files end at their start time.
            if (_DataHeader.EndTime >= _DataFileHeader.StartTime.Ticks) // DataHeader.EndTime - 가끔씩 잘못된 데이터 반환
            {
                EndTime = new DateTime(_DataHeader.EndTime);
            }
            else
                EndTime = _DataFileHeader.StartTime;

            // Zero area, weight and capacity become 1 so later per-unit divisions divide by 1
            // instead of by zero.
            if (Report.ElectrodeArea == 0)
                Report.ElectrodeArea = 1;
            if (Report.CellWeight == 0)
                Report.CellWeight = 1;
            if (Report.CellCapacity == 0)
                Report.CellCapacity = 1;
            // Later code receives an empty cell-info object instead of null.
            if (Report.CellInfor == null)
                Report.CellInfor = new TestCellInfor();

            List<double> ttList = new List<double>();
            List<double> stList = new List<double>();
            List<double> ctList = new List<double>();
            List<int> siList = new List<int>();
            List<int> ciList = new List<int>();
            List<string> crList = new List<string>();
            List<double> potentialList = new List<double>();
            List<double> currentList = new List<double>();
            List<double> aux0List = new List<double>();
            List<double> aux1List = new List<double>();
            List<double> aux2List = new List<double>();
            List<double> tempList = new List<double>();
            List<double> ocpList = new List<double>();
            List<bool> restList = new List<bool>();
            List<double> powerList = new List<double>();
            List<double> loadList = new List<double>();
            List<double> accQList = new List<double>();
            List<double> absQList = new List<double>();
            List<double> accAbsQList = new List<double>();
            List<double> accEgyList = new List<double>();
            List<double> chgPwrList = new List<double>();
            List<double> dchgPwrList = new List<double>();
            List<double> chgQList = new List<double>();
            List<double> dchgQList = new List<double>();
            List<double> chgEgyList = new List<double>();
            List<double> dchgEgyList = new List<double>();
            List<UnitReportCycleData> curList = new List<UnitReportCycleData>();
            List<SMData.UnitSMEisData> eisList = new List<SMData.UnitSMEisData>();
            // The result of the last ReadDatas call; only -1 stops the loop.
            int res;
            // -2 records are skipped, and 0 results with all outputs null, such as the WCD block
            // switch, add nothing.
            do
            {
                UnitReportGeneralData urg;
                UnitReportCycleData ucr;
                SMData.UnitSMEisData uis;
            
                // This overload also returns impedance records and supports every format.
                res = ReadDatas(out urg, out ucr, out uis);
                // A -2 record adds nothing and reading continues with the next one.
                if (res != -2)
                {
                    if (urg != null)
                    {
                        ttList.Add(urg.TestTime.TotalSeconds);
                        stList.Add(urg.StepTime.TotalSeconds);
                        ctList.Add(urg.CycleTime.TotalSeconds);
                        // Steps are stored 1-based.
                        siList.Add(urg.StepNo + 1);
                        ciList.Add(urg.CycleNo);
                        crList.Add(urg.Range);
                        potentialList.Add(urg.Voltage);
                        currentList.Add(urg.Current);
                        aux0List.Add(urg.Auxs[0]);
                        aux1List.Add(urg.Auxs[1]);
                        aux2List.Add(urg.Auxs[2]);
                        tempList.Add(urg.Temperature);
                        ocpList.Add(urg.Ocp);
                        restList.Add(urg.Rest);
                        powerList.Add(urg.Power);
                        loadList.Add(urg.Load);
                        accQList.Add(urg.AccQ);
                        absQList.Add(urg.AbsQ);
                        accAbsQList.Add(urg.AccAbsQ);
                        accEgyList.Add(urg.AccWh);
                        chgPwrList.Add(urg.ChgPwr);
                        dchgPwrList.Add(urg.DchgPwr);
                        chgQList.Add(urg.ChgQ);
                        dchgQList.Add(urg.DchgQ);
                        chgEgyList.Add(urg.ChgWh);
                        dchgEgyList.Add(urg.DchgWh);
                    }
                    // Cycle rows can come with a general row or alone at the end of data.
                    if(ucr != null)
                    {
                        curList.Add(ucr);
                    }
                    // Impedance records add to the shared time, index, potential, current, aux,
                    // temperature and OCP lists but not to the range, rest or x-prefixed lists, so
                    // those arrays can be shorter.
                    if (uis != null)
                    {
                        eisList.Add(uis);
                        // Test time in seconds, the same unit as general records.
                        ttList.Add(uis.TestTime.TotalSeconds);
                        stList.Add(uis.StepTime.TotalSeconds);
                        ctList.Add(uis.CycleTime.TotalSeconds);
                        siList.Add(uis.StepNo + 1);
                        ciList.Add(uis.CycleNo);
                        potentialList.Add(uis.Vdc);
                        currentList.Add(uis.Idc);
                        aux0List.Add(0);
                        aux1List.Add(0);
                        aux2List.Add(0);
                        tempList.Add(uis.Temperature);
                        ocpList.Add(uis.Eoc);
                    }
                }
            }
            while (res != -1);

            // The lists become arrays only once the loop has ended.
            TestTime = ttList.ToArray();
            StepTime = stList.ToArray();
            CycleTime = ctList.ToArray();
            StepIndex = siList.ToArray();
            CycleIndex = ciList.ToArray();
            CurrentRanges = crList.ToArray();
            Potentials = potentialList.ToArray();
            Currents = currentList.ToArray();
            AuxPotentials0 = aux0List.ToArray();
            AuxPotentials1 = aux1List.ToArray();
            AuxPotentials2 = aux2List.ToArray();
            Temperatures = tempList.ToArray();
            OpenCircuitPotentials = ocpList.ToArray();
            Rest = restList.ToArray();
            xPowers = powerList.ToArray();
            xLoads = loadList.ToArray();
            xAccumulateQ = accQList.ToArray();
            xAbsQ = absQList.ToArray();
            xAccumulateAbsQ = accAbsQList.ToArray();
            xAccumulateEnergy = accEgyList.ToArray();
            xChargePower = chgPwrList.ToArray();
            xDischargePower = dchgPwrList.ToArray();
            xChargeQ = chgQList.ToArray();
            xDischargeQ = dchgQList.ToArray();
            xChargeEnergy = chgEgyList.ToArray();
            xDischargeEnergy = dchgEgyList.ToArray();
            QReport = curList.ToArray();
            EisReport = eisList.ToArray();

            // After a successful open this is always true, even when no records were read.
            return true;
        }

        /// <summary>
        /// Maps each schedule's Type to a display string through SeqComm.TechTypeString, indexed by
        /// the enum's number.
        /// </summary>
        private string[] GetTechnique(DataFileHeader dfh)
        {
            List<string> techs = new List<string>();
            // Without a schedule set (ZMF) the result is an empty array.
            if (dfh.SeqDataSet == null)
                return techs.ToArray();
            for(int i = 0; i < dfh.SeqDataSet.SeqDataList.Count; i++)
            {
                // The enum value is used directly as the array index.
                techs.Add(SeqComm.TechTypeString[(int)dfh.SeqDataSet.SeqDataList[i].Type]);
            }
            return techs.ToArray();
        }

        /// <summary>
        /// Reads a stream of serialized objects: raw records, general rows and a tail. It stops at
        /// the first object of any other type, or null, and stores the columns in the public
        /// arrays.
        /// </summary>
        private void ReadDataV1000()
        {
            object obj = null;
            List<double> ttList = new List<double>();
            List<double> stList = new List<double>();
            List<double> ctList = new List<double>();
            List<int> siList = new List<int>();
            List<int> ciList = new List<int>();
            List<string> crList = new List<string>();
            List<double> potentialList = new List<double>();
            List<double> currentList = new List<double>();
            List<double> aux0List = new List<double>();
            List<double> tempList = new List<double>();
            List<double> ocpList = new List<double>();
            List<bool> restList = new List<bool>();
            List<double> powerList = new List<double>();
            List<double> loadList = new List<double>();
            List<double> accQList = new List<double>();
            List<double> absQList = new List<double>();
            List<double> accAbsQList = new List<double>();
            List<double> accEgyList = new List<double>();
            List<double> chgPwrList = new List<double>();
            List<double> dchgPwrList = new List<double>();
            List<double> chgQList = new List<double>();
            List<double> dchgQList = new List<double>();
            List<double> chgEgyList = new List<double>();
            List<double> dchgEgyList = new List<double>();
            // Each pass reads one object; Read returns null at end or on failure, which leads to
            // the final else branch.
            do
            {
                obj = Read();
                // Raw records fill only the basic columns, so the x-prefixed arrays can be shorter
                // than TestTime.
                if (obj is UnitRawData)
                {
                    UnitRawData urd = (UnitRawData)obj;

                    ttList.Add(urd.TestTime.TotalSeconds);
                    stList.Add(urd.StepTime.TotalSeconds);
                    ctList.Add(urd.CycleTime.TotalSeconds);
                    siList.Add(urd.StepIndex + 1);
                    ciList.Add(urd.CycleIndex);
                    crList.Add(urd.IRangeString);
                    potentialList.Add(urd.Voltage);
                    currentList.Add(urd.Current);

                    aux0List.Add(urd.Auxiliary);
                    tempList.Add(urd.Temperature);
                    ocpList.Add(urd.Ocp);
                    // Rest comes from the stored cell status.
                    bool rest = urd.CellStatus == DataFile.eCellStatus.REST;
                    restList.Add(rest);
                }
                else if (obj is UnitReportGeneralData)
                {
                    // General rows fill every column, including the derived charge and energy
                    // values.
                    UnitReportGeneralData urg = (UnitReportGeneralData)obj;

                    ttList.Add(urg.TestTime.TotalMilliseconds);
                    stList.Add(urg.StepTime.TotalSeconds);
                    ctList.Add(urg.CycleTime.TotalSeconds);
                    siList.Add(urg.StepNo + 1);
                    ciList.Add(urg.CycleNo);
                    crList.Add(urg.Range);
                    potentialList.Add(urg.Voltage);
                    currentList.Add(urg.Current);

                    aux0List.Add(urg.Auxiliary);
                    tempList.Add(urg.Temperature);
                    ocpList.Add(urg.Ocp);
                    restList.Add(urg.Rest);
                    powerList.Add(urg.Power);
                    loadList.Add(urg.Load);
                    accQList.Add(urg.AccQ);
                    absQList.Add(urg.AbsQ);
                    accAbsQList.Add(urg.AccAbsQ);
                    accEgyList.Add(urg.AccWh);
                    chgPwrList.Add(urg.ChgPwr);
                    dchgPwrList.Add(urg.DchgPwr);
                    chgQList.Add(urg.ChgQ);
                    dchgQList.Add(urg.DchgQ);
                    chgEgyList.Add(urg.ChgWh);
                    dchgEgyList.Add(urg.DchgWh);
                }
                else if (obj is DataFileTail)
                {
                    // The tail is kept but reading continues after it.
                    Tail = (DataFileTail)obj;
                }
                else
                {
                    // Any other object, or null, ends the loop.
                    break;
                }
            }
            while (obj != null);

            // Only the first aux channel is filled here; AuxPotentials1 and AuxPotentials2 are not
            // assigned.
            TestTime = ttList.ToArray();
            StepTime = stList.ToArray();
            CycleTime = ctList.ToArray();
            StepIndex = siList.ToArray();
            CycleIndex = ciList.ToArray();
            CurrentRanges = crList.ToArray();
            Potentials = potentialList.ToArray();
            Currents = currentList.ToArray();
            AuxPotentials0 = aux0List.ToArray();
            Temperatures = tempList.ToArray();
            OpenCircuitPotentials = ocpList.ToArray();
            Rest = restList.ToArray();
            xPowers = powerList.ToArray();
            xLoads = loadList.ToArray();
            xAccumulateQ = accQList.ToArray();
            xAbsQ = absQList.ToArray();
            xAccumulateAbsQ = accAbsQList.ToArray();
            xAccumulateEnergy = accEgyList.ToArray();
            xChargePower = chgPwrList.ToArray();
            xDischargePower = dchgPwrList.ToArray();
            xChargeQ = chgQList.ToArray();
            xDischargeQ = dchgQList.ToArray();
            xChargeEnergy = chgEgyList.ToArray();
            xDischargeEnergy = dchgEgyList.ToArray();
        }

        /// <summary>
        /// Like ReadDataV1000 until a DataHeader object appears; that object replaces DataHeader
        /// and reading switches to ReadBinary with its column list.
        /// </summary>
        private void ReadDataV1100()
        {
            object obj = null;
            List<double> ttList = new List<double>();
            List<double> stList = new List<double>();
            List<double> ctList = new List<double>();
            List<int> siList = new List<int>();
            List<int> ciList = new List<int>();
            List<string> crList = new List<string>();
            List<double> potentialList = new List<double>();
            List<double> currentList = new List<double>();
            List<double> aux0List = new List<double>();
            List<double> tempList = new List<double>();
            List<double> ocpList = new List<double>();
            List<bool> restList = new List<bool>();
            List<double> powerList = new List<double>();
            List<double> loadList = new List<double>();
            List<double> accQList = new List<double>();
            List<double> absQList = new List<double>();
            List<double> accAbsQList = new List<double>();
            List<double> accEgyList = new List<double>();
            List<double> chgPwrList = new List<double>();
            List<double> dchgPwrList = new List<double>();
            List<double> chgQList = new List<double>();
            List<double> dchgQList = new List<double>();
            List<double> chgEgyList = new List<double>();
            List<double> dchgEgyList = new List<double>();
            // Becomes true once a DataHeader object has been read and stays true.
            bool readBin = false;
            while (true)
            {
                // Object phase, the same as ReadDataV1000 apart from the extra DataHeader case.
                if (readBin == false)
                {
                    obj = Read();
                    if (obj is UnitRawData)
                    {
                        UnitRawData urd = (UnitRawData)obj;

                        ttList.Add(urd.TestTime.TotalSeconds);
                        stList.Add(urd.StepTime.TotalSeconds);
                        ctList.Add(urd.CycleTime.TotalSeconds);
                        siList.Add(urd.StepIndex + 1);
                        ciList.Add(urd.CycleIndex);
                        crList.Add(urd.IRangeString);
                        potentialList.Add(urd.Voltage);
                        currentList.Add(urd.Current);

                        aux0List.Add(urd.Auxiliary);
                        tempList.Add(urd.Temperature);
                        ocpList.Add(urd.Ocp);
                        bool rest = urd.CellStatus == DataFile.eCellStatus.REST;
                        restList.Add(rest);
                    }
                    else if (obj is UnitReportGeneralData)
                    {
                        UnitReportGeneralData urg = (UnitReportGeneralData)obj;

                        ttList.Add(urg.TestTime.TotalMilliseconds);
                        stList.Add(urg.StepTime.TotalSeconds);
                        ctList.Add(urg.CycleTime.TotalSeconds);
                        siList.Add(urg.StepNo + 1);
                        ciList.Add(urg.CycleNo);
                        crList.Add(urg.Range);
                        potentialList.Add(urg.Voltage);
                        currentList.Add(urg.Current);

                        aux0List.Add(urg.Auxiliary);
                        tempList.Add(urg.Temperature);
                        ocpList.Add(urg.Ocp);
                        restList.Add(urg.Rest);
                        powerList.Add(urg.Power);
                        loadList.Add(urg.Load);
                        accQList.Add(urg.AccQ);
                        absQList.Add(urg.AbsQ);
                        accAbsQList.Add(urg.AccAbsQ);
                        accEgyList.Add(urg.AccWh);
                        chgPwrList.Add(urg.ChgPwr);
                        dchgPwrList.Add(urg.DchgPwr);
                        chgQList.Add(urg.ChgQ);
                        dchgQList.Add(urg.DchgQ);
                        chgEgyList.Add(urg.ChgWh);
                        dchgEgyList.Add(urg.DchgWh);
                    }
                    else if (obj is DataFileTail)
                    {
                        Tail = (DataFileTail)obj;
                    }
                    else if (obj is DataHeader)
                    {
                        // Replaces the current DataHeader, so ReadBinary uses the column list
                        // stored in the file from here on.
                        DataHeader = (DataHeader)obj;
                        // From the next pass on, every record is read as binary columns.
                        readBin = true;
                    }
                    else
                    {
                        // Any other object, or null, ends the loop while still in the object
                        // phase.
                        break;
                    }
                }
                else
                {
                    UnitRawData urd;
                    // Binary phase: 0 adds a record, -1 and -2 are handled below, and any other
                    // code makes the loop try again.
                    int res = ReadBinary(out urd);
                    if (res == 0)
                    {
                        ttList.Add(urd.TestTime.TotalSeconds);
                        stList.Add(urd.StepTime.TotalSeconds);
                        ctList.Add(urd.CycleTime.TotalSeconds);
                        siList.Add(urd.StepIndex + 1);
                        ciList.Add(urd.CycleIndex);
                        crList.Add(urd.IRangeString);
                        potentialList.Add(urd.Voltage);
                        currentList.Add(urd.Current);

                        aux0List.Add(urd.Auxiliary);
                        tempList.Add(urd.Temperature);
                        ocpList.Add(urd.Ocp);
                        bool rest = urd.CellStatus == DataFile.eCellStatus.REST;
                        restList.Add(rest);
                    }
                    else if (res == -1)
                    {
                        // At -1 a single Read call follows and its result is discarded.
                        Read();
                    }
                    else if (res == -2)
                    {
                        // The binary phase leaves the loop only on -2.
                        break;
                    }
                }
            }

            // As in ReadDataV1000, only the first aux channel array is filled.
            TestTime = ttList.ToArray();
            StepTime = stList.ToArray();
            CycleTime = ctList.ToArray();
            StepIndex = siList.ToArray();
            CycleIndex = ciList.ToArray();
            CurrentRanges = crList.ToArray();
            Potentials = potentialList.ToArray();
            Currents = currentList.ToArray();
            AuxPotentials0 = aux0List.ToArray();
            Temperatures = tempList.ToArray();
            OpenCircuitPotentials = ocpList.ToArray();
            Rest = restList.ToArray();
            xPowers = powerList.ToArray();
            xLoads = loadList.ToArray();
            xAccumulateQ = accQList.ToArray();
            xAbsQ = absQList.ToArray();
            xAccumulateAbsQ = accAbsQList.ToArray();
            xAccumulateEnergy = accEgyList.ToArray();
            xChargePower = chgPwrList.ToArray();
            xDischargePower = dchgPwrList.ToArray();
            xChargeQ = chgQList.ToArray();
            xDischargeQ = dchgQList.ToArray();
            xChargeEnergy = chgEgyList.ToArray();
            xDischargeEnergy = dchgEgyList.ToArray();
        }

        /// <summary>
        /// Same two-phase reading as ReadDataV1100: objects until a DataHeader appears, then binary
        /// columns.
        /// </summary>
        private void ReadDataV1200()
        {
            object obj = null;
            List<double> ttList = new List<double>();
            List<double> stList = new List<double>();
            List<double> ctList = new List<double>();
            List<int> siList = new List<int>();
            List<int> ciList = new List<int>();
            List<string> crList = new List<string>();
            List<double> potentialList = new List<double>();
            List<double> currentList = new List<double>();
            List<double> aux0List = new List<double>();
            List<double> tempList = new List<double>();
            List<double> ocpList = new List<double>();
            List<bool> restList = new List<bool>();
            List<double> powerList = new List<double>();
            List<double> loadList = new List<double>();
            List<double> accQList = new List<double>();
            List<double> absQList = new List<double>();
            List<double> accAbsQList = new List<double>();
            List<double> accEgyList = new List<double>();
            List<double> chgPwrList = new List<double>();
            List<double> dchgPwrList = new List<double>();
            List<double> chgQList = new List<double>();
            List<double> dchgQList = new List<double>();
            List<double> chgEgyList = new List<double>();
            List<double> dchgEgyList = new List<double>();
            // Switches to binary reading in the same way as ReadDataV1100.
            bool readBin = false;
            while (true)
            {
                if (readBin == false)
                {
                    obj = Read();
                    if (obj is UnitRawData)
                    {
                        UnitRawData urd = (UnitRawData)obj;

                        ttList.Add(urd.TestTime.TotalSeconds);
                        stList.Add(urd.StepTime.TotalSeconds);
                        ctList.Add(urd.CycleTime.TotalSeconds);
                        siList.Add(urd.StepIndex + 1);
                        ciList.Add(urd.CycleIndex);
                        crList.Add(urd.IRangeString);
                        potentialList.Add(urd.Voltage);
                        currentList.Add(urd.Current);

                        aux0List.Add(urd.Auxiliary);
                        tempList.Add(urd.Temperature);
                        ocpList.Add(urd.Ocp);
                        bool rest = urd.CellStatus == DataFile.eCellStatus.REST;
                        restList.Add(rest);
                    }
                    else if (obj is UnitReportGeneralData)
                    {
                        UnitReportGeneralData urg = (UnitReportGeneralData)obj;

                        ttList.Add(urg.TestTime.TotalMilliseconds);
                        stList.Add(urg.StepTime.TotalSeconds);
                        ctList.Add(urg.CycleTime.TotalSeconds);
                        siList.Add(urg.StepNo + 1);
                        ciList.Add(urg.CycleNo);
                        crList.Add(urg.Range);
                        potentialList.Add(urg.Voltage);
                        currentList.Add(urg.Current);

                        aux0List.Add(urg.Auxiliary);
                        tempList.Add(urg.Temperature);
                        ocpList.Add(urg.Ocp);
                        restList.Add(urg.Rest);
                        powerList.Add(urg.Power);
                        loadList.Add(urg.Load);
                        accQList.Add(urg.AccQ);
                        absQList.Add(urg.AbsQ);
                        accAbsQList.Add(urg.AccAbsQ);
                        accEgyList.Add(urg.AccWh);
                        chgPwrList.Add(urg.ChgPwr);
                        dchgPwrList.Add(urg.DchgPwr);
                        chgQList.Add(urg.ChgQ);
                        dchgQList.Add(urg.DchgQ);
                        chgEgyList.Add(urg.ChgWh);
                        dchgEgyList.Add(urg.DchgWh);
                    }
                    else if (obj is DataFileTail)
                    {
                        Tail = (DataFileTail)obj;
                    }
                    else if (obj is DataHeader)
                    {
                        // The column list from the file replaces the current one.
                        DataHeader = (DataHeader)obj;
                        readBin = true;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    UnitRawData urd;
                    int res = ReadBinary(out urd);
                    if (res == 0)
                    {
                        ttList.Add(urd.TestTime.TotalSeconds);
                        stList.Add(urd.StepTime.TotalSeconds);
                        ctList.Add(urd.CycleTime.TotalSeconds);
                        siList.Add(urd.StepIndex + 1);
                        ciList.Add(urd.CycleIndex);
                        crList.Add(urd.IRangeString);
                        potentialList.Add(urd.Voltage);
                        currentList.Add(urd.Current);

                        aux0List.Add(urd.Auxiliary);
                        tempList.Add(urd.Temperature);
                        ocpList.Add(urd.Ocp);
                        bool rest = urd.CellStatus == DataFile.eCellStatus.REST;
                        restList.Add(rest);
                    }
                    else if (res == -1)
                    {
                        Read();
                    }
                    else if (res == -2)
                    {
                        break;
                    }
                }
            }

            TestTime = ttList.ToArray();
            StepTime = stList.ToArray();
            CycleTime = ctList.ToArray();
            StepIndex = siList.ToArray();
            CycleIndex = ciList.ToArray();
            CurrentRanges = crList.ToArray();
            Potentials = potentialList.ToArray();
            Currents = currentList.ToArray();
            AuxPotentials0 = aux0List.ToArray();
            Temperatures = tempList.ToArray();
            OpenCircuitPotentials = ocpList.ToArray();
            Rest = restList.ToArray();
            xPowers = powerList.ToArray();
            xLoads = loadList.ToArray();
            xAccumulateQ = accQList.ToArray();
            xAbsQ = absQList.ToArray();
            xAccumulateAbsQ = accAbsQList.ToArray();
            xAccumulateEnergy = accEgyList.ToArray();
            xChargePower = chgPwrList.ToArray();
            xDischargePower = dchgPwrList.ToArray();
            xChargeQ = chgQList.ToArray();
            xDischargeQ = dchgQList.ToArray();
            xChargeEnergy = chgEgyList.ToArray();
            xDischargeEnergy = dchgEgyList.ToArray();
        }

        /// <summary>
        /// Builds the RFD start date, replacing an out-of-range month or day with 1; any field that
        /// still fails makes it return false with DateTime.MinValue.
        /// </summary>
        private bool TryDateTime(RfdDataFile.RfdHeader rfdHeader, out DateTime dt)
        {
            // MinValue is the result whenever building the date fails.
            dt = DateTime.MinValue;
            try
            {
                // Month 13 or 0 becomes 1.
                if (rfdHeader.smonth < 1 || rfdHeader.smonth > 12)
                    rfdHeader.smonth = 1;
                if (rfdHeader.sday < 1 || rfdHeader.sday > 31)
                    rfdHeader.sday = 1;
                // A day of 31 in a 30-day month still throws here, so such a header gives
                // MinValue.
                dt = new DateTime((int)rfdHeader.syear, (int)rfdHeader.smonth, (int)rfdHeader.sday,
                    (int)rfdHeader.shh, (int)rfdHeader.smm, (int)rfdHeader.ssec);
            }
            catch (Exception)
            {
                // The false result is ignored by ReadRfdHeader, which uses dt as it is.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the file on its own stream and deserializes the first object only for .wrd files;
        /// every other extension, a failure or a non-header object gives null.
        /// </summary>
        public static DataFileHeader GetDataFileHeader(string filename)
        {
            DataFileHeader dfh = null;
            FileStream mainStream = null;
            try
            {
                mainStream = System.IO.File.Open(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
                // The extension check is case-insensitive and covers WRD only.
                if (System.IO.Path.GetExtension(filename).ToLower() == ".wrd")
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // The same binder as Read, so the headers deserialize the same way.
                    bf.Binder = new PreMergeToMergedDeserializationBinder();
                    object obj = bf.Deserialize(mainStream);
                    if (obj is DataFileHeader)
                        dfh = (DataFileHeader)obj;
                }
            }
            catch (Exception)
            {
                // The stream is still closed by the finally block below.
                return null;
            }
            finally
            {
                // The stream is closed on every path, so no handle stays open after the static
                // read.
                if (mainStream != null)
                    mainStream.Close();
            }
            return dfh;
        }
    }
}
