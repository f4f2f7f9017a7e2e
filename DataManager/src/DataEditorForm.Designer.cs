namespace DataManager
{
    partial class DataEditorForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataEditorForm));
            this.toolStrip_Top = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenDataFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnViewScheduleInfor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGeneralGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCycleGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEisGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDataEditor = new System.Windows.Forms.ToolStripButton();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.toolStrip_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip_Top
            // 
            resources.ApplyResources(this.toolStrip_Top, "toolStrip_Top");
            this.toolStrip_Top.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpenDataFile,
            this.tsbtnViewScheduleInfor,
            this.toolStripSeparator1,
            this.tsbtnGeneralGraph,
            this.tsbtnCycleGraph,
            this.tsbtnEisGraph,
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
            // tsbtnViewScheduleInfor
            // 
            resources.ApplyResources(this.tsbtnViewScheduleInfor, "tsbtnViewScheduleInfor");
            this.tsbtnViewScheduleInfor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnViewScheduleInfor.Name = "tsbtnViewScheduleInfor";
            this.tsbtnViewScheduleInfor.Click += new System.EventHandler(this.tsbtnViewScheduleInfor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnGeneralGraph
            // 
            resources.ApplyResources(this.tsbtnGeneralGraph, "tsbtnGeneralGraph");
            this.tsbtnGeneralGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnGeneralGraph.Name = "tsbtnGeneralGraph";
            this.tsbtnGeneralGraph.Click += new System.EventHandler(this.tsbtnGeneralGraph_Click);
            // 
            // tsbtnCycleGraph
            // 
            resources.ApplyResources(this.tsbtnCycleGraph, "tsbtnCycleGraph");
            this.tsbtnCycleGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnCycleGraph.Name = "tsbtnCycleGraph";
            this.tsbtnCycleGraph.Click += new System.EventHandler(this.tsbtnCycleGraph_Click);
            // 
            // tsbtnEisGraph
            // 
            resources.ApplyResources(this.tsbtnEisGraph, "tsbtnEisGraph");
            this.tsbtnEisGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnEisGraph.Name = "tsbtnEisGraph";
            this.tsbtnEisGraph.Click += new System.EventHandler(this.tsbtnEisGraph_Click);
            // 
            // tsbtnDataEditor
            // 
            resources.ApplyResources(this.tsbtnDataEditor, "tsbtnDataEditor");
            this.tsbtnDataEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnDataEditor.Name = "tsbtnDataEditor";
            this.tsbtnDataEditor.Click += new System.EventHandler(this.tsbtnDataEditor_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvData, "dgvData");
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            // 
            // DataEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStrip_Top);
            this.Name = "DataEditorForm";
            this.toolStrip_Top.ResumeLayout(false);
            this.toolStrip_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip_Top;
        private System.Windows.Forms.ToolStripButton tsbtnOpenDataFile;
        private System.Windows.Forms.ToolStripButton tsbtnViewScheduleInfor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnGeneralGraph;
        private System.Windows.Forms.ToolStripButton tsbtnCycleGraph;
        private System.Windows.Forms.ToolStripButton tsbtnEisGraph;
        private System.Windows.Forms.ToolStripButton tsbtnDataEditor;
        private System.Windows.Forms.DataGridView dgvData;
    }
}
