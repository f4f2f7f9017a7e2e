/*
 * Tests the Peak Detector window against a synthetic cyclic voltammogram whose peaks are known in
 * closed form. WriteCv writes the data file; Session hosts the form in an MDI parent, installs a
 * WindowsFormsSynchronizationContext and starts a DialogDriver. The tests then call the form's
 * private click handlers through reflection (Click, Get, F). DialogDriver's timer answers each
 * file dialog with the next queued path and each message box with No or its first button,
 * recording the text. Pump spins the message loop until a condition holds or 60 s pass, which lets
 * the background open and posted callbacks finish. The assertions cover cycle and segment lists,
 * Delta T resampling, peak and area results, CSV and image export, and a saved project reopened in
 * a new Session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataManager.Analysis;
using LantaDor.Data;
using LantaDor.Sequence;
using SeqData = LantaDor.Sequence.Schedule.SeqData;
using SeqDataSet = LantaDor.Sequence.Schedule.SeqDataSet;
using NationalInstruments.UI;
using Xunit;

namespace SolraTor.Tests
{
    /// <summary>
    /// Tools > Peak Detector, driven through its own handlers; file and message dialogs are answered
    /// by DialogDriver as a user would.
    /// </summary>
    public class PeakDetectorTests
    {
        // The test CV: two cycles, each a forward sweep -0.3 -> 0.49 V (step 1) and a reverse sweep
        // 0.5 -> -0.29 V (step 2) at 0.1 V/s, one record every 0.1 s from t = 0.1 s. A Gaussian peak
        // of 1 mA at 0.2 V (sigma 0.03 V) on the forward sweep and of -0.8 mA at 0.1 V on the way back.
        const int PerSweep = 80;
        /// <summary>
        /// Sample spacing in seconds. With PerSweep 80, each sweep spans 8 s and 0.8 V at 0.1 V/s,
        /// a cycle lasts 16 s and a file 32 s.
        /// </summary>
        const double Dt = 0.1;

        /// <summary>
        /// u is the time since the first record, modulo the 16 s cycle. For example, t = 0.1 gives
        /// u = 0 and V = -0.3, t = 8.0 gives u = 7.9 and V = 0.49, and t = 8.1 gives u = 8 and the
        /// reverse branch at 0.5.
        /// </summary>
        static double V(double t)
        {
            double u = (t - Dt) % (2 * PerSweep * Dt);
            return u < PerSweep * Dt ? -0.3 + 0.1 * u : 0.5 - 0.1 * (u - PerSweep * Dt);
        }

        static bool Forward(double t)
        {
            // The 1e-9 margin puts a u that rounding leaves just under 8 s (the turn at t = 8.1)
            // on the reverse side; V gives practically the same voltage there from either branch.
            return (t - Dt) % (2 * PerSweep * Dt) < PerSweep * Dt - 1e-9;
        }

        static double Gauss(double v, double v0)
        {
            // Unit-height Gaussian with sigma 0.03 V, centred on v0.
            return Math.Exp(-0.5 * Math.Pow((v - v0) / 0.03, 2));
        }

        static double I(double t)
        {
            double v = V(t);
            return Forward(t) ? 1e-4 * v + 1e-3 * Gauss(v, 0.2) : -5e-5 + 1e-4 * v - 0.8e-3 * Gauss(v, 0.1);
        }

        public PeakDetectorTests()
        {
            // The form parses and formats numbers in the thread culture; the invariant culture
            // makes "0.1" and the CSV values use a dot.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        static string WriteCv(string dir, double start = 0)
        {
            // The start offset is in the name ("cv0.wrd", "cv1000.wrd"), so files written to one
            // folder do not collide.
            string fn = Path.Combine(dir, "cv" + start + ".wrd");
            var seq = new SeqDataSet("cv.seq", null);
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.CCCC, Report = new TestReport { Name = "cv" } });
            var w = new DataFileWriter();
            Assert.True(w.Create(fn));
            w.WriteHeader(new DataFileHeader { Version = "1.3.0.0", Model = "WBCS", StartTime = new DateTime(2024, 1, 2), SeqDataSet = seq });
            w.WriteHeader(new DataHeader());
            // 320 records: CycleIndex is k/160 (0 or 1), StepIndex alternates 1 and 2 every 80
            // records, and TotalStep counts sweeps 1 to 4.
            for (int k = 0; k < 4 * PerSweep; k++)
            {
                double t = Dt * (k + 1);
                w.WriteData(new UnitRawData
                {
                    TestTime = TimeSpan.FromSeconds(start + t), CycleIndex = k / (2 * PerSweep), StepIndex = (k / PerSweep) % 2 + 1,
                    TotalStep = k / PerSweep + 1, IRangeString = "10mA", Voltage = V(t), Current = I(t),
                });
            }
            // The file is closed before it is returned, so the form can open it.
            w.Close();
            return fn;
        }

        static object Get(object o, string name)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields declared on a base class; throws MissingFieldException if no type has the
            // field.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static void Click(PeakDetectorForm f, string handler, string sender)
        {
            // Invokes the private handler with the control read from the named field as sender and
            // EventArgs.Empty, like the click event would.
            f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { Get(f, sender), EventArgs.Empty });
        }

        static void Pump(Func<bool> done)
        {
            var sw = Stopwatch.StartNew();
            // DoEvents runs timers and posted callbacks, including DialogDriver and the background
            // open's reports. The loop stops after 60 s, and the final assert fails the test if
            // the condition never held.
            while (!done() && sw.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Answers the form's dialogs: a file dialog gets the next queued path (or Cancel), a
        /// message box is noted and answered No where it offers No, else with its first button.
        /// </summary>
        sealed class DialogDriver : IDisposable
        {
            /// <summary>
            /// Ticks on the UI thread whenever any loop pumps: Pump, a dialog's modal loop, or a
            /// handler showing a message box.
            /// </summary>
            readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
            /// <summary>
            /// One path is taken per file dialog, in order; an empty queue cancels the dialog.
            /// </summary>
            public readonly Queue<string> Files = new Queue<string>();
            /// <summary>
            /// Text of every message box answered, in the order seen.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public DialogDriver()
            {
                _timer.Tick += Tick;
                _timer.Start();
            }

            void Tick(object sender, EventArgs e)
            {
                // Iterates over a copy, since clicking a button closes forms and changes OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible)
                        continue;
                    // Mono's file dialog is a form named DialogForm whose owner field holds the
                    // FileDialog, from which its private controls are read.
                    if (f.GetType().Name == "DialogForm" && Get(f, "owner") is FileDialog fd)
                    {
                        if (Files.Count == 0)
                        {
                            ((Button)Get(fd, "cancelButton")).PerformClick();
                            continue;
                        }
                        // go to the file's folder first: the dialog starts in the last folder Mono remembers, which may be gone
                        string path = Files.Dequeue();
                        object view = Get(fd, "mwfFileView");
                        // Uses the two-argument ChangeDirectory overload with a null sender to
                        // move the view to the file's folder.
                        view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
                        ((ComboBox)Get(fd, "fileNameComboBox")).Text = Path.GetFileName(path);
                        // The click is posted through BeginInvoke, so it runs on a later message
                        // rather than inside this Tick.
                        f.BeginInvoke((Action)((Button)Get(fd, "openSaveButton")).PerformClick);
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)Get(f, "msgbox_text"));
                        // The buttons array can hold null slots, which are dropped before choosing
                        // No or else the first button.
                        var buttons = ((Button[])Get(f, "buttons")).Where(b => b != null).ToList();
                        (buttons.FirstOrDefault(b => b.DialogResult == DialogResult.No) ?? buttons[0]).PerformClick();
                    }
                }
            }

            public void Dispose()
            {
                // Disposing the timer stops all further dialog answers.
                _timer.Dispose();
            }
        }

        sealed class Session : IDisposable
        {
            /// <summary>
            /// Unique temp folder for the session's data and output files.
            /// </summary>
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "pd-" + Guid.NewGuid().ToString("N"));
            public readonly DialogDriver Dialogs;
            public readonly PeakDetectorForm Form;
            /// <summary>
            /// Stands in for the main window as MDI parent; the size leaves room for the graph.
            /// </summary>
            readonly Form _main = new Form { IsMdiContainer = true, Size = new Size(1200, 760) };
            /// <summary>
            /// The previous context, put back in Dispose.
            /// </summary>
            readonly SynchronizationContext _context;

            public Session()
            {
                Directory.CreateDirectory(Dir);
                // The background open reports back through the UI thread's message loop.
                _context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Dialogs = new DialogDriver();
                _main.Show();
                Form = new PeakDetectorForm() { MdiParent = _main };     // as MainForm opens it (Tools > Peak Detector)
                Form.Show();
            }

            public T F<T>(string name)
            {
                // Typed read of a form field; the cast throws if the field holds another type.
                return (T)Get(Form, name);
            }

            /// <summary>Open... with the file chosen in the dialog; waits for the background load.</summary>
            public void Open(string file)
            {
                // Queued before the click, because the handler shows the file dialog inside the
                // click.
                Dialogs.Files.Enqueue(file);
                Click(Form, "btnFileOpen_Click", "btnFileOpen");
                // The open has finished once the Open button is enabled again and the progress bar
                // is hidden.
                Pump(() => F<Button>("btnFileOpen").Enabled && !F<Control>("smoothProgressBar").Visible);
            }

            public void Dispose()
            {
                // Disposal closes the form, then its parent, then stops the dialog timer, then
                // restores the caller's synchronization context.
                Form.Close();
                _main.Dispose();
                Dialogs.Dispose();
                SynchronizationContext.SetSynchronizationContext(_context);
            }
        }

        /// <summary>Range and baseline cursors on the forward sweep of cycle 1, 0.0 V to 0.4 V, then Detect Peak.</summary>
        static PeakDataSet DetectForwardPeak(Session s)
        {
            // 3.1 s and 7.1 s are the 31st and 71st records; V gives 0.0 V and 0.4 V there, around
            // the 0.2 V forward peak.
            double t0 = Dt * 31, t1 = Dt * 71;
            s.F<XYCursor>("xyCursor1").XPosition = t0;
            s.F<XYCursor>("xyCursor2").XPosition = t1;
            s.F<XYCursor>("xyCursor3").XPosition = t0;
            s.F<XYCursor>("xyCursor4").XPosition = t1;
            // Called as if cursor 2 had just been dragged, so the form reads the new range.
            s.Form.GetType().GetMethod("RangeCursor_AfterMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(s.Form, new object[] { s.F<XYCursor>("xyCursor2"), null });
            Click(s.Form, "btnAddDetect_Click", "btnDetectPeak");
            // The detector keeps the result set in the result list box's Tag.
            return (PeakDataSet)s.F<ListBox>("lbCurrPeakRes").Tag;
        }

        [Fact]
        public void OpenListsCyclesAndSegmentsAndDeltaTApplyResamples()
        {
            using (var s = new Session())
            {
                s.Open(WriteCv(s.Dir));
                Assert.Equal(new[] { "Cycle 1", "Cycle 2" }, s.F<ListBox>("lbCycleList").Items.Cast<object>().Select(o => o.ToString()));
                // Four segments: two cycles, each with a forward and a reverse sweep.
                Assert.Equal(4, s.F<ListBox>("lbSegList").Items.Count);
                // Delta T shows the file's own 0.1 s spacing after the open.
                Assert.Equal("0.1", s.F<TextBox>("tbDeltaT").Text);

                s.F<TextBox>("tbDeltaT").Text = "0.05";
                Click(s.Form, "btnDeltaTApply_Click", "btnDeltaTApply");
                var cyc = (AnData)s.F<ListBox>("lbCycleList").Items[0];
                var times = cyc.DataList.Select(d => d.Time).ToList();
                // At 0.05 s, each 16 s cycle holds about 320 records instead of 160; the ±2 allows
                // for the end points.
                Assert.InRange(times.Count, 2 * PerSweep * 2 - 2, 2 * PerSweep * 2 + 2);
                for (int i = 1; i < times.Count; i++)
                    Assert.Equal(0.05, times[i] - times[i - 1], 6);
                // Away from the turning points the resampled values follow the CV; the form puts the
                // first record at t = Delta T, so its times run 0.05 s behind the file's.
                foreach (var seg in cyc.SegAnDataList)
                    foreach (var d in seg.DataList.Skip(12).Take(seg.DataList.Count - 24))
                    {
                        // The file time is the record time plus 0.05 s; for example, 0.05 maps to
                        // 0.1, the file's first record.
                        double t = d.Time + Dt - 0.05;
                        Assert.Equal(V(t), d.Voltage, 4);
                        // The current must agree within 0.02 mA.
                        Assert.InRange(d.Current - I(t), -2e-5, 2e-5);
                    }

                // A recording that starts at 1000 s is resampled over its own 32 s into the same two cycles.
                s.Open(WriteCv(s.Dir, 1000));
                var cycles = s.F<ListBox>("lbCycleList").Items.Cast<AnData>().ToList();
                Assert.Equal(2, cycles.Count);
                // Counts near 160 per cycle show the second file is sampled at 0.1 s, not at the
                // 0.05 s applied to the first.
                Assert.All(cycles, c => Assert.InRange(c.DataList.Count, 2 * PerSweep - 2, 2 * PerSweep + 2));
            }
        }

        [Fact]
        public void DeltaTOfZeroIsRefusedAndKeepsTheData()
        {
            using (var s = new Session())
            {
                s.Open(WriteCv(s.Dir));
                s.F<TextBox>("tbDeltaT").Text = "0";
                Click(s.Form, "btnDeltaTApply_Click", "btnDeltaTApply");
                // The zero value brings up a message box, which the driver answers and records.
                Pump(() => s.Dialogs.Messages.Count > 0);
                Assert.Contains("greater than zero", s.Dialogs.Messages[0]);
                // The first cycle still has its original 160 records, give or take one.
                Assert.InRange(((AnData)s.F<ListBox>("lbCycleList").Items[0]).DataList.Count, 2 * PerSweep - 1, 2 * PerSweep + 1);
            }
        }

        [Fact]
        public void DetectPeakFindsTheKnownPeakAndSavesAsciiAndImage()
        {
            using (var s = new Session())
            {
                s.Open(WriteCv(s.Dir));
                PeakDataSet pds = DetectForwardPeak(s);
                Assert.NotNull(pds);
                // The detector writes seven result lines.
                Assert.Equal(7, s.F<ListBox>("lbCurrPeakRes").Items.Count);
                // Records are 0.1 s apart at 0.1 V/s, so the sampled top can miss 0.2 V by up to
                // 0.01 V.
                Assert.InRange(pds.PeakData.PeakSV, 0.2 - 0.01, 0.2 + 0.01);          // within one step of 0.01 V
                // PeakSI is the height over the sloped baseline. One step off the top,
                // exp(-0.5*(0.01/0.03)^2) is about 0.946, so up to about 6 % is lost.
                Assert.InRange(pds.PeakData.PeakSI, 1e-3 * 0.94, 1e-3 * 1.0001);        // a step off the top loses at most 6 %
                // PeakI includes the 0.1 mA/V baseline; subtracting 1e-4 times the peak voltage
                // leaves the same bounds.
                Assert.InRange(pds.PeakData.PeakI - (1e-4 * pds.PeakData.PeakSV), 1e-3 * 0.94, 1e-3 * 1.0001);
                // Cycle and segment are zero-based: the first cycle's forward sweep.
                Assert.Equal(0, pds.PeakData.Cycle);
                Assert.Equal(0, pds.PeakData.Segment);
                // Area over the sloped baseline: the Gaussian's integral in time, 1 mA * 0.3 s * sqrt(2 pi).
                Assert.Equal(1e-3 * 0.3 * Math.Sqrt(2 * Math.PI), pds.PeakData.AreaS, 5);

                // Adding the result makes a tree node tagged with the set, adds its plot to the
                // graph and shows its annotation.
                Click(s.Form, "btnAddResList_Click", "btnAddPeakResList");
                TreeView tv = s.F<TreeView>("tvResList");
                Assert.Single(tv.Nodes.Cast<TreeNode>());
                Assert.Same(pds, tv.Nodes[0].Tag);
                Assert.Contains(pds.PKDataPlot, s.F<NationalInstruments.UI.WindowsForms.ScatterGraph>("scGraph").Plots.Cast<ScatterPlot>());
                Assert.True(pds.GetAnnotation().Visible);

                string csv = Path.Combine(s.Dir, "res.csv");
                s.Dialogs.Files.Enqueue(csv);
                Click(s.Form, "btnSave_Click", "btnSave");
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal("PEAK NO.,PEAK1", lines[0]);
                Assert.Equal(string.Format(CultureInfo.InvariantCulture, "PEAK V(BL SLOPE)-V,{0:F3}", pds.PeakData.PeakSV), lines[3]);
                Assert.Equal(string.Format(CultureInfo.InvariantCulture, "AREA (BL SLOPE)-C,{0:E3}", pds.PeakData.AreaS), lines[6]);

                string png = Path.Combine(s.Dir, "graph.png");
                s.Dialogs.Files.Enqueue(png);
                Click(s.Form, "btnSaveToImage_Click", "btnSaveToImage");
                // The saved image must load as a bitmap larger than 100 pixels each way.
                using (var bmp = new Bitmap(png))
                    Assert.True(bmp.Width > 100 && bmp.Height > 100);
            }
        }

        [Fact]
        public void DetectAreaThenSaveProjectAndReopenBringsResultsBack()
        {
            // Declared outside the first session, so the reopened project can be compared with
            // these results.
            PeakDataSet pds;
            AreaDataSet ads;
            string paf;
            using (var s = new Session())
            {
                s.Open(WriteCv(s.Dir));
                pds = DetectForwardPeak(s);
                Click(s.Form, "btnAddResList_Click", "btnAddPeakResList");

                // I vs V, segment tab, segments 1 and 2 (cycle 1 there and back).
                Click(s.Form, "btnGraphMode_Click", "btnGraphMode");
                s.F<TabControl>("tcCycStep").SelectedIndex = 1;
                ListBox segs = s.F<ListBox>("lbSegList");
                segs.ClearSelected();
                // Segments 0 and 1 are the forward and reverse sweeps of cycle 1.
                segs.SetSelected(0, true);
                segs.SetSelected(1, true);
                Assert.True(s.F<Button>("btnDetectArea").Enabled);
                Click(s.Form, "btnDetectArea_Click", "btnDetectArea");
                ads = (AreaDataSet)s.F<ListBox>("lbCurrAreaCVRes").Tag;

                // Each segment's charge: the CV integrated over its sweep (its samples' cells) on a fine grid.
                Func<double, double, double> integral = (a, b) =>
                {
                    // Midpoint rule over 20000 intervals.
                    int n = 20000;
                    double h = (b - a) / n, sum = 0;
                    for (int i = 0; i < n; i++)
                        sum += I(a + (i + 0.5) * h) * h;
                    return sum;
                };
                // Each record owns the half-step cell around its time. Sweep 1's records at 0.1 to
                // 8.0 s therefore cover 0.05 to 8.05 s, and sweep 2 continues from there to 16.05
                // s.
                double q1 = integral(Dt * 0.5, Dt * (PerSweep + 0.5));
                double q2 = integral(Dt * (PerSweep + 0.5), Dt * (2 * PerSweep + 0.5));
                // The enclosed CV area is the absolute difference of the two sweeps' charges,
                // within 0.5 %.
                Assert.InRange(ads.AreaData.AreaCV, Math.Abs(q1 - q2) * 0.995, Math.Abs(q1 - q2) * 1.005);
                // The area result repeats the earlier peak's area, as an absolute value, to 12
                // digits.
                Assert.Equal(Math.Abs(pds.PeakData.AreaS), ads.AreaData.PeakArea, 12);
                Click(s.Form, "btnAddAreaResList_Click", "btnAddAreaResList");
                // Two result nodes: the peak, then the area.
                Assert.Equal(2, s.F<TreeView>("tvResList").Nodes.Count);

                paf = Path.Combine(s.Dir, "cv_project.paf");
                s.Dialogs.Files.Enqueue(paf);
                Click(s.Form, "btnSavePrj_Click", "btnSavePrj");
                // After saving, the form reports "Saved" and shows the project path as its file
                // name.
                Assert.Contains("Saved", s.Dialogs.Messages);
                Assert.Equal(paf, s.F<TextBox>("tbFileName").Text);
            }

            using (var s = new Session())
            {
                // A project file is opened through the same Open button and file dialog as a data
                // file.
                s.Open(paf);
                TreeView tv = s.F<TreeView>("tvResList");
                Assert.Equal(2, tv.Nodes.Count);
                var p2 = (PeakDataSet)tv.Nodes[0].Tag;
                var a2 = (AreaDataSet)tv.Nodes[1].Tag;
                Assert.Equal(pds.PeakData.PeakSI, p2.PeakData.PeakSI);
                Assert.Equal(pds.PeakData.PeakSV, p2.PeakData.PeakSV);
                Assert.Equal(ads.AreaData.AreaCV, a2.AreaData.AreaCV);
                // The area result keeps its two segment indices, 0 and 1.
                Assert.Equal(new[] { 0, 1 }, new[] { a2.AreaData.Segment1, a2.AreaData.Segment2 });
                // With a project open, Delta T can no longer be edited.
                Assert.False(s.F<TextBox>("tbDeltaT").Enabled);
            }
        }
    }
}
