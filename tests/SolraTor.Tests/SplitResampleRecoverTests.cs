/*
 * Tests the by-cycle split, resampling and recovery forms end to end. Each test writes an input
 * file, either through DataFileWriter or as raw marshalled structs, and sets the form's private
 * controls through reflection. It then clicks the start button and pumps the Windows Forms message
 * loop until the BackgroundWorker is idle. Finally it reads the output back with DataFileReader,
 * or checks the status text. The form must be shown before the click, and Pump must finish before
 * the form is disposed; output files are read only after that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CommonLib;
using DataManager;
using DataManager.CommClass;
using LantaDor.Data;
using LantaDor.Data.SMData;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using Xunit;
using Row = C1.Win.C1FlexGrid.Row;

namespace SolraTor.Tests
{
    public class SplitResampleRecoverTests
    {
        public SplitResampleRecoverTests()
        {
            // Invariant culture keeps number formatting and parsing in the forms and assertions
            // independent of the machine's decimal separator.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for a wrong name, so a renamed control makes this throw
            // NullReferenceException rather than fail an assertion.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Pump(Func<bool> done)
        {
            // Polls every 10 ms for up to 30 s, which is roughly 3000 rounds, before the final
            // assertion fails the test.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents lets the worker's progress and completion events, which are raised on
                // the UI thread, run while the test thread waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One last pass flushes messages posted just as done turned true.
            Application.DoEvents();
            Assert.True(done());
        }

        // A .wrd file with one record a second (from 1 s): cycle, current and voltage per record.
        static string WriteWrd(string path, params (int cyc, double i, double v)[] recs)
        {
            var seq = new SeqDataSet("test.seq", null);
            // The header carries a sequence set with a single CCCC step whose report has a name
            // and a cell weight of 1.
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.CCCC, Report = new TestReport { Name = "ann", CellWeight = 1 } });
            var w = new DataFileWriter();
            w.Create(path);
            w.WriteHeader(new DataFileHeader { Version = "1.3.0.0", Model = "M", StartTime = new DateTime(2024, 5, 6), SeqDataSet = seq });
            w.WriteHeader(new DataHeader());
            // Record k gets test time and cycle time k+1 seconds; five records land at 1 to 5 s,
            // all in step 1 of 1.
            for (int k = 0; k < recs.Length; k++)
                w.WriteData(new UnitRawData { TestTime = TimeSpan.FromSeconds(k + 1), CycleTime = TimeSpan.FromSeconds(k + 1), CycleIndex = recs[k].cyc,
                    StepIndex = 1, TotalStep = 1, Current = recs[k].i, Voltage = recs[k].v, IRangeString = "1A" });
            w.Close();
            return path;
        }

        static List<T> ReadRaw<T>(string path)
        {
            var r = new DataFileReader();
            // A false return from Open fails here, before any read.
            Assert.True(r.Open(path));
            var list = new List<T>();
            object o;
            while ((o = r.ReadRawDatas()) != null) list.Add((T)o);
            r.Close();
            return list;
        }

        static string NewDir()
        {
            return Path.GetDirectoryName(LantaDorTests.TempFile("x"));
        }

        static DataSplitForm SplitForm(string src, out Row row, bool stop = false)
        {
            // As MainForm's Tools > Split Data Files > By Cycle opens it.
            var f = new DataSplitForm(0) { MsgBoxCaption = "SolraTor", DefaultDataFolder = string.Empty };
            f.Show();
            string dst = Path.Combine(Path.GetDirectoryName(src), Path.GetFileNameWithoutExtension(src) + "_split");
            // The source goes in through the private AddRow as an idle row, with the destination
            // folder "<name>_split" beside the source.
            typeof(DataSplitForm).GetMethod("AddRow", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { true, new StatusString(0, eConvStatus.IDLE), src, dst });
            // Row 0 is the grid's header, so the single added file is row 1; tests read its
            // StatusString from column 2.
            row = Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "fileListFlexGrid").Rows[1];
            Field<ToolStripButton>(f, "tsbtnStartConvert").PerformClick();
            // Stop is clicked right after Start, while the worker is still running on a large
            // file.
            if (stop)
                Field<ToolStripButton>(f, "tsbtnStopConvert").PerformClick();
            var worker = Field<BackgroundWorker>(f, "bgWorkerConv");
            // Waits for both the worker to be idle and Start to be enabled again.
            Pump(() => !worker.IsBusy && Field<ToolStripButton>(f, "tsbtnStartConvert").Enabled);
            return f;
        }

        [Fact]
        public void SplitByCycleWritesOneFilePerCycle()
        {
            string dir = NewDir();
            // Three records in cycle 1 and two in cycle 2, so exactly run(Cycle1).wrd and
            // run(Cycle2).wrd are expected.
            string src = WriteWrd(Path.Combine(dir, "run.wrd"), (1, 0.1, 3.1), (1, 0.2, 3.2), (1, 0.3, 3.3), (2, -0.1, 3.0), (2, -0.2, 2.9));
            Row row;
            using (SplitForm(src, out row))
                Assert.Equal("COMPLETE", ((StatusString)row[2]).GetStatus());
            var c1 = ReadRaw<UnitRawData>(Path.Combine(dir, "run_split", "run(Cycle1).wrd"));
            var c2 = ReadRaw<UnitRawData>(Path.Combine(dir, "run_split", "run(Cycle2).wrd"));
            Assert.Equal(new[] { 3.1, 3.2, 3.3 }, c1.Select(r => r.Voltage));
            Assert.Equal(new[] { -0.1, -0.2 }, c2.Select(r => r.Current));
            Assert.All(c2, r => Assert.Equal(2, r.CycleIndex));
        }

        [Fact]
        public void SplitByCycleStopCancelsTheRun()
        {
            string dir = NewDir();
            // Cycle k/10 gives 2000 cycles of ten records each, which keeps the split running long
            // enough for Stop to arrive first.
            string src = WriteWrd(Path.Combine(dir, "big.wrd"), Enumerable.Range(0, 20000).Select(k => (k / 10, 0.1, 3.0)).ToArray());
            Row row;
            using (SplitForm(src, out row, true))
                Assert.Equal("USERSTOP", ((StatusString)row[2]).GetStatus());
        }

        [Fact]
        public void SplitOfAFileOfTheWrongKindFailsToOpen()
        {
            string dir = NewDir();
            string src = Path.Combine(dir, "notes.txt");
            File.WriteAllText(src, "not a data file");
            Row row;
            using (SplitForm(src, out row))
                Assert.Equal("OPENFAILED", ((StatusString)row[2]).GetStatus());
            // A failed open must not leave an output folder behind.
            Assert.False(Directory.Exists(Path.Combine(dir, "notes_split")));
        }

        static ResamplingDataForm Resample(string src, string dst, decimal step)
        {
            var f = new ResamplingDataForm(0);
            f.Show();
            Field<TextBox>(f, "tbSrcFile").Text = src;
            Field<TextBox>(f, "tbResultFile").Text = dst;
            Field<NumericUpDown>(f, "nudInterval").Value = step;
            Field<Button>(f, "btnConverting").PerformClick();
            var worker = Field<BackgroundWorker>(f, "backgroundWorker");
            // Only the worker is waited on here; the button state is not part of the condition.
            Pump(() => !worker.IsBusy);
            return f;
        }

        [Fact]
        public void ResampleWritesRecordsOnTheStepThatMatchTheInput()
        {
            string dir = NewDir();
            // The curves are nonlinear, so reading a neighbouring sample gives a different value;
            // for example, t = 3 gives current 0.09 and voltage 3 + sin 3.
            var recs = Enumerable.Range(1, 9).Select(t => (1, 0.01 * t * t, 3 + Math.Sin(t))).ToArray();
            string src = WriteWrd(Path.Combine(dir, "run.wrd"), recs);
            string dst = Path.Combine(dir, "run_rs.wrd");
            using (Resample(src, dst, 0.5m)) { }
            var res = ReadRaw<UnitRawData>(dst);
            // 1 s .. 9 s every 0.5 s; every second one lies on an input record.
            Assert.Equal(Enumerable.Range(0, 17).Select(k => 1 + 0.5 * k), res.Select(r => r.TestTime.TotalSeconds));
            for (int t = 1; t <= 9; t++)
            {
                // Output index 2(t−1) sits at 1 + 0.5·2(t−1) = t seconds; for t = 3 this is res[4]
                // at 3 s, matching input record 2.
                Assert.Equal(recs[t - 1].Item2, res[2 * (t - 1)].Current, 9);
                Assert.Equal(recs[t - 1].Item3, res[2 * (t - 1)].Voltage, 9);
            }
        }

        [Fact]
        public void ResampleWithoutASourceFileDoesNotStart()
        {
            string dir = NewDir();
            using (var f = Resample(string.Empty, Path.Combine(dir, "out.wrd"), 1m))
                Assert.Equal("Failed to open the file", Field<StatusStrip>(f, "statusStrip1").Items[0].Text);
            // The refused run must not create the result file.
            Assert.False(File.Exists(Path.Combine(dir, "out.wrd")));
        }

        // Gives every ByValArray field (also in nested structs) an array of its SizeConst.
        static object Alloc(object o)
        {
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var ma = (MarshalAsAttribute)Attribute.GetCustomAttribute(f, typeof(MarshalAsAttribute));
                // Only arrays left null are filled; nested LantaDor value types come back from
                // GetValue as boxed copies, so they are filled recursively and written back with
                // SetValue.
                if (f.FieldType.IsArray && ma != null && f.GetValue(o) == null)
                    f.SetValue(o, Array.CreateInstance(f.FieldType.GetElementType(), ma.SizeConst));
                else if (f.FieldType.IsValueType && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum && f.FieldType.Namespace.StartsWith("LantaDor"))
                    f.SetValue(o, Alloc(f.GetValue(o)));
            }
            return o;
        }

        static byte[] Bytes(object o)
        {
            // Every fixed-size array gets its declared length before marshalling.
            return CoSerialize.StructureToByteArray(Alloc(o));
        }

        [Fact]
        public void RecoverKeepsTheWholeRecordsOfATruncatedSmFile()
        {
            string dir = NewDir();
            string src = Path.Combine(dir, "run.sdo");
            var seq = (WEM_File_Seq)Alloc(new WEM_File_Seq());
            var task = (stDefTaskInfo)Alloc(new stDefTaskInfo());
            seq.mInfo.nTaskCount = 1;
            // The header blocks follow the result header in this order: batch schedule, tech, info
            // and one task, with nTaskCount = 1 to match.
            var head = new List<byte[]> { Bytes(new stDefBatchSchInfo { nSteps = 1, nFiles = 1 }), Bytes(seq.mTech), Bytes(seq.mInfo), Bytes(task) };
            var hdr = (WEM_File_ResHeader)Alloc(new WEM_File_ResHeader { ver = 2, StartTime = 86400 });
            // HeadSize counts the result header itself plus every block after it, which is where
            // the records start.
            hdr.HeadSize = Marshal.SizeOf(hdr) + head.Sum(b => b.Length);
            using (var fs = File.Create(src))
            {
                foreach (byte[] b in new[] { Bytes(hdr) }.Concat(head))
                    fs.Write(b, 0, b.Length);
                // Four records at test times 1 to 4 s with voltages 3.1 to 3.4; the fourth is
                // written at half length.
                for (int k = 1; k <= 4; k++)
                {
                    var d = new stDefTestData2 { mType = 0 };
                    d.mData.mNormal.TestTime = k;
                    d.mData.mNormal.Voltage = 3 + k / 10f;
                    byte[] b = Bytes(d);
                    // The last record is cut short.
                    fs.Write(b, 0, k < 4 ? b.Length : b.Length / 2);
                }
            }
            string dst = Path.Combine(dir, "run_recovered.sdo");
            using (var f = new RecoverSMDataFileForm(0))
            {
                f.Show();
                Field<TextBox>(f, "tbSrcFile").Text = src;
                Field<TextBox>(f, "tbResultFile").Text = dst;
                Field<Button>(f, "btnRecover").PerformClick();
                var worker = Field<BackgroundWorker>(f, "backgroundWorker");
                Pump(() => !worker.IsBusy);
            }
            var res = ReadRaw<stDefTestData2>(dst);
            // Only the three whole records survive; the partial fourth one (3.4) is dropped.
            Assert.Equal(new[] { 3.1f, 3.2f, 3.3f }, res.Select(d => d.mData.mNormal.Voltage));
            // With header size H and record size R, the source is H + 3R + R/2 bytes and the
            // result H + 3R bytes, so exactly the partial tail is removed.
            Assert.Equal(new FileInfo(src).Length - Marshal.SizeOf(typeof(stDefTestData2)) / 2, new FileInfo(dst).Length);
        }

        [Fact]
        public void RecoverRefusesAFileThatIsNotAnSmFile()
        {
            string dir = NewDir();
            string src = WriteWrd(Path.Combine(dir, "run.wrd"), (1, 0.1, 3.1));
            using (var f = new RecoverSMDataFileForm(0))
            {
                f.Show();
                Field<TextBox>(f, "tbSrcFile").Text = src;
                Field<TextBox>(f, "tbResultFile").Text = Path.Combine(dir, "run_recovered.wrd");
                Field<Button>(f, "btnRecover").PerformClick();
                // The worker is checked straight after the click, so the refusal must happen
                // before any background work starts.
                Assert.False(Field<BackgroundWorker>(f, "backgroundWorker").IsBusy);
                Assert.Equal("Failed to open the file", Field<StatusStrip>(f, "statusStrip1").Items[0].Text);
            }
            Assert.False(File.Exists(Path.Combine(dir, "run_recovered.wrd")));
        }
    }
}
