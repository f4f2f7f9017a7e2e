/*
 * Runs a dialog for editing a GraphSet's look. It covers the line colour, line style, line width
 * and marker style of forty plots, each property shown as a four-row by ten-column grid on its own
 * tab, plus a single-row grid of X-axis, four Y-axis, major-grid, minor-grid and plot-area
 * colours. The constructor keeps the caller's GraphSet, or a new default one, and localises the
 * colour-grid headers; the Load handler first adds rows to every grid and then fills the cells
 * from that GraphSet. Colour cells change only through a ColorDialog opened by a cell click, while
 * combo cells are edited in place. Nothing reaches the GraphSet until Apply copies every cell back
 * in the same row-major order; Load Default swaps in a fresh GraphSet and refills the existing
 * rows, and Close writes nothing back.
 */
namespace DataManager.SubForm
{
    using DataManager;
    using DataManager.CommClass;
    using DataManager.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Every plot grid is indexed as i * 10 + j for i from 0 to 3 and j from 0 to 9, so
    /// GraphSet.PlotSets must hold at least forty entries, or the fill methods and Apply throw on
    /// an out-of-range index.
    /// </summary>
    public class GraphPropertiesForm : Form
    {
        /// <summary>
        /// Single-row grid of eight read-only button columns, placed on the form itself rather than
        /// on a tab, so the axis, grid and plot-area colours stay visible whichever plot tab is
        /// open.
        /// </summary>
        private DataGridView dgv_GraphColor;
        /// <summary>
        /// Read-only grid of ten button columns; a plot's colour lives in its cell's
        /// Style.BackColor, while the cell Value only holds the plot's number label.
        /// </summary>
        private DataGridView dgv_LineColor;
        private IContainer components;
        /// <summary>
        /// The object the fill methods read from and Apply writes into; it starts as the
        /// constructor's argument and is replaced only by Load Default.
        /// </summary>
        private GraphSet _GraphSet;
        private Button btn_Apply;
        private Button btn_Close;
        private Button btn_LoadDefault;
        private DataGridViewButtonColumn Column1;
        private DataGridViewButtonColumn Column2;
        private DataGridViewButtonColumn Column3;
        private DataGridViewButtonColumn Column4;
        private DataGridViewButtonColumn Column5;
        private DataGridViewButtonColumn Column6;
        private DataGridViewButtonColumn Column7;
        private DataGridViewButtonColumn Column8;
        private DataGridViewButtonColumn Column9;
        private DataGridViewButtonColumn Column10;
        /// <summary>
        /// Unlike the two colour grids, the three combo-box grids are not set read-only in the
        /// designer, so their cells are edited in place and their Value is what Apply reads.
        /// </summary>
        private DataGridView dgv_LineStyle;
        private DataGridViewComboBoxColumn Column11;
        private DataGridViewComboBoxColumn Column12;
        private DataGridViewComboBoxColumn Column13;
        private DataGridViewComboBoxColumn Column14;
        private DataGridViewComboBoxColumn Column15;
        private DataGridViewComboBoxColumn Column16;
        private DataGridViewComboBoxColumn Column17;
        private DataGridViewComboBoxColumn Column18;
        private DataGridViewComboBoxColumn Column19;
        private DataGridViewComboBoxColumn Column20;
        private DataGridView dgv_LineWidth;
        private DataGridViewComboBoxColumn Column21;
        private DataGridViewComboBoxColumn Column22;
        private DataGridViewComboBoxColumn Column23;
        private DataGridViewComboBoxColumn Column24;
        private DataGridViewComboBoxColumn Column25;
        private DataGridViewComboBoxColumn Column26;
        private DataGridViewComboBoxColumn Column27;
        private DataGridViewComboBoxColumn Column28;
        private DataGridViewComboBoxColumn Column29;
        private DataGridViewComboBoxColumn Column30;
        private DataGridView dgv_PointStyle;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn6;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn7;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn8;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn9;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn10;
        private DataGridViewButtonColumn dataGridViewButtonColumn11;
        private DataGridViewButtonColumn dataGridViewButtonColumn12;
        private DataGridViewButtonColumn dataGridViewButtonColumn13;
        private DataGridViewButtonColumn dataGridViewButtonColumn14;
        private DataGridViewButtonColumn dataGridViewButtonColumn15;
        private DataGridViewButtonColumn dataGridViewButtonColumn16;
        private DataGridViewButtonColumn dataGridViewButtonColumn17;
        private DataGridViewButtonColumn dataGridViewButtonColumn18;
        /// <summary>
        /// Holds four tabs, one per plot grid, in the order line colour, line style, line width,
        /// point style.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage_LineColor;
        private TabPage tabPage_LineStyle;
        private TabPage tabPage_LineWidth;
        private TabPage tabPage_PointStyle;

        /// <summary>
        /// Holds the passed-in instance until Load Default swaps it. Callers that read this
        /// property after the dialog get the instance Apply actually wrote to.
        /// </summary>
        public GraphSet GraphSet
        {
            get
            {
                return this._GraphSet;
            }
        }
        
        /// <summary>
        /// A null GraphSet is replaced by a new default GraphSet, so _GraphSet is never null after
        /// construction.
        /// </summary>
        public GraphPropertiesForm(int langidx, GraphSet graphset)
        {
            // InitializeComponent must run first: it creates the grids and columns that
            // SetLanguage writes headers into, and hooks up the Load handler that fills them
            // later.
            this.InitializeComponent();

            this._GraphSet = graphset;
            if (this._GraphSet == null)
            {
                this._GraphSet = new GraphSet();
            }

            // SetLanguage reads no GraphSet data; it sets the resource culture and the
            // graph-colour grid's headers.
            this.SetLanguage(langidx);
        }

        /// <summary>
        /// Runs from the constructor after InitializeComponent, because the column headers it sets
        /// must already exist.
        /// </summary>
        public void SetLanguage(int langidx)
        {
            // Resources.Culture is static, so the strings read below, and any later Resources
            // lookups, use the chosen language.
            Resources.Culture = Common.SetLanguage(this, langidx, typeof(GraphPropertiesForm), null);

            // These header positions are the same fixed column indices that Other fills and Apply
            // reads, so relabelling or moving a column means keeping all three in step.
            this.dgv_GraphColor.Columns[0].HeaderText = Resources.Axis_d_X;
            for (int i = 1; i <= 4; i++)
            {
                // Axis labels are numbered 1 to 4, matching grid columns 1 to 4.
                this.dgv_GraphColor.Columns[i].HeaderText = string.Format(Resources.Axis_d_Yx, i);
            }
            this.dgv_GraphColor.Columns[5].HeaderText = Resources.Major_Grid;
            this.dgv_GraphColor.Columns[6].HeaderText = Resources.Minor_Grid;
            this.dgv_GraphColor.Columns[7].HeaderText = Resources.Plot_Area;
        }

        /// <summary>
        /// Each Init method adds the grid rows that the matching fill method then indexes, so all
        /// Init calls must come first. The Init methods are only called here, once per form load.
        /// </summary>
        private void Form_GraphProperties_Load(object sender, EventArgs e)
        {
            // The Init calls only shape the grids and add rows; no GraphSet value is read until
            // the fill calls below.
            this.InitLineColor();
            this.InitLineStyle();
            this.InitLineWidth();
            this.InitPointStyle();
            this.InitOther();

            // Each fill method reads _GraphSet as it stands now, which is either the constructor's
            // instance or a new default one.
            this.LineColor();
            this.LineStyle();
            this.LineWidth();
            this.PointStyle();
            this.Other();
        }

        private void InitLineColor()
        {
            // The top-left corner is labelled with the Base resource string, sitting over the
            // numeric column headers and beside the numeric row headers.
            dgv_LineColor.TopLeftHeaderCell.Value = Resources.Base;
            dgv_LineColor.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Turned off before rows are added, so the grid holds exactly the four plot rows with
            // no trailing new-row.
            dgv_LineColor.AllowUserToAddRows = false;
            dgv_LineColor.AllowUserToDeleteRows = false;
            dgv_LineColor.AllowUserToOrderColumns = false;
            dgv_LineColor.AllowUserToResizeColumns = false;
            dgv_LineColor.AllowUserToResizeRows = false;
            // Fill makes the ten columns share the grid's width instead of using fixed widths, and
            // AllCells lets row heights follow the cell content.
            dgv_LineColor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_LineColor.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // The column header height is fixed at 25 pixels and resizing is disabled, so the
            // header no longer grows with its content.
            dgv_LineColor.ColumnHeadersHeight = 25;
            dgv_LineColor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv_LineColor.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // A fixed 50-pixel row header holds the single-digit row labels, and DisableResizing
            // stops the user dragging it wider.
            dgv_LineColor.RowHeadersWidth = 50;
            dgv_LineColor.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv_LineColor.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The designer leaves these columns with Automatic sorting. Clicking a header could
            // then reorder rows, and Apply maps rows to plots by position.
            for (int i = 0; i < dgv_LineColor.Columns.Count; i++)
            {
                // Column headers 0 to 9 and row headers 0 to 3 give the two digits of the
                // zero-based plot index.
                dgv_LineColor.Columns[i].HeaderText = i.ToString();
                dgv_LineColor.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Four rows of ten columns cover the forty plots, and every fill method and Apply
            // assume this layout.
            for (int i = 0; i < 4; i++)
            {
                // Each new row gets one button cell per designer column, which is why the casts to
                // DataGridViewButtonCell in LineColor hold.
                dgv_LineColor.Rows.Add();
                dgv_LineColor.Rows[i].HeaderCell.Value = string.Format("{0}", i);
            }
        }

        /// <summary>
        /// Repaints all forty colour buttons from _GraphSet; it runs at load and again from Load
        /// Default, and changes only cell styles and labels, never the row count.
        /// </summary>
        private void LineColor()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // Cell (i, j) stands for plot i * 10 + j. For example, row 2, column 3 is plot
                    // 23, and its button shows the 1-based number 24.
                    DataGridViewButtonCell button = (DataGridViewButtonCell)dgv_LineColor.Rows[i].Cells[j];
                    // Flat, not Popup: Mono's DataGridViewButtonCell refuses Popup.
                    button.FlatStyle = FlatStyle.Flat;
                    // The colour is kept only in the cell's style; Apply reads Style.BackColor
                    // back, so a colour stored anywhere else in the cell would be lost.
                    button.Style.BackColor = this._GraphSet.PlotSets[i * 10 + j].LineColor;
                    button.Style.ForeColor = Color.White;
                    // The selection colour matches the back colour so that a selected cell keeps
                    // showing its plot colour instead of the highlight colour.
                    button.Style.SelectionBackColor = this._GraphSet.PlotSets[i * 10 + j].LineColor;
                    button.Style.SelectionForeColor = Color.White;
                    // The label is the 1-based plot number, so plot index 0 shows 1 and index 39
                    // shows 40.
                    button.Value = string.Format("{0}", i * 10 + j + 1);
                }
            }
        }

        /// <summary>
        /// Sets up the line-style grid the same way InitLineColor sets up its grid, for a combo-box
        /// grid that the user edits in place.
        /// </summary>
        private void InitLineStyle()
        {
            dgv_LineStyle.TopLeftHeaderCell.Value = Resources.Base;
            dgv_LineStyle.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The designer code for this grid does not turn off AllowUserToAddRows, so this line
            // is what keeps an extra editable row from appearing below the four plot rows.
            dgv_LineStyle.AllowUserToAddRows = false;
            dgv_LineStyle.AllowUserToDeleteRows = false;
            dgv_LineStyle.AllowUserToOrderColumns = false;
            dgv_LineStyle.AllowUserToResizeColumns = false;
            dgv_LineStyle.AllowUserToResizeRows = false;
            dgv_LineStyle.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_LineStyle.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_LineStyle.ColumnHeadersHeight = 25;
            dgv_LineStyle.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv_LineStyle.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_LineStyle.RowHeadersWidth = 50;
            dgv_LineStyle.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv_LineStyle.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Numbers the ten columns 0 to 9 and turns off sorting, as in the line-colour grid.
            for (int i = 0; i < dgv_LineStyle.Columns.Count; i++)
            {
                dgv_LineStyle.Columns[i].HeaderText = i.ToString();
                dgv_LineStyle.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Same four-by-ten layout as the line-colour grid.
            for (int i = 0; i < 4; i++)
            {
                dgv_LineStyle.Rows.Add();
                dgv_LineStyle.Rows[i].HeaderCell.Value = string.Format("{0}", i);
            }
        }

        /// <summary>
        /// Rebuilds each cell's item list and selects the stored style; it runs at load and again
        /// from Load Default.
        /// </summary>
        private void LineStyle()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // The cast holds because every column of this grid is a designer combo-box
                    // column.
                    DataGridViewComboBoxCell combobox = (DataGridViewComboBoxCell)dgv_LineStyle.Rows[i].Cells[j];
                    combobox.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    // Widens the drop-down past the cell, since Fill sizing can make the ten
                    // columns narrow.
                    combobox.DropDownWidth = 80;
                    // Cleared before filling because Load Default runs this again, and the list
                    // would otherwise gain duplicate entries.
                    combobox.Items.Clear();
                    // Items are listed alphabetically by name, not in enum value order.
                    combobox.Items.Add(eLineStyle.Dash);
                    combobox.Items.Add(eLineStyle.DashDot);
                    combobox.Items.Add(eLineStyle.DashDotDot);
                    combobox.Items.Add(eLineStyle.Dot);
                    combobox.Items.Add(eLineStyle.None);
                    combobox.Items.Add(eLineStyle.Solid);
                    // ValueType tells the cell its Value is an eLineStyle, which is what lets
                    // Apply cast the Value straight back to the enum.
                    combobox.ValueType = typeof(eLineStyle);
                    // The stored style must be one of the six entries above for the cell to show
                    // it.
                    combobox.Value = this._GraphSet.PlotSets[i * 10 + j].LineStyle;
                }
            }
        }

        /// <summary>
        /// Same layout as InitLineStyle, for the line-width combo grid.
        /// </summary>
        private void InitLineWidth()
        {
            dgv_LineWidth.TopLeftHeaderCell.Value = Resources.Base;
            dgv_LineWidth.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // As with the line-style grid, the designer leaves new-row adding on for this grid, so
            // this setting must stay false.
            dgv_LineWidth.AllowUserToAddRows = false;
            dgv_LineWidth.AllowUserToDeleteRows = false;
            dgv_LineWidth.AllowUserToOrderColumns = false;
            dgv_LineWidth.AllowUserToResizeColumns = false;
            dgv_LineWidth.AllowUserToResizeRows = false;
            dgv_LineWidth.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_LineWidth.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_LineWidth.ColumnHeadersHeight = 25;
            dgv_LineWidth.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv_LineWidth.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_LineWidth.RowHeadersWidth = 50;
            dgv_LineWidth.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv_LineWidth.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = 0; i < dgv_LineWidth.Columns.Count; i++)
            {
                dgv_LineWidth.Columns[i].HeaderText = i.ToString();
                dgv_LineWidth.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Same four-by-ten layout as the line-colour grid.
            for (int i = 0; i < 4; i++)
            {
                dgv_LineWidth.Rows.Add();
                dgv_LineWidth.Rows[i].HeaderCell.Value = string.Format("{0}", i);
            }
        }

        /// <summary>
        /// Offers widths 1 to 5 for each plot; it runs at load and again from Load Default.
        /// </summary>
        private void LineWidth()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    DataGridViewComboBoxCell combobox = (DataGridViewComboBoxCell)dgv_LineWidth.Rows[i].Cells[j];
                    combobox.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    // Cleared for the same reason as the line-style lists, since Load Default
                    // refills every cell.
                    combobox.Items.Clear();
                    combobox.Items.Add(1);
                    combobox.Items.Add(2);
                    combobox.Items.Add(3);
                    combobox.Items.Add(4);
                    combobox.Items.Add(5);
                    combobox.ValueType = typeof(int);
                    // Items are boxed ints and ValueType is int, so a stored width has to be a
                    // whole number from 1 to 5 to match an entry. Apply unboxes the value straight
                    // back to int.
                    combobox.Value = this._GraphSet.PlotSets[i * 10 + j].LineWidth;
                }
            }
        }

        /// <summary>
        /// Same layout as InitLineStyle, for the marker-style combo grid.
        /// </summary>
        private void InitPointStyle()
        {
            dgv_PointStyle.TopLeftHeaderCell.Value = Resources.Base;
            dgv_PointStyle.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_PointStyle.AllowUserToAddRows = false;
            dgv_PointStyle.AllowUserToDeleteRows = false;
            dgv_PointStyle.AllowUserToOrderColumns = false;
            dgv_PointStyle.AllowUserToResizeColumns = false;
            dgv_PointStyle.AllowUserToResizeRows = false;
            dgv_PointStyle.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_PointStyle.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_PointStyle.ColumnHeadersHeight = 25;
            dgv_PointStyle.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv_PointStyle.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_PointStyle.RowHeadersWidth = 50;
            dgv_PointStyle.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv_PointStyle.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            for (int i = 0; i < dgv_PointStyle.Columns.Count; i++)
            {
                dgv_PointStyle.Columns[i].HeaderText = i.ToString();
                dgv_PointStyle.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Same four-by-ten layout as the line-colour grid.
            for (int i = 0; i < 4; i++)
            {
                dgv_PointStyle.Rows.Add();
                dgv_PointStyle.Rows[i].HeaderCell.Value = string.Format("{0}", i);
            }
        }

        /// <summary>
        /// The list holds seventeen marker styles including None, and the stored style must be one
        /// of them to be shown.
        /// </summary>
        private void PointStyle()
        {
            // Walks the plots in the same row-major order as the other fill methods, so cell (i,
            // j) again maps to plot i * 10 + j.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    DataGridViewComboBoxCell combobox = (DataGridViewComboBoxCell)dgv_PointStyle.Rows[i].Cells[j];
                    combobox.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    // Wider than the line-style list, because the marker names are longer.
                    combobox.DropDownWidth = 120;
                    combobox.Items.Clear();
                    combobox.Items.Add(ePointStyle.Cross);
                    combobox.Items.Add(ePointStyle.EmptyCircle);
                    combobox.Items.Add(ePointStyle.EmptyDiamond);
                    combobox.Items.Add(ePointStyle.EmptySquare);
                    combobox.Items.Add(ePointStyle.EmptyTriangleDown);
                    combobox.Items.Add(ePointStyle.EmptyTriangleLeft);
                    combobox.Items.Add(ePointStyle.EmptyTriangleRight);
                    combobox.Items.Add(ePointStyle.EmptyTriangleUp);
                    combobox.Items.Add(ePointStyle.None);
                    combobox.Items.Add(ePointStyle.Plus);
                    combobox.Items.Add(ePointStyle.SolidCircle);
                    combobox.Items.Add(ePointStyle.SolidDiamond);
                    combobox.Items.Add(ePointStyle.SolidSquare);
                    combobox.Items.Add(ePointStyle.SolidTriangleDown);
                    combobox.Items.Add(ePointStyle.SolidTriangleLeft);
                    combobox.Items.Add(ePointStyle.SolidTriangleRight);
                    combobox.Items.Add(ePointStyle.SolidTriangleUp);
                    // As in LineStyle, the enum ValueType lets Apply unbox each Value as an
                    // ePointStyle.
                    combobox.ValueType = typeof(ePointStyle);
                    combobox.Value = this._GraphSet.PlotSets[i * 10 + j].PointStyle;
                }
            }
        }

        /// <summary>
        /// This grid has a single row whose eight cells hold the axis, grid and plot-area colours.
        /// </summary>
        private void InitOther()
        {
            // Several of these settings repeat what the designer already gives this grid; unlike
            // the plot grids, no top-left header label is set here.
            dgv_GraphColor.AllowUserToAddRows = false;
            dgv_GraphColor.AllowUserToDeleteRows = false;
            dgv_GraphColor.AllowUserToOrderColumns = false;
            dgv_GraphColor.AllowUserToResizeColumns = false;
            dgv_GraphColor.AllowUserToResizeRows = false;
            dgv_GraphColor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_GraphColor.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_GraphColor.ColumnHeadersHeight = 25;
            dgv_GraphColor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv_GraphColor.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The row header is 80 pixels wide, wider than the plot grids' 50, and holds the
            // localised Color label set below rather than a digit.
            dgv_GraphColor.RowHeadersWidth = 80;
            dgv_GraphColor.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv_GraphColor.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Only sorting is set here. The headers come from SetLanguage, unlike the plot grids,
            // which use numbers.
            for (int i = 0; i < dgv_GraphColor.Columns.Count; i++)
            {
                dgv_GraphColor.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Only one row is added, and Other and Apply both address it as row 0.
            dgv_GraphColor.Rows.Add();
            dgv_GraphColor.Rows[0].HeaderCell.Value = Resources.Color;
        }

        /// <summary>
        /// Column order is fixed: 0 is the X axis, 1 to 4 are the Y axes, then the major grid,
        /// minor grid and plot area. SetLanguage and Apply use the same indices.
        /// </summary>
        private void Other()
        {
            // Cell 0 takes the X-axis colour, styled the same way as the plot colour buttons.
            DataGridViewButtonCell button = (DataGridViewButtonCell)dgv_GraphColor.Rows[0].Cells[0];
            button.FlatStyle = FlatStyle.Flat;
            button.Style.BackColor = this._GraphSet.XAxisColor;
            button.Style.ForeColor = Color.White;
            button.Style.SelectionBackColor = this._GraphSet.XAxisColor;
            button.Style.SelectionForeColor = Color.White;
            // Fills cells 1 onward, one per Y axis. Apply reads back exactly four, and cell 5 is
            // the major grid, so YAxesColor is expected to have four entries.
            for (int i = 0; i < this._GraphSet.YAxesColor.Length; i++)
            {
                button = (DataGridViewButtonCell)dgv_GraphColor.Rows[0].Cells[i + 1];
                button.FlatStyle = FlatStyle.Flat;
                button.Style.BackColor = this._GraphSet.YAxesColor[i];
                button.Style.ForeColor = Color.White;
                button.Style.SelectionBackColor = this._GraphSet.YAxesColor[i];
                button.Style.SelectionForeColor = Color.White;
            }
            // Cell 5 is written after the Y-axis loop, so its major-grid colour stands even if the
            // loop also reached this cell.
            button = (DataGridViewButtonCell)dgv_GraphColor.Rows[0].Cells[5];
            button.FlatStyle = FlatStyle.Flat;
            button.Style.BackColor = this._GraphSet.MajorGridColor;
            button.Style.ForeColor = Color.White;
            button.Style.SelectionBackColor = this._GraphSet.MajorGridColor;
            button.Style.SelectionForeColor = Color.White;
            button = (DataGridViewButtonCell)dgv_GraphColor.Rows[0].Cells[6];
            button.FlatStyle = FlatStyle.Flat;
            button.Style.BackColor = this._GraphSet.MinorGridColor;
            button.Style.ForeColor = Color.White;
            button.Style.SelectionBackColor = this._GraphSet.MinorGridColor;
            button.Style.SelectionForeColor = Color.White;
            button = (DataGridViewButtonCell)dgv_GraphColor.Rows[0].Cells[7];
            button.FlatStyle = FlatStyle.Flat;
            button.Style.BackColor = this._GraphSet.PlotAreaColor;
            button.Style.ForeColor = Color.White;
            button.Style.SelectionBackColor = this._GraphSet.PlotAreaColor;
            button.Style.SelectionForeColor = Color.White;
        }

        /// <summary>
        /// Header clicks report -1 for the row or column and are ignored. If the dialog is
        /// cancelled the cell keeps its colour. The new colour lives only in the cell style until
        /// Apply copies it.
        /// </summary>
        private void dgv_LineColor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only picks a colour; the grid is read-only, so this click is the only way to change
            // a cell.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // A new dialog is created on each click and is not given the cell's current colour
                // before it opens.
                ColorDialog ColorD = new ColorDialog();
                // Only OK changes the cell; the style writes below mirror the fill methods, so the
                // new colour also shows while the cell is selected.
                if (ColorD.ShowDialog() == DialogResult.OK)
                {
                    ((DataGridViewButtonCell)dgv_LineColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).FlatStyle = FlatStyle.Flat;
                    ((DataGridViewButtonCell)dgv_LineColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.BackColor = ColorD.Color;
                    ((DataGridViewButtonCell)dgv_LineColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.ForeColor = Color.White;
                    ((DataGridViewButtonCell)dgv_LineColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.SelectionBackColor = ColorD.Color;
                    ((DataGridViewButtonCell)dgv_LineColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.SelectionForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Same behaviour as the line-colour grid: header clicks are ignored, Cancel keeps the
        /// colour, and nothing reaches the GraphSet before Apply.
        /// </summary>
        private void dgv_GraphColor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // dgv_GraphColor has just one row, so any click that passes this check lands on one of
            // its eight colour cells.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // As in the line-colour grid, the dialog is not seeded with the cell's current
                // colour.
                ColorDialog ColorD = new ColorDialog();
                if (ColorD.ShowDialog() == DialogResult.OK)
                {
                    ((DataGridViewButtonCell)dgv_GraphColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).FlatStyle = FlatStyle.Flat;
                    ((DataGridViewButtonCell)dgv_GraphColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.BackColor = ColorD.Color;
                    ((DataGridViewButtonCell)dgv_GraphColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.ForeColor = Color.White;
                    ((DataGridViewButtonCell)dgv_GraphColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.SelectionBackColor = ColorD.Color;
                    ((DataGridViewButtonCell)dgv_GraphColor.Rows[e.RowIndex].Cells[e.ColumnIndex]).Style.SelectionForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Writes nothing, so edits made since the last Apply are dropped.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Unlike Apply, this button has no DialogResult set in the designer, so a caller can
            // tell an applied dialog from a closed one by checking for OK.
            this.Close();
        }

        /// <summary>
        /// Builds a fresh default GraphSet and refills the grids from it. The instance passed to
        /// the constructor is no longer referenced, and nothing is written to the new one until
        /// Apply. The Init methods are not rerun, since they would add four more rows to each grid.
        /// </summary>
        private void btn_LoadDefault_Click(object sender, EventArgs e)
        {
            // From here on, the GraphSet property returns this new instance.
            this._GraphSet = new GraphSet();

            // Refilling replaces every button colour, label, combo list and selected value, so
            // on-screen edits made since opening are overwritten along with the old settings.
            this.LineColor();
            this.LineStyle();
            this.LineWidth();
            this.PointStyle();
            this.Other();
        }

        /// <summary>
        /// Copies the grids back into the GraphSet, which is the same object the caller passed in
        /// unless Load Default replaced it, so the caller's instance changes in place. Because the
        /// designer gives this button DialogResult.OK, a modal dialog also closes once this handler
        /// has run.
        /// </summary>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            // Colours are read from Style.BackColor, where Other and the click handler left them;
            // the Values of the colour cells are never read.
            this._GraphSet.XAxisColor = dgv_GraphColor.Rows[0].Cells[0].Style.BackColor;
            // YAxesColor is written element by element, so the existing array is changed in place
            // and must hold at least four entries.
            this._GraphSet.YAxesColor[0] = dgv_GraphColor.Rows[0].Cells[1].Style.BackColor;
            this._GraphSet.YAxesColor[1] = dgv_GraphColor.Rows[0].Cells[2].Style.BackColor;
            this._GraphSet.YAxesColor[2] = dgv_GraphColor.Rows[0].Cells[3].Style.BackColor;
            this._GraphSet.YAxesColor[3] = dgv_GraphColor.Rows[0].Cells[4].Style.BackColor;
            this._GraphSet.MajorGridColor = dgv_GraphColor.Rows[0].Cells[5].Style.BackColor;
            this._GraphSet.MinorGridColor = dgv_GraphColor.Rows[0].Cells[6].Style.BackColor;
            this._GraphSet.PlotAreaColor = dgv_GraphColor.Rows[0].Cells[7].Style.BackColor;

            // k counts plots in the same row-major order as i * 10 + j in the fill methods: row 0
            // gives plots 0 to 9, row 3 gives plots 30 to 39.
            for (int i = 0, k = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    this._GraphSet.PlotSets[k].LineColor = dgv_LineColor.Rows[i].Cells[j].Style.BackColor;
                    // Each combo cell must hold a value; a null Value makes these unboxing casts
                    // throw.
                    this._GraphSet.PlotSets[k].LineStyle = (eLineStyle)dgv_LineStyle.Rows[i].Cells[j].Value;
                    this._GraphSet.PlotSets[k].LineWidth = (int)dgv_LineWidth.Rows[i].Cells[j].Value;
                    this._GraphSet.PlotSets[k].PointStyle = (ePointStyle)dgv_PointStyle.Rows[i].Cells[j].Value;
                    // k advances once per cell, so after both loops it has reached 40, one past
                    // the last plot written.
                    k++;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// dispose itself and the controls it contains.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the cell-click, button-click and Load handlers, and gives
        /// Apply its OK DialogResult; sizes, positions and texts come from the form's resource file
        /// through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GraphPropertiesForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.dgv_LineColor = new DataGridView();
            this.Column1 = new DataGridViewButtonColumn();
            this.Column2 = new DataGridViewButtonColumn();
            this.Column3 = new DataGridViewButtonColumn();
            this.Column4 = new DataGridViewButtonColumn();
            this.Column5 = new DataGridViewButtonColumn();
            this.Column6 = new DataGridViewButtonColumn();
            this.Column7 = new DataGridViewButtonColumn();
            this.Column8 = new DataGridViewButtonColumn();
            this.Column9 = new DataGridViewButtonColumn();
            this.Column10 = new DataGridViewButtonColumn();
            this.tabControl1 = new TabControl();
            this.tabPage_LineColor = new TabPage();
            this.tabPage_LineStyle = new TabPage();
            this.dgv_LineStyle = new DataGridView();
            this.Column11 = new DataGridViewComboBoxColumn();
            this.Column12 = new DataGridViewComboBoxColumn();
            this.Column13 = new DataGridViewComboBoxColumn();
            this.Column14 = new DataGridViewComboBoxColumn();
            this.Column15 = new DataGridViewComboBoxColumn();
            this.Column16 = new DataGridViewComboBoxColumn();
            this.Column17 = new DataGridViewComboBoxColumn();
            this.Column18 = new DataGridViewComboBoxColumn();
            this.Column19 = new DataGridViewComboBoxColumn();
            this.Column20 = new DataGridViewComboBoxColumn();
            this.tabPage_LineWidth = new TabPage();
            this.dgv_LineWidth = new DataGridView();
            this.Column21 = new DataGridViewComboBoxColumn();
            this.Column22 = new DataGridViewComboBoxColumn();
            this.Column23 = new DataGridViewComboBoxColumn();
            this.Column24 = new DataGridViewComboBoxColumn();
            this.Column25 = new DataGridViewComboBoxColumn();
            this.Column26 = new DataGridViewComboBoxColumn();
            this.Column27 = new DataGridViewComboBoxColumn();
            this.Column28 = new DataGridViewComboBoxColumn();
            this.Column29 = new DataGridViewComboBoxColumn();
            this.Column30 = new DataGridViewComboBoxColumn();
            this.tabPage_PointStyle = new TabPage();
            this.dgv_PointStyle = new DataGridView();
            this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn3 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn4 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn5 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn6 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn7 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn8 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn9 = new DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn10 = new DataGridViewComboBoxColumn();
            this.dgv_GraphColor = new DataGridView();
            this.dataGridViewButtonColumn11 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn12 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn13 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn14 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn15 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn16 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn17 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn18 = new DataGridViewButtonColumn();
            this.btn_LoadDefault = new Button();
            this.btn_Apply = new Button();
            this.btn_Close = new Button();
            ((ISupportInitialize)(this.dgv_LineColor)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage_LineColor.SuspendLayout();
            this.tabPage_LineStyle.SuspendLayout();
            ((ISupportInitialize)(this.dgv_LineStyle)).BeginInit();
            this.tabPage_LineWidth.SuspendLayout();
            ((ISupportInitialize)(this.dgv_LineWidth)).BeginInit();
            this.tabPage_PointStyle.SuspendLayout();
            ((ISupportInitialize)(this.dgv_PointStyle)).BeginInit();
            ((ISupportInitialize)(this.dgv_GraphColor)).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.dgv_LineColor, "dgv_LineColor");
            this.dgv_LineColor.AllowUserToAddRows = false;
            this.dgv_LineColor.AllowUserToDeleteRows = false;
            this.dgv_LineColor.AllowUserToResizeColumns = false;
            this.dgv_LineColor.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv_LineColor.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_LineColor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_LineColor.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.dgv_LineColor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgv_LineColor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_LineColor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_LineColor.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8, this.Column9, this.Column10 });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgv_LineColor.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_LineColor.MultiSelect = false;
            this.dgv_LineColor.Name = "dgv_LineColor";
            this.dgv_LineColor.ReadOnly = true;
            this.dgv_LineColor.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgv_LineColor.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_LineColor.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = Color.Transparent;
            this.dgv_LineColor.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_LineColor.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv_LineColor.RowTemplate.Height = 0x17;
            this.dgv_LineColor.RowTemplate.ReadOnly = true;
            this.dgv_LineColor.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgv_LineColor.ShowCellErrors = false;
            this.dgv_LineColor.ShowEditingIcon = false;
            this.dgv_LineColor.ShowRowErrors = false;
            this.dgv_LineColor.CellClick += new DataGridViewCellEventHandler(this.dgv_LineColor_CellClick);
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.True;
            this.Column1.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.True;
            this.Column2.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.True;
            this.Column4.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = DataGridViewTriState.True;
            this.Column5.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = DataGridViewTriState.True;
            this.Column6.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = DataGridViewTriState.True;
            this.Column7.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = DataGridViewTriState.True;
            this.Column8.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Resizable = DataGridViewTriState.True;
            this.Column9.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column10, "Column10");
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = DataGridViewTriState.True;
            this.Column10.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage_LineColor);
            this.tabControl1.Controls.Add(this.tabPage_LineStyle);
            this.tabControl1.Controls.Add(this.tabPage_LineWidth);
            this.tabControl1.Controls.Add(this.tabPage_PointStyle);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            resources.ApplyResources(this.tabPage_LineColor, "tabPage_LineColor");
            this.tabPage_LineColor.Controls.Add(this.dgv_LineColor);
            this.tabPage_LineColor.Name = "tabPage_LineColor";
            this.tabPage_LineColor.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPage_LineStyle, "tabPage_LineStyle");
            this.tabPage_LineStyle.Controls.Add(this.dgv_LineStyle);
            this.tabPage_LineStyle.Name = "tabPage_LineStyle";
            this.tabPage_LineStyle.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.dgv_LineStyle, "dgv_LineStyle");
            this.dgv_LineStyle.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_LineStyle.Columns.AddRange(new DataGridViewColumn[] { this.Column11, this.Column12, this.Column13, this.Column14, this.Column15, this.Column16, this.Column17, this.Column18, this.Column19, this.Column20 });
            this.dgv_LineStyle.Name = "dgv_LineStyle";
            this.dgv_LineStyle.ShowCellErrors = false;
            this.Column11.DropDownWidth = 80;
            resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            resources.ApplyResources(this.Column12, "Column12");
            this.Column12.Name = "Column12";
            resources.ApplyResources(this.Column13, "Column13");
            this.Column13.Name = "Column13";
            resources.ApplyResources(this.Column14, "Column14");
            this.Column14.Name = "Column14";
            resources.ApplyResources(this.Column15, "Column15");
            this.Column15.Name = "Column15";
            resources.ApplyResources(this.Column16, "Column16");
            this.Column16.Name = "Column16";
            resources.ApplyResources(this.Column17, "Column17");
            this.Column17.Name = "Column17";
            resources.ApplyResources(this.Column18, "Column18");
            this.Column18.Name = "Column18";
            resources.ApplyResources(this.Column19, "Column19");
            this.Column19.Name = "Column19";
            resources.ApplyResources(this.Column20, "Column20");
            this.Column20.Name = "Column20";
            resources.ApplyResources(this.tabPage_LineWidth, "tabPage_LineWidth");
            this.tabPage_LineWidth.Controls.Add(this.dgv_LineWidth);
            this.tabPage_LineWidth.Name = "tabPage_LineWidth";
            this.tabPage_LineWidth.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.dgv_LineWidth, "dgv_LineWidth");
            this.dgv_LineWidth.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_LineWidth.Columns.AddRange(new DataGridViewColumn[] { this.Column21, this.Column22, this.Column23, this.Column24, this.Column25, this.Column26, this.Column27, this.Column28, this.Column29, this.Column30 });
            this.dgv_LineWidth.Name = "dgv_LineWidth";
            this.dgv_LineWidth.ShowCellErrors = false;
            resources.ApplyResources(this.Column21, "Column21");
            this.Column21.Name = "Column21";
            resources.ApplyResources(this.Column22, "Column22");
            this.Column22.Name = "Column22";
            resources.ApplyResources(this.Column23, "Column23");
            this.Column23.Name = "Column23";
            resources.ApplyResources(this.Column24, "Column24");
            this.Column24.Name = "Column24";
            resources.ApplyResources(this.Column25, "Column25");
            this.Column25.Name = "Column25";
            resources.ApplyResources(this.Column26, "Column26");
            this.Column26.Name = "Column26";
            resources.ApplyResources(this.Column27, "Column27");
            this.Column27.Name = "Column27";
            resources.ApplyResources(this.Column28, "Column28");
            this.Column28.Name = "Column28";
            resources.ApplyResources(this.Column29, "Column29");
            this.Column29.Name = "Column29";
            resources.ApplyResources(this.Column30, "Column30");
            this.Column30.Name = "Column30";
            resources.ApplyResources(this.tabPage_PointStyle, "tabPage_PointStyle");
            this.tabPage_PointStyle.Controls.Add(this.dgv_PointStyle);
            this.tabPage_PointStyle.Name = "tabPage_PointStyle";
            this.tabPage_PointStyle.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.dgv_PointStyle, "dgv_PointStyle");
            this.dgv_PointStyle.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PointStyle.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewComboBoxColumn1, this.dataGridViewComboBoxColumn2, this.dataGridViewComboBoxColumn3, this.dataGridViewComboBoxColumn4, this.dataGridViewComboBoxColumn5, this.dataGridViewComboBoxColumn6, this.dataGridViewComboBoxColumn7, this.dataGridViewComboBoxColumn8, this.dataGridViewComboBoxColumn9, this.dataGridViewComboBoxColumn10 });
            this.dgv_PointStyle.Name = "dgv_PointStyle";
            this.dgv_PointStyle.ShowCellErrors = false;
            resources.ApplyResources(this.dataGridViewComboBoxColumn1, "dataGridViewComboBoxColumn1");
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            resources.ApplyResources(this.dataGridViewComboBoxColumn2, "dataGridViewComboBoxColumn2");
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            resources.ApplyResources(this.dataGridViewComboBoxColumn3, "dataGridViewComboBoxColumn3");
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            resources.ApplyResources(this.dataGridViewComboBoxColumn4, "dataGridViewComboBoxColumn4");
            this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
            resources.ApplyResources(this.dataGridViewComboBoxColumn5, "dataGridViewComboBoxColumn5");
            this.dataGridViewComboBoxColumn5.Name = "dataGridViewComboBoxColumn5";
            resources.ApplyResources(this.dataGridViewComboBoxColumn6, "dataGridViewComboBoxColumn6");
            this.dataGridViewComboBoxColumn6.Name = "dataGridViewComboBoxColumn6";
            resources.ApplyResources(this.dataGridViewComboBoxColumn7, "dataGridViewComboBoxColumn7");
            this.dataGridViewComboBoxColumn7.Name = "dataGridViewComboBoxColumn7";
            resources.ApplyResources(this.dataGridViewComboBoxColumn8, "dataGridViewComboBoxColumn8");
            this.dataGridViewComboBoxColumn8.Name = "dataGridViewComboBoxColumn8";
            resources.ApplyResources(this.dataGridViewComboBoxColumn9, "dataGridViewComboBoxColumn9");
            this.dataGridViewComboBoxColumn9.Name = "dataGridViewComboBoxColumn9";
            resources.ApplyResources(this.dataGridViewComboBoxColumn10, "dataGridViewComboBoxColumn10");
            this.dataGridViewComboBoxColumn10.Name = "dataGridViewComboBoxColumn10";
            resources.ApplyResources(this.dgv_GraphColor, "dgv_GraphColor");
            this.dgv_GraphColor.AllowUserToAddRows = false;
            this.dgv_GraphColor.AllowUserToDeleteRows = false;
            this.dgv_GraphColor.AllowUserToResizeColumns = false;
            this.dgv_GraphColor.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv_GraphColor.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_GraphColor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_GraphColor.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.dgv_GraphColor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgv_GraphColor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_GraphColor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_GraphColor.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewButtonColumn11, this.dataGridViewButtonColumn12, this.dataGridViewButtonColumn13, this.dataGridViewButtonColumn14, this.dataGridViewButtonColumn15, this.dataGridViewButtonColumn16, this.dataGridViewButtonColumn17, this.dataGridViewButtonColumn18 });
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dgv_GraphColor.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_GraphColor.MultiSelect = false;
            this.dgv_GraphColor.Name = "dgv_GraphColor";
            this.dgv_GraphColor.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv_GraphColor.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_GraphColor.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv_GraphColor.RowTemplate.Height = 0x17;
            this.dgv_GraphColor.RowTemplate.ReadOnly = true;
            this.dgv_GraphColor.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgv_GraphColor.ShowCellErrors = false;
            this.dgv_GraphColor.ShowEditingIcon = false;
            this.dgv_GraphColor.ShowRowErrors = false;
            this.dgv_GraphColor.CellClick += new DataGridViewCellEventHandler(this.dgv_GraphColor_CellClick);
            resources.ApplyResources(this.dataGridViewButtonColumn11, "dataGridViewButtonColumn11");
            this.dataGridViewButtonColumn11.Name = "dataGridViewButtonColumn11";
            this.dataGridViewButtonColumn11.ReadOnly = true;
            this.dataGridViewButtonColumn11.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn11.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewButtonColumn12, "dataGridViewButtonColumn12");
            this.dataGridViewButtonColumn12.Name = "dataGridViewButtonColumn12";
            this.dataGridViewButtonColumn12.ReadOnly = true;
            this.dataGridViewButtonColumn12.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn12.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewButtonColumn13, "dataGridViewButtonColumn13");
            this.dataGridViewButtonColumn13.Name = "dataGridViewButtonColumn13";
            this.dataGridViewButtonColumn13.ReadOnly = true;
            this.dataGridViewButtonColumn13.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn13.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewButtonColumn14, "dataGridViewButtonColumn14");
            this.dataGridViewButtonColumn14.Name = "dataGridViewButtonColumn14";
            this.dataGridViewButtonColumn14.ReadOnly = true;
            this.dataGridViewButtonColumn14.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn14.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewButtonColumn15, "dataGridViewButtonColumn15");
            this.dataGridViewButtonColumn15.Name = "dataGridViewButtonColumn15";
            this.dataGridViewButtonColumn15.ReadOnly = true;
            this.dataGridViewButtonColumn15.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn15.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewButtonColumn16, "dataGridViewButtonColumn16");
            this.dataGridViewButtonColumn16.Name = "dataGridViewButtonColumn16";
            this.dataGridViewButtonColumn16.ReadOnly = true;
            this.dataGridViewButtonColumn16.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn16.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewButtonColumn17, "dataGridViewButtonColumn17");
            this.dataGridViewButtonColumn17.Name = "dataGridViewButtonColumn17";
            this.dataGridViewButtonColumn17.ReadOnly = true;
            this.dataGridViewButtonColumn17.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn17.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewButtonColumn18, "dataGridViewButtonColumn18");
            this.dataGridViewButtonColumn18.Name = "dataGridViewButtonColumn18";
            this.dataGridViewButtonColumn18.ReadOnly = true;
            this.dataGridViewButtonColumn18.Resizable = DataGridViewTriState.True;
            this.dataGridViewButtonColumn18.SortMode = DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.btn_LoadDefault, "btn_LoadDefault");
            this.btn_LoadDefault.Name = "btn_LoadDefault";
            this.btn_LoadDefault.UseVisualStyleBackColor = true;
            this.btn_LoadDefault.Click += new EventHandler(this.btn_LoadDefault_Click);
            resources.ApplyResources(this.btn_Apply, "btn_Apply");
            this.btn_Apply.DialogResult = DialogResult.OK;
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new EventHandler(this.btn_Apply_Click);
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.btn_Close);
            base.Controls.Add(this.btn_Apply);
            base.Controls.Add(this.btn_LoadDefault);
            base.Controls.Add(this.dgv_GraphColor);
            base.Controls.Add(this.tabControl1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "GraphPropertiesForm";
            base.Load += new EventHandler(this.Form_GraphProperties_Load);
            ((ISupportInitialize)(this.dgv_LineColor)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_LineColor.ResumeLayout(false);
            this.tabPage_LineStyle.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_LineStyle)).EndInit();
            this.tabPage_LineWidth.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_LineWidth)).EndInit();
            this.tabPage_PointStyle.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_PointStyle)).EndInit();
            ((ISupportInitialize)(this.dgv_GraphColor)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
