namespace ScheduleEditor.TechForm.Corrosion
{
    partial class FormECOTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormECOTest));
            this.gbInitialDelay = new System.Windows.Forms.GroupBox();
            this.s1TB_SampPeriod = new CommonLib.TimeTextBox();
            this.s1TB_TotalTime = new CommonLib.TimeTextBox();
            this.s1TB_Stability = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.gbApplyChannel.SuspendLayout();
            this.gbInitialDelay.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            // 
            // btnTestInfo
            // 
            resources.ApplyResources(this.btnTestInfo, "btnTestInfo");
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            // 
            // gbApplyChannel
            // 
            resources.ApplyResources(this.gbApplyChannel, "gbApplyChannel");
            // 
            // tbApplyChRange
            // 
            resources.ApplyResources(this.tbApplyChRange, "tbApplyChRange");
            // 
            // radio_range
            // 
            resources.ApplyResources(this.radio_range, "radio_range");
            // 
            // radio_all
            // 
            resources.ApplyResources(this.radio_all, "radio_all");
            // 
            // btnChannelApply
            // 
            resources.ApplyResources(this.btnChannelApply, "btnChannelApply");
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            // 
            // gbInitialDelay
            // 
            resources.ApplyResources(this.gbInitialDelay, "gbInitialDelay");
            this.gbInitialDelay.Controls.Add(this.s1TB_SampPeriod);
            this.gbInitialDelay.Controls.Add(this.s1TB_TotalTime);
            this.gbInitialDelay.Controls.Add(this.s1TB_Stability);
            this.gbInitialDelay.Controls.Add(this.label2);
            this.gbInitialDelay.Controls.Add(this.label1);
            this.gbInitialDelay.Controls.Add(this.label11);
            this.gbInitialDelay.Name = "gbInitialDelay";
            this.gbInitialDelay.TabStop = false;
            // 
            // s1TB_SampPeriod
            // 
            resources.ApplyResources(this.s1TB_SampPeriod, "s1TB_SampPeriod");
            this.s1TB_SampPeriod.Name = "s1TB_SampPeriod";
            this.s1TB_SampPeriod.TextType = CommonLib.TimeTextBox.eTextType.Normal;
            this.s1TB_SampPeriod.UnitTime = 0.01D;
            this.s1TB_SampPeriod.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_SampPeriod.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // s1TB_TotalTime
            // 
            resources.ApplyResources(this.s1TB_TotalTime, "s1TB_TotalTime");
            this.s1TB_TotalTime.Name = "s1TB_TotalTime";
            this.s1TB_TotalTime.TextType = CommonLib.TimeTextBox.eTextType.Normal;
            this.s1TB_TotalTime.UnitTime = 0D;
            this.s1TB_TotalTime.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_TotalTime.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // s1TB_Stability
            // 
            resources.ApplyResources(this.s1TB_Stability, "s1TB_Stability");
            this.s1TB_Stability.Maximum = double.PositiveInfinity;
            this.s1TB_Stability.Minimum = double.NegativeInfinity;
            this.s1TB_Stability.Name = "s1TB_Stability";
            this.s1TB_Stability.Value = 0D;
            this.s1TB_Stability.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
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
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // FormECOTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormECOTest";
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.gbInitialDelay, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.gbInitialDelay.ResumeLayout(false);
            this.gbInitialDelay.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbInitialDelay;
        private System.Windows.Forms.Label label2;
        private CommonLib.ExpTextBox s1TB_Stability;
        private CommonLib.TimeTextBox s1TB_TotalTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private CommonLib.TimeTextBox s1TB_SampPeriod;
    }
}
