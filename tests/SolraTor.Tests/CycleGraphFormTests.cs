/*
 * Drives the cycle graph form from end to end. Each test writes small cycle data files and loads
 * them, then checks plotted points, exported text, CSV and Excel, the clipboard picture and raised
 * events. The expected values are the cycle records that the data reader itself returns for the
 * same files. The form is an MDI child of a shown container built in the constructor, and its
 * private controls are reached by reflection through Get. Loading and redrawing finish in the
 * background, so WaitIdle pumps messages until the form is idle again. WithDialog answers modal
 * dialogs from a timer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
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
    public class CycleGraphFormTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cyc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The form is given this container as MdiParent below, as in the program.
        /// </summary>
        readonly Form _mdi = new Form { IsMdiContainer = true };
        readonly CycleGraphForm _form;
        /// <summary>
        /// Each handler adds its event args here so a test can assert on how many were raised and
        /// what they carry.
        /// </summary>
        readonly List<DataViewerEventArgs> _schEvents = new List<DataViewerEventArgs>(), _editorEvents = new List<DataViewerEventArgs>();

        public CycleGraphFormTests()
        {
            // Invariant culture makes numbers write and parse with '.', which the text export
            // checks rely on.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(_dir);
            // As MainForm.OpenCycleGraph builds it.
            _form = new CycleGraphForm(0, new GraphSet(), new GraphSetEx(1), true);
            _form.MsgBoxCaption = "SolraTor";
            _form.EnAlwaysOpenPath = false;
            _form.AlwaysOpenPath = string.Empty;
            _form.IVManPath = string.Empty;
            // Schedule files that the form extracts are written under the test folder.
            _form.SchTempPath = Path.Combine(_dir, "SchTemp");
            _form.UnitC = false;
            _form.MdiParent = _mdi;
            _form.OpenDataEditorClick += (s, e) => _editorEvents.Add((DataViewerEventArgs)e);
            _form.OpenSchEditorClick += (s, e) => _schEvents.Add((DataViewerEventArgs)e);
            _mdi.Show();
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
            _mdi.Dispose();
        }

        // A cycle file: each cycle charges then discharges; its charge and energy grow with the cycle and the seed.
        string CycleFile(string name, int seed, double weight)
        {
            string fn = Path.Combine(_dir, name);
            var seq = new SeqDataSet("cyc.sch", null);
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.CCCC, Report = new TestReport { Name = name, CellWeight = weight } });
            var w = new DataFileWriter();
            Assert.True(w.Create(fn));
            // The file header with its schedule goes first, then the data header, then the
            // records; Close ends the file.
            w.WriteHeader(new DataFileHeader { Version = "1.3.0.0", Model = "M", FileName = fn, StartTime = new DateTime(2024, 5, 6), SeqDataSet = seq });
            w.WriteHeader(new DataHeader());
            // t counts across all 16 records, so TestTime and TotalStep run from 1 to 16.
            int t = 0;
            for (int cyc = 1; cyc <= 4; cyc++)
                for (int i = 0; i < 4; i++)
                {
                    bool chg = i < 2;
                    w.WriteData(new UnitRawData
                    {
                        TestTime = TimeSpan.FromSeconds(++t), StepTime = TimeSpan.FromSeconds(i % 2 + 1), CycleTime = TimeSpan.FromSeconds(i + 1),
                        StepIndex = chg ? 1 : 2, TotalStep = t, CycleIndex = cyc, IRangeString = "1A", Voltage = 3.0 + 0.1 * i + 0.01 * seed,
                        Current = chg ? 1 : -1, ChargeQ = 0.1 * Math.Min(i + 1, 2) * cyc * seed, DischargeQ = chg ? 0 : -0.05 * (i - 1) * cyc * seed,
                        ChargeE = 0.3 * Math.Min(i + 1, 2) * cyc * seed, DischargeE = chg ? 0 : -0.15 * (i - 1) * cyc * seed,
                    });
                }
            w.Close();
            return fn;
        }

        /// <summary>
        /// Reads the file to its end with the same reader the form uses, collecting the cycle
        /// records it hands out as the expected values.
        /// </summary>
        static List<UnitReportCycleData> FileCycles(string fn)
        {
            var r = new DataFileReader(false);
            Assert.True(r.Open(fn));
            var list = new List<UnitReportCycleData>();
            int res;
            do
            {
                UnitReportGeneralData g; UnitReportCycleData c;
                res = r.ReadDatas(out g, out c, true);
                // A result of −2 is not taken. The call that returns −1 still adds its cycle
                // record if it gives one, since the loop tests only after adding.
                if (res != -2 && c != null) list.Add(c);
            } while (res != -1);
            r.Close();
            return list;
        }

        T Get<T>(string field)
        {
            // Looks up the instance field by name, public or not, and casts it to T.
            return (T)typeof(CycleGraphForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(_form);
        }

        C1FlexGrid Legend { get { return Get<C1FlexGrid>("c1FlexGridLegend"); } }

        void Click(string button)
        {
            Get<ToolStripButton>(button).PerformClick();
        }

        /// <summary>
        /// The top toolbar is disabled while the form is busy, and _BgHashtable holds entries while
        /// background work is pending. The loop waits for both to clear, giving up after 30 seconds
        /// so that a hang fails the assert instead of blocking the run. The last DoEvents handles
        /// messages posted as the work ended.
        /// </summary>
        void WaitIdle()
        {
            var top = Get<ToolStrip>("toolStrip_Top");
            var until = DateTime.Now.AddSeconds(30);
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            } while ((!top.Enabled || Get<System.Collections.Hashtable>("_BgHashtable").Count > 0) && DateTime.Now < until);
            Application.DoEvents();
            Assert.True(top.Enabled, "the graph stayed busy");
        }

        void Load(params string[] files)
        {
            _form.LoadFiles(files);
            WaitIdle();
        }

        // The plot of a file node on Y axis yIdx, as (x, y) pairs.
        double[][] Plot(int file, int yIdx)
        {
            // Each file node's child rows carry their ScatterPlot in UserData; Single fails unless
            // exactly one is on the asked axis.
            var plots = Legend.Nodes[file].Nodes.Select(n => (ScatterPlot)n.Row.UserData);
            var graph = Get<ScatterGraph>("scGraph");
            ScatterPlot plot = plots.Single(p => p.YAxis == graph.YAxes[yIdx]);
            return new[] { plot.GetXData(), plot.GetYData() };
        }

        void SelectFile(int file)
        {
            // Moving the legend's current row onto the file's node selects that file for the
            // toolbar actions that act on a selection.
            Legend.Row = Legend.Nodes[file].Row.Index;
        }

        // Runs answer on the first open form of type T while a modal dialog started by act is up.
        static void WithDialog(Func<Form, bool> answer, Action act)
        {
            // A WinForms timer ticks on the UI thread, so it still fires while act is blocked in a
            // modal dialog's message loop. When answer returns false the timer keeps polling,
            // which lets one answer handle a first dialog and then the dialog that follows it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (answer(f)) { timer.Stop(); return; }
            };
            timer.Start();
            act();
            // Stops the timer again in case no form was ever answered.
            timer.Stop();
        }

        static bool IsForm(Form f, string typeName)
        {
            // Forms are matched by type name; hidden forms of that type are ignored.
            return f.GetType().Name == typeName && f.Visible;
        }

        static void Press(Form f, string button)
        {
            ((Button)f.GetType().GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
        }

        // In the program's save dialog (Mono's managed file dialog): goes to the folder, types the name, presses Save.
        static bool AnswerSaveDialog(Form f, string path)
        {
            // Returning false for any other form keeps WithDialog polling.
            if (!IsForm(f, "DialogForm")) return false;
            // The dialog form's "owner" field is the FileDialog whose private controls are set
            // below.
            object dlg = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            object view = field("mwfFileView");
            view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
            ((ComboBox)field("fileNameComboBox")).Text = Path.GetFileName(path);
            var save = (Button)field("openSaveButton");
            // The click is posted, so it runs after this timer tick returns rather than inside it.
            f.BeginInvoke((Action)save.PerformClick);
            return true;
        }

        class Near : IEqualityComparer<double>
        {
            /// <summary>
            /// Tolerance is relative for large values, 1e-9 × |x| with at least 1e-9; for x = 1000
            /// it allows 1e-6.
            /// </summary>
            public bool Equals(double x, double y) { return Math.Abs(x - y) <= 1e-9 * Math.Max(1, Math.Abs(x)); }
            /// <summary>
            /// Every value hashes to 0, so Equals alone decides, as nearby values must count as
            /// equal.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }

        [Fact]
        public void TwoCycleFilesAreListedAndPlotTheirChargePerCycle()
        {
            string a = CycleFile("a.wrd", 1, 1), b = CycleFile("b.wrd", 2, 1);
            // Seeds 1 and 2 give the two files different charge values, which the NotEqual below
            // relies on.
            Load(a, b);

            Assert.Equal(2, Legend.Nodes.Length);
            Assert.Equal("a.wrd", Legend.Nodes[0].Data.ToString());
            Assert.Equal("b.wrd", Legend.Nodes[1].Data.ToString());
            foreach (var file in new[] { 0, 1 })
            {
                List<UnitReportCycleData> cycles = FileCycles(file == 0 ? a : b);
                double[][] chq = Plot(file, 0), dchq = Plot(file, 1);
                // Y1 plots charge against cycle number and Y2 plots discharge charge, one point
                // per cycle record.
                Assert.Equal(cycles.Select(c => (double)c.CycleNo), chq[0]);
                Assert.Equal(cycles.Select(c => c.ChgQ), chq[1]);
                Assert.Equal(cycles.Select(c => c.DChgQ), dchq[1]);
            }
            Assert.NotEqual(Plot(0, 0)[1], Plot(1, 0)[1]);
            // "None" axes add no plot, and the Y axes are ranged over the plotted charge
            Assert.Equal(4, Get<ScatterGraph>("scGraph").Plots.Count);
            double top = Enumerable.Range(0, 2).SelectMany(f => Plot(f, 0)[1].Concat(Plot(f, 1)[1])).Max();
            // The top of Y1 is 1.1 times the largest charge or discharge value of both files.
            Assert.Equal(top * 1.1, Get<ScatterGraph>("scGraph").YAxes[0].Range.Maximum, 9);
            // Zoom in, then Reset: back to that ranged view.
            Get<ScatterGraph>("scGraph").ZoomAroundPoint(2f);
            // This is the Reset button.
            Click("tsbtnGeneralInitGraphSize");
            Assert.Equal(top * 1.1, Get<ScatterGraph>("scGraph").YAxes[0].Range.Maximum, 9);
        }

        [Fact]
        public void AxisChoiceAndSpecificCurrentChangeThePlottedValues()
        {
            // A second file that fails to open stays listed without data while the axes change.
            string a = CycleFile("a.wrd", 1, 2), bad = Path.Combine(_dir, "bad.wrd");
            File.WriteAllText(bad, "not a data file");
            Load(a, bad);
            // Only the good file gives the expected cycles; the bad one stays a legend entry with
            // no plots.
            List<UnitReportCycleData> cycles = FileCycles(a);

            // The user picks Dch Wh for Y1.
            var y1 = Get<ToolStripComboBox>("tscbY1Axis");
            // The item chosen is the axis format whose first name is "Dch Wh".
            y1.SelectedItem = y1.Items.Cast<AxisFormat>().Single(f => f.Name[0] == "Dch Wh");
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
            // protected raiser is invoked as a user's pick would.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(y1.ComboBox, new object[] { EventArgs.Empty });
            WaitIdle();
            Assert.Equal(cycles.Select(c => c.DChgEgy), Plot(0, 0)[1]);

            // Specific current: per gram of the file's cell weight (2), then of the weight typed in (4).
            Click("tsbtnSelectSpecificCurrent");
            // Redraw applies the switch: Y1 gains the "(Wh/g)" unit and its values are divided by
            // the cell weight 2 from the file.
            Click("tsbtnRedraw");
            WaitIdle();
            Assert.Equal("Dch Wh (Wh/g)", Get<ScatterGraph>("scGraph").YAxes[0].Caption);
            Assert.Equal(cycles.Select(c => c.DChgEgy / 2), Plot(0, 0)[1]);

            WithDialog(f =>
            {
                if (!IsForm(f, "CurrentModeForm")) return false;
                var grid = (DataGridView)f.Controls["dgvValues"];
                // The dialog lists the file's current weight, 2, in the second column of its first
                // row; it is changed to 4.
                Assert.Equal(2.0, double.Parse((string)grid.Rows[0].Cells[1].Value));
                grid.Rows[0].Cells[1].Value = "4";
                Press(f, "btnOK");
                return true;
            }, () => Click("tsbtnSelectSpecificCurrent"));
            Click("tsbtnRedraw");
            WaitIdle();
            Assert.Equal(cycles.Select(c => c.DChgEgy / 4), Plot(0, 0)[1]);
            // The new weight divides the Y2 charge as well.
            Assert.Equal(cycles.Select(c => c.DChgQ / 4), Plot(0, 1)[1]);
        }

        [Fact]
        public void SaveAsTextWritesThePlottedColumns()
        {
            // Seeds 1 and 3, so the two files' blocks in the output differ.
            string a = CycleFile("a.wrd", 1, 1), b = CycleFile("b.wrd", 3, 1);
            Load(a, b);
            string txt = Path.Combine(_dir, "out.txt");

            WithDialog(f =>
            {
                // OK on the options dialog leads on to the save dialog, so false keeps the timer
                // answering.
                if (IsForm(f, "GraphDataConvTextForm")) { Press(f, "btnOK"); return false; }
                return AnswerSaveDialog(f, txt);
            }, () => Click("tsbtnGeneralSaveAsTextFile"));
            WaitIdle();

            string[] lines = File.ReadAllLines(txt);
            foreach (string fn in new[] { a, b })
            {
                // Each file's block starts with a line holding its full path. Next comes the
                // tab-separated header row, then one row per cycle, then an empty line.
                int at = Array.IndexOf(lines, fn);
                Assert.True(at >= 0, fn);
                // Fields are trimmed before comparing.
                Assert.Equal(new[] { "Cycle No.", "Ch Q (Ah)", "Dch Q (Ah)" }, lines[at + 1].Split('\t').Select(s => s.Trim()));
                List<UnitReportCycleData> cycles = FileCycles(fn);
                for (int i = 0; i < cycles.Count; i++)
                {
                    double[] row = lines[at + 2 + i].Split('\t').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                    Assert.Equal(new[] { cycles[i].CycleNo, cycles[i].ChgQ, cycles[i].DChgQ }, row, new Near());
                }
                Assert.Equal("", lines[at + 2 + cycles.Count]);
            }

            // Without "graph data only", as CSV: every cycle column of the file, as LantaDor writes cycle rows.
            string csv = Path.Combine(_dir, "all.csv");
            WithDialog(f =>
            {
                if (IsForm(f, "GraphDataConvTextForm"))
                {
                    ((CheckBox)f.Controls["chkGraphOnly"]).Checked = false;
                    ((ComboBox)f.Controls["cbDelimiter"]).SelectedItem = DataFile.eDelimiter.Comma;
                    Press(f, "btnOK");
                    return false;
                }
                return AnswerSaveDialog(f, csv);
            }, () => Click("tsbtnGeneralSaveAsTextFile"));
            WaitIdle();
            lines = File.ReadAllLines(csv);
            int first = Array.IndexOf(lines, a);
            // The header row is the writer's cycle column names joined with commas.
            Assert.Equal(string.Join(",", DataFileTextWriter._ColCycleArray), lines[first + 1]);
            List<UnitReportCycleData> all = FileCycles(a);
            // Each row is the file's own cycle text for index i, so the export matches the file
            // writer cell for cell.
            Assert.Equal(all.Select((c, i) => string.Join(",", DataFile.GetCycleUnitTextArray(i, c))), lines.Skip(first + 2).Take(all.Count));
        }

        [Fact]
        public void ExportToExcelWritesOneSheetOfPlottedColumnsPerFile()
        {
            string a = CycleFile("a.wrd", 1, 1), b = CycleFile("b.wrd", 3, 1);
            Load(a, b);
            string xlsx = Path.Combine(_dir, "out.xlsx");

            // Excel export opens no options dialog, only the save dialog.
            WithDialog(f => AnswerSaveDialog(f, xlsx), () => Click("tsbtnGeneralExportToExcel"));

            using (var doc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(xlsx, false))
            {
                var sheets = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().ToList();
                // Each sheet is named by its position and the file name without extension.
                Assert.Equal(new[] { "1 a", "2 b" }, sheets.Select(x => x.Name.Value));
                var part = (DocumentFormat.OpenXml.Packaging.WorksheetPart)doc.WorkbookPart.GetPartById(sheets[1].Id);
                string[][] rows = part.Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>()
                    .Select(r => r.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Select(c => c.CellValue.Text).ToArray()).ToArray();
                Assert.Equal(new[] { "Cycle No.", "Ch Q (Ah)", "Dch Q (Ah)" }, rows[0]);
                List<UnitReportCycleData> cycles = FileCycles(b);
                // Column 1 of every row after the header holds the second file's charge per cycle.
                Assert.Equal(cycles.Select(c => c.ChgQ), rows.Skip(1).Select(r => double.Parse(r[1], CultureInfo.InvariantCulture)), new Near());
            }
        }

        [Fact]
        public void CopyPutsAPictureOfTheGraphOnTheClipboard()
        {
            Load(CycleFile("a.wrd", 1, 1), CycleFile("b.wrd", 2, 1));
            Click("tsbtnGeneralCopyGraphToClipboard");
            // Answering a reader serializes the picture the clipboard holds; a disposed picture throws here.
            Assert.True(Clipboard.ContainsImage());
            // Mono's GetImage reads no picture back in the same program, so the held picture is read directly.
            object held = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Clipboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var img = (System.Drawing.Image)held.GetType().GetMethod("GetImage").Invoke(held, null);
            // The picture has the graph control's size.
            Assert.Equal(Get<ScatterGraph>("scGraph").Size, img.Size);
        }

        [Fact]
        public void TopToolbarOpenedFromMainFormShowsItsButtonsInOneRow()
        {
            using (var main = new SolraTor.MainForm())
            {
                main.Show();
                ((ToolStripMenuItem)typeof(SolraTor.MainForm).GetField("cycleGraphToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<CycleGraphForm>().Single();
                var top = (ToolStrip)typeof(CycleGraphForm).GetField("toolStrip_Top", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Only items shown on the strip itself with some width count; items sent to the
                // overflow are left out.
                var placed = top.Items.Cast<ToolStripItem>().Where(i => i.Available && i.Placement == ToolStripItemPlacement.Main && i.Width > 0).ToList();
                Assert.Contains(placed, i => i.Name == "tsbtnGeneralPrintGraph");
                foreach (ToolStripItem i in placed)
                {
                    // Every placed item lies inside the toolbar and overlaps no other, so all of
                    // them share one visible row.
                    Assert.True(top.ClientRectangle.Contains(i.Bounds), i.Name + " " + i.Bounds);
                    Assert.DoesNotContain(placed, o => o != i && o.Bounds.IntersectsWith(i.Bounds));
                }
            }
        }

        [Fact]
        public void ScheduleAndDataEditorActionsRaiseTheirEventsWithTheSelectedFile()
        {
            string a = CycleFile("a.wrd", 1, 1), b = CycleFile("b.wrd", 2, 1);
            Load(a, b);
            // The second file, b, is selected so the events must name it rather than a.
            SelectFile(1);

            Click("tsbtnGeneralViewScheduleInfor");
            DataViewerEventArgs sch = _schEvents.Single();
            Assert.True(sch.View);
            Assert.False(sch.Modify);
            // The schedule written for the view is b's own: its report name is the "b.wrd" that
            // CycleFile stored.
            SeqDataSet saved = SeqDataSet.Open(sch.SchFileName);
            Assert.Equal("b.wrd", saved.SeqDataList[0].Report.Name);

            Click("tsbtnGeneralDataEditor");
            // The data editor event carries b's full path.
            Assert.Equal(b, _editorEvents.Single().DataFileName);
        }

        [Fact]
        public void UnloadRemovesTheFilesPlotsAndLegendRow()
        {
            string a = CycleFile("a.wrd", 1, 1), b = CycleFile("b.wrd", 2, 1);
            Load(a, b);
            var graph = Get<ScatterGraph>("scGraph");
            // b's plots are taken before unloading to check that exactly these, in this order,
            // stay on the graph.
            var bPlots = Legend.Nodes[1].Nodes.Select(n => (ScatterPlot)n.Row.UserData).ToList();
            SelectFile(0);

            Click("tsbtnGeneralUnloadData");

            Assert.Single(Legend.Nodes);
            Assert.Equal("b.wrd", Legend.Nodes[0].Data.ToString());
            Assert.Equal(bPlots, graph.Plots.Cast<ScatterPlot>().ToList());
        }
    }
}
