/*
 * Read-only dialog titled with the file name, filled by reflection with one row per public
 * property of TestReport.
 */
namespace DataManager.SubForm
{
    using LantaDor.Sequence;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the test information (the report) of a data file that has no schedule to open, such as
    /// an OCV or EIS file: one row per report item, read-only (its one caller opens it with view true).
    /// </summary>
    public class ExDataTestInfoForm : Form
    {
        private DataGridView dgvInfo;
        private DataGridViewTextBoxColumn colItem;
        private DataGridViewTextBoxColumn colValue;
        private Button btnClose;

        private string _MsgBoxCaption = string.Empty;

        public string MsgBoxCaption
        {
            set { this._MsgBoxCaption = value; }
        }

        public ExDataTestInfoForm(string schFileName, TestReport report, bool view)
        {
            this.InitializeComponent();

            this.Text = Path.GetFileName(schFileName);

            foreach (PropertyInfo property in typeof(TestReport).GetProperties())
            {
                // The row pairs the property name with its value as text. Convert.ToString turns a
                // null value into an empty string.
                this.dgvInfo.Rows.Add(property.Name, Convert.ToString(property.GetValue(report, null)));
            }
        }

        private void InitializeComponent()
        {
            this.dgvInfo = new DataGridView();
            this.colItem = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.AllowUserToDeleteRows = false;
            this.dgvInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvInfo.Columns.AddRange(new DataGridViewColumn[] { this.colItem, this.colValue });
            this.dgvInfo.Location = new System.Drawing.Point(12, 12);
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            this.dgvInfo.RowHeadersVisible = false;
            this.dgvInfo.Size = new System.Drawing.Size(400, 380);
            this.dgvInfo.TabIndex = 0;
            // 
            // colItem
            // 
            this.colItem.HeaderText = "Item";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 160;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(337, 402);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            // 
            // ExDataTestInfoForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 439);
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "ExDataTestInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
