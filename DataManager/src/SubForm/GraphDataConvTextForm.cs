/*
 * Dialog listing the legend nodes that hold loaded data. OK copies the checked nodes, in list
 * order, into CheckedNodeList, and the caller reads that list together with Delimiter and
 * GraphOnly.
 */
namespace DataManager.SubForm
{
    using C1.Win.C1FlexGrid;
    using DataManager.Properties;
    using LantaDor.Data;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Chooses what the graph's Save-as-text writes: which loaded files (the legend's file nodes, all
    /// checked at first), the delimiter, and whether only the plotted columns (GraphOnly) or every cycle
    /// column of the files.
    /// </summary>
    public class GraphDataConvTextForm : Form
    {
        private CheckedListBox clbFiles;
        private Label lblDelimiter;
        private ComboBox cbDelimiter;
        private CheckBox chkGraphOnly;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Kept parallel to clbFiles, so item i in the list is _Nodes[i]. btnOK_Click relies on
        /// this.
        /// </summary>
        private List<Node> _Nodes = new List<Node>();

        public List<Node> CheckedNodeList { get; private set; }

        public DataFile.eDelimiter Delimiter
        {
            // The list is a DropDownList filled with the enum values, so the cast holds.
            get { return (DataFile.eDelimiter)this.cbDelimiter.SelectedItem; }
        }

        public bool GraphOnly
        {
            get { return this.chkGraphOnly.Checked; }
        }

        public GraphDataConvTextForm(Node[] nodes, int langidx)
        {
            this.InitializeComponent();

            this.Text = Resources.Convert_To_Ascii_File;
            this.CheckedNodeList = new List<Node>();

            // Only files that loaded have data to write.
            foreach (Node node in nodes)
            {
                // A loaded node's UserData is an object[] whose first element is the file path.
                // Nodes without UserData are left out of both lists.
                if (node.Row.UserData != null)
                {
                    this._Nodes.Add(node);
                    this.clbFiles.Items.Add(Path.GetFileName((string)((object[])node.Row.UserData)[0]), true);
                }
            }

            foreach (DataFile.eDelimiter delimiter in Enum.GetValues(typeof(DataFile.eDelimiter)))
            {
                this.cbDelimiter.Items.Add(delimiter);
            }
            // Tab is selected by default.
            this.cbDelimiter.SelectedItem = DataFile.eDelimiter.Tab;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first, so pressing OK again does not add nodes twice.
            this.CheckedNodeList.Clear();
            for (int i = 0; i < this._Nodes.Count; i++)
            {
                if (this.clbFiles.GetItemChecked(i))
                {
                    this.CheckedNodeList.Add(this._Nodes[i]);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.clbFiles = new CheckedListBox();
            this.lblDelimiter = new Label();
            this.cbDelimiter = new ComboBox();
            this.chkGraphOnly = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // clbFiles
            // 
            this.clbFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.clbFiles.CheckOnClick = true;
            this.clbFiles.Location = new System.Drawing.Point(12, 12);
            this.clbFiles.Name = "clbFiles";
            this.clbFiles.Size = new System.Drawing.Size(360, 154);
            this.clbFiles.TabIndex = 0;
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(12, 181);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Text = "Delimiter";
            // 
            // cbDelimiter
            // 
            this.cbDelimiter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbDelimiter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDelimiter.Location = new System.Drawing.Point(80, 177);
            this.cbDelimiter.Name = "cbDelimiter";
            this.cbDelimiter.Size = new System.Drawing.Size(100, 21);
            this.cbDelimiter.TabIndex = 1;
            // 
            // chkGraphOnly
            // 
            this.chkGraphOnly.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkGraphOnly.AutoSize = true;
            this.chkGraphOnly.Checked = true;
            this.chkGraphOnly.Location = new System.Drawing.Point(200, 179);
            this.chkGraphOnly.Name = "chkGraphOnly";
            this.chkGraphOnly.TabIndex = 2;
            this.chkGraphOnly.Text = "Graph data only";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(216, 210);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // GraphDataConvTextForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 247);
            this.Controls.Add(this.clbFiles);
            this.Controls.Add(this.lblDelimiter);
            this.Controls.Add(this.cbDelimiter);
            this.Controls.Add(this.chkGraphOnly);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphDataConvTextForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
