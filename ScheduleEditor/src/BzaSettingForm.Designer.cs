namespace ScheduleEditor
{
    partial class BzaSettingForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BzaSettingForm));
            this.lblInitFreq = new System.Windows.Forms.Label();
            this.nudInitFreq = new System.Windows.Forms.NumericUpDown();
            this.lblFinalFreq = new System.Windows.Forms.Label();
            this.nudFinalFreq = new System.Windows.Forms.NumericUpDown();
            this.lblDensity = new System.Windows.Forms.Label();
            this.nudDensity = new System.Windows.Forms.NumericUpDown();
            this.lblIteration = new System.Windows.Forms.Label();
            this.nudIteration = new System.Windows.Forms.NumericUpDown();
            this.lblIRangeIdx = new System.Windows.Forms.Label();
            this.nudIRangeIdx = new System.Windows.Forms.NumericUpDown();
            this.lblIRangeValue = new System.Windows.Forms.Label();
            this.nudIRangeValue = new System.Windows.Forms.NumericUpDown();
            this.lblMaxInitDelay = new System.Windows.Forms.Label();
            this.nudMaxInitDelay = new System.Windows.Forms.NumericUpDown();
            this.lblSkipCycle = new System.Windows.Forms.Label();
            this.nudSkipCycle = new System.Windows.Forms.NumericUpDown();
            this.chkAutoGen = new System.Windows.Forms.CheckBox();
            this.lblDataFileName = new System.Windows.Forms.Label();
            this.tbDataFileName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudInitFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFinalFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIteration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIRangeIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIRangeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxInitDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkipCycle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInitFreq
            // 
            resources.ApplyResources(this.lblInitFreq, "lblInitFreq");
            this.lblInitFreq.Name = "lblInitFreq";
            // 
            // nudInitFreq
            // 
            this.nudInitFreq.DecimalPlaces = 3;
            this.nudInitFreq.Minimum = 0.001M;
            this.nudInitFreq.Maximum = new decimal(1000000);
            resources.ApplyResources(this.nudInitFreq, "nudInitFreq");
            this.nudInitFreq.Name = "nudInitFreq";
            // 
            // lblFinalFreq
            // 
            resources.ApplyResources(this.lblFinalFreq, "lblFinalFreq");
            this.lblFinalFreq.Name = "lblFinalFreq";
            // 
            // nudFinalFreq
            // 
            this.nudFinalFreq.DecimalPlaces = 3;
            this.nudFinalFreq.Minimum = 0.001M;
            this.nudFinalFreq.Maximum = new decimal(1000000);
            resources.ApplyResources(this.nudFinalFreq, "nudFinalFreq");
            this.nudFinalFreq.Name = "nudFinalFreq";
            // 
            // lblDensity
            // 
            resources.ApplyResources(this.lblDensity, "lblDensity");
            this.lblDensity.Name = "lblDensity";
            // 
            // nudDensity
            // 
            this.nudDensity.DecimalPlaces = 0;
            this.nudDensity.Minimum = new decimal(1);
            this.nudDensity.Maximum = new decimal(100);
            resources.ApplyResources(this.nudDensity, "nudDensity");
            this.nudDensity.Name = "nudDensity";
            // 
            // lblIteration
            // 
            resources.ApplyResources(this.lblIteration, "lblIteration");
            this.lblIteration.Name = "lblIteration";
            // 
            // nudIteration
            // 
            this.nudIteration.DecimalPlaces = 0;
            this.nudIteration.Minimum = new decimal(1);
            this.nudIteration.Maximum = new decimal(100);
            resources.ApplyResources(this.nudIteration, "nudIteration");
            this.nudIteration.Name = "nudIteration";
            // 
            // lblIRangeIdx
            // 
            resources.ApplyResources(this.lblIRangeIdx, "lblIRangeIdx");
            this.lblIRangeIdx.Name = "lblIRangeIdx";
            // 
            // nudIRangeIdx
            // 
            this.nudIRangeIdx.DecimalPlaces = 0;
            this.nudIRangeIdx.Minimum = new decimal(0);
            this.nudIRangeIdx.Maximum = new decimal(20);
            resources.ApplyResources(this.nudIRangeIdx, "nudIRangeIdx");
            this.nudIRangeIdx.Name = "nudIRangeIdx";
            // 
            // lblIRangeValue
            // 
            resources.ApplyResources(this.lblIRangeValue, "lblIRangeValue");
            this.lblIRangeValue.Name = "lblIRangeValue";
            // 
            // nudIRangeValue
            // 
            this.nudIRangeValue.DecimalPlaces = 6;
            this.nudIRangeValue.Minimum = new decimal(0);
            this.nudIRangeValue.Maximum = new decimal(1000);
            resources.ApplyResources(this.nudIRangeValue, "nudIRangeValue");
            this.nudIRangeValue.Name = "nudIRangeValue";
            // 
            // lblMaxInitDelay
            // 
            resources.ApplyResources(this.lblMaxInitDelay, "lblMaxInitDelay");
            this.lblMaxInitDelay.Name = "lblMaxInitDelay";
            // 
            // nudMaxInitDelay
            // 
            this.nudMaxInitDelay.DecimalPlaces = 1;
            this.nudMaxInitDelay.Minimum = new decimal(0);
            this.nudMaxInitDelay.Maximum = new decimal(100000);
            resources.ApplyResources(this.nudMaxInitDelay, "nudMaxInitDelay");
            this.nudMaxInitDelay.Name = "nudMaxInitDelay";
            // 
            // lblSkipCycle
            // 
            resources.ApplyResources(this.lblSkipCycle, "lblSkipCycle");
            this.lblSkipCycle.Name = "lblSkipCycle";
            // 
            // nudSkipCycle
            // 
            this.nudSkipCycle.DecimalPlaces = 0;
            this.nudSkipCycle.Minimum = new decimal(0);
            this.nudSkipCycle.Maximum = new decimal(10000);
            resources.ApplyResources(this.nudSkipCycle, "nudSkipCycle");
            this.nudSkipCycle.Name = "nudSkipCycle";
            // 
            // chkAutoGen
            // 
            resources.ApplyResources(this.chkAutoGen, "chkAutoGen");
            this.chkAutoGen.Name = "chkAutoGen";
            // 
            // lblDataFileName
            // 
            resources.ApplyResources(this.lblDataFileName, "lblDataFileName");
            this.lblDataFileName.Name = "lblDataFileName";
            // 
            // tbDataFileName
            // 
            resources.ApplyResources(this.tbDataFileName, "tbDataFileName");
            this.tbDataFileName.Name = "tbDataFileName";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // BzaSettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.lblInitFreq);
            this.Controls.Add(this.nudInitFreq);
            this.Controls.Add(this.lblFinalFreq);
            this.Controls.Add(this.nudFinalFreq);
            this.Controls.Add(this.lblDensity);
            this.Controls.Add(this.nudDensity);
            this.Controls.Add(this.lblIteration);
            this.Controls.Add(this.nudIteration);
            this.Controls.Add(this.lblIRangeIdx);
            this.Controls.Add(this.nudIRangeIdx);
            this.Controls.Add(this.lblIRangeValue);
            this.Controls.Add(this.nudIRangeValue);
            this.Controls.Add(this.lblMaxInitDelay);
            this.Controls.Add(this.nudMaxInitDelay);
            this.Controls.Add(this.lblSkipCycle);
            this.Controls.Add(this.nudSkipCycle);
            this.Controls.Add(this.chkAutoGen);
            this.Controls.Add(this.lblDataFileName);
            this.Controls.Add(this.tbDataFileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "BzaSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.nudInitFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFinalFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIteration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIRangeIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIRangeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxInitDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkipCycle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInitFreq;
        private System.Windows.Forms.NumericUpDown nudInitFreq;
        private System.Windows.Forms.Label lblFinalFreq;
        private System.Windows.Forms.NumericUpDown nudFinalFreq;
        private System.Windows.Forms.Label lblDensity;
        private System.Windows.Forms.NumericUpDown nudDensity;
        private System.Windows.Forms.Label lblIteration;
        private System.Windows.Forms.NumericUpDown nudIteration;
        private System.Windows.Forms.Label lblIRangeIdx;
        private System.Windows.Forms.NumericUpDown nudIRangeIdx;
        private System.Windows.Forms.Label lblIRangeValue;
        private System.Windows.Forms.NumericUpDown nudIRangeValue;
        private System.Windows.Forms.Label lblMaxInitDelay;
        private System.Windows.Forms.NumericUpDown nudMaxInitDelay;
        private System.Windows.Forms.Label lblSkipCycle;
        private System.Windows.Forms.NumericUpDown nudSkipCycle;
        private System.Windows.Forms.CheckBox chkAutoGen;
        private System.Windows.Forms.Label lblDataFileName;
        private System.Windows.Forms.TextBox tbDataFileName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
