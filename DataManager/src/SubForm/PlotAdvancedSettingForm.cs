/*
 * Dialog showing one grid row per axis, with the X axis first and then the Y axes in order. The
 * constructor copies each axis's settings into a row. OK writes every row back to the axis at the
 * same index, and Cancel writes nothing.
 */
namespace DataManager.SubForm
{
    using DataManager.CommClass;
    using DataManager.Properties;
    using LantaDor.Data;
    using NationalInstruments.UI;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the formats of the graph's axes (X, then Y1 to Y4): logarithmic scale, inverted
    /// direction, minor grid and label format. OK writes the changes into the AxisFormat objects
    /// passed in; the caller redraws with them. DataFilter is the graph's data filter, kept as given.
    /// </summary>
    public class PlotAdvancedSettingForm : Form
    {
        private DataGridView dgvAxes;
        private DataGridViewTextBoxColumn colAxis;
        private DataGridViewCheckBoxColumn colLog;
        private DataGridViewCheckBoxColumn colInverted;
        private DataGridViewCheckBoxColumn colMinorGrid;
        private DataGridViewTextBoxColumn colFormat;
        private Button btnOK;
        private Button btnCancel;

        private AxisFormat[] _Axes;

        public DataFilter DataFilter { get; set; }

        public PlotAdvancedSettingForm(DataFile.eDataFormat format, AxisFormat xAxis, AxisFormat[] yAxes, int langidx)
        {
            this.InitializeComponent();

            this.Text = Resources.Graph_Axes_and_Data_Filter_Setting;

            // Index 0 holds X and index i holds Y i, matching grid row i.
            this._Axes = new AxisFormat[yAxes.Length + 1];
            this._Axes[0] = xAxis;
            Array.Copy(yAxes, 0, this._Axes, 1, yAxes.Length);

            for (int i = 0; i < this._Axes.Length; i++)
            {
                AxisFormat axis = this._Axes[i];
                // For example, i = 2 formats Axis_d_Yx as the Y2 label.
                string name = (i == 0) ? Resources.Axis_d_X : string.Format(Resources.Axis_d_Yx, i);
                // Columns 1 to 3 get bools and column 4 gets the format string, which is what
                // btnOK_Click casts them back to.
                this.dgvAxes.Rows.Add(string.Format("{0}: {1}", name, axis.GetCaption()),
                    axis.ScaleType == ScaleType.Logarithmic, axis.Inverted, axis.MinorGridVisible, axis.GraphFormatString);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a checkbox or format cell still being edited before the values are read.
            this.dgvAxes.EndEdit();

            for (int i = 0; i < this._Axes.Length; i++)
            {
                DataGridViewRow row = this.dgvAxes.Rows[i];
                // Unchecked gives a linear scale, so any other scale type an axis had is replaced.
                this._Axes[i].ScaleType = (bool)row.Cells[1].Value ? ScaleType.Logarithmic : ScaleType.Linear;
                this._Axes[i].Inverted = (bool)row.Cells[2].Value;
                this._Axes[i].MinorGridVisible = (bool)row.Cells[3].Value;
                this._Axes[i].GraphFormatString = Convert.ToString(row.Cells[4].Value);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgvAxes = new DataGridView();
            this.colAxis = new DataGridViewTextBoxColumn();
            this.colLog = new DataGridViewCheckBoxColumn();
            this.colInverted = new DataGridViewCheckBoxColumn();
            this.colMinorGrid = new DataGridViewCheckBoxColumn();
            this.colFormat = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAxes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAxes
            // 
            this.dgvAxes.AllowUserToAddRows = false;
            this.dgvAxes.AllowUserToDeleteRows = false;
            this.dgvAxes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvAxes.Columns.AddRange(new DataGridViewColumn[] { this.colAxis, this.colLog, this.colInverted, this.colMinorGrid, this.colFormat });
            this.dgvAxes.Location = new System.Drawing.Point(12, 12);
            this.dgvAxes.Name = "dgvAxes";
            this.dgvAxes.RowHeadersVisible = false;
            this.dgvAxes.Size = new System.Drawing.Size(560, 160);
            this.dgvAxes.TabIndex = 0;
            // 
            // colAxis
            // 
            this.colAxis.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAxis.HeaderText = "Axis";
            this.colAxis.Name = "colAxis";
            this.colAxis.ReadOnly = true;
            // 
            // colLog
            // 
            this.colLog.HeaderText = "Log scale";
            this.colLog.Name = "colLog";
            this.colLog.Width = 70;
            // 
            // colInverted
            // 
            this.colInverted.HeaderText = "Inverted";
            this.colInverted.Name = "colInverted";
            this.colInverted.Width = 70;
            // 
            // colMinorGrid
            // 
            this.colMinorGrid.HeaderText = "Minor grid";
            this.colMinorGrid.Name = "colMinorGrid";
            this.colMinorGrid.Width = 70;
            // 
            // colFormat
            // 
            this.colFormat.HeaderText = "Format";
            this.colFormat.Name = "colFormat";
            this.colFormat.Width = 80;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(416, 182);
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
            this.btnCancel.Location = new System.Drawing.Point(497, 182);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // PlotAdvancedSettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 219);
            this.Controls.Add(this.dgvAxes);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlotAdvancedSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvAxes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
