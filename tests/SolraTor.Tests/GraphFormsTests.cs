/*
 * Tests the general and EIS graph windows. Each test builds a data file in a fresh temp directory,
 * opens the window the way MainForm does and inspects the private ScatterGraph's plots, axis
 * captions and legend grid. The general tests use a four-record .wrd with a REST row and check
 * time axes in seconds and hours, hiding rest rows, and the data editor and schedule events. The
 * EIS tests use a .z# text file and check the Nyquist and Bode views.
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
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace SolraTor.Tests
{
    public class GraphFormsTests
    {
        public GraphFormsTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static string TempDir()
        {
            // A GUID-named directory keeps each test's files apart, including the SchTemp folder
            // the schedule test writes into.
            string dir = Path.Combine(Path.GetTempPath(), "graphs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Shared by WriteWrd and the assertions, so both use the same voltages.
        /// </summary>
        static readonly double[] Volts = { 3.0, 3.1, 3.2, 3.3 };

        // Four records a second apart; the third is a REST row.
        static string WriteWrd(string dir)
        {
            string path = Path.Combine(dir, "cell.wrd");
            var seq = new SeqDataSet("test.seq", null);
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.CCCC, Report = new TestReport { Name = "ann", CellWeight = 1 } });
            var w = new DataFileWriter();
            w.Create(path);
            w.WriteHeader(new DataFileHeader { Version = "1.3.0.0", Model = "M", StartTime = new DateTime(2024, 5, 6), SeqDataSet = seq });
            w.WriteHeader(new DataHeader());
            for (int i = 0; i < Volts.Length; i++)
            {
                // The third record (i = 2) is the rest row: step 2 of 2, zero current and REST
                // status; the others are charge rows at 0.5 A.
                bool rest = i == 2;
                w.WriteData(new UnitRawData { TestTime = TimeSpan.FromSeconds(i + 1), CycleIndex = 1, StepIndex = rest ? 2 : 1, TotalStep = rest ? 2 : 1,
                    Voltage = Volts[i], Current = rest ? 0 : 0.5, IRangeString = "1A", CellStatus = rest ? DataFile.eCellStatus.REST : DataFile.eCellStatus.CHG });
            }
            w.Close();
            return path;
        }

        // As MainForm.OpenGeneralGraph builds it.
        static GeneralGraphForm OpenGeneral(string dir, int timeFormat, params string[] files)
        {
            var f = new GeneralGraphForm(0, new GraphSet(), new GraphSetEx(0), true)
            {
                MsgBoxCaption = "T", EnAlwaysOpenPath = false, AlwaysOpenPath = "", IVManPath = "",
                SchTempPath = Path.Combine(dir, "SchTemp"), UnitC = false, TimeFormat = timeFormat
            };
            f.Show();
            // Files are loaded after Show.
            f.LoadFiles(files);
            return f;
        }

        [Fact]
        public void GeneralGraphPlotsErefAgainstTestTimeOfTheRecords()
        {
            string dir = TempDir();
            using (var f = OpenGeneral(dir, 1, WriteWrd(dir)))
            {
                var plots = Field<ScatterGraph>(f, "scGraph").Plots;
                Assert.Equal(2, plots.Count);   // Eref and I (GraphSetEx defaults)
                // X is the test time 1 to 4 s and Y the voltages; the current plot shows 0 at the
                // rest row.
                Assert.Equal(new[] { 1.0, 2, 3, 4 }, plots[0].GetXData());
                Assert.Equal(Volts, plots[0].GetYData());
                Assert.Equal(new[] { 0.5, 0.5, 0, 0.5 }, plots[1].GetYData());
                Assert.Equal("Test time (s)", Field<ScatterGraph>(f, "scGraph").XAxes[0].Caption);
                Assert.Equal("Eref (V)", Field<ScatterGraph>(f, "scGraph").YAxes[0].Caption);
                Assert.False(Field<ScatterGraph>(f, "scGraph").YAxes[1].MajorDivisions.GridVisible);   // one grid, Y1's
            }
        }

        [Fact]
        public void GeneralGraphHidesRestRows()
        {
            string dir = TempDir();
            using (var f = OpenGeneral(dir, 1, WriteWrd(dir)))
            {
                Field<ToolStripButton>(f, "tsbtnGeneralViewHideRestData").PerformClick();
                var plot = Field<ScatterGraph>(f, "scGraph").Plots[0];
                // The rest row at 3 s is dropped from both X and Y.
                Assert.Equal(new[] { 1.0, 2, 4 }, plot.GetXData());
                Assert.Equal(new[] { 3.0, 3.1, 3.3 }, plot.GetYData());
            }
        }

        [Fact]
        public void GeneralGraphTimeAxisInHoursForTheClockFormat()
        {
            string dir = TempDir();
            using (var f = OpenGeneral(dir, 0, WriteWrd(dir)))
            {
                var graph = Field<ScatterGraph>(f, "scGraph");
                // At 4 s, the hours axis shows 4/3600 h.
                Assert.Equal(4.0 / 3600, graph.Plots[0].GetXData()[3], 12);
                Assert.Equal("Test time (h)", graph.XAxes[0].Caption);
            }
        }

        [Fact]
        public void GeneralGraphOpensDataEditorAndScheduleOfSelectedFile()
        {
            string dir = TempDir();
            string wrd = WriteWrd(dir);
            using (var f = OpenGeneral(dir, 1, wrd))
            {
                DataViewerEventArgs editor = null, sch = null;
                f.OpenDataEditorClick += (s, e) => editor = (DataViewerEventArgs)e;
                f.OpenSchEditorClick += (s, e) => sch = (DataViewerEventArgs)e;

                Field<ToolStripButton>(f, "tsbtnGeneralDataEditor").PerformClick();
                Assert.Null(editor);   // no legend row selected yet

                Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "c1FlexGridLegend").Row = 2;   // a plot row of the file
                Field<ToolStripButton>(f, "tsbtnGeneralDataEditor").PerformClick();
                // The event carries the file of the selected plot row.
                Assert.Equal(wrd, editor.DataFileName);

                Field<ToolStripButton>(f, "tsbtnGeneralViewScheduleInfor").PerformClick();
                // The file's sequence is written under SchTemp, in a folder named after the data
                // file, and reopening it shows the report name written by WriteWrd.
                Assert.Equal(Path.Combine(dir, "SchTemp", "cell.wrd", "test.seq"), sch.SchFileName);
                Assert.Equal("ann", SeqDataSet.Open(sch.SchFileName).SeqDataList[0].Report.Name);
            }
        }
            // As MainForm.OpenEISGraph builds it, with a .z# of three impedance rows.
        static EisGraphForm OpenEis(out string zs)
        {
            // The .z# text has header sections and a [Data] table of frequency, real and imaginary
            // impedance.
            zs = Path.Combine(TempDir(), "cell.z#");
            File.WriteAllText(zs, "[SIF Board]\nSerial Number : S1\n\n[ZIM Board]\nFirmware Version : 1.2\n\n[Parameters]\nStarted : 2024-01-02 03:04:05\n\n"
                + "[Data]\nFreq\tZre\tZim\n1000\t0.5\t-0.1\n100\t0.6\t-0.2\n10\t0.9\t-0.15\n");
            var f = new EisGraphForm(0, new GraphSet(), new GraphSetEx(2), false)
            {
                MsgBoxCaption = "T", EnAlwaysOpenPath = false, AlwaysOpenPath = "", ZManPath = "", SchTempPath = "", UnitC = false, TimeFormat = 0
            };
            // Files are loaded after Show.
            f.Show();
            f.LoadFiles(new[] { zs });
            return f;
        }

        [Fact]
        public void EisGraphDrawsNyquistOfTheImpedanceRows()
        {
            string zs;
            using (var f = OpenEis(out zs))
            {
                var plots = Field<ScatterGraph>(f, "scGraph").Plots;
                Assert.Equal(1, plots.Count);
                // Nyquist view: X is Zre and Y the negated Zim, so -0.1 is plotted as 0.1.
                Assert.Equal(new[] { 0.5, 0.6, 0.9 }, plots[0].GetXData());
                Assert.Equal(new[] { 0.1, 0.2, 0.15 }, plots[0].GetYData());
            }
        }

        [Fact]
        public void EisGraphSwitchesToBodeAndOpensDataEditor()
        {
            string zs;
            using (var f = OpenEis(out zs))
            {
                Field<ToolStripButton>(f, "tsbtnBode").PerformClick();
                var graph = Field<ScatterGraph>(f, "scGraph");
                Assert.Equal(2, graph.Plots.Count);
                // Bode view plots magnitude and phase against frequency on a log axis; for the
                // second row |Z| = √(0.36 + 0.04) ≈ 0.632 Ω and the phase is atan2(-0.2, 0.6) ≈
                // -18.4°.
                Assert.Equal(new[] { 1000.0, 100, 10 }, graph.Plots[0].GetXData());
                Assert.Equal(Math.Sqrt(0.6 * 0.6 + 0.2 * 0.2), graph.Plots[0].GetYData()[1], 12);
                Assert.Equal(Math.Atan2(-0.2, 0.6) * 180 / Math.PI, graph.Plots[1].GetYData()[1], 9);
                Assert.Equal(ScaleType.Logarithmic, graph.XAxes[0].ScaleType);
                Assert.Equal(new[] { "Frequency (Hz)", "|Z| (Ω)" }, new[] { graph.XAxes[0].Caption, graph.YAxes[0].Caption });

                DataViewerEventArgs editor = null;
                f.OpenDataEditorClick += (s, e) => editor = (DataViewerEventArgs)e;
                Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "c1FlexGridLegend").Row = 1;   // the file row under the header
                Field<ToolStripButton>(f, "tsbtnDataEditor").PerformClick();
                // The event carries the .z# path.
                Assert.Equal(zs, editor.DataFileName);
            }
        }
    }
}
