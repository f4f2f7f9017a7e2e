/*
 * Exercises the DataManager tool windows end to end. Each test builds input files, shows a form
 * and sets its private controls through reflection. It then clicks the form's buttons and, where
 * the work runs on a BackgroundWorker, pumps the message loop until the work finishes before
 * reading the output files back. WriteWrd produces .wrd files through DataFileWriter, while
 * WriteSm lays out SM (.sdo) files byte by byte from marshalled structs, with Alloc and Bytes
 * giving every fixed-size array field its length before marshalling. ReadRaw and CountSmRecords
 * read the results, which are expected beside the inputs under names derived from the source file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonLib;
using DataManager;
using DataManager.CommClass;
using DataManager.SubForm;
using LantaDor.Data;
using LantaDor.Data.SMData;
using Xunit;
using Row = C1.Win.C1FlexGrid.Row;

namespace SolraTor.Tests
{
    public class DataManagerToolsTests
    {
        public DataManagerToolsTests()
        {
            // xUnit builds a new instance for each test, so every test starts with the invariant
            // culture and numbers format and parse with a period whatever the machine's settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so renaming a control or field in a form
            // makes this line throw a NullReferenceException rather than fail an assertion.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Pump(Func<bool> done)
        {
            // A thirty-second ceiling, so a hung worker ends the test instead of blocking the run.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                // A BackgroundWorker posts its completion to the UI thread, and IsBusy turns false
                // only when that callback runs, so without DoEvents here a done() that checks
                // IsBusy would never become true.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pass delivers events queued during the last sleep; the assertion then fails
            // the test if the deadline was reached first.
            Application.DoEvents();
            Assert.True(done());
        }

        /// <summary>
        /// Each tuple becomes one record whose test and cycle time are its position plus one
        /// second, so three tuples give records at 1, 2 and 3 s, all in step 1 of 1 with the "1A"
        /// range.
        /// </summary>
        static string WriteWrd(string path, params (int cyc, double i, double v, double chgQ, double dchgQ)[] recs)
        {
            var w = new DataFileWriter();
            w.Create(path);
            w.WriteHeader(new DataFileHeader { Version = "1.3.0.0", Model = "M", StartTime = new DateTime(2024, 5, 6) });
            // Both headers are written before any record; the path is returned so a call can sit
            // inline where the file name is needed.
            w.WriteHeader(new DataHeader());
            for (int k = 0; k < recs.Length; k++)
            {
                w.WriteData(new UnitRawData { TestTime = TimeSpan.FromSeconds(k + 1), CycleTime = TimeSpan.FromSeconds(k + 1), CycleIndex = recs[k].cyc,
                    StepIndex = 1, TotalStep = 1, Current = recs[k].i, Voltage = recs[k].v, ChargeQ = recs[k].chgQ, DischargeQ = recs[k].dchgQ, IRangeString = "1A" });
            }
            w.Close();
            return path;
        }

        /// <summary>
        /// Reads objects until ReadRawDatas returns null and leaves the cast to the caller, which
        /// uses UnitRawData for .wrd files and stDefTestData2 for .sdo files.
        /// </summary>
        static List<object> ReadRaw(string path)
        {
            var r = new DataFileReader();
            Assert.True(r.Open(path));
            var list = new List<object>();
            object o;
            while ((o = r.ReadRawDatas()) != null) list.Add(o);
            r.Close();
            return list;
        }

        // Gives every ByValArray field (also in nested structs) an array of its SizeConst.
        static object Alloc(object o)
        {
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var ma = (MarshalAsAttribute)Attribute.GetCustomAttribute(f, typeof(MarshalAsAttribute));
                // Value-type fields from LantaDor namespaces count as nested structs; such a field
                // is read as a boxed copy, filled recursively and written back with SetValue,
                // since changing the copy alone would not reach o.
                bool nested = f.FieldType.IsValueType && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum && f.FieldType.Namespace.StartsWith("LantaDor");
                // Arrays that already hold a value are kept; only null ByValArray fields get a new
                // zeroed array of SizeConst elements.
                if (f.FieldType.IsArray && ma != null && f.GetValue(o) == null)
                    f.SetValue(o, Array.CreateInstance(f.FieldType.GetElementType(), ma.SizeConst));
                else if (nested)
                    f.SetValue(o, Alloc(f.GetValue(o)));
            }
            // For a struct the caller passes in a boxed copy and all changes land in that box, so
            // callers must use the returned object, as WriteSm does by casting it back.
            return o;
        }

        static byte[] Bytes(object o)
        {
            // Arrays are allocated first so every ByValArray field has its declared length when
            // CoSerialize turns the struct into bytes.
            return CoSerialize.StructureToByteArray(Alloc(o));
        }

        // An SM (.sdo, version 2) file: header, batch information, the batch steps (schedule file names, when
        // schFiles has more than one), one schedule of one task per file, then one normal record per (test time, batch step).
        static string WriteSm(string path, string[] schFiles, stDefTaskInfo task, params (double t, ushort bat)[] recs)
        {
            // seq only supplies the default mTech and mInfo blocks for the schedule section, with
            // the task count set to one to match the single task written per schedule.
            var seq = (WEM_File_Seq)Alloc(new WEM_File_Seq());
            seq.mInfo.nTaskCount = 1;
            seq.mTask = new[] { task };
            var head = new List<byte[]>();
            var bi = (stDefBatchSchInfo)Alloc(new stDefBatchSchInfo());
            // Batch mode is on only for two or more schedule files; with one file nBatchOn is 0
            // and no step records follow.
            bi.nBatchOn = (ushort)(schFiles.Length > 1 ? 1 : 0);
            bi.nFiles = bi.nSteps = (ushort)schFiles.Length;
            head.Add(Bytes(bi));
            // Each step record carries its schedule file name as ASCII in the fixed-size cFName
            // array; a name longer than that array makes CopyTo throw.
            for (int k = 0; bi.nBatchOn > 0 && k < schFiles.Length; k++)
            {
                string sch = schFiles[k];
                var step = (stDefBatchSchStep)Alloc(new stDefBatchSchStep());
                Encoding.ASCII.GetBytes(sch).CopyTo(step.cFName, 0);
                head.Add(Bytes(step));
            }
            // Unlike the step records, a schedule block of tech, info and task is written for
            // every file, batch or not.
            foreach (string sch in schFiles)
            {
                head.Add(Bytes(seq.mTech));
                head.Add(Bytes(seq.mInfo));
                head.Add(Bytes(task));
            }
            var hdr = (WEM_File_ResHeader)Alloc(new WEM_File_ResHeader { ver = 2, StartTime = 86400 });
            // HeadSize covers the header itself plus every block after it; with two schedule files
            // that is the header, the batch info, two steps and six schedule blocks, so the
            // records begin right after.
            hdr.HeadSize = Marshal.SizeOf(hdr) + head.Sum(b => b.Length);
            using (var fs = File.Create(path))
            {
                foreach (byte[] b in new[] { Bytes(hdr) }.Concat(head))
                    fs.Write(b, 0, b.Length);
                // Every record is a normal record (mType 0) at the given test time and batch step,
                // with 0.25 for Ampere and 9 for Voltage.
                foreach (var rec in recs)
                {
                    var d = new stDefTestData2 { mType = 0 };
                    d.mData.mNormal.TestTime = rec.t;
                    d.mData.mNormal.nBatStep = rec.bat;
                    d.mData.mNormal.Ampere = 0.25f;
                    d.mData.mNormal.Voltage = 9f;
                    byte[] b = Bytes(d);
                    fs.Write(b, 0, b.Length);
                }
            }
            return path;
        }

        static string TempDir()
        {
            // Outputs are written next to their sources, so tests put inputs in this directory and
            // look for results there too.
            return Path.GetDirectoryName(LantaDorTests.TempFile("x"));
        }

        [Fact]
        public void GraphPropertiesApplyWritesTheEditedStylesAndLoadDefaultResets()
        {
            var gs = new GraphSet();
            using (var f = new GraphPropertiesForm(0, gs))
            {
                f.Show();
                // Going by the assertions below, a cell maps to plot set row times ten plus
                // column: row 0 column 3 is plot 3, row 1 column 0 is plot 10, row 2 column 5 is
                // plot 25 and row 3 column 9 is plot 39.
                Field<DataGridView>(f, "dgv_LineStyle").Rows[0].Cells[3].Value = eLineStyle.Dot;
                Field<DataGridView>(f, "dgv_LineWidth").Rows[1].Cells[0].Value = 4;
                Field<DataGridView>(f, "dgv_PointStyle").Rows[2].Cells[5].Value = ePointStyle.Plus;
                Field<DataGridView>(f, "dgv_LineColor").Rows[3].Cells[9].Style.BackColor = Color.Lime;
                Field<DataGridView>(f, "dgv_GraphColor").Rows[0].Cells[2].Style.BackColor = Color.Navy;
                Field<Button>(f, "btn_Apply").PerformClick();

                // Apply closes with OK and writes the edits into the GraphSet passed to the
                // constructor, not into a copy.
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Same(gs, f.GraphSet);
                Assert.Equal(eLineStyle.Dot, gs.PlotSets[3].LineStyle);
                Assert.Equal(4, gs.PlotSets[10].LineWidth);
                Assert.Equal(ePointStyle.Plus, gs.PlotSets[25].PointStyle);
                Assert.Equal(Color.Lime.ToArgb(), gs.PlotSets[39].LineColor.ToArgb());
                Assert.Equal(Color.Navy.ToArgb(), gs.YAxesColor[1].ToArgb());
                // Plot 38 was not edited and still matches a fresh GraphSet's default colour.
                Assert.Equal(new GraphSet().PlotSets[38].LineColor.ToArgb(), gs.PlotSets[38].LineColor.ToArgb());
            }

            using (var f = new GraphPropertiesForm(0, gs))
            {
                f.Show();
                Field<Button>(f, "btn_LoadDefault").PerformClick();
                // LoadDefault swaps in a new GraphSet and refills the grids from it, so the cells
                // edited above show their defaults again.
                Assert.NotSame(gs, f.GraphSet);
                Assert.Equal(eLineStyle.Solid, Field<DataGridView>(f, "dgv_LineStyle").Rows[0].Cells[3].Value);
                Assert.Equal(new GraphSet().PlotSets[39].LineColor.ToArgb(),
                    Field<DataGridView>(f, "dgv_LineColor").Rows[3].Cells[9].Style.BackColor.ToArgb());
            }
        }

        [Fact]
        public void SubtractWritesTheCurrentDifferenceRecordByRecord()
        {
            string dir = TempDir();
            // The result is a minus b record by record: currents 1-0.5, 2-0.5 and -3-(-1) give
            // 0.5, 1.5 and -2.
            string a = WriteWrd(Path.Combine(dir, "a.wrd"), (0, 1, 3.1, 0.1, 0), (0, 2, 3.2, 0.2, 0), (0, -3, 3.3, 0.2, 0.1));
            string b = WriteWrd(Path.Combine(dir, "b.wrd"), (0, 0.5, 1, 0.05, 0), (0, 0.5, 1, 0.1, 0), (0, -1, 1, 0.1, 0.05));
            using (var f = new MergeIDataForm(0))
            {
                f.Show();
                Field<TextBox>(f, "tbSrcFile1").Text = a;
                Field<TextBox>(f, "tbSrcFile2").Text = b;
                Field<Button>(f, "btnConverting").PerformClick();
                var worker = Field<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker");
                // Waits until the worker's completion has run on this thread, before the form is
                // disposed.
                Pump(() => !worker.IsBusy);
            }
            // The result goes beside the first source, with "_s1" added to its name.
            var res = ReadRaw(Path.Combine(dir, "a_s1.wrd")).Cast<UnitRawData>().ToList();
            Assert.Equal(new[] { 0.5, 1.5, -2.0 }, res.Select(r => r.Current));
            // Voltage comes from the first file unchanged, while ChargeQ is also a difference
            // (0.1-0.05, 0.2-0.1, 0.2-0.1), rounded to six places to absorb floating-point error.
            Assert.Equal(new[] { 3.1, 3.2, 3.3 }, res.Select(r => r.Voltage));
            Assert.Equal(new[] { 0.05, 0.1, 0.1 }, res.Select(r => Math.Round(r.ChargeQ, 6)));
        }

        [Fact]
        public void MultiWeConvertWritesOneFilePerSlaveWithTheSweepVoltage()
        {
            string dir = TempDir();
            // The task sweeps from fInit 0 V up to fMid 4 V, down to fFinal 2 V and back, at
            // SRorAmp 0.5 V/s.
            var task = (stDefTaskInfo)Alloc(new stDefTaskInfo { fInit = 0, fMid = 4, fFinal = 2, SRorAmp = 0.5f });
            string refFile = WriteSm(Path.Combine(dir, "ref.sdo"), new[] { "cv.sch" }, task, (1, 0));
            string s1 = WriteSm(Path.Combine(dir, "we1.sdo"), new[] { "cv.sch" }, task, (2, 0), (10, 0), (14, 0));
            string s2 = WriteSm(Path.Combine(dir, "we2.sdo"), new[] { "cv.sch" }, task, (6, 0));
            using (var f = new MultiWorkingDataForm(0))
            {
                f.Show();
                Field<TextBox>(f, "tbSourceFile").Text = refFile;
                // Slaves are added straight into the list box; each gets its own output, named
                // after the reference file with "_s1", "_s2" and so on.
                Field<ListBox>(f, "lbSlaveFiles").Items.AddRange(new object[] { s1, s2 });
                Field<Button>(f, "btnConverting").PerformClick();
                var worker = Field<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker");
                Pump(() => !worker.IsBusy);
            }
            // Traced through the sweep: at 2 s the voltage is 0.5 × 2 = 1 V; at 10 s it is 2 s
            // into the fall from 4 V, so 3 V; at 14 s it is 2 s into the rise from 2 V, again 3 V.
            // The second slave's record at 6 s gives 0.5 × 6 = 3 V.
            var v1 = ReadRaw(Path.Combine(dir, "ref_s1.sdo")).Cast<stDefTestData2>().Select(d => (double)d.mData.mNormal.Voltage);
            var v2 = ReadRaw(Path.Combine(dir, "ref_s2.sdo")).Cast<stDefTestData2>().Select(d => (double)d.mData.mNormal.Voltage);
            // 0 -> 4 V at 0.5 V/s takes 8 s, then 4 -> 2 V and back take 4 s each.
            Assert.Equal(new[] { 1.0, 3.0, 3.0 }, v1);
            Assert.Equal(new[] { 3.0 }, v2);
        }

        static int CountSmRecords(string file)
        {
            // Counts the records ReadSmFileData returns before it returns null.
            var r = new SmDataFileReader();
            Assert.True(r.Open(file));
            int n = 0;
            while (r.ReadSmFileData() != null) n++;
            r.Close();
            return n;
        }

        // Opens Split by Batch as MainForm does (Tools > Split > By Batch) and adds the files as its Add does.
        static SplitBatchDataForm SplitForm(out SolraTor.MainForm main, params string[] srcs)
        {
            main = new SolraTor.MainForm();
            main.Show();
            Field<ToolStripMenuItem>(main, "byBatchToolStripMenuItem").PerformClick();
            // The menu click must open exactly one MDI child, the split window; Assert.Single
            // fails otherwise.
            var f = (SplitBatchDataForm)Assert.Single(main.MdiChildren);
            foreach (string src in srcs)
            {
                string dst = Path.Combine(Path.GetDirectoryName(src), Path.GetFileNameWithoutExtension(src) + "_split");
                // AddRow is private, so it is called by reflection; the argument order (checked,
                // status, source, destination) has to match its signature.
                typeof(SplitBatchDataForm).GetMethod("AddRow", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { true, new StatusString(0, eConvStatus.IDLE), src, dst });
            }
            return f;
        }

        static void RunSplit(SplitBatchDataForm f, bool stop)
        {
            Field<ToolStripButton>(f, "tsbtnStartConvert").PerformClick();
            // Stop is clicked straight after Start, before any pumping, so the run is still on its
            // first file when it is told to stop.
            if (stop) Field<ToolStripButton>(f, "tsbtnStopConvert").PerformClick();
            var worker = Field<System.ComponentModel.BackgroundWorker>(f, "bgWorkerConv");
            // The wait ends only when the worker is idle and the form's _DataConvTable is empty.
            Pump(() => !worker.IsBusy && Field<System.Collections.Hashtable>(f, "_DataConvTable").Count == 0);
        }

        [Fact]
        public void SplitByBatchSplitsEveryCheckedFileIntoOneFilePerSchedule()
        {
            string dir = TempDir();
            var task = (stDefTaskInfo)Alloc(new stDefTaskInfo());
            // Records in batch steps 0, 0, 1, 0, 1 split into three for stepA and two for stepB;
            // the second file's steps 1 and 0 give one record each to y and x.
            string src = WriteSm(Path.Combine(dir, "run.sdo"), new[] { "stepA.sch", "stepB.sch" }, task, (1, 0), (2, 0), (3, 1), (4, 0), (5, 1));
            string src2 = WriteSm(Path.Combine(dir, "two.sdo"), new[] { "x.sch", "y.sch" }, task, (1, 1), (2, 0));
            SolraTor.MainForm main;
            using (var f = SplitForm(out main, src, src2))
            using (main)
            {
                RunSplit(f, false);
                var rows = Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "fileListFlexGrid").Rows;
                // Row 0 of the grid is its header, so rows 1 and 2 are the two files, with their
                // status in column 2.
                foreach (int r in new[] { 1, 2 })
                {
                    var status = (StatusString)rows[r][2];
                    Assert.Equal(100, status.Value);
                    Assert.Equal("COMPLETE", status.GetStatus());
                }
            }
            // Each output is named source(schedule name without extension).sdo, inside the
            // source's _split folder.
            Assert.Equal(3, CountSmRecords(Path.Combine(dir, "run_split", "run(stepA).sdo")));
            Assert.Equal(2, CountSmRecords(Path.Combine(dir, "run_split", "run(stepB).sdo")));
            Assert.Equal(1, CountSmRecords(Path.Combine(dir, "two_split", "two(x).sdo")));
            Assert.Equal(1, CountSmRecords(Path.Combine(dir, "two_split", "two(y).sdo")));
        }

        [Fact]
        public void SplitByBatchStopCancelsTheRun()
        {
            string dir = TempDir();
            var task = (stDefTaskInfo)Alloc(new stDefTaskInfo());
            // Twenty thousand records alternating between the two batch steps make the first file
            // long enough that Stop arrives while it is still being split.
            string src = WriteSm(Path.Combine(dir, "big.sdo"), new[] { "a.sch", "b.sch" }, task,
                Enumerable.Range(1, 20000).Select(i => ((double)i, (ushort)(i % 2))).ToArray());
            string src2 = WriteSm(Path.Combine(dir, "next.sdo"), new[] { "a.sch" }, task, (1, 0));
            SolraTor.MainForm main;
            using (var f = SplitForm(out main, src, src2))
            using (main)
            {
                RunSplit(f, true);
                var rows = Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "fileListFlexGrid").Rows;
                Assert.Equal("USERSTOP", ((StatusString)rows[1][2]).GetStatus());
                // The stopped run starts no further file.
                Assert.Equal("IDLE", ((StatusString)rows[2][2]).GetStatus());
                // After stopping, Start is enabled again.
                Assert.True(Field<ToolStripButton>(f, "tsbtnStartConvert").Enabled);
            }
        }

        [Fact]
        public void SearchVatSpecCapFindsTheVoltageNearestTheCapacityPercent()
        {
            string dir = TempDir();
            var recs = new List<(int, double, double, double, double)>();
            // Charge records reach 0.1 to 1.0 Ah at 3.1 to 4.0 V, and discharge records reach 0.1
            // to 1.0 Ah at 3.8 down to 2.9 V.
            for (int k = 1; k <= 10; k++) recs.Add((0, 1, 3.0 + k / 10.0, k / 10.0, 0));
            for (int k = 1; k <= 10; k++) recs.Add((0, -1, 3.9 - k / 10.0, 1.0, k / 10.0));
            string file = WriteWrd(Path.Combine(dir, "cap.wrd"), recs.ToArray());
            var cycles = new List<CycleQData> { new CycleQData { CycleNo = 0, ChargeQ = 1.0, DischargeQ = 1.0 } };
            using (var f = new SearchVatSpecCapForm(file, cycles, 0))
            {
                f.Show();
                // 42 % of 1.0 Ah lies between the records at 0.4 and 0.5 Ah, nearer 0.4.
                Field<TextBox>(f, "tbAtCap").Text = "42";
                Field<Button>(f, "btnSearch").PerformClick();
                var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "c1FlexGrid");
                Assert.Equal(2, grid.Rows.Count);
                // One result row follows the header: cycle 0 shows as 1, the charge voltage at the
                // 0.4 Ah record is 3.0 + 0.4 = 3.4, and the discharge voltage there is 3.9 - 0.4 =
                // 3.5.
                Assert.Equal(1, Convert.ToInt32(grid[1, 0]));
                Assert.Equal(3.4, Convert.ToDouble(grid[1, 1]), 6);
                Assert.Equal(3.5, Convert.ToDouble(grid[1, 2]), 6);
            }
        }
    }
}
