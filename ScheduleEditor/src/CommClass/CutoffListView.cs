/*
 * Shows a list of cutoff conditions as rows of a C1FlexGrid, with ten editor controls per row (a
 * turn-step combo, two groups of type combo, comparison button, value box and delta-t box, and an
 * And checkbox) that write straight back into the shared CutOffConds objects. Update rebuilds
 * every row from a caller's list and step list. AddNew, InsertNew and Delete change the list and
 * the grid together and keep them aligned by position. Each editor's Tag array carries a flag, its
 * grid Row and its CutOffConds; handlers recompute the flags and invalidate the grid so Paint
 * repositions the hosts. Each model edit raises UpdateStep.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence;
using CommonLib;

namespace ScheduleEditor.CommClass
{
    /// <summary>
    /// 컷오프조건 리스트뷰 Control
    /// </summary>
    public class CutoffListView
    {
        /// <summary>
        /// 컷오프조건 C1FlexGrid
        /// </summary>
        private C1FlexGrid _CutoffListGrid;

        /// <summary>
        /// 스텝 정보
        /// </summary>
        private List<SchStep> _StepList;

        /// <summary>
        /// 각 Row에 Control(들)을 관리하는 Dictionary
        /// </summary>
        private Dictionary<Row, List<HostedControl>> _RowCtrlDict = new Dictionary<Row, List<HostedControl>>();

        /// <summary>
        /// 컷오프조건 IList
        /// </summary>
        private List<CutOffConds> _CutOffCondsList = null;

        /// <summary>
        /// 갯수
        /// </summary>
        public int Count
        {
            // Reads the list handed to Update by reference. Before the first Update call the field
            // is still null, so this getter throws a NullReferenceException.
            get { return _CutOffCondsList.Count; }
        }

        /// <summary>
        /// 선택된 인덱스
        /// </summary>
        private int _SelIndex = -1;

        /// <summary>
        /// 고정이면 True, 옵션이면 False
        /// </summary>
        public bool Fixed
        {
            // Indexes the list with the current selection, so a data row must be selected. When
            // _SelIndex is -1 or past the end of the list, the List indexer throws
            // ArgumentOutOfRangeException.
            get { return _CutOffCondsList[_SelIndex].Fixed; }
        }

        /// <summary>
        /// 스텝 변경 이벤트
        /// </summary>
        public event EventHandler UpdateStep;

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        /// <param name="c1FlexGrid">객체</param>
        public CutoffListView(C1FlexGrid c1FlexGrid)
        {
            // The grid is supplied by the caller with its columns and fixed rows already in place.
            // The constructor only sets the header height and subscribes the Paint and SelChange
            // handlers.
            _CutoffListGrid = c1FlexGrid;

            _CutoffListGrid.Rows[0].Height = 24;

            // Paint
            _CutoffListGrid.Paint += new PaintEventHandler(_CutoffListGrid_Paint);
            // SelChange keeps _SelIndex, the list position that Delete, InsertNew and Fixed act
            // on, in step with the grid cursor.
            _CutoffListGrid.SelChange += new EventHandler(_CutoffListGrid_SelChange);
        }

        void _CutoffListGrid_SelChange(object sender, EventArgs e)
        {
            if (_CutoffListGrid.Row < _CutoffListGrid.Rows.Fixed)
            {
                _SelIndex = -1;
            }

            // Turns a grid row into a list position by subtracting the fixed header rows. With one
            // fixed row, grid row 3 becomes list index 2.
            _SelIndex = _CutoffListGrid.Row - _CutoffListGrid.Rows.Fixed;
        }

        /// <summary>
        /// FlexGrid 그리드 Paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _CutoffListGrid_Paint(object sender, PaintEventArgs e)
        {
            // Each repaint calls UpdatePosition on every hosted control of every row. Because of
            // this, each Invalidate call elsewhere in this class ends with all editors being
            // repositioned.
            IDictionaryEnumerator ide = (IDictionaryEnumerator)_RowCtrlDict.GetEnumerator();
            while (ide.MoveNext())
            {
                Row key = (Row)ide.Key;
                List<HostedControl> value = (List<HostedControl>)ide.Value;
                for (int i = 0; i < value.Count; i++)
                {
                    value[i].UpdatePosition();
                }
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="list">리스트</param>
        public bool Update(List<CutOffConds> list, List<SchStep> stepList)
        {
            // Both lists are stored by reference and not copied. Edits made through the row
            // editors, AddNew, InsertNew and Delete therefore change the caller's objects
            // directly.
            _CutOffCondsList = list;
            _StepList = stepList;
            // The old editors are detached from the grid and disposed before the dictionary is
            // cleared, because the dictionary is the only reference this class keeps to them.
            _CutoffListGrid.Controls.Clear();
            foreach (List<HostedControl> hosts in _RowCtrlDict.Values)
            {
                foreach (HostedControl host in hosts)
                {
                    host._Ctrl.Dispose();
                }
            }
            _RowCtrlDict.Clear();

            // BeginUpdate suspends redrawing while the old data rows are removed and one row per
            // condition is appended. EndUpdate then repaints once. An empty list leaves only the
            // header rows.
            _CutoffListGrid.BeginUpdate();
            _CutoffListGrid.Rows.RemoveRange(1, _CutoffListGrid.Rows.Count - _CutoffListGrid.Rows.Fixed);

            // Rows are appended in list order, so grid row r shows list item r minus the fixed row
            // count.
            foreach (CutOffConds conds in _CutOffCondsList)
            {
                this.AddRow(conds);
            }

            _CutoffListGrid.EndUpdate();
            // The method has no failing path, so callers always get true.
            return true;
        }

        /// <summary>
        /// 콤보 박스의 드랍다운되기 직전에 실행되는 이벤트입니다.
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void cbTurnStep_DropDown(object sender, EventArgs e)
        {
            // 전송자를 콤보박스로 캐스팅합니다.
            ComboBox comboBox = (ComboBox)sender;

            // 콤보박스에 셀렉트된 아이템이 없으면 종료합니다.
            if (comboBox.SelectedItem == null) return;

            // 현재 선택된 아이템을 기억합니다.
            string text = (string)comboBox.SelectedItem;

            // 콤보박스의 아이템들을 지우고, 최신 상태의 스텝 리스트로 업데이트 합니다.
            comboBox.Items.Clear();
            // Refills the choices each time the list opens, so steps added, renamed or removed
            // since the row was built appear. A combo with no current selection returns earlier
            // and keeps its old items.
            comboBox.Items.AddRange(GetTurnStepList().ToArray());

            // Turn Step 중에, 삭제되지 않고 그대로 유지되는 경우는 기존 것을 유지하도록 합니다. 
            if (comboBox.Items.Contains(text))
            {
                // Assigning SelectedItem in code does not raise SelectionChangeCommitted, so the
                // model's TurnStep stays as it was here.
                comboBox.SelectedItem = text;
            }

            // Turn Step에서 선택된 값이 삭제된 경우는 첫번째 옵션으로 변경합니다.
            else
            {
                // When the previous choice is gone, the first entry (the first fixed
                // TurnStepString entry) is shown. Because this does not raise
                // SelectionChangeCommitted, conds.TurnStep still holds the old string until the
                // user picks a value.
                comboBox.SelectedItem = comboBox.Items[0];
            }
        }

        /// <summary>
        /// 리스트뷰에 1줄 추가합니다.
        /// </summary>
        /// <param name="item">항목</param>
        private void AddRow(CutOffConds conds)
        {
            // conds must already be in _CutOffCondsList, because its list position gives both the
            // number shown in column 0 and the row index the hosts are bound to. With one fixed
            // row, the first condition gets 1.
            Row row = _CutoffListGrid.Rows.Add();

            int i = _CutOffCondsList.IndexOf(conds) + _CutoffListGrid.Rows.Fixed;

            row[0] = i;

            //Turn Step
            ComboBox comboTurnStep = new ComboBox();
            comboTurnStep.Visible = false;
            // Every editor's Tag starts with the same layout: slot 0 a bool flag, slot 1 the grid
            // Row, slot 2 the CutOffConds. The focus handlers cast slot 1 and the change handlers
            // cast slot 2, so this order must stay fixed.
            comboTurnStep.Tag = new object[] { true, row, conds };
            comboTurnStep.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F);
            comboTurnStep.DropDownStyle = ComboBoxStyle.DropDownList;
            comboTurnStep.FlatStyle = FlatStyle.Popup;
            comboTurnStep.Items.AddRange(GetTurnStepList().ToArray());
            comboTurnStep.SelectionChangeCommitted += new EventHandler(cbTurnStep_SelectionChangeCommitted);
            comboTurnStep.SelectedIndexChanged += new EventHandler(cbTurnStep_SelectedIndexChanged);
            // Handlers are attached before this assignment, so it raises SelectedIndexChanged but
            // not SelectionChangeCommitted, which fires only on user picks. Loading a row
            // therefore never writes into conds.
            comboTurnStep.SelectedItem = conds.TurnStep;
            comboTurnStep.DropDown += new EventHandler(cbTurnStep_DropDown);
            // 선택된 행 강조를 위해서 콤보박스에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            comboTurnStep.GotFocus += new EventHandler(ComboBox_GotFocus);




            //conditon1
            Button btnCond1 = new Button();
            btnCond1.Visible = false;
            // The flag comes from IsVisibleCondButton: false for NONE and COMM, true for any other
            // type.
            btnCond1.Tag = new object[] { IsVisibleCondButton(conds.CutOff1.Type), row, conds };
            btnCond1.Font = new Font("Segoe UI Symbol", 8.25F);
            btnCond1.FlatStyle = FlatStyle.Flat;
            btnCond1.BackColor = SystemColors.Control;
            btnCond1.FlatAppearance.BorderColor = Color.LightGray;
            btnCond1.Text = string.Empty;
            // The image follows the stored comparison. MORETHAN shows the morethan resource and
            // any other value shows lessthan.
            btnCond1.BackgroundImage = conds.CutOff1.Condition == eCondition.MORETHAN ? Properties.Resources.morethan : Properties.Resources.lessthan;
            btnCond1.BackgroundImageLayout = ImageLayout.Zoom;
            btnCond1.Click += new EventHandler(btnCond1_Click);
            // 선택된 행 강조를 위해서 버튼에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            btnCond1.GotFocus += new EventHandler(Button_GotFocus);
            MultiTextBox tbValue1 = new MultiTextBox();
            tbValue1.Visible = false;
            tbValue1.Tag = new object[] { IsVisibleValueTextBox(conds.CutOff1.Type), row, conds };
            tbValue1.TextBoxType = GetValueTextBoxType(conds.CutOff1.Type);
            // Both the time form and the numeric form are loaded. tbValue1_ValueChanged copies
            // both back whatever the current type is.
            tbValue1.TimeValue = conds.CutOff1.TimeValue;
            // With unitQ 1, a TOTAL_TIME value is displayed multiplied by 3600, and
            // tbValue1_ValueChanged divides by 3600 on the way back. A stored 2 shows as 7200, and
            // typing 5400 stores 1.5. Other types, and unitQ 0, show the stored value as is.
            if (conds.CutOff1.Type == eCutoffType.TOTAL_TIME && seStatic.unitQ == 1)
            {
                tbValue1.DoubleValue = conds.CutOff1.Value * 3600;
            }
            else
            {
                tbValue1.DoubleValue = conds.CutOff1.Value;
            }
            tbValue1.TextAlign = HorizontalAlignment.Center;
            tbValue1.ValueChanged += new EventHandler(tbValue1_ValueChanged);
            tbValue1.Enter += new EventHandler(TextBox_Enter);

            MultiTextBox tbDeltat1 = new MultiTextBox();
            tbDeltat1.Visible = false;
            // The delta-t flag is true only for the DELTAVPRE, DELTAVPOS, DELTAAPRE and DELTAAPOS
            // types.
            tbDeltat1.Tag = new object[] { IsVisibleDeltatTextBox(conds.CutOff1.Type), row, conds };
            tbDeltat1.TextBoxType = this.GetDeltatTextBoxType(conds.CutOff1.Type);
            tbDeltat1.TimeValue = conds.CutOff1.DeltaT;
            tbDeltat1.TextAlign = HorizontalAlignment.Center;
            tbDeltat1.ValueChanged += new EventHandler(tbDeltat1_ValueChanged);
            tbDeltat1.Enter += new EventHandler(TextBox_Enter);

            ComboBox cbCutOff1Type = new ComboBox();
            cbCutOff1Type.Visible = false;
            // The type combo's Tag also holds this condition's comparison button, value box and
            // delta-t box at slots 3 to 5. cbType1_SelectedIndexChanged retypes and re-flags these
            // three when the type changes.
            cbCutOff1Type.Tag = new object[] { true, row, conds, btnCond1, tbValue1, tbDeltat1 };
            cbCutOff1Type.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F);
            cbCutOff1Type.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCutOff1Type.FlatStyle = FlatStyle.Popup;
            // unitQ chooses between two label arrays. Both type combos of the row share the chosen
            // array.
            string[] typeArray = seStatic.unitQ == 0 ? seCommon.CutOffTypeString : seCommon.CutOffTypeStringEx;
            cbCutOff1Type.Items.AddRange(typeArray);
            cbCutOff1Type.GotFocus += new EventHandler(ComboBox_GotFocus);
            cbCutOff1Type.SelectedIndexChanged += new EventHandler(cbType1_SelectedIndexChanged);
            cbCutOff1Type.SelectionChangeCommitted += new EventHandler(cbType1_SelectionChangeCommitted);

            // The enum's integer value indexes the label array, and the commit handler casts
            // SelectedIndex back to eCutoffType. Each array's order must therefore match the enum.
            // A type value beyond the array length throws IndexOutOfRangeException here.
            cbCutOff1Type.SelectedItem = typeArray[(int)(conds.CutOff1.Type)];

            //Condition 2  Symbol
            Button btnCond2 = new Button();
            btnCond2.Visible = false;
            // Condition-2 flags are combined with And2, so with And2 off every condition-2 editor
            // gets a false flag whatever its type. On bools, & gives the same result as && but
            // evaluates both sides.
            btnCond2.Tag = new object[] { conds.And2 & IsVisibleCondButton(conds.CutOff2.Type), row, conds };
            btnCond2.Font = new Font("Segoe UI Symbol", 8.25F);
            btnCond2.FlatStyle = FlatStyle.Flat;
            btnCond2.BackColor = SystemColors.Control;
            btnCond2.FlatAppearance.BorderColor = Color.LightGray;
            btnCond2.Text = string.Empty;
            btnCond2.BackgroundImage = conds.CutOff2.Condition == eCondition.MORETHAN ? Properties.Resources.morethan : Properties.Resources.lessthan;
            btnCond2.BackgroundImageLayout = ImageLayout.Zoom;
            btnCond2.Click += new EventHandler(btnCond2_Click);
            // 선택된 행 강조를 위해서 버튼에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            btnCond2.GotFocus += new EventHandler(Button_GotFocus);
            MultiTextBox tbValue2 = new MultiTextBox();
            tbValue2.Visible = false;
            tbValue2.Tag = new object[] { conds.And2 & IsVisibleValueTextBox(conds.CutOff2.Type), row, conds };
            tbValue2.TextBoxType = GetValueTextBoxType(conds.CutOff2.Type);
            tbValue2.TimeValue = conds.CutOff2.TimeValue;
            if (conds.CutOff2.Type == eCutoffType.TOTAL_TIME && seStatic.unitQ == 1)
            {
                tbValue2.DoubleValue = conds.CutOff2.Value * 3600;
            }
            else
            {
                tbValue2.DoubleValue = conds.CutOff2.Value;
            }
            tbValue2.TextAlign = HorizontalAlignment.Center;
            tbValue2.ValueChanged += new EventHandler(tbValue2_ValueChanged);
            tbValue2.Enter += new EventHandler(TextBox_Enter);

            MultiTextBox tbDeltat2 = new MultiTextBox();
            tbDeltat2.Visible = false;
            tbDeltat2.Tag = new object[] { conds.And2 & IsVisibleDeltatTextBox(conds.CutOff2.Type), row, conds };
            tbDeltat2.TextBoxType = GetDeltatTextBoxType(conds.CutOff2.Type);
            tbDeltat2.TimeValue = conds.CutOff2.DeltaT;
            tbDeltat2.TextAlign = HorizontalAlignment.Center;
            tbDeltat2.ValueChanged += new EventHandler(tbDeltat2_ValueChanged);
            tbDeltat2.Enter += new EventHandler(TextBox_Enter);

            ComboBox cbCutOff2Type = new ComboBox();
            cbCutOff2Type.Visible = false;
            // The type-2 combo's own flag is And2 itself, whereas the type-1 combo's flag is
            // constant true.
            cbCutOff2Type.Tag = new object[] { conds.And2, row, conds, btnCond2, tbValue2, tbDeltat2 };
            cbCutOff2Type.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F);
            cbCutOff2Type.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCutOff2Type.FlatStyle = FlatStyle.Popup;
            cbCutOff2Type.Items.AddRange(typeArray);
            cbCutOff2Type.GotFocus += new EventHandler(ComboBox_GotFocus);
            cbCutOff2Type.SelectedIndexChanged += new EventHandler(cbType2_SelectedIndexChanged);
            cbCutOff2Type.SelectionChangeCommitted += new EventHandler(cbType2_SelectionChangeCommitted);

            cbCutOff2Type.SelectedItem = typeArray[(int)(conds.CutOff2.Type)];

            // And
            CheckBox chkAnd2 = new CheckBox();
            chkAnd2.Visible = false;
            // The checkbox carries the condition-2 type combo, comparison button, value box and
            // delta-t box at slots 3 to 6, so chkAnd2_CheckedChanged can re-flag all four
            // together.
            chkAnd2.Tag = new object[] { true, row, conds, cbCutOff2Type, btnCond2, tbValue2, tbDeltat2 };
            // With AutoCheck off, a click does not toggle the box by itself. chkAnd2_Click decides
            // the new state from the model and then sets Checked.
            chkAnd2.AutoCheck = false;
            chkAnd2.Click += new EventHandler(chkAnd2_Click);
            chkAnd2.CheckedChanged += new EventHandler(chkAnd2_CheckedChanged);
            // Runs after the Tag and handlers are in place. When And2 is true, this raises
            // CheckedChanged, which reads the Tag and recomputes the condition-2 flags from the
            // model.
            chkAnd2.Checked = conds.And2;
            chkAnd2.CheckAlign = ContentAlignment.MiddleCenter;
            // 선택된 행 강조를 위해서 콤보박스에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            chkAnd2.GotFocus += new EventHandler(chkAnd2_GotFocus);

            // Row에 UserData 를 정의하여 관리합니다.
            row.UserData = new object[] { conds, btnCond1, tbValue1, tbValue2 };

            // Row별 Control 들을 Dictionary 로 관리합니다.
            List<HostedControl> hostList = new List<HostedControl>();
            // Hosts bind the editors to columns 1 to 10 of row i in this order: turn step, type 1,
            // comparison 1, value 1, delta-t 1, And, type 2, comparison 2, value 2, delta-t 2.
            // Column 0 holds the row number.
            hostList.Add(new HostedControl(_CutoffListGrid, comboTurnStep, i, 1));
            hostList.Add(new HostedControl(_CutoffListGrid, cbCutOff1Type, i, 2));
            hostList.Add(new HostedControl(_CutoffListGrid, btnCond1, i, 3));
            hostList.Add(new HostedControl(_CutoffListGrid, tbValue1, i, 4));
            hostList.Add(new HostedControl(_CutoffListGrid, tbDeltat1, i, 5));
            hostList.Add(new HostedControl(_CutoffListGrid, chkAnd2, i, 6));
            hostList.Add(new HostedControl(_CutoffListGrid, cbCutOff2Type, i, 7));
            hostList.Add(new HostedControl(_CutoffListGrid, btnCond2, i, 8));
            hostList.Add(new HostedControl(_CutoffListGrid, tbValue2, i, 9));
            hostList.Add(new HostedControl(_CutoffListGrid, tbDeltat2, i, 10));
            // Dictionary.Add throws if the Row is already a key. Update clears the dictionary and
            // Delete removes a row's entry before the row is dropped.
            _RowCtrlDict.Add(row, hostList);

        }

        /// <summary>
        /// cbTurnStep의 SelectedIndex가 변경되었을 때 실행되는 이벤트입니다.
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void cbTurnStep_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 리스트뷰에 1줄 삽입합니다.
        /// </summary>
        /// <param name="item">항목</param>
        private void InsertRow(CutOffConds conds)
        {
            // Inserts the grid row at the selected position. InsertNew has already put conds into
            // the list at _SelIndex, so list and grid stay aligned. Numbers in column 0 below this
            // row are stale until ReorderIndex runs.
            Row row = _CutoffListGrid.Rows.Insert(_SelIndex + _CutoffListGrid.Rows.Fixed);

            // Because conds was inserted at _SelIndex, i equals the insertion point used above.
            int i = _CutOffCondsList.IndexOf(conds) + _CutoffListGrid.Rows.Fixed;
            row[0] = i;

            //Turn Step
            ComboBox comboTurnStep = new ComboBox();
            // Builds the same ten editors, with the same Tag layouts and host columns, as AddRow.
            comboTurnStep.Tag = new object[] { true, row, conds };
            comboTurnStep.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F);
            comboTurnStep.DropDownStyle = ComboBoxStyle.DropDownList;
            comboTurnStep.FlatStyle = FlatStyle.Popup;
            comboTurnStep.Items.AddRange(GetTurnStepList().ToArray());
            comboTurnStep.SelectionChangeCommitted += new EventHandler(cbTurnStep_SelectionChangeCommitted);
            comboTurnStep.SelectedItem = conds.TurnStep;
            comboTurnStep.DropDown += new EventHandler(cbTurnStep_DropDown);
            // 선택된 행 강조를 위해서 콤보박스에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            comboTurnStep.GotFocus += new EventHandler(ComboBox_GotFocus);

            //conditon1
            Button btnCond1 = new Button();
            btnCond1.Tag = new object[] { IsVisibleCondButton(conds.CutOff1.Type), row, conds };
            btnCond1.Font = new Font("Segoe UI Symbol", 8.25F);
            btnCond1.FlatStyle = FlatStyle.Flat;
            btnCond1.BackColor = SystemColors.Control;
            btnCond1.FlatAppearance.BorderColor = Color.LightGray;
            btnCond1.Text = string.Empty;
            btnCond1.BackgroundImage = conds.CutOff1.Condition == eCondition.MORETHAN ? Properties.Resources.morethan : Properties.Resources.lessthan;
            btnCond1.BackgroundImageLayout = ImageLayout.Zoom;
            btnCond1.Click += new EventHandler(btnCond1_Click);
            // 선택된 행 강조를 위해서 버튼에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            btnCond1.GotFocus += new EventHandler(Button_GotFocus);
            MultiTextBox tbValue1 = new MultiTextBox();
            tbValue1.Tag = new object[] { IsVisibleValueTextBox(conds.CutOff1.Type), row, conds };
            tbValue1.TextBoxType = GetValueTextBoxType(conds.CutOff1.Type);
            tbValue1.TimeValue = conds.CutOff1.TimeValue;
            tbValue1.DoubleValue = conds.CutOff1.Value;
            tbValue1.TextAlign = HorizontalAlignment.Center;
            tbValue1.ValueChanged += new EventHandler(tbValue1_ValueChanged);
            // 선택된 행 강조를 위해서 텍스트박스에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            tbValue1.Enter += new EventHandler(TextBox_Enter);

            MultiTextBox tbDeltat1 = new MultiTextBox();
            tbDeltat1.Tag = new object[] { IsVisibleDeltatTextBox(conds.CutOff1.Type), row, conds };
            tbDeltat1.TextBoxType = GetDeltatTextBoxType(conds.CutOff1.Type);
            tbDeltat1.TimeValue = conds.CutOff1.DeltaT;
            tbDeltat1.TextAlign = HorizontalAlignment.Center;
            tbDeltat1.ValueChanged += new EventHandler(tbDeltat1_ValueChanged);
            tbDeltat1.Enter += new EventHandler(TextBox_Enter);

            // Chosen before the type combos are built because both combos fill their items from it
            // and set SelectedItem from it.
            string[] typeArray = seStatic.unitQ == 0 ? seCommon.CutOffTypeString : seCommon.CutOffTypeStringEx;

            ComboBox cbCutoff1Type = new ComboBox();
            cbCutoff1Type.Tag = new object[] { true, row, conds, btnCond1, tbValue1, tbDeltat1 };
            cbCutoff1Type.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F);
            cbCutoff1Type.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCutoff1Type.FlatStyle = FlatStyle.Popup;
            cbCutoff1Type.Items.AddRange(typeArray);
            cbCutoff1Type.GotFocus += new EventHandler(ComboBox_GotFocus);
            cbCutoff1Type.SelectedIndexChanged += new EventHandler(cbType1_SelectedIndexChanged);
            cbCutoff1Type.SelectionChangeCommitted += new EventHandler(cbType1_SelectionChangeCommitted);
            // The enum value indexes the label array here too, so the array order must match
            // eCutoffType.
            cbCutoff1Type.SelectedItem = typeArray[(int)(conds.CutOff1.Type)];

            //Condition 2  Symbol
            Button btnCond2 = new Button();
            btnCond2.Tag = new object[] { conds.And2 & IsVisibleCondButton(conds.CutOff2.Type), row, conds };
            btnCond2.Font = new Font("Segoe UI Symbol", 8.25F);
            btnCond2.FlatStyle = FlatStyle.Flat;
            btnCond2.BackColor = SystemColors.Control;
            btnCond2.FlatAppearance.BorderColor = Color.LightGray;
            btnCond2.Text = string.Empty;
            btnCond2.BackgroundImage = conds.CutOff2.Condition == eCondition.MORETHAN ? Properties.Resources.morethan : Properties.Resources.lessthan;
            btnCond2.BackgroundImageLayout = ImageLayout.Zoom;
            btnCond2.Click += new EventHandler(btnCond2_Click);
            // 선택된 행 강조를 위해서 버튼에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            btnCond2.GotFocus += new EventHandler(Button_GotFocus);
            MultiTextBox tbValue2 = new MultiTextBox();
            tbValue2.Tag = new object[] { conds.And2 & IsVisibleValueTextBox(conds.CutOff2.Type), row, conds };
            tbValue2.TextBoxType = GetValueTextBoxType(conds.CutOff2.Type);
            tbValue2.TimeValue = conds.CutOff2.TimeValue;
            tbValue2.DoubleValue = conds.CutOff2.Value;
            tbValue2.TextAlign = HorizontalAlignment.Center;
            tbValue2.ValueChanged += new EventHandler(tbValue2_ValueChanged);
            // 선택된 행 강조를 위해서 텍스트박스에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            tbValue2.Enter += new EventHandler(TextBox_Enter);

            MultiTextBox tbDeltat2 = new MultiTextBox();
            tbDeltat2.Tag = new object[] { conds.And2 & IsVisibleDeltatTextBox(conds.CutOff2.Type), row, conds };
            tbDeltat2.TextBoxType = GetDeltatTextBoxType(conds.CutOff2.Type);
            tbDeltat2.TimeValue = conds.CutOff2.DeltaT;
            tbDeltat2.TextAlign = HorizontalAlignment.Center;
            tbDeltat2.ValueChanged += new EventHandler(tbDeltat2_ValueChanged);
            tbDeltat2.Enter += new EventHandler(TextBox_Enter);

            ComboBox cbCutoff2Type = new ComboBox();
            cbCutoff2Type.Tag = new object[] { conds.And2, row, conds, btnCond2, tbValue2, tbDeltat2 };
            cbCutoff2Type.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F);
            cbCutoff2Type.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCutoff2Type.FlatStyle = FlatStyle.Popup;
            cbCutoff2Type.Items.AddRange(typeArray);
            cbCutoff2Type.GotFocus += new EventHandler(ComboBox_GotFocus);
            cbCutoff2Type.SelectedIndexChanged += new EventHandler(cbType2_SelectedIndexChanged);
            cbCutoff2Type.SelectionChangeCommitted += new EventHandler(cbType2_SelectionChangeCommitted);
            cbCutoff2Type.SelectedItem = typeArray[(int)(conds.CutOff2.Type)];

            // And
            CheckBox chkAnd2 = new CheckBox();
            chkAnd2.Tag = new object[] { true, row, conds, cbCutoff2Type, btnCond2, tbValue2, tbDeltat2 };
            chkAnd2.AutoCheck = false;
            chkAnd2.Click += new EventHandler(chkAnd2_Click);
            chkAnd2.CheckedChanged += new EventHandler(chkAnd2_CheckedChanged);
            chkAnd2.Checked = conds.And2;
            chkAnd2.CheckAlign = ContentAlignment.MiddleCenter;
            // 선택된 행 강조를 위해서 콤보박스에 포커스가 왔을때 FlexGrid.Row 를 강조합니다.
            chkAnd2.GotFocus += new EventHandler(chkAnd2_GotFocus);

            // Row에 UserData 를 정의하여 관리합니다.
            row.UserData = new object[] { conds, btnCond1, tbValue1, tbValue2 };

            // Row별 Control 들을 Dictionary 로 관리합니다.
            List<HostedControl> hostList = new List<HostedControl>();
            hostList.Add(new HostedControl(_CutoffListGrid, comboTurnStep, i, 1));
            hostList.Add(new HostedControl(_CutoffListGrid, cbCutoff1Type, i, 2));
            hostList.Add(new HostedControl(_CutoffListGrid, btnCond1, i, 3));
            hostList.Add(new HostedControl(_CutoffListGrid, tbValue1, i, 4));
            hostList.Add(new HostedControl(_CutoffListGrid, tbDeltat1, i, 5));
            hostList.Add(new HostedControl(_CutoffListGrid, chkAnd2, i, 6));
            hostList.Add(new HostedControl(_CutoffListGrid, cbCutoff2Type, i, 7));
            hostList.Add(new HostedControl(_CutoffListGrid, btnCond2, i, 8));
            hostList.Add(new HostedControl(_CutoffListGrid, tbValue2, i, 9));
            hostList.Add(new HostedControl(_CutoffListGrid, tbDeltat2, i, 10));
            _RowCtrlDict.Add(row, hostList);

            // Update
            if (UpdateStep != null)
            {
                // Raised once the row is wired up. InsertNew raises UpdateStep again after
                // renumbering.
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// 컷오프조건 삭제합니다
        /// </summary>
        /// <returns>성공이면 True, 실패면 False</returns> 
        public bool Delete()
        {
            // Returns false without touching anything when no data row is selected or the
            // selection lies past the end of the list.
            if (_SelIndex < 0 || _SelIndex >= _CutOffCondsList.Count)
            {
                return false;
            }

            // List에서 삭제
            _CutOffCondsList.RemoveAt(_SelIndex);

            _CutoffListGrid.BeginUpdate();

            // Looks up the hosts by the grid's current Row, which SelChange keeps at _SelIndex
            // plus the fixed rows. The editors are taken out of the grid's Controls collection
            // before the row itself is deleted.
            List<HostedControl> hostList = _RowCtrlDict[_CutoffListGrid.Rows[_CutoffListGrid.Row]];
            for (int i = 0; i < hostList.Count; i++)
            {
                _CutoffListGrid.Controls.Remove(hostList[i]._Ctrl);
            }
            _RowCtrlDict.Remove(_CutoffListGrid.Rows[_CutoffListGrid.Row]);

            // FlexGrid에서 삭제
            _CutoffListGrid.RemoveItem(_SelIndex + _CutoffListGrid.Rows.Fixed);

            // Renumbers column 0 for the rows that moved up. With three conditions and _SelIndex
            // 1, list item 1 and grid row 2 are removed and the two remaining rows show 1 and 2.
            ReorderIndex();

            // Invalidate
            _CutoffListGrid.Invalidate();
            _CutoffListGrid.EndUpdate();

            // Update
            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }

            return true;
        }

        /// <summary>
        /// 체크박스의 포커스가 바뀌었을 때 Row 선택을 변경하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void chkAnd2_GotFocus(object sender, EventArgs e)
        {
            CheckBox comboBox = (CheckBox)sender;
            object[] tag = comboBox.Tag as object[];
            Row row = (Row)tag[1];

            // Moving the grid cursor to the editor's row raises SelChange, which updates
            // _SelIndex. Delete and InsertNew then act on the row the user is working in.
            _CutoffListGrid.Row = row.Index;
        }

        /// <summary>
        /// 텍스트박스의 포커스가 바뀌었을 때 Row 선택을 변경하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            MultiTextBox textBox = (MultiTextBox)sender;
            object[] tag = textBox.Tag as object[];
            Row row = (Row)tag[1];

            // Does the same row selection as chkAnd2_GotFocus, on Enter of the value and delta-t
            // boxes.
            _CutoffListGrid.Row = row.Index;
        }

        /// <summary>
        /// 텍스트박스의 포커스가 바뀌었을 때 Row 선택을 변경하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void tbValue1_Enter(object sender, EventArgs e)
        {
            MultiTextBox textBox = (MultiTextBox)sender;
            object[] tag = textBox.Tag as object[];
            Row row = (Row)tag[0];

            _CutoffListGrid.Row = row.Index;
        }

        /// <summary>
        /// 텍스트박스가 클릭되었을 때 Row 선택을 변경하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void tbValue1_Click(object sender, EventArgs e)
        {
            MultiTextBox textBox = (MultiTextBox)sender;
            object[] tag = textBox.Tag as object[];
            Row row = (Row)tag[0];

            _CutoffListGrid.Row = row.Index;
        }

        /// <summary>
        /// 텍스트박스에 진입했을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void MultiTextBox_Enter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 버튼의 포커스가 바뀌었을 때 Row 선택을 변경하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void Button_GotFocus(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            object[] tag = button.Tag as object[];
            Row row = (Row)tag[1];

            // Does the same row selection for the two comparison buttons.
            _CutoffListGrid.Row = row.Index;
        }

        /// <summary>
        /// 콤보박스의 포커스가 바뀌었을 때 Row 선택을 변경하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void ComboBox_GotFocus(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            object[] tag = comboBox.Tag as object[];
            Row row = (Row)tag[1];

            // Does the same row selection for the turn-step and type combos.
            _CutoffListGrid.Row = row.Index;
        }

        //==========================================================================
        #region [AddNew]

        /// <summary>
        /// 컷오프조건 추가를 합니다.
        /// </summary>
        /// <returns>성공이면 True, 실패면 False</returns> 
        public bool AddNew()
        {
            // Fails before Update has supplied a list.
            if (_CutOffCondsList == null)
            {
                return false;
            }

            // Caps the list at ten conditions. With ten already present, Count + 1 is 11 and
            // nothing is added.
            if (_CutOffCondsList.Count + 1 > 10)
            {
                return false;
            }

            CutOffConds conds = new CutOffConds(false);

            // List 에 추가
            _CutOffCondsList.Add(conds);
            // The condition is added to the list first, because AddRow derives the row number from
            // the item's list position.
            this.AddRow(conds);

            // Update
            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }

            return true;
        }

        #endregion
        //==========================================================================

        /// <summary>
        /// 컷오프조건 삽입을 합니다.
        /// </summary>
        /// <returns>성공이면 True, 실패면 False</returns> 
        public bool InsertNew()
        {
            if (_CutOffCondsList == null)
            {
                return false;
            }

            if (_CutOffCondsList.Count + 1 > 10)
            {
                return false;
            }

            // A row must be selected, since the new condition goes in front of it in both the list
            // and the grid.
            if (_SelIndex < 0)
            {
                return false;
            }

            CutOffConds conds = new CutOffConds(false);

            // List 에 추가
            _CutOffCondsList.Insert(_SelIndex, conds);
            // The list insert comes before InsertRow, which reads the new item's index and inserts
            // the grid row at the same position.
            this.InsertRow(conds);

            // Renumbers column 0 for the rows pushed down. Inserting at index 1 of three items
            // leaves grid rows 1 to 4 numbered 1 to 4.
            ReorderIndex();

            // Update
            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }

            return true;
        }

        /// <summary>
        /// 추가/삭제 후 컷오프리스트 인덱스 변경
        /// </summary>
        private void ReorderIndex()
        {
            // Writes each data row's own grid index into column 0, so numbering starts at the
            // fixed row count (1 with one header row) and has no gaps after inserts and deletes.
            for (int i = _CutoffListGrid.Rows.Fixed; i < _CutoffListGrid.Rows.Count; i++)
            {
                _CutoffListGrid.Rows[i][0] = i;
            }
        }

        /// <summary>
        /// TimeTextBox2의 Value 값이 변경했을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void tbDeltat2_ValueChanged(object sender, EventArgs e)
        {
            MultiTextBox txtDeltatT = (MultiTextBox)sender;
            object[] tag = (object[])txtDeltatT.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // Copies the box's time value into the second condition's DeltaT on every change,
            // whether or not And2 is on.
            cutoff.CutOff2.DeltaT = txtDeltatT.TimeValue;

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// NumericTextBox2의 Value 값이 변경했을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void tbValue2_ValueChanged(object sender, EventArgs e)
        {
            MultiTextBox txtValue = (MultiTextBox)sender;
            object[] tag = (object[])txtValue.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // TimeValue is always stored. Value is stored as typed, except for TOTAL_TIME with
            // unitQ 1, where it is divided by 3600; this reverses the display scaling in AddRow
            // and cbType2_SelectedIndexChanged.
            cutoff.CutOff2.TimeValue = txtValue.TimeValue;

            eCutoffType type = cutoff.CutOff2.Type;

            if (type == eCutoffType.TOTAL_TIME)
            {
                if (seStatic.unitQ == 0)
                {
                    cutoff.CutOff2.Value = txtValue.DoubleValue;
                }
                else
                {
                    cutoff.CutOff2.Value = txtValue.DoubleValue / 3600;
                }
            }
            else
            {
                cutoff.CutOff2.Value = txtValue.DoubleValue;
            }

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// 버튼2가 클릭되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void btnCond2_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            object[] tag = (object[])button.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // MORETHAN becomes LESSTHAN. Any other stored value, LESSTHAN included, becomes
            // MORETHAN.
            if (cutoff.CutOff2.Condition == eCondition.MORETHAN)
            {
                cutoff.CutOff2.Condition = eCondition.LESSTHAN;
            }
            else
            {
                cutoff.CutOff2.Condition = eCondition.MORETHAN;
            }

            // The image is set from the model after the toggle, not flipped on its own, so it
            // matches the stored condition.
            button.BackgroundImage = cutoff.CutOff2.Condition == eCondition.MORETHAN ? Properties.Resources.morethan : Properties.Resources.lessthan;

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// 앤드 버튼이 클릭되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void chkAnd2_Click(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            object[] tag = (object[])checkBox.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // Because AutoCheck is off, Checked still holds the pre-click state, so negating it
            // gives the new And2. Setting Checked next raises CheckedChanged, which re-flags the
            // condition-2 editors.
            cutoff.And2 = !checkBox.Checked;

            checkBox.Checked = cutoff.And2;

            // 값이 변경될 때 마다 발생하는 이벤트입니다.
            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// 앤드 체크가 변경되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void chkAnd2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            object[] tag = (object[])checkBox.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];
            // Slots 3 to 6 are the condition-2 type combo, comparison button, value box and
            // delta-t box, placed there by AddRow or InsertRow.
            ComboBox comboBox = (ComboBox)tag[3];
            Button button1 = (Button)tag[4];
            MultiTextBox tbValue = (MultiTextBox)tag[5];
            MultiTextBox tbDeltat = (MultiTextBox)tag[6];

            ((object[])comboBox.Tag)[0] = cutoff.And2;
            ((object[])button1.Tag)[0] = cutoff.And2 & IsVisibleCondButton(cutoff.CutOff2.Type);
            ((object[])tbValue.Tag)[0] = cutoff.And2 & IsVisibleValueTextBox(cutoff.CutOff2.Type);
            ((object[])tbDeltat.Tag)[0] = cutoff.And2 & IsVisibleDeltatTextBox(cutoff.CutOff2.Type);

            // The repaint this causes re-runs UpdatePosition for every host after the flags have
            // changed.
            _CutoffListGrid.Invalidate();
        }

        /// <summary>
        /// TimeTextBox1의 Value 값이 변경했을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void tbDeltat1_ValueChanged(object sender, EventArgs e)
        {
            MultiTextBox txtDeltatT = (MultiTextBox)sender;
            object[] tag = (object[])txtDeltatT.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // Stores the first condition's delta-t from the box's time value on every change.
            cutoff.CutOff1.DeltaT = txtDeltatT.TimeValue;

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// NumericTextBox1의 Value 값이 변경했을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void tbValue1_ValueChanged(object sender, EventArgs e)
        {
            MultiTextBox txtValue = (MultiTextBox)sender;
            object[] tag = (object[])txtValue.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // Mirrors tbValue2_ValueChanged for the first condition. With unitQ 1 and TOTAL_TIME,
            // an entry of 1800 stores a Value of 0.5.
            cutoff.CutOff1.TimeValue = txtValue.TimeValue;

            eCutoffType type = cutoff.CutOff1.Type;

            if (type == eCutoffType.TOTAL_TIME)
            {
                if (seStatic.unitQ == 0)
                {
                    cutoff.CutOff1.Value = txtValue.DoubleValue;
                }
                else
                {
                    cutoff.CutOff1.Value = txtValue.DoubleValue / 3600;
                }
            }
            else
            {
                cutoff.CutOff1.Value = txtValue.DoubleValue;
            }

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// 버튼1이 클릭되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void btnCond1_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            object[] tag = (object[])button.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // The same two-way toggle as btnCond2_Click: only MORETHAN becomes LESSTHAN, and
            // everything else becomes MORETHAN.
            if (cutoff.CutOff1.Condition == eCondition.MORETHAN)
            {
                cutoff.CutOff1.Condition = eCondition.LESSTHAN;
            }
            else
            {
                cutoff.CutOff1.Condition = eCondition.MORETHAN;
            }

            button.BackgroundImage = cutoff.CutOff1.Condition == eCondition.MORETHAN ? Properties.Resources.morethan : Properties.Resources.lessthan;

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// 스텝 변경 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void cbTurnStep_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            object[] tag = (object[])comboBox.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // Only user picks reach this handler. The stored string is whatever the combo
            // displays: one of the fixed TurnStepString entries or a step name from
            // GetTurnStepList.
            cutoff.TurnStep = (string)comboBox.SelectedItem;

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// Type1이 변경되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void cbType1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            object[] tag = (object[])comboBox.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // SelectedIndex is cast straight to eCutoffType, which relies on the label arrays
            // following enum order.
            cutoff.CutOff1.Type = (eCutoffType)comboBox.SelectedIndex;
            cbType1_SelectedIndexChanged(sender, e);

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// Type1이 변경되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void cbType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            object[] tag = (object[])comboBox.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];
            Button button1 = (Button)tag[3];
            MultiTextBox tbValue = (MultiTextBox)tag[4];
            MultiTextBox tbDeltat = (MultiTextBox)tag[5];

            // This handler reads the model's type, not the combo's. On a user change it runs
            // before SelectionChangeCommitted stores the new type, so it applies the old type.
            // SelectionChangeCommitted then calls it again to apply the new type.
            tbValue.TextBoxType = GetValueTextBoxType(cutoff.CutOff1.Type);
            tbDeltat.TextBoxType = GetDeltatTextBoxType(cutoff.CutOff1.Type);
            // GetCondText returns null for NONE and COMM, which clears the button image. Other
            // types show the stored comparison.
            button1.BackgroundImage = GetCondText(cutoff.CutOff1.Type, cutoff.CutOff1.Condition);

            // trick
            ((object[])button1.Tag)[0] = IsVisibleCondButton(cutoff.CutOff1.Type);
            ((object[])tbValue.Tag)[0] = IsVisibleValueTextBox(cutoff.CutOff1.Type);
            ((object[])tbDeltat.Tag)[0] = IsVisibleDeltatTextBox(cutoff.CutOff1.Type);

            // valueTextBox
            if (cutoff.CutOff1.Type == eCutoffType.TOTAL_TIME && seStatic.unitQ == 1)
            {
                // Shows the stored Value with the scaling for the current type. Switching a value
                // of 2 to TOTAL_TIME with unitQ 1 shows 7200; switching to another type shows 2
                // again.
                tbValue.DoubleValue = cutoff.CutOff1.Value * 3600;
            }
            else
            {
                tbValue.DoubleValue = cutoff.CutOff1.Value;
            }

            // Invalidate triggers a repaint, and the Paint handler repositions the hosts after
            // their Tag flags were rewritten above.
            _CutoffListGrid.Invalidate();
        }

        /// <summary>
        /// Type2이 변경되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void cbType2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            object[] tag = (object[])comboBox.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];

            // Uses the same index-to-enum mapping as type 1, applied to the second condition.
            cutoff.CutOff2.Type = (eCutoffType)comboBox.SelectedIndex;
            cbType2_SelectedIndexChanged(sender, e);

            if (UpdateStep != null)
            {
                UpdateStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// Type2이 변경되었을 때 동작하는 Event Handler
        /// </summary>
        /// <param name="sender">이벤트 발생자</param>
        /// <param name="e">이벤트 핸들러</param>
        private void cbType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            object[] tag = (object[])comboBox.Tag;
            CutOffConds cutoff = (CutOffConds)tag[2];
            Button button1 = (Button)tag[3];
            MultiTextBox tbValue = (MultiTextBox)tag[4];
            MultiTextBox tbDeltat = (MultiTextBox)tag[5];

            // Also reads the type from the model, so on a user change it runs twice: once with the
            // old type, then from cbType2_SelectionChangeCommitted with the new one.
            tbValue.TextBoxType = GetValueTextBoxType(cutoff.CutOff2.Type);
            tbDeltat.TextBoxType = GetDeltatTextBoxType(cutoff.CutOff2.Type);
            // The button image follows the type even when And2 is off. The flags set next are the
            // ones that also test And2.
            button1.BackgroundImage = GetCondText(cutoff.CutOff2.Type, cutoff.CutOff2.Condition);

            // trick
            ((object[])button1.Tag)[0] = cutoff.And2 & IsVisibleCondButton(cutoff.CutOff2.Type);
            ((object[])tbValue.Tag)[0] = cutoff.And2 & IsVisibleValueTextBox(cutoff.CutOff2.Type);
            ((object[])tbDeltat.Tag)[0] = cutoff.And2 & IsVisibleDeltatTextBox(cutoff.CutOff2.Type);

            // valueTextBox
            if (cutoff.CutOff2.Type == eCutoffType.TOTAL_TIME && seStatic.unitQ == 1)
            {
                // As for condition 1, unitQ 1 with TOTAL_TIME displays Value multiplied by 3600.
                tbValue.DoubleValue = cutoff.CutOff2.Value * 3600;
            }
            else
            {
                tbValue.DoubleValue = cutoff.CutOff2.Value;
            }

            _CutoffListGrid.Invalidate();
        }


        /// <summary>
        /// 버튼 Enable
        /// </summary>
        /// <param name="type">조건 타입</param>
        /// <returns>Enable이면 True, Disable이면 False</returns> 
        private bool IsVisibleCondButton(eCutoffType type)
        {
            bool ret = false;
            // Only NONE and COMM give false. Any other value falls to the default branch and gives
            // true.
            switch (type)
            {
                case eCutoffType.NONE:
                case eCutoffType.COMM:
                    ret = false;
                    break;
                default:
                    ret = true;
                    break;
            }

            return ret;
        }


        /// <summary>
        /// 조건표현 텍스트
        /// </summary>
        /// <param name="type">조건 타입</param>
        /// <param name="cond">조건</param>
        /// <returns>결과</returns> 
        private Image GetCondText(eCutoffType type, eCondition cond)
        {
            Image ret = null;
            // Returns null for NONE and COMM. For any other type, MORETHAN maps to the morethan
            // image and every other condition to lessthan.
            switch (type)
            {
                case eCutoffType.NONE:
                case eCutoffType.COMM:
                    ret = null;
                    break;
                default:
                    ret = cond == eCondition.MORETHAN ? Properties.Resources.morethan : Properties.Resources.lessthan;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ValueTextBox Type
        /// </summary>
        /// <param name="type">조건 타입</param>
        /// <returns>결과</returns> 
        private MultiTextBox.eTextBoxType GetValueTextBoxType(eCutoffType type)
        {
            MultiTextBox.eTextBoxType ret = MultiTextBox.eTextBoxType.SCIENTIFIC;
            // P_AMPERE, P_VOLTAGE and STEP_TIME get TIMEHHMMSS. Every other type, NONE and COMM
            // included, gets SCIENTIFIC.
            switch (type)
            {
                case eCutoffType.P_AMPERE:
                case eCutoffType.P_VOLTAGE:
                case eCutoffType.STEP_TIME:
                    ret = MultiTextBox.eTextBoxType.TIMEHHMMSS;
                    break;
                default:
                    ret = MultiTextBox.eTextBoxType.SCIENTIFIC;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ValueTextBox Enable
        /// </summary>
        /// <param name="type">조건 타입</param>
        /// <returns>Enable이면 True, Disable이면 False</returns> 
        private bool IsVisibleValueTextBox(eCutoffType type)
        {
            bool ret = true;
            // Matches IsVisibleCondButton: false for NONE and COMM, true otherwise.
            switch (type)
            {
                case eCutoffType.NONE:
                case eCutoffType.COMM:
                    ret = false;
                    break;
                default:
                    ret = true;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// DeltatTextBox Type
        /// </summary>
        /// <param name="type">조건 타입</param>
        /// <returns>결과</returns> 
        private MultiTextBox.eTextBoxType GetDeltatTextBoxType(eCutoffType type)
        {
            MultiTextBox.eTextBoxType ret = MultiTextBox.eTextBoxType.TIMEHHMMSS;
            // Every branch returns TIMEHHMMSS, so the result is the same for every type.
            switch (type)
            {
                case eCutoffType.DELTAVPRE:
                case eCutoffType.DELTAVPOS:
                case eCutoffType.DELTAAPRE:
                case eCutoffType.DELTAAPOS:
                    ret = MultiTextBox.eTextBoxType.TIMEHHMMSS;
                    break;
                default:
                    ret = MultiTextBox.eTextBoxType.TIMEHHMMSS;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// DeltatTextBox Enable
        /// </summary>
        /// <param name="type">조건 타입</param>
        /// <returns>Enable이면 True, Disable이면 False</returns> 
        private bool IsVisibleDeltatTextBox(eCutoffType type)
        {
            bool ret = false;
            // True only for DELTAVPRE, DELTAVPOS, DELTAAPRE and DELTAAPOS. All other types give
            // false.
            switch (type)
            {
                case eCutoffType.DELTAVPRE:
                case eCutoffType.DELTAVPOS:
                case eCutoffType.DELTAAPRE:
                case eCutoffType.DELTAAPOS:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Turn Step 리스트를 불러옵니다.
        /// </summary>
        /// <returns>Turn Step 리스트의 복사본</returns>
        private List<string> GetTurnStepList()
        {
            // Builds a new list on each call, so a combo can clear and refill its items without
            // sharing state. Fixed entries from seCommon.TurnStepString come first, then each
            // step's Name in _StepList order. Duplicate names appear as separate entries.
            List<string> ret = new List<string>();

            ret.AddRange(seCommon.TurnStepString);

            // Needs _StepList from Update. Before that it is null and reading Count throws.
            for (int i = 0; i < _StepList.Count; i++)
            {
                ret.Add(_StepList[i].Name);
            }

            return ret;
        }
    }


}
