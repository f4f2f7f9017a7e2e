/*
 * Loads a recorded test data file or a saved project, resamples its current and voltage onto an
 * even time grid, and lets the user measure current peaks and areas between segments on a scatter
 * graph. Opening runs on a background worker: LoadFile reads the records, Interpolration rebuilds
 * the cycle and segment lists in _cycAnDataList, and the completion handler fills the two list
 * boxes, draws the graph and restores any stored results. Selecting cycles or segments redraws the
 * plot. The range and baseline cursors feed DetectPeak, and pairs of segments feed DetectArea.
 * Accepted results are kept as Tag objects on top-level tree nodes, and the CSV export and the
 * project save both read them back from there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Dsp;
using NationalInstruments.Analysis.Math;
using DataManager.Properties;
using CommonLib;
using LantaDor.Data;

namespace DataManager.Analysis
{
    /// <summary>
    /// Holds all analysis state on the form itself: the resampled data, the list boxes that show
    /// it, and the tree nodes whose Tags carry saved results. Several handlers pass data to each
    /// other only through control state such as scPlotData.Tag, scPlotSelData.Tag,
    /// lbCurrPeakRes.Tag and lbCurrAreaCVRes.Tag. The order in which one method sets these
    /// therefore matters to the methods that read them later.
    /// </summary>
    public class PeakDetectorForm : Form
    {
        /// <summary>
        /// Project extension. The worker compares the opened file's lower-cased extension against
        /// it to choose between deserializing a project and reading a raw data file.
        /// </summary>
        const string PRJ_EXT = ".paf";
        /// <summary>
        /// Fixed palette handed out in order to saved results. _colorIndex points at the next
        /// entry, and each caller wraps it back to zero once it passes the last entry.
        /// </summary>
        List<Color> _colorList;
        int _colorIndex;
        /// <summary>
        /// Running number given to each saved result. Peaks, areas and cycle-area groups share this
        /// counter, and it restarts at zero whenever a file is opened.
        /// </summary>
        int _peakIndex;
        /// <summary>
        /// True when the graph shows current against voltage, false for current against time. Peak
        /// detection and the detect cursors work only in time mode, and area fills are drawn only
        /// in voltage mode.
        /// </summary>
        bool _vmode;
        /// <summary>
        /// _firstInit stays false until the list boxes are filled for the first time, so the
        /// selection handlers ignore the selections made while filling. _changecycstep is true
        /// while a selection change is being applied, which stops RangeCursor_AfterMove from
        /// redrawing the selection while the cursors are repositioned.
        /// </summary>
        bool _firstInit, _changecycstep;
        /// <summary>
        /// Path given to the second constructor. The Load handler opens it in the background when
        /// the file exists; empty means nothing is opened at start-up.
        /// </summary>
        string _startOpenFile = string.Empty;
        /// <summary>
        /// _rngCursor bounds the time window used for peak detection, and _basCursor gives the two
        /// points of the sloped baseline. Both pairs are bound to scPlotData.
        /// </summary>
        CursorSets _rngCursor, _basCursor;
        /// <summary>
        /// _peakAnno marks the peak of the detection that has not been saved yet. _areaAnno shows
        /// the value of the area detection that has not been saved yet.
        /// </summary>
        XYPointAnnotation _peakAnno;
        XYPointAnnotation _areaAnno;
        /// <summary>
        /// Project loaded from, or last saved to, a project file; null after a raw data file is
        /// opened. Its Version decides how the interval is recovered and whether peak captions are
        /// reset. A non-null value keeps the interval controls locked.
        /// </summary>
        PeakAnPrj _peakAnPrj;
        /// <summary>
        /// Set when results are added or removed and cleared after a successful save. It colours
        /// the save button red and triggers the save prompt before another open and on close.
        /// </summary>
        bool _prjChanged = false;
        /// <summary>
        /// Set when segments are regenerated through btnGenSeg. It is stored as RegenSegment in a
        /// new or updated project, and the worker clears it at the end of an open.
        /// </summary>
        bool _reGenSegment = false;

        /// <summary>
        /// Resampled data: one AnData per cycle, each holding its points and its segment AnData
        /// entries. Interpolration rebuilds it, and UpdateCycle and UpdateSegment show it.
        /// </summary>
        List<AnData> _cycAnDataList = new List<AnData>();
        
        /// <summary>
        /// Set after the first successful open. A later failed open then re-enables the save
        /// buttons and the panel.
        /// </summary>
        bool _opened = false;

        /// <summary>
        /// Last test time of each cycle and of each step run, on the resampled time axis. GetCycNo and
        /// GetStepNo map a time to a number through them.
        /// </summary>
        Dictionary<int, double> _cycLastTimeDict;
        Dictionary<int, double> _segLastTimeDict;

        /// <summary>
        /// Message of the last exception caught in Interpolration. The worker appends it to the
        /// error text it reports for raw data files.
        /// </summary>
        string _lastmessage = string.Empty;

        /// <summary>
        /// Whether the range and baseline cursors are shown in time mode. btnShowHideDetectorCursor
        /// toggles it.
        /// </summary>
        bool _showDetectCursor = true;

        /// <summary>
        /// Creates the form with no file to open. InitializeComponent must run first, because the
        /// init methods that follow wire up the cursors, plots and annotations it creates.
        /// </summary>
        public PeakDetectorForm()
        {
            InitializeComponent();
            InitColorSet();
            InitCursorSets();
            InitDetAnnotation();
        }
        /// <summary>
        /// Same set-up as the default constructor, then remembers the file that
        /// PeakDetectorForm_Load will open in the background.
        /// </summary>
        public PeakDetectorForm(string filename)
        {
            InitializeComponent();
            InitColorSet();
            InitCursorSets();
            InitDetAnnotation();
            _startOpenFile = filename;
        }

        /// <summary>
        /// Fills the result palette in a fixed order. Each saved peak, area or cycle-area group
        /// takes the next colour.
        /// </summary>
        void InitColorSet()
        {
            _colorList = new List<Color>();
            _colorList.Add(Color.FromArgb(0xFF, 0, 0));
            _colorList.Add(Color.FromArgb(0, 0, 0xFF));
            _colorList.Add(Color.FromArgb(0x7D, 0, 0));
            _colorList.Add(Color.FromArgb(0, 0x7D, 0));
            _colorList.Add(Color.FromArgb(0, 0, 0x7D));
            _colorList.Add(Color.FromArgb(0, 0xFF, 0));
            _colorList.Add(Color.FromArgb(64, 128, 128));
            _colorList.Add(Color.FromArgb(0xFF, 0, 0xFF));
            _colorList.Add(Color.FromArgb(0, 0, 0));
            _colorList.Add(Color.FromArgb(0, 64, 0));
            _colorList.Add(Color.FromArgb(0x7D, 0x7D, 0));
            _colorList.Add(Color.FromArgb(0, 0x7D, 0x7D));
            _colorList.Add(Color.FromArgb(0x7D, 0, 0x7D));
            _colorList.Add(Color.FromArgb(0x7D, 0x7D, 0x7D));            
            _colorList.Add(Color.FromArgb(62,   0,    0));
            _colorList.Add(Color.FromArgb(  0, 255, 255));            
            _colorList.Add(Color.FromArgb(128, 128, 255));
            _colorList.Add(Color.FromArgb(255, 128,  64));
            _colorList.Add(Color.FromArgb(128,  64,  64));
            _colorList.Add(Color.FromArgb(90,     0,   0));
            _colorList.Add(Color.FromArgb(90,  90,     0));
            _colorList.Add(Color.FromArgb(128,  64,  64));
            _colorList.Add(Color.FromArgb(0,  255,  64));
            _colorList.Add(Color.FromArgb(200,     0,   0));
            _colorList.Add(Color.FromArgb(200,  200,     0));
            _colorList.Add(Color.FromArgb(0,  200,     0));
            _colorList.Add(Color.FromArgb(0,  200,  200));
            _colorList.Add(Color.FromArgb(0,    0,   200));
            _colorList.Add(Color.FromArgb(200,  0,  200));
            _colorList.Add(Color.FromArgb(255, 120, 255));
            _colorList.Add(Color.FromArgb(60, 120, 255));
            _colorList.Add(Color.FromArgb(60, 255, 120));
            _colorList.Add(Color.FromArgb(128, 60,  60));
            _colorList.Add(Color.FromArgb(47,  78,  24));
            _colorList.Add(Color.FromArgb(0, 0xB0, 0xB0));
            _colorList.Add(Color.FromArgb(255, 128, 0));
            _colorList.Add(Color.FromArgb(255, 0, 128));
            _colorList.Add(Color.FromArgb(50, 100 , 50));
            _colorList.Add(Color.FromArgb(99, 120, 207));
            _colorList.Add(Color.FromArgb(128, 0, 255));
        }
        /// <summary>
        /// Pairs the cursors. xyCursor1 and xyCursor2 mark the detection range in the selection
        /// plot's line colour, and xyCursor3 and xyCursor4 mark the red baseline. Only the range
        /// cursors get AfterMove handlers, which redraw the selected span.
        /// </summary>
        void InitCursorSets()
        {
            _rngCursor = new CursorSets(scPlotData, xyCursor1, xyCursor2, scPlotSelData.LineColor, true);
            _basCursor = new CursorSets(scPlotData, xyCursor3, xyCursor4, Color.Red);

            _rngCursor.Cursor1.AfterMove += RangeCursor_AfterMove;
            _rngCursor.Cursor2.AfterMove += RangeCursor_AfterMove;
        }
        /// <summary>
        /// Styles the two shared point annotations and hides them until a detection shows them. The
        /// peak one draws an arrow to the detected point; the area one is a bare dot with a
        /// caption.
        /// </summary>
        void InitDetAnnotation()
        {
            _peakAnno = xyPointAnnotation1;
            _peakAnno.ArrowColor = Color.Black;
            _peakAnno.ArrowHeadStyle = ArrowStyle.SolidTriangle;
            _peakAnno.CaptionForeColor = Color.Black;
            _peakAnno.ShapeFillColor = Color.Black;
            _peakAnno.ShapeSize = new System.Drawing.Size(10, 10);
            _peakAnno.ShapeStyle = ShapeStyle.Oval;
            _peakAnno.Visible = false;

            _areaAnno = xyPointAnnotation2;
            _areaAnno.ArrowVisible = false;
            _areaAnno.CaptionForeColor = Color.Black;
            _areaAnno.ShapeFillColor = Color.Black;
            _areaAnno.ShapeSize = new System.Drawing.Size(10, 10);
            _areaAnno.ShapeStyle = ShapeStyle.Oval;
            _areaAnno.ShapeVisible = true;
            _areaAnno.Visible = false;
        }

        /// <summary>
        /// Reads every record of a data file into a list, or returns null when the reader cannot
        /// open the file. A ReadDatas result of -1 ends the loop, but the record read with it is
        /// still kept; -2 marks a read whose record is skipped. When called by the worker, it
        /// reports 0 to 50 percent by file position, leaving 50 to 100 for Interpolration.
        /// </summary>
        List<UnitReportGeneralData> LoadFile(string filename, bool bgWorker = false)
        {
            DataFileReader reader = new DataFileReader();
            if (!reader.Open(filename))
                return null;
            List<UnitReportGeneralData> datalist = new List<UnitReportGeneralData>();
            int percent = -1;
            while (true)
            {
                UnitReportGeneralData d;
                UnitReportCycleData cd;
                int res = reader.ReadDatas(out d, out cd, true);
                if (res != -2 && d != null)
                    datalist.Add(d);
                if (res == -1)
                    break;
                if (bgWorker)
                {
                    // Progress is the file position over the file length, scaled to 50. For
                    // example, 3 MB read of 12 MB gives 12. A value is reported only when the
                    // whole percent changes.
                    int p = (int)((double)reader.FilePosition / reader.FileLength * 50);
                    if (p != percent)
                    {
                        bgworkerOpen.ReportProgress(p);
                        percent = p;
                    }
                }
                Thread.Sleep(0);
            }
            // When the sequence file named in the header has an extension containing "mo", every
            // record's CycleNo and StepNo are set to 0. The whole file then becomes one cycle and
            // one step run in the dictionaries built later.
            if (reader.FileHeader != null && reader.FileHeader.SeqDataSet != null)
            {
                string ext = Path.GetExtension(reader.FileHeader.SeqDataSet.FileName).ToLower();
                if (ext.Contains("mo"))
                {
                    foreach (var d in datalist)
                        d.CycleNo = d.StepNo = 0;
                }
            }
            reader.Close();
            return datalist;
        }
        /// <summary>
        /// Same read loop as the file overload, but reading project bytes held in memory; ext tells
        /// the reader which format to expect. It always reports progress, so it must run on
        /// bgworkerOpen. It skips the CycleNo/StepNo reset that the file overload does.
        /// </summary>
        List<UnitReportGeneralData> LoadFile(string ext, MemoryStream ms)
        {
            DataFileReader reader = new DataFileReader();
            if (!reader.OpenMemoryStream(ext, ms))
                return null;
            List<UnitReportGeneralData> datalist = new List<UnitReportGeneralData>();
            int percent = -1;
            while (true)
            {
                UnitReportGeneralData d;
                UnitReportCycleData cd;
                int res = reader.ReadDatas(out d, out cd, true);
                if (res != -2 && d != null)
                    datalist.Add(d);
                if (res == -1)
                    break;

                int p = (int)((double)ms.Position / ms.Length * 50);
                if (p != percent)
                {
                    bgworkerOpen.ReportProgress(p);
                    percent = p;
                }
                Thread.Sleep(0);
            }
            reader.Close();
            return datalist;
        }
        /// <summary>
        /// Groups records by CycleNo and maps each cycle number to the test time of its last record
        /// in input order. For example, cycle 1 ending at 60.0 s and cycle 2 ending at 120.0 s
        /// gives {1: 60.0, 2: 120.0}. Records of one cycle need not be adjacent; the last one seen
        /// sets the time.
        /// </summary>
        Dictionary<int, double> GetCycLastTimeDict(List<UnitReportGeneralData> urgdlist)
        {
            Dictionary<int, List<UnitReportGeneralData>> dictcd = new Dictionary<int, List<UnitReportGeneralData>>();
            for (int i = 0; i < urgdlist.Count; i++)
            {
                if (dictcd.ContainsKey(urgdlist[i].CycleNo))
                    dictcd[urgdlist[i].CycleNo].Add(urgdlist[i]);
                else
                {
                    List<UnitReportGeneralData> u = new List<UnitReportGeneralData>();
                    dictcd.Add(urgdlist[i].CycleNo, u);
                    dictcd[urgdlist[i].CycleNo].Add(urgdlist[i]);
                }
            }
            Dictionary<int, double> dictti = new Dictionary<int, double>();
            foreach (int k in dictcd.Keys)
            {
                List<UnitReportGeneralData> udl = dictcd[k];
                double t = (double)DataConverter.Convert(udl[udl.Count - 1].TestTime, typeof(double));
                dictti.Add(k, t);
            }
            return dictti;
        }
        /// <summary>
        /// Numbers consecutive runs of equal StepNo from 0 upwards and maps each run to the test
        /// time of its last record. A step number that returns later starts a new run, so StepNo
        /// 1,1,2,2,1 gives keys 0, 1 and 2. These run numbers become the segment indices of the
        /// resampled data.
        /// </summary>
        Dictionary<int, double> GetSegLastTimeDict(List<UnitReportGeneralData> urgdlist)
        {
            Dictionary<int, List<UnitReportGeneralData>> dicts = new Dictionary<int, List<UnitReportGeneralData>>();
            int currsegno = -1;
            int inx = -1;
            int seg = 0;
            for (int i = 0; i < urgdlist.Count; i++)
            {
                if (urgdlist[i].StepNo != currsegno)
                {
                    inx++;
                    seg = inx;
                    List<UnitReportGeneralData> u = new List<UnitReportGeneralData>();
                    dicts.Add(seg, u);
                    dicts[seg].Add(urgdlist[i]);
                    currsegno = urgdlist[i].StepNo;
                }
                else
                {
                    dicts[seg].Add(urgdlist[i]);
                }
            }
            Dictionary<int, double> dictti = new Dictionary<int, double>();
            foreach (int k in dicts.Keys)
            {
                List<UnitReportGeneralData> udl = dicts[k];
                double t = (double)DataConverter.Convert(udl[udl.Count - 1].TestTime, typeof(double));
                dictti.Add(k, t);
            }
            return dictti;
        }
        /// <summary>
        /// Resamples current and voltage onto an even time grid spaced by interval and sorts the
        /// points into cycles and segments. Returns 0 on success, -1 when some segment ends with
        /// fewer than 5 points, and -2 when an exception is caught (its message is kept in
        /// _lastmessage). It also replaces _cycLastTimeDict and _segLastTimeDict, which later
        /// lookups depend on.
        /// </summary>
        int Interpolration(List<UnitReportGeneralData> urgdlist, double interval, bool isBgworker, bool regenseg = false)
        {
            try
            {
                // The locals alias the fields, so the time shift applied below also reaches the
                // stored dictionaries.
                Dictionary<int, double> dictcti = _cycLastTimeDict = GetCycLastTimeDict(urgdlist);
                Dictionary<int, double> dictsti = _segLastTimeDict = GetSegLastTimeDict(urgdlist);

                List<double> xlist = urgdlist.Select(t => (double)DataConverter.Convert(t.TestTime, typeof(double))).ToList();
                List<double> ylist = urgdlist.Select(t => t.Current).ToList();
                List<double> zlist = urgdlist.Select(t => t.Voltage).ToList();

                // Spline tables for current and for voltage against time are built once from the
                // raw samples and reused for every grid point below.
                double[] splyc = CurveFit.SplineInterpolant(xlist.ToArray(), ylist.ToArray(), ylist.First(), ylist.Last());
                double[] splyv = CurveFit.SplineInterpolant(xlist.ToArray(), zlist.ToArray(), zlist.First(), zlist.Last());
                // Shifts all times so that the first sample lands at interval. For example, a
                // first test time of 100.0 s with interval 0.1 gives xdt 99.9, so 100.0 becomes
                // 0.1 and a last time of 160.0 becomes 60.1. The cycle and run end times are
                // shifted by the same amount so they stay comparable.
                double maxX = xlist[xlist.Count - 1];
                double xp = interval;
                double xdt = xlist[0] - xp;
                for (int i = 0; i < xlist.Count; i++)
                    xlist[i] = xlist[i] - xdt;
                maxX = maxX - xdt;
                foreach (int k in dictcti.Keys.ToList())
                    dictcti[k] = dictcti[k] - xdt;
                foreach (int k in dictsti.Keys.ToList())
                    dictsti[k] = dictsti[k] - xdt;
                // Grid points run from interval up to, but not including, maxX. Each point is
                // attached to the cycle and run whose end time first covers it, and a cycle entry
                // is created on first use.
                _cycAnDataList.Clear();
                int cf = -1;
                while (xp < maxX)
                {
                    double yip = CurveFit.SplineInterpolation(xlist.ToArray(), ylist.ToArray(), splyc, xp);
                    double ziv = CurveFit.SplineInterpolation(xlist.ToArray(), zlist.ToArray(), splyv, xp);

                    PdUnitData ud = new PdUnitData(xp, yip, ziv);

                    // A point past every end time would get -1. The final record's own cycle and
                    // run end at maxX, and the loop stays below it.
                    int currCyc = GetCycNo(dictcti, xp);
                    int currStep = GetStepNo(dictsti, xp);
                    if (_cycAnDataList.Where(t => t.Index == currCyc).ToList().Count > 0)
                        _cycAnDataList.Where(t => t.Index == currCyc).ToList().First().Add(currStep, ud);
                    else
                    {
                        AnData cycand = new AnData("Cycle", currCyc);
                        cycand.Add(currStep, ud);
                        _cycAnDataList.Add(cycand);
                    }

                    xp += interval;
                    if (isBgworker)
                    {
                        // The second half of the progress is xp/maxX*50+50, so halfway along the
                        // grid reports 75.
                        int currper = ((int)((double)xp / maxX * 50) + 50);
                        if (currper != cf)
                        {
                            bgworkerOpen.ReportProgress(currper);
                            cf = currper;
                        }
                    }
                    Thread.Sleep(0);
                }
                // Optional regeneration replaces the step-based segments with voltage-based ones
                // before the minimum-size check runs on them.
                if (regenseg)
                    ReGenSegment(_cycAnDataList);
                if (!CheckInterpolationData(_cycAnDataList))
                    return -1;
            }
            catch (System.Exception ex)
            {
                _lastmessage = ex.Message;
                return -2;
            }
            return 0;
        }
        /// <summary>
        /// True only when every segment of every cycle has at least 5 points. A cycle with no
        /// segments passes.
        /// </summary>
        bool CheckInterpolationData(List<AnData> adList)
        {
            foreach (var c in adList)
            {
                foreach (var s in c.SegAnDataList)
                {
                    if (s.DataList.Count < 5)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// True when each of the first point values (or, with first false, the last point values)
        /// is strictly below value. For example, list 1,2,3,9,4,2,1 with point 2 and value 9 checks
        /// 1,2 and then 1,2 from the end, and returns true. The list must hold at least point
        /// values.
        /// </summary>
        bool IsAllMin(List<double> list, bool first, int point, double value)
        {
            double[] p = new double[point];
            if (first)
            {
                for (int i = 0; i < point; i++) p[i] = list[i];
            }
            else
            {
                int x = list.Count - 1;
                for (int i = 0; i < point; i++) p[i] = list[x - i];
            }
            for (int i = 0; i < p.Length; i++) if (p[i] >= value) return false;
            return true;
        }
        /// <summary>
        /// Mirror of IsAllMin: true when each of the first or last point values is strictly above
        /// value.
        /// </summary>
        bool IsAllMax(List<double> list, bool first, int point, double value)
        {
            double[] p = new double[point];
            if (first)
            {
                for (int i = 0; i < point; i++) p[i] = list[i];
            }
            else
            {
                int x = list.Count - 1;
                for (int i = 0; i < point; i++) p[i] = list[x - i];
            }
            for (int i = 0; i < p.Length; i++) if (p[i] <= value) return false;
            return true;
        }
        /// <summary>
        /// True when any of the first or last point values equals value exactly. The doubles are
        /// compared with no tolerance.
        /// </summary>
        bool IsEqual(List<double> list, bool first, int point, double value)
        {
            double[] p = new double[point];
            if (first)
            {
                for (int i = 0; i < point; i++) p[i] = list[i];
            }
            else
            {
                int x = list.Count - 1;
                for (int i = 0; i < point; i++) p[i] = list[x - i];
            }
            for (int i = 0; i < p.Length; i++) if (p[i] == value) return true;
            return false;
        }
        /// <summary>
        /// Rebuilds each cycle's segments from the shape of its voltage instead of from step
        /// numbers. A cycle whose first and last five voltages all lie below its maximum is split
        /// into two after the point reaching the maximum. One whose ends all lie above its minimum
        /// is split after the minimum point. If the minimum falls among the first five and the
        /// maximum among the last five, or the other way round, the whole cycle is one segment.
        /// Segment numbers run on across cycles through x.
        /// </summary>
        void ReGenSegment(List<AnData> adList)
        {
            int x = 0;
            int pp = 5;
            foreach (var s in adList)
            {
                // Cycles shorter than five points keep their step-based segments. Longer cycles
                // have their segments cleared, so one matching none of the four shapes is left
                // with no segments.
                if (s.DataList.Count >= pp)
                {
                    var volist = s.DataList.Select(p => p.Voltage).ToList();
                    double max = volist.Max();
                    double min = volist.Min();

                    s.SegAnDataList.Clear();
                    // Rising-then-falling sweep. For example, 0.1, 0.2, 0.3, 0.4, 0.5, 0.9, 0.5,
                    // 0.4, 0.3, 0.2, 0.1 puts the first six points, up to and including 0.9, in
                    // the first segment and the last five in the second.
                    if (IsAllMin(volist, true, pp, max) && IsAllMin(volist, false, pp, max))
                    {
                        s.SegAnDataList.Add(new AnData("Segment", x++));
                        s.SegAnDataList.Add(new AnData("Segment", x++));
                        int inx = 0;
                        for (int i = 0; i < s.DataList.Count; i++)
                        {
                            s.SegAnDataList[inx].Add(s.DataList[i]);
                            if (s.DataList[i].Voltage >= max)
                                inx++;
                        }
                    }
                    else if (IsAllMax(volist, true, pp, min) && IsAllMax(volist, false, pp, min))
                    {
                        // Falling-then-rising sweep, split the same way after the point equal to
                        // the minimum.
                        s.SegAnDataList.Add(new AnData("Segment", x++));
                        s.SegAnDataList.Add(new AnData("Segment", x++));
                        int inx = 0;
                        for (int i = 0; i < s.DataList.Count; i++)
                        {
                            s.SegAnDataList[inx].Add(s.DataList[i]);
                            if (s.DataList[i].Voltage <= min)
                                inx++;
                        }
                    }
                    else if (IsEqual(volist, true, pp, min) && IsEqual(volist, false, pp, max))
                    {
                        // Sweep that starts at the minimum and ends at the maximum, kept as one
                        // segment.
                        s.SegAnDataList.Add(new AnData("Segment", x++));
                        for (int i = 0; i < s.DataList.Count; i++)
                            s.SegAnDataList[0].Add(s.DataList[i]);
                    }
                    else if (IsEqual(volist, true, pp, max) && IsEqual(volist, false, pp, min))
                    {
                        // Sweep that starts at the maximum and ends at the minimum, also kept as
                        // one segment.
                        s.SegAnDataList.Add(new AnData("Segment", x++));
                        for (int i = 0; i < s.DataList.Count; i++)
                            s.SegAnDataList[0].Add(s.DataList[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the key of the first entry, in enumeration order, whose end time is at or after
        /// time, or -1 when time is past all of them. For example, entries 1→60.1 and 2→120.1 map
        /// 60.1 to 1, 60.2 to 2 and 130 to -1. The result relies on the entries enumerating in
        /// ascending end time.
        /// </summary>
        int GetCycNo(Dictionary<int, double> dictti, double time)
        {
            int cyc = -1;
            foreach (int k in dictti.Keys)
            {
                double t = dictti[k];
                if (time <= t)
                {
                    cyc = k;
                    break;
                }
            }
            return cyc;
        }
        /// <summary>
        /// Same first-covering-entry lookup as GetCycNo, over the step-run end times.
        /// </summary>
        int GetStepNo(Dictionary<int, double> dictti, double time)
        {
            int step = -1;
            foreach (int k in dictti.Keys)
            {
                double t = dictti[k];
                if (time <= t)
                {
                    step = k;
                    break;
                }
            }
            return step;
        }
        /// <summary>
        /// Finds the segment listed in lbSegList whose first and last resampled times enclose time,
        /// and returns its Index, or -1 when none does. The loop does not stop at a match, so if
        /// segments overlapped, the last match in list order would win.
        /// </summary>
        int GetStepNo(double time)
        {
            int step = -1;
            for (int i = 0; i < lbSegList.Items.Count; i++)
            {
                var ad = (AnData)lbSegList.Items[i];
                var st = ad.DataList.First();
                var ed = ad.DataList.Last();
                if (time >= st.Time && time <= ed.Time)
                    step = ad.Index;
            }
            return step;
        }
        /// <summary>
        /// Refills the cycle list and selects every cycle, so the graph starts with the whole run.
        /// In a multi-select list box, each SelectedItem assignment adds to the selection instead
        /// of replacing it. The data of every plot on the graph is cleared first.
        /// </summary>
        void UpdateCycle(List<AnData> cycAnDataList, bool selectall = true)
        {
            lbCycleList.Items.Clear();

            scGraph.ClearData();
            IEnumerator idr = cycAnDataList.GetEnumerator();
            while (idr.MoveNext())
            {
                AnData and = (AnData)idr.Current;
                lbCycleList.Items.Add(and);
            }
            if (lbCycleList.Items.Count > 0)
            {
                for (int i = 0; i < lbCycleList.Items.Count; i++)
                {
                    lbCycleList.SelectedItem = lbCycleList.Items[i];
                }
            }
            DrawGraph(lbCycleList);
            // _firstInit is set only here. On the first fill the selection handlers therefore skip
            // the changes made above, and the DrawGraph call draws once.
            _firstInit = true;
        }
        /// <summary>
        /// Lists every segment of every cycle in cycle order and selects them all, matching the
        /// fully selected cycle list.
        /// </summary>
        void UpdateSegment(List<AnData> cycAnDataList, bool selectall = true)
        {
            lbSegList.Items.Clear();
            
            foreach (var c in cycAnDataList)
            {
                foreach (var s in c.SegAnDataList)
                    lbSegList.Items.Add(s);
            }
            if (lbSegList.Items.Count > 0)
            {
                for (int i = 0; i < lbSegList.Items.Count; i++)
                {
                    lbSegList.SelectedItem = lbSegList.Items[i];
                }
            }
            _firstInit = true;
        }

        /// <summary>
        /// Estimates the sample spacing as the gap between the first two records of the first cycle
        /// that has more than one record. Example: test times 12.30 s and 12.40 s give 0.1. Falls
        /// back to 0.01 when no cycle has two records or those two records share a time.
        /// </summary>
        double CalcDeltaT(List<UnitReportGeneralData> urgdlist)
        {
            Dictionary<int, List<UnitReportGeneralData>> dictcd = new Dictionary<int, List<UnitReportGeneralData>>();
            for (int i = 0; i < urgdlist.Count; i++)
            {
                if (dictcd.ContainsKey(urgdlist[i].CycleNo))
                    dictcd[urgdlist[i].CycleNo].Add(urgdlist[i]);
                else
                {
                    List<UnitReportGeneralData> u = new List<UnitReportGeneralData>();
                    dictcd.Add(urgdlist[i].CycleNo, u);
                    dictcd[urgdlist[i].CycleNo].Add(urgdlist[i]);
                }
            }
            List<UnitReportGeneralData> fst = null;
            foreach (var ds in dictcd.Values)
            {
                if (ds.Count > 1)
                {
                    fst = ds;
                    break;
                }
            }
            double deltat = 0.01d;
            if (fst != null)
            {
                double[] xd = fst.Select(t => (double)DataConverter.Convert(t.TestTime, typeof(double))).ToArray();
                if (xd.Length > 1 && xd[1] != xd[0])
                    deltat = Math.Abs(xd[1] - xd[0]);
            }
            return deltat;
        }
        double SetDeltaT(List<UnitReportGeneralData> urgdList, bool project)
        {
            double d = 1.0;
            if (project)
            {
                string version = _peakAnPrj.Version;
                switch (version)
                {
                    case "1.0.0.0":
                        d = CalcDeltaT(urgdList);
                        break;
                    case "1.1.0.0":
                        d = CalcDeltaT(urgdList);
                        break;
                    case "1.2.0.0":
                        d = CalcDeltaT(urgdList);
                        break;
                    default:
                        d = _peakAnPrj.DeltaT;
                        break;
                }
            }
            else
                d = CalcDeltaT(urgdList);

            return d;
        }
        /// <summary>
        /// Offers to save pending results, then starts a background open of the chosen file.
        /// Controls that would change the data are disabled and both list boxes are emptied until
        /// bgworkerOpen_RunWorkerCompleted restores them. A second open while the worker is busy is
        /// ignored.
        /// </summary>
        void btnFileOpen_Click(object sender, EventArgs e)
        {
            if (_prjChanged)
            {
                // Yes runs the save handler. No drops the pending changes and resets the save
                // button colour.
                if (MessageBox.Show("Unsaved datas are exist. Save?", "RendaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    btnSavePrj.PerformClick();
                else
                {
                    _prjChanged = false;
                    ChangeColorSaveButton();
                }
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Resources.Open_Data_File;
            // Project files and the listed raw formats all go to the same worker, where the
            // extension picks the reading path.
            ofd.Filter = string.Format("{0} (*.paf;*.wrd;*.wcd;*.rfd;*.sdo;*.sde;*.wdf)|*.paf;*.wrd;*.wcd;*.rfd;*.sdo;*.sde;*.wdf|{1} (*.*)|*.*", Resources.Data_Files, Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (bgworkerOpen.IsBusy)
                    return;

                smoothProgressBar.Value = 0;
                smoothProgressBar.Visible = true;

                btnFileOpen.Enabled = false;
                btnSavePrj.Enabled = false;
                btnSaveAsPrj.Enabled = false;
                tbDeltaT.Enabled = false;
                btnDeltaTApply.Enabled = false;
                btnGenSeg.Enabled = false;

                panel.Enabled = false;

                lbCycleList.Items.Clear();
                lbSegList.Items.Clear();

                bgworkerOpen.RunWorkerAsync(ofd.FileName);
            }
        }

        /// <summary>
        /// Collects the Index of each selected segment. In the cycle tab these are all segments of
        /// each selected cycle; in the segment tab, the selected segments themselves. Area results
        /// use the list to decide whether to show their fills.
        /// </summary>
        List<int> GetSelectedSegList()
        {
            List<int> selsegs = new List<int>();
            if (tcCycStep.SelectedIndex == 0)
            {
                for (int i = 0; i < lbCycleList.SelectedItems.Count; i++)
                {
                    AnData and = (AnData)lbCycleList.SelectedItems[i];
                    foreach (var s in and.SegAnDataList)
                        selsegs.Add(s.Index);
                }
            }
            else
            {
                for (int i = 0; i < lbSegList.SelectedItems.Count; i++)
                {
                    AnData and = (AnData)lbSegList.SelectedItems[i];
                    selsegs.Add(and.Index);
                }
            }
            return selsegs;
        }

        /// <summary>
        /// Removes the plots and annotations of every saved result from the graph, then empties the
        /// tree. Used before the results of a newly opened file are restored.
        /// </summary>
        void InitResultList()
        {
            for (int i = 0; i < tvResList.Nodes.Count; i++)
            {
                if (tvResList.Nodes[i].Tag is PeakDataSet)
                {
                    PeakDataSet pds = (PeakDataSet)tvResList.Nodes[i].Tag;
                    scGraph.Annotations.Remove(pds.GetAnnotation());
                    scGraph.Plots.Remove(pds.PKDataPlot);
                    scGraph.Plots.Remove(pds.SLPlot);
                    scGraph.Plots.Remove(pds.SLPPlot);
                }
                else if (tvResList.Nodes[i].Tag is AreaDataSet)
                {
                    AreaDataSet ads = (AreaDataSet)tvResList.Nodes[i].Tag;
                    scGraph.Plots.Remove(ads.Seg1Plot);
                    scGraph.Plots.Remove(ads.Seg2Plot);
                    scGraph.Annotations.Remove(ads.AreaAnno);
                }
                else if (tvResList.Nodes[i].Tag is AreaCycDataSet)
                {
                    AreaCycDataSet acs = (AreaCycDataSet)tvResList.Nodes[i].Tag;
                    foreach (var ads in acs.AreaDataSetList)
                    {
                        scGraph.Plots.Remove(ads.Seg1Plot);
                        scGraph.Plots.Remove(ads.Seg2Plot);
                        scGraph.Annotations.Remove(ads.AreaAnno);
                    }
                }
            }
            tvResList.Nodes.Clear();
        }

        /// <summary>
        /// Redraws for a new cycle selection and mirrors it onto the segment list. The tab check
        /// lets only the visible tab's list drive the redraw, so the mirrored selection in the
        /// other list does not start a second pass. _changecycstep keeps cursor moves during the
        /// redraw from redrawing the selection.
        /// </summary>
        void lbCycleList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (tcCycStep.SelectedIndex != 0)
                return;
            if (!_firstInit)
                return;
            _changecycstep = true;

            InitPeakDetected(false);
            DrawGraph();
            SelectSegListBox();
            DrawArea();
            _changecycstep = false;

            EnableDetectButton();
        }
        /// <summary>
        /// Selects each segment of a selected cycle in lbSegList and deselects the segments of
        /// unselected cycles. lbSegList's own handler returns early because the cycle tab is
        /// active.
        /// </summary>
        void SelectSegListBox()
        {
            for (int i = 0; i < lbCycleList.Items.Count; i++)
            {
                if (lbCycleList.SelectedItems.Contains(lbCycleList.Items[i]))
                {
                    foreach (var s in ((AnData)lbCycleList.Items[i]).SegAnDataList)
                    {
                        int ind = lbSegList.Items.IndexOf(s);
                        if (ind >= 0)
                            lbSegList.SetSelected(ind, true);
                    }
                }
                else
                {
                    foreach (var s in ((AnData)lbCycleList.Items[i]).SegAnDataList)
                    {
                        int ind = lbSegList.Items.IndexOf(s);
                        if (ind >= 0)
                            lbSegList.SetSelected(ind, false);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the segment selection into each segment's Selected flag, then selects a cycle
        /// only when all its segments are selected. For example, a cycle with segments 4 and 5 and
        /// only 4 selected is deselected. A cycle without segments counts as fully selected.
        /// </summary>
        void SelectCycListBox()
        {
            for (int i = 0; i < lbSegList.Items.Count; i++)
            {
                AnData s = (AnData)lbSegList.Items[i];
                if (lbSegList.SelectedItems.Contains(lbSegList.Items[i]))
                    s.Selected = true;
                else
                    s.Selected = false;
            }

            for (int i = 0; i < lbCycleList.Items.Count; i++)
            {
                AnData c = (AnData)lbCycleList.Items[i];
                bool f = true;
                foreach (var s in c.SegAnDataList)
                {
                    if (!s.Selected)
                    {
                        f = false;
                    }
                }
                int ind = lbCycleList.Items.IndexOf(c);
                if (ind >= 0)
                    lbCycleList.SetSelected(ind, f);
            }
        }
        /// <summary>
        /// Segment-tab counterpart of lbCycleList_SelectedValueChanged. Here DrawArea runs after
        /// _changecycstep has been cleared.
        /// </summary>
        void lbSegList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (tcCycStep.SelectedIndex != 1)
                return;
            if (!_firstInit)
                return;
            _changecycstep = true;
            
            InitPeakDetected(false);
            DrawGraph(lbSegList);
            SelectCycListBox();

            _changecycstep = false;

            DrawArea();
            EnableDetectButton();
        }

        /// <summary>
        /// Plots the current of all points of the selected items against time or against voltage.
        /// In time mode the range cursors float while InitCursor places them, the selection plot is
        /// redrawn, and then the cursors snap back to the plot. In voltage mode the selection plot,
        /// cursors and peak marks are hidden. An empty selection leaves the graph as it was.
        /// </summary>
        void DrawGraph(ListBox listbox)
        {
            List<PdUnitData> pdlist = new List<PdUnitData>();
            for (int i = 0; i < listbox.SelectedItems.Count; i++)
            {
                AnData and = (AnData)listbox.SelectedItems[i];
                pdlist.AddRange(and.DataList);
            }
            if (pdlist.Count == 0)
                return;

            if (!_vmode)
            {
                SaveAnnoCaptionPos();

                List<double> xlist = pdlist.Select(x => x.Time).ToList();
                List<double> ylist = pdlist.Select(x => x.Current).ToList();
                SetRange(xlist, ylist);
                // scPlotData.Tag holds the points behind the drawn curve. DrawSelPlot and
                // btnAddResList_Click read it back.
                scPlotData.Tag = pdlist;
                scPlotData.PlotXY(xlist.ToArray(), ylist.ToArray());
                _rngCursor.Cursor1.SnapMode = CursorSnapMode.Floating;
                _rngCursor.Cursor2.SnapMode = CursorSnapMode.Floating;
                InitCursor(xlist, ylist);

                DrawSelPlot();

                _rngCursor.Cursor1.SnapMode = CursorSnapMode.ToPlot;
                _rngCursor.Cursor2.SnapMode = CursorSnapMode.ToPlot;
                _rngCursor.Visible(_showDetectCursor);
                _basCursor.Visible(_showDetectCursor);
            }
            else
            {
                SaveAnnoCaptionPos();

                var xlist = pdlist.Select(x => x.Voltage).ToList();
                var ylist = pdlist.Select(x => x.Current).ToList();

                SetRange(xlist, ylist);

                scPlotData.Tag = pdlist;
                scPlotData.PlotXY(xlist.ToArray(), ylist.ToArray());

                scPlotSelData.ClearData();

                _rngCursor.Visible(false);
                _basCursor.Visible(false);
                InitPeakDetected(false);
                _peakAnno.Visible = false;
            }
            ResetPeakAnnotation(pdlist);
        }

        /// <summary>
        /// Same drawing as DrawGraph(ListBox), but takes the list box from the selected tab: index
        /// 0 is the cycle list, any other index the segment list.
        /// </summary>
        void DrawGraph()
        {
            ListBox listbox = tcCycStep.SelectedIndex == 0 ? lbCycleList : lbSegList;
            List<PdUnitData> pdlist = new List<PdUnitData>();
            for (int i = 0; i < listbox.SelectedItems.Count; i++)
            {
                AnData and = (AnData)listbox.SelectedItems[i];
                pdlist.AddRange(and.DataList);
            }
            if (pdlist.Count == 0)
                return;

            if (!_vmode)
            {
                SaveAnnoCaptionPos();

                var xlist = pdlist.Select(x => x.Time).ToList();
                var ylist = pdlist.Select(x => x.Current).ToList();

                SetRange(xlist, ylist);

                scPlotData.Tag = pdlist;
                scPlotData.PlotXY(xlist.ToArray(), ylist.ToArray());
                _rngCursor.Cursor1.SnapMode = CursorSnapMode.Floating;
                _rngCursor.Cursor2.SnapMode = CursorSnapMode.Floating;
                InitCursor(xlist, ylist);

                DrawSelPlot();

                _rngCursor.Cursor1.SnapMode = CursorSnapMode.ToPlot;
                _rngCursor.Cursor2.SnapMode = CursorSnapMode.ToPlot;
                _rngCursor.Visible(_showDetectCursor);
                _basCursor.Visible(_showDetectCursor);
            }
            else
            {
                SaveAnnoCaptionPos();
                
                var xlist = pdlist.Select(x => x.Voltage).ToList();
                var ylist = pdlist.Select(x => x.Current).ToList();

                SetRange(xlist, ylist);

                scPlotData.Tag = pdlist;
                scPlotData.PlotXY(xlist.ToArray(), ylist.ToArray());
                
                scPlotSelData.ClearData();
                
                _rngCursor.Visible(false);
                _basCursor.Visible(false);
                InitPeakDetected(false);
                _peakAnno.Visible = false;
            }
            ResetPeakAnnotation(pdlist);
        }
        /// <summary>
        /// Fixes both axes to the data span plus 2% on each side. For example, times from 0 to 10 s
        /// give an X range of -0.2 to 10.2. A constant series gives a zero-width range.
        /// </summary>
        void SetRange(List<double> dxlist, List<double> dylist)
        {
            double dmax = dxlist.Max();
            double dmin = dxlist.Min();
            double distance = Math.Abs(dmax - dmin) * 0.02;
            xAxis1.Range = new NationalInstruments.UI.Range(dmin - distance, dmax + distance);

            dmax = dylist.Max();
            dmin = dylist.Min();
            distance = Math.Abs(dmax - dmin) * 0.02;
            yAxis1.Range = new NationalInstruments.UI.Range(dmin - distance, dmax + distance);
        }
        /// <summary>
        /// Lets each saved peak keep its caption position before the plot is replaced.
        /// </summary>
        void SaveAnnoCaptionPos()
        {
            for (int i = 0; i < tvResList.Nodes.Count; i++)
            {
                if (tvResList.Nodes[i].Tag is PeakDataSet)
                {
                    PeakDataSet pds = (PeakDataSet)tvResList.Nodes[i].Tag;
                    pds.SaveAnnoCaptionPos(!_vmode);
                }
            }
        }

        /// <summary>
        /// Refreshes saved results for the new drawing. Peaks reposition their marks against
        /// datalist. Area results are told whether exactly one cycle is shown in the cycle tab (the
        /// segment tab always counts as single) and which segment indices are selected. Caption
        /// reset is turned off only for projects of version 1.0.0.0.
        /// </summary>
        void ResetPeakAnnotation(List<PdUnitData> datalist)
        {
            bool single = true;
            if (tcCycStep.SelectedIndex == 0 && lbCycleList.SelectedItems.Count != 1)
                single = false;

            var selsegs = GetSelectedSegList();
            
            for (int i = 0; i < tvResList.Nodes.Count; i++)
            {
                if (tvResList.Nodes[i].Tag is PeakDataSet)
                {
                    PeakDataSet pds = (PeakDataSet)tvResList.Nodes[i].Tag;
                    bool captionresetenable = _peakAnPrj == null || _peakAnPrj.Version != "1.0.0.0" ? true : false;

                    pds.ResetAnnotation(datalist, _vmode, captionresetenable);

                } else if (tvResList.Nodes[i].Tag is AreaDataSet)
                {
                    AreaDataSet ads = (AreaDataSet)tvResList.Nodes[i].Tag;
                    ads.ResetGraph(single, selsegs, _vmode);
                } else if (tvResList.Nodes[i].Tag is AreaCycDataSet)
                {
                    AreaCycDataSet acs = (AreaCycDataSet)tvResList.Nodes[i].Tag;
                    acs.ResetGraph(single, selsegs, _vmode);
                }
            }
        }
        /// <summary>
        /// Places the range cursors on the first and last plotted points, and the baseline cursors
        /// on the samples nearest 30% and 70% of the X span. For example, times from 0 to 10 s aim
        /// at 3 s and 7 s. Only samples before the last are searched, and on ties the earlier
        /// sample wins. Snapping is off during the moves so the positions are taken as given.
        /// </summary>
        public void InitCursor(List<double> xlist, List<double> ylist)
        {
            _rngCursor.Cursor1.SnapMode = CursorSnapMode.Floating;
            _rngCursor.Cursor2.SnapMode = CursorSnapMode.Floating;

            _basCursor.Cursor1.SnapMode = CursorSnapMode.Floating;
            _basCursor.Cursor2.SnapMode = CursorSnapMode.Floating;

            double distance = Math.Abs(xlist.Max() - xlist.Min());
            double[] x = scPlotData.GetXData();
            double[] y = scPlotData.GetYData();
            _rngCursor.Cursor1.XPosition = x.First();
            _rngCursor.Cursor1.YPosition = y.First();
            _rngCursor.Cursor2.XPosition = x.Last();
            _rngCursor.Cursor2.YPosition = y.Last();

            double newx1 = xlist.Min() + distance * 0.3;
            double newx2 = xlist.Max() - distance * 0.3;
            double min1 = double.MaxValue;
            double min2 = double.MaxValue;
            int inx1 = 0;
            int inx2 = 0;
            for (int i = 0; i < xlist.Count - 1; i++)
            {
                double c1 = Math.Abs(xlist[i] - newx1);
                double c2 = Math.Abs(xlist[i] - newx2);
                if (Math.Min(min1, c1) < min1)
                {
                    inx1 = i;
                    min1 = c1;
                }
                if (Math.Min(min2, c2) < min2)
                {
                    inx2 = i;
                    min2 = c2;
                }
            }
            _basCursor.Cursor1.XPosition = xlist[inx1];
            _basCursor.Cursor1.YPosition = ylist[inx1];
            _basCursor.Cursor2.XPosition = xlist[inx2];
            _basCursor.Cursor2.YPosition = ylist[inx2];

            _rngCursor.Visible(true);
            _basCursor.Visible(true);

            _rngCursor.Cursor1.SnapMode = CursorSnapMode.ToPlot;
            _rngCursor.Cursor2.SnapMode = CursorSnapMode.ToPlot;

            _basCursor.Cursor1.SnapMode = CursorSnapMode.ToPlot;
            _basCursor.Cursor2.SnapMode = CursorSnapMode.ToPlot;
        }

        /// <summary>
        /// Redraws the selected span after a range cursor moves, but not before the first fill or
        /// while a selection change is being applied.
        /// </summary>
        void RangeCursor_AfterMove(object sender, AfterMoveXYCursorEventArgs e)
        {
            if (!_firstInit)
                return;

            if (_changecycstep)
                return;

            DrawSelPlot();
        }
        /// <summary>
        /// Collects the points of scPlotData.Tag whose time lies between the two range cursors, in
        /// either order. It stores them on scPlotSelData.Tag for DetectPeak and plots them.
        /// </summary>
        public void DrawSelPlot()
        {
            List<PdUnitData> dataList = (List<PdUnitData>)scPlotData.Tag;
            List<PdUnitData> selList = new List<PdUnitData>();
            double min = Math.Min(_rngCursor.Cursor1.XPosition, _rngCursor.Cursor2.XPosition);
            double max = Math.Max(_rngCursor.Cursor1.XPosition, _rngCursor.Cursor2.XPosition);
            for (int i = 0; i < dataList.Count; i++)
            {
                if (dataList[i].Time >= min && dataList[i].Time <= max)
                    selList.Add(dataList[i]);
            }
            scPlotSelData.Tag = selList;
            scPlotSelData.PlotXY(selList.Select(t => t.Time).ToArray(), selList.Select(i => i.Current).ToArray());
        }
        /// <summary>
        /// Runs DetectPeak and lists its values in engineering notation. The result waits in
        /// lbCurrPeakRes.Tag until btnAddResList_Click saves it. A failed detection empties the
        /// list but leaves Tag as it was.
        /// </summary>
        void btnAddDetect_Click(object sender, EventArgs e)
        {
            lbCurrPeakRes.Items.Clear();
            var peakDataset = DetectPeak();
            if (peakDataset != null)
            {
                string pisl = CoTypeString.ToEngineeringNotationII(peakDataset.PeakData.PeakSI, "", "A");
                string pifl = CoTypeString.ToEngineeringNotationII(peakDataset.PeakData.PeakFI, "", "A");
                string pvsl = CoTypeString.ToEngineeringNotationII(peakDataset.PeakData.PeakSV, "", "V");
                string pvfl = CoTypeString.ToEngineeringNotationII(peakDataset.PeakData.PeakFV, "", "V");
                string pi = CoTypeString.ToEngineeringNotationII(peakDataset.PeakData.PeakI, "", "A");
                string pas = CoTypeString.ToEngineeringNotationII(peakDataset.PeakData.AreaS, "", "C");
                string pa0 = CoTypeString.ToEngineeringNotationII(peakDataset.PeakData.Area0A, "", "C");

                lbCurrPeakRes.Items.Add(string.Format("Peak I(BL Slope) : {0}", pisl));
                lbCurrPeakRes.Items.Add(string.Format("Peak I(BL Flat) : {0}", pifl));
                lbCurrPeakRes.Items.Add(string.Format("Peak V(BL Slope) : {0}", pvsl));
                lbCurrPeakRes.Items.Add(string.Format("Peak V(BL Flat) : {0}", pvfl));
                lbCurrPeakRes.Items.Add(string.Format("Peak I(zero current) : {0}", pi));
                lbCurrPeakRes.Items.Add(string.Format("Peak area(BL Slope) : {0}", pas));
                lbCurrPeakRes.Items.Add(string.Format("Peak area(0A) : {0}", pa0));

                lbCurrPeakRes.Tag = peakDataset;
            }
        }
        /// <summary>
        /// Measures one peak inside the range cursors. Against a sloped baseline through the two
        /// baseline cursors, the peak is the point farthest from that line. A flat baseline at the
        /// Y of the leftmost baseline cursor gives a second farthest point. The area is taken over
        /// the run of points around the peak that stay on the same side of the sloped line. Any
        /// exception, including a failed parse of tbDeltaT, returns null.
        /// </summary>
        PeakDataSet DetectPeak()
        {
            PeakDataSet peakDateSet = null;
            try
            {
                List<PdUnitData> dataList = (List<PdUnitData>)scPlotSelData.Tag;
                List<PdUnitData> bgBasList = new List<PdUnitData>();
                List<PdUnitData> flBasList = new List<PdUnitData>();
                List<PdUnitData> dataPeakList = new List<PdUnitData>();
                List<PdUnitData> bgPeakList = new List<PdUnitData>();
                int peakInx = 0;
                int currInx = 0;
                double maxDist = 0;

                double bgBasX1 = _basCursor.Cursor1.XPosition;
                double bgBasY1 = _basCursor.Cursor1.YPosition;
                double bgBasX2 = _basCursor.Cursor2.XPosition;
                double bgBasY2 = _basCursor.Cursor2.YPosition;

                double minX = Math.Min(_rngCursor.Cursor1.XPosition, _rngCursor.Cursor2.XPosition);
                double maxX = Math.Max(_rngCursor.Cursor1.XPosition, _rngCursor.Cursor2.XPosition);

                // The sloped baseline y = m(t - x1) + y1 is evaluated at every selected time. For
                // example, cursors at (1 s, 2 µA) and (3 s, 4 µA) give m = 1 µA/s and 3 µA at 2 s.
                // When both cursors share an X, the list stays empty, the indexing below throws,
                // and the method returns null.
                if (bgBasX1 != bgBasX2)
                {
                    double m = (bgBasY2 - bgBasY1) / (bgBasX2 - bgBasX1);
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        double fx = m * (dataList[i].Time - bgBasX1) + bgBasY1;
                        PdUnitData pu = new PdUnitData(dataList[i].Time, fx, dataList[i].Voltage);
                        bgBasList.Add(pu);
                        if (maxDist < Math.Abs(dataList[i].Current - fx))
                        {
                            maxDist = Math.Abs(dataList[i].Current - fx);
                            peakInx = i;
                        }
                    }
                    scPlotBaseLine.Tag = bgBasList;
                    scPlotBaseLine.PlotXY(bgBasList.Select(x => x.Time).ToArray(), bgBasList.Select(x => x.Current).ToArray());
                    scPlotBaseLine.Visible = true;
                }

                // Two-point segment from the baseline up to the peak, drawn as the peak marker.
                var peakPointList = new List<PdUnitData>();
                PdUnitData p0 = new PdUnitData(bgBasList[peakInx].Time, bgBasList[peakInx].Current, bgBasList[peakInx].Voltage);
                PdUnitData p1 = new PdUnitData(dataList[peakInx].Time, dataList[peakInx].Current, dataList[peakInx].Voltage);
                peakPointList.Add(p0);
                peakPointList.Add(p1);
                scPlotPeak.PlotXY(peakPointList.Select(x => x.Time).ToArray(), peakPointList.Select(x => x.Current).ToArray());
                scPlotPeak.Visible = true;

                // Flat baseline at the Y of whichever baseline cursor lies further left; currInx
                // becomes the point farthest from it. This baseline is built only when the sloped
                // baseline was.
                maxDist = 0;
                double flBasY1 = _basCursor.Cursor1.YPosition;
                if (_basCursor.Cursor1.XPosition > _basCursor.Cursor2.XPosition)
                    flBasY1 = _basCursor.Cursor2.YPosition;
                if (bgBasX1 != bgBasX2)
                {
                    var dis = new List<double>();
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        PdUnitData pu = new PdUnitData(dataList[i].Time, flBasY1, dataList[i].Voltage);
                        flBasList.Add(pu);
                        if (maxDist < Math.Abs(dataList[i].Current - flBasY1))
                        {
                            maxDist = Math.Abs(dataList[i].Current - flBasY1);
                            currInx = i;
                        }
                    }
                    scPlotFlatLine.Tag = flBasList;
                    scPlotFlatLine.PlotXY(flBasList.Select(x => x.Time).ToArray(), flBasList.Select(x => x.Current).ToArray());
                    scPlotFlatLine.Visible = true;
                }

                double x1 = _basCursor.Cursor1.XPosition;
                double x2 = _basCursor.Cursor2.XPosition;

                // Walks out from the peak in both directions while the curve stays on the same
                // side of the sloped baseline. It stops before the first sign change, or after a
                // point lying exactly on the line. bgPeakList receives the measured points and
                // dataPeakList the matching baseline points. Each of the three cursor-position
                // cases runs the same walk.
                if (x1 < dataList[peakInx].Time && x2 < dataList[peakInx].Time)
                {
                    bool sg1 = (dataList[peakInx].Current - bgBasList[peakInx].Current) >= 0 ? true : false;
                    // The backward loop starts at the peak itself, so the forward loop begins one
                    // point after it.
                    for (int i = peakInx; i >= 0; i--)
                    {
                        bool sg2 = (dataList[i].Current - bgBasList[i].Current) >= 0 ? true : false;
                        if (sg1 != sg2)
                            break;
                        bgPeakList.Add(dataList[i]);
                        dataPeakList.Add(bgBasList[i]);
                        if (dataList[i].Current == bgBasList[i].Current)
                            break;
                    }
                    if (peakInx < dataList.Count - 1)
                    {
                        for (int i = peakInx + 1; i < dataList.Count; i++)
                        {
                            bool sg2 = (dataList[i].Current - bgBasList[i].Current) >= 0 ? true : false;
                            if (sg1 != sg2)
                                break;
                            bgPeakList.Add(dataList[i]);
                            dataPeakList.Add(bgBasList[i]);
                            if (dataList[i].Current == bgBasList[i].Current)
                                break;
                        }
                    }
                }
                else if (x1 > dataList[peakInx].Time && x2 > dataList[peakInx].Time)
                {
                    bool sg1 = (dataList[peakInx].Current - bgBasList[peakInx].Current) >= 0 ? true : false;
                    for (int i = peakInx; i >= 0; i--)
                    {
                        bool sg2 = (dataList[i].Current - bgBasList[i].Current) >= 0 ? true : false;
                        if (sg1 != sg2)
                            break;
                        bgPeakList.Add(dataList[i]);
                        dataPeakList.Add(bgBasList[i]);
                        if (dataList[i].Current == bgBasList[i].Current)
                            break;
                    }
                    if (peakInx < dataList.Count - 1)
                    {
                        for (int i = peakInx + 1; i < dataList.Count; i++)
                        {
                            bool sg2 = (dataList[i].Current - bgBasList[i].Current) >= 0 ? true : false;
                            if (sg1 != sg2)
                                break;
                            bgPeakList.Add(dataList[i]);
                            dataPeakList.Add(bgBasList[i]);
                            if (dataList[i].Current == bgBasList[i].Current)
                                break;
                        }
                    }
                }
                else
                {
                    bool sg1 = (dataList[peakInx].Current - bgBasList[peakInx].Current) >= 0 ? true : false;
                    for (int i = peakInx; i >= 0; i--)
                    {
                        bool sg2 = (dataList[i].Current - bgBasList[i].Current) >= 0 ? true : false;
                        if (sg1 != sg2)
                            break;
                        bgPeakList.Add(dataList[i]);
                        dataPeakList.Add(bgBasList[i]);
                        if (dataList[i].Current == bgBasList[i].Current)
                            break;
                    }
                    if (peakInx < dataList.Count - 1)
                    {
                        for (int i = peakInx + 1; i < dataList.Count; i++)
                        {
                            bool sg2 = (dataList[i].Current - bgBasList[i].Current) >= 0 ? true : false;
                            if (sg1 != sg2)
                                break;
                            bgPeakList.Add(dataList[i]);
                            dataPeakList.Add(bgBasList[i]);
                            if (dataList[i].Current == bgBasList[i].Current)
                                break;
                        }
                    }
                }
                // The backward walk adds points in reverse order, so both lists are sorted by time
                // before integrating.
                bgPeakList = bgPeakList.OrderBy(x => x.Time).ToList();
                dataPeakList = dataPeakList.OrderBy(x => x.Time).ToList();

                double[] y1 = bgPeakList.Select(x => x.Current).ToArray();
                double[] y2 = dataPeakList.Select(x => x.Current).ToArray();

                double _deltaT = double.Parse(tbDeltaT.Text);

                // Moves both series to one side of zero before integrating. For a peak above the
                // baseline, any negative value lifts both series by the magnitude of the lowest
                // value; for a peak below it, any positive value lowers both by the highest. For
                // example, a y1 minimum of -2 and a y2 minimum of -1 add 2 to every value.
                if (dataList[peakInx].Current > bgBasList[peakInx].Current)
                {
                    if (y1.Min() < 0 || y2.Min() < 0)
                    {
                        double minval = Math.Abs(Math.Min(y1.Min(), y2.Min()));
                        for (int i = 0; i < y1.Length; i++)
                            y1[i] = y1[i] + minval;
                        for (int i = 0; i < y2.Length; i++)
                            y2[i] = y2[i] + minval;
                    }
                }
                else if (dataList[peakInx].Current < bgBasList[peakInx].Current)
                {
                    if (y1.Max() > 0 || y2.Max() > 0)
                    {
                        double minval = Math.Abs(Math.Max(y1.Max(), y2.Max()));
                        for (int i = 0; i < y1.Length; i++)
                            y1[i] = y1[i] - minval;
                        for (int i = 0; i < y2.Length; i++)
                            y2[i] = y2[i] - minval;
                    }
                }

                // Integrates each series with the interval from tbDeltaT; the last element of each
                // running integral is its total. AreaS below is the measured total minus the
                // baseline total.
                double[] z1 = SignalProcessing.Integrate(y1, _deltaT, y1[0], y1[y1.Length - 1]);
                double[] z2 = SignalProcessing.Integrate(y2, _deltaT, y2[0], y2[y2.Length - 1]);

                scPlotArea1.PlotXY(bgPeakList.Select(x => x.Time).ToArray(), bgPeakList.Select(x => x.Current).ToArray());
                scPlotArea2.PlotXY(dataPeakList.Select(x => x.Time).ToArray(), dataPeakList.Select(x => x.Current).ToArray());

                var peakPointFList = new List<PdUnitData>();
                PdUnitData pf0 = new PdUnitData(flBasList[currInx].Time, flBasList[currInx].Current, flBasList[currInx].Voltage);
                PdUnitData pf1 = new PdUnitData(dataList[currInx].Time, dataList[currInx].Current, dataList[currInx].Voltage);
                peakPointFList.Add(pf0);
                peakPointFList.Add(pf1);
                scPlotPeakF.PlotXY(peakPointFList.Select(x => x.Time).ToArray(), peakPointFList.Select(x => x.Current).ToArray());
                scPlotPeakF.Visible = true;

                // Area0A integrates the raw current of the whole selection against zero; the
                // running integral is also plotted on scPlotCV.
                double[] z3 = dataList.Select(x => x.Current).ToArray();
                double[] z4 = SignalProcessing.Integrate(z3, _deltaT, z3.First(), z3.Last());
                scPlotCV.PlotXY(dataList.Select(x => x.Time).ToArray(), z4);

                peakDateSet = new PeakDataSet();
                // The cycle comes from the cycle last-time map and the segment from the resampled
                // segment list. Each is -1 when no entry matches.
                peakDateSet.PeakData.Cycle = GetCycNo(_cycLastTimeDict, dataList[peakInx].Time);
                peakDateSet.PeakData.Segment = GetStepNo(dataList[peakInx].Time);
                // Peak time, current and voltage come from the sloped-baseline peak point, and
                // PeakSI subtracts the baseline there. PeakFI and PeakFV come from the
                // flat-baseline point instead.
                peakDateSet.PeakData.PeakT = dataList[peakInx].Time;
                peakDateSet.PeakData.PeakI = dataList[peakInx].Current;
                peakDateSet.PeakData.PeakSV = dataList[peakInx].Voltage;
                peakDateSet.PeakData.PeakSI = peakDateSet.PeakData.PeakI - bgBasList[peakInx].Current;
                peakDateSet.PeakData.PeakFI = dataList[currInx].Current - flBasList[currInx].Current;
                peakDateSet.PeakData.PeakFV = dataList[currInx].Voltage;
                peakDateSet.PeakData.AreaS = z1[z1.Length - 1] - z2[z2.Length - 1];
                peakDateSet.PeakData.Area0A = z4.Last();
                peakDateSet.PeakData.PKDataList = bgPeakList;
                peakDateSet.PeakData.SLDataList = dataPeakList;
                peakDateSet.PeakData.SLPeakDataList = peakPointList;

                // The shared peak annotation marks the detection until it is saved or cleared.
                _peakAnno.Visible = true;
                _peakAnno.XPosition = dataList[peakInx].Time;
                _peakAnno.YPosition = dataList[peakInx].Current;
                _peakAnno.Caption = string.Format("Peak I(BL Slope) : {0}", CoTypeString.ToEngineeringNotation(peakDateSet.PeakData.PeakSI, "", "A", 3));
            }
            catch (Exception)
            {
                return null;
            }
            return peakDateSet;
        }
        /// <summary>
        /// Collects saved peaks whose Segment equals either index.
        /// </summary>
        List<PeakDataSet> GetPeakDataBySeg(int seg1, int seg2)
        {
            List<PeakDataSet> pds = new List<PeakDataSet>();
            for (int i = 0; i < tvResList.Nodes.Count; i++)
            {
                if (tvResList.Nodes[i].Tag is PeakDataSet)
                {
                    var p = (PeakDataSet)tvResList.Nodes[i].Tag;
                    if (p.PeakData.Segment == seg1 || p.PeakData.Segment == seg2)
                        pds.Add(p);
                }
            }
            return pds;
        }
        /// <summary>
        /// Integrates the current of each segment over the grid interval and takes the absolute
        /// difference of the two totals as the CV area. The absolute areas of saved peaks in those
        /// two segments add up to PeakArea, and the remainder is BgArea. For example, totals of 5
        /// mC and 2 mC give 3 mC; saved peaks of 1 mC and -0.5 mC give 1.5 mC, leaving 1.5 mC. cyc
        /// stays -1 for a pair chosen by hand.
        /// </summary>
        AreaDataSet DetectArea(AnData and1, AnData and2, int cyc = -1)
        {
            AreaDataSet areaDateSet = null;
            try
            {
                double _deltaT = double.Parse(tbDeltaT.Text);

                double[] y1 = and1.DataList.Select(x => x.Current).ToArray();
                double z1 = SignalProcessing.Integrate(y1, _deltaT, y1.First(), y1.Last()).Last();

                double[] y2 = and2.DataList.Select(x => x.Current).ToArray();
                double z2 = SignalProcessing.Integrate(y2, _deltaT, y2.First(), y2.Last()).Last();

                double z = 0;
                if (z1 > z2)
                    z = z1 - z2;
                else if (z1 < z2)
                    z = z2 - z1;

                var peaklist = GetPeakDataBySeg(and1.Index, and2.Index);
                double s = 0;
                for (int i = 0; i < peaklist.Count; i++)
                    s += Math.Abs(peaklist[i].PeakData.AreaS);

                areaDateSet = new AreaDataSet();
                areaDateSet.AreaData.Cycle = cyc;
                areaDateSet.AreaData.AreaCV = z;
                areaDateSet.AreaData.PeakArea = s;
                areaDateSet.AreaData.BgArea = z - s;
                areaDateSet.AreaData.Segment1 = and1.Index;
                areaDateSet.AreaData.Segment2 = and2.Index;
                areaDateSet.AreaData.Seg1DataList = and1.DataList;
                areaDateSet.AreaData.Seg2DataList = and2.DataList;
            }
            catch (Exception)
            {
                return null;
            }
            return areaDateSet;
        }
        /// <summary>
        /// Re-reads the data file named in tbFileName on the UI thread and resamples it with a
        /// validated positive interval. btnGenSeg shares this handler and also regenerates
        /// voltage-based segments and sets _reGenSegment. Saved results stay in the tree; only the
        /// lists and the graph are redrawn.
        /// </summary>
        void btnDeltaTApply_Click(object sender, EventArgs e)
        {
            double dt = -1;
            if (double.TryParse(tbDeltaT.Text, out dt))
            {
                if(dt <= 0)
                {
                    MessageBox.Show("The DelaT must be a number greater than zero", "Peak Detector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("The DelaT must be a number", "Peak Detector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The interval controls are disabled while a project is loaded, so this path normally
            // reads a raw data file.
            var datalist = LoadFile(tbFileName.Text);
            if (datalist == null)
            {
                MessageBox.Show("No data", "RendaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            int stat = 0;
            if (sender.Equals(btnGenSeg))
            {
                stat = Interpolration(datalist, dt, false, true);
                _reGenSegment = true;
            }
            else
                stat = Interpolration(datalist, dt, false, false);
            // On success the lists are refilled, everything is selected again, and the panel is
            // enabled.
            if (stat == 0)
            {
                UpdateCycle(_cycAnDataList);
                UpdateSegment(_cycAnDataList);
                DrawGraph();
                panel.Enabled = true;
            }
            else if (stat == -1)
                MessageBox.Show("The number of data per segment must be at least 5. Decrease the Delta T value.", "RendaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (stat == -2)
                MessageBox.Show("An error occurred while reading the file. Contact program manager.", "RendaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Right click cycles the default interaction from ZoomXY to ZoomAroundPoint to None and
        /// back to ZoomXY; any other mode goes to ZoomXY. Middle click autoscales to undo zoom and
        /// pan, then fixes both axes at the new range.
        /// </summary>
        void scGraph_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (scGraph.InteractionModeDefault == GraphDefaultInteractionMode.ZoomXY)
                    scGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomAroundPoint;
                else if (scGraph.InteractionModeDefault == GraphDefaultInteractionMode.ZoomAroundPoint)
                    scGraph.InteractionModeDefault = GraphDefaultInteractionMode.None;
                else if (scGraph.InteractionModeDefault == GraphDefaultInteractionMode.None)
                    scGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
                else
                    scGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
            }
            if (e.Button == MouseButtons.Middle)
            {
                xAxis1.Mode = AxisMode.AutoScaleLoose;
                yAxis1.Mode = AxisMode.AutoScaleLoose;
                scGraph.ResetZoomPan();
                xAxis1.Mode = AxisMode.Fixed;
                yAxis1.Mode = AxisMode.Fixed;
            }
        }

        /// <summary>
        /// Saves the pending peak. It gets the next index and colour, and its tree node, annotation
        /// and three plots are added; then the temporary detection marks are cleared. AddPlot with
        /// false appends these plots tagged "Area", so area fills added later are inserted ahead of
        /// them.
        /// </summary>
        void btnAddResList_Click(object sender, EventArgs e)
        {
            if (lbCurrPeakRes.Tag == null)
            {
                MessageBox.Show("No detected data", "Peak Detector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PeakDataSet pds = (PeakDataSet)lbCurrPeakRes.Tag;
            pds.Init(_peakIndex++, _colorList[_colorIndex++]);
            
            pds.SetPeakNode();
            tvResList.Nodes.Add(pds.GetNode());

            scGraph.Annotations.Add(pds.GetAnnotation());
            AddPlot(pds.PKDataPlot, false);
            AddPlot(pds.SLPlot, false);
            AddPlot(pds.SLPPlot, false);
            InitPeakDetected(false);

            // The saved peak's marks are placed against the points currently drawn.
            List<PdUnitData> dataList = (List<PdUnitData>)scPlotData.Tag;

            bool captionresetenable = _peakAnPrj == null || _peakAnPrj.Version != "1.0.0.0" ? true : false;
            pds.ResetAnnotation(dataList, _vmode, captionresetenable);

            lbCurrPeakRes.Tag = null;
            lbCurrPeakRes.Items.Clear();
            if (_colorIndex > _colorList.Count - 1)
                _colorIndex = 0;
            _prjChanged = true;
            ChangeColorSaveButton();
        }
        /// <summary>
        /// Clears the temporary detection plots and hides the peak annotation. With all true it
        /// also drops the pending result shown in lbCurrPeakRes.
        /// </summary>
        void InitPeakDetected(bool all = false)
        {
            scPlotBaseLine.ClearData();
            scPlotFlatLine.ClearData();
            scPlotPeak.ClearData();
            scPlotArea1.ClearData();
            scPlotArea2.ClearData();
            scPlotPeakF.ClearData();
            _peakAnno.Visible = false;
            if (all)
            {
                lbCurrPeakRes.Items.Clear();
                lbCurrPeakRes.Tag = null;
            }
        }
        /// <summary>
        /// Clears the temporary area fill and hides the area annotation. With all true it also
        /// empties the result text and removes the plots and annotations of a pending cycle-area
        /// result from the graph.
        /// </summary>
        void InitAreaDetected(bool all = false)
        {
            scPlotAreaCV1.ClearData();
            scPlotAreaCV2.ClearData();
            _areaAnno.Visible = false;
            if (all)
            {
                lbCurrAreaCVRes.Items.Clear();
                if (lbCurrAreaCVRes.Tag is AreaCycDataSet)
                {
                    AreaCycDataSet acds = (AreaCycDataSet)lbCurrAreaCVRes.Tag;
                    foreach (var ads in acds.AreaDataSetList)
                    {
                        if (scGraph.Plots.Contains(ads.Seg1Plot))
                        {
                            ads.Seg1Plot.ClearData();
                            scGraph.Plots.Remove(ads.Seg1Plot);
                        }
                        if (scGraph.Plots.Contains(ads.Seg2Plot))
                        {
                            ads.Seg2Plot.ClearData();
                            scGraph.Plots.Remove(ads.Seg2Plot);
                        }
                        if (scGraph.Annotations.Contains(ads.AreaAnno))
                            scGraph.Annotations.Remove(ads.AreaAnno);
                    }
                }
            }
            // The pending area result is dropped even when all is false, so callers that still
            // need it must keep their own reference.
            lbCurrAreaCVRes.Tag = null;
        }

        /// <summary>
        /// Toggles between current against time and current against voltage, then redraws the shown
        /// list, the area fill and the button states.
        /// </summary>
        void btnGraphMode_Click(object sender, EventArgs e)
        {
            if (_vmode)
            {
                _vmode = false;
                xAxis1.Caption = "Time(s)";
                xAxis1.CaptionForeColor = Color.Black;
                btnGraphMode.Text = "I vs V";
            }
            else
            {
                _vmode = true;
                xAxis1.Caption = "Voltage(V)";
                xAxis1.CaptionForeColor = Color.Red;
                btnGraphMode.Text = "I vs T";
            }
            if (tcCycStep.SelectedIndex == 0)
                DrawGraph(lbCycleList);
            else
                DrawGraph(lbSegList);
            DrawArea();
            EnableDetectButton();
        }

        /// <summary>
        /// Detect Area needs voltage mode plus one of two selections: in the cycle tab, a single
        /// selected cycle with exactly two segments; in the segment tab, two selected segments next
        /// to each other in the list. For example, selected indices 3 and 4 enable it, while 3 and
        /// 5 do not. Detect Peak is enabled only in time mode.
        /// </summary>
        void EnableDetectButton()
        {
            if (tcCycStep.SelectedIndex != 1)
            {
                if (lbCycleList.SelectedItems.Count == 1 && _vmode)
                {
                    AnData cyc = (AnData)lbCycleList.SelectedItems[0];
                    btnDetectArea.Enabled = cyc.SegAnDataList != null && cyc.SegAnDataList.Count == 2;
                }
                else
                    btnDetectArea.Enabled = false;
            }
            else
            {
                if (lbSegList.SelectedIndices.Count == 2 && _vmode)
                {
                    int seg1 = lbSegList.SelectedIndices[0];
                    int seg2 = lbSegList.SelectedIndices[1];
                    btnDetectArea.Enabled = Math.Abs(seg1 - seg2) == 1 ? true : false;
                }
                else
                    btnDetectArea.Enabled = false;
            }
            btnDetectPeak.Enabled = !_vmode;
        }

        /// <summary>
        /// Draws the pending single area fill when it applies; a cycle-area result is handed to
        /// DrawAreaCV instead. Otherwise the fill shows only when all of these hold: voltage mode,
        /// one cycle or the segment tab, exactly two selected segments, and both of the result's
        /// segments among them.
        /// </summary>
        void DrawArea()
        {
            bool single = true;
            if (tcCycStep.SelectedIndex == 0 && lbCycleList.SelectedItems.Count != 1)
                single = false;

            var selsegs = GetSelectedSegList();

            if (lbCurrAreaCVRes.Tag == null)
                return;

            AreaDataSet ads = null;
            if (lbCurrAreaCVRes.Tag is AreaDataSet)
                ads = (AreaDataSet)lbCurrAreaCVRes.Tag;
            else if (lbCurrAreaCVRes.Tag is AreaCycDataSet)
            {
                DrawAreaCV();
                return;
            }
            
            if (!single || selsegs.Count != 2)
            {
                scPlotAreaCV1.ClearData();
                scPlotAreaCV2.ClearData();
                _areaAnno.Visible = false;
            }
            else
            {
                if (!selsegs.Contains(ads.AreaData.Segment1) || !selsegs.Contains(ads.AreaData.Segment2))
                {
                    scPlotAreaCV1.ClearData();
                    scPlotAreaCV2.ClearData();
                    _areaAnno.Visible = false;
                    return;
                }
                // Both segments are sorted by voltage. The second is closed with the first's end
                // points so the fill between the two curves has no open ends. The caption is
                // placed at the mean of the two curves' mean points, shifted by a fixed offset.
                if (_vmode)
                {
                    var seg1List = ads.AreaData.Seg1DataList.OrderBy(x => x.Voltage).ToList();
                    List<double> ylist1 = seg1List.Select(x => x.Voltage).ToList();
                    List<double> zlist1 = seg1List.Select(x => x.Current).ToList();

                    var seg2List = ads.AreaData.Seg2DataList.OrderBy(x => x.Voltage).ToList();
                    List<double> ylist2 = seg2List.Select(x => x.Voltage).ToList();
                    List<double> zlist2 = seg2List.Select(x => x.Current).ToList();

                    ylist2.Insert(0, ylist1.First());
                    zlist2.Insert(0, zlist1.First());
                    ylist2.Add(ylist1.Last());
                    zlist2.Add(zlist1.Last());

                    scPlotAreaCV1.PlotXY(ylist1.ToArray(), zlist1.ToArray());
                    scPlotAreaCV2.PlotXY(ylist2.ToArray(), zlist2.ToArray());
                    scPlotAreaCV1.BasePlot = scPlotAreaCV2;
                    scPlotAreaCV1.FillBase = XYPlotFillBase.Plot;

                    _areaAnno.Caption = CoTypeString.ToEngineeringNotationII(ads.AreaData.AreaCV, "", "C");
                    _areaAnno.Visible = true;
                    AnnotationCaptionAlignment align = new AnnotationCaptionAlignment(BoundsAlignment.None, -25, -10);
                    _areaAnno.CaptionAlignment = align;
                    _areaAnno.XPosition = (ylist1.Average() + ylist2.Average()) / 2;
                    _areaAnno.YPosition = (zlist1.Average() + zlist2.Average()) / 2;
                }
                else
                {
                    scPlotAreaCV1.ClearData();
                    scPlotAreaCV2.ClearData();
                    _areaAnno.Visible = false;
                }
            }
        }
        /// <summary>
        /// Adds the plots and annotation of each cycle's area once, tracked by IsInit, then lets
        /// the cycle-area result show or hide them for the current selection.
        /// </summary>
        void DrawAreaCV()
        {
            bool single = true;
            if (tcCycStep.SelectedIndex == 0 && lbCycleList.SelectedItems.Count != 1)
                single = false;

            var selsegs = GetSelectedSegList();
            if (lbCurrAreaCVRes.Tag == null)
                return;

            if (lbCurrAreaCVRes.Tag is AreaCycDataSet)
            {
                AreaCycDataSet acds = (AreaCycDataSet)lbCurrAreaCVRes.Tag;
                foreach (var ads in acds.AreaDataSetList)
                {
                    if (!ads.IsInit)
                    {
                        ads.InitCyc(Color.Black);
                        AddPlot(ads.Seg1Plot, true);
                        AddPlot(ads.Seg2Plot, true);
                        scGraph.Annotations.Add(ads.AreaAnno);
                    }
                }
                acds.ResetGraph(single, selsegs, _vmode);
            }
        }

        /// <summary>
        /// Remove is enabled only for top-level nodes, which carry the result objects.
        /// </summary>
        void tvResList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0)
                btnRemovePeak.Enabled = true;
            else
                btnRemovePeak.Enabled = false;
        }

        /// <summary>
        /// Writes saved results to CSV with each quantity as a row and each result as a column, for
        /// example "PEAK NO.,PEAK1,PEAK2". Peak, area and cycle-area blocks follow in that order,
        /// separated by blank lines. Index, Segment and Cycle numbers are written plus one.
        /// Currents and charges use E3 formatting, voltages F3.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            if (tvResList.Nodes.Count == 0)
            {
                MessageBox.Show("No result data!");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = ".csv";
            sfd.Filter = "ASCII Files|*.csv";
            sfd.InitialDirectory = Path.GetDirectoryName(tbFileName.Text);
            sfd.FileName = Path.GetFileNameWithoutExtension(tbFileName.Text) + "_pd.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string sep = ",";
                List<PeakDataSet> peakList = new List<PeakDataSet>();
                List<AreaDataSet> areaList = new List<AreaDataSet>();
                List<AreaCycDataSet> areaCycList = new List<AreaCycDataSet>();
                for (int i = 0; i < tvResList.Nodes.Count; i++)
                {
                    if (tvResList.Nodes[i].Tag is PeakDataSet)
                        peakList.Add((PeakDataSet)tvResList.Nodes[i].Tag);
                    else if (tvResList.Nodes[i].Tag is AreaDataSet)
                        areaList.Add((AreaDataSet)tvResList.Nodes[i].Tag);
                    else if (tvResList.Nodes[i].Tag is AreaCycDataSet)
                        areaCycList.Add((AreaCycDataSet)tvResList.Nodes[i].Tag);
                }
                StringBuilder sb = new StringBuilder();
                if (peakList.Count > 0)
                {
                    string col1 = "PEAK NO." + sep;
                    string col2 = "PEAK I(BL SLOPE)-A" + sep;
                    string col3 = "PEAK I(BL FLAT)-A" + sep;
                    string col4 = "PEAK V(BL SLOPE)-V" + sep;
                    string col5 = "PEAK V(BL FLAT)-V" + sep;
                    string col6 = "PEAK I VALUE-A" + sep;
                    string col7 = "AREA (BL SLOPE)-C" + sep;
                    string col8 = "AREA (0A)-C" + sep;
                    for (int i = 0; i < peakList.Count; i++)
                    {
                        PeakDataSet peakDataset = peakList[i];
                        PeakData peakData = peakDataset.PeakData;
                        col1 += string.Format("PEAK{0}", peakDataset.Index + 1);
                        col2 += string.Format("{0:E3}", peakData.PeakSI);
                        col3 += string.Format("{0:E3}", peakData.PeakFI);
                        col4 += string.Format("{0:F3}", peakData.PeakSV);
                        col5 += string.Format("{0:F3}", peakData.PeakFV);
                        col6 += string.Format("{0:E3}", peakData.PeakI);
                        col7 += string.Format("{0:E3}", peakData.AreaS);
                        col8 += string.Format("{0:E3}", peakData.Area0A);
                        if (i < peakList.Count - 1)
                        {
                            col1 += sep;
                            col2 += sep;
                            col3 += sep;
                            col4 += sep;
                            col5 += sep;
                            col6 += sep;
                            col7 += sep;
                            col8 += sep;
                        }
                    }
                    sb.AppendLine(col1);
                    sb.AppendLine(col2);
                    sb.AppendLine(col3);
                    sb.AppendLine(col4);
                    sb.AppendLine(col5);
                    sb.AppendLine(col6);
                    sb.AppendLine(col7);
                    sb.AppendLine(col8);
                }
                if (areaList.Count > 0)
                {
                    if (peakList.Count > 0)
                        sb.AppendLine();
                    string col1 = "AREA NO." + sep;
                    string col2 = "SEGMENT NO" + sep;
                    string col3 = "AREA(CV)-C" + sep;
                    string col4 = "Background Area-C" + sep;
                    string col5 = "Peak Area-C" + sep;
                    for (int i = 0; i < areaList.Count; i++)
                    {
                        AreaDataSet areaDataset = areaList[i];
                        AreaData areaData = areaDataset.AreaData;
                        col1 += string.Format("AREA{0}", areaDataset.Index + 1);
                        // The segment pair is written as "a || b" in one cell.
                        col2 += string.Format("{0} || {1}", areaData.Segment1 + 1, areaData.Segment2 + 1);
                        col3 += string.Format("{0:E3}", areaData.AreaCV);
                        col4 += string.Format("{0:E3}", areaData.BgArea);
                        col5 += string.Format("{0:E3}", areaData.PeakArea);
                        if (i < areaList.Count - 1)
                        {
                            col1 += sep;
                            col2 += sep;
                            col3 += sep;
                            col4 += sep;
                            col5 += sep;
                        }
                    }
                    sb.AppendLine(col1);
                    sb.AppendLine(col2);
                    sb.AppendLine(col3);
                    sb.AppendLine(col4);
                    sb.AppendLine(col5);
                }
                if (areaCycList.Count > 0)
                {
                    if (peakList.Count > 0 || areaList.Count > 0)
                        sb.AppendLine();
                    // Each cycle-area result becomes its own five-row block, with one column per
                    // cycle.
                    for (int i = 0; i < areaCycList.Count; i++)
                    {
                        var ads = areaCycList[i].AreaDataSetList;

                        string col1 = "CYCLE NO." + sep;
                        string col2 = "SEGMENT NO." + sep;
                        string col3 = "AREA(CV)-C" + sep;
                        string col4 = "Background Area-C" + sep;
                        string col5 = "Peak Area-C" + sep;
                        for (int j = 0; j < ads.Count; j++)
                        {
                            var ad = ads[j].AreaData;
                            col1 += string.Format("CYCLE{0}", ad.Cycle + 1);
                            col2 += string.Format("{0} || {1}", ad.Segment1 + 1, ad.Segment2 + 1);
                            col3 += string.Format("{0:E3}", ad.AreaCV);
                            col4 += string.Format("{0:E3}", ad.BgArea);
                            col5 += string.Format("{0:E3}", ad.PeakArea);
                            if (j < ads.Count - 1)
                            {
                                col1 += sep;
                                col2 += sep;
                                col3 += sep;
                                col4 += sep;
                                col5 += sep;
                            }
                        }
                        sb.AppendLine(col1);
                        sb.AppendLine(col2);
                        sb.AppendLine(col3);
                        sb.AppendLine(col4);
                        sb.AppendLine(col5);
                        if (i < areaCycList.Count - 1)
                            sb.AppendLine();
                    }
                }
                // A write error is shown in a message box instead of being thrown.
                try
                {
                    File.WriteAllText(sfd.FileName, sb.ToString());
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "RendaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDetectButton();
        }

        /// <summary>
        /// Opens the start-up file the same way btnFileOpen_Click does, without the save prompt or
        /// the file dialog.
        /// </summary>
        private void PeakDetectorForm_Load(object sender, EventArgs e)
        {
            if (File.Exists(_startOpenFile))
            {
                if (bgworkerOpen.IsBusy)
                    return;

                smoothProgressBar.Value = 0;
                smoothProgressBar.Visible = true;

                btnFileOpen.Enabled = false;
                btnSavePrj.Enabled = false;
                btnSaveAsPrj.Enabled = false;
                tbDeltaT.Enabled = false;
                btnDeltaTApply.Enabled = false;
                btnGenSeg.Enabled = false;

                panel.Enabled = false;

                lbCycleList.Items.Clear();
                lbSegList.Items.Clear();

                bgworkerOpen.RunWorkerAsync(_startOpenFile);
            }
        }

        /// <summary>
        /// Detaches the selected result's plots and annotations from the graph and removes its
        /// node. Child nodes are ignored because only level-0 nodes carry results.
        /// </summary>
        private void btnRemovePeak_Click(object sender, EventArgs e)
        {
            if (tvResList.SelectedNode == null)
            {
                MessageBox.Show("Click the item you want to remove.", "RendaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (tvResList.SelectedNode.Level == 0)
            {
                if (tvResList.SelectedNode.Tag is PeakDataSet)
                {
                    PeakDataSet p = (PeakDataSet)tvResList.SelectedNode.Tag;
                    scGraph.Annotations.Remove(p.GetAnnotation());
                    scGraph.Plots.Remove(p.PKDataPlot);
                    scGraph.Plots.Remove(p.SLPlot);
                    scGraph.Plots.Remove(p.SLPPlot);
                    tvResList.Nodes.Remove(tvResList.SelectedNode);
                }
                else if (tvResList.SelectedNode.Tag is AreaDataSet)
                {
                    AreaDataSet p = (AreaDataSet)tvResList.SelectedNode.Tag;
                    scGraph.Plots.Remove(p.Seg1Plot);
                    scGraph.Plots.Remove(p.Seg2Plot);
                    scGraph.Annotations.Remove(p.AreaAnno);
                    tvResList.Nodes.Remove(tvResList.SelectedNode);
                }
                else if (tvResList.SelectedNode.Tag is AreaCycDataSet)
                {
                    AreaCycDataSet p = (AreaCycDataSet)tvResList.SelectedNode.Tag;
                    for (int i = 0; i < p.AreaDataSetList.Count; i++)
                    {
                        scGraph.Plots.Remove(p.AreaDataSetList[i].Seg1Plot);
                        scGraph.Plots.Remove(p.AreaDataSetList[i].Seg2Plot);
                        scGraph.Annotations.Remove(p.AreaDataSetList[i].AreaAnno);
                    }
                    tvResList.Nodes.Remove(tvResList.SelectedNode);
                }
                _prjChanged = true;
                ChangeColorSaveButton();
            }
        }

        /// <summary>
        /// Wheel up zooms around the pointer by 1.15, wheel down by 0.85.
        /// </summary>
        private void scGraph_PlotAreaMouseWheel(object sender, MouseEventArgs e)
        {
            float zoomDelta = e.Delta > 0 ? 1.15f : 0.85f;
            scGraph.ZoomAroundPoint((float)zoomDelta);
        }

        /// <summary>
        /// Saves results into a project file. For a raw data file, a project path is always asked
        /// for, even from Save. The project is then built from scratch with the raw file's bytes
        /// embedded, and tbFileName switches to the project. For an open project, Save overwrites
        /// it and Save As writes to a new path, both reusing the loaded project and its embedded
        /// data. A cancelled dialog or a missing project reports Not saved.
        /// </summary>
        private void btnSavePrj_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tbFileName.Text))
                return;
            bool res = false;
            string file = string.Empty;
            if (Path.GetExtension(tbFileName.Text).ToLower() != PRJ_EXT.ToLower())
            {
                // Suggests the data file's name with the project extension.
                file = CoFile.ChangeExtention(tbFileName.Text, PRJ_EXT);
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = Path.GetDirectoryName(file);
                sfd.FileName = Path.GetFileNameWithoutExtension(file);
                sfd.DefaultExt = PRJ_EXT;
                sfd.AddExtension = true;
                sfd.Filter = "Peak Detector Project Files|*.paf";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    double dt = 0d;
                    file = sfd.FileName;
                    _peakAnPrj = new PeakAnPrj();
                    _peakAnPrj.DataFileName = tbFileName.Text;
                    // An interval that cannot be parsed is stored as 1.0.
                    _peakAnPrj.DeltaT = double.TryParse(tbDeltaT.Text, out dt) ? dt : 1.0;
                    _peakAnPrj.RegenSegment = _reGenSegment;

                    // Results are stored in tree order as PeakData, as AreaData, or as a list of
                    // AreaData for a cycle-area group; RunWorkerCompleted restores them by these
                    // types.
                    for (int i = 0; i < tvResList.Nodes.Count; i++)
                    {
                        if (tvResList.Nodes[i].Tag is PeakDataSet)
                        {
                            PeakDataSet pds = (PeakDataSet)tvResList.Nodes[i].Tag;
                            pds.SaveAnnoCaptionPos(_vmode);
                            _peakAnPrj.DetectDataList.Add(pds.PeakData);
                        }
                        else if (tvResList.Nodes[i].Tag is AreaDataSet)
                        {
                            AreaDataSet ads = (AreaDataSet)tvResList.Nodes[i].Tag;
                            _peakAnPrj.DetectDataList.Add(ads.AreaData);
                        }
                        else if (tvResList.Nodes[i].Tag is AreaCycDataSet)
                        {
                            AreaCycDataSet acs = (AreaCycDataSet)tvResList.Nodes[i].Tag;
                            _peakAnPrj.DetectDataList.Add(acs.GetAreaDataList());
                        }
                    }
                    _peakAnPrj.DataStream = File.ReadAllBytes(tbFileName.Text);
                    res = CoSerialize.SerializeToFile(file, _peakAnPrj);
                    if (res)
                    {
                        tbFileName.Text = file;
                    }
                }
            }
            else
            {
                file = tbFileName.Text;
                if (sender.Equals(btnSaveAsPrj))
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.InitialDirectory = Path.GetDirectoryName(file);
                    sfd.DefaultExt = PRJ_EXT;
                    sfd.AddExtension = true;
                    sfd.Filter = "Peak Detector Project Files|*.paf";

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        file = sfd.FileName;
                        if (_peakAnPrj != null)
                        {
                            double temp = 0d;
                            _peakAnPrj.DeltaT = double.TryParse(tbDeltaT.Text, out temp) ? temp : 1.0;
                            _peakAnPrj.RegenSegment = _reGenSegment;

                            // The stored result list is rebuilt from the tree, so removed results
                            // drop out.
                            _peakAnPrj.DetectDataList.Clear();
                            for (int i = 0; i < tvResList.Nodes.Count; i++)
                            {
                                if (tvResList.Nodes[i].Tag is PeakDataSet)
                                {
                                    PeakDataSet pds = (PeakDataSet)tvResList.Nodes[i].Tag;
                                    pds.SaveAnnoCaptionPos(_vmode);
                                    _peakAnPrj.DetectDataList.Add(pds.PeakData);
                                }
                                else if (tvResList.Nodes[i].Tag is AreaDataSet)
                                {
                                    AreaDataSet ads = (AreaDataSet)tvResList.Nodes[i].Tag;
                                    _peakAnPrj.DetectDataList.Add(ads.AreaData);
                                }
                                else if (tvResList.Nodes[i].Tag is AreaCycDataSet)
                                {
                                    AreaCycDataSet acs = (AreaCycDataSet)tvResList.Nodes[i].Tag;
                                    _peakAnPrj.DetectDataList.Add(acs.GetAreaDataList());
                                }
                            }
                            res = CoSerialize.SerializeToFile(file, _peakAnPrj);
                        }
                    }
                }
                else
                {
                    if (_peakAnPrj != null)
                    {
                        double temp = 0d;
                        _peakAnPrj.DeltaT = double.TryParse(tbDeltaT.Text, out temp) ? temp : 1.0;
                        _peakAnPrj.RegenSegment = _reGenSegment;

                        _peakAnPrj.DetectDataList.Clear();
                        for (int i = 0; i < tvResList.Nodes.Count; i++)
                        {
                            if (tvResList.Nodes[i].Tag is PeakDataSet)
                            {
                                PeakDataSet pds = (PeakDataSet)tvResList.Nodes[i].Tag;
                                pds.SaveAnnoCaptionPos(_vmode);
                                _peakAnPrj.DetectDataList.Add(pds.PeakData);
                            }
                            else if (tvResList.Nodes[i].Tag is AreaDataSet)
                            {
                                AreaDataSet ads = (AreaDataSet)tvResList.Nodes[i].Tag;
                                _peakAnPrj.DetectDataList.Add(ads.AreaData);
                            }
                            else if (tvResList.Nodes[i].Tag is AreaCycDataSet)
                            {
                                AreaCycDataSet acs = (AreaCycDataSet)tvResList.Nodes[i].Tag;
                                _peakAnPrj.DetectDataList.Add(acs.GetAreaDataList());
                            }
                        }
                        res = CoSerialize.SerializeToFile(file, _peakAnPrj);
                    }
                }

            }
            if (res)
            {
                _prjChanged = false;
                ChangeColorSaveButton();
                MessageBox.Show("Saved", "Peak Detector", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Not saved", "Peak Detector", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Offers one last save when results have changed.
        /// </summary>
        private void PeakDetectorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_prjChanged)
            {
                if (MessageBox.Show("Unsaved datas are exist. Save?", "RendaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    btnSavePrj.PerformClick();
            }
        }

        void ChangeColorSaveButton()
        {
            btnSavePrj.ForeColor = _prjChanged ? Color.Red : Color.Black;
        }

        /// <summary>
        /// Measures the area between the two selected segments, replacing a pending area result
        /// after confirmation. In the cycle tab the two segments come from the selection mirrored
        /// by SelectSegListBox. The handler relies on EnableDetectButton having enabled the button
        /// only when two segments are selected.
        /// </summary>
        private void btnDetectArea_Click(object sender, EventArgs e)
        {
            if (lbCurrAreaCVRes.Tag != null)
            {
                var res = MessageBox.Show("There is already detected area data. do you want to clear?", "RendaVik", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.OK)
                    InitAreaDetected(true);
                else
                    return;
            }

            var area1 = (AnData)lbSegList.SelectedItems[0];
            var area2 = (AnData)lbSegList.SelectedItems[1];
            AreaDataSet areaDataset = DetectArea(area1, area2);
            if (areaDataset != null)
            {
                string a = CoTypeString.ToEngineeringNotationII(areaDataset.AreaData.AreaCV, "", "C");
                string b = CoTypeString.ToEngineeringNotationII(areaDataset.AreaData.BgArea, "", "C");
                string c = CoTypeString.ToEngineeringNotationII(areaDataset.AreaData.PeakArea, "", "C");
                lbCurrAreaCVRes.Items.Add(string.Format("Segment No. : {0},{1}", (areaDataset.AreaData.Segment1 + 1), (areaDataset.AreaData.Segment2 + 1)));
                lbCurrAreaCVRes.Items.Add(string.Format("Area(CV) : {0}", a));
                lbCurrAreaCVRes.Items.Add(string.Format("Background Area : {0}", b));
                lbCurrAreaCVRes.Items.Add(string.Format("Peak Area : {0}", c));
                lbCurrAreaCVRes.Tag = areaDataset;
            }
            DrawArea();
        }

        /// <summary>
        /// Saves the pending area result. A single area gets its own index, colour, plots and
        /// annotation. A cycle-area group, whose per-cycle plots DrawAreaCV already added, gets one
        /// index and colour for the whole group. In both cases the pending slot is emptied and the
        /// project is marked changed.
        /// </summary>
        private void btnAddAreaResList_Click(object sender, EventArgs e)
        {
            if (lbCurrAreaCVRes.Tag == null)
            {
                MessageBox.Show("No detected data", "Peak Detector", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            bool single = true;
            if (tcCycStep.SelectedIndex == 0 && lbCycleList.SelectedItems.Count != 1)
                single = false;

            var selsegs = GetSelectedSegList();
            
            if (lbCurrAreaCVRes.Tag is AreaDataSet)
            {
                AreaDataSet ads = (AreaDataSet)lbCurrAreaCVRes.Tag;
                ads.Init(_peakIndex++, _colorList[_colorIndex++]);

                ads.SetAreaNode();
                tvResList.Nodes.Add(ads.TreeNode);

                AddPlot(ads.Seg1Plot, true);
                AddPlot(ads.Seg2Plot, true);
                scGraph.Annotations.Add(ads.AreaAnno);
                InitAreaDetected(false);

                ads.ResetGraph(single, selsegs, _vmode);
            }
            else if (lbCurrAreaCVRes.Tag is AreaCycDataSet)
            {
                AreaCycDataSet acds = (AreaCycDataSet)lbCurrAreaCVRes.Tag;
                for (int i = 0; i < acds.AreaDataSetList.Count; i++)
                {
                    AreaDataSet ads = acds.AreaDataSetList[i];

                    InitAreaDetected(false);
                }
                
                // The group takes one index and one colour.
                acds.Init(_peakIndex++, _colorList[_colorIndex++]);

                acds.SetAreaNode();
                tvResList.Nodes.Add(acds.TreeNode);

                acds.ResetGraph(single, selsegs, _vmode);
            }
            lbCurrAreaCVRes.Tag = null;
            lbCurrAreaCVRes.Items.Clear();
            if (_colorIndex > _colorList.Count - 1)
                _colorIndex = 0;
            _prjChanged = true;
            ChangeColorSaveButton();
        }

        /// <summary>
        /// Inserts result plots so the drawing order stays grouped. With area false, the plot is
        /// tagged "Area" and appended. With area true, it goes just before the first plot tagged
        /// "Area", or at the end when there is none.
        /// </summary>
        void AddPlot(ScatterPlot plot, bool area)
        {
            area = !area;
            if (area)
            {
                plot.Tag = "Area";
                scGraph.Plots.Add(plot);
            }
            else
            {
                int inx = -1;
                for (int i = 0; i < scGraph.Plots.Count; i++)
                {
                    ScatterPlot p = scGraph.Plots[i];
                    if (p.Tag != null && p.Tag is string)
                    {
                        if ((string)p.Tag == "Area")
                        {
                            inx = i;
                            break;
                        }
                    }
                }
                if (inx == -1)
                    scGraph.Plots.Add(plot);
                else
                    scGraph.Plots.Insert(inx, plot);
            }
        }

        /// <summary>
        /// Measures the area for every cycle that has exactly two segments and lists each cycle's
        /// values; cycles where DetectArea fails are left out. The group becomes the pending result
        /// only when at least one cycle succeeded.
        /// </summary>
        private void btnCycleArea_Click(object sender, EventArgs e)
        {
            if (lbCurrAreaCVRes.Tag != null)
            {
                var res = MessageBox.Show("There is already detected area data. do you want to clear?", "RendaVik", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.OK)
                    InitAreaDetected(true);
                else
                    return;
            }

            List<AreaDataSet> adSetList = new List<AreaDataSet>();
            for (int k = 0; k < lbCycleList.Items.Count; k++)
            {
                AnData cyc = (AnData)lbCycleList.Items[k];
                if (cyc.SegAnDataList.Count == 2)
                {
                    var area1 = cyc.SegAnDataList[0];
                    var area2 = cyc.SegAnDataList[1];
                    AreaDataSet areaDataset = DetectArea(area1, area2, cyc.Index);
                    if (areaDataset != null)
                        adSetList.Add(areaDataset);
                }
            }
            if (adSetList.Count > 0)
            {
                lbCurrAreaCVRes.Items.Add("Area(CV)");
                for (int i = 0; i < adSetList.Count; i++)
                {
                    string a = CoTypeString.ToEngineeringNotationII(adSetList[i].AreaData.AreaCV, "", "C");
                    string b = CoTypeString.ToEngineeringNotationII(adSetList[i].AreaData.BgArea, "", "C");
                    string c = CoTypeString.ToEngineeringNotationII(adSetList[i].AreaData.PeakArea, "", "C");
                    lbCurrAreaCVRes.Items.Add(string.Format("Cycle{0} : {1}", adSetList[i].AreaData.Cycle + 1, a));
                    lbCurrAreaCVRes.Items.Add(string.Format("Background Area : {0}", b));
                    lbCurrAreaCVRes.Items.Add(string.Format("Peak Area : {0}", c));
                }

                AreaCycDataSet acds = new AreaCycDataSet();
                acds.AreaDataSetList = adSetList;
                lbCurrAreaCVRes.Tag = acds;
            }
            DrawAreaCV();
        }

        private void btnClearDetectedArea_Click(object sender, EventArgs e)
        {
            InitAreaDetected(true);
        }

        private void btnClearDetectedPeak_Click(object sender, EventArgs e)
        {
            InitPeakDetected(true);
        }

        /// <summary>
        /// Runs on the worker thread. A project file is deserialized and its embedded data read
        /// from memory; any other file is read from disk. Both paths resample with the chosen
        /// interval and return an array. It holds {0, file, interval} on success, {-1, message} or
        /// {-1, message, file} when segments are too small, and {-2, message} on a read failure. In
        /// the project path, both kinds of failure come back as -1.
        /// </summary>
        private void bgworkerOpen_DoWork(object sender, DoWorkEventArgs e)
        {
            string file = (string)e.Argument;

            if (Path.GetExtension(file).ToLower() == PRJ_EXT)
            {
                _peakAnPrj = CoSerialize.SerializeFromFile<PeakAnPrj>(file);
                if (_peakAnPrj == null)
                {
                    e.Result = new object[] { -1, "This is not a supported project file" };
                    return;
                }
                // Index and colour counters restart because the result list is rebuilt for the new
                // file.
                _colorIndex = 0;
                _peakIndex = 0;
                // The embedded bytes are parsed according to the extension of the data file they
                // came from.
                var datalist = LoadFile(Path.GetExtension(_peakAnPrj.DataFileName), new MemoryStream(_peakAnPrj.DataStream));
                double deltat = SetDeltaT(datalist, true);
                int stat = Interpolration(datalist, deltat, true, _peakAnPrj.RegenSegment);
                if (stat == 0)
                    e.Result = new object[] { 0, file, deltat };
                else if (stat == -1)
                    e.Result = new object[] { -1, "The number of data per segment must be at least 5. Decrease the Delta T value." };
                else if (stat == -2)
                    e.Result = new object[] { -1, "An error occurred while reading the file. Contact program manager." };
            }
            else
            {
                _colorIndex = 0;
                _peakIndex = 0;
                var datalist = LoadFile(file, true);
                if (datalist == null)
                {
                    e.Result = new object[] { -2, "An error occurred while reading the file. Contact program manager." };
                    _reGenSegment = false;
                    return;
                }
                double deltat = SetDeltaT(datalist, false);

                int stat = Interpolration(datalist, deltat, true);
                if (stat == 0)
                {
                    // A raw file clears any loaded project, so the next save builds a new one.
                    _peakAnPrj = null;
                    e.Result = new object[] { 0, file, deltat};
                }
                else if (stat == -1)
                    e.Result = new object[] { -1, "The number of data per segment must be at least 5. Decrease the Delta T value.", file };
                else if (stat == -2)
                    e.Result = new object[] { -2, "An error occurred while reading the file. Contact program manager.-" + _lastmessage };
            }
            // Regeneration is a one-time request. It is cleared after every open except when a
            // project cannot be deserialized.
            _reGenSegment = false;
        }

        /// <summary>
        /// Leaves the bar alone when the percent has not changed.
        /// </summary>
        private void bgworkerOpen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (smoothProgressBar.Value != e.ProgressPercentage)
                smoothProgressBar.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Runs on the UI thread after the worker finishes. On failure it restores the open button
        /// and, for undersized segments, the interval controls so another interval can be tried. On
        /// success it stores the path in the user settings, clears old results and detections, and
        /// refills the lists and the graph. For a project it also rebuilds each stored result in
        /// order, giving each the next index and colour, and locks the interval controls.
        /// </summary>
        private void bgworkerOpen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] res = (object[])e.Result;
            int insCode = (int)res[0];
            string version = string.Empty;
            if (insCode < 0)
            {
                if (insCode == -2)
                {
                    MessageBox.Show((string)res[1], "RendaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnFileOpen.Enabled = true;
                    smoothProgressBar.Visible = false;
                }
                else if (insCode == -1)
                {
                    MessageBox.Show((string)res[1], "RendaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnFileOpen.Enabled = true;
                    smoothProgressBar.Visible = false;

                    // Only the raw-file undersized case carries the file name, so Apply can
                    // re-read that file with a new interval.
                    if (res.Length > 2)
                        tbFileName.Text = (string)res[2];
                    btnGenSeg.Enabled = true;
                    btnDeltaTApply.Enabled = true;
                    tbDeltaT.Enabled = true;
                 }

                // Once a file has opened successfully before, saving and the panel are re-enabled.
                // The interval controls follow whether a project is loaded.
                if (_opened)
                {
                    btnSavePrj.Enabled = true;
                    btnSaveAsPrj.Enabled = true;
                    panel.Enabled = true;
                    if (_peakAnPrj == null)
                    {
                        tbDeltaT.Enabled = true;
                        btnDeltaTApply.Enabled = true;
                        btnGenSeg.Enabled = true;
                    }
                    else
                    {
                        tbDeltaT.Enabled = false;
                        btnDeltaTApply.Enabled = false;
                        btnGenSeg.Enabled = false;
                    }
                }
            }
            else
            {
                string file = (string)res[1];
                double deltat = (double)res[2];
                tbFileName.Text = file;
                tbDeltaT.Text = deltat.ToString();
                // The opened path is remembered in the application settings.
                Settings.Default.PeakDectorDataFile = file;
                Settings.Default.Save();
                smoothProgressBar.Value = 100;
                
                InitResultList();
                InitPeakDetected(true);
                InitAreaDetected(true);
                UpdateCycle(_cycAnDataList);
                UpdateSegment(_cycAnDataList);
                DrawGraph();
                smoothProgressBar.Visible = false;
                btnFileOpen.Enabled = true;
                btnSavePrj.Enabled = true;
                btnSaveAsPrj.Enabled = true;
                panel.Enabled = true;
                if (_peakAnPrj == null)
                {
                    tbDeltaT.Enabled = true;
                    btnDeltaTApply.Enabled = true;
                    btnGenSeg.Enabled = true;
                }
                else
                {
                    // Stored results come back in saved order. Each takes the next index and
                    // colour, with the colour index wrapping at the end of the palette.
                    for (int i = 0; i < _peakAnPrj.DetectDataList.Count; i++)
                    {
                        if (_peakAnPrj.DetectDataList[i] is PeakData)
                        {
                            PeakDataSet pds = new PeakDataSet();
                            pds.PeakData = (PeakData)_peakAnPrj.DetectDataList[i];
                            pds.Init(_peakIndex++, _colorList[_colorIndex++]);

                            pds.SetPeakNode();
                            tvResList.Nodes.Add(pds.GetNode());

                            scGraph.Annotations.Add(pds.GetAnnotation());
                            AddPlot(pds.PKDataPlot, false);
                            AddPlot(pds.SLPlot, false);
                            AddPlot(pds.SLPPlot, false);
                            InitPeakDetected(false);

                            List<PdUnitData> dataList = (List<PdUnitData>)scPlotData.Tag;
                            pds.ResetAnnotation(dataList, _vmode, _peakAnPrj.Version != "1.0.0.0");
                            
                            if (_colorIndex > _colorList.Count - 1)
                                _colorIndex = 0;

                        } else if (_peakAnPrj.DetectDataList[i] is AreaData )
                        {
                            AreaDataSet ads = new AreaDataSet();
                            ads.AreaData = (AreaData)_peakAnPrj.DetectDataList[i];
                            ads.Init(_peakIndex++, _colorList[_colorIndex++]);

                            ads.SetAreaNode();
                            tvResList.Nodes.Add(ads.TreeNode);

                            AddPlot(ads.Seg1Plot, true);
                            AddPlot(ads.Seg2Plot, true);
                            scGraph.Annotations.Add(ads.AreaAnno);
                            InitAreaDetected(true);

                            bool single = true;
                            if (tcCycStep.SelectedIndex == 0 && lbCycleList.SelectedItems.Count != 1)
                                single = false;
                            var selsegs = GetSelectedSegList();
                            ads.ResetGraph(single, selsegs, _vmode);

                            if (_colorIndex > _colorList.Count - 1)
                                _colorIndex = 0;
                        }
                        else if (_peakAnPrj.DetectDataList[i] is List<AreaData>)
                        {
                            // A cycle-area group takes one index and colour, and each cycle's area
                            // inside it is drawn in black.
                            AreaCycDataSet acds = new AreaCycDataSet();
                            acds.Init(_peakIndex++, _colorList[_colorIndex++]);
                            tvResList.Nodes.Add(acds.TreeNode);
                            var adList = (List<AreaData>)_peakAnPrj.DetectDataList[i];
                            foreach (var ad in adList)
                            {
                                AreaDataSet ads = new AreaDataSet();
                                ads.AreaData = ad;
                                ads.InitCyc(Color.Black);
                                AddPlot(ads.Seg1Plot, true);
                                AddPlot(ads.Seg2Plot, true);
                                scGraph.Annotations.Add(ads.AreaAnno); 
                                acds.AreaDataSetList.Add(ads);
                            }
                            acds.SetAreaNode();
                            InitAreaDetected(true);
                            bool single = true;
                            if (tcCycStep.SelectedIndex == 0 && lbCycleList.SelectedItems.Count != 1)
                                single = false;
                            var selsegs = GetSelectedSegList();
                            acds.ResetGraph(single, selsegs, _vmode);

                            if (_colorIndex > _colorList.Count - 1)
                                _colorIndex = 0;
                        }
                    }
                    tbDeltaT.Enabled = false;
                    btnDeltaTApply.Enabled = false;
                    btnGenSeg.Enabled = false;
                }
                _opened = true;
            }
        }

        /// <summary>
        /// Flips cursor visibility. In voltage mode the cursors stay hidden, and the flag takes
        /// effect on the next time-mode draw.
        /// </summary>
        private void btnShowHideDetectorCursor_Click(object sender, EventArgs e)
        {
            _showDetectCursor = !_showDetectCursor;
            btnShowHideDetectorCursor.Text = _showDetectCursor ? "Hide Detect Cursor" : "Show Detect Cursor";
            if (!_vmode)
            {
                _rngCursor.Visible(_showDetectCursor);
                _basCursor.Visible(_showDetectCursor);
            }
        }

        /// <summary>
        /// Writes the graph image in the format named by the chosen extension; any other extension
        /// writes PNG data.
        /// </summary>
        private void btnSaveToImage_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Png Files (*.png)|*.png|Bmp Files (*.bmp)|*.bmp|Gif Files (*.gif)|*.gif|Jpeg Files (*.jpeg)|*.jpeg";
            sfd.FilterIndex = 0;
            sfd.FileName = Path.GetFileNameWithoutExtension(tbFileName.Text);
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                switch (Path.GetExtension(sfd.FileName).ToLower())
                {
                    case ".png":
                        scGraph.ToFile(sfd.FileName, ImageType.Png);
                        break;
                    case ".bmp":
                        scGraph.ToFile(sfd.FileName, ImageType.Bmp);
                        break;
                    case ".gif":
                        scGraph.ToFile(sfd.FileName, ImageType.Gif);
                        break;
                    case ".jpeg":
                        scGraph.ToFile(sfd.FileName, ImageType.Jpeg);
                        break;
                    default:
                        scGraph.ToFile(sfd.FileName, ImageType.Png);
                        break;
                }
            }
        }

        /// <summary>
        /// Container for the form's components, disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.TabControl tcCycStep;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListBox lbCycleList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDeltaT;
        private NationalInstruments.UI.WindowsForms.ScatterGraph scGraph;
        private NationalInstruments.UI.ScatterPlot scPlotData;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private System.Windows.Forms.Button btnDetectPeak;
        private System.Windows.Forms.Button btnDeltaTApply;
        private System.Windows.Forms.TreeView tvResList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnAddPeakResList;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lbCurrPeakRes;
        private System.Windows.Forms.Button btnGraphMode;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListBox lbSegList;
        private NationalInstruments.UI.ScatterPlot scPlotSelData;
        private NationalInstruments.UI.ScatterPlot scPlotBaseLine;
        private NationalInstruments.UI.ScatterPlot scPlotFlatLine;
        private NationalInstruments.UI.ScatterPlot scPlotPeak;
        private NationalInstruments.UI.XYCursor xyCursor1;
        private NationalInstruments.UI.XYCursor xyCursor2;
        private NationalInstruments.UI.XYCursor xyCursor3;
        private NationalInstruments.UI.XYCursor xyCursor4;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation1;
        private NationalInstruments.UI.ScatterPlot scPlotArea1;
        private NationalInstruments.UI.ScatterPlot scPlotArea2;
        private System.Windows.Forms.Button btnRemovePeak;
        private NationalInstruments.UI.ScatterPlot scPlotCV;
        private NationalInstruments.UI.ScatterPlot scPlotPeakF;
        private System.Windows.Forms.Button btnSavePrj;
        private System.ComponentModel.BackgroundWorker bgworkerOpen;
        private System.Windows.Forms.Button btnSaveAsPrj;
        private System.Windows.Forms.Button btnDetectArea;
        private System.Windows.Forms.ListBox lbCurrAreaCVRes;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnAddAreaResList;
        private NationalInstruments.UI.ScatterPlot scPlotAreaCV1;
        private NationalInstruments.UI.ScatterPlot scPlotAreaCV2;
        private System.Windows.Forms.Button btnCyclePeakTrend;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnCycleArea;
        private System.Windows.Forms.Button btnClearDetectedArea;
        private System.Windows.Forms.Button btnClearDetectedPeak;
        private System.Windows.Forms.Button btnGenSeg;
        private NationalInstruments.UI.XYPointAnnotation xyPointAnnotation2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private NationalInstruments.UI.WindowsForms.ToolStripPropertyEditor toolStripPropertyEditor1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private NationalInstruments.UI.WindowsForms.ToolStripPropertyEditor toolStripPropertyEditor2;
        private UserControlLib.SmoothProgressBar smoothProgressBar;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button btnShowHideDetectorCursor;
        private System.Windows.Forms.Button btnSaveToImage;

        /// <summary>
        /// Disposes the form's components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. btnSavePrj and btnSaveAsPrj
        /// share btnSavePrj_Click, and btnGenSeg shares btnDeltaTApply_Click; each handler tells
        /// them apart by sender. All four cursors are bound to scPlotData. scPlotArea1 fills down
        /// to scPlotArea2, and scPlotAreaCV1 to scPlotAreaCV2. Both axes start fixed. The panel
        /// holding the graph and the result controls, the interval box (text 0.1) and its buttons
        /// start disabled until a file opens.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeakDetectorForm));
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.tcCycStep = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbCycleList = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbSegList = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDeltaT = new System.Windows.Forms.TextBox();
            this.scGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xyPointAnnotation1 = new NationalInstruments.UI.XYPointAnnotation();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.xyPointAnnotation2 = new NationalInstruments.UI.XYPointAnnotation();
            this.xyCursor1 = new NationalInstruments.UI.XYCursor();
            this.scPlotData = new NationalInstruments.UI.ScatterPlot();
            this.xyCursor2 = new NationalInstruments.UI.XYCursor();
            this.xyCursor3 = new NationalInstruments.UI.XYCursor();
            this.xyCursor4 = new NationalInstruments.UI.XYCursor();
            this.scPlotSelData = new NationalInstruments.UI.ScatterPlot();
            this.scPlotBaseLine = new NationalInstruments.UI.ScatterPlot();
            this.scPlotFlatLine = new NationalInstruments.UI.ScatterPlot();
            this.scPlotArea1 = new NationalInstruments.UI.ScatterPlot();
            this.scPlotArea2 = new NationalInstruments.UI.ScatterPlot();
            this.scPlotPeak = new NationalInstruments.UI.ScatterPlot();
            this.scPlotCV = new NationalInstruments.UI.ScatterPlot();
            this.scPlotPeakF = new NationalInstruments.UI.ScatterPlot();
            this.scPlotAreaCV1 = new NationalInstruments.UI.ScatterPlot();
            this.scPlotAreaCV2 = new NationalInstruments.UI.ScatterPlot();
            this.btnDetectPeak = new System.Windows.Forms.Button();
            this.btnDeltaTApply = new System.Windows.Forms.Button();
            this.tvResList = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAddPeakResList = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lbCurrPeakRes = new System.Windows.Forms.ListBox();
            this.btnGraphMode = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRemovePeak = new System.Windows.Forms.Button();
            this.btnSavePrj = new System.Windows.Forms.Button();
            this.bgworkerOpen = new System.ComponentModel.BackgroundWorker();
            this.btnSaveAsPrj = new System.Windows.Forms.Button();
            this.btnDetectArea = new System.Windows.Forms.Button();
            this.lbCurrAreaCVRes = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnAddAreaResList = new System.Windows.Forms.Button();
            this.btnCyclePeakTrend = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnCycleArea = new System.Windows.Forms.Button();
            this.btnClearDetectedArea = new System.Windows.Forms.Button();
            this.btnClearDetectedPeak = new System.Windows.Forms.Button();
            this.btnGenSeg = new System.Windows.Forms.Button();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripPropertyEditor1 = new NationalInstruments.UI.WindowsForms.ToolStripPropertyEditor();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripPropertyEditor2 = new NationalInstruments.UI.WindowsForms.ToolStripPropertyEditor();
            this.smoothProgressBar = new UserControlLib.SmoothProgressBar();
            this.panel = new System.Windows.Forms.Panel();
            this.btnSaveToImage = new System.Windows.Forms.Button();
            this.btnShowHideDetectorCursor = new System.Windows.Forms.Button();
            this.tcCycStep.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor4)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFileName
            // 
            this.tbFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFileName.Location = new System.Drawing.Point(12, 39);
            this.tbFileName.Multiline = true;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(173, 95);
            this.tbFileName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "File Name :";
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Location = new System.Drawing.Point(12, 159);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(173, 23);
            this.btnFileOpen.TabIndex = 0;
            this.btnFileOpen.Text = "Open...";
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // tcCycStep
            // 
            this.tcCycStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tcCycStep.Controls.Add(this.tabPage1);
            this.tcCycStep.Controls.Add(this.tabPage2);
            this.tcCycStep.Location = new System.Drawing.Point(12, 251);
            this.tcCycStep.Name = "tcCycStep";
            this.tcCycStep.SelectedIndex = 0;
            this.tcCycStep.Size = new System.Drawing.Size(173, 254);
            this.tcCycStep.TabIndex = 3;
            this.tcCycStep.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbCycleList);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(165, 227);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Cycle";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lbCycleList
            // 
            this.lbCycleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCycleList.FormattingEnabled = true;
            this.lbCycleList.ItemHeight = 14;
            this.lbCycleList.Location = new System.Drawing.Point(3, 3);
            this.lbCycleList.Name = "lbCycleList";
            this.lbCycleList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbCycleList.Size = new System.Drawing.Size(159, 221);
            this.lbCycleList.TabIndex = 0;
            this.lbCycleList.SelectedValueChanged += new System.EventHandler(this.lbCycleList_SelectedValueChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lbSegList);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(165, 227);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Segment";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lbSegList
            // 
            this.lbSegList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSegList.FormattingEnabled = true;
            this.lbSegList.ItemHeight = 14;
            this.lbSegList.Location = new System.Drawing.Point(0, 0);
            this.lbSegList.Name = "lbSegList";
            this.lbSegList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSegList.Size = new System.Drawing.Size(165, 227);
            this.lbSegList.TabIndex = 1;
            this.lbSegList.SelectedValueChanged += new System.EventHandler(this.lbSegList_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 514);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "Delta Time(s) :";
            // 
            // tbDeltaT
            // 
            this.tbDeltaT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDeltaT.Enabled = false;
            this.tbDeltaT.Location = new System.Drawing.Point(131, 511);
            this.tbDeltaT.Name = "tbDeltaT";
            this.tbDeltaT.Size = new System.Drawing.Size(47, 22);
            this.tbDeltaT.TabIndex = 5;
            this.tbDeltaT.Text = "0.1";
            this.tbDeltaT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // scGraph
            // 
            this.scGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.scGraph.Annotations.AddRange(new NationalInstruments.UI.XYAnnotation[] {
            this.xyPointAnnotation1,
            this.xyPointAnnotation2});
            this.scGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor1,
            this.xyCursor2,
            this.xyCursor3,
            this.xyCursor4});
            this.scGraph.Location = new System.Drawing.Point(281, 44);
            this.scGraph.Name = "scGraph";
            this.scGraph.PlotAreaColor = System.Drawing.Color.White;
            this.scGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scPlotData,
            this.scPlotSelData,
            this.scPlotBaseLine,
            this.scPlotFlatLine,
            this.scPlotArea1,
            this.scPlotPeak,
            this.scPlotArea2,
            this.scPlotCV,
            this.scPlotPeakF,
            this.scPlotAreaCV1,
            this.scPlotAreaCV2});
            this.scGraph.SelectionColor = System.Drawing.Color.Blue;
            this.scGraph.Size = new System.Drawing.Size(644, 526);
            this.scGraph.TabIndex = 10;
            this.scGraph.UseColorGenerator = true;
            this.scGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.scGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.scGraph.ZoomAnimation = false;
            this.scGraph.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.scGraph_PlotAreaMouseWheel);
            this.scGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scGraph_MouseClick);
            // 
            // xyPointAnnotation1
            // 
            this.xyPointAnnotation1.Caption = "xyPointAnnotation1";
            this.xyPointAnnotation1.CaptionAlignment = new NationalInstruments.UI.AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.None, 0F, 25F);
            this.xyPointAnnotation1.CaptionFont = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xyPointAnnotation1.XAxis = this.xAxis1;
            this.xyPointAnnotation1.XPosition = 1D;
            this.xyPointAnnotation1.YAxis = this.yAxis1;
            this.xyPointAnnotation1.YPosition = 9D;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Time(s)";
            this.xAxis1.CaptionFont = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.MajorDivisions.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xAxis1.MinorDivisions.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Current(A)";
            this.yAxis1.CaptionFont = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yAxis1.CaptionForeColor = System.Drawing.Color.Blue;
            this.yAxis1.LeftCaptionOrientation = NationalInstruments.UI.VerticalCaptionOrientation.BottomToTop;
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yAxis1.MinorDivisions.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // xyPointAnnotation2
            // 
            this.xyPointAnnotation2.Caption = "xyPointAnnotation2";
            this.xyPointAnnotation2.CaptionFont = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xyPointAnnotation2.XAxis = this.xAxis1;
            this.xyPointAnnotation2.XPosition = 3D;
            this.xyPointAnnotation2.YAxis = this.yAxis1;
            this.xyPointAnnotation2.YPosition = 3D;
            // 
            // xyCursor1
            // 
            this.xyCursor1.Plot = this.scPlotData;
            // 
            // scPlotData
            // 
            this.scPlotData.LineColor = System.Drawing.Color.Silver;
            this.scPlotData.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotData.PointColor = System.Drawing.Color.Red;
            this.scPlotData.SmoothUpdates = true;
            this.scPlotData.XAxis = this.xAxis1;
            this.scPlotData.YAxis = this.yAxis1;
            // 
            // xyCursor2
            // 
            this.xyCursor2.Plot = this.scPlotData;
            // 
            // xyCursor3
            // 
            this.xyCursor3.Plot = this.scPlotData;
            // 
            // xyCursor4
            // 
            this.xyCursor4.Plot = this.scPlotData;
            // 
            // scPlotSelData
            // 
            this.scPlotSelData.FillBase = NationalInstruments.UI.XYPlotFillBase.Plot;
            this.scPlotSelData.FillToBaseColor = System.Drawing.Color.LightGray;
            this.scPlotSelData.LineColor = System.Drawing.Color.DimGray;
            this.scPlotSelData.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotSelData.LineToBaseColor = System.Drawing.Color.DarkOrange;
            this.scPlotSelData.LineToBaseWidth = 10F;
            this.scPlotSelData.LineWidth = 2F;
            this.scPlotSelData.PointColor = System.Drawing.Color.DimGray;
            this.scPlotSelData.XAxis = this.xAxis1;
            this.scPlotSelData.YAxis = this.yAxis1;
            // 
            // scPlotBaseLine
            // 
            this.scPlotBaseLine.LineWidth = 2F;
            this.scPlotBaseLine.PointColor = System.Drawing.Color.Blue;
            this.scPlotBaseLine.Visible = false;
            this.scPlotBaseLine.XAxis = this.xAxis1;
            this.scPlotBaseLine.YAxis = this.yAxis1;
            // 
            // scPlotFlatLine
            // 
            this.scPlotFlatLine.LineColor = System.Drawing.Color.DarkBlue;
            this.scPlotFlatLine.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotFlatLine.Visible = false;
            this.scPlotFlatLine.XAxis = this.xAxis1;
            this.scPlotFlatLine.YAxis = this.yAxis1;
            // 
            // scPlotArea1
            // 
            this.scPlotArea1.BasePlot = this.scPlotArea2;
            this.scPlotArea1.FillBase = NationalInstruments.UI.XYPlotFillBase.Plot;
            this.scPlotArea1.FillMode = NationalInstruments.UI.PlotFillMode.Fill;
            this.scPlotArea1.FillToBaseColor = System.Drawing.Color.LightGray;
            this.scPlotArea1.LineColor = System.Drawing.Color.DimGray;
            this.scPlotArea1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotArea1.LineWidth = 2F;
            this.scPlotArea1.XAxis = this.xAxis1;
            this.scPlotArea1.YAxis = this.yAxis1;
            // 
            // scPlotArea2
            // 
            this.scPlotArea2.LineColor = System.Drawing.Color.Blue;
            this.scPlotArea2.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotArea2.XAxis = this.xAxis1;
            this.scPlotArea2.YAxis = this.yAxis1;
            // 
            // scPlotPeak
            // 
            this.scPlotPeak.LineColor = System.Drawing.Color.Black;
            this.scPlotPeak.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotPeak.LineWidth = 2F;
            this.scPlotPeak.Visible = false;
            this.scPlotPeak.XAxis = this.xAxis1;
            this.scPlotPeak.YAxis = this.yAxis1;
            // 
            // scPlotCV
            // 
            this.scPlotCV.LineColor = System.Drawing.Color.MediumSlateBlue;
            this.scPlotCV.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotCV.Visible = false;
            this.scPlotCV.XAxis = this.xAxis1;
            this.scPlotCV.YAxis = this.yAxis1;
            // 
            // scPlotPeakF
            // 
            this.scPlotPeakF.PointColor = System.Drawing.Color.Brown;
            this.scPlotPeakF.Visible = false;
            this.scPlotPeakF.XAxis = this.xAxis1;
            this.scPlotPeakF.YAxis = this.yAxis1;
            // 
            // scPlotAreaCV1
            // 
            this.scPlotAreaCV1.BasePlot = this.scPlotAreaCV2;
            this.scPlotAreaCV1.FillMode = NationalInstruments.UI.PlotFillMode.Fill;
            this.scPlotAreaCV1.FillToBaseColor = System.Drawing.Color.Orange;
            this.scPlotAreaCV1.LineColor = System.Drawing.Color.Silver;
            this.scPlotAreaCV1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotAreaCV1.PointColor = System.Drawing.Color.Black;
            this.scPlotAreaCV1.XAxis = this.xAxis1;
            this.scPlotAreaCV1.YAxis = this.yAxis1;
            // 
            // scPlotAreaCV2
            // 
            this.scPlotAreaCV2.FillToBaseColor = System.Drawing.Color.LightCyan;
            this.scPlotAreaCV2.LineColor = System.Drawing.Color.Silver;
            this.scPlotAreaCV2.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.scPlotAreaCV2.PointColor = System.Drawing.Color.Blue;
            this.scPlotAreaCV2.XAxis = this.xAxis1;
            this.scPlotAreaCV2.YAxis = this.yAxis1;
            // 
            // btnDetectPeak
            // 
            this.btnDetectPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDetectPeak.Location = new System.Drawing.Point(377, 578);
            this.btnDetectPeak.Name = "btnDetectPeak";
            this.btnDetectPeak.Size = new System.Drawing.Size(108, 30);
            this.btnDetectPeak.TabIndex = 11;
            this.btnDetectPeak.Text = "Detect Peak";
            this.btnDetectPeak.UseVisualStyleBackColor = true;
            this.btnDetectPeak.Click += new System.EventHandler(this.btnAddDetect_Click);
            // 
            // btnDeltaTApply
            // 
            this.btnDeltaTApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeltaTApply.Enabled = false;
            this.btnDeltaTApply.Location = new System.Drawing.Point(12, 537);
            this.btnDeltaTApply.Name = "btnDeltaTApply";
            this.btnDeltaTApply.Size = new System.Drawing.Size(169, 30);
            this.btnDeltaTApply.TabIndex = 12;
            this.btnDeltaTApply.Text = "Apply";
            this.btnDeltaTApply.UseVisualStyleBackColor = true;
            this.btnDeltaTApply.Click += new System.EventHandler(this.btnDeltaTApply_Click);
            // 
            // tvResList
            // 
            this.tvResList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tvResList.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvResList.FullRowSelect = true;
            this.tvResList.HideSelection = false;
            this.tvResList.Location = new System.Drawing.Point(8, 44);
            this.tvResList.Name = "tvResList";
            this.tvResList.ShowLines = false;
            this.tvResList.Size = new System.Drawing.Size(261, 183);
            this.tvResList.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "Detect result list :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(278, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "Graph :";
            // 
            // btnAddPeakResList
            // 
            this.btnAddPeakResList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddPeakResList.Location = new System.Drawing.Point(10, 410);
            this.btnAddPeakResList.Name = "btnAddPeakResList";
            this.btnAddPeakResList.Size = new System.Drawing.Size(260, 30);
            this.btnAddPeakResList.TabIndex = 15;
            this.btnAddPeakResList.Text = "Add peak detect result List";
            this.btnAddPeakResList.UseVisualStyleBackColor = true;
            this.btnAddPeakResList.Click += new System.EventHandler(this.btnAddResList_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 272);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(203, 14);
            this.label5.TabIndex = 16;
            this.label5.Text = "Current peak detect result :";
            // 
            // lbCurrPeakRes
            // 
            this.lbCurrPeakRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCurrPeakRes.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrPeakRes.FormattingEnabled = true;
            this.lbCurrPeakRes.Location = new System.Drawing.Point(9, 296);
            this.lbCurrPeakRes.Name = "lbCurrPeakRes";
            this.lbCurrPeakRes.Size = new System.Drawing.Size(261, 108);
            this.lbCurrPeakRes.TabIndex = 17;
            // 
            // btnGraphMode
            // 
            this.btnGraphMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGraphMode.Location = new System.Drawing.Point(281, 578);
            this.btnGraphMode.Name = "btnGraphMode";
            this.btnGraphMode.Size = new System.Drawing.Size(74, 30);
            this.btnGraphMode.TabIndex = 18;
            this.btnGraphMode.Text = "I vs V";
            this.btnGraphMode.UseVisualStyleBackColor = true;
            this.btnGraphMode.Click += new System.EventHandler(this.btnGraphMode_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(132, 233);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(138, 30);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save Ascii File..";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRemovePeak
            // 
            this.btnRemovePeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemovePeak.Location = new System.Drawing.Point(8, 233);
            this.btnRemovePeak.Name = "btnRemovePeak";
            this.btnRemovePeak.Size = new System.Drawing.Size(57, 30);
            this.btnRemovePeak.TabIndex = 20;
            this.btnRemovePeak.Text = "Remove";
            this.btnRemovePeak.UseVisualStyleBackColor = true;
            this.btnRemovePeak.Click += new System.EventHandler(this.btnRemovePeak_Click);
            // 
            // btnSavePrj
            // 
            this.btnSavePrj.Enabled = false;
            this.btnSavePrj.Location = new System.Drawing.Point(12, 188);
            this.btnSavePrj.Name = "btnSavePrj";
            this.btnSavePrj.Size = new System.Drawing.Size(173, 23);
            this.btnSavePrj.TabIndex = 23;
            this.btnSavePrj.Text = "Save...";
            this.btnSavePrj.UseVisualStyleBackColor = true;
            this.btnSavePrj.Click += new System.EventHandler(this.btnSavePrj_Click);
            // 
            // bgworkerOpen
            // 
            this.bgworkerOpen.WorkerReportsProgress = true;
            this.bgworkerOpen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworkerOpen_DoWork);
            this.bgworkerOpen.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgworkerOpen_ProgressChanged);
            this.bgworkerOpen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworkerOpen_RunWorkerCompleted);
            // 
            // btnSaveAsPrj
            // 
            this.btnSaveAsPrj.Enabled = false;
            this.btnSaveAsPrj.Location = new System.Drawing.Point(12, 217);
            this.btnSaveAsPrj.Name = "btnSaveAsPrj";
            this.btnSaveAsPrj.Size = new System.Drawing.Size(173, 23);
            this.btnSaveAsPrj.TabIndex = 24;
            this.btnSaveAsPrj.Text = "Save As...";
            this.btnSaveAsPrj.UseVisualStyleBackColor = true;
            this.btnSaveAsPrj.Click += new System.EventHandler(this.btnSavePrj_Click);
            // 
            // btnDetectArea
            // 
            this.btnDetectArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDetectArea.Enabled = false;
            this.btnDetectArea.Location = new System.Drawing.Point(494, 578);
            this.btnDetectArea.Name = "btnDetectArea";
            this.btnDetectArea.Size = new System.Drawing.Size(108, 30);
            this.btnDetectArea.TabIndex = 25;
            this.btnDetectArea.Text = "Detect Area";
            this.btnDetectArea.UseVisualStyleBackColor = true;
            this.btnDetectArea.Click += new System.EventHandler(this.btnDetectArea_Click);
            // 
            // lbCurrAreaCVRes
            // 
            this.lbCurrAreaCVRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCurrAreaCVRes.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrAreaCVRes.FormattingEnabled = true;
            this.lbCurrAreaCVRes.Location = new System.Drawing.Point(8, 477);
            this.lbCurrAreaCVRes.Name = "lbCurrAreaCVRes";
            this.lbCurrAreaCVRes.Size = new System.Drawing.Size(261, 95);
            this.lbCurrAreaCVRes.TabIndex = 28;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 453);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(175, 14);
            this.label6.TabIndex = 27;
            this.label6.Text = "Current CV area result :";
            // 
            // btnAddAreaResList
            // 
            this.btnAddAreaResList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddAreaResList.Location = new System.Drawing.Point(8, 578);
            this.btnAddAreaResList.Name = "btnAddAreaResList";
            this.btnAddAreaResList.Size = new System.Drawing.Size(261, 30);
            this.btnAddAreaResList.TabIndex = 26;
            this.btnAddAreaResList.Text = "Add CV area result list";
            this.btnAddAreaResList.UseVisualStyleBackColor = true;
            this.btnAddAreaResList.Click += new System.EventHandler(this.btnAddAreaResList_Click);
            // 
            // btnCyclePeakTrend
            // 
            this.btnCyclePeakTrend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCyclePeakTrend.Enabled = false;
            this.btnCyclePeakTrend.Location = new System.Drawing.Point(622, 578);
            this.btnCyclePeakTrend.Name = "btnCyclePeakTrend";
            this.btnCyclePeakTrend.Size = new System.Drawing.Size(129, 30);
            this.btnCyclePeakTrend.TabIndex = 25;
            this.btnCyclePeakTrend.Text = "Cycle peak trend";
            this.btnCyclePeakTrend.UseVisualStyleBackColor = true;
            this.btnCyclePeakTrend.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(757, 587);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 14);
            this.label7.TabIndex = 29;
            this.label7.Text = "Peak window(mV) :";
            this.label7.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.Location = new System.Drawing.Point(1063, 578);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(47, 22);
            this.textBox1.TabIndex = 30;
            this.textBox1.Text = "0.1";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.Visible = false;
            // 
            // btnCycleArea
            // 
            this.btnCycleArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCycleArea.Location = new System.Drawing.Point(823, 578);
            this.btnCycleArea.Name = "btnCycleArea";
            this.btnCycleArea.Size = new System.Drawing.Size(102, 30);
            this.btnCycleArea.TabIndex = 31;
            this.btnCycleArea.Text = "Cycle Area";
            this.btnCycleArea.UseVisualStyleBackColor = true;
            this.btnCycleArea.Click += new System.EventHandler(this.btnCycleArea_Click);
            // 
            // btnClearDetectedArea
            // 
            this.btnClearDetectedArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearDetectedArea.Location = new System.Drawing.Point(213, 449);
            this.btnClearDetectedArea.Name = "btnClearDetectedArea";
            this.btnClearDetectedArea.Size = new System.Drawing.Size(56, 23);
            this.btnClearDetectedArea.TabIndex = 32;
            this.btnClearDetectedArea.Text = "Clear";
            this.btnClearDetectedArea.UseVisualStyleBackColor = true;
            this.btnClearDetectedArea.Click += new System.EventHandler(this.btnClearDetectedArea_Click);
            // 
            // btnClearDetectedPeak
            // 
            this.btnClearDetectedPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearDetectedPeak.Location = new System.Drawing.Point(214, 268);
            this.btnClearDetectedPeak.Name = "btnClearDetectedPeak";
            this.btnClearDetectedPeak.Size = new System.Drawing.Size(56, 23);
            this.btnClearDetectedPeak.TabIndex = 33;
            this.btnClearDetectedPeak.Text = "Clear";
            this.btnClearDetectedPeak.UseVisualStyleBackColor = true;
            this.btnClearDetectedPeak.Click += new System.EventHandler(this.btnClearDetectedPeak_Click);
            // 
            // btnGenSeg
            // 
            this.btnGenSeg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGenSeg.Enabled = false;
            this.btnGenSeg.Location = new System.Drawing.Point(12, 573);
            this.btnGenSeg.Name = "btnGenSeg";
            this.btnGenSeg.Size = new System.Drawing.Size(169, 30);
            this.btnGenSeg.TabIndex = 12;
            this.btnGenSeg.Text = "Regeneration Segment";
            this.btnGenSeg.UseVisualStyleBackColor = true;
            this.btnGenSeg.Click += new System.EventHandler(this.btnDeltaTApply_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(98, 22);
            this.toolStripLabel1.Text = "InteractionMode:";
            // 
            // toolStripPropertyEditor1
            // 
            this.toolStripPropertyEditor1.AutoSize = false;
            this.toolStripPropertyEditor1.Name = "toolStripPropertyEditor1";
            this.toolStripPropertyEditor1.RenderMode = NationalInstruments.UI.PropertyEditorRenderMode.Inherit;
            this.toolStripPropertyEditor1.Size = new System.Drawing.Size(120, 23);
            this.toolStripPropertyEditor1.Source = new NationalInstruments.UI.PropertyEditorSource(this.scGraph, "InteractionMode");
            this.toolStripPropertyEditor1.Text = "ZoomX, ZoomY, ZoomAroundPoint, PanX, PanY, DragCursor, DragAnnotationCaption";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel2.Text = "Cursors:";
            // 
            // toolStripPropertyEditor2
            // 
            this.toolStripPropertyEditor2.AutoSize = false;
            this.toolStripPropertyEditor2.Name = "toolStripPropertyEditor2";
            this.toolStripPropertyEditor2.RenderMode = NationalInstruments.UI.PropertyEditorRenderMode.Inherit;
            this.toolStripPropertyEditor2.Size = new System.Drawing.Size(120, 23);
            this.toolStripPropertyEditor2.Source = new NationalInstruments.UI.PropertyEditorSource(this.scGraph, "Cursors");
            this.toolStripPropertyEditor2.Text = "(컬렉션)";
            // 
            // smoothProgressBar
            // 
            this.smoothProgressBar.Location = new System.Drawing.Point(12, 140);
            this.smoothProgressBar.Maximum = 100;
            this.smoothProgressBar.Minimum = 0;
            this.smoothProgressBar.Name = "smoothProgressBar";
            this.smoothProgressBar.ProgressBarColor = System.Drawing.Color.LightSteelBlue;
            this.smoothProgressBar.Size = new System.Drawing.Size(173, 10);
            this.smoothProgressBar.TabIndex = 34;
            this.smoothProgressBar.Value = 0;
            this.smoothProgressBar.Visible = false;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.btnSaveToImage);
            this.panel.Controls.Add(this.btnShowHideDetectorCursor);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.scGraph);
            this.panel.Controls.Add(this.btnClearDetectedPeak);
            this.panel.Controls.Add(this.btnDetectPeak);
            this.panel.Controls.Add(this.btnClearDetectedArea);
            this.panel.Controls.Add(this.tvResList);
            this.panel.Controls.Add(this.btnCycleArea);
            this.panel.Controls.Add(this.label4);
            this.panel.Controls.Add(this.btnAddPeakResList);
            this.panel.Controls.Add(this.label7);
            this.panel.Controls.Add(this.label5);
            this.panel.Controls.Add(this.lbCurrAreaCVRes);
            this.panel.Controls.Add(this.lbCurrPeakRes);
            this.panel.Controls.Add(this.label6);
            this.panel.Controls.Add(this.btnGraphMode);
            this.panel.Controls.Add(this.btnAddAreaResList);
            this.panel.Controls.Add(this.btnSave);
            this.panel.Controls.Add(this.btnCyclePeakTrend);
            this.panel.Controls.Add(this.btnRemovePeak);
            this.panel.Controls.Add(this.btnDetectArea);
            this.panel.Enabled = false;
            this.panel.Location = new System.Drawing.Point(189, -5);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(936, 611);
            this.panel.TabIndex = 35;
            // 
            // btnSaveToImage
            // 
            this.btnSaveToImage.Location = new System.Drawing.Point(491, 15);
            this.btnSaveToImage.Name = "btnSaveToImage";
            this.btnSaveToImage.Size = new System.Drawing.Size(145, 23);
            this.btnSaveToImage.TabIndex = 35;
            this.btnSaveToImage.Text = "Save To Image";
            this.btnSaveToImage.UseVisualStyleBackColor = true;
            this.btnSaveToImage.Click += new System.EventHandler(this.btnSaveToImage_Click);
            // 
            // btnShowHideDetectorCursor
            // 
            this.btnShowHideDetectorCursor.Location = new System.Drawing.Point(340, 15);
            this.btnShowHideDetectorCursor.Name = "btnShowHideDetectorCursor";
            this.btnShowHideDetectorCursor.Size = new System.Drawing.Size(145, 23);
            this.btnShowHideDetectorCursor.TabIndex = 34;
            this.btnShowHideDetectorCursor.Text = "Hide Detect Cursor";
            this.btnShowHideDetectorCursor.UseVisualStyleBackColor = true;
            this.btnShowHideDetectorCursor.Click += new System.EventHandler(this.btnShowHideDetectorCursor_Click);
            // 
            // PeakDetectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1126, 614);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.smoothProgressBar);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnSaveAsPrj);
            this.Controls.Add(this.btnSavePrj);
            this.Controls.Add(this.btnGenSeg);
            this.Controls.Add(this.btnDeltaTApply);
            this.Controls.Add(this.tbDeltaT);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tcCycStep);
            this.Controls.Add(this.btnFileOpen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFileName);
            this.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(928, 545);
            this.Name = "PeakDetectorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Peak Detector";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PeakDetectorForm_FormClosed);
            this.Load += new System.EventHandler(this.PeakDetectorForm_Load);
            this.tcCycStep.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor4)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
