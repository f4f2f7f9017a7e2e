namespace DataManager
{
    partial class ResamplingDataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResamplingDataForm));
            this.label1 = new System.Windows.Forms.Label();
            this.tbSrcFile = new System.Windows.Forms.TextBox();
            this.btnOpenSrcFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.tbResultFile = new System.Windows.Forms.TextBox();
            this.btnOpenResultFile = new System.Windows.Forms.Button();
            this.btnConverting = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbSrcFile
            // 
            resources.ApplyResources(this.tbSrcFile, "tbSrcFile");
            this.tbSrcFile.Name = "tbSrcFile";
            // 
            // btnOpenSrcFile
            // 
            this.btnOpenSrcFile.BackgroundImage = global::DataManager.Properties.Resources.Yellow_Folder;
            resources.ApplyResources(this.btnOpenSrcFile, "btnOpenSrcFile");
            this.btnOpenSrcFile.Name = "btnOpenSrcFile";
            this.btnOpenSrcFile.UseVisualStyleBackColor = true;
            this.btnOpenSrcFile.Click += new System.EventHandler(this.btnOpenSrcFile_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nudInterval
            // 
            resources.ApplyResources(this.nudInterval, "nudInterval");
            this.nudInterval.DecimalPlaces = 3;
            this.nudInterval.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudInterval.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbResultFile
            // 
            resources.ApplyResources(this.tbResultFile, "tbResultFile");
            this.tbResultFile.Name = "tbResultFile";
            // 
            // btnOpenResultFile
            // 
            this.btnOpenResultFile.BackgroundImage = global::DataManager.Properties.Resources.Yellow_Folder;
            resources.ApplyResources(this.btnOpenResultFile, "btnOpenResultFile");
            this.btnOpenResultFile.Name = "btnOpenResultFile";
            this.btnOpenResultFile.UseVisualStyleBackColor = true;
            this.btnOpenResultFile.Click += new System.EventHandler(this.btnOpenResultFile_Click);
            // 
            // btnConverting
            // 
            resources.ApplyResources(this.btnConverting, "btnConverting");
            this.btnConverting.Name = "btnConverting";
            this.btnConverting.UseVisualStyleBackColor = true;
            this.btnConverting.Click += new System.EventHandler(this.btnConverting_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            resources.ApplyResources(this.tsslStatus, "tsslStatus");
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // ResamplingDataForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConverting);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnOpenResultFile);
            this.Controls.Add(this.tbResultFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudInterval);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOpenSrcFile);
            this.Controls.Add(this.tbSrcFile);
            this.Controls.Add(this.label1);
            this.Name = "ResamplingDataForm";
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSrcFile;
        private System.Windows.Forms.Button btnOpenSrcFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbResultFile;
        private System.Windows.Forms.Button btnOpenResultFile;
        private System.Windows.Forms.Button btnConverting;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
