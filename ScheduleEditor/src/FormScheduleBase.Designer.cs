namespace ScheduleEditor
{
    partial class FormScheduleBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScheduleBase));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnTestInfo = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.gbApplyChannel = new System.Windows.Forms.GroupBox();
            this.tbApplyChRange = new System.Windows.Forms.TextBox();
            this.radio_range = new System.Windows.Forms.RadioButton();
            this.radio_all = new System.Windows.Forms.RadioButton();
            this.btnChannelApply = new System.Windows.Forms.Button();
            this.gbApplyChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnTestInfo
            // 
            resources.ApplyResources(this.btnTestInfo, "btnTestInfo");
            this.btnTestInfo.Name = "btnTestInfo";
            this.btnTestInfo.UseVisualStyleBackColor = true;
            this.btnTestInfo.Click += new System.EventHandler(this.btnTestInfo_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // gbApplyChannel
            // 
            this.gbApplyChannel.Controls.Add(this.tbApplyChRange);
            this.gbApplyChannel.Controls.Add(this.radio_range);
            this.gbApplyChannel.Controls.Add(this.radio_all);
            this.gbApplyChannel.Controls.Add(this.btnChannelApply);
            resources.ApplyResources(this.gbApplyChannel, "gbApplyChannel");
            this.gbApplyChannel.Name = "gbApplyChannel";
            this.gbApplyChannel.TabStop = false;
            // 
            // tbApplyChRange
            // 
            resources.ApplyResources(this.tbApplyChRange, "tbApplyChRange");
            this.tbApplyChRange.Name = "tbApplyChRange";
            // 
            // radio_range
            // 
            resources.ApplyResources(this.radio_range, "radio_range");
            this.radio_range.Name = "radio_range";
            this.radio_range.TabStop = true;
            this.radio_range.UseVisualStyleBackColor = true;
            // 
            // radio_all
            // 
            this.radio_all.Checked = true;
            resources.ApplyResources(this.radio_all, "radio_all");
            this.radio_all.Name = "radio_all";
            this.radio_all.TabStop = true;
            this.radio_all.UseVisualStyleBackColor = true;
            this.radio_all.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            // 
            // btnChannelApply
            // 
            resources.ApplyResources(this.btnChannelApply, "btnChannelApply");
            this.btnChannelApply.Name = "btnChannelApply";
            this.btnChannelApply.UseVisualStyleBackColor = true;
            this.btnChannelApply.Click += new System.EventHandler(this.btnChannelApply_Click);
            // 
            // FormScheduleBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbApplyChannel);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnTestInfo);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScheduleBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormScheduleBase_FormClosed);
            this.Load += new System.EventHandler(this.FormScheduleBase_Load);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Button btnSaveAs;
        protected System.Windows.Forms.Button btnTestInfo;
        protected System.Windows.Forms.Button btnLoad;
        protected System.Windows.Forms.GroupBox gbApplyChannel;
        protected System.Windows.Forms.TextBox tbApplyChRange;
        protected System.Windows.Forms.RadioButton radio_range;
        protected System.Windows.Forms.RadioButton radio_all;
        protected System.Windows.Forms.Button btnChannelApply;
        public System.Windows.Forms.Button btnSave;
    }
}
