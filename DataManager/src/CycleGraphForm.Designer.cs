namespace DataManager
{
    partial class CycleGraphForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls declared in CycleGraphForm.cs and wires their events to the
        /// handlers of the other parts. Layout is in code; CycleGraphForm.resx holds the window text that
        /// SetLanguage applies.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList_Treeview = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocGraph = new System.Drawing.Printing.PrintDocument();
            this.graphPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.timerCheckBgWorker = new System.Windows.Forms.Timer(this.components);
            this.toolTipFilePath = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip_Top = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Bottom = new System.Windows.Forms.ToolStrip();
            this.tsbtnGeneralOpenDataFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralUnloadData = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnQvsCycleN = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel28 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnAverageV = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel29 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnLogCycNvsDoD = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel30 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnErefvsAbsQGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel31 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralViewHideRestData = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel27 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralPlotAdvSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel33 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralUpdatingGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel32 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralInitGraphSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralSetZoomMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralSetMoveMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnCursorOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel23 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralLineOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralPointOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel16 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralGridOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel17 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralLegendOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel18 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralViewScheduleInfor = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel24 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralDataEditor = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel19 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralSaveAsTextFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel20 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralExportToExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel21 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralCopyGraphToClipboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel25 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnGeneralPrintGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel22 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel37 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel38 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel39 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnRunIVMan = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnRunIVManDA = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel26 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnRunIVManPA = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel40 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnRunIVManTA = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel41 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel42 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel43 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbXAxis = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tscbY1Axis = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tscbY2Axis = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.tscbY3Axis = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.tscbY4Axis = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnSelectNormalCurrent = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelectSpecificCurrent = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelectCurrentDensity = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel34 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnRedraw = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel35 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel36 = new System.Windows.Forms.ToolStripLabel();
            this.c1SplitContainer1 = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.c1SplitterPanel1 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.c1SplitterPanel2 = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.scGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.xyCursor = new NationalInstruments.UI.XYCursor();
            this.c1FlexGridLegend = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.ribbonLabel2 = new C1.Win.C1Ribbon.RibbonLabel();
            this.contextMenuFolder.SuspendLayout();
            this.toolStrip_Top.SuspendLayout();
            this.toolStrip_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).BeginInit();
            this.c1SplitContainer1.SuspendLayout();
            this.c1SplitterPanel1.SuspendLayout();
            this.c1SplitterPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip_Top
            // 
            this.toolStrip_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip_Top.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Top.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnGeneralOpenDataFile,
            this.toolStripLabel6,
            this.tsbtnGeneralUnloadData,
            this.toolStripLabel11,
            this.tsbtnQvsCycleN,
            this.toolStripLabel28,
            this.tsbtnAverageV,
            this.toolStripLabel29,
            this.tsbtnLogCycNvsDoD,
            this.toolStripLabel30,
            this.tsbtnErefvsAbsQGraph,
            this.toolStripLabel31,
            this.tsbtnGeneralViewHideRestData,
            this.toolStripLabel27,
            this.tsbtnGeneralPlotAdvSetting,
            this.toolStripLabel33,
            this.tsbtnGeneralUpdatingGraph,
            this.toolStripLabel32,
            this.tsbtnGeneralInitGraphSize,
            this.toolStripLabel12,
            this.tsbtnGeneralSetZoomMode,
            this.toolStripLabel13,
            this.tsbtnGeneralSetMoveMode,
            this.toolStripLabel14,
            this.tsbtnCursorOnOff,
            this.toolStripLabel23,
            this.tsbtnGeneralLineOnOff,
            this.toolStripLabel15,
            this.tsbtnGeneralPointOnOff,
            this.toolStripLabel16,
            this.tsbtnGeneralGridOnOff,
            this.toolStripLabel17,
            this.tsbtnGeneralLegendOnOff,
            this.toolStripLabel18,
            this.tsbtnGeneralViewScheduleInfor,
            this.toolStripLabel24,
            this.tsbtnGeneralDataEditor,
            this.toolStripLabel19,
            this.tsbtnGeneralSaveAsTextFile,
            this.toolStripLabel20,
            this.tsbtnGeneralExportToExcel,
            this.toolStripLabel21,
            this.tsbtnGeneralCopyGraphToClipboard,
            this.toolStripLabel25,
            this.tsbtnGeneralPrintGraph,
            this.toolStripLabel22,
            this.toolStripLabel1,
            this.toolStripLabel37,
            this.toolStripLabel38,
            this.toolStripLabel39,
            this.tsbtnRunIVMan,
            this.toolStripLabel10,
            this.tsbtnRunIVManDA,
            this.toolStripLabel26,
            this.tsbtnRunIVManPA,
            this.toolStripLabel40,
            this.tsbtnRunIVManTA,
            this.toolStripLabel41,
            this.toolStripLabel42,
            this.toolStripLabel43});
            this.toolStrip_Top.Name = "toolStrip_Top";
            this.toolStrip_Top.TabIndex = 1;
            // 
            // tsbtnGeneralOpenDataFile
            // 
            this.tsbtnGeneralOpenDataFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralOpenDataFile.Name = "tsbtnGeneralOpenDataFile";
            this.tsbtnGeneralOpenDataFile.Text = "Open";
            this.tsbtnGeneralOpenDataFile.Click += new System.EventHandler(this.tsbtnOpenDataFile_Click);
            // 
            // tsbtnGeneralUnloadData
            // 
            this.tsbtnGeneralUnloadData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralUnloadData.Name = "tsbtnGeneralUnloadData";
            this.tsbtnGeneralUnloadData.Text = "Unload";
            this.tsbtnGeneralUnloadData.Click += new System.EventHandler(this.tsbtnUnloadData_Click);
            // 
            // tsbtnQvsCycleN
            // 
            this.tsbtnQvsCycleN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnQvsCycleN.Name = "tsbtnQvsCycleN";
            this.tsbtnQvsCycleN.Text = "Q-CycN";
            this.tsbtnQvsCycleN.Click += new System.EventHandler(this.tsbtnIvsVGraph_Click);
            // 
            // tsbtnAverageV
            // 
            this.tsbtnAverageV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAverageV.Name = "tsbtnAverageV";
            this.tsbtnAverageV.Text = "Vavg";
            this.tsbtnAverageV.Click += new System.EventHandler(this.tsbtnVvsLogIGraph_Click);
            // 
            // tsbtnLogCycNvsDoD
            // 
            this.tsbtnLogCycNvsDoD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnLogCycNvsDoD.Name = "tsbtnLogCycNvsDoD";
            this.tsbtnLogCycNvsDoD.Text = "logN-DoD";
            // Hidden: its axes ("Depth of discharge", "Log(CycleN)") are not in this graph's lists.
            this.tsbtnLogCycNvsDoD.Visible = false;
            this.tsbtnLogCycNvsDoD.Click += new System.EventHandler(this.tsbtnErefDivIvsTimeGraph_Click);
            // 
            // tsbtnErefvsAbsQGraph
            // 
            this.tsbtnErefvsAbsQGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnErefvsAbsQGraph.Name = "tsbtnErefvsAbsQGraph";
            this.tsbtnErefvsAbsQGraph.Text = "E-|Q|";
            // Hidden: its axes ("|Q|", "Eref") are not in this graph's lists.
            this.tsbtnErefvsAbsQGraph.Visible = false;
            this.tsbtnErefvsAbsQGraph.Click += new System.EventHandler(this.tsbtnErefvsAbsQGraph_Click);
            // 
            // tsbtnGeneralViewHideRestData
            // 
            this.tsbtnGeneralViewHideRestData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralViewHideRestData.Name = "tsbtnGeneralViewHideRestData";
            this.tsbtnGeneralViewHideRestData.Text = "REST";
            // Hidden: cycle records have no REST rows to show or hide.
            this.tsbtnGeneralViewHideRestData.Visible = false;
            // 
            // tsbtnGeneralPlotAdvSetting
            // 
            this.tsbtnGeneralPlotAdvSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralPlotAdvSetting.Name = "tsbtnGeneralPlotAdvSetting";
            this.tsbtnGeneralPlotAdvSetting.Text = "Axes";
            this.tsbtnGeneralPlotAdvSetting.Click += new System.EventHandler(this.tsbtnPlotAdvSetting_Click);
            // 
            // tsbtnGeneralUpdatingGraph
            // 
            this.tsbtnGeneralUpdatingGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralUpdatingGraph.Name = "tsbtnGeneralUpdatingGraph";
            this.tsbtnGeneralUpdatingGraph.Text = "Reload";
            this.tsbtnGeneralUpdatingGraph.Click += new System.EventHandler(this.tsbtnUpdatingGraph_Click);
            // 
            // tsbtnGeneralInitGraphSize
            // 
            this.tsbtnGeneralInitGraphSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralInitGraphSize.Name = "tsbtnGeneralInitGraphSize";
            this.tsbtnGeneralInitGraphSize.Text = "Reset";
            this.tsbtnGeneralInitGraphSize.Click += new System.EventHandler(this.tsbtnInitGraphSize_Click);
            // 
            // tsbtnGeneralSetZoomMode
            // 
            this.tsbtnGeneralSetZoomMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralSetZoomMode.Name = "tsbtnGeneralSetZoomMode";
            this.tsbtnGeneralSetZoomMode.Text = "Zoom";
            this.tsbtnGeneralSetZoomMode.Click += new System.EventHandler(this.tsbtnSetZoomMode_Click);
            // 
            // tsbtnGeneralSetMoveMode
            // 
            this.tsbtnGeneralSetMoveMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralSetMoveMode.Name = "tsbtnGeneralSetMoveMode";
            this.tsbtnGeneralSetMoveMode.Text = "Pan";
            this.tsbtnGeneralSetMoveMode.Click += new System.EventHandler(this.tsbtnSetMoveMode_Click);
            // 
            // tsbtnCursorOnOff
            // 
            this.tsbtnCursorOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnCursorOnOff.Name = "tsbtnCursorOnOff";
            this.tsbtnCursorOnOff.Text = "Cursor";
            this.tsbtnCursorOnOff.CheckedChanged += new System.EventHandler(this.tsbtnCursorOnOff_CheckedChanged);
            // 
            // tsbtnGeneralLineOnOff
            // 
            this.tsbtnGeneralLineOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralLineOnOff.Name = "tsbtnGeneralLineOnOff";
            this.tsbtnGeneralLineOnOff.Text = "Line";
            this.tsbtnGeneralLineOnOff.CheckedChanged += new System.EventHandler(this.tsbtnLineOnOff_CheckedChanged);
            // 
            // tsbtnGeneralPointOnOff
            // 
            this.tsbtnGeneralPointOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralPointOnOff.Name = "tsbtnGeneralPointOnOff";
            this.tsbtnGeneralPointOnOff.Text = "Point";
            this.tsbtnGeneralPointOnOff.CheckedChanged += new System.EventHandler(this.tsbtnPointOnOff_CheckedChanged);
            // 
            // tsbtnGeneralGridOnOff
            // 
            this.tsbtnGeneralGridOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralGridOnOff.Name = "tsbtnGeneralGridOnOff";
            this.tsbtnGeneralGridOnOff.Text = "Grid";
            this.tsbtnGeneralGridOnOff.CheckedChanged += new System.EventHandler(this.tsbtnGridOnOff_CheckedChanged);
            // 
            // tsbtnGeneralLegendOnOff
            // 
            this.tsbtnGeneralLegendOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralLegendOnOff.Name = "tsbtnGeneralLegendOnOff";
            this.tsbtnGeneralLegendOnOff.Text = "Legend";
            this.tsbtnGeneralLegendOnOff.CheckedChanged += new System.EventHandler(this.tsbtnLegendOnOff_CheckedChanged);
            // 
            // tsbtnGeneralViewScheduleInfor
            // 
            this.tsbtnGeneralViewScheduleInfor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralViewScheduleInfor.Name = "tsbtnGeneralViewScheduleInfor";
            this.tsbtnGeneralViewScheduleInfor.Text = "Schedule";
            this.tsbtnGeneralViewScheduleInfor.Click += new System.EventHandler(this.tsbtnViewScheduleInfor_Click);
            // 
            // tsbtnGeneralDataEditor
            // 
            this.tsbtnGeneralDataEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralDataEditor.Name = "tsbtnGeneralDataEditor";
            this.tsbtnGeneralDataEditor.Text = "Editor";
            this.tsbtnGeneralDataEditor.Click += new System.EventHandler(this.tsbtnDataEditor_Click);
            // 
            // tsbtnGeneralSaveAsTextFile
            // 
            this.tsbtnGeneralSaveAsTextFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralSaveAsTextFile.Name = "tsbtnGeneralSaveAsTextFile";
            this.tsbtnGeneralSaveAsTextFile.Text = "Text";
            this.tsbtnGeneralSaveAsTextFile.Click += new System.EventHandler(this.tsbtnSaveAsTextFile_Click);
            // 
            // tsbtnGeneralExportToExcel
            // 
            this.tsbtnGeneralExportToExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralExportToExcel.Name = "tsbtnGeneralExportToExcel";
            this.tsbtnGeneralExportToExcel.Text = "Excel";
            this.tsbtnGeneralExportToExcel.Click += new System.EventHandler(this.tsbtnExportToExcel_Click);
            // 
            // tsbtnGeneralCopyGraphToClipboard
            // 
            this.tsbtnGeneralCopyGraphToClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralCopyGraphToClipboard.Name = "tsbtnGeneralCopyGraphToClipboard";
            this.tsbtnGeneralCopyGraphToClipboard.Text = "Copy";
            this.tsbtnGeneralCopyGraphToClipboard.Click += new System.EventHandler(this.tsbtnCopyGraphToClipboard_Click);
            // 
            // tsbtnGeneralPrintGraph
            // 
            this.tsbtnGeneralPrintGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralPrintGraph.Name = "tsbtnGeneralPrintGraph";
            this.tsbtnGeneralPrintGraph.Text = "Print";
            this.tsbtnGeneralPrintGraph.Click += new System.EventHandler(this.tsbtnPrintGraph_Click);
            // 
            // tsbtnRunIVMan
            // 
            this.tsbtnRunIVMan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            // Enabled at Load only when the program is found (InitIVManButton).
            this.tsbtnRunIVMan.Enabled = false;
            this.tsbtnRunIVMan.Name = "tsbtnRunIVMan";
            this.tsbtnRunIVMan.Text = "IVMAN";
            this.tsbtnRunIVMan.Click += new System.EventHandler(this.tsbtnRunIVMan_Click);
            // 
            // tsbtnRunIVManDA
            // 
            this.tsbtnRunIVManDA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnRunIVManDA.Enabled = false;
            this.tsbtnRunIVManDA.Name = "tsbtnRunIVManDA";
            this.tsbtnRunIVManDA.Text = "DA";
            this.tsbtnRunIVManDA.Click += new System.EventHandler(this.tsbtnRunIVMan_Click);
            // 
            // tsbtnRunIVManPA
            // 
            this.tsbtnRunIVManPA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnRunIVManPA.Enabled = false;
            this.tsbtnRunIVManPA.Name = "tsbtnRunIVManPA";
            this.tsbtnRunIVManPA.Text = "PA";
            this.tsbtnRunIVManPA.Click += new System.EventHandler(this.tsbtnRunIVMan_Click);
            // 
            // tsbtnRunIVManTA
            // 
            this.tsbtnRunIVManTA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnRunIVManTA.Enabled = false;
            this.tsbtnRunIVManTA.Name = "tsbtnRunIVManTA";
            this.tsbtnRunIVManTA.Text = "TA";
            this.tsbtnRunIVManTA.Click += new System.EventHandler(this.tsbtnRunIVMan_Click);
            // 
            // toolStripLabel spacers
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel28.Name = "toolStripLabel28";
            this.toolStripLabel29.Name = "toolStripLabel29";
            this.toolStripLabel30.Name = "toolStripLabel30";
            this.toolStripLabel31.Name = "toolStripLabel31";
            this.toolStripLabel27.Name = "toolStripLabel27";
            this.toolStripLabel33.Name = "toolStripLabel33";
            this.toolStripLabel32.Name = "toolStripLabel32";
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel23.Name = "toolStripLabel23";
            this.toolStripLabel15.Name = "toolStripLabel15";
            this.toolStripLabel16.Name = "toolStripLabel16";
            this.toolStripLabel17.Name = "toolStripLabel17";
            this.toolStripLabel18.Name = "toolStripLabel18";
            this.toolStripLabel24.Name = "toolStripLabel24";
            this.toolStripLabel19.Name = "toolStripLabel19";
            this.toolStripLabel20.Name = "toolStripLabel20";
            this.toolStripLabel21.Name = "toolStripLabel21";
            this.toolStripLabel25.Name = "toolStripLabel25";
            this.toolStripLabel22.Name = "toolStripLabel22";
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel37.Name = "toolStripLabel37";
            this.toolStripLabel38.Name = "toolStripLabel38";
            this.toolStripLabel39.Name = "toolStripLabel39";
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel26.Name = "toolStripLabel26";
            this.toolStripLabel40.Name = "toolStripLabel40";
            this.toolStripLabel41.Name = "toolStripLabel41";
            this.toolStripLabel42.Name = "toolStripLabel42";
            this.toolStripLabel43.Name = "toolStripLabel43";
            // 
            // toolStrip_Bottom
            // 
            this.toolStrip_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_Bottom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Bottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.toolStripLabel2,
            this.tscbXAxis,
            this.toolStripLabel4,
            this.tscbY1Axis,
            this.toolStripLabel5,
            this.tscbY2Axis,
            this.toolStripLabel7,
            this.tscbY3Axis,
            this.toolStripLabel8,
            this.tscbY4Axis,
            this.toolStripLabel9,
            this.tsbtnSelectNormalCurrent,
            this.tsbtnSelectSpecificCurrent,
            this.tsbtnSelectCurrentDensity,
            this.toolStripLabel34,
            this.tsbtnRedraw,
            this.toolStripLabel35,
            this.toolStripLabel36});
            this.toolStrip_Bottom.Name = "toolStrip_Bottom";
            this.toolStrip_Bottom.TabIndex = 2;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "X";
            // 
            // tscbXAxis
            // 
            this.tscbXAxis.Name = "tscbXAxis";
            this.tscbXAxis.Size = new System.Drawing.Size(120, 25);
            this.tscbXAxis.ComboBox.SelectionChangeCommitted += new System.EventHandler(this.tscbAxis_SelectionChangeCommitted);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Text = "Y1";
            // 
            // tscbY1Axis
            // 
            this.tscbY1Axis.Name = "tscbY1Axis";
            this.tscbY1Axis.Size = new System.Drawing.Size(120, 25);
            this.tscbY1Axis.ComboBox.SelectionChangeCommitted += new System.EventHandler(this.tscbAxis_SelectionChangeCommitted);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Text = "Y2";
            // 
            // tscbY2Axis
            // 
            this.tscbY2Axis.Name = "tscbY2Axis";
            this.tscbY2Axis.Size = new System.Drawing.Size(120, 25);
            this.tscbY2Axis.ComboBox.SelectionChangeCommitted += new System.EventHandler(this.tscbAxis_SelectionChangeCommitted);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Text = "Y3";
            // 
            // tscbY3Axis
            // 
            this.tscbY3Axis.Name = "tscbY3Axis";
            this.tscbY3Axis.Size = new System.Drawing.Size(120, 25);
            this.tscbY3Axis.ComboBox.SelectionChangeCommitted += new System.EventHandler(this.tscbAxis_SelectionChangeCommitted);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Text = "Y4";
            // 
            // tscbY4Axis
            // 
            this.tscbY4Axis.Name = "tscbY4Axis";
            this.tscbY4Axis.Size = new System.Drawing.Size(120, 25);
            this.tscbY4Axis.ComboBox.SelectionChangeCommitted += new System.EventHandler(this.tscbAxis_SelectionChangeCommitted);
            // 
            // tsbtnSelectNormalCurrent
            // 
            this.tsbtnSelectNormalCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSelectNormalCurrent.Name = "tsbtnSelectNormalCurrent";
            this.tsbtnSelectNormalCurrent.Text = "Normal";
            this.tsbtnSelectNormalCurrent.Click += new System.EventHandler(this.tsbtnSelectCurrent_Click);
            // 
            // tsbtnSelectSpecificCurrent
            // 
            this.tsbtnSelectSpecificCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSelectSpecificCurrent.Name = "tsbtnSelectSpecificCurrent";
            this.tsbtnSelectSpecificCurrent.Text = "Specific";
            this.tsbtnSelectSpecificCurrent.Click += new System.EventHandler(this.tsbtnSelectCurrent_Click);
            // 
            // tsbtnSelectCurrentDensity
            // 
            this.tsbtnSelectCurrentDensity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSelectCurrentDensity.Name = "tsbtnSelectCurrentDensity";
            this.tsbtnSelectCurrentDensity.Text = "Density";
            this.tsbtnSelectCurrentDensity.Click += new System.EventHandler(this.tsbtnSelectCurrent_Click);
            // 
            // tsbtnRedraw
            // 
            this.tsbtnRedraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnRedraw.Name = "tsbtnRedraw";
            this.tsbtnRedraw.Text = "Redraw";
            this.tsbtnRedraw.Click += new System.EventHandler(this.tsbtnRedraw_Click);
            // 
            // toolStripLabel spacers
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel34.Name = "toolStripLabel34";
            this.toolStripLabel35.Name = "toolStripLabel35";
            this.toolStripLabel36.Name = "toolStripLabel36";            // 
            // c1SplitContainer1
            // 
            this.c1SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitContainer1.Name = "c1SplitContainer1";
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel1);
            this.c1SplitContainer1.Panels.Add(this.c1SplitterPanel2);
            this.c1SplitContainer1.TabIndex = 0;
            // 
            // c1SplitterPanel1
            // 
            this.c1SplitterPanel1.Controls.Add(this.scGraph);
            this.c1SplitterPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SplitterPanel1.Name = "c1SplitterPanel1";
            this.c1SplitterPanel1.Text = "Graph";
            // 
            // c1SplitterPanel2
            // 
            this.c1SplitterPanel2.Controls.Add(this.c1FlexGridLegend);
            this.c1SplitterPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.c1SplitterPanel2.Name = "c1SplitterPanel2";
            this.c1SplitterPanel2.Text = "Legend";
            this.c1SplitterPanel2.Width = 280;
            this.c1SplitterPanel2.VisibleChanged += new System.EventHandler(this.c1SplitterPanel2_VisibleChanged);
            // 
            // scGraph
            // 
            this.scGraph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor});
            this.scGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.None;
            this.scGraph.Name = "scGraph";
            this.scGraph.PlotAreaColor = System.Drawing.Color.White;
            this.scGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.scGraph.TabIndex = 0;
            this.scGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.scGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.scGraph.InteractionModeDefaultChanged += new System.EventHandler(this.scGraph_InteractionModeDefaultChanged);
            this.scGraph.PlotAreaMouseUp += new System.Windows.Forms.MouseEventHandler(this.scGraph_PlotAreaMouseUp);
            this.scGraph.PlotAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.scGraph_PlotAreaMouseMove);
            this.scGraph.PlotAreaMouseWheel += new System.Windows.Forms.MouseEventHandler(this.scGraph_PlotAreaMouseWheel);
            this.scGraph.Pan += new System.EventHandler<NationalInstruments.UI.ActionEventArgs>(this.scGraph_Pan);
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.MajorDivisions.GridVisible = true;
            // 
            // yAxis1
            // 
            this.yAxis1.MajorDivisions.GridVisible = true;
            // 
            // xyCursor
            // 
            this.xyCursor.Color = System.Drawing.Color.Red;
            this.xyCursor.Plot = this.scatterPlot1;
            this.xyCursor.SnapMode = NationalInstruments.UI.CursorSnapMode.ToPlot;
            this.xyCursor.Visible = false;
            // 
            // c1FlexGridLegend
            // 
            this.c1FlexGridLegend.Cols.Count = 1;
            this.c1FlexGridLegend.Cols[0].Width = 276;
            this.c1FlexGridLegend.ContextMenuStrip = this.contextMenuFolder;
            this.c1FlexGridLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridLegend.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.c1FlexGridLegend.Name = "c1FlexGridLegend";
            this.c1FlexGridLegend.Rows.Count = 0;
            this.c1FlexGridLegend.Rows.Fixed = 0;
            this.c1FlexGridLegend.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridLegend.TabIndex = 0;
            this.c1FlexGridLegend.Tree.Column = 0;
            this.c1FlexGridLegend.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGridLegend_OwnerDrawCell);
            this.c1FlexGridLegend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c1FlexGridLegend_MouseMove);
            this.c1FlexGridLegend.MouseClick += new System.Windows.Forms.MouseEventHandler(this.c1FlexGridLegend_MouseClick);
            // 
            // contextMenuFolder
            // 
            this.contextMenuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStrip,
            this.reloadToolStrip});
            this.contextMenuFolder.Name = "contextMenuFolder";
            // 
            // openToolStrip
            // 
            this.openToolStrip.Name = "openToolStrip";
            this.openToolStrip.Text = "Open";
            this.openToolStrip.Click += new System.EventHandler(this.tsbtnOpenDataFile_Click);
            // 
            // reloadToolStrip
            // 
            this.reloadToolStrip.Name = "reloadToolStrip";
            this.reloadToolStrip.Text = "Reload";
            this.reloadToolStrip.Click += new System.EventHandler(this.tsbtnUpdatingGraph_Click);
            // 
            // c1StatusBar1
            // 
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonLabel1);
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonProgressBar1);
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonLabel2);
            this.c1StatusBar1.Name = "c1StatusBar1";
            // 
            // ribbonLabel1
            // 
            this.ribbonLabel1.Name = "ribbonLabel1";
            // 
            // ribbonProgressBar1
            // 
            this.ribbonProgressBar1.Name = "ribbonProgressBar1";
            this.ribbonProgressBar1.Visible = false;
            // 
            // ribbonLabel2
            // 
            this.ribbonLabel2.Name = "ribbonLabel2";
            this.ribbonLabel2.Visible = false;
            // 
            // printDocGraph
            // 
            this.printDocGraph.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocGraph_PrintPage);
            // 
            // graphPrintPreviewDialog
            // 
            this.graphPrintPreviewDialog.Document = this.printDocGraph;
            this.graphPrintPreviewDialog.Name = "graphPrintPreviewDialog";
            // 
            // timerCheckBgWorker
            // 
            this.timerCheckBgWorker.Tick += new System.EventHandler(this.timerCheckBgWorker_Tick);
            // 
            // CycleGraphForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.c1SplitContainer1);
            this.Controls.Add(this.toolStrip_Bottom);
            this.Controls.Add(this.toolStrip_Top);
            this.Controls.Add(this.c1StatusBar1);
            this.Name = "CycleGraphForm";
            this.Text = "Cycle Graph";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCycleGraph_FormClosing);
            this.Load += new System.EventHandler(this.FormCycleGraph_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_GeneralGraph_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Form_GeneralGraph_DragOver);
            this.contextMenuFolder.ResumeLayout(false);
            this.toolStrip_Top.ResumeLayout(false);
            this.toolStrip_Top.PerformLayout();
            this.toolStrip_Bottom.ResumeLayout(false);
            this.toolStrip_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SplitContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).EndInit();
            this.c1SplitterPanel1.ResumeLayout(false);
            this.c1SplitterPanel2.ResumeLayout(false);
            this.c1SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
