namespace DataManager
{
    partial class DataExportForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataExportForm));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpenDataFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnStartConvert = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStopConvert = new System.Windows.Forms.ToolStripButton();
            this.groupBoxOption = new System.Windows.Forms.GroupBox();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.cbDelimiter = new System.Windows.Forms.ComboBox();
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.lblData = new System.Windows.Forms.Label();
            this.chkGeneral = new System.Windows.Forms.CheckBox();
            this.chkCycle = new System.Windows.Forms.CheckBox();
            this.chkEis = new System.Windows.Forms.CheckBox();
            this.fileListFlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.bgWorkerConv = new System.ComponentModel.BackgroundWorker();
            this.toolStripMain.SuspendLayout();
            this.groupBoxOption.SuspendLayout();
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
            // groupBoxOption
            // 
            resources.ApplyResources(this.groupBoxOption, "groupBoxOption");
            this.groupBoxOption.Controls.Add(this.rbText);
            this.groupBoxOption.Controls.Add(this.cbDelimiter);
            this.groupBoxOption.Controls.Add(this.rbExcel);
            this.groupBoxOption.Controls.Add(this.lblData);
            this.groupBoxOption.Controls.Add(this.chkGeneral);
            this.groupBoxOption.Controls.Add(this.chkCycle);
            this.groupBoxOption.Controls.Add(this.chkEis);
            this.groupBoxOption.Name = "groupBoxOption";
            this.groupBoxOption.TabStop = false;
            // 
            // rbText
            // 
            resources.ApplyResources(this.rbText, "rbText");
            this.rbText.Checked = true;
            this.rbText.Name = "rbText";
            this.rbText.TabStop = true;
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // cbDelimiter
            // 
            resources.ApplyResources(this.cbDelimiter, "cbDelimiter");
            this.cbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelimiter.FormattingEnabled = true;
            this.cbDelimiter.Name = "cbDelimiter";
            // 
            // rbExcel
            // 
            resources.ApplyResources(this.rbExcel, "rbExcel");
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.UseVisualStyleBackColor = true;
            // 
            // lblData
            // 
            resources.ApplyResources(this.lblData, "lblData");
            this.lblData.Name = "lblData";
            // 
            // chkGeneral
            // 
            resources.ApplyResources(this.chkGeneral, "chkGeneral");
            this.chkGeneral.Checked = true;
            this.chkGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGeneral.Name = "chkGeneral";
            this.chkGeneral.UseVisualStyleBackColor = true;
            // 
            // chkCycle
            // 
            resources.ApplyResources(this.chkCycle, "chkCycle");
            this.chkCycle.Checked = true;
            this.chkCycle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCycle.Name = "chkCycle";
            this.chkCycle.UseVisualStyleBackColor = true;
            // 
            // chkEis
            // 
            resources.ApplyResources(this.chkEis, "chkEis");
            this.chkEis.Checked = true;
            this.chkEis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEis.Name = "chkEis";
            this.chkEis.UseVisualStyleBackColor = true;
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
            // DataExportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.fileListFlexGrid);
            this.Controls.Add(this.groupBoxOption);
            this.Controls.Add(this.toolStripMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataExportForm";
            this.Load += new System.EventHandler(this.DataExportForm_Load);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.groupBoxOption.ResumeLayout(false);
            this.groupBoxOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileListFlexGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton tsbtnOpenDataFile;
        private System.Windows.Forms.ToolStripLabel toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnStartConvert;
        private System.Windows.Forms.ToolStripButton tsbtnStopConvert;
        private System.Windows.Forms.GroupBox groupBoxOption;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.ComboBox cbDelimiter;
        private System.Windows.Forms.RadioButton rbExcel;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.CheckBox chkGeneral;
        private System.Windows.Forms.CheckBox chkCycle;
        private System.Windows.Forms.CheckBox chkEis;
        private C1.Win.C1FlexGrid.C1FlexGrid fileListFlexGrid;
        private System.ComponentModel.BackgroundWorker bgWorkerConv;
    }
}
