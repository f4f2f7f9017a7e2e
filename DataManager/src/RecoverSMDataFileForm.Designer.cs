namespace DataManager
{
    partial class RecoverSMDataFileForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecoverSMDataFileForm));
            this.label1 = new System.Windows.Forms.Label();
            this.tbSrcFile = new System.Windows.Forms.TextBox();
            this.btnOpenSrcFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbResultFile = new System.Windows.Forms.TextBox();
            this.btnOpenResultFile = new System.Windows.Forms.Button();
            this.btnRecover = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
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
            // btnRecover
            // 
            resources.ApplyResources(this.btnRecover, "btnRecover");
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.UseVisualStyleBackColor = true;
            this.btnRecover.Click += new System.EventHandler(this.btnRecover_Click);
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
            // RecoverSMDataFileForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRecover);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnOpenResultFile);
            this.Controls.Add(this.tbResultFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOpenSrcFile);
            this.Controls.Add(this.tbSrcFile);
            this.Controls.Add(this.label1);
            this.Name = "RecoverSMDataFileForm";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSrcFile;
        private System.Windows.Forms.Button btnOpenSrcFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbResultFile;
        private System.Windows.Forms.Button btnOpenResultFile;
        private System.Windows.Forms.Button btnRecover;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
