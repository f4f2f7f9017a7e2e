namespace ScheduleEditor.TechForm.Energy
{
    partial class FormCCCVTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCCCVTest));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkHalfCycle = new System.Windows.Forms.CheckBox();
            this.cbFirstStep = new System.Windows.Forms.ComboBox();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAppend = new System.Windows.Forms.Button();
            this.gbCycInfor = new System.Windows.Forms.GroupBox();
            this.tbRepetition = new System.Windows.Forms.TextBox();
            this.label_cycling = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbSampDiDtValue1 = new CommonLib.ExpTextBox();
            this.chkSampDiDtEnable = new System.Windows.Forms.CheckBox();
            this.tbSampDiDtValue2 = new CommonLib.TimeTextBox();
            this.tbSampDvDtValue2 = new CommonLib.TimeTextBox();
            this.tbSampDvDtValue1 = new CommonLib.ExpTextBox();
            this.chkSampDvDtEnable = new System.Windows.Forms.CheckBox();
            this.tbSampTimeValue = new CommonLib.TimeTextBox();
            this.chkSampTimeEnable = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbChgLimitTime = new CommonLib.TimeTextBox();
            this.tbChgCutoffV = new CommonLib.ExpTextBox();
            this.chkChgLimitTimeEnable = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbChgCap = new CommonLib.ExpTextBox();
            this.chkChgCutoffV = new System.Windows.Forms.CheckBox();
            this.chkChgCap = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbChgLimitType = new System.Windows.Forms.ComboBox();
            this.tbChgLimitI = new CommonLib.ExpTextBox();
            this.lblChgLimitI = new System.Windows.Forms.Label();
            this.cbChg = new System.Windows.Forms.ComboBox();
            this.tbChgValue = new CommonLib.ExpTextBox();
            this.chkChgMaxV = new System.Windows.Forms.CheckBox();
            this.lblChgUnit = new System.Windows.Forms.Label();
            this.lblChgLimitTypeUnit = new System.Windows.Forms.Label();
            this.tbChgLimitVolt = new CommonLib.ExpTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkChgRestEnable = new System.Windows.Forms.CheckBox();
            this.tbChgRestTime = new CommonLib.TimeTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDischgLimitTime = new CommonLib.TimeTextBox();
            this.tbDchgCutoffV = new CommonLib.ExpTextBox();
            this.tbDischgCap = new CommonLib.ExpTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkDischgLimitTimeEnable = new System.Windows.Forms.CheckBox();
            this.chkDchgCutoffV = new System.Windows.Forms.CheckBox();
            this.chkDischgCap = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbDischgLimitType = new System.Windows.Forms.ComboBox();
            this.tbDischgLimitVolt = new CommonLib.ExpTextBox();
            this.lblDischgLimitI = new System.Windows.Forms.Label();
            this.cbDischg = new System.Windows.Forms.ComboBox();
            this.tbDischgLimitI = new CommonLib.ExpTextBox();
            this.tbDischgValue = new CommonLib.ExpTextBox();
            this.lblDischgUnit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDchgLimitTypeUnit = new System.Windows.Forms.Label();
            this.chkDischgMinV = new System.Windows.Forms.CheckBox();
            this.chkDischgRestEnable = new System.Windows.Forms.CheckBox();
            this.tbDischgRestTime = new CommonLib.TimeTextBox();
            this.c1FlexGridCycList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label_sec = new System.Windows.Forms.Label();
            this.tbRestTime = new CommonLib.TimeTextBox();
            this.chkRestEnable = new System.Windows.Forms.CheckBox();
            this.tbWeight = new QuavaDor.S1DoubleTextBox();
            this.label_weight = new System.Windows.Forms.Label();
            this.tbCapacity = new CommonLib.ExpTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_capacity = new System.Windows.Forms.Label();
            this.gbApplyChannel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbCycInfor.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCycList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            // 
            // btnTestInfo
            // 
            resources.ApplyResources(this.btnTestInfo, "btnTestInfo");
            this.btnTestInfo.Click += new System.EventHandler(this.btnTestInfo_Click);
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
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkHalfCycle);
            this.groupBox1.Controls.Add(this.cbFirstStep);
            this.groupBox1.Controls.Add(this.btnPaste);
            this.groupBox1.Controls.Add(this.btnCopy);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnAppend);
            this.groupBox1.Controls.Add(this.gbCycInfor);
            this.groupBox1.Controls.Add(this.c1FlexGridCycList);
            this.groupBox1.Controls.Add(this.label_sec);
            this.groupBox1.Controls.Add(this.tbRestTime);
            this.groupBox1.Controls.Add(this.chkRestEnable);
            this.groupBox1.Controls.Add(this.tbWeight);
            this.groupBox1.Controls.Add(this.label_weight);
            this.groupBox1.Controls.Add(this.tbCapacity);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label_capacity);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkHalfCycle
            // 
            resources.ApplyResources(this.chkHalfCycle, "chkHalfCycle");
            this.chkHalfCycle.Name = "chkHalfCycle";
            this.chkHalfCycle.UseVisualStyleBackColor = true;
            this.chkHalfCycle.Click += new System.EventHandler(this.Data_Changed);
            // 
            // cbFirstStep
            // 
            resources.ApplyResources(this.cbFirstStep, "cbFirstStep");
            this.cbFirstStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirstStep.FormattingEnabled = true;
            this.cbFirstStep.Name = "cbFirstStep";
            this.cbFirstStep.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // btnPaste
            // 
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAppend
            // 
            resources.ApplyResources(this.btnAppend, "btnAppend");
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.UseVisualStyleBackColor = true;
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // gbCycInfor
            // 
            resources.ApplyResources(this.gbCycInfor, "gbCycInfor");
            this.gbCycInfor.Controls.Add(this.tbRepetition);
            this.gbCycInfor.Controls.Add(this.label_cycling);
            this.gbCycInfor.Controls.Add(this.groupBox6);
            this.gbCycInfor.Controls.Add(this.groupBox5);
            this.gbCycInfor.Controls.Add(this.groupBox4);
            this.gbCycInfor.Name = "gbCycInfor";
            this.gbCycInfor.TabStop = false;
            // 
            // tbRepetition
            // 
            resources.ApplyResources(this.tbRepetition, "tbRepetition");
            this.tbRepetition.Name = "tbRepetition";
            this.tbRepetition.Enter += new System.EventHandler(this.TextBox_Enter);
            this.tbRepetition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbRepetition_KeyUp);
            this.tbRepetition.Leave += new System.EventHandler(this.tbRepetition_Leave);
            // 
            // label_cycling
            // 
            resources.ApplyResources(this.label_cycling, "label_cycling");
            this.label_cycling.Name = "label_cycling";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.tbSampDiDtValue1);
            this.groupBox6.Controls.Add(this.chkSampDiDtEnable);
            this.groupBox6.Controls.Add(this.tbSampDiDtValue2);
            this.groupBox6.Controls.Add(this.tbSampDvDtValue2);
            this.groupBox6.Controls.Add(this.tbSampDvDtValue1);
            this.groupBox6.Controls.Add(this.chkSampDvDtEnable);
            this.groupBox6.Controls.Add(this.tbSampTimeValue);
            this.groupBox6.Controls.Add(this.chkSampTimeEnable);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tbSampDiDtValue1
            // 
            resources.ApplyResources(this.tbSampDiDtValue1, "tbSampDiDtValue1");
            this.tbSampDiDtValue1.Maximum = double.PositiveInfinity;
            this.tbSampDiDtValue1.Minimum = double.NegativeInfinity;
            this.tbSampDiDtValue1.Name = "tbSampDiDtValue1";
            this.tbSampDiDtValue1.Value = 0D;
            this.tbSampDiDtValue1.ValueChanged += new System.EventHandler(this.tbSampDiDtValue1_ValueChanged);
            // 
            // chkSampDiDtEnable
            // 
            resources.ApplyResources(this.chkSampDiDtEnable, "chkSampDiDtEnable");
            this.chkSampDiDtEnable.Name = "chkSampDiDtEnable";
            this.chkSampDiDtEnable.UseVisualStyleBackColor = true;
            this.chkSampDiDtEnable.CheckedChanged += new System.EventHandler(this.chkSampDiDtEnable_CheckedChanged);
            this.chkSampDiDtEnable.Click += new System.EventHandler(this.chkSampDiDtEnable_Click);
            // 
            // tbSampDiDtValue2
            // 
            resources.ApplyResources(this.tbSampDiDtValue2, "tbSampDiDtValue2");
            this.tbSampDiDtValue2.Name = "tbSampDiDtValue2";
            this.tbSampDiDtValue2.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampDiDtValue2.UnitTime = 0D;
            this.tbSampDiDtValue2.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDiDtValue2.ValueChanged += new System.EventHandler(this.tbSampDiDtValue2_ValueChanged);
            // 
            // tbSampDvDtValue2
            // 
            resources.ApplyResources(this.tbSampDvDtValue2, "tbSampDvDtValue2");
            this.tbSampDvDtValue2.Name = "tbSampDvDtValue2";
            this.tbSampDvDtValue2.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampDvDtValue2.UnitTime = 0D;
            this.tbSampDvDtValue2.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDvDtValue2.ValueChanged += new System.EventHandler(this.tbSampDvDtValue2_ValueChanged);
            // 
            // tbSampDvDtValue1
            // 
            resources.ApplyResources(this.tbSampDvDtValue1, "tbSampDvDtValue1");
            this.tbSampDvDtValue1.Maximum = double.PositiveInfinity;
            this.tbSampDvDtValue1.Minimum = double.NegativeInfinity;
            this.tbSampDvDtValue1.Name = "tbSampDvDtValue1";
            this.tbSampDvDtValue1.Value = 0D;
            this.tbSampDvDtValue1.ValueChanged += new System.EventHandler(this.tbSampDvDtValue1_ValueChanged);
            // 
            // chkSampDvDtEnable
            // 
            resources.ApplyResources(this.chkSampDvDtEnable, "chkSampDvDtEnable");
            this.chkSampDvDtEnable.Name = "chkSampDvDtEnable";
            this.chkSampDvDtEnable.UseVisualStyleBackColor = true;
            this.chkSampDvDtEnable.CheckedChanged += new System.EventHandler(this.chkSampDvDtEnable_CheckedChanged);
            this.chkSampDvDtEnable.Click += new System.EventHandler(this.chkSampDvDtEnable_Click);
            // 
            // tbSampTimeValue
            // 
            resources.ApplyResources(this.tbSampTimeValue, "tbSampTimeValue");
            this.tbSampTimeValue.Name = "tbSampTimeValue";
            this.tbSampTimeValue.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampTimeValue.UnitTime = 0.005D;
            this.tbSampTimeValue.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampTimeValue.ValueChanged += new System.EventHandler(this.tbSampTimeValue_ValueChanged);
            // 
            // chkSampTimeEnable
            // 
            resources.ApplyResources(this.chkSampTimeEnable, "chkSampTimeEnable");
            this.chkSampTimeEnable.Checked = true;
            this.chkSampTimeEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSampTimeEnable.Name = "chkSampTimeEnable";
            this.chkSampTimeEnable.UseVisualStyleBackColor = true;
            this.chkSampTimeEnable.CheckedChanged += new System.EventHandler(this.chkSampTimeEnable_CheckedChanged);
            this.chkSampTimeEnable.Click += new System.EventHandler(this.chkSampTimeEnable_Click);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.groupBox8);
            this.groupBox5.Controls.Add(this.groupBox2);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.chkChgRestEnable);
            this.groupBox5.Controls.Add(this.tbChgRestTime);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // groupBox8
            // 
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.tbChgLimitTime);
            this.groupBox8.Controls.Add(this.tbChgCutoffV);
            this.groupBox8.Controls.Add(this.chkChgLimitTimeEnable);
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.tbChgCap);
            this.groupBox8.Controls.Add(this.chkChgCutoffV);
            this.groupBox8.Controls.Add(this.chkChgCap);
            this.groupBox8.ForeColor = System.Drawing.Color.Red;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // tbChgLimitTime
            // 
            resources.ApplyResources(this.tbChgLimitTime, "tbChgLimitTime");
            this.tbChgLimitTime.Name = "tbChgLimitTime";
            this.tbChgLimitTime.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbChgLimitTime.UnitTime = 0D;
            this.tbChgLimitTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbChgLimitTime.ValueChanged += new System.EventHandler(this.tbChgLimitTime_ValueChanged);
            // 
            // tbChgCutoffV
            // 
            resources.ApplyResources(this.tbChgCutoffV, "tbChgCutoffV");
            this.tbChgCutoffV.Maximum = double.PositiveInfinity;
            this.tbChgCutoffV.Minimum = double.NegativeInfinity;
            this.tbChgCutoffV.Name = "tbChgCutoffV";
            this.tbChgCutoffV.Value = 0D;
            this.tbChgCutoffV.ValueChanged += new System.EventHandler(this.tbChgCutoffV_ValueChanged);
            // 
            // chkChgLimitTimeEnable
            // 
            resources.ApplyResources(this.chkChgLimitTimeEnable, "chkChgLimitTimeEnable");
            this.chkChgLimitTimeEnable.ForeColor = System.Drawing.Color.Black;
            this.chkChgLimitTimeEnable.Name = "chkChgLimitTimeEnable";
            this.chkChgLimitTimeEnable.UseVisualStyleBackColor = true;
            this.chkChgLimitTimeEnable.CheckedChanged += new System.EventHandler(this.chkChgLimitTimeEnable_CheckedChanged);
            this.chkChgLimitTimeEnable.Click += new System.EventHandler(this.chkChgLimitTimeEnable_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // tbChgCap
            // 
            resources.ApplyResources(this.tbChgCap, "tbChgCap");
            this.tbChgCap.Maximum = double.PositiveInfinity;
            this.tbChgCap.Minimum = double.NegativeInfinity;
            this.tbChgCap.Name = "tbChgCap";
            this.tbChgCap.Value = 0D;
            this.tbChgCap.ValueChanged += new System.EventHandler(this.tbChgCap_ValueChanged);
            // 
            // chkChgCutoffV
            // 
            resources.ApplyResources(this.chkChgCutoffV, "chkChgCutoffV");
            this.chkChgCutoffV.ForeColor = System.Drawing.Color.Black;
            this.chkChgCutoffV.Name = "chkChgCutoffV";
            this.chkChgCutoffV.UseVisualStyleBackColor = true;
            this.chkChgCutoffV.CheckedChanged += new System.EventHandler(this.chkChgCutoffV_CheckedChanged);
            this.chkChgCutoffV.Click += new System.EventHandler(this.chkChgCutoffV_Click);
            // 
            // chkChgCap
            // 
            resources.ApplyResources(this.chkChgCap, "chkChgCap");
            this.chkChgCap.ForeColor = System.Drawing.Color.Black;
            this.chkChgCap.Name = "chkChgCap";
            this.chkChgCap.UseVisualStyleBackColor = true;
            this.chkChgCap.CheckedChanged += new System.EventHandler(this.chkChgLimitCapEnable_CheckedChanged);
            this.chkChgCap.Click += new System.EventHandler(this.chkChgCap_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cbChgLimitType);
            this.groupBox2.Controls.Add(this.tbChgLimitI);
            this.groupBox2.Controls.Add(this.lblChgLimitI);
            this.groupBox2.Controls.Add(this.cbChg);
            this.groupBox2.Controls.Add(this.tbChgValue);
            this.groupBox2.Controls.Add(this.chkChgMaxV);
            this.groupBox2.Controls.Add(this.lblChgUnit);
            this.groupBox2.Controls.Add(this.lblChgLimitTypeUnit);
            this.groupBox2.Controls.Add(this.tbChgLimitVolt);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.ForeColor = System.Drawing.Color.Red;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbChgLimitType
            // 
            resources.ApplyResources(this.cbChgLimitType, "cbChgLimitType");
            this.cbChgLimitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChgLimitType.FormattingEnabled = true;
            this.cbChgLimitType.Name = "cbChgLimitType";
            this.cbChgLimitType.SelectedIndexChanged += new System.EventHandler(this.cbChgLimitType_SelectedIndexChanged);
            this.cbChgLimitType.SelectionChangeCommitted += new System.EventHandler(this.cbChgLimitType_SelectionChangeCommitted);
            // 
            // tbChgLimitI
            // 
            resources.ApplyResources(this.tbChgLimitI, "tbChgLimitI");
            this.tbChgLimitI.Maximum = double.PositiveInfinity;
            this.tbChgLimitI.Minimum = double.NegativeInfinity;
            this.tbChgLimitI.Name = "tbChgLimitI";
            this.tbChgLimitI.Value = 0D;
            this.tbChgLimitI.ValueChanged += new System.EventHandler(this.tbChgLimitMinusdV_ValueChanged);
            // 
            // lblChgLimitI
            // 
            resources.ApplyResources(this.lblChgLimitI, "lblChgLimitI");
            this.lblChgLimitI.ForeColor = System.Drawing.Color.Black;
            this.lblChgLimitI.Name = "lblChgLimitI";
            // 
            // cbChg
            // 
            resources.ApplyResources(this.cbChg, "cbChg");
            this.cbChg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChg.FormattingEnabled = true;
            this.cbChg.Name = "cbChg";
            this.cbChg.SelectedIndexChanged += new System.EventHandler(this.cbChg_SelectedIndexChanged);
            this.cbChg.SelectionChangeCommitted += new System.EventHandler(this.cbChg_SelectionChangeCommitted);
            // 
            // tbChgValue
            // 
            resources.ApplyResources(this.tbChgValue, "tbChgValue");
            this.tbChgValue.Maximum = double.PositiveInfinity;
            this.tbChgValue.Minimum = double.NegativeInfinity;
            this.tbChgValue.Name = "tbChgValue";
            this.tbChgValue.Value = 0D;
            this.tbChgValue.ValueChanged += new System.EventHandler(this.tbChgValue_ValueChanged);
            // 
            // chkChgMaxV
            // 
            resources.ApplyResources(this.chkChgMaxV, "chkChgMaxV");
            this.chkChgMaxV.ForeColor = System.Drawing.Color.Black;
            this.chkChgMaxV.Name = "chkChgMaxV";
            this.chkChgMaxV.UseVisualStyleBackColor = true;
            this.chkChgMaxV.CheckedChanged += new System.EventHandler(this.chkChgMaxV_CheckedChanged);
            this.chkChgMaxV.Click += new System.EventHandler(this.chkChgMaxV_Click);
            // 
            // lblChgUnit
            // 
            resources.ApplyResources(this.lblChgUnit, "lblChgUnit");
            this.lblChgUnit.ForeColor = System.Drawing.Color.Black;
            this.lblChgUnit.Name = "lblChgUnit";
            // 
            // lblChgLimitTypeUnit
            // 
            resources.ApplyResources(this.lblChgLimitTypeUnit, "lblChgLimitTypeUnit");
            this.lblChgLimitTypeUnit.ForeColor = System.Drawing.Color.Black;
            this.lblChgLimitTypeUnit.Name = "lblChgLimitTypeUnit";
            // 
            // tbChgLimitVolt
            // 
            resources.ApplyResources(this.tbChgLimitVolt, "tbChgLimitVolt");
            this.tbChgLimitVolt.Maximum = double.PositiveInfinity;
            this.tbChgLimitVolt.Minimum = double.NegativeInfinity;
            this.tbChgLimitVolt.Name = "tbChgLimitVolt";
            this.tbChgLimitVolt.Value = 0D;
            this.tbChgLimitVolt.ValueChanged += new System.EventHandler(this.tbChgLimitVolt_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // chkChgRestEnable
            // 
            resources.ApplyResources(this.chkChgRestEnable, "chkChgRestEnable");
            this.chkChgRestEnable.Name = "chkChgRestEnable";
            this.chkChgRestEnable.UseVisualStyleBackColor = true;
            this.chkChgRestEnable.CheckedChanged += new System.EventHandler(this.chkChgRestEnable_CheckedChanged);
            this.chkChgRestEnable.Click += new System.EventHandler(this.chkChgRestEnable_Click);
            // 
            // tbChgRestTime
            // 
            resources.ApplyResources(this.tbChgRestTime, "tbChgRestTime");
            this.tbChgRestTime.Name = "tbChgRestTime";
            this.tbChgRestTime.TextType = CommonLib.TimeTextBox.eTextType.Second;
            this.tbChgRestTime.UnitTime = 0.005D;
            this.tbChgRestTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbChgRestTime.ValueChanged += new System.EventHandler(this.tbChgRestTime_ValueChanged);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.groupBox7);
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.Controls.Add(this.chkDischgRestEnable);
            this.groupBox4.Controls.Add(this.tbDischgRestTime);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Controls.Add(this.tbDischgLimitTime);
            this.groupBox7.Controls.Add(this.tbDchgCutoffV);
            this.groupBox7.Controls.Add(this.tbDischgCap);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.chkDischgLimitTimeEnable);
            this.groupBox7.Controls.Add(this.chkDchgCutoffV);
            this.groupBox7.Controls.Add(this.chkDischgCap);
            this.groupBox7.ForeColor = System.Drawing.Color.Red;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // tbDischgLimitTime
            // 
            resources.ApplyResources(this.tbDischgLimitTime, "tbDischgLimitTime");
            this.tbDischgLimitTime.Name = "tbDischgLimitTime";
            this.tbDischgLimitTime.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbDischgLimitTime.UnitTime = 0D;
            this.tbDischgLimitTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbDischgLimitTime.ValueChanged += new System.EventHandler(this.tbDischgLimitTime_ValueChanged);
            // 
            // tbDchgCutoffV
            // 
            resources.ApplyResources(this.tbDchgCutoffV, "tbDchgCutoffV");
            this.tbDchgCutoffV.Maximum = double.PositiveInfinity;
            this.tbDchgCutoffV.Minimum = double.NegativeInfinity;
            this.tbDchgCutoffV.Name = "tbDchgCutoffV";
            this.tbDchgCutoffV.Value = 0D;
            this.tbDchgCutoffV.ValueChanged += new System.EventHandler(this.tbDchgCutoffV_ValueChanged);
            // 
            // tbDischgCap
            // 
            resources.ApplyResources(this.tbDischgCap, "tbDischgCap");
            this.tbDischgCap.Maximum = double.PositiveInfinity;
            this.tbDischgCap.Minimum = double.NegativeInfinity;
            this.tbDischgCap.Name = "tbDischgCap";
            this.tbDischgCap.Value = 0D;
            this.tbDischgCap.ValueChanged += new System.EventHandler(this.tbDischgCap_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // chkDischgLimitTimeEnable
            // 
            resources.ApplyResources(this.chkDischgLimitTimeEnable, "chkDischgLimitTimeEnable");
            this.chkDischgLimitTimeEnable.ForeColor = System.Drawing.Color.Black;
            this.chkDischgLimitTimeEnable.Name = "chkDischgLimitTimeEnable";
            this.chkDischgLimitTimeEnable.UseVisualStyleBackColor = true;
            this.chkDischgLimitTimeEnable.CheckedChanged += new System.EventHandler(this.chkDischgLimitTimeEnable_CheckedChanged);
            this.chkDischgLimitTimeEnable.Click += new System.EventHandler(this.chkDischgLimitTimeEnable_Click);
            // 
            // chkDchgCutoffV
            // 
            resources.ApplyResources(this.chkDchgCutoffV, "chkDchgCutoffV");
            this.chkDchgCutoffV.ForeColor = System.Drawing.Color.Black;
            this.chkDchgCutoffV.Name = "chkDchgCutoffV";
            this.chkDchgCutoffV.UseVisualStyleBackColor = true;
            this.chkDchgCutoffV.CheckedChanged += new System.EventHandler(this.chkDchgCutoffV_CheckedChanged);
            this.chkDchgCutoffV.Click += new System.EventHandler(this.chkDchgCutoffV_Click);
            // 
            // chkDischgCap
            // 
            resources.ApplyResources(this.chkDischgCap, "chkDischgCap");
            this.chkDischgCap.ForeColor = System.Drawing.Color.Black;
            this.chkDischgCap.Name = "chkDischgCap";
            this.chkDischgCap.UseVisualStyleBackColor = true;
            this.chkDischgCap.CheckedChanged += new System.EventHandler(this.chkDischgCap_CheckedChanged);
            this.chkDischgCap.Click += new System.EventHandler(this.chkDischgCap_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.cbDischgLimitType);
            this.groupBox3.Controls.Add(this.tbDischgLimitVolt);
            this.groupBox3.Controls.Add(this.lblDischgLimitI);
            this.groupBox3.Controls.Add(this.cbDischg);
            this.groupBox3.Controls.Add(this.tbDischgLimitI);
            this.groupBox3.Controls.Add(this.tbDischgValue);
            this.groupBox3.Controls.Add(this.lblDischgUnit);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.lblDchgLimitTypeUnit);
            this.groupBox3.Controls.Add(this.chkDischgMinV);
            this.groupBox3.ForeColor = System.Drawing.Color.Red;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cbDischgLimitType
            // 
            resources.ApplyResources(this.cbDischgLimitType, "cbDischgLimitType");
            this.cbDischgLimitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDischgLimitType.FormattingEnabled = true;
            this.cbDischgLimitType.Name = "cbDischgLimitType";
            this.cbDischgLimitType.SelectedIndexChanged += new System.EventHandler(this.cbDischgLimitType_SelectedIndexChanged);
            this.cbDischgLimitType.SelectionChangeCommitted += new System.EventHandler(this.cbDischgLimitType_SelectionChangeCommitted);
            // 
            // tbDischgLimitVolt
            // 
            resources.ApplyResources(this.tbDischgLimitVolt, "tbDischgLimitVolt");
            this.tbDischgLimitVolt.Maximum = double.PositiveInfinity;
            this.tbDischgLimitVolt.Minimum = double.NegativeInfinity;
            this.tbDischgLimitVolt.Name = "tbDischgLimitVolt";
            this.tbDischgLimitVolt.Value = 0D;
            this.tbDischgLimitVolt.ValueChanged += new System.EventHandler(this.tbDischgLimitVolt_ValueChanged);
            // 
            // lblDischgLimitI
            // 
            resources.ApplyResources(this.lblDischgLimitI, "lblDischgLimitI");
            this.lblDischgLimitI.ForeColor = System.Drawing.Color.Black;
            this.lblDischgLimitI.Name = "lblDischgLimitI";
            // 
            // cbDischg
            // 
            resources.ApplyResources(this.cbDischg, "cbDischg");
            this.cbDischg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDischg.FormattingEnabled = true;
            this.cbDischg.Name = "cbDischg";
            this.cbDischg.SelectedIndexChanged += new System.EventHandler(this.cbDischg_SelectedIndexChanged);
            this.cbDischg.SelectionChangeCommitted += new System.EventHandler(this.cbDischg_SelectionChangeCommitted);
            // 
            // tbDischgLimitI
            // 
            resources.ApplyResources(this.tbDischgLimitI, "tbDischgLimitI");
            this.tbDischgLimitI.Maximum = double.PositiveInfinity;
            this.tbDischgLimitI.Minimum = double.NegativeInfinity;
            this.tbDischgLimitI.Name = "tbDischgLimitI";
            this.tbDischgLimitI.Value = 0D;
            this.tbDischgLimitI.ValueChanged += new System.EventHandler(this.tbDischgLimitI_ValueChanged);
            // 
            // tbDischgValue
            // 
            resources.ApplyResources(this.tbDischgValue, "tbDischgValue");
            this.tbDischgValue.Maximum = double.PositiveInfinity;
            this.tbDischgValue.Minimum = double.NegativeInfinity;
            this.tbDischgValue.Name = "tbDischgValue";
            this.tbDischgValue.Value = 0D;
            this.tbDischgValue.ValueChanged += new System.EventHandler(this.tbDischgValue_ValueChanged);
            // 
            // lblDischgUnit
            // 
            resources.ApplyResources(this.lblDischgUnit, "lblDischgUnit");
            this.lblDischgUnit.ForeColor = System.Drawing.Color.Black;
            this.lblDischgUnit.Name = "lblDischgUnit";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // lblDchgLimitTypeUnit
            // 
            resources.ApplyResources(this.lblDchgLimitTypeUnit, "lblDchgLimitTypeUnit");
            this.lblDchgLimitTypeUnit.ForeColor = System.Drawing.Color.Black;
            this.lblDchgLimitTypeUnit.Name = "lblDchgLimitTypeUnit";
            // 
            // chkDischgMinV
            // 
            resources.ApplyResources(this.chkDischgMinV, "chkDischgMinV");
            this.chkDischgMinV.ForeColor = System.Drawing.Color.Black;
            this.chkDischgMinV.Name = "chkDischgMinV";
            this.chkDischgMinV.UseVisualStyleBackColor = true;
            this.chkDischgMinV.CheckedChanged += new System.EventHandler(this.chkDischgMinV_CheckedChanged);
            this.chkDischgMinV.Click += new System.EventHandler(this.chkDischgMinV_Click);
            // 
            // chkDischgRestEnable
            // 
            resources.ApplyResources(this.chkDischgRestEnable, "chkDischgRestEnable");
            this.chkDischgRestEnable.Name = "chkDischgRestEnable";
            this.chkDischgRestEnable.UseVisualStyleBackColor = true;
            this.chkDischgRestEnable.CheckedChanged += new System.EventHandler(this.chkDischgRestEnable_CheckedChanged);
            this.chkDischgRestEnable.Click += new System.EventHandler(this.chkDischgRestEnable_Click);
            // 
            // tbDischgRestTime
            // 
            resources.ApplyResources(this.tbDischgRestTime, "tbDischgRestTime");
            this.tbDischgRestTime.Name = "tbDischgRestTime";
            this.tbDischgRestTime.TextType = CommonLib.TimeTextBox.eTextType.Second;
            this.tbDischgRestTime.UnitTime = 0.005D;
            this.tbDischgRestTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbDischgRestTime.ValueChanged += new System.EventHandler(this.tbDischgRestTime_ValueChanged);
            // 
            // c1FlexGridCycList
            // 
            resources.ApplyResources(this.c1FlexGridCycList, "c1FlexGridCycList");
            this.c1FlexGridCycList.Name = "c1FlexGridCycList";
            this.c1FlexGridCycList.Rows.Count = 1;
            this.c1FlexGridCycList.Rows.DefaultSize = 21;
            this.c1FlexGridCycList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCycList.StyleInfo = resources.GetString("c1FlexGridCycList.StyleInfo");
            this.c1FlexGridCycList.SelChange += new System.EventHandler(this.c1FlexGridCycList_SelChange);
            // 
            // label_sec
            // 
            resources.ApplyResources(this.label_sec, "label_sec");
            this.label_sec.Name = "label_sec";
            // 
            // tbRestTime
            // 
            resources.ApplyResources(this.tbRestTime, "tbRestTime");
            this.tbRestTime.Name = "tbRestTime";
            this.tbRestTime.TextType = CommonLib.TimeTextBox.eTextType.Second;
            this.tbRestTime.UnitTime = 0D;
            this.tbRestTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbRestTime.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // chkRestEnable
            // 
            resources.ApplyResources(this.chkRestEnable, "chkRestEnable");
            this.chkRestEnable.Name = "chkRestEnable";
            this.chkRestEnable.UseVisualStyleBackColor = true;
            this.chkRestEnable.CheckedChanged += new System.EventHandler(this.chkRestEnable_CheckedChanged);
            this.chkRestEnable.Click += new System.EventHandler(this.Data_Changed);
            // 
            // tbWeight
            // 
            resources.ApplyResources(this.tbWeight, "tbWeight");
            this.tbWeight.Maximum = double.PositiveInfinity;
            this.tbWeight.Minimum = double.NegativeInfinity;
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.Point = 2;
            this.tbWeight.Value = 0D;
            this.tbWeight.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label_weight
            // 
            resources.ApplyResources(this.label_weight, "label_weight");
            this.label_weight.Name = "label_weight";
            // 
            // tbCapacity
            // 
            resources.ApplyResources(this.tbCapacity, "tbCapacity");
            this.tbCapacity.Maximum = double.PositiveInfinity;
            this.tbCapacity.Minimum = double.NegativeInfinity;
            this.tbCapacity.Name = "tbCapacity";
            this.tbCapacity.Value = 0D;
            this.tbCapacity.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_capacity
            // 
            resources.ApplyResources(this.label_capacity, "label_capacity");
            this.label_capacity.Name = "label_capacity";
            // 
            // FormCCCVTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCCCVTest";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbCycInfor.ResumeLayout(false);
            this.gbCycInfor.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCycList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private QuavaDor.S1DoubleTextBox tbWeight;
        private System.Windows.Forms.Label label_weight;
        private CommonLib.ExpTextBox tbCapacity;
        private System.Windows.Forms.Label label_capacity;
        private System.Windows.Forms.Label label_sec;
        private CommonLib.TimeTextBox tbRestTime;
        private System.Windows.Forms.CheckBox chkRestEnable;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCycList;
        private System.Windows.Forms.GroupBox gbCycInfor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox tbRepetition;
        private System.Windows.Forms.Label label_cycling;
        private System.Windows.Forms.Label lblDischgUnit;
        private CommonLib.ExpTextBox tbDischgValue;
        private System.Windows.Forms.ComboBox cbDischg;
        private System.Windows.Forms.CheckBox chkDischgRestEnable;
        private CommonLib.TimeTextBox tbDischgRestTime;
        private System.Windows.Forms.Label lblChgUnit;
        private CommonLib.ExpTextBox tbChgValue;
        private System.Windows.Forms.ComboBox cbChg;
        private System.Windows.Forms.CheckBox chkChgRestEnable;
        private CommonLib.TimeTextBox tbChgRestTime;
        private System.Windows.Forms.Label label6;
        private CommonLib.ExpTextBox tbChgLimitVolt;
        private CommonLib.TimeTextBox tbDischgLimitTime;
        private System.Windows.Forms.CheckBox chkDischgLimitTimeEnable;
        private System.Windows.Forms.Label label11;
        private CommonLib.ExpTextBox tbChgLimitI;
        private CommonLib.TimeTextBox tbSampTimeValue;
        private System.Windows.Forms.CheckBox chkSampTimeEnable;
        private CommonLib.TimeTextBox tbSampDvDtValue2;
        private CommonLib.ExpTextBox tbSampDvDtValue1;
        private System.Windows.Forms.CheckBox chkSampDvDtEnable;
        private CommonLib.ExpTextBox tbSampDiDtValue1;
        private System.Windows.Forms.CheckBox chkSampDiDtEnable;
        private CommonLib.TimeTextBox tbSampDiDtValue2;
        private System.Windows.Forms.Button btnAppend;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cbFirstStep;
        private System.Windows.Forms.Label label1;
        private CommonLib.TimeTextBox tbChgLimitTime;
        private System.Windows.Forms.CheckBox chkChgLimitTimeEnable;
        private System.Windows.Forms.CheckBox chkDischgMinV;
        private CommonLib.ExpTextBox tbDischgLimitVolt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkChgMaxV;
        private System.Windows.Forms.CheckBox chkDischgCap;
        private CommonLib.ExpTextBox tbDischgCap;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkChgCap;
        private CommonLib.ExpTextBox tbChgCap;
        private CommonLib.ExpTextBox tbDischgLimitI;
        private System.Windows.Forms.Label lblDchgLimitTypeUnit;
        private System.Windows.Forms.Label lblChgLimitI;
        private System.Windows.Forms.Label lblDischgLimitI;
        private System.Windows.Forms.Label lblChgLimitTypeUnit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox7;
        private CommonLib.ExpTextBox tbDchgCutoffV;
        private System.Windows.Forms.CheckBox chkDchgCutoffV;
        private System.Windows.Forms.GroupBox groupBox8;
        private CommonLib.ExpTextBox tbChgCutoffV;
        private System.Windows.Forms.CheckBox chkChgCutoffV;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDischgLimitType;
        private System.Windows.Forms.ComboBox cbChgLimitType;
        private System.Windows.Forms.CheckBox chkHalfCycle;
    }
}
