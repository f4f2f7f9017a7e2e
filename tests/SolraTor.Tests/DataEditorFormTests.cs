/*
 * Checks the data editor form. A four-record data file is written and the form is opened as
 * MainForm opens it; the file is then loaded per record (mode 0) or per cycle (mode 1), and grid
 * cells are read back by column name. Further tests cover the toolbar events with the loaded file
 * and the message shown for an unreadable file. Private controls are reached by reflection through
 * Field.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataManager;
using DataManager.CommClass;
using LantaDor.Data;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using Xunit;

namespace SolraTor.Tests
{
    public class DataEditorFormTests
    {
        public DataEditorFormTests()
        {
            // Invariant culture keeps the grid's number and time text independent of the machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        static T Field<T>(object o, string name)
        {
            // Only non-public instance fields are searched.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Unique for each test instance, so tests never share files.
        /// </summary>
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "de-" + Guid.NewGuid().ToString("N"));

        // Four records a second apart, two in cycle 1 and two in cycle 2.
        string WriteWrd()
        {
            string path = Path.Combine(_Dir, "cell.wrd");
            var seq = new SeqDataSet("test.seq", null);
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.CCCC, Report = new TestReport { Name = "ann", CellWeight = 1 } });
            var w = new DataFileWriter();
            w.Create(path);
            // The report name "ann" and the schedule name "test.seq" come back in the schedule
            // event checks.
            w.WriteHeader(new DataFileHeader { Version = "1.3.0.0", Model = "M", StartTime = new DateTime(2024, 5, 6), SeqDataSet = seq });
            w.WriteHeader(new DataHeader());
            for (int i = 0; i < 4; i++)
                w.WriteData(new UnitRawData { TestTime = TimeSpan.FromSeconds(i + 1), CycleIndex = i / 2 + 1, StepIndex = 1, TotalStep = 1,
                    Voltage = 3.0 + i / 10.0, Current = 0.5, IRangeString = "1A" });
            w.Close();
            return path;
        }

        // As MainForm opens it: (true, true) empty from the menu, (false, false) for a file from a graph.
        DataEditorForm Open(bool fromMenu)
        {
            var f = new DataEditorForm(fromMenu, fromMenu)
            {
                MsgBoxCaption = "SolraTor", UnitC = false, GraphSetEx = new GraphSetEx(0), EnAlwaysOpenPath = false,
                AlwaysOpenPath = "", SchTempPath = Path.Combine(_Dir, "SchTemp"), TimeFormat = fromMenu ? 0 : 1
            };
            // Initialize runs before Show.
            f.Initialize(0);
            f.Show();
            return f;
        }

        static object[] Column(DataEditorForm f, string name)
        {
            var grid = Field<DataGridView>(f, "dgvData");
            // Returns the cell values as the grid stores them, so doubles, ints and strings are
            // compared by type as well as by value.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value).ToArray();
        }

        [Fact]
        public void PerRecordDataShowsOneRowPerRecord()
        {
            string wrd = WriteWrd();
            using (var f = Open(false))
            {
                f.LoadData(wrd, 0);
                Assert.Equal(new object[] { 3.0, 3.1, 3.2, 3.3 }, Column(f, "Voltage"));
                Assert.Equal(new object[] { 1.0, 2.0, 3.0, 4.0 }, Column(f, "TestTime"));   // TimeFormat 1: seconds
                Assert.Equal(new object[] { 1, 1, 2, 2 }, Column(f, "CycNo"));
            }
        }

        [Fact]
        public void PerCycleDataShowsOneRowPerCycle()
        {
            string wrd = WriteWrd();
            using (var f = Open(false))
            {
                f.LoadData(wrd, 1);
                Assert.Equal(new object[] { 1, 2 }, Column(f, "CycNo"));
                // MaxV is each cycle's highest voltage: 3.1 from 3.0 and 3.1, and 3.3 from 3.2 and
                // 3.3.
                Assert.Equal(new object[] { 3.1, 3.3 }, Column(f, "MaxV"));
            }
        }

        [Fact]
        public void ActionsRaiseTheirEventsWithTheFile()
        {
            string wrd = WriteWrd();
            using (var f = Open(true))
            {
                f.LoadData(wrd, 0);
                // The second record is at 2 s.
                Assert.Equal("00:00:02.000", Column(f, "TestTime")[1]);   // TimeFormat 0: hh:mm:ss
                var raised = new System.Collections.Generic.Dictionary<string, DataViewerEventArgs>();
                f.OpenGeneralGraphClick += (s, e) => raised["general"] = (DataViewerEventArgs)e;
                f.OpenCycleGraphClick += (s, e) => raised["cycle"] = (DataViewerEventArgs)e;
                f.OpenEisGraphClick += (s, e) => raised["eis"] = (DataViewerEventArgs)e;
                f.OpenDataEditorEvent += (s, e) => raised["editor"] = (DataViewerEventArgs)e;
                f.OpenSchEditorClick += (s, e) => raised["sch"] = (DataViewerEventArgs)e;
                // Each button is clicked in turn; every handler keeps the last args it got, under
                // its own key.
                foreach (string b in new[] { "tsbtnGeneralGraph", "tsbtnCycleGraph", "tsbtnEisGraph", "tsbtnDataEditor", "tsbtnViewScheduleInfor" })
                    Field<ToolStripButton>(f, b).PerformClick();

                Assert.Equal(new[] { wrd, wrd, wrd, wrd }, new[] { "general", "cycle", "eis", "editor" }.Select(k => raised[k].DataFileName));
                // The schedule is written to SchTemp, then a folder named after the data file,
                // then the schedule's own name.
                Assert.Equal(Path.Combine(_Dir, "SchTemp", "cell.wrd", "test.seq"), raised["sch"].SchFileName);
                Assert.Equal("ann", SeqDataSet.Open(raised["sch"].SchFileName).SeqDataList[0].Report.Name);
            }
        }

        [Fact]
        public void UnreadableFileLeavesGridEmptyAndTellsTheUser()
        {
            string wrd = WriteWrd();
            string bad = Path.Combine(_Dir, "bad.wrd");
            File.WriteAllText(bad, "not a data file");
            using (var f = Open(false))
            {
                f.LoadData(wrd, 0);
                string caption = null, text = null;
                // The message box is modal, so a timer polls for it, records its caption and text,
                // and closes it, which lets LoadData return.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToList())
                    {
                        caption = m.Text;
                        text = Field<string>(m, "msgbox_text");
                        m.Close();
                    }
                };
                timer.Start();
                f.LoadData(bad, 0);
                timer.Dispose();

                Assert.Equal("SolraTor", caption);
                Assert.Contains(bad, text);
                // After the good file was shown, the failed load leaves the grid with no rows.
                Assert.Equal(0, Field<DataGridView>(f, "dgvData").RowCount);
                Field<ToolStripButton>(f, "tsbtnGeneralGraph").PerformClick();   // no file: nothing to open
            }
        }
    }
}
