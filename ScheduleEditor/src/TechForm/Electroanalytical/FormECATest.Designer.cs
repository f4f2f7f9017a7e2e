namespace ScheduleEditor.TechForm.Electroanalytical {
    partial class FormECATest {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormECATest));
            this.gbInitialDelay = new System.Windows.Forms.GroupBox();
            this.s1TB_InitDuration = new CommonLib.MultiTextBox();
            this.s1TB_InitStability = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDeposition = new System.Windows.Forms.GroupBox();
            this.s1TB_DepDuration = new CommonLib.MultiTextBox();
            this.comboDepOption = new System.Windows.Forms.ComboBox();
            this.s1TB_DepPotential = new CommonLib.ExpTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.s1TB_FinalSampPeriod = new CommonLib.MultiTextBox();
            this.s1TB_FinalPDuration = new CommonLib.MultiTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboFinalPotOption = new System.Windows.Forms.ComboBox();
            this.s1TB_FinalPot = new CommonLib.ExpTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.s1TB_MidSampPeriod = new CommonLib.MultiTextBox();
            this.s1TB_MidPDuration = new CommonLib.MultiTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboMidPotOption = new System.Windows.Forms.ComboBox();
            this.s1TB_MidPot = new CommonLib.ExpTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.s1TB_InitSampPeriod = new CommonLib.MultiTextBox();
            this.s1TB_InitPDuration = new CommonLib.MultiTextBox();
            this.checkAuto = new System.Windows.Forms.CheckBox();
            this.s1TB_QuietTime = new CommonLib.MultiTextBox();
            this.comboIRange = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.s1TB_LimitI = new CommonLib.ExpTextBox();
            this.comboInitPotOption = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.s1TB_InitPot = new CommonLib.ExpTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInitialDelay = new System.Windows.Forms.CheckBox();
            this.chkDeposition = new System.Windows.Forms.CheckBox();
            this.gbApplyChannel.SuspendLayout();
            this.gbInitialDelay.SuspendLayout();
            this.gbDeposition.SuspendLayout();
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
            this.gbInitialDelay.Controls.Add(this.s1TB_InitDuration);
            this.gbInitialDelay.Controls.Add(this.s1TB_InitStability);
            this.gbInitialDelay.Controls.Add(this.label2);
            this.gbInitialDelay.Controls.Add(this.label1);
            resources.ApplyResources(this.gbInitialDelay, "gbInitialDelay");
            this.gbInitialDelay.Name = "gbInitialDelay";
            this.gbInitialDelay.TabStop = false;
            // 
            // s1TB_InitDuration
            // 
            this.s1TB_InitDuration.DoubleMax = double.MaxValue;
            this.s1TB_InitDuration.DoubleMin = double.MinValue;
            this.s1TB_InitDuration.DoublePoint = 2;
            this.s1TB_InitDuration.DoubleValue = 0;
            this.s1TB_InitDuration.IntMax = 2147483647;
            this.s1TB_InitDuration.IntMin = -2147483648;
            this.s1TB_InitDuration.IntValue = 1;
            resources.ApplyResources(this.s1TB_InitDuration, "s1TB_InitDuration");
            this.s1TB_InitDuration.Name = "s1TB_InitDuration";
            this.s1TB_InitDuration.SIPoint = 2;
            this.s1TB_InitDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_InitDuration.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_InitDuration.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_InitDuration.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitDuration.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitDuration.Unit = "";
            this.s1TB_InitDuration.UnitTime = 0;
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
            // gbDeposition
            // 
            this.gbDeposition.Controls.Add(this.s1TB_DepDuration);
            this.gbDeposition.Controls.Add(this.comboDepOption);
            this.gbDeposition.Controls.Add(this.s1TB_DepPotential);
            this.gbDeposition.Controls.Add(this.label3);
            this.gbDeposition.Controls.Add(this.label4);
            resources.ApplyResources(this.gbDeposition, "gbDeposition");
            this.gbDeposition.Name = "gbDeposition";
            this.gbDeposition.TabStop = false;
            // 
            // s1TB_DepDuration
            // 
            this.s1TB_DepDuration.DoubleMax = double.MaxValue;
            this.s1TB_DepDuration.DoubleMin = double.MinValue;
            this.s1TB_DepDuration.DoublePoint = 2;
            this.s1TB_DepDuration.DoubleValue = 0;
            this.s1TB_DepDuration.IntMax = 2147483647;
            this.s1TB_DepDuration.IntMin = -2147483648;
            this.s1TB_DepDuration.IntValue = 1;
            resources.ApplyResources(this.s1TB_DepDuration, "s1TB_DepDuration");
            this.s1TB_DepDuration.Name = "s1TB_DepDuration";
            this.s1TB_DepDuration.SIPoint = 2;
            this.s1TB_DepDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_DepDuration.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_DepDuration.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_DepDuration.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_DepDuration.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_DepDuration.Unit = "";
            this.s1TB_DepDuration.UnitTime = 0;
            this.s1TB_DepDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // comboDepOption
            // 
            this.comboDepOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDepOption.FormattingEnabled = true;
            resources.ApplyResources(this.comboDepOption, "comboDepOption");
            this.comboDepOption.Name = "comboDepOption";
            this.comboDepOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_DepPotential
            // 
            resources.ApplyResources(this.s1TB_DepPotential, "s1TB_DepPotential");
            this.s1TB_DepPotential.Maximum = double.PositiveInfinity;
            this.s1TB_DepPotential.Minimum = double.NegativeInfinity;
            this.s1TB_DepPotential.Name = "s1TB_DepPotential";
            this.s1TB_DepPotential.Value = 0D;
            this.s1TB_DepPotential.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // gbParam
            // 
            this.gbParam.Controls.Add(this.s1TB_FinalSampPeriod);
            this.gbParam.Controls.Add(this.s1TB_FinalPDuration);
            this.gbParam.Controls.Add(this.label14);
            this.gbParam.Controls.Add(this.comboFinalPotOption);
            this.gbParam.Controls.Add(this.s1TB_FinalPot);
            this.gbParam.Controls.Add(this.label15);
            this.gbParam.Controls.Add(this.label16);
            this.gbParam.Controls.Add(this.s1TB_MidSampPeriod);
            this.gbParam.Controls.Add(this.s1TB_MidPDuration);
            this.gbParam.Controls.Add(this.label5);
            this.gbParam.Controls.Add(this.comboMidPotOption);
            this.gbParam.Controls.Add(this.s1TB_MidPot);
            this.gbParam.Controls.Add(this.label8);
            this.gbParam.Controls.Add(this.label10);
            this.gbParam.Controls.Add(this.s1TB_InitSampPeriod);
            this.gbParam.Controls.Add(this.s1TB_InitPDuration);
            this.gbParam.Controls.Add(this.checkAuto);
            this.gbParam.Controls.Add(this.s1TB_QuietTime);
            this.gbParam.Controls.Add(this.comboIRange);
            this.gbParam.Controls.Add(this.label9);
            this.gbParam.Controls.Add(this.s1TB_LimitI);
            this.gbParam.Controls.Add(this.comboInitPotOption);
            this.gbParam.Controls.Add(this.label13);
            this.gbParam.Controls.Add(this.label12);
            this.gbParam.Controls.Add(this.s1TB_InitPot);
            this.gbParam.Controls.Add(this.label11);
            this.gbParam.Controls.Add(this.label7);
            this.gbParam.Controls.Add(this.label6);
            resources.ApplyResources(this.gbParam, "gbParam");
            this.gbParam.Name = "gbParam";
            this.gbParam.TabStop = false;
            // 
            // s1TB_FinalSampPeriod
            // 
            this.s1TB_FinalSampPeriod.DoubleMax = double.MaxValue;
            this.s1TB_FinalSampPeriod.DoubleMin = double.MinValue;
            this.s1TB_FinalSampPeriod.DoublePoint = 2;
            this.s1TB_FinalSampPeriod.DoubleValue = 0;
            this.s1TB_FinalSampPeriod.IntMax = 2147483647;
            this.s1TB_FinalSampPeriod.IntMin = -2147483648;
            this.s1TB_FinalSampPeriod.IntValue = 1;
            resources.ApplyResources(this.s1TB_FinalSampPeriod, "s1TB_FinalSampPeriod");
            this.s1TB_FinalSampPeriod.Name = "s1TB_FinalSampPeriod";
            this.s1TB_FinalSampPeriod.SIPoint = 2;
            this.s1TB_FinalSampPeriod.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_FinalSampPeriod.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_FinalSampPeriod.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_FinalSampPeriod.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_FinalSampPeriod.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_FinalSampPeriod.Unit = "";
            this.s1TB_FinalSampPeriod.UnitTime = 0.01;
            this.s1TB_FinalSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_FinalPDuration
            // 
            this.s1TB_FinalPDuration.DoubleMax = double.MaxValue;
            this.s1TB_FinalPDuration.DoubleMin = double.MinValue;
            this.s1TB_FinalPDuration.DoublePoint = 2;
            this.s1TB_FinalPDuration.DoubleValue = 0;
            this.s1TB_FinalPDuration.IntMax = 2147483647;
            this.s1TB_FinalPDuration.IntMin = -2147483648;
            this.s1TB_FinalPDuration.IntValue = 1;
            resources.ApplyResources(this.s1TB_FinalPDuration, "s1TB_FinalPDuration");
            this.s1TB_FinalPDuration.Name = "s1TB_FinalPDuration";
            this.s1TB_FinalPDuration.SIPoint = 2;
            this.s1TB_FinalPDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_FinalPDuration.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_FinalPDuration.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_FinalPDuration.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_FinalPDuration.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_FinalPDuration.Unit = "";
            this.s1TB_FinalPDuration.UnitTime = 0;
            this.s1TB_FinalPDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboFinalPotOption
            // 
            this.comboFinalPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFinalPotOption.FormattingEnabled = true;
            resources.ApplyResources(this.comboFinalPotOption, "comboFinalPotOption");
            this.comboFinalPotOption.Name = "comboFinalPotOption";
            this.comboFinalPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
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
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // s1TB_MidSampPeriod
            // 
            this.s1TB_MidSampPeriod.DoubleMax = double.MaxValue;
            this.s1TB_MidSampPeriod.DoubleMin = double.MinValue;
            this.s1TB_MidSampPeriod.DoublePoint = 2;
            this.s1TB_MidSampPeriod.DoubleValue = 0;
            this.s1TB_MidSampPeriod.IntMax = 2147483647;
            this.s1TB_MidSampPeriod.IntMin = -2147483648;
            this.s1TB_MidSampPeriod.IntValue = 1;
            resources.ApplyResources(this.s1TB_MidSampPeriod, "s1TB_MidSampPeriod");
            this.s1TB_MidSampPeriod.Name = "s1TB_MidSampPeriod";
            this.s1TB_MidSampPeriod.SIPoint = 2;
            this.s1TB_MidSampPeriod.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_MidSampPeriod.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_MidSampPeriod.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_MidSampPeriod.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_MidSampPeriod.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_MidSampPeriod.Unit = "";
            this.s1TB_MidSampPeriod.UnitTime = 0.01;
            this.s1TB_MidSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_MidPDuration
            // 
            this.s1TB_MidPDuration.DoubleMax = double.MaxValue;
            this.s1TB_MidPDuration.DoubleMin = double.MinValue;
            this.s1TB_MidPDuration.DoublePoint = 2;
            this.s1TB_MidPDuration.DoubleValue = 0;
            this.s1TB_MidPDuration.IntMax = 2147483647;
            this.s1TB_MidPDuration.IntMin = -2147483648;
            this.s1TB_MidPDuration.IntValue = 1;
            resources.ApplyResources(this.s1TB_MidPDuration, "s1TB_MidPDuration");
            this.s1TB_MidPDuration.Name = "s1TB_MidPDuration";
            this.s1TB_MidPDuration.SIPoint = 2;
            this.s1TB_MidPDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_MidPDuration.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_MidPDuration.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_MidPDuration.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_MidPDuration.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_MidPDuration.Unit = "";
            this.s1TB_MidPDuration.UnitTime = 0;
            this.s1TB_MidPDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboMidPotOption
            // 
            this.comboMidPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMidPotOption.FormattingEnabled = true;
            resources.ApplyResources(this.comboMidPotOption, "comboMidPotOption");
            this.comboMidPotOption.Name = "comboMidPotOption";
            this.comboMidPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_MidPot
            // 
            resources.ApplyResources(this.s1TB_MidPot, "s1TB_MidPot");
            this.s1TB_MidPot.Maximum = double.PositiveInfinity;
            this.s1TB_MidPot.Minimum = double.NegativeInfinity;
            this.s1TB_MidPot.Name = "s1TB_MidPot";
            this.s1TB_MidPot.Value = 0D;
            this.s1TB_MidPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // s1TB_InitSampPeriod
            // 
            this.s1TB_InitSampPeriod.DoubleMax = double.MaxValue;
            this.s1TB_InitSampPeriod.DoubleMin = double.MinValue;
            this.s1TB_InitSampPeriod.DoublePoint = 2;
            this.s1TB_InitSampPeriod.DoubleValue = 0;
            this.s1TB_InitSampPeriod.IntMax = 2147483647;
            this.s1TB_InitSampPeriod.IntMin = -2147483648;
            this.s1TB_InitSampPeriod.IntValue = 1;
            resources.ApplyResources(this.s1TB_InitSampPeriod, "s1TB_InitSampPeriod");
            this.s1TB_InitSampPeriod.Name = "s1TB_InitSampPeriod";
            this.s1TB_InitSampPeriod.SIPoint = 2;
            this.s1TB_InitSampPeriod.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_InitSampPeriod.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_InitSampPeriod.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_InitSampPeriod.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitSampPeriod.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitSampPeriod.Unit = "";
            this.s1TB_InitSampPeriod.UnitTime = 0.01;
            this.s1TB_InitSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_InitPDuration
            // 
            this.s1TB_InitPDuration.DoubleMax = double.MaxValue;
            this.s1TB_InitPDuration.DoubleMin = double.MinValue;
            this.s1TB_InitPDuration.DoublePoint = 2;
            this.s1TB_InitPDuration.DoubleValue = 0;
            this.s1TB_InitPDuration.IntMax = 2147483647;
            this.s1TB_InitPDuration.IntMin = -2147483648;
            this.s1TB_InitPDuration.IntValue = 1;
            resources.ApplyResources(this.s1TB_InitPDuration, "s1TB_InitPDuration");
            this.s1TB_InitPDuration.Name = "s1TB_InitPDuration";
            this.s1TB_InitPDuration.SIPoint = 2;
            this.s1TB_InitPDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_InitPDuration.TextType = CommonLib.MultiTextBox.eTextType.Double;
            this.s1TB_InitPDuration.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_InitPDuration.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitPDuration.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitPDuration.Unit = "";
            this.s1TB_InitPDuration.UnitTime = 0;
            this.s1TB_InitPDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // checkAuto
            // 
            resources.ApplyResources(this.checkAuto, "checkAuto");
            this.checkAuto.Name = "checkAuto";
            this.checkAuto.UseVisualStyleBackColor = true;
            // 
            // s1TB_QuietTime
            // 
            this.s1TB_QuietTime.DoubleMax = double.MaxValue;
            this.s1TB_QuietTime.DoubleMin = double.MinValue;
            this.s1TB_QuietTime.DoublePoint = 2;
            this.s1TB_QuietTime.DoubleValue = 0;
            this.s1TB_QuietTime.IntMax = 2147483647;
            this.s1TB_QuietTime.IntMin = -2147483648;
            this.s1TB_QuietTime.IntValue = 1;
            resources.ApplyResources(this.s1TB_QuietTime, "s1TB_QuietTime");
            this.s1TB_QuietTime.Name = "s1TB_QuietTime";
            this.s1TB_QuietTime.SIPoint = 2;
            this.s1TB_QuietTime.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
            this.s1TB_QuietTime.TextType = CommonLib.MultiTextBox.eTextType.Int;
            this.s1TB_QuietTime.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
            this.s1TB_QuietTime.TimeMin = System.TimeSpan.Parse("00:00:00");
            this.s1TB_QuietTime.TimeValue = System.TimeSpan.Parse("00:00:00");
            this.s1TB_QuietTime.Unit = "";
            this.s1TB_QuietTime.UnitTime = 0;
            this.s1TB_QuietTime.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // comboIRange
            // 
            this.comboIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIRange.FormattingEnabled = true;
            resources.ApplyResources(this.comboIRange, "comboIRange");
            this.comboIRange.Name = "comboIRange";
            this.comboIRange.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // s1TB_LimitI
            // 
            resources.ApplyResources(this.s1TB_LimitI, "s1TB_LimitI");
            this.s1TB_LimitI.Maximum = double.PositiveInfinity;
            this.s1TB_LimitI.Minimum = double.NegativeInfinity;
            this.s1TB_LimitI.Name = "s1TB_LimitI";
            this.s1TB_LimitI.Value = 0D;
            this.s1TB_LimitI.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // comboInitPotOption
            // 
            this.comboInitPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInitPotOption.FormattingEnabled = true;
            resources.ApplyResources(this.comboInitPotOption, "comboInitPotOption");
            this.comboInitPotOption.Name = "comboInitPotOption";
            this.comboInitPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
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
            this.label11.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            // chkDeposition
            // 
            resources.ApplyResources(this.chkDeposition, "chkDeposition");
            this.chkDeposition.Name = "chkDeposition";
            this.chkDeposition.UseVisualStyleBackColor = true;
            this.chkDeposition.CheckedChanged += new System.EventHandler(this.chkDeposition_CheckedChanged);
            this.chkDeposition.Click += new System.EventHandler(this.Data_Changed);
            // 
            // FormECATest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkDeposition);
            this.Controls.Add(this.chkInitialDelay);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbDeposition);
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormECATest";
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.gbInitialDelay, 0);
            this.Controls.SetChildIndex(this.gbDeposition, 0);
            this.Controls.SetChildIndex(this.gbParam, 0);
            this.Controls.SetChildIndex(this.chkInitialDelay, 0);
            this.Controls.SetChildIndex(this.chkDeposition, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.gbInitialDelay.ResumeLayout(false);
            this.gbInitialDelay.PerformLayout();
            this.gbDeposition.ResumeLayout(false);
            this.gbDeposition.PerformLayout();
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
        private System.Windows.Forms.GroupBox gbDeposition;
        private CommonLib.ExpTextBox s1TB_DepPotential;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboDepOption;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.ComboBox comboInitPotOption;
        private CommonLib.ExpTextBox s1TB_InitPot;
        private System.Windows.Forms.Label label6;
        private CommonLib.MultiTextBox s1TB_InitDuration;
        private CommonLib.MultiTextBox s1TB_DepDuration;
        private CommonLib.MultiTextBox s1TB_QuietTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboIRange;
        private CommonLib.ExpTextBox s1TB_LimitI;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkAuto;
        private System.Windows.Forms.CheckBox chkInitialDelay;
        private System.Windows.Forms.CheckBox chkDeposition;
        private CommonLib.MultiTextBox s1TB_InitPDuration;
        private System.Windows.Forms.Label label9;
        private CommonLib.MultiTextBox s1TB_MidPDuration;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboMidPotOption;
        private CommonLib.ExpTextBox s1TB_MidPot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private CommonLib.MultiTextBox s1TB_FinalPDuration;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboFinalPotOption;
        private CommonLib.ExpTextBox s1TB_FinalPot;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private CommonLib.MultiTextBox s1TB_InitSampPeriod;
        private CommonLib.MultiTextBox s1TB_FinalSampPeriod;
        private CommonLib.MultiTextBox s1TB_MidSampPeriod;
    }
}
