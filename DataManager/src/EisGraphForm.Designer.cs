namespace DataManager
{
    partial class EisGraphForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EisGraphForm));
            this.toolStrip_Top = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenDataFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUnloadData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNyquist = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDataEditor = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.scGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.c1FlexGridLegend = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolStrip_Top.SuspendLayout();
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
            this.tsbtnOpenDataFile,
            this.tsbtnUnloadData,
            this.toolStripSeparator1,
            this.tsbtnNyquist,
            this.tsbtnBode,
            this.toolStripSeparator2,
            this.tsbtnDataEditor});
            this.toolStrip_Top.Name = "toolStrip_Top";
            // 
            // tsbtnOpenDataFile
            // 
            resources.ApplyResources(this.tsbtnOpenDataFile, "tsbtnOpenDataFile");
            this.tsbtnOpenDataFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnOpenDataFile.Name = "tsbtnOpenDataFile";
            this.tsbtnOpenDataFile.Click += new System.EventHandler(this.tsbtnOpenDataFile_Click);
            // 
            // tsbtnUnloadData
            // 
            resources.ApplyResources(this.tsbtnUnloadData, "tsbtnUnloadData");
            this.tsbtnUnloadData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnUnloadData.Name = "tsbtnUnloadData";
            this.tsbtnUnloadData.Click += new System.EventHandler(this.tsbtnUnloadData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnNyquist
            // 
            resources.ApplyResources(this.tsbtnNyquist, "tsbtnNyquist");
            this.tsbtnNyquist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnNyquist.Name = "tsbtnNyquist";
            this.tsbtnNyquist.Click += new System.EventHandler(this.tsbtnNyquist_Click);
            // 
            // tsbtnBode
            // 
            resources.ApplyResources(this.tsbtnBode, "tsbtnBode");
            this.tsbtnBode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBode.Name = "tsbtnBode";
            this.tsbtnBode.Click += new System.EventHandler(this.tsbtnBode_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbtnDataEditor
            // 
            resources.ApplyResources(this.tsbtnDataEditor, "tsbtnDataEditor");
            this.tsbtnDataEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnDataEditor.Name = "tsbtnDataEditor";
            this.tsbtnDataEditor.Click += new System.EventHandler(this.tsbtnDataEditor_Click);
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
            this.splitContainer1.SplitterDistance = 560;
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
            // EisGraphForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip_Top);
            this.Name = "EisGraphForm";
            this.toolStrip_Top.ResumeLayout(false);
            this.toolStrip_Top.PerformLayout();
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
        private System.Windows.Forms.ToolStripButton tsbtnOpenDataFile;
        private System.Windows.Forms.ToolStripButton tsbtnUnloadData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnNyquist;
        private System.Windows.Forms.ToolStripButton tsbtnBode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnDataEditor;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NationalInstruments.UI.WindowsForms.ScatterGraph scGraph;
        private NationalInstruments.UI.XAxis xAxis1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridLegend;
    }
}
