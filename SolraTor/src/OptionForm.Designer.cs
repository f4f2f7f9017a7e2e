namespace SolraTor
{
    partial class OptionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.gbUnitOfQ = new System.Windows.Forms.GroupBox();
            this.rbtnAh = new System.Windows.Forms.RadioButton();
            this.rbtnC = new System.Windows.Forms.RadioButton();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.cbTimeFormat = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbUnitOfQ.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbUnitOfQ
            // 
            this.gbUnitOfQ.Controls.Add(this.rbtnAh);
            this.gbUnitOfQ.Controls.Add(this.rbtnC);
            resources.ApplyResources(this.gbUnitOfQ, "gbUnitOfQ");
            this.gbUnitOfQ.Name = "gbUnitOfQ";
            this.gbUnitOfQ.TabStop = false;
            // 
            // rbtnAh
            // 
            resources.ApplyResources(this.rbtnAh, "rbtnAh");
            this.rbtnAh.Name = "rbtnAh";
            this.rbtnAh.UseVisualStyleBackColor = true;
            // 
            // rbtnC
            // 
            resources.ApplyResources(this.rbtnC, "rbtnC");
            this.rbtnC.Name = "rbtnC";
            this.rbtnC.UseVisualStyleBackColor = true;
            // 
            // lblTimeFormat
            // 
            resources.ApplyResources(this.lblTimeFormat, "lblTimeFormat");
            this.lblTimeFormat.Name = "lblTimeFormat";
            // 
            // cbTimeFormat
            // 
            this.cbTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeFormat.FormattingEnabled = true;
            this.cbTimeFormat.Items.AddRange(new object[] {
            resources.GetString("cbTimeFormat.Items"),
            resources.GetString("cbTimeFormat.Items1")});
            resources.ApplyResources(this.cbTimeFormat, "cbTimeFormat");
            this.cbTimeFormat.Name = "cbTimeFormat";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // OptionForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gbUnitOfQ);
            this.Controls.Add(this.lblTimeFormat);
            this.Controls.Add(this.cbTimeFormat);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.gbUnitOfQ.ResumeLayout(false);
            this.gbUnitOfQ.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gbUnitOfQ;
        private System.Windows.Forms.RadioButton rbtnAh;
        private System.Windows.Forms.RadioButton rbtnC;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.ComboBox cbTimeFormat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
