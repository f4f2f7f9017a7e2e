/*
 * Edits a CC/CC cycle schedule in a dialog and saves it as one SeqData inside a SeqDataSet file.
 * Each grid row under the header owns a BatCycle. Selecting a row copies that cycle into the edit
 * controls through UpdateCycle. Each edit handler then writes one field straight back into the
 * selected row's cycle and redraws that row. The form-wide settings (first step, half cycle,
 * capacity, weight, rest) reach the data only through UpdateControl. SaveSchedule calls
 * UpdateControl(true), which rebuilds the TechCCCC cycle list from the grid rows, then derives
 * SchData and writes the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using CommonLib;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;

using ScheduleEditor.CommClass;
using ScheduleEditor.Properties;


namespace ScheduleEditor.TechForm.Energy
{
    /// <summary>
    /// Dialog for a CC/CC cycle schedule. Each grid row below the header carries one BatCycle in
    /// its UserData. The edit controls below the grid always show and write the cycle of the
    /// selected row.
    /// </summary>
    public class FormCCCCTest : FormScheduleBase
    {
        #region 変数・プロパティ

        /// <summary>
        /// This is a reference to the copied row's own BatCycle, not a copy. Later edits to that
        /// row are visible here until a paste clones it.
        /// </summary>
        private BatCycle _CopyCycle = null;

        /// <summary>
        /// Holds the text a box had when it got focus. tbRepetition goes back to this text when the
        /// input is not a positive integer.
        /// </summary>
        private string _TextBoxBackup = string.Empty;

        /// <summary>
        /// Container for designer components. InitializeComponent here does not assign it, and
        /// Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新規作成用のコンストラクタ
        /// </summary>
        /// <param name="langidx"></param>
        /// <param name="rngitemset"></param>
        /// <param name="canapply"></param>
        public FormCCCCTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            // Builds every child control. It must come first, because every line below that
            // touches a control or calls SetLanguage needs those controls to exist.
            InitializeComponent();

            // The caption is put into the save dialog title and the file filter, so set it before
            // the two string.Format calls.
            _Caption = "CC/CC";
            // Resources.SaveFileDlgCaption is a format string, and the caption is inserted at its
            // {0} placeholder.
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            // The extension keeps its leading dot. The name proposal below removes the dot with
            // Remove(0, 1), so ".cct" becomes "cct" there.
            _FileExt = ".cct";
            // The filter format receives the caption as argument 0 and the extension as argument
            // 1.
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
            // The sequence type is copied into SeqData.Type when SaveSchedule builds the file.
            _SeqType = eSeqType.CYCLE;
            // A new file starts with a fresh TestReport and TechCCCC. The two seCommon init calls
            // below then fill them, so both objects have to exist before those calls.
            _TestReport = new TestReport();
            _TechData = new TechCCCC();
            seCommon.InitTestReport(_TestReport);
            seCommon.InitTechCCCC((TechCCCC)_TechData);
            // Proposes a free name in the schedule folder built from the extension without its
            // dot, e.g. "<schFolder>\cct" with ".cct".
            FileName = CoFile.GetAvailableFileName(
                string.Format("{0}\\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);
            // Called last, after the caption and file fields are set.
            SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// モード変更時用のコンストラクタ
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="seqData"></param>
        /// <param name="langidx"></param>
        /// <param name="rngitemset"></param>
        /// <param name="canapply"></param>
        /// <param name="modifymode"></param>
        /// <param name="viewmode"></param>
        /// <param name="channel"></param>
        public FormCCCCTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset,
            bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            // This constructor takes its data from the passed SeqData through the base class. For
            // that reason it does not create or init a TestReport or TechCCCC as the new-file
            // constructor does.
            InitializeComponent();

            _Caption = "CC/CC";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".cct";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = eSeqType.CYCLE;
            // No FileName is proposed here; the filename argument was already handed to the base
            // constructor.
            SetLanguage(langidx, canapply);
        }

        #endregion

        #region 共通オーバーライド

        /// <summary>
        /// 言語切り替え時に呼び出される
        /// </summary>
        /// <param name="applyvisible">[適用]ボタン エリアを表示/不表示</param>
        public override void SetChildLanguage(bool applyvisible)
        {
            // CoCulture.SetLanguage resets the form text from resources, so the current title is
            // saved first and put back afterwards.
            string t;
            t = Text;
            // The language switch reapplies the resource texts to this form's controls, using the
            // index kept in _LanguageIndex.
            CoCulture.SetLanguage<FormCCCCTest>(this, _LanguageIndex);
            Text = t;

            // applyvisible only shows or hides the channel-apply group. Whether its controls are
            // enabled is set separately in SetViewMode.
            this.gbApplyChannel.Visible = applyvisible;

        }

        /// <summary>
        /// 変更モード時のコントロール設定
        /// </summary>
        protected override void SetModifyMode()
        {
            // In modify mode the cycle list's structure is locked: there is no loading, save-as,
            // adding, deleting or pasting. Values in the existing cycles can still be edited.
            this.btnLoad.Enabled = false;
            this.btnSaveAs.Enabled = false;
            // The three rest check boxes are locked, but their time boxes are not. When a rest is
            // on, its time can still be changed while the rest cannot be switched off. The cap,
            // limit and sampling check boxes stay usable.
            this.cbFirstStep.Enabled = false;
            chkRestEnable.Enabled = false;
            btnAppend.Enabled = false;
            btnDelete.Enabled = false;
            btnCopy.Enabled = false;
            btnPaste.Enabled = false;
            chkDischgRestEnable.Enabled = false;
            chkChgRestEnable.Enabled = false;
        }

        /// <summary>
        /// 閲覧モード時のコントロール設定
        /// </summary>
        protected override void SetViewMode()
        {
            // View mode disables every input, the capacity and weight included, so nothing can
            // change the data.
            this.btnLoad.Enabled = false;
            // Save is disabled only here in view mode. Modify mode still allows saving under the
            // same name.
            this.btnSave.Enabled = false;
            this.btnSaveAs.Enabled = false;
            // Disabling gbApplyChannel blocks applying the schedule to other channels while
            // viewing.
            this.gbApplyChannel.Enabled = false;
            this.cbFirstStep.Enabled = false;
            //標準化ウィザードでの誤動作防止
            this.tbCapacity.Enabled = false;
            this.tbWeight.Enabled = false;
            this.chkRestEnable.Enabled = false;
            this.tbRestTime.Enabled = false;
            this.btnAppend.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnCopy.Enabled = false;
            this.btnPaste.Enabled = false;
            // A disabled group box disables every control inside it, including tbRepetition and
            // all per-cycle fields. The grid itself sits outside gbCycInfor and stays enabled, so
            // rows can still be selected and viewed.
            this.gbCycInfor.Enabled = false;
        }

        /// <summary>
        /// 時間テキストボックスの単位時間を初期化する
        /// </summary>
        private void InitTimeText()
        {
            // Sets every time box to UnitTime 0. This overrides the designer's 0.005 on
            // tbSampTimeValue, tbDischgRestTime and tbChgRestTime.
            tbRestTime.UnitTime = 0;
            tbDischgLimitTime.UnitTime = 0;
            tbDischgRestTime.UnitTime = 0;
            tbChgLimitTime.UnitTime = 0;
            tbChgRestTime.UnitTime = 0;
            tbSampTimeValue.UnitTime = 0;
            tbSampDvDtValue2.UnitTime = 0;
            tbSampDiDtValue2.UnitTime = 0;
        }

        /// <summary>
        /// Fills the three combo boxes. UpdateCycle selects cbDischg and cbChg by item text taken
        /// from the same ChargeTypeString table, so these items must be present for that selection
        /// to find a match.
        /// </summary>
        protected override void InitControl()
        {
            // The time boxes are reset before any data is loaded into them.
            InitTimeText();
            // The order of the items is the order of the eFirstStep values, because UpdateControl
            // casts SelectedIndex straight to the enum.
            cbFirstStep.Items.Add(Resources.Charging);
            // Charging gets index 0 and Discharging gets index 1.
            cbFirstStep.Items.Add(Resources.Discharging);
            // The combo items are column 0 of ChargeTypeString in row order. The row index is
            // therefore both the eChargeType value and the SelectedIndex.
            for (int ii = 0; ii < seCommon.ChargeTypeString.GetLength(0); ii++)
            {
                cbDischg.Items.Add(seCommon.ChargeTypeString[ii, 0]);
            }
            // cbChg gets the same list in the same order, so an index means the same charge type
            // in both combo boxes.
            for (int ii = 0; ii < seCommon.ChargeTypeString.GetLength(0); ii++)
            {
                cbChg.Items.Add(seCommon.ChargeTypeString[ii, 0]);
            }
        }

        /// <summary>
        /// update true copies the controls into the data; false loads the data into the controls.
        /// The cycle list follows in the same direction.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            // The cast throws if _TechData holds a type other than TechCCCC.
            TechCCCC td = (TechCCCC)_TechData;
            if (update)
            {
                // With the item order from InitControl, index 0 gives the enum value 0 and index 1
                // gives the value 1.
                td.FirstStep = (TechCCCC.eFirstStep)(byte)cbFirstStep.SelectedIndex;
                td.HalfCycle = chkHalfCycle.Checked;
                // The box shows capacity in units 1000 times the stored ones. For example, 2500
                // typed is stored as 2.5, and line 191 turns it back into 2500.
                _TestReport.CellCapacity = tbCapacity.Value / 1000;
                // Weight is stored exactly as typed, with no scaling.
                _TestReport.CellWeight = tbWeight.Value;
                td.RestEnable = chkRestEnable.Checked;
                // RestTime is stored whether or not RestEnable is checked, so a rest time survives
                // being switched off and on again.
                td.RestTime = tbRestTime.Value;
            }
            else
            {
                // The reverse of the save cast. A FirstStep value equal to or above the item count
                // would make the SelectedIndex setter throw.
                cbFirstStep.SelectedIndex = (int)td.FirstStep;
                chkHalfCycle.Checked = td.HalfCycle;
                // Multiplying by 1000 restores the display scale: a stored 2.5 shows as 2500.
                tbCapacity.Value = _TestReport.CellCapacity * 1000;
                tbWeight.Value = _TestReport.CellWeight;
                chkRestEnable.Checked = td.RestEnable;
                tbRestTime.Value = td.RestTime;
            }
            // This must run after the fields above, because SaveSchedule relies on one call to
            // UpdateControl(true) to capture everything.
            UpdateCycleList(td.CycleList, update);
        }

        /// <summary>
        /// Row 0 is the header, so cycles live in rows 1..Count-1. The list order is the grid
        /// order.
        /// </summary>
        private void UpdateCycleList(List<BatCycle> batcycle, bool update = true)
        {
            // Save direction: the grid is the source and the list is the target.
            if (update)
            {
                // Rebuilt from scratch each time. The list ends up holding the same BatCycle
                // objects as the grid rows, not copies.
                batcycle.Clear();
                // Starts at 1 to skip the header row, so n cycle rows give a list of n cycles.
                for (int ii = 1; ii < c1FlexGridCycList.Rows.Count; ii++)
                {
                    // Every non-header row is created by AddCycle or refilled by paste, and both
                    // store a BatCycle, so the cast holds for rows made in this class.
                    BatCycle cycle = (BatCycle)c1FlexGridCycList.Rows[ii].UserData;
                    batcycle.Add(cycle);
                }
            }
            else
            {
                DeleteAllCycle();
                // BeginUpdate/EndUpdate stop the grid from repainting while rows are rebuilt one
                // by one.
                c1FlexGridCycList.BeginUpdate();
                DeleteAllCycle();
                for (int ii = 0; ii < batcycle.Count; ii++)
                {
                    // AddCycle stores the list's own object in the row. Later edits through the
                    // grid therefore change the cycles that td.CycleList already references.
                    AddCycle(batcycle[ii]);
                }
                // Selecting the first cycle makes SelChange load its values into the edit
                // controls. With an empty list the header stays selected and the controls keep
                // their old values.
                if (c1FlexGridCycList.Rows.Count > 1)
                {
                    c1FlexGridCycList.Row = 1;
                }
                c1FlexGridCycList.EndUpdate();
            }
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// Appends at the end with a new BatCycle, which carries whatever defaults its constructor
        /// sets.
        /// </summary>
        private void btnAppend_Click(object sender, EventArgs e)
        {
            // AddCycle returns the new row's index. Selecting it shows the fresh cycle's defaults
            // in the edit controls.
            c1FlexGridCycList.Row = AddCycle(new BatCycle());

            // Changed is called once the row exists, as the other editing handlers do.
            Changed();
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Row 0 is the header and -1 means no selection. Only real cycle rows can be removed.
            if (c1FlexGridCycList.Row > 0)
            {
                // Only the grid row is removed. td.CycleList still holds the cycle until the next
                // UpdateControl(true) rebuilds the list from the grid at save.
                c1FlexGridCycList.Rows.Remove(c1FlexGridCycList.Row);
                Changed();
            }
        }

        /// <summary>
        /// サイクルリスト　選択変更
        /// </summary>
        private void c1FlexGridCycList_SelChange(object sender, EventArgs e)
        {
            // A selection on the header row, or on a row whose UserData is not a BatCycle, leaves
            // the edit controls untouched.
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                if (row.UserData != null && row.UserData is BatCycle)
                {
                    BatCycle cycle = (BatCycle)row.UserData;
                    UpdateCycle(cycle);
                }
            }
        }

        /// <summary>
        /// テキストボックス　フォーカス取得時に入力前の値を退避する
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            // The cast relies on tbRepetition being the only control that InitializeComponent
            // wires to this handler.
            TextBox tb = (TextBox)sender;
            _TextBoxBackup = tb.Text;
        }

        /// <summary>
        /// サイクルリスト-[繰返し回数]　値変更
        /// </summary>
        private void tbRepetition_Leave(object sender, EventArgs e)
        {
            // After Return has committed a value, leaving the box parses the same text again and
            // writes the same count a second time.
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                // The selected row is a cycle row because of the guard above, so its UserData
                // holds a BatCycle.
                BatCycle cycle = (BatCycle)row.UserData;
                int val;
                // Only integers greater than zero are accepted as a repeat count. Text that does
                // not parse, or is zero or negative, goes back to what it was on focus.
                if (Int32.TryParse(tbRepetition.Text, out val))
                {
                    // For example, "0" or "-3" is refused and the old text comes back, while "12"
                    // sets CycCnt to 12.
                    if (val > 0)
                    {
                        cycle.CycCnt = val;
                        // Writes back the parsed form, so for example "007" becomes "7".
                        tbRepetition.Text = val.ToString();
                        // RefreshRow writes the new count into column 3 of the row.
                        RefreshRow(row);
                        // In this handler Changed runs only when a count was accepted.
                        Changed();
                    }
                    else
                    {
                        tbRepetition.Text = _TextBoxBackup;
                    }
                }
                else
                {
                    tbRepetition.Text = _TextBoxBackup;
                }
            }
        }

        /// <summary>
        /// サイクルリスト-[繰返し回数]　値変更
        /// </summary>
        private void tbRepetition_KeyUp(object sender, KeyEventArgs e)
        {
            // Return commits the count the same way leaving the box does, without waiting for
            // focus to move.
            if (e.KeyCode == Keys.Return && c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                int val;
                // Same parse-and-check as tbRepetition_Leave, triggered by releasing the Return
                // key.
                if (Int32.TryParse(tbRepetition.Text, out val))
                {
                    if (val > 0)
                    {
                        cycle.CycCnt = val;
                        tbRepetition.Text = val.ToString();
                        // Column 3 of the selected row now shows the accepted count.
                        RefreshRow(row);
                    }
                    else
                    {
                        tbRepetition.Text = _TextBoxBackup;
                    }
                }
                else
                {
                    tbRepetition.Text = _TextBoxBackup;
                }
                // Here Changed runs after every Return, whether the count was accepted or the old
                // text was restored.
                Changed();
            }
        }

        /// <summary>
        /// サイクルリスト-[コピー]　クリック
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                // Copy only remembers the selected row's cycle object; no grid row is changed.
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                // Pasting needs a source, so the Paste button is enabled only once something has
                // been copied.
                _CopyCycle = (BatCycle)row.UserData;
                btnPaste.Enabled = true;
            }
        }

        /// <summary>
        /// サイクルリスト-[ペースト]　クリック
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                // Paste needs a cycle row as its target; with the header or nothing selected it
                // does nothing.
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                // The clone gives the target row its own BatCycle, so edits to either row do not
                // show in the other. Paste replaces the selected row's cycle; it does not insert a
                // new row.
                BatCycle cycle = CoSerialize.Clone<BatCycle>(_CopyCycle);
                // The row's previous BatCycle is dropped from the grid, and UpdateCycleList(true)
                // will collect the clone in its place. Example: copy row 2, paste on row 5, and
                // row 5 now holds a separate copy of row 2's values as they were at paste time.
                row.UserData = cycle;
                // Columns 1–3 are redrawn from the clone; the ID in column 0 stays as it was.
                RefreshRow(row);
                // Reloads the edit controls, because they still show the replaced cycle.
                UpdateCycle(cycle);
                // The paste counts as an edit, like any other change to a cycle.
                Changed();
            }
        }

        /// <summary>
        /// スケジュールのセーブ
        /// </summary>
        protected override bool SaveSchedule()
        {
            try
            {
                // Pulls the current control values into _TechData and _TestReport before they are
                // saved.
                UpdateControl(true);   // 入力された値で最新のものに更新。

                //スケジュールデータの作成
                SeqData seqdata = new SeqData();
                // The report, type and technique data come from the form's fields as updated just
                // above.
                seqdata.Report = _TestReport;
                seqdata.Type = _SeqType;
                seqdata.TechData = _TechData;
                // SchData is derived from TechCCCC at save time, so it always matches the cycle
                // list as it is now.
                seqdata.SchData = TechCCCC.ConvertToSchData((TechCCCC)_TechData);

                //ファイルの作成
                SeqDataSet seqset = new SeqDataSet(FileName, _RangeItemSet);
                seqset.SeqDataList.Add(seqdata);
                // A false result from Save and an exception both return false with _LastErrMsg
                // set. In the exception case the message starts with the exception text.
                if (!SeqDataSet.Save(FileName, seqset))
                {
                    // When Save returns false without throwing, the message is the resource text
                    // alone.
                    _LastErrMsg = Resources.Save_Error;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Example: an exception with the message "X" gives "[X] : " followed by the
                // Save_Error text.
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Resources.Save_Error);
                return false;
            }

            // true is reached only when Save returned true and nothing threw.
            return true;
        }

        /// <summary>
        /// Keeps removing row 1 until only the header row (row 0) is left.
        /// </summary>
        private void DeleteAllCycle()
        {
            while (c1FlexGridCycList.Rows.Count > 1)
            {
                // Always removing index 1 moves the next cycle into index 1. With three cycle rows
                // the loop runs three times, and Count goes 4, 3, 2, 1.
                c1FlexGridCycList.Rows.Remove(1);
            }
        }

        private void chkRestEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables the time box. RestEnable reaches _TechData at save through
            // UpdateControl, and chkRestEnable's Click goes to Data_Changed.
            tbRestTime.Enabled = chkRestEnable.Checked;
        }

        private void cbDischg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Column 1 of ChargeTypeString holds the unit label that goes with the mode name in
            // column 0.
            lblDischgUnit.Text = seCommon.ChargeTypeString[cbDischg.SelectedIndex, 1];
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by a user choice, not by setting SelectedItem in
        /// UpdateCycle. Loading a row therefore never writes back to the cycle.
        /// </summary>
        private void cbDischg_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Choosing the third item, for example, stores the enum value 2 as the discharge
                // type.
                cycle.DisCharging.ChargeType = (eChargeType)(byte)cbDischg.SelectedIndex;
                // Column 1 is rebuilt from DisCharging.ToString(), so the discharge summary
                // follows the new type.
                RefreshRow(row);
                Changed();
            }
        }

        /// <summary>
        /// CheckedChanged only toggles the matching input. The cycle is written only from the Click
        /// handler, which is raised by the user but not when UpdateCycle sets Checked. The other
        /// check box pairs follow the same split.
        /// </summary>
        private void chkDischgLimitTimeEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbDischgLimitTime.Enabled = chkDischgLimitTimeEnable.Checked;
        }

        private void chkDischgLimitTimeEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // WinForms toggles Checked before it raises Click, so the stored flag equals the
                // box's new state.
                cycle.DisCharging.LimitTimeEnable = chkDischgLimitTimeEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkDischgRestEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the discharge rest time box to match its check box.
            tbDischgRestTime.Enabled = chkDischgRestEnable.Checked;
        }

        private void chkDischgRestEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Only the flag changes; the rest time stored in the cycle is kept while the rest
                // is switched off.
                cycle.DisCharging.RestEnable = chkDischgRestEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void cbChg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same lookup as for discharge: column 1 of the chosen type's row gives the charge
            // unit label.
            lblChgUnit.Text = seCommon.ChargeTypeString[cbChg.SelectedIndex, 1];
        }

        private void cbChg_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // The charge half uses the same index-to-enum mapping as discharge.
                cycle.Charging.ChargeType = (eChargeType)(byte)cbChg.SelectedIndex;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkChgRestEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the charge rest time box to match its check box.
            tbChgRestTime.Enabled = chkChgRestEnable.Checked;
        }

        private void chkChgRestEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Only the charge rest flag is written; RestTime in the cycle stays as it was.
                cycle.Charging.RestEnable = chkChgRestEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkChgLimitMinusdVEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts this box checked, but UpdateCycle overwrites it with the loaded
            // cycle's flag.
            tbChgLimitMinusdV.Enabled = chkChgLimitMinusdVEnable.Checked;
        }

        private void chkChgLimitMinusdVEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the charge -dV limit flag into the selected cycle's Charging part.
                cycle.Charging.LimitMinusdVEnable = chkChgLimitMinusdVEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkChgLimitTempEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The designer also starts this box checked; loading a row replaces that state with
            // the cycle's LimitTempEnable.
            tbChgLimitTemp.Enabled = chkChgLimitTempEnable.Checked;
        }

        private void chkChgLimitTempEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the charge temperature limit flag.
                cycle.Charging.LimitTempEnable = chkChgLimitTempEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkChgLimitTimeEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the charge limit time box to match its check box.
            tbChgLimitTime.Enabled = chkChgLimitTimeEnable.Checked;
        }

        private void chkChgLimitTimeEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Charge and discharge have separate LimitTimeEnable flags, each written only by
                // its own check box.
                cycle.Charging.LimitTimeEnable = chkChgLimitTimeEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkSampTimeEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the sampling-time box checked; a loaded row replaces that state.
            tbSampTimeValue.Enabled = chkSampTimeEnable.Checked;
        }

        private void chkSampTimeEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Sets the time-based sampling flag in SampCond.
                cycle.SampCond.TimeEnable = chkSampTimeEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkSampDvDtEnable_CheckedChanged(object sender, EventArgs e)
        {
            // One flag controls both the dV/dt value box and its time box.
            tbSampDvDtValue1.Enabled = chkSampDvDtEnable.Checked;
            tbSampDvDtValue2.Enabled = chkSampDvDtEnable.Checked;
        }

        private void chkSampDvDtEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the dV/dt sampling flag; both of its values stay stored when it is off.
                cycle.SampCond.DvDtEnable = chkSampDvDtEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkSampDiDtEnable_CheckedChanged(object sender, EventArgs e)
        {
            // One flag controls both the dI/dt value box and its time box.
            tbSampDiDtValue1.Enabled = chkSampDiDtEnable.Checked;
            tbSampDiDtValue2.Enabled = chkSampDiDtEnable.Checked;
        }

        private void chkSampDiDtEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the dI/dt sampling flag into SampCond.
                cycle.SampCond.DiDtEnable = chkSampDiDtEnable.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        /// <summary>
        /// [試験情報]-[容量]　値変更
        /// </summary>
        private void btnTestInfo_Click(object sender, EventArgs e)
        {
            // Reloads capacity and weight from _TestReport after the test-info button, using the
            // same ×1000 display scale as UpdateControl.
            tbCapacity.Value = _TestReport.CellCapacity * 1000;
            // Weight is shown without any scaling, the same as in UpdateControl.
            tbWeight.Value = _TestReport.CellWeight;
        }

        /// <summary>
        /// サイクルリスト　行追加
        /// </summary>
        private int AddCycle(BatCycle cycle)
        {
            // A new row is always added at the end of the grid.
            Row row = c1FlexGridCycList.Rows.Add();
            // Moves the selection to the header while the row is still empty. SelChange then skips
            // the header row instead of reading a row with no cycle.
            c1FlexGridCycList.Row = 0;
            // UserData is set before RefreshRow, because RefreshRow reads the cycle back from it.
            row.UserData = cycle;
            RefreshRow(row);
            // Renumbers every row, so the ID column always runs 1..n in grid order.
            ReorderCycleId();
            // Index of the appended row. btnAppend_Click selects it, while UpdateCycleList ignores
            // it.
            return row.Index;
        }

        /// <summary>
        /// サイクルリストのサイクル番号を振り直す。
        /// </summary>
        private void ReorderCycleId()
        {
            // With only the header there is nothing to number.
            if (c1FlexGridCycList.Rows.Count > 1)
            {
                // The format pads to four digits but never cuts: row 12345 shows all five digits.
                for (int rowidx = 1; rowidx < c1FlexGridCycList.Rows.Count; rowidx++)
                {
                    // Column 0 is a four-digit ID; for example, row 7 shows "0007".
                    c1FlexGridCycList.Rows[rowidx][0] = string.Format("{0:0000}", rowidx);
                }
            }
        }

        /// <summary>
        /// サイクルリストの指定行の表示を更新する。
        /// </summary>
        private void RefreshRow(Row row)
        {
            // Callers pass only cycle rows: AddCycle sets UserData first, and the other callers
            // pass the selected row after a Row > 0 check.
            BatCycle cycle = (BatCycle)row.UserData;
            // Columns 1–3 show the discharge summary, the charge summary and the repeat count. The
            // ID in column 0 is kept by ReorderCycleId.
            row[1] = cycle.DisCharging.ToString();
            row[2] = cycle.Charging.ToString();
            // CycCnt goes into the cell as a number, and the grid formats it.
            row[3] = cycle.CycCnt;
        }

        /// <summary>
        /// 選択行のサイクルデータの内容をコントロールにセットする。
        /// </summary>
        private void UpdateCycle(BatCycle cycle)
        {
            //common
            tbRepetition.Text = cycle.CycCnt.ToString();
            //Dischg
            cbDischg.SelectedItem = seCommon.ChargeTypeString[(int)cycle.DisCharging.ChargeType, 0];
            // Setting SelectedItem on the line above raises SelectedIndexChanged, which sets
            // lblDischgUnit to the unit of the loaded type.
            tbDischgValue.Value = cycle.DisCharging.Value;
            // Setting Checked raises CheckedChanged only when the state actually changes, and that
            // handler toggles the matching box.
            chkDischgLimitTimeEnable.Checked = cycle.DisCharging.LimitTimeEnable;
            tbDischgLimitTime.Value = cycle.DisCharging.LimitTime;
            tbDischgLimitVolt.Value = cycle.DisCharging.LimitVolt;
            chkDischgRestEnable.Checked = cycle.DisCharging.RestEnable;
            tbDischgRestTime.Value = cycle.DisCharging.RestTime;
            chkDischgCap.Checked = cycle.DisCharging.LimitCapEnable;
            tbDischgCap.Value = cycle.DisCharging.LimitCap;

            //Chg
            cbChg.SelectedItem = seCommon.ChargeTypeString[(int)cycle.Charging.ChargeType, 0];
            // Setting cbChg.SelectedItem just above updates lblChgUnit the same way as for
            // discharge.
            tbChgValue.Value = cycle.Charging.Value;
            chkChgLimitTimeEnable.Checked = cycle.Charging.LimitTimeEnable;
            tbChgLimitTime.Value = cycle.Charging.LimitTime;
            tbChgLimitVolt.Value = cycle.Charging.LimitVolt;
            chkChgLimitMinusdVEnable.Checked = cycle.Charging.LimitMinusdVEnable;
            tbChgLimitMinusdV.Value = cycle.Charging.LimitMinusdV;
            chkChgLimitTempEnable.Checked = cycle.Charging.LimitTempEnable;
            tbChgLimitTemp.Value = cycle.Charging.LimitTemp;
            chkChgRestEnable.Checked = cycle.Charging.RestEnable;
            tbChgRestTime.Value = cycle.Charging.RestTime;
            chkChgCap.Checked = cycle.Charging.LimitCapEnable;
            tbChgCap.Value = cycle.Charging.LimitCap;

            //SampCond
            chkSampTimeEnable.Checked = cycle.SampCond.TimeEnable;
            // The sampling time loads into a box whose UnitTime InitTimeText reset to 0.
            tbSampTimeValue.Value = cycle.SampCond.Time;
            chkSampDvDtEnable.Checked = cycle.SampCond.DvDtEnable;
            tbSampDvDtValue1.Value = cycle.SampCond.DvDtValue;
            tbSampDvDtValue2.Value = cycle.SampCond.DvDtTime;
            chkSampDiDtEnable.Checked = cycle.SampCond.DiDtEnable;
            tbSampDiDtValue1.Value = cycle.SampCond.DiDtValue;
            tbSampDiDtValue2.Value = cycle.SampCond.DiDtTime;

            //Dischg
            tbDischgLimitTime.Enabled = chkDischgLimitTimeEnable.Checked;
            // These lines set Enabled from the loaded flags directly. They keep each box in step
            // even when Checked did not change and CheckedChanged therefore did not fire.
            tbDischgCap.Enabled = chkDischgCap.Checked;
            tbDischgRestTime.Enabled = chkDischgRestEnable.Checked;

            //Chg
            tbChgLimitTime.Enabled = chkChgLimitTimeEnable.Checked;
            // Each charge limit box follows its own check box, and the charge cap box follows
            // chkChgCap.
            tbChgCap.Enabled = chkChgCap.Checked;
            tbChgLimitMinusdV.Enabled = chkChgLimitMinusdVEnable.Checked;
            tbChgLimitTemp.Enabled = chkChgLimitTempEnable.Checked;
            tbChgRestTime.Enabled = chkChgRestEnable.Checked;

            //SampCond
            tbSampTimeValue.Enabled = chkSampTimeEnable.Checked;
            // Both dV/dt boxes share chkSampDvDtEnable, as in its CheckedChanged handler.
            tbSampDvDtValue1.Enabled = chkSampDvDtEnable.Checked;
            tbSampDvDtValue2.Enabled = chkSampDvDtEnable.Checked;
            tbSampDiDtValue1.Enabled = chkSampDiDtEnable.Checked;
            tbSampDiDtValue2.Enabled = chkSampDiDtEnable.Checked;
        }

        /// <summary>
        /// Each ValueChanged handler writes one field of the selected cycle and refreshes its grid
        /// row. With no cycle selected (Row ≤ 0), the value stays only in the control.
        /// </summary>
        private void tbDischgValue_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes into the row's BatCycle object, the same object td.CycleList collects at
                // save.
                cycle.DisCharging.Value = tbDischgValue.Value;
                // RefreshRow rebuilds every summary column of the row, whichever field changed.
                RefreshRow(row);
                Changed();
            }
        }

        private void tbDischgLimitVolt_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the discharge voltage limit from tbDischgLimitVolt.
                cycle.DisCharging.LimitVolt = tbDischgLimitVolt.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbChgValue_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the charge set value into Charging.Value.
                cycle.Charging.Value = tbChgValue.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbChgLimitVolt_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the charge voltage limit.
                cycle.Charging.LimitVolt = tbChgLimitVolt.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbChgLimitMinusdV_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // The -dV value is stored even while its check box is off.
                cycle.Charging.LimitMinusdV = tbChgLimitMinusdV.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbSampDvDtValue1_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the dV/dt amount; its time half comes from tbSampDvDtValue2.
                cycle.SampCond.DvDtValue = tbSampDvDtValue1.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbSampDiDtValue1_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the dI/dt amount; its time half comes from tbSampDiDtValue2.
                cycle.SampCond.DiDtValue = tbSampDiDtValue1.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbChgLimitTemp_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // The temperature value is stored whether or not its limit is enabled.
                cycle.Charging.LimitTemp = tbChgLimitTemp.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbDischgRestTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the discharge rest time.
                cycle.DisCharging.RestTime = tbDischgRestTime.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbDischgLimitTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the discharge limit time.
                cycle.DisCharging.LimitTime = tbDischgLimitTime.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbChgLimitTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the charge limit time.
                cycle.Charging.LimitTime = tbChgLimitTime.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbChgRestTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the charge rest time.
                cycle.Charging.RestTime = tbChgRestTime.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbSampTimeValue_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the time-based sampling interval.
                cycle.SampCond.Time = tbSampTimeValue.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbSampDvDtValue2_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the time that goes with the dV/dt amount.
                cycle.SampCond.DvDtTime = tbSampDvDtValue2.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void tbSampDiDtValue2_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the time that goes with the dI/dt amount.
                cycle.SampCond.DiDtTime = tbSampDiDtValue2.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkDischgCap_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // The cap check boxes are not in SetModifyMode's list, so they can still be
                // toggled in modify mode.
                cycle.DisCharging.LimitCapEnable = chkDischgCap.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkDischgCap_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the discharge cap box to match its check box.
            tbDischgCap.Enabled = chkDischgCap.Checked;
        }

        private void tbDischgCap_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the discharge capacity limit even while the cap check box is off.
                cycle.DisCharging.LimitCap = tbDischgCap.Value;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkChgCap_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Writes the charge cap flag; the stored LimitCap value is kept.
                cycle.Charging.LimitCapEnable = chkChgCap.Checked;
                RefreshRow(row);
                Changed();
            }
        }

        private void chkChgCap_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the charge cap box to match its check box.
            tbChgCap.Enabled = chkChgCap.Checked;
        }

        private void tbChgCap_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row row = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)row.UserData;
                // Stores the charge capacity limit.
                cycle.Charging.LimitCap = tbChgCap.Value;
                RefreshRow(row);
                Changed();
            }
        }

        /// <summary>
        /// 各テキストボックスデータ更新処理
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            // Shared handler for fields that are read only at save time. It only marks the form as
            // changed.
            Changed();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists. The
            // base form then does its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base form's cleanup runs after this class's own, whether or not disposing is
            // true.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCCCCTest));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkHalfCycle = new System.Windows.Forms.CheckBox();
            this.tbRestTime = new CommonLib.TimeTextBox();
            this.tbWeight = new QuavaDor.S1DoubleTextBox();
            this.tbCapacity = new CommonLib.ExpTextBox();
            this.cbFirstStep = new System.Windows.Forms.ComboBox();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAppend = new System.Windows.Forms.Button();
            this.gbCycInfor = new System.Windows.Forms.GroupBox();
            this.tbRepetition = new System.Windows.Forms.TextBox();
            this.label_cycling = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbSampDiDtValue2 = new CommonLib.TimeTextBox();
            this.tbSampDvDtValue2 = new CommonLib.TimeTextBox();
            this.tbSampTimeValue = new CommonLib.TimeTextBox();
            this.tbSampDiDtValue1 = new CommonLib.ExpTextBox();
            this.tbSampDvDtValue1 = new CommonLib.ExpTextBox();
            this.chkSampDiDtEnable = new System.Windows.Forms.CheckBox();
            this.chkSampDvDtEnable = new System.Windows.Forms.CheckBox();
            this.chkSampTimeEnable = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbChgCap = new CommonLib.ExpTextBox();
            this.chkChgCap = new System.Windows.Forms.CheckBox();
            this.tbChgLimitTemp = new QuavaDor.S1DoubleTextBox();
            this.chkChgLimitTempEnable = new System.Windows.Forms.CheckBox();
            this.tbChgLimitMinusdV = new CommonLib.ExpTextBox();
            this.tbChgLimitTime = new CommonLib.TimeTextBox();
            this.tbChgLimitVolt = new CommonLib.ExpTextBox();
            this.chkChgLimitMinusdVEnable = new System.Windows.Forms.CheckBox();
            this.label_MaxV = new System.Windows.Forms.Label();
            this.chkChgLimitTimeEnable = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbChgRestTime = new CommonLib.TimeTextBox();
            this.tbChgValue = new CommonLib.ExpTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkChgRestEnable = new System.Windows.Forms.CheckBox();
            this.lblChgUnit = new System.Windows.Forms.Label();
            this.cbChg = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbDischgCap = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkDischgCap = new System.Windows.Forms.CheckBox();
            this.tbDischgLimitVolt = new CommonLib.ExpTextBox();
            this.tbDischgLimitTime = new CommonLib.TimeTextBox();
            this.label_MinV = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkDischgLimitTimeEnable = new System.Windows.Forms.CheckBox();
            this.tbDischgRestTime = new CommonLib.TimeTextBox();
            this.tbDischgValue = new CommonLib.ExpTextBox();
            this.chkDischgRestEnable = new System.Windows.Forms.CheckBox();
            this.lblDischgUnit = new System.Windows.Forms.Label();
            this.cbDischg = new System.Windows.Forms.ComboBox();
            this.c1FlexGridCycList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label_sec = new System.Windows.Forms.Label();
            this.chkRestEnable = new System.Windows.Forms.CheckBox();
            this.label_weight = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_capacity = new System.Windows.Forms.Label();
            this.gbApplyChannel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbCycInfor.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkHalfCycle);
            this.groupBox1.Controls.Add(this.tbRestTime);
            this.groupBox1.Controls.Add(this.tbWeight);
            this.groupBox1.Controls.Add(this.tbCapacity);
            this.groupBox1.Controls.Add(this.cbFirstStep);
            this.groupBox1.Controls.Add(this.btnPaste);
            this.groupBox1.Controls.Add(this.btnCopy);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnAppend);
            this.groupBox1.Controls.Add(this.gbCycInfor);
            this.groupBox1.Controls.Add(this.c1FlexGridCycList);
            this.groupBox1.Controls.Add(this.label_sec);
            this.groupBox1.Controls.Add(this.chkRestEnable);
            this.groupBox1.Controls.Add(this.label_weight);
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
            // 
            // tbRestTime
            // 
            resources.ApplyResources(this.tbRestTime, "tbRestTime");
            this.tbRestTime.Name = "tbRestTime";
            this.tbRestTime.TextType = CommonLib.TimeTextBox.eTextType.Sec;
            this.tbRestTime.UnitTime = 0D;
            this.tbRestTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbRestTime.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // tbWeight
            // 
            resources.ApplyResources(this.tbWeight, "tbWeight");
            this.tbWeight.Maximum = double.PositiveInfinity;
            this.tbWeight.Minimum = double.NegativeInfinity;
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.Point = ((byte)(2));
            this.tbWeight.Value = 0D;
            this.tbWeight.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            this.groupBox6.Controls.Add(this.tbSampDiDtValue2);
            this.groupBox6.Controls.Add(this.tbSampDvDtValue2);
            this.groupBox6.Controls.Add(this.tbSampTimeValue);
            this.groupBox6.Controls.Add(this.tbSampDiDtValue1);
            this.groupBox6.Controls.Add(this.tbSampDvDtValue1);
            this.groupBox6.Controls.Add(this.chkSampDiDtEnable);
            this.groupBox6.Controls.Add(this.chkSampDvDtEnable);
            this.groupBox6.Controls.Add(this.chkSampTimeEnable);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tbSampDiDtValue2
            // 
            resources.ApplyResources(this.tbSampDiDtValue2, "tbSampDiDtValue2");
            this.tbSampDiDtValue2.Name = "tbSampDiDtValue2";
            this.tbSampDiDtValue2.TextType = CommonLib.TimeTextBox.eTextType.HourMinuteSec;
            this.tbSampDiDtValue2.UnitTime = 0D;
            this.tbSampDiDtValue2.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDiDtValue2.ValueChanged += new System.EventHandler(this.tbSampDiDtValue2_ValueChanged);
            // 
            // tbSampDvDtValue2
            // 
            resources.ApplyResources(this.tbSampDvDtValue2, "tbSampDvDtValue2");
            this.tbSampDvDtValue2.Name = "tbSampDvDtValue2";
            this.tbSampDvDtValue2.TextType = CommonLib.TimeTextBox.eTextType.HourMinuteSec;
            this.tbSampDvDtValue2.UnitTime = 0D;
            this.tbSampDvDtValue2.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDvDtValue2.ValueChanged += new System.EventHandler(this.tbSampDvDtValue2_ValueChanged);
            // 
            // tbSampTimeValue
            // 
            resources.ApplyResources(this.tbSampTimeValue, "tbSampTimeValue");
            this.tbSampTimeValue.Name = "tbSampTimeValue";
            this.tbSampTimeValue.TextType = CommonLib.TimeTextBox.eTextType.HourMinuteSec;
            this.tbSampTimeValue.UnitTime = 0.005D;
            this.tbSampTimeValue.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampTimeValue.ValueChanged += new System.EventHandler(this.tbSampTimeValue_ValueChanged);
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
            // tbSampDvDtValue1
            // 
            resources.ApplyResources(this.tbSampDvDtValue1, "tbSampDvDtValue1");
            this.tbSampDvDtValue1.Maximum = double.PositiveInfinity;
            this.tbSampDvDtValue1.Minimum = double.NegativeInfinity;
            this.tbSampDvDtValue1.Name = "tbSampDvDtValue1";
            this.tbSampDvDtValue1.Value = 0D;
            this.tbSampDvDtValue1.ValueChanged += new System.EventHandler(this.tbSampDvDtValue1_ValueChanged);
            // 
            // chkSampDiDtEnable
            // 
            resources.ApplyResources(this.chkSampDiDtEnable, "chkSampDiDtEnable");
            this.chkSampDiDtEnable.Name = "chkSampDiDtEnable";
            this.chkSampDiDtEnable.UseVisualStyleBackColor = true;
            this.chkSampDiDtEnable.CheckedChanged += new System.EventHandler(this.chkSampDiDtEnable_CheckedChanged);
            this.chkSampDiDtEnable.Click += new System.EventHandler(this.chkSampDiDtEnable_Click);
            // 
            // chkSampDvDtEnable
            // 
            resources.ApplyResources(this.chkSampDvDtEnable, "chkSampDvDtEnable");
            this.chkSampDvDtEnable.Name = "chkSampDvDtEnable";
            this.chkSampDvDtEnable.UseVisualStyleBackColor = true;
            this.chkSampDvDtEnable.CheckedChanged += new System.EventHandler(this.chkSampDvDtEnable_CheckedChanged);
            this.chkSampDvDtEnable.Click += new System.EventHandler(this.chkSampDvDtEnable_Click);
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
            this.groupBox5.Controls.Add(this.groupBox3);
            this.groupBox5.Controls.Add(this.tbChgRestTime);
            this.groupBox5.Controls.Add(this.tbChgValue);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.chkChgRestEnable);
            this.groupBox5.Controls.Add(this.lblChgUnit);
            this.groupBox5.Controls.Add(this.cbChg);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.tbChgCap);
            this.groupBox3.Controls.Add(this.chkChgCap);
            this.groupBox3.Controls.Add(this.tbChgLimitTemp);
            this.groupBox3.Controls.Add(this.chkChgLimitTempEnable);
            this.groupBox3.Controls.Add(this.tbChgLimitMinusdV);
            this.groupBox3.Controls.Add(this.tbChgLimitTime);
            this.groupBox3.Controls.Add(this.tbChgLimitVolt);
            this.groupBox3.Controls.Add(this.chkChgLimitMinusdVEnable);
            this.groupBox3.Controls.Add(this.label_MaxV);
            this.groupBox3.Controls.Add(this.chkChgLimitTimeEnable);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.ForeColor = System.Drawing.Color.Red;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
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
            // chkChgCap
            // 
            resources.ApplyResources(this.chkChgCap, "chkChgCap");
            this.chkChgCap.ForeColor = System.Drawing.Color.Black;
            this.chkChgCap.Name = "chkChgCap";
            this.chkChgCap.UseVisualStyleBackColor = true;
            this.chkChgCap.CheckedChanged += new System.EventHandler(this.chkChgCap_CheckedChanged);
            this.chkChgCap.Click += new System.EventHandler(this.chkChgCap_Click);
            // 
            // tbChgLimitTemp
            // 
            resources.ApplyResources(this.tbChgLimitTemp, "tbChgLimitTemp");
            this.tbChgLimitTemp.Maximum = double.PositiveInfinity;
            this.tbChgLimitTemp.Minimum = double.NegativeInfinity;
            this.tbChgLimitTemp.Name = "tbChgLimitTemp";
            this.tbChgLimitTemp.Point = ((byte)(2));
            this.tbChgLimitTemp.Value = 0D;
            this.tbChgLimitTemp.ValueChanged += new System.EventHandler(this.tbChgLimitTemp_ValueChanged);
            // 
            // chkChgLimitTempEnable
            // 
            resources.ApplyResources(this.chkChgLimitTempEnable, "chkChgLimitTempEnable");
            this.chkChgLimitTempEnable.Checked = true;
            this.chkChgLimitTempEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChgLimitTempEnable.ForeColor = System.Drawing.Color.Black;
            this.chkChgLimitTempEnable.Name = "chkChgLimitTempEnable";
            this.chkChgLimitTempEnable.UseVisualStyleBackColor = true;
            this.chkChgLimitTempEnable.CheckedChanged += new System.EventHandler(this.chkChgLimitTempEnable_CheckedChanged);
            this.chkChgLimitTempEnable.Click += new System.EventHandler(this.chkChgLimitTempEnable_Click);
            // 
            // tbChgLimitMinusdV
            // 
            resources.ApplyResources(this.tbChgLimitMinusdV, "tbChgLimitMinusdV");
            this.tbChgLimitMinusdV.Maximum = double.PositiveInfinity;
            this.tbChgLimitMinusdV.Minimum = double.NegativeInfinity;
            this.tbChgLimitMinusdV.Name = "tbChgLimitMinusdV";
            this.tbChgLimitMinusdV.Value = 0D;
            this.tbChgLimitMinusdV.ValueChanged += new System.EventHandler(this.tbChgLimitMinusdV_ValueChanged);
            // 
            // tbChgLimitTime
            // 
            resources.ApplyResources(this.tbChgLimitTime, "tbChgLimitTime");
            this.tbChgLimitTime.Name = "tbChgLimitTime";
            this.tbChgLimitTime.TextType = CommonLib.TimeTextBox.eTextType.HourMinuteSec;
            this.tbChgLimitTime.UnitTime = 0D;
            this.tbChgLimitTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbChgLimitTime.ValueChanged += new System.EventHandler(this.tbChgLimitTime_ValueChanged);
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
            // chkChgLimitMinusdVEnable
            // 
            resources.ApplyResources(this.chkChgLimitMinusdVEnable, "chkChgLimitMinusdVEnable");
            this.chkChgLimitMinusdVEnable.Checked = true;
            this.chkChgLimitMinusdVEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChgLimitMinusdVEnable.ForeColor = System.Drawing.Color.Black;
            this.chkChgLimitMinusdVEnable.Name = "chkChgLimitMinusdVEnable";
            this.chkChgLimitMinusdVEnable.UseVisualStyleBackColor = true;
            this.chkChgLimitMinusdVEnable.CheckedChanged += new System.EventHandler(this.chkChgLimitMinusdVEnable_CheckedChanged);
            this.chkChgLimitMinusdVEnable.Click += new System.EventHandler(this.chkChgLimitMinusdVEnable_Click);
            // 
            // label_MaxV
            // 
            resources.ApplyResources(this.label_MaxV, "label_MaxV");
            this.label_MaxV.ForeColor = System.Drawing.Color.Black;
            this.label_MaxV.Name = "label_MaxV";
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
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // tbChgRestTime
            // 
            resources.ApplyResources(this.tbChgRestTime, "tbChgRestTime");
            this.tbChgRestTime.Name = "tbChgRestTime";
            this.tbChgRestTime.TextType = CommonLib.TimeTextBox.eTextType.Sec;
            this.tbChgRestTime.UnitTime = 0.005D;
            this.tbChgRestTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbChgRestTime.ValueChanged += new System.EventHandler(this.tbChgRestTime_ValueChanged);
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
            // lblChgUnit
            // 
            resources.ApplyResources(this.lblChgUnit, "lblChgUnit");
            this.lblChgUnit.Name = "lblChgUnit";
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
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.tbDischgRestTime);
            this.groupBox4.Controls.Add(this.tbDischgValue);
            this.groupBox4.Controls.Add(this.chkDischgRestEnable);
            this.groupBox4.Controls.Add(this.lblDischgUnit);
            this.groupBox4.Controls.Add(this.cbDischg);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.tbDischgCap);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.chkDischgCap);
            this.groupBox2.Controls.Add(this.tbDischgLimitVolt);
            this.groupBox2.Controls.Add(this.tbDischgLimitTime);
            this.groupBox2.Controls.Add(this.label_MinV);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.chkDischgLimitTimeEnable);
            this.groupBox2.ForeColor = System.Drawing.Color.Red;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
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
            // tbDischgLimitVolt
            // 
            resources.ApplyResources(this.tbDischgLimitVolt, "tbDischgLimitVolt");
            this.tbDischgLimitVolt.Maximum = double.PositiveInfinity;
            this.tbDischgLimitVolt.Minimum = double.NegativeInfinity;
            this.tbDischgLimitVolt.Name = "tbDischgLimitVolt";
            this.tbDischgLimitVolt.Value = 0D;
            this.tbDischgLimitVolt.ValueChanged += new System.EventHandler(this.tbDischgLimitVolt_ValueChanged);
            // 
            // tbDischgLimitTime
            // 
            resources.ApplyResources(this.tbDischgLimitTime, "tbDischgLimitTime");
            this.tbDischgLimitTime.Name = "tbDischgLimitTime";
            this.tbDischgLimitTime.TextType = CommonLib.TimeTextBox.eTextType.HourMinuteSec;
            this.tbDischgLimitTime.UnitTime = 0D;
            this.tbDischgLimitTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbDischgLimitTime.ValueChanged += new System.EventHandler(this.tbDischgLimitTime_ValueChanged);
            // 
            // label_MinV
            // 
            resources.ApplyResources(this.label_MinV, "label_MinV");
            this.label_MinV.ForeColor = System.Drawing.Color.Black;
            this.label_MinV.Name = "label_MinV";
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
            // tbDischgRestTime
            // 
            resources.ApplyResources(this.tbDischgRestTime, "tbDischgRestTime");
            this.tbDischgRestTime.Name = "tbDischgRestTime";
            this.tbDischgRestTime.TextType = CommonLib.TimeTextBox.eTextType.Sec;
            this.tbDischgRestTime.UnitTime = 0.005D;
            this.tbDischgRestTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbDischgRestTime.ValueChanged += new System.EventHandler(this.tbDischgRestTime_ValueChanged);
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
            // chkDischgRestEnable
            // 
            resources.ApplyResources(this.chkDischgRestEnable, "chkDischgRestEnable");
            this.chkDischgRestEnable.Name = "chkDischgRestEnable";
            this.chkDischgRestEnable.UseVisualStyleBackColor = true;
            this.chkDischgRestEnable.CheckedChanged += new System.EventHandler(this.chkDischgRestEnable_CheckedChanged);
            this.chkDischgRestEnable.Click += new System.EventHandler(this.chkDischgRestEnable_Click);
            // 
            // lblDischgUnit
            // 
            resources.ApplyResources(this.lblDischgUnit, "lblDischgUnit");
            this.lblDischgUnit.Name = "lblDischgUnit";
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
            // chkRestEnable
            // 
            resources.ApplyResources(this.chkRestEnable, "chkRestEnable");
            this.chkRestEnable.Name = "chkRestEnable";
            this.chkRestEnable.UseVisualStyleBackColor = true;
            this.chkRestEnable.CheckedChanged += new System.EventHandler(this.chkRestEnable_CheckedChanged);
            this.chkRestEnable.Click += new System.EventHandler(this.Data_Changed);
            // 
            // label_weight
            // 
            resources.ApplyResources(this.label_weight, "label_weight");
            this.label_weight.Name = "label_weight";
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCCCCTest";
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
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCycList)).EndInit();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_weight;
        private System.Windows.Forms.Label label_capacity;
        private System.Windows.Forms.Label label_sec;
        private System.Windows.Forms.CheckBox chkRestEnable;
        /// <summary>
        /// Row 0 is the fixed header. Rows 1..n each carry a BatCycle in UserData and show the ID,
        /// discharge summary, charge summary and count in columns 0–3. Selection is row-wide.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCycList;
        /// <summary>
        /// Holds every per-cycle edit control, so disabling it in view mode locks them all at once.
        /// </summary>
        private System.Windows.Forms.GroupBox gbCycInfor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// A plain TextBox, so the repeat count is checked by hand in the Leave and KeyUp handlers.
        /// </summary>
        private System.Windows.Forms.TextBox tbRepetition;
        private System.Windows.Forms.Label label_cycling;
        /// <summary>
        /// Its text is set from column 1 of ChargeTypeString whenever cbDischg's index changes.
        /// </summary>
        private System.Windows.Forms.Label lblDischgUnit;
        /// <summary>
        /// Shows capacity at 1000 times the value stored in TestReport.CellCapacity.
        /// </summary>
        private ExpTextBox tbCapacity;
        private ExpTextBox tbDischgValue;
        private ExpTextBox tbDischgLimitVolt;
        private System.Windows.Forms.Label lblChgUnit;
        private ExpTextBox tbChgValue;
        private ExpTextBox tbChgLimitVolt;
        private ExpTextBox tbChgLimitMinusdV;
        private ExpTextBox tbSampDvDtValue1;
        private ExpTextBox tbSampDiDtValue1;
        /// <summary>
        /// DropDownList style, so only the charge types listed in InitControl can be chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cbDischg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_MinV;
        private System.Windows.Forms.CheckBox chkDischgRestEnable;
        private System.Windows.Forms.ComboBox cbChg;
        private System.Windows.Forms.CheckBox chkChgRestEnable;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_MaxV;
        private System.Windows.Forms.CheckBox chkDischgLimitTimeEnable;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkChgLimitMinusdVEnable;
        /// <summary>
        /// Weight box; its ValueChanged only calls Data_Changed, and the value is read at save.
        /// </summary>
        private QuavaDor.S1DoubleTextBox tbWeight;
        private CheckBox chkSampTimeEnable;
        private CheckBox chkSampDvDtEnable;
        private CheckBox chkSampDiDtEnable;
        private Button btnAppend;
        private Button btnPaste;
        private Button btnCopy;
        private Button btnDelete;
        /// <summary>
        /// Its item order defines the eFirstStep mapping used by UpdateControl in both directions.
        /// </summary>
        private ComboBox cbFirstStep;
        private Label label1;
        private CheckBox chkChgLimitTimeEnable;
        private CheckBox chkChgLimitTempEnable;
        private QuavaDor.S1DoubleTextBox tbChgLimitTemp;
        /// <summary>
        /// The rest time boxes use the seconds text type, while the limit time boxes use
        /// hour-minute-second.
        /// </summary>
        private TimeTextBox tbDischgRestTime;
        private TimeTextBox tbDischgLimitTime;
        private TimeTextBox tbChgLimitTime;
        private TimeTextBox tbChgRestTime;
        private TimeTextBox tbSampTimeValue;
        private TimeTextBox tbSampDvDtValue2;
        private TimeTextBox tbSampDiDtValue2;
        /// <summary>
        /// tbRestTime belongs to the form-wide settings, not to a cycle, and is read only by
        /// UpdateControl.
        /// </summary>
        private TimeTextBox tbRestTime;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private ExpTextBox tbDischgCap;
        private Label label2;
        private CheckBox chkDischgCap;
        private Label label7;
        private ExpTextBox tbChgCap;
        private CheckBox chkChgCap;
        /// <summary>
        /// Has no event handler of its own; its state reaches HalfCycle only when
        /// UpdateControl(true) runs at save.
        /// </summary>
        private CheckBox chkHalfCycle;
        #endregion
        #endregion
    }
}
