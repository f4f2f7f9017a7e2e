/*
 * Round-trip tests for the data file reader and writer and for the schedule builders of the
 * battery, corrosion and electroanalysis techniques. Each file test writes a file with a writer,
 * raw structures or plain text, reopens it with a fresh DataFileReader, drains it through ReadAll
 * and checks header fields and rows. The technique tests build a technique object, convert it to
 * schedule data and check the resulting steps, controls and cut-offs. Alloc gives the marshalled
 * structures their fixed-size arrays before they are serialized. TempFile gives each file its own
 * directory, and WriteZmf is shared with other test code through its internal visibility.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CommonLib;
using LantaDor.Data;
using LantaDor.Data.BZMData;
using LantaDor.Data.SMData;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;
using LantaDor.Sequence.Technique.COR;
using LantaDor.Sequence.Technique.EAS;
using Xunit;

namespace SolraTor.Tests
{
    public class LantaDorTests
    {
        public LantaDorTests()
        {
            // Numbers in the text files (such as "3.61") and the expected decimal values use '.'
            // as the separator, so the culture is fixed for the thread running each test.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        internal static string TempFile(string name)
        {
            // A fresh GUID-named directory per call lets tests reuse short names such as "a.zmf"
            // without clashing.
            string dir = Path.Combine(Path.GetTempPath(), "lanta-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        // Gives every ByValArray field (also in nested structs) an array of its SizeConst, as marshalling needs.
        static T Alloc<T>(T s) where T : struct
        {
            // The struct is boxed once so that FieldInfo.SetValue in AllocBox changes that box;
            // unboxing it afterwards returns the filled copy.
            return (T)AllocBox(s);
        }

        static object AllocBox(object o)
        {
            // Private fields are included, so a ByValArray field is sized even when it is not
            // public.
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var ma = (MarshalAsAttribute)Attribute.GetCustomAttribute(f, typeof(MarshalAsAttribute));
                // Only array fields carrying a MarshalAs attribute are sized; other arrays are
                // left as they are.
                if (f.FieldType.IsArray && ma != null)
                {
                    // An array that already exists is kept, so values set in an object initializer
                    // survive; otherwise one of SizeConst elements is made, and each element is
                    // itself filled when the element type is one of the walked structs.
                    var arr = (Array)f.GetValue(o) ?? Array.CreateInstance(f.FieldType.GetElementType(), ma.SizeConst);
                    for (int i = 0; i < arr.Length && IsStruct(f.FieldType.GetElementType()); i++)
                        arr.SetValue(AllocBox(arr.GetValue(i)), i);
                    f.SetValue(o, arr);
                }
                else if (IsStruct(f.FieldType))
                    f.SetValue(o, AllocBox(f.GetValue(o)));
            }
            return o;
        }

        static bool IsStruct(Type t)
        {
            // Recursion is limited to non-primitive, non-enum value types whose namespace starts
            // with "LantaDor", so types such as DateTime or decimal are not walked.
            return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.Namespace != null && t.Namespace.StartsWith("LantaDor");
        }

        static List<T> ReadAll<T>(DataFileReader r, Func<UnitReportGeneralData, UnitReportCycleData, UnitSMEisData, T> pick, List<UnitReportCycleData> cycles = null) where T : class
        {
            var list = new List<T>();
            int res;
            // A do-while is used so the outputs of the call that returns -1 are still picked, and
            // kept when non-null, before the loop stops.
            do
            {
                UnitReportGeneralData g; UnitReportCycleData c; UnitSMEisData e;
                res = r.ReadDatas(out g, out c, out e);
                T item = pick(g, c, e);
                // A null pick is skipped, so a picker that selects the EIS row collects nothing
                // from a call that produced only general data.
                if (item != null) list.Add(item);
                // Cycle data is gathered only when the caller passes a list; the reader is closed
                // once the loop ends.
                if (c != null && cycles != null) cycles.Add(c);
            } while (res != -1);
            r.Close();
            return list;
        }

        static void Seq<T>(IEnumerable<T> expected, IEnumerable<T> actual)
        {
            // On failure the message lists the actual sequence, which Assert.True alone would not
            // show.
            Assert.True(expected.SequenceEqual(actual), string.Join(",", actual));
        }

        static DataFileHeader NewFileHeader(string model)
        {
            var seq = new SeqDataSet("test.seq", null);
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.CCCC, Report = new TestReport { Name = "ann", CellWeight = 2 } });
            return new DataFileHeader { Version = "1.3.0.0", Model = model, StartTime = new DateTime(2024, 5, 6, 7, 8, 9), SeqDataSet = seq };
        }

        [Fact]
        public void WrdWrittenByDataFileWriterReadsBackWithCycles()
        {
            string fn = TempFile("run.wrd");
            var w = new DataFileWriter();
            Assert.True(w.Create(fn));
            Assert.True(w.WriteHeader(NewFileHeader("WBCS")));
            Assert.True(w.WriteHeader(new DataHeader()));
            for (int i = 0; i < 6; i++)
            {
                // For i = 0..5, cyc is 1,1,1,2,2,2, and every third row (i = 2 and 5) discharges
                // at -0.5 A, so each cycle has two charge rows and one discharge row.
                int cyc = i / 3 + 1;
                double cur = i % 3 == 2 ? -0.5 : 1.0;
                Assert.True(w.WriteData(new UnitRawData
                {
                    Channel = 3, TestTime = TimeSpan.FromSeconds(i + 1), StepTime = TimeSpan.FromSeconds(1), CycleTime = TimeSpan.FromSeconds(i % 3 + 1),
                    StepIndex = i % 3 == 2 ? 2 : 1, TotalStep = i + 1, CycleIndex = cyc, IRangeString = "1A",
                    Voltage = 3.0 + 0.1 * i, Current = cur, ChargeQ = cur > 0 ? 0.1 * (i % 3 + 1) : 0, DischargeQ = cur < 0 ? -0.05 : 0,
                }));
            }
            w.Close();

            var r = new DataFileReader();
            Assert.True(r.Open(fn));
            Assert.True(r.IsHeader);
            Assert.Equal("WBCS", r.FileHeader.Model);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), r.FileHeader.StartTime);
            // The data header reports the six WriteData calls made above.
            Assert.Equal(6, r.DataHeader.DataCount);
            var cycles = new List<UnitReportCycleData>();
            var rows = ReadAll(r, (g, c, e) => g, cycles);
            Assert.Equal(6, rows.Count);
            Assert.Equal(new[] { 3.0, 3.1, 3.2, 3.3, 3.4, 3.5 }, rows.Select(g => Math.Round(g.Voltage, 6)));
            Assert.Equal(TimeSpan.FromSeconds(4), rows[3].TestTime);
            Assert.Equal(2, rows[4].CycleNo);
            Assert.Equal("1A", rows[0].Range);
            Assert.Equal(new[] { 1, 2 }, cycles.Select(c => c.CycleNo));
            // Cycle 1 spans i = 0..2, so its highest voltage is 3.0 + 0.1 × 2 = 3.2.
            Assert.Equal(3.2, cycles[0].MaxV, 6);
            // The discharge row of cycle 1 carries DischargeQ -0.05, which is divided by the cell
            // weight of 2 set in NewFileHeader.
            Assert.Equal(-0.05 / 2, cycles[0].DChgQs, 6);     // per cell weight 2
        }

        [Fact]
        public void WrdTailAndHeaderReadersAcceptOnlyTheirOwnObject()
        {
            string fn = TempFile("t.wrd");
            var w = new DataFileWriter();
            w.Create(fn);
            w.WriteHeader(NewFileHeader("A"));
            // The file holds four objects in order: header A, tail 7, header B, tail 8, so each
            // reader call below is checked against the object actually next in the stream.
            w.WriteTail(new DataFileTail { DataCount = 7 });
            w.WriteHeader(NewFileHeader("B"));
            w.WriteTail(new DataFileTail { DataCount = 8 });
            w.Close();
            var r = new DataFileReader();
            Assert.True(r.Open(fn));                    // reads header A; a tail is no DataHeader
            Assert.Null(r.ReadDataFileHeader());        // the tail 7 is not a header
            Assert.Null(r.ReadDataFileTail());          // header B is not a tail
            Assert.Equal(8, r.ReadDataFileTail().DataCount);
            r.Close();
        }

        [Fact]
        public void RfdKeepsItsDatesThroughWriteAndRead()
        {
            string fn = TempFile("a.rfd");
            // Alloc is needed here because RfdHeader has fixed-size arrays that
            // StructureToByteArray-style marshalling requires to be present.
            var h = Alloc(new RfdDataFile.RfdHeader { Ver = 2, syear = 2024, smonth = 3, sday = 4, shh = 5, smm = 6, ssec = 7, eyear = 2024, emonth = 3, eday = 4, ehh = 6, weight = 2 });
            var w = new DataFileWriter(DataFileReader.eFileType.RFD);
            Assert.True(w.Create(fn));
            w.RfdHeader = h;
            Assert.True(w.WriteHeader());
            // Rows i = 0..3 carry voltage 3..6, step 1 for the two charging rows (current 1) and
            // step 2 for the two discharging rows (current -1), all in cycle 1.
            for (int i = 0; i < 4; i++)
                w.WriteData((object)new RfdDataFile.ResultData { timepoint = i + 1, current = i < 2 ? 1 : -1, voltage = 3 + i, cycleno = 1, stepno = (uint)(i < 2 ? 1 : 2), chgcapacity = i < 2 ? i + 1 : 2, discapacity = i < 2 ? 0 : i - 1 });
            w.Close();

            var r = new DataFileReader();
            Assert.True(r.Open(fn));
            Assert.Equal(new DateTime(2024, 3, 4, 5, 6, 7), r.FileHeader.StartTime);
            // The end fields set only year, month, day and hour 6, so minutes and seconds read as
            // zero; EndTime is compared as ticks.
            Assert.Equal(new DateTime(2024, 3, 4, 6, 0, 0).Ticks, r.DataHeader.EndTime);
            var cycles = new List<UnitReportCycleData>();
            var rows = ReadAll(r, (g, c, e) => g, cycles);
            Assert.Equal(new[] { 3.0, 4, 5, 6 }, rows.Select(g => g.Voltage));
            Assert.Equal(new[] { 1, 1, 2, 2 }, rows.Select(g => g.StepNo));
            // All four rows are in cycle 1, so exactly one cycle summary comes back.
            Assert.Single(cycles);

            // the static pair keeps the year too
            using (var fs = File.Create(fn)) Assert.True(RfdDataFile.WriterHeader(fs, h));
            var back = new RfdDataFile.RfdHeader();
            using (var fs = File.OpenRead(fn)) Assert.True(RfdDataFile.ReadHeader(fs, ref back));
            Assert.Equal(2024, back.syear);
        }

        [Fact]
        public void SmDataFileRowsAndAuxChannelsAreRead()
        {
            string fn = TempFile("a.sdo");
            var hdr = Alloc(new WEM_File_ResHeader { ver = 2, VerUSB = 12, StartTime = 86400 });
            // HeadSize is set to the byte length of the two structures written before the records:
            // the result header plus the batch schedule info.
            hdr.HeadSize = Marshal.SizeOf(typeof(WEM_File_ResHeader)) + Marshal.SizeOf(typeof(stDefBatchSchInfo));
            // The serial characters go into the sbyte array in place, so cSerial must already have
            // been allocated by Alloc above.
            Encoding.ASCII.GetBytes("SN42").Select(b => (sbyte)b).ToArray().CopyTo(hdr.cSerial, 0);
            // auxOff is the byte position of the AUX field inside one record: the offset of mData
            // in the record plus the offset of AUX in the normal data.
            int auxOff = (int)Marshal.OffsetOf(typeof(stDefTestData2), "mData") + (int)Marshal.OffsetOf(typeof(stDefTestNormalData2), "AUX");
            using (var fs = File.Create(fn))
            {
                var hb = CoSerialize.StructureToByteArray(hdr);
                fs.Write(hb, 0, hb.Length);
                var bi = CoSerialize.StructureToByteArray(Alloc(new stDefBatchSchInfo()));
                fs.Write(bi, 0, bi.Length);
                for (int i = 0; i < 3; i++)
                {
                    var rec = new stDefTestData2 { mType = 0 };
                    rec.mData.mNormal.TestTime = i + 1;
                    rec.mData.mNormal.TaskTime = i + 1;
                    rec.mData.mNormal.nCycle = 1;
                    rec.mData.mNormal.nTaskNo = 1;
                    rec.mData.mNormal.Ampere = 0.5f;
                    rec.mData.mNormal.Voltage = 3.5f + i;
                    rec.mData.mNormal.PlusCapa = i;
                    var b = CoSerialize.StructureToByteArray(rec);
                    BitConverter.GetBytes(10f + i).CopyTo(b, auxOff);
                    BitConverter.GetBytes(20f).CopyTo(b, auxOff + 8);
                    fs.Write(b, 0, b.Length);
                }
            }

            var r = new DataFileReader();
            Assert.True(r.Open(fn));
            Assert.Equal(DataFileReader.eFileType.SDO, r.FileType);
            Assert.Equal("2", r.FileHeader.Version);
            Assert.Equal("SN42", r.FileHeader.SerialNo);
            // StartTime 86400 is expected to read back as exactly one day after the Unix epoch in
            // local time.
            Assert.Equal(TimeSpan.FromDays(1), r.FileHeader.StartTime - new DateTime(1970, 1, 1).ToLocalTime());
            var rows = new List<UnitReportGeneralData>();
            for (int i = 0; i < 3; i++)
            {
                UnitReportGeneralData g; UnitReportCycleData c;
                // This two-output ReadDatas overload is expected to return 0 for each of the three
                // records written.
                Assert.Equal(0, r.ReadDatas(out g, out c));
                rows.Add(g);
            }
            r.Close();
            Assert.Equal(new[] { 3.5, 4.5, 5.5 }, rows.Select(g => g.Voltage));
            Assert.Equal(TimeSpan.FromSeconds(2), rows[1].TestTime);
            Assert.Equal(new[] { 11.0, 0, 20 }, rows[1].Auxs);
            // Auxiliary is expected to equal the first aux channel, 11 for row 1.
            Assert.Equal(11.0, rows[1].Auxiliary);
        }

        [Fact]
        public void ZSharpAndCsvImpedanceRowsAreRead()
        {
            string zs = TempFile("a.z#");
            // The Z# text holds board sections, a parameter section and a tab-separated data
            // section whose last row is all NaN.
            File.WriteAllText(zs, "[SIF Board]\nSerial Number : S1\n\n[ZIM Board]\nFirmware Version : 1.2\n\n[Parameters]\nStarted : 2024-01-02 03:04:05\nValue : 3.61\n\n[Data]\nFreq\tZre\tZim\n1000\t0.5\t-0.1\n100\t0.6\t-0.2\nNaN\tNaN\tNaN\n");
            var r = new DataFileReader();
            Assert.True(r.Open(zs));
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), r.FileHeader.StartTime);
            // The ZIM section gives a firmware version but no serial number, so its part of
            // SerialNo is empty.
            Assert.Equal("SIF : S1, ZIM : ", r.FileHeader.SerialNo);
            // The Value parameter of the text ends up as the OCV note of the first sequence entry.
            Assert.Equal("OCV : 3.61", r.FileHeader.SeqDataSet.SeqDataList[0].Report.Memo);
            var eis = ReadAll(r, (g, c, e) => e);
            // Only the 1000 and 100 rows come back; the NaN row yields no EIS item.
            Assert.Equal(new[] { 1000.0, 100 }, eis.Select(e => e.Frequency));
            Assert.Equal(-0.2, eis[1].Zim);

            string csv = TempFile("b.csv");
            // The CSV has a header line and two data rows; Time 1.5 becomes TestTime, and Zmag and
            // Vdc are read from their named columns.
            File.WriteAllText(csv, "Point,Time,Freq,Zre,Zim,Zmag,Phase,Idc,Vdc,Temp,IRange\n1,0.5,1000,3,4,5,-53.13,0.01,3.6,25,1\n2,1.5,100,6,-8,10,-53.13,0.02,3.7,25,1\n");
            r = new DataFileReader();
            Assert.True(r.Open(csv));
            eis = ReadAll(r, (g, c, e) => e);
            Assert.Equal(2, eis.Count);
            Assert.Equal(TimeSpan.FromSeconds(1.5), eis[1].TestTime);
            Assert.Equal(10.0, eis[1].Zmag);
            Assert.Equal(3.7, eis[1].Vdc);
        }

        // A .zmf of version 1.1.0.0 (stResHeader1100) with two EIS records, Z = 3 - 4j at 1000 and 500 Hz.
        internal static string WriteZmf()
        {
            string fn = TempFile("a.zmf");
            var h = Alloc(new stResHeader1100());
            h.mInfo.version = new stVersion(0) { Major = 1, Minor = 1 };
            // The start time is stored in milliseconds (ticks divided by 10000) and is expected to
            // read back as the same DateTime.
            h.mInfo.rtc_begin.tick = (long)(new DateTime(2024, 2, 3).Ticks / 10000);
            Encoding.UTF8.GetBytes("bob").CopyTo(h.mInfo.user, 0);
            h.mInfo.Capa = 2.5;
            h.inf_sif.BDVersion = 1203;
            // The serial number is written together with the impedance board type, which the
            // reader reports as the model.
            h.inf_sifch.SetSerialNumber((byte)eZimType.BZA100, "A00001234");
            using (var fs = File.Create(fn))
            {
                var b = CoSerialize.StructureToByteArray(h);
                fs.Write(b, 0, b.Length);
                for (int i = 0; i < 2; i++)
                {
                    // fFreq is 1000 / (i + 1), so the two records are at 1000 and 500 Hz; real 3
                    // and img -4 give a magnitude of 5.
                    b = CoSerialize.StructureToByteArray(new stDefBzaTestData { TestTime = i + 1, CycleTime = i + 1, nCycle = 1, fFreq = 1000 / (i + 1), real = 3, img = -4, Idc = 0.1, vdcrng = 10, iacrng = 0.2 });
                    fs.Write(b, 0, b.Length);
                }
            }
            return fn;
        }

        [Fact]
        public void ZmfHeaderAndRecordsAreReadThroughFileResult()
        {
            var r = new DataFileReader();
            Assert.True(r.Open(WriteZmf()));
            Assert.Equal("1.1.0.0", r.FileHeader.Version);
            Assert.Equal("BZA100", r.FileHeader.Model);
            Assert.Equal("1.2.0.3", r.FileHeader.SIFVersion);
            Assert.Equal("bob", r.FileHeader.StartReport.Name);
            Assert.Equal(2.5, r.FileHeader.StartReport.CellCapacity);
            Assert.Equal(new DateTime(2024, 2, 3), r.FileHeader.StartTime);
            Assert.Equal(2, r.DataHeader.DataCount);
            var eis = ReadAll(r, (g, c, e) => e);
            Assert.Equal(new[] { 1000.0, 500 }, eis.Select(e => e.Frequency));
            Assert.Equal(5.0, eis[0].Zmag, 9);
            // vdcrng 10 and iacrng 0.2 are expected as the range text "10 V / 200 mA"; spaces are
            // stripped before comparing.
            Assert.Equal("10V/200mA", eis[0].Setting.Replace(" ", ""));
            // 0.1 A over 2 s is 0.2 A·s, and dividing by 3600 gives the expected value in
            // ampere-hours.
            Assert.Equal(0.2 / 3600, eis[1].AbsQ, 9);         // trapezoid of Idc over 2 s of the cycle
        }

        [Fact]
        public void UnknownOrShortFilesAreRefused()
        {
            string fn = TempFile("x.zmf");
            // Two bytes are too few for any header, so Open is expected to leave IsHeader false.
            File.WriteAllBytes(fn, new byte[] { 1, 1 });
            var r = new DataFileReader();
            r.Open(fn);
            Assert.False(r.IsHeader);
            // Opening a sequence file that does not exist returns null.
            Assert.Null(SeqDataSet.Open(TempFile("none.seq")));
        }

        [Serializable]
        public class OtherObject : System.Runtime.Serialization.IDeserializationCallback
        {
            public static int Built;
            public void OnDeserialization(object sender) { Built++; }
        }

        [Fact]
        public void FilesHoldingAnotherTypeAreRefusedWithoutBuildingIt()
        {
            string fn = TempFile("other.wrd");
            // The file is a binary-serialized object of an unrelated type, given a .wrd name.
            using (var fs = File.Create(fn))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, new OtherObject());
            OtherObject.Built = 0;
            var r = new DataFileReader();
            r.Open(fn);
            Assert.False(r.IsHeader);
            r.Close();
            Assert.Null(SeqDataSet.Open(fn));
            Assert.Null(AlbelioData.SISysConfig.LoadFromFile(fn));
            // Built staying at 0 shows that none of the three readers deserialized the foreign
            // object.
            Assert.Equal(0, OtherObject.Built);
        }

        [Fact]
        public void ScheduleSavedBySeqDataSetOpensWithItsTechnique()
        {
            string fn = TempFile("s.seq");
            var tech = new TechPOL { InitialDelay = new InitialDelay(), InitPotential = -0.2, FinalPotential = 0.4, ScanRate = 10 };
            var set = new SeqDataSet(fn, null);
            set.Version = "1.0.0.0";
            set.SeqDataList.Add(new SeqData { Type = eSeqType.POT, Report = new TestReport { Name = "ann" }, TechData = tech, SchData = TechPOL.ConvertToSchData(tech) });
            Assert.True(SeqDataSet.Save(fn, set));

            var back = SeqDataSet.Open(fn);
            Assert.Equal("3.1.0.0", back.Version);
            Assert.Equal("ann", back.SeqDataList[0].Report.Name);
            Assert.Equal(0.4, ((TechPOL)back.SeqDataList[0].TechData).FinalPotential);
            // The polarization schedule built by TechPOL.ConvertToSchData has a single step,
            // controlled by CSTEPV.
            Assert.Equal(eCtrlType.CSTEPV, back.SeqDataList[0].SchData.SchStepList.Single().Control.Type);
        }

        [Fact]
        public void CcccCycleExpandsIntoLoopedSteps()
        {
            var cyc = new BatCycle { CycCnt = 5 };
            cyc.Charging.ChargeType = eChargeType.Amp;
            cyc.Charging.Value = 1.5;
            cyc.Charging.LimitVolt = 4.2;
            cyc.Charging.LimitMinusdVEnable = false;
            cyc.DisCharging.ChargeType = eChargeType.C_Rate;
            cyc.DisCharging.Value = 0.5;
            cyc.DisCharging.LimitVolt = 2.8;
            // Rest is enabled and charging comes first, so rests surround the charge and the
            // discharge steps.
            var tech = new TechCCCC { RestEnable = true, RestTime = TimeSpan.FromMinutes(2), FirstStep = TechCCCC.eFirstStep.Charging, CycleList = new List<BatCycle> { cyc } };

            var steps = TechCCCC.ConvertToSchData(tech).SchStepList;
            Assert.Equal(new[] { "1STEP", "2STEP", "3STEP", "4STEP", "5STEP" }, steps.Select(s => s.Name));
            // Five steps: rest, constant-current charge, rest, C-rate discharge, rest.
            Seq(new[] { eCtrlType.Rest, eCtrlType.Current, eCtrlType.Rest, eCtrlType.C_Rate, eCtrlType.Rest }, steps.Select(s => s.Control.Type));
            Assert.Equal(1.5, steps[1].Control.Value);
            // The discharge value 0.5 is stored negative in the control.
            Assert.Equal(-0.5, steps[3].Control.Value);
            var chargeCut = steps[1].CutOffCondsList.Single();
            Assert.Equal(eCutoffType.Voltage, chargeCut.CutOff1.Type);
            Assert.Equal(eCondition.MoreThan, chargeCut.CutOff1.Condition);
            Assert.Equal(eCondition.LessThan, steps[3].CutOffCondsList.Single().CutOff1.Condition);
            // The last rest loops the cycle 5 times (CycCnt) back to 2STEP, the charge step, so
            // the leading rest is not repeated.
            Assert.Equal(eLoopType.Cycle, steps[4].Control.Loop.Type);
            Assert.Equal(5, steps[4].Control.Loop.Count);
            Assert.Equal("2STEP", steps[4].CutOffCondsList.Single().TurnStep);
            Assert.Equal(TimeSpan.FromMinutes(2), steps[0].CutOffCondsList.Single().CutOff1.TimeValue);
        }

        [Fact]
        public void CccvHalvesStopOnTheirOwnCapacityLimit()
        {
            // All four combinations of half cycle and first step are checked.
            foreach (bool half in new[] { true, false })
                foreach (var first in new[] { TechCCCV.eFirstStep.Charging, TechCCCV.eFirstStep.DisCharging })
                {
                    var cyc = new BatCycle { CycCnt = 2 };
                    cyc.Charging.LimitC = 0.05;
                    cyc.Charging.LimitCapEnable = cyc.DisCharging.LimitCapEnable = true;
                    cyc.Charging.LimitCap = 2;
                    // The discharge limit is given as -1.5, but the Ah cut-off is expected as 1.5
                    // with a MoreThan condition.
                    cyc.DisCharging.LimitCap = -1.5;
                    var tech = new TechCCCV { HalfCycle = half, FirstStep = first, CycleList = new List<BatCycle> { cyc } };
                    var ah = TechCCCV.ConvertToSchData(tech).SchStepList.SelectMany(st => st.CutOffCondsList).Select(c => c.CutOff1).Where(c => c.Type == eCutoffType.Ah).ToList();
                    // A half cycle yields three Ah cut-offs and a full one two.
                    Assert.Equal(half ? 3 : 2, ah.Count);
                    Assert.All(ah, c => Assert.Equal(eCondition.MoreThan, c.Condition));
                    Assert.All(ah, c => Assert.Contains(c.Value, new[] { 2.0, 1.5 }));
                }
        }

        [Fact]
        public void PolarizationScanHasDelayStepAndEndsTheRun()
        {
            var tech = new TechPOL
            {
                InitialDelay = new InitialDelay { Enable = true, Duration = TimeSpan.FromSeconds(30), Stability = -0.001 },
                InitPotential = -0.25, InitOption = eRefOption.Eoc, FinalPotential = 0.25, FinalOption = eRefOption.Eref, ScanRate = -1, SamplePeriod = 0.5,
            };
            var steps = TechPOL.ConvertToSchData(tech).SchStepList;
            Assert.Equal(2, steps.Count);
            Assert.Equal(eCtrlType.CNDR, steps[0].Control.Type);
            Seq(new[] { eCutoffType.StepTime, eCutoffType.dVdt }, steps[0].CutOffCondsList.Select(c => c.CutOff1.Type));
            Assert.Equal(0.001, steps[0].CutOffCondsList[1].CutOff1.Value);
            // ScanRate -1 appears as a ScanValue of 1.0.
            Assert.Equal(1.0, steps[1].Control.ScanValue);
            Assert.Equal(eRefOption.Eoc, steps[1].Control.Option);
            // The final reference option is carried in Option3 as a byte, while Option holds the
            // initial one.
            Assert.Equal((byte)eRefOption.Eref, steps[1].Control.Option3);
            Assert.Equal("End", steps[1].CutOffCondsList.Single().TurnStep);
            // Every sampling condition of the scan step is disabled even though SamplePeriod is
            // set.
            Assert.All(steps[1].SampCondList, s => Assert.False(s.Enable));
        }

        [Fact]
        public void LinearSweepSamplesByPeriodOverRateAndStopsOnCurrent()
        {
            var tech = new TechLSV
            {
                InitialDelay = new InitialDelay(), Deposition = new Deposition { Enable = true, Potential = 0.1, Duration = TimeSpan.FromSeconds(5) },
                QuietTime = TimeSpan.FromSeconds(2), InitPotential = 0, FinalPotential = 1, ScanRate = 10, SamplePeriod = 0.001, LimitCurrent = 0.02,
            };
            var steps = LantaDor.Sequence.Technique.EAS.TechLSV.ConvertToSchData(tech).SchStepList;
            // Deposition gives the first CNDV step (5 s), the quiet time the second (2 s), then
            // the scan follows.
            Seq(new[] { eCtrlType.CNDV, eCtrlType.CNDV, eCtrlType.VSCAN }, steps.Select(s => s.Control.Type));
            Assert.Equal(TimeSpan.FromSeconds(5), steps[0].CutOffCondsList[0].CutOff1.TimeValue);
            Assert.Equal(TimeSpan.FromSeconds(2), steps[1].CutOffCondsList[0].CutOff1.TimeValue);
            // With SamplePeriod 0.001 and ScanRate 10, the scan is expected to sample every 0.1 s.
            Assert.Equal(TimeSpan.FromSeconds(0.1), steps[2].SampCondList[0].TimeValue);
            // The current stop is the second cut-off of the scan step and uses LimitCurrent, 0.02.
            var stop = steps[2].CutOffCondsList[1].CutOff1;
            Assert.Equal(eCutoffType.Current, stop.Type);
            Assert.Equal(0.02, stop.Value);
        }
    }
}
