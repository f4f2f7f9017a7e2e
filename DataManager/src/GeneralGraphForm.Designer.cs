namespace DataManager
{
    partial class GeneralGraphForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralGraphForm));
            this.toolStrip_Top = new System.Windows.Forms.ToolStrip();
            this.tsbtnGeneralOpenDataFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnGeneralUnloadData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGeneralViewHideRestData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnIvsVGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbtnVvsLogIGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbtnErefDivIvsTimeGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbtnErefvsAbsQGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGeneralViewScheduleInfor = new System.Windows.Forms.ToolStripButton();
            this.tsbtnGeneralDataEditor = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Bottom = new System.Windows.Forms.ToolStrip();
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.scGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.c1FlexGridLegend = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolStrip_Top.SuspendLayout();
            this.toolStrip_Bottom.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridLegend)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip_Top
            // 
            resources.ApplyResources(this.toolStrip_Top, "toolStrip_Top");
            this.toolStrip_Top.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnGeneralOpenDataFile,
            this.tsbtnGeneralUnloadData,
            this.toolStripSeparator1,
            this.tsbtnGeneralViewHideRestData,
            this.toolStripSeparator2,
            this.tsbtnIvsVGraph,
            this.tsbtnVvsLogIGraph,
            this.tsbtnErefDivIvsTimeGraph,
            this.tsbtnErefvsAbsQGraph,
            this.toolStripSeparator3,
            this.tsbtnGeneralViewScheduleInfor,
            this.tsbtnGeneralDataEditor});
            this.toolStrip_Top.Name = "toolStrip_Top";
            // 
            // tsbtnGeneralOpenDataFile
            // 
            resources.ApplyResources(this.tsbtnGeneralOpenDataFile, "tsbtnGeneralOpenDataFile");
            this.tsbtnGeneralOpenDataFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralOpenDataFile.Name = "tsbtnGeneralOpenDataFile";
            this.tsbtnGeneralOpenDataFile.Click += new System.EventHandler(this.tsbtnOpenDataFile_Click);
            // 
            // tsbtnGeneralUnloadData
            // 
            resources.ApplyResources(this.tsbtnGeneralUnloadData, "tsbtnGeneralUnloadData");
            this.tsbtnGeneralUnloadData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralUnloadData.Name = "tsbtnGeneralUnloadData";
            this.tsbtnGeneralUnloadData.Click += new System.EventHandler(this.tsbtnUnloadData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnGeneralViewHideRestData
            // 
            resources.ApplyResources(this.tsbtnGeneralViewHideRestData, "tsbtnGeneralViewHideRestData");
            this.tsbtnGeneralViewHideRestData.CheckOnClick = true;
            this.tsbtnGeneralViewHideRestData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralViewHideRestData.Name = "tsbtnGeneralViewHideRestData";
            this.tsbtnGeneralViewHideRestData.Click += new System.EventHandler(this.tsbtnViewHideRestData_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbtnIvsVGraph
            // 
            resources.ApplyResources(this.tsbtnIvsVGraph, "tsbtnIvsVGraph");
            this.tsbtnIvsVGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnIvsVGraph.Name = "tsbtnIvsVGraph";
            this.tsbtnIvsVGraph.Click += new System.EventHandler(this.tsbtnIvsVGraph_Click);
            // 
            // tsbtnVvsLogIGraph
            // 
            resources.ApplyResources(this.tsbtnVvsLogIGraph, "tsbtnVvsLogIGraph");
            this.tsbtnVvsLogIGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnVvsLogIGraph.Name = "tsbtnVvsLogIGraph";
            this.tsbtnVvsLogIGraph.Click += new System.EventHandler(this.tsbtnVvsLogIGraph_Click);
            // 
            // tsbtnErefDivIvsTimeGraph
            // 
            resources.ApplyResources(this.tsbtnErefDivIvsTimeGraph, "tsbtnErefDivIvsTimeGraph");
            this.tsbtnErefDivIvsTimeGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnErefDivIvsTimeGraph.Name = "tsbtnErefDivIvsTimeGraph";
            this.tsbtnErefDivIvsTimeGraph.Click += new System.EventHandler(this.tsbtnErefDivIvsTimeGraph_Click);
            // 
            // tsbtnErefvsAbsQGraph
            // 
            resources.ApplyResources(this.tsbtnErefvsAbsQGraph, "tsbtnErefvsAbsQGraph");
            this.tsbtnErefvsAbsQGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnErefvsAbsQGraph.Name = "tsbtnErefvsAbsQGraph";
            this.tsbtnErefvsAbsQGraph.Click += new System.EventHandler(this.tsbtnErefvsAbsQGraph_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tsbtnGeneralViewScheduleInfor
            // 
            resources.ApplyResources(this.tsbtnGeneralViewScheduleInfor, "tsbtnGeneralViewScheduleInfor");
            this.tsbtnGeneralViewScheduleInfor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralViewScheduleInfor.Name = "tsbtnGeneralViewScheduleInfor";
            this.tsbtnGeneralViewScheduleInfor.Click += new System.EventHandler(this.tsbtnViewScheduleInfor_Click);
            // 
            // tsbtnGeneralDataEditor
            // 
            resources.ApplyResources(this.tsbtnGeneralDataEditor, "tsbtnGeneralDataEditor");
            this.tsbtnGeneralDataEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralDataEditor.Name = "tsbtnGeneralDataEditor";
            this.tsbtnGeneralDataEditor.Click += new System.EventHandler(this.tsbtnDataEditor_Click);
            // 
            // toolStrip_Bottom
            // 
            resources.ApplyResources(this.toolStrip_Bottom, "toolStrip_Bottom");
            this.toolStrip_Bottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tscbXAxis,
            this.toolStripLabel4,
            this.tscbY1Axis,
            this.toolStripLabel5,
            this.tscbY2Axis,
            this.toolStripLabel7,
            this.tscbY3Axis,
            this.toolStripLabel8,
            this.tscbY4Axis});
            this.toolStrip_Bottom.Name = "toolStrip_Bottom";
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // tscbXAxis
            // 
            resources.ApplyResources(this.tscbXAxis, "tscbXAxis");
            this.tscbXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbXAxis.MaxDropDownItems = 30;
            this.tscbXAxis.Name = "tscbXAxis";
            this.tscbXAxis.SelectedIndexChanged += new System.EventHandler(this.tscbAxis_SelectedIndexChanged);
            // 
            // toolStripLabel4
            // 
            resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
            this.toolStripLabel4.Name = "toolStripLabel4";
            // 
            // tscbY1Axis
            // 
            resources.ApplyResources(this.tscbY1Axis, "tscbY1Axis");
            this.tscbY1Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbY1Axis.MaxDropDownItems = 30;
            this.tscbY1Axis.Name = "tscbY1Axis";
            this.tscbY1Axis.SelectedIndexChanged += new System.EventHandler(this.tscbAxis_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            resources.ApplyResources(this.toolStripLabel5, "toolStripLabel5");
            this.toolStripLabel5.Name = "toolStripLabel5";
            // 
            // tscbY2Axis
            // 
            resources.ApplyResources(this.tscbY2Axis, "tscbY2Axis");
            this.tscbY2Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbY2Axis.MaxDropDownItems = 30;
            this.tscbY2Axis.Name = "tscbY2Axis";
            this.tscbY2Axis.SelectedIndexChanged += new System.EventHandler(this.tscbAxis_SelectedIndexChanged);
            // 
            // toolStripLabel7
            // 
            resources.ApplyResources(this.toolStripLabel7, "toolStripLabel7");
            this.toolStripLabel7.Name = "toolStripLabel7";
            // 
            // tscbY3Axis
            // 
            resources.ApplyResources(this.tscbY3Axis, "tscbY3Axis");
            this.tscbY3Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbY3Axis.MaxDropDownItems = 30;
            this.tscbY3Axis.Name = "tscbY3Axis";
            this.tscbY3Axis.SelectedIndexChanged += new System.EventHandler(this.tscbAxis_SelectedIndexChanged);
            // 
            // toolStripLabel8
            // 
            resources.ApplyResources(this.toolStripLabel8, "toolStripLabel8");
            this.toolStripLabel8.Name = "toolStripLabel8";
            // 
            // tscbY4Axis
            // 
            resources.ApplyResources(this.tscbY4Axis, "tscbY4Axis");
            this.tscbY4Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbY4Axis.MaxDropDownItems = 30;
            this.tscbY4Axis.Name = "tscbY4Axis";
            this.tscbY4Axis.SelectedIndexChanged += new System.EventHandler(this.tscbAxis_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.scGraph);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.c1FlexGridLegend);
            this.splitContainer1.SplitterDistance = 620;
            // 
            // scGraph
            // 
            resources.ApplyResources(this.scGraph, "scGraph");
            this.scGraph.Name = "scGraph";
            this.scGraph.XAxes.Add(this.xAxis1);
            // 
            // c1FlexGridLegend
            // 
            resources.ApplyResources(this.c1FlexGridLegend, "c1FlexGridLegend");
            this.c1FlexGridLegend.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.c1FlexGridLegend.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridLegend.Name = "c1FlexGridLegend";
            this.c1FlexGridLegend.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.c1FlexGridLegend_OwnerDrawCell);
            this.c1FlexGridLegend.Resize += new System.EventHandler(this.c1FlexGridLegend_Resize);
            // 
            // GeneralGraphForm
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip_Bottom);
            this.Controls.Add(this.toolStrip_Top);
            this.Name = "GeneralGraphForm";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_GeneralGraph_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Form_GeneralGraph_DragOver);
            this.toolStrip_Top.ResumeLayout(false);
            this.toolStrip_Top.PerformLayout();
            this.toolStrip_Bottom.ResumeLayout(false);
            this.toolStrip_Bottom.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridLegend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip_Top;
        private System.Windows.Forms.ToolStripButton tsbtnGeneralOpenDataFile;
        private System.Windows.Forms.ToolStripButton tsbtnGeneralUnloadData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnGeneralViewHideRestData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnIvsVGraph;
        private System.Windows.Forms.ToolStripButton tsbtnVvsLogIGraph;
        private System.Windows.Forms.ToolStripButton tsbtnErefDivIvsTimeGraph;
        private System.Windows.Forms.ToolStripButton tsbtnErefvsAbsQGraph;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnGeneralViewScheduleInfor;
        private System.Windows.Forms.ToolStripButton tsbtnGeneralDataEditor;
        private System.Windows.Forms.ToolStrip toolStrip_Bottom;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscbXAxis;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox tscbY1Axis;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripComboBox tscbY2Axis;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripComboBox tscbY3Axis;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripComboBox tscbY4Axis;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NationalInstruments.UI.WindowsForms.ScatterGraph scGraph;
        private NationalInstruments.UI.XAxis xAxis1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridLegend;
    }
}
