namespace DataManager
{
    partial class MultiWorkingDataForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiWorkingDataForm));
            this.btnOpenResultFile = new System.Windows.Forms.Button();
            this.btnOpenSrcFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSourceFile = new System.Windows.Forms.TextBox();
            this.lbSlaveFiles = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConverting = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpenResultFile
            // 
            resources.ApplyResources(this.btnOpenResultFile, "btnOpenResultFile");
            this.btnOpenResultFile.BackgroundImage = global::DataManager.Properties.Resources.Yellow_Folder;
            this.btnOpenResultFile.Name = "btnOpenResultFile";
            this.btnOpenResultFile.UseVisualStyleBackColor = true;
            this.btnOpenResultFile.Click += new System.EventHandler(this.btnOpenResultFile_Click);
            // 
            // btnOpenSrcFile
            // 
            resources.ApplyResources(this.btnOpenSrcFile, "btnOpenSrcFile");
            this.btnOpenSrcFile.BackgroundImage = global::DataManager.Properties.Resources.Yellow_Folder;
            this.btnOpenSrcFile.Name = "btnOpenSrcFile";
            this.btnOpenSrcFile.UseVisualStyleBackColor = true;
            this.btnOpenSrcFile.Click += new System.EventHandler(this.btnOpenSrcFile_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbSourceFile
            // 
            resources.ApplyResources(this.tbSourceFile, "tbSourceFile");
            this.tbSourceFile.Name = "tbSourceFile";
            // 
            // lbSlaveFiles
            // 
            resources.ApplyResources(this.lbSlaveFiles, "lbSlaveFiles");
            this.lbSlaveFiles.FormattingEnabled = true;
            this.lbSlaveFiles.Name = "lbSlaveFiles";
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
            resources.ApplyResources(this.tsslStatus, "tsslStatus");
            this.tsslStatus.Name = "tsslStatus";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConverting
            // 
            resources.ApplyResources(this.btnConverting, "btnConverting");
            this.btnConverting.Name = "btnConverting";
            this.btnConverting.UseVisualStyleBackColor = true;
            this.btnConverting.Click += new System.EventHandler(this.btnConverting_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // MultiWorkingDataForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConverting);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lbSlaveFiles);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnOpenResultFile);
            this.Controls.Add(this.btnOpenSrcFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSourceFile);
            this.Name = "MultiWorkingDataForm";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOpenResultFile;
        private System.Windows.Forms.Button btnOpenSrcFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSourceFile;
        private System.Windows.Forms.ListBox lbSlaveFiles;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConverting;
        private System.Windows.Forms.Button btnClear;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
