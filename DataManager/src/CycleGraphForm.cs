/*
 * Builds a window that plots cycle data on a scatter graph with one X axis and four Y axes, plus a
 * legend grid and two tool strips. Either constructor resets the graph, sets up the axis combo
 * boxes, fills one format dictionary for X and one per Y axis, applies the language and clears the
 * per-axis ranges. The file-list constructor also stores paths that the Load handler opens later.
 * Load prepares the legend pen and gradient bitmap and matches the top tool strip to the
 * GraphSetEx view flags and current mode. GraphSet supplies axis, grid and plot-area colors, and
 * GraphSetEx holds the view and current-mode state that the buttons read and write.
 */
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1Input;
using NationalInstruments.Analysis.Enterprise;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Threading;

namespace DataManager
{
    public partial class CycleGraphForm : Form
    {
        #region Constructor

        /// <summary>
        /// Takes the caller's graph settings; a null for either one is replaced by defaults, with
        /// GraphSetEx built from the argument 1. viewOpenSch only controls whether the schedule
        /// button is visible.
        /// </summary>
        public CycleGraphForm(int langidx, CommClass.GraphSet graphset, CommClass.GraphSetEx graphsetex, bool viewOpenSch = true)
        {
            InitializeComponent();

            tsbtnGeneralViewScheduleInfor.Visible = viewOpenSch;

            // Double buffering draws the form off screen first, which reduces flicker when the
            // graph repaints.
            this.DoubleBuffered = true;

            _GraphSet = graphset;
            _GraphSetEx = graphsetex;

            // The null replacements must happen before InitGraph, because InitGraph reads axis,
            // grid and plot-area colors from _GraphSet.
            if (this._GraphSet == null)
                this._GraphSet = new CommClass.GraphSet();

            if (this._GraphSetEx == null)
                this._GraphSetEx = new CommClass.GraphSetEx(1);

            InitGraph();
            InitToolStrip_Bottom();

            // The order here, Y1 to Y4, is the same index order used by scGraph.YAxes, _YAxesDict
            // and _YMin/_YMax.
            this._TscbYAxes = new ToolStripComboBox[] { tscbY1Axis, tscbY2Axis, tscbY3Axis, tscbY4Axis };

            // The field creates the array with four empty slots, so this loop fills all four with
            // new, empty dictionaries.
            for (int i = 0; i < _YAxesDict.Length; ++i)
            {
                _YAxesDict[i] = new Dictionary<string, CommClass.AxisFormat>();
            }

            // Dictionary.Add throws ArgumentException on a repeated key, so each name in
            // XAxesString, Y1AxesString and YOtherAxesString must be unique within its list.
            for (int i = 0; i < XAxesString.Length; ++i)
            {
                // _UnitC still has its field default of false here, because the UnitC setter can
                // only run after the constructor has returned.
                CommClass.AxisFormat x = new CommClass.AxisFormat(XAxesString[i], _UnitC);
                this._XAxisDict.Add(XAxesString[i], x);
            }
            for (int i = 0; i < Y1AxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(Y1AxesString[i], _UnitC);
                this._YAxesDict[0].Add(Y1AxesString[i], x);
            }
            for (int i = 0; i < YOtherAxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(YOtherAxesString[i], _UnitC);
                this._YAxesDict[1].Add(YOtherAxesString[i], x);
            }
            // Y axes 2 to 4 are built from the same name list, but each axis gets its own
            // AxisFormat objects, so changing a format for one axis does not affect the others.
            for (int i = 0; i < YOtherAxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(YOtherAxesString[i], _UnitC);
                this._YAxesDict[2].Add(YOtherAxesString[i], x);
            }
            for (int i = 0; i < YOtherAxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(YOtherAxesString[i], _UnitC);
                this._YAxesDict[3].Add(YOtherAxesString[i], x);
            }

            // SetLanguage runs after the dictionaries and _TscbYAxes are ready, because through
            // InitToolStripLabel it calls UpdateAxesListCombo and ApplyComboToAxes.
            SetLanguage(langidx);

            // Starts every Y axis with a range of NaN.
            InitRangeMinMax();
        }

        /// <summary>
        /// Does the same setup as the other constructor but with default GraphSet and GraphSetEx
        /// values, and it also records files to open.
        /// </summary>
        public CycleGraphForm(string[] files, int langidx, bool viewOpenSch = true)
        {
            InitializeComponent();

            tsbtnGeneralViewScheduleInfor.Visible = viewOpenSch;

            this.DoubleBuffered = true;

            this._GraphSet = new CommClass.GraphSet();
            this._GraphSetEx = new CommClass.GraphSetEx(1);

            InitGraph();
            InitToolStrip_Bottom();

            this._TscbYAxes = new ToolStripComboBox[] { tscbY1Axis, tscbY2Axis, tscbY3Axis, tscbY4Axis };

            for (int i = 0; i < _YAxesDict.Length; ++i)
            {
                _YAxesDict[i] = new Dictionary<string, CommClass.AxisFormat>();
            }

            for (int i = 0; i < XAxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(XAxesString[i], _UnitC);
                this._XAxisDict.Add(XAxesString[i], x);
            }
            for (int i = 0; i < Y1AxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(Y1AxesString[i], _UnitC);
                this._YAxesDict[0].Add(Y1AxesString[i], x);
            }
            for (int i = 0; i < YOtherAxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(YOtherAxesString[i], _UnitC);
                this._YAxesDict[1].Add(YOtherAxesString[i], x);
            }
            for (int i = 0; i < YOtherAxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(YOtherAxesString[i], _UnitC);
                this._YAxesDict[2].Add(YOtherAxesString[i], x);
            }
            for (int i = 0; i < YOtherAxesString.Length; ++i)
            {
                CommClass.AxisFormat x = new CommClass.AxisFormat(YOtherAxesString[i], _UnitC);
                this._YAxesDict[3].Add(YOtherAxesString[i], x);
            }

            SetLanguage(langidx);

            InitRangeMinMax();

            // The files are only stored here; FormCycleGraph_Load opens them once the window loads
            // and its controls exist.
            _LoadFile = true;

            _Files = files;
        }

        

        #endregion
        
        #region Private member variable

        public event EventHandler OpenSchEditorClick;

        public event EventHandler OpenDataEditorClick;

        // Load할 File 수에 제한 둠. 속도 향상에 도움될 거 같아서...
        public const int MAX_GRAPH_FILE = 20;

        // 그래프에 데이터 포인트 추가 시 Axis Format 결정에 사용. 나머지 다섯개 Format 저장용 Dictionary
        private Dictionary<string, CommClass.AxisFormat> _XAxisDict = new Dictionary<string, CommClass.AxisFormat>();
        /// <summary>
        /// One dictionary per Y axis, indexed 0 to 3; the slots start as null until a constructor
        /// fills them.
        /// </summary>
        private Dictionary<string, CommClass.AxisFormat>[] _YAxesDict = new Dictionary<string, CommClass.AxisFormat>[4];

        private CommClass.DataFilter _DataFilter = new CommClass.DataFilter();

        // Line Index 찾기 위해 Node Tag와 LineStyle가 저장된 Hashtable
        private Hashtable m_Hashtable = new Hashtable();
        private Hashtable _BgHashtable = new Hashtable();

        // Legend Index
        private int _LegendIndex = 0;

        // 축들의 Range Min Max값
        private double[] _YMin = new double[4];
        /// <summary>
        /// _YMin[i] and _YMax[i] hold the range of Y axis i; NaN means no range has been set, which
        /// is the state InitRangeMinMax restores.
        /// </summary>
        private double[] _YMax = new double[4];

        // Graph에서 Data Line, Point 결정 시 사용
        private LineStyle[] m_LineStyle = new LineStyle[]
            {
                  LineStyle.Dash,
                  LineStyle.DashDot,
                  LineStyle.DashDotDot,
                  LineStyle.Dot,
                  LineStyle.None,
                  LineStyle.Solid
            };

        // Graph에 추가할 Y Data Plot 결정시 XY값 중 하나가 Y Axis 범위를 벗어나면 비쳐주지 않는다.
        // 여분 값을 두자...
        private int _Pad = 18;

        // Y 축 색 리스트
        private ToolStripComboBox[] _TscbYAxes;

        /// <summary>
        /// Built in Load from the legend's normal fore color at alpha 150; it is null until then.
        /// </summary>
        private Pen _pen;
        /// <summary>
        /// A 100 by MAX_GRAPH_FILE pixel gradient image, also built in Load.
        /// </summary>
        private Bitmap _bmp;

        private bool _GraphPoint = false;
        private bool _GraphLine = false;

        private bool _XYCursor = false;

        // Load할 File List를 갖는 option을 준 경우
        private bool _LoadFile = false;
        /// <summary>
        /// Read only in Load, and only when _LoadFile is true.
        /// </summary>
        private string[] _Files = null;

        // 언어 설정
        private int _LangIdx;

        // 그래프 설정
        CommClass.GraphSet _GraphSet = null;
        /// <summary>
        /// After either constructor has run, neither settings object is null.
        /// </summary>
        CommClass.GraphSetEx _GraphSetEx = null;

        #region FUNCTION1700 ADD START

        /// <summary>
        /// Passed to every AxisFormat that the constructors create.
        /// </summary>
        private bool _UnitC = false;

        private bool _EnAlwaysOpenPath = false;
        private string _AlwaysOpenPath = "";

        private string _SchTempPath = "";
        private string _IVManPath = "";

        private string _MsgBoxCaption = "";

        /// <summary>
        /// These properties can only be written from outside and never read back. IVManPath must be
        /// set before the form loads, because InitIVManButton reads _IVManPath during Load.
        /// </summary>
        public string MsgBoxCaption
        {
            set { this._MsgBoxCaption = value; }
        }
        public bool UnitC
        {
            set { this._UnitC = value; }
        }
        public bool EnAlwaysOpenPath
        {
            set { this._EnAlwaysOpenPath = value; }
        }
        public string AlwaysOpenPath
        {
            set { this._AlwaysOpenPath = value; }
        }
        public string SchTempPath
        {
            set { this._SchTempPath = value; }
        }
        public string IVManPath
        {
            set { this._IVManPath = value; }
        }

        C1.Win.C1FlexGrid.Node _selNode = null;

        bool _MouseClicked = false;
        bool _MouseFirstMove = false;

        /// <summary>
        /// Only PreviousY has an explicit initializer, but as fields both values start at 0.
        /// </summary>
        float PreviousX, PreviousY = 0;

        #endregion

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private ImageList imageList_Treeview;
        private ToolStrip toolStrip_Top;
        private ToolStripButton tsbtnGeneralOpenDataFile;
        private ContextMenuStrip contextMenuFolder;
        private ToolStripMenuItem openToolStrip;
        private ToolStripMenuItem reloadToolStrip;
        private PrintDocument printDocGraph;
        private ToolStripButton tsbtnGeneralUnloadData;
        private ToolStripButton tsbtnGeneralInitGraphSize;
        private ToolStripButton tsbtnGeneralSetZoomMode;
        private ToolStripButton tsbtnGeneralSetMoveMode;
        private ToolStripButton tsbtnCursorOnOff;
        private ToolStripButton tsbtnGeneralLineOnOff;
        private ToolStripButton tsbtnGeneralPointOnOff;
        private ToolStripButton tsbtnGeneralGridOnOff;
        private ToolStripButton tsbtnGeneralLegendOnOff;
        private ToolStripButton tsbtnGeneralViewScheduleInfor;
        private ToolStripButton tsbtnGeneralDataEditor;
        private ToolStripButton tsbtnGeneralSaveAsTextFile;
        private ToolStripButton tsbtnGeneralExportToExcel;
        private ToolStripButton tsbtnGeneralCopyGraphToClipboard;
        private ToolStripButton tsbtnRunIVManDA;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel toolStripLabel11;
        private ToolStripLabel toolStripLabel12;
        private ToolStripLabel toolStripLabel13;
        private ToolStripLabel toolStripLabel14;
        private ToolStripLabel toolStripLabel23;
        private ToolStripLabel toolStripLabel15;
        private ToolStripLabel toolStripLabel16;
        private ToolStripLabel toolStripLabel17;
        private ToolStripLabel toolStripLabel18;
        private ToolStripLabel toolStripLabel24;
        private ToolStripLabel toolStripLabel19;
        private ToolStripLabel toolStripLabel20;
        private ToolStripLabel toolStripLabel21;
        private ToolStripLabel toolStripLabel25;
        private ToolStripLabel toolStripLabel22;
        private ToolStripButton tsbtnQvsCycleN;
        private ToolStripLabel toolStripLabel28;
        private ToolStripButton tsbtnAverageV;
        private ToolStripLabel toolStripLabel29;
        private ToolStripButton tsbtnLogCycNvsDoD;
        private ToolStripLabel toolStripLabel30;
        private ToolStripButton tsbtnErefvsAbsQGraph;
        private ToolStripLabel toolStripLabel31;
        private ToolStripButton tsbtnGeneralViewHideRestData;
        private ToolStripLabel toolStripLabel27;
        private ToolStripButton tsbtnGeneralPlotAdvSetting;
        private ToolStripLabel toolStripLabel33;
        private ToolStripButton tsbtnGeneralUpdatingGraph;
        private ToolStripLabel toolStripLabel32;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel37;
        private ToolStrip toolStrip_Bottom;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox tscbXAxis;
        private ToolStripLabel toolStripLabel4;
        private ToolStripComboBox tscbY1Axis;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox tscbY2Axis;
        private ToolStripLabel toolStripLabel7;
        private ToolStripComboBox tscbY3Axis;
        private ToolStripLabel toolStripLabel8;
        private ToolStripComboBox tscbY4Axis;
        private ToolStripLabel toolStripLabel9;
        private ToolStripButton tsbtnSelectNormalCurrent;
        private ToolStripButton tsbtnSelectSpecificCurrent;
        private ToolStripButton tsbtnSelectCurrentDensity;
        private ToolStripLabel toolStripLabel34;
        private ToolStripButton tsbtnRedraw;
        private ToolStripLabel toolStripLabel35;
        private ToolStripLabel toolStripLabel36;
        private C1.Win.C1SplitContainer.C1SplitContainer c1SplitContainer1;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel2;
        private C1.Win.C1SplitContainer.C1SplitterPanel c1SplitterPanel1;
        private ScatterGraph scGraph;
        private ScatterPlot scatterPlot1;
        private XAxis xAxis1;
        private YAxis yAxis1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridLegend;
        private XYCursor xyCursor;
        private PrintPreviewDialog graphPrintPreviewDialog;
        private ToolStripButton tsbtnGeneralPrintGraph;
        private ToolStripLabel toolStripLabel38;
        private ToolStripLabel toolStripLabel39;
        private C1.Win.C1Ribbon.C1StatusBar c1StatusBar1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
        private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel2;
        private ToolStripButton tsbtnRunIVManPA;
        private ToolStripButton tsbtnRunIVManTA;
        private ToolStripLabel toolStripLabel10;
        private ToolStripLabel toolStripLabel26;
        private ToolStripButton tsbtnRunIVMan;
        private ToolStripLabel toolStripLabel40;
        private ToolStripLabel toolStripLabel41;
        private ToolStripLabel toolStripLabel42;
        private ToolStripLabel toolStripLabel43;
        private System.Windows.Forms.Timer timerCheckBgWorker;
        private ToolTip toolTipFilePath;

        #endregion

        #region Language & Init

        /// <summary>
        /// The order matters. Resources.Culture is switched first, so every resource string read
        /// afterwards comes from the chosen language: the tooltips, the panel captions and the
        /// status label. Because the method is public, calling it again re-applies all of these.
        /// </summary>
        public void SetLanguage(int langidx)
        {
            _LangIdx = langidx;

            DataManager.Properties.Resources.Culture = CommClass.Common.SetLanguage(this, langidx, typeof(CycleGraphForm));
            
            // Axis Caption Rotation
            SetYAxisCaptionOrientation();

            // Toolstrip Label Set
            InitToolStripLabel();

            ribbonLabel1.Text = DataManager.Properties.Resources.IDLE;
        }

        /// <summary>
        /// 언어콤보에서 변경한 언어로 Axis Caption Orientation 설정
        /// </summary>
        private void SetYAxisCaptionOrientation()
        {
            // Index 0 sets left captions top-to-bottom and right captions bottom-to-top, and index
            // 1 sets both bottom-to-top. Any other index changes nothing here, so the right axes 1
            // and 3 keep the top-to-bottom captions set in InitGraph.
            if (_LangIdx == 0)
            {
                for (int i = 0; i < scGraph.YAxes.Count; ++i)
                {
                    scGraph.YAxes[i].LeftCaptionOrientation = VerticalCaptionOrientation.TopToBottom;
                    scGraph.YAxes[i].RightCaptionOrientation = VerticalCaptionOrientation.BottomToTop;
                }
                        
            }
            else if(_LangIdx == 1)
            {
                for(int i = 0; i < scGraph.YAxes.Count; ++i)
                {
                    scGraph.YAxes[i].LeftCaptionOrientation = VerticalCaptionOrientation.BottomToTop;
                    scGraph.YAxes[i].RightCaptionOrientation = VerticalCaptionOrientation.BottomToTop;
                }
            }
         
        }

        /// <summary>
        /// Every text is read from Resources under the current culture, so this method must run
        /// after the culture switch in SetLanguage.
        /// </summary>
        private void InitToolStripLabel()
        {
            this.tsbtnGeneralOpenDataFile.ToolTipText = DataManager.Properties.Resources.Open_Data_File;
            this.tsbtnGeneralUnloadData.ToolTipText = DataManager.Properties.Resources.Unload_Selected_File_on_Graph;
            this.tsbtnQvsCycleN.ToolTipText = DataManager.Properties.Resources.Q_vs_CycleN_Graph;
            this.tsbtnAverageV.ToolTipText = DataManager.Properties.Resources.Average_V_Graph;
            this.tsbtnGeneralViewHideRestData.ToolTipText = DataManager.Properties.Resources.View_s_Hide_REST_Data;
            this.tsbtnGeneralPlotAdvSetting.ToolTipText = DataManager.Properties.Resources.Graph_Axes_and_Data_Filter_Setting;
            this.tsbtnGeneralUpdatingGraph.ToolTipText = DataManager.Properties.Resources.Reload_Graph_From_File;
            this.tsbtnGeneralInitGraphSize.ToolTipText = DataManager.Properties.Resources.Initialize_Graph_to_Original;
            this.tsbtnGeneralSetZoomMode.ToolTipText = DataManager.Properties.Resources.Zoom_Mode;
            this.tsbtnGeneralSetMoveMode.ToolTipText = DataManager.Properties.Resources.Pan_Mode;
            this.tsbtnCursorOnOff.ToolTipText = DataManager.Properties.Resources.Cursor_On_s_Off;
            this.tsbtnGeneralLineOnOff.ToolTipText = DataManager.Properties.Resources.Line_On_s_Off;
            this.tsbtnGeneralPointOnOff.ToolTipText = DataManager.Properties.Resources.Point_On_s_Off;
            this.tsbtnGeneralGridOnOff.ToolTipText = DataManager.Properties.Resources.Grid_On_s_Off;
            this.tsbtnGeneralLegendOnOff.ToolTipText = DataManager.Properties.Resources.Legend_On_s_Off;
            this.tsbtnGeneralViewScheduleInfor.ToolTipText = DataManager.Properties.Resources.Open_Schedule_Editor;
            this.tsbtnGeneralDataEditor.ToolTipText = DataManager.Properties.Resources.Open_Data_Editor;
            this.tsbtnGeneralSaveAsTextFile.ToolTipText = DataManager.Properties.Resources.Convert_To_Ascii_File;
            this.tsbtnGeneralExportToExcel.ToolTipText = DataManager.Properties.Resources.Convert_To_Excel_File;
            this.tsbtnGeneralCopyGraphToClipboard.ToolTipText = DataManager.Properties.Resources.Copy_Graph_Image_To_Clipboard;
            this.tsbtnGeneralPrintGraph.ToolTipText = DataManager.Properties.Resources.Print_Graph;
            this.tsbtnRunIVMan.ToolTipText = DataManager.Properties.Resources.Run_IVMAN;
            this.tsbtnRunIVManDA.ToolTipText = DataManager.Properties.Resources.Run_IVMAN_Differential_Analysis;
            this.tsbtnRunIVManPA.ToolTipText = DataManager.Properties.Resources.Run_IVMAN_Photovoltaic_a_Cell_Analysis;
            this.tsbtnRunIVManTA.ToolTipText = DataManager.Properties.Resources.Run_IVMan_Tafel_Analysis;
            this.tsbtnSelectNormalCurrent.ToolTipText = DataManager.Properties.Resources.Select_Normal_Current;
            this.tsbtnSelectSpecificCurrent.ToolTipText = DataManager.Properties.Resources.Select_Specific_Current;
            this.tsbtnSelectCurrentDensity.ToolTipText = DataManager.Properties.Resources.Select_Current_Density;
            this.tsbtnRedraw.ToolTipText = DataManager.Properties.Resources.Redraw;

            this.c1SplitterPanel1.Text = DataManager.Properties.Resources.Graph;
            this.c1SplitterPanel2.Text = DataManager.Properties.Resources.Legend;

            // The axis combo lists and the axes are updated here as well, so a language change
            // also reaches them.
            UpdateAxesListCombo();
            ApplyComboToAxes();
        }

        /// <summary>
        /// Four slots, one for each of the four Y axes that InitGraph creates.
        /// </summary>
        private void InitRangeMinMax()
        {
            for (int i = 0; i < 4; ++i)
            {
                _YMin[i] = double.NaN;
                _YMax[i] = double.NaN;
            }
        }

        /// <summary>
        /// Runs after either constructor when the form is first loaded. The tool strip states are
        /// set here, not in the constructors.
        /// </summary>
        private void FormCycleGraph_Load(object sender, EventArgs e)
        {
            InitToolStrip();
            // Mono lays the strip out first while the form is not shown yet, then moves more buttons
            // than needed into the overflow and keeps drawing them there; lay it out again now.
            toolStrip_Top.PerformLayout();

            // Legend FlexGrid 패턴 paint 준비
            Color col = Color.FromArgb(150, c1FlexGridLegend.Styles.Normal.ForeColor);
            // An alpha of 150 out of 255 makes the pen partly transparent over the legend cells.
            _pen = new Pen(col, 1f);

            // Legend FlexGrid 패턴 paint. Bmp Image 상세, LinearGradientBrush 준비
            _bmp = new Bitmap(100, MAX_GRAPH_FILE);
            // Rectangle.Empty has its origin at 0,0, so once it takes the bitmap size the fill
            // covers the whole image.
            Rectangle re = Rectangle.Empty;
            re.Size = _bmp.Size;

            // The Graphics and the brush are disposed when the using block ends, while the painted
            // bitmap is kept in _bmp.
            using (Graphics gr = Graphics.FromImage(_bmp))
            using (Brush _brush =
                new System.Drawing.Drawing2D.LinearGradientBrush(
                    re, Color.Transparent, col,
                    System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
            {
                // Horizontal gradient: the left edge is fully transparent and it reaches col at
                // the right edge, 100 pixels across.
                gr.FillRectangle(_brush, re);
            }

            // Load할 File List를 갖는 option을 준 경우
            if (_LoadFile && _Files != null)
                this.LoadFiles(_Files);
        }

        #endregion

        #region ToolStrip

        /// <summary>
        /// Zoom and pan both start unchecked and the legend starts shown. The line, point and grid
        /// buttons take their checked state from the GraphSetEx view flags.
        /// </summary>
        private void InitToolStrip()
        {
            tsbtnGeneralSetZoomMode.CheckOnClick = true;
            tsbtnGeneralSetZoomMode.Checked = false;

            tsbtnGeneralSetMoveMode.CheckOnClick = true;
            tsbtnGeneralSetMoveMode.Checked = false;

            tsbtnCursorOnOff.CheckOnClick = true;

            tsbtnGeneralLegendOnOff.CheckOnClick = true;
            tsbtnGeneralLegendOnOff.Checked = true;

            tsbtnGeneralLineOnOff.CheckOnClick = true;
            tsbtnGeneralLineOnOff.Checked = this._GraphSetEx.ViewLine;

            tsbtnGeneralPointOnOff.CheckOnClick = true;
            tsbtnGeneralPointOnOff.Checked = this._GraphSetEx.ViewPoint;

            tsbtnGeneralGridOnOff.CheckOnClick = true;
            tsbtnGeneralGridOnOff.Checked = this._GraphSetEx.ViewGrid;

            // IOMan
            tsbtnGeneralViewScheduleInfor.CheckOnClick = false;
            // Without CheckOnClick these four buttons only act on a click and never stay pressed.
            tsbtnGeneralViewScheduleInfor.Enabled = true;

            tsbtnGeneralDataEditor.CheckOnClick = false;
            tsbtnGeneralDataEditor.Enabled = true;

            tsbtnGeneralSaveAsTextFile.CheckOnClick = false;
            tsbtnGeneralSaveAsTextFile.Enabled = true;

            tsbtnGeneralExportToExcel.CheckOnClick = false;
            tsbtnGeneralExportToExcel.Enabled = true;

            tsbtnSelectNormalCurrent.CheckOnClick = true;
            tsbtnSelectSpecificCurrent.CheckOnClick = true;
            tsbtnSelectCurrentDensity.CheckOnClick = true;

            // With false, UpdateCurrentMode copies the saved mode onto the buttons instead of
            // reading the buttons.
            this.UpdateCurrentMode(false);
            InitIVManButton();
        }

        /// <summary>
        /// Works out the paths to four programs from _IVManPath and enables each run button only if
        /// its executable exists.
        /// </summary>
        private void InitIVManButton()
        {
            // Every call that can throw comes before the first button is changed. For example,
            // GetParent throws on an empty _IVManPath, and a root path gives a null parent. In
            // those cases the exception is swallowed and all four buttons keep their earlier
            // state.
            try
            {
                string basePath = this._IVManPath;

                string appPath = Path.Combine(basePath, "ivman.exe");

                // Two GetParent calls go up two levels, so X\Y\Z gives X; the three add-on
                // programs are looked for in subfolders there.
                DirectoryInfo parentInfo = Directory.GetParent(Directory.GetParent(basePath).FullName);

                string appDAPath = Path.Combine(parentInfo.FullName, "IVMAN DA", "IVMAN Differential Analysis.exe");
                string appPAPath = Path.Combine(parentInfo.FullName, "IVMAN PA", "IVMAN Photovoltaic-Cell Analysis.exe");
                string appTAPath = Path.Combine(parentInfo.FullName, "IVMAN TA", "IVMAN Tafel Analysis.exe");

                // File.Exists returns false instead of throwing when the path is missing or
                // malformed, so a bad path only disables the button.
                tsbtnRunIVMan.Enabled = File.Exists(appPath);

                tsbtnRunIVManDA.Enabled = File.Exists(appDAPath);
                tsbtnRunIVManPA.Enabled = File.Exists(appPAPath);
                tsbtnRunIVManTA.Enabled = File.Exists(appTAPath);

                // The run buttons start the program kept in their Tag.
                tsbtnRunIVMan.Tag = appPath;
                // The Tag is stored even when the button is disabled.
                tsbtnRunIVManDA.Tag = appDAPath;
                tsbtnRunIVManPA.Tag = appPAPath;
                tsbtnRunIVManTA.Tag = appTAPath;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// DropDownList limits each combo to its listed entries with no typed text, and up to 30
        /// entries show before the list scrolls.
        /// </summary>
        private void InitToolStrip_Bottom()
        {
            this.tscbXAxis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbXAxis.MaxDropDownItems = 30;
           
            this.tscbY1Axis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbY1Axis.MaxDropDownItems = 30;

            this.tscbY2Axis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbY2Axis.MaxDropDownItems = 30;

            this.tscbY3Axis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbY3Axis.MaxDropDownItems = 30;

            this.tscbY4Axis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbY4Axis.MaxDropDownItems = 30;
        }

        /// <summary>
        /// Works in two directions. With update true, the checked buttons are copied into
        /// GraphSetEx.CurrentMode. With false, the saved mode is pushed onto the buttons.
        /// </summary>
        private void UpdateCurrentMode(bool update = true)
        {
            if (update)
            {
                // The checks run in the order Normal, Specific, Density, so when several are
                // checked the last one wins: with Normal and Density both checked, the mode
                // becomes Density. If none is checked, CurrentMode keeps its old value.
                if (this.tsbtnSelectNormalCurrent.Checked) 
                    this._GraphSetEx.CurrentMode = CommClass.eCurrentMode.Normal;

                if (this.tsbtnSelectSpecificCurrent.Checked)
                    this._GraphSetEx.CurrentMode = CommClass.eCurrentMode.Specific;

                if (this.tsbtnSelectCurrentDensity.Checked)
                    this._GraphSetEx.CurrentMode = CommClass.eCurrentMode.Density;

                return;
            }

            // Each known mode checks exactly one button and clears the other two; any other value
            // leaves the buttons as they are.
            switch(this._GraphSetEx.CurrentMode)
            {
                case CommClass.eCurrentMode.Normal:
                    this.tsbtnSelectNormalCurrent.Checked = true;
                    this.tsbtnSelectSpecificCurrent.Checked = false;
                    this.tsbtnSelectCurrentDensity.Checked = false;
                    break;
                case CommClass.eCurrentMode.Specific:
                    this.tsbtnSelectNormalCurrent.Checked = false;
                    this.tsbtnSelectSpecificCurrent.Checked = true;
                    this.tsbtnSelectCurrentDensity.Checked = false;
                    break;
                case CommClass.eCurrentMode.Density:
                    this.tsbtnSelectNormalCurrent.Checked = false;
                    this.tsbtnSelectSpecificCurrent.Checked = false;
                    this.tsbtnSelectCurrentDensity.Checked = true;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Graph Create

        /// <summary>
        /// Removes every plot and Y axis, adds four hidden Y axes, then colors the X and Y axes,
        /// the grids and the plot area from _GraphSet.
        /// </summary>
        private void InitGraph()
        {
            scGraph.Plots.Clear();
            scGraph.YAxes.Clear();

            #region Axes Create

            // The axes alternate left, right, left, right, so indices 0 and 2 sit on the left and
            // 1 and 3 on the right. This list order is the index that the Y-axis arrays in this
            // form rely on.
            YAxis yAxis1 = new YAxis();
            yAxis1.Position = YAxisPosition.Left;
            yAxis1.CaptionPosition = YAxisPosition.Left;
            yAxis1.Visible = false;
            scGraph.YAxes.Add(yAxis1);

            YAxis yAxis2 = new YAxis();
            yAxis2.Position = YAxisPosition.Right;
            yAxis2.CaptionPosition = YAxisPosition.Right;
            yAxis2.RightCaptionOrientation = VerticalCaptionOrientation.TopToBottom;
            yAxis2.Visible = false;
            scGraph.YAxes.Add(yAxis2);

            YAxis yAxis3 = new YAxis();
            yAxis3.Position = YAxisPosition.Left;
            yAxis3.CaptionPosition = YAxisPosition.Left;
            yAxis3.Visible = false;
            scGraph.YAxes.Add(yAxis3);

            YAxis yAxis4 = new YAxis();
            yAxis4.Position = YAxisPosition.Right;
            yAxis4.CaptionPosition = YAxisPosition.Right;
            yAxis4.RightCaptionOrientation = VerticalCaptionOrientation.TopToBottom;
            yAxis4.Visible = false;
            scGraph.YAxes.Add(yAxis4);

            #endregion

            #region Colors

            // X Axis Color
            scGraph.XAxes[0].CaptionForeColor = this._GraphSet.XAxisColor;
            // The X axis caption, labels and ticks share one color, while the grids use the shared
            // major and minor grid colors.
            scGraph.XAxes[0].MajorDivisions.LabelForeColor = this._GraphSet.XAxisColor;
            scGraph.XAxes[0].MajorDivisions.TickColor = this._GraphSet.XAxisColor;
            scGraph.XAxes[0].MajorDivisions.GridColor = this._GraphSet.MajorGridColor;
            scGraph.XAxes[0].MinorDivisions.GridColor = this._GraphSet.MinorGridColor;

            // Y Axesr Color
            for (int i = 0; i < this.scGraph.YAxes.Count; ++i)
            {
                // YAxesColor needs at least four entries, one for each axis added above, or this
                // indexing throws IndexOutOfRangeException.
                scGraph.YAxes[i].CaptionForeColor = this._GraphSet.YAxesColor[i];
                scGraph.YAxes[i].MajorDivisions.LabelForeColor = this._GraphSet.YAxesColor[i];
                scGraph.YAxes[i].MajorDivisions.TickColor = this._GraphSet.YAxesColor[i];
                scGraph.YAxes[i].MajorDivisions.GridColor = this._GraphSet.MajorGridColor;
                scGraph.YAxes[i].MinorDivisions.GridColor = this._GraphSet.MinorGridColor;
            }

            // Plot Area Coloer
            scGraph.PlotAreaColor = this._GraphSet.PlotAreaColor;
            
            // The cursor is detached because all plots it could have followed were just cleared.
            this.xyCursor.Plot = null;

            #endregion
        }

        #endregion
    }
}
