namespace ScheduleEditor.TechForm.Corrosion
{
    partial class FormPDNTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleEditor.TechForm.Corrosion.FormPDNTest));
            this.gbInitialDelay = new System.Windows.Forms.GroupBox();
            this.s1TB_InitDuration = new CommonLib.TimeTextBox();
            this.s1TB_InitStability = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.comboIRange = new System.Windows.Forms.ComboBox();
            this.comboFinalPotOption = new System.Windows.Forms.ComboBox();
            this.s1TB_SampPeriod = new CommonLib.ExpTextBox();
            this.s1TB_ScanRate = new CommonLib.ExpTextBox();
            this.s1TB_FinalPot = new CommonLib.ExpTextBox();
            this.comboInitPotOption = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.s1TB_InitPot = new CommonLib.ExpTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInitialDelay = new System.Windows.Forms.CheckBox();
            this.gbApplyChannel.SuspendLayout();
            this.gbInitialDelay.SuspendLayout();
            this.gbParam.SuspendLayout();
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
            this.gbInitialDelay.Controls.Add(this.s1TB_InitDuration);
            this.gbInitialDelay.Controls.Add(this.s1TB_InitStability);
            this.gbInitialDelay.Controls.Add(this.label2);
            this.gbInitialDelay.Controls.Add(this.label1);
            this.gbInitialDelay.Name = "gbInitialDelay";
            this.gbInitialDelay.TabStop = false;
            // 
            // s1TB_InitDuration
            // 
            resources.ApplyResources(this.s1TB_InitDuration, "s1TB_InitDuration");
            this.s1TB_InitDuration.Name = "s1TB_InitDuration";
            this.s1TB_InitDuration.TextType = CommonLib.TimeTextBox.eTextType.Hour;
            this.s1TB_InitDuration.UnitTime = 0D;
            this.s1TB_InitDuration.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_InitStability
            // 
            resources.ApplyResources(this.s1TB_InitStability, "s1TB_InitStability");
            this.s1TB_InitStability.Maximum = double.PositiveInfinity;
            this.s1TB_InitStability.Minimum = double.NegativeInfinity;
            this.s1TB_InitStability.Name = "s1TB_InitStability";
            this.s1TB_InitStability.Value = 0D;
            this.s1TB_InitStability.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            // gbParam
            // 
            resources.ApplyResources(this.gbParam, "gbParam");
            this.gbParam.Controls.Add(this.comboIRange);
            this.gbParam.Controls.Add(this.comboFinalPotOption);
            this.gbParam.Controls.Add(this.s1TB_SampPeriod);
            this.gbParam.Controls.Add(this.s1TB_ScanRate);
            this.gbParam.Controls.Add(this.s1TB_FinalPot);
            this.gbParam.Controls.Add(this.comboInitPotOption);
            this.gbParam.Controls.Add(this.label8);
            this.gbParam.Controls.Add(this.label13);
            this.gbParam.Controls.Add(this.s1TB_InitPot);
            this.gbParam.Controls.Add(this.label11);
            this.gbParam.Controls.Add(this.label9);
            this.gbParam.Controls.Add(this.label6);
            this.gbParam.Name = "gbParam";
            this.gbParam.TabStop = false;
            // 
            // comboIRange
            // 
            resources.ApplyResources(this.comboIRange, "comboIRange");
            this.comboIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIRange.FormattingEnabled = true;
            this.comboIRange.Name = "comboIRange";
            this.comboIRange.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // comboFinalPotOption
            // 
            resources.ApplyResources(this.comboFinalPotOption, "comboFinalPotOption");
            this.comboFinalPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFinalPotOption.FormattingEnabled = true;
            this.comboFinalPotOption.Name = "comboFinalPotOption";
            this.comboFinalPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_SampPeriod
            // 
            resources.ApplyResources(this.s1TB_SampPeriod, "s1TB_SampPeriod");
            this.s1TB_SampPeriod.Maximum = double.PositiveInfinity;
            this.s1TB_SampPeriod.Minimum = double.NegativeInfinity;
            this.s1TB_SampPeriod.Name = "s1TB_SampPeriod";
            this.s1TB_SampPeriod.Value = 0D;
            this.s1TB_SampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_ScanRate
            // 
            resources.ApplyResources(this.s1TB_ScanRate, "s1TB_ScanRate");
            this.s1TB_ScanRate.Maximum = double.PositiveInfinity;
            this.s1TB_ScanRate.Minimum = double.NegativeInfinity;
            this.s1TB_ScanRate.Name = "s1TB_ScanRate";
            this.s1TB_ScanRate.Value = 0D;
            this.s1TB_ScanRate.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_FinalPot
            // 
            resources.ApplyResources(this.s1TB_FinalPot, "s1TB_FinalPot");
            this.s1TB_FinalPot.Maximum = double.PositiveInfinity;
            this.s1TB_FinalPot.Minimum = double.NegativeInfinity;
            this.s1TB_FinalPot.Name = "s1TB_FinalPot";
            this.s1TB_FinalPot.Value = 0D;
            this.s1TB_FinalPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // comboInitPotOption
            // 
            resources.ApplyResources(this.comboInitPotOption, "comboInitPotOption");
            this.comboInitPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInitPotOption.FormattingEnabled = true;
            this.comboInitPotOption.Name = "comboInitPotOption";
            this.comboInitPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // s1TB_InitPot
            // 
            resources.ApplyResources(this.s1TB_InitPot, "s1TB_InitPot");
            this.s1TB_InitPot.Maximum = double.PositiveInfinity;
            this.s1TB_InitPot.Minimum = double.NegativeInfinity;
            this.s1TB_InitPot.Name = "s1TB_InitPot";
            this.s1TB_InitPot.Value = 0D;
            this.s1TB_InitPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // chkInitialDelay
            // 
            resources.ApplyResources(this.chkInitialDelay, "chkInitialDelay");
            this.chkInitialDelay.Name = "chkInitialDelay";
            this.chkInitialDelay.UseVisualStyleBackColor = true;
            this.chkInitialDelay.CheckedChanged += new System.EventHandler(this.chkInitialDelay_CheckedChanged);
            this.chkInitialDelay.Click += new System.EventHandler(this.Data_Changed);
            // 
            // FormPDNTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkInitialDelay);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPDNTest";
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.gbInitialDelay, 0);
            this.Controls.SetChildIndex(this.gbParam, 0);
            this.Controls.SetChildIndex(this.chkInitialDelay, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.gbInitialDelay.ResumeLayout(false);
            this.gbInitialDelay.PerformLayout();
            this.gbParam.ResumeLayout(false);
            this.gbParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbInitialDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CommonLib.ExpTextBox s1TB_InitStability;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.ComboBox comboInitPotOption;
        private CommonLib.ExpTextBox s1TB_InitPot;
        private System.Windows.Forms.Label label6;
        private CommonLib.TimeTextBox s1TB_InitDuration;
        private System.Windows.Forms.ComboBox comboFinalPotOption;
        private CommonLib.ExpTextBox s1TB_FinalPot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private CommonLib.ExpTextBox s1TB_ScanRate;
        private System.Windows.Forms.ComboBox comboIRange;
        private CommonLib.ExpTextBox s1TB_SampPeriod;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkInitialDelay;
    }
}
