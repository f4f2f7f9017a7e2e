/*
 * Dialog that edits one positive divisor per loaded file. Load builds one row per entry of Values.
 * OK parses every row and copies the numbers back only when all of them are valid.
 */
namespace DataManager.SubForm
{
    using DataManager.CommClass;
    using DataManager.Properties;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Edits one divisor per loaded file for the chosen current mode: the cell weight (g) in Specific
    /// mode, the electrode area (cm²) in Density mode. The caller fills Values in file order before
    /// ShowDialog and reads them back after OK.
    /// </summary>
    public class CurrentModeForm : Form
    {
        private DataGridView dgvValues;
        private DataGridViewTextBoxColumn colFile;
        private DataGridViewTextBoxColumn colValue;
        private Button btnOK;
        private Button btnCancel;

        public List<double> Values { get; private set; }

        /// <summary>
        /// Only the title and column header depend on mode. Values starts empty, so the caller must
        /// fill it before ShowDialog.
        /// </summary>
        public CurrentModeForm(eCurrentMode mode, int langidx)
        {
            this.InitializeComponent();

            this.Values = new List<double>();

            this.Text = (mode == eCurrentMode.Density) ? Resources.Select_Current_Density : Resources.Select_Specific_Current;
            this.colValue.HeaderText = (mode == eCurrentMode.Density) ? "Electrode area (cm²)" : "Cell weight (g)";
        }

        private void CurrentModeForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < this.Values.Count; i++)
            {
                // The first column shows the 1-based position in Values.
                this.dgvValues.Rows.Add((i + 1).ToString(), this.Values[i].ToString(CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Every entry must be a number above zero, since the file's values are divided by it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its text is parsed below.
            this.dgvValues.EndEdit();

            List<double> values = new List<double>();
            foreach (DataGridViewRow row in this.dgvValues.Rows)
            {
                double value;
                // On a bad entry the dialog stays open with that cell selected, since DialogResult
                // is not set.
                if (!double.TryParse(Convert.ToString(row.Cells[1].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out value) || value <= 0)
                {
                    this.dgvValues.CurrentCell = row.Cells[1];
                    return;
                }
                values.Add(value);
            }

            // Values changes only after every row has passed. Rows can't be added or deleted, so
            // their count matches Values.
            for (int i = 0; i < values.Count; i++)
            {
                this.Values[i] = values[i];
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgvValues = new DataGridView();
            this.colFile = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvValues
            // 
            this.dgvValues.AllowUserToAddRows = false;
            this.dgvValues.AllowUserToDeleteRows = false;
            this.dgvValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvValues.Columns.AddRange(new DataGridViewColumn[] { this.colFile, this.colValue });
            this.dgvValues.Location = new System.Drawing.Point(12, 12);
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.RowHeadersVisible = false;
            this.dgvValues.Size = new System.Drawing.Size(300, 180);
            this.dgvValues.TabIndex = 0;
            // 
            // colFile
            // 
            this.colFile.HeaderText = "File";
            this.colFile.Name = "colFile";
            this.colFile.ReadOnly = true;
            this.colFile.Width = 60;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.Name = "colValue";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(156, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // CurrentModeForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 239);
            this.Controls.Add(this.dgvValues);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrentModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.CurrentModeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
