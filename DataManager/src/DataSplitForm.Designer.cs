namespace DataManager
{
    partial class DataSplitForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSplitForm));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenDataFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnStartConvert = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStopConvert = new System.Windows.Forms.ToolStripButton();
            this.fileListFlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.bgWorkerConv = new System.ComponentModel.BackgroundWorker();
            this.toolStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileListFlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpenDataFile,
            this.toolStripSeparator2,
            this.tsbtnStartConvert,
            this.tsbtnStopConvert});
            this.toolStripMain.Name = "toolStripMain";
            // 
            // tsbtnOpenDataFile
            // 
            resources.ApplyResources(this.tsbtnOpenDataFile, "tsbtnOpenDataFile");
            this.tsbtnOpenDataFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbtnOpenDataFile.Image = global::DataManager.Properties.Resources.Yellow_Folder;
            this.tsbtnOpenDataFile.Margin = new System.Windows.Forms.Padding(5);
            this.tsbtnOpenDataFile.Name = "tsbtnOpenDataFile";
            this.tsbtnOpenDataFile.Click += new System.EventHandler(this.tsbtnOpenDataFile_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbtnStartConvert
            // 
            resources.ApplyResources(this.tsbtnStartConvert, "tsbtnStartConvert");
            this.tsbtnStartConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbtnStartConvert.Image = global::DataManager.Properties.Resources.istart;
            this.tsbtnStartConvert.Margin = new System.Windows.Forms.Padding(5);
            this.tsbtnStartConvert.Name = "tsbtnStartConvert";
            this.tsbtnStartConvert.Click += new System.EventHandler(this.tsbtnStartConvert_Click);
            // 
            // tsbtnStopConvert
            // 
            resources.ApplyResources(this.tsbtnStopConvert, "tsbtnStopConvert");
            this.tsbtnStopConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbtnStopConvert.Image = global::DataManager.Properties.Resources.istop;
            this.tsbtnStopConvert.Margin = new System.Windows.Forms.Padding(5);
            this.tsbtnStopConvert.Name = "tsbtnStopConvert";
            this.tsbtnStopConvert.Click += new System.EventHandler(this.tsbtnStopConvert_Click);
            // 
            // fileListFlexGrid
            // 
            resources.ApplyResources(this.fileListFlexGrid, "fileListFlexGrid");
            this.fileListFlexGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(66)))), ((int)(((byte)(40)))));
            this.fileListFlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fileListFlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fileListFlexGrid.ForeColor = System.Drawing.Color.White;
            this.fileListFlexGrid.Name = "fileListFlexGrid";
            this.fileListFlexGrid.Rows.Count = 1;
            this.fileListFlexGrid.Rows.DefaultSize = 21;
            this.fileListFlexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fileListFlexGrid.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.fileListFlexGrid.StyleInfo = resources.GetString("fileListFlexGrid.StyleInfo");
            this.fileListFlexGrid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2010Blue;
            this.fileListFlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fileListFlexGrid_OwnerDrawCell);
            // 
            // bgWorkerConv
            // 
            this.bgWorkerConv.WorkerReportsProgress = true;
            this.bgWorkerConv.WorkerSupportsCancellation = true;
            this.bgWorkerConv.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerConv_DoWork);
            this.bgWorkerConv.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorkerConv_ProgressChanged);
            this.bgWorkerConv.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerConv_RunWorkerCompleted);
            // 
            // DataSplitForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.fileListFlexGrid);
            this.Controls.Add(this.toolStripMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataSplitForm";
            this.Load += new System.EventHandler(this.DataSplitForm_Load);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileListFlexGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton tsbtnOpenDataFile;
        private C1.Win.C1FlexGrid.C1FlexGrid fileListFlexGrid;
        private System.Windows.Forms.ToolStripButton tsbtnStartConvert;
        private System.Windows.Forms.ToolStripButton tsbtnStopConvert;
        private System.Windows.Forms.ToolStripLabel toolStripSeparator2;
        private System.ComponentModel.BackgroundWorker bgWorkerConv;
    }
}
