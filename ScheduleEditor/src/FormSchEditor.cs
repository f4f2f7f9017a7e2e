/*
 * Edits a battery cycle or potentiostatic schedule made of steps, each holding a control, a
 * cut-off list and five sampling rows, in one Windows Forms window. Either constructor builds the
 * window, wraps the two grids in StepListView and CutoffListView, fills the combos, and then shows
 * the loaded or empty step list. When the selection in the step grid changes, ChangedStep pushes
 * the selected SchStep into the control, cut-off and sampling panels through UpdateControl,
 * UpdateControlII and UpdateSamplingCondition. Each edit handler writes straight into that same
 * SchStep object, calls UpdateStep to refresh its grid row, and marks the schedule changed.
 * SaveSchedule fills in the range tables, runs CheckSeqData and writes the file, so the combos
 * must be filled before any step is loaded or saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using C1.Win.C1FlexGrid;
using ScheduleEditor.CommClass;
using ScheduleEditor.Properties;

using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;

namespace ScheduleEditor
{
    /// <summary>
    /// Editor form for one cycle (.cyc, CCCV) or potentiostatic (.cye, CPCV) schedule. It keeps the
    /// step grid, the cut-off grid and the control, sampling and loop panels in step with the
    /// selected SchStep.
    /// </summary>
    public class FormSchEditor : FormScheduleBase
    {
        /// <summary>
        /// Dispose only disposes this container when it is non-null. InitializeComponent as shown
        /// never assigns it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Owns the step list, the selected Step and its Index. Every edit handler writes into
        /// _StepListView.Step and then calls its UpdateStep to redraw the row.
        /// </summary>
        private StepListView _StepListView;
        /// <summary>
        /// Shows the cut-off list of the selected step. Its UpdateStep event reports edits that
        /// change the step's row text.
        /// </summary>
        private CutoffListView _CutoffListView;
        /// <summary>
        /// Picks the caption and icon, and goes into SchData.Mode when saving.
        /// </summary>
        private eSchMode _SchMode;

        /// <summary>
        /// These four arrays run in parallel with each other and with step.SampCondList. Index i is
        /// the same sampling row in all of them, so a handler finds its row by searching one array
        /// for the sender.
        /// </summary>
        private CheckBox[] m_SampCondEn;
        private Button[] m_SampCond;
        private ExpTextBox[] m_SampValue;
        private TimeTextBox[] m_SampDeltaT;

        /// <summary>
        /// Set by TextBox_Enter and read by the step-name handlers when a duplicate name is
        /// rejected.
        /// </summary>
        private string m_BackupValue;

        /// <summary>
        /// Filled by the load constructor only. The new-schedule constructor leaves it at 0.
        /// </summary>
        private int _StepCount;

        /// <summary>
        /// Constructor for a new, empty schedule. The file name is the next free name in the
        /// Battery or Electro folder, chosen by mode.
        /// </summary>
        public FormSchEditor(eSchMode emode, RangeItemSet rngitemset, int langidx, bool applyvisible)
            : base(langidx, rngitemset)
        {
            // Every control field is null until this runs, so it must come before any line that
            // touches a control or builds the control arrays.
            this.InitializeComponent();
            // CCCV gets the cycle-test caption. Any other mode gets the potentiostatic caption.
            this._Caption = emode == eSchMode.CCCV ? Resources.CycleTest : Resources.PotentiostaticTest;
            this._SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, this._Caption);
            this._FileExt = emode == eSchMode.CCCV ? ".cyc" : ".cye";
            // The filter string is built from the caption and the extension, so both must be set
            // first.
            this._SaveFileFlt = string.Format(Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.ChargeDischarge;

            // The grid captions are set before the list views wrap the grids.
            this.UpdateC1FlexGrid();

            // The range set is passed in so the step rows can show range text for each step's
            // IRange.
            this._StepListView = new StepListView(this.c1FlexGridStep, this._RangeItemSet);
            // Both subscriptions are made before any steps exist, so the first Load or AddNew
            // already reaches the panels.
            this._StepListView.ChangedStep += this._StepListView_ChangedStep;
            this._CutoffListView = new CutoffListView(this.c1FlexGridCutOff);
            this._CutoffListView.UpdateStep += this._CutoffListView_UpdateStep;
            
            // This is set again below from whether a step is selected. With no steps loaded yet,
            // every edit group starts disabled.
            this.gbCutoffList.Enabled = this._StepListView.Count > 0 ? true : false;

            // The arrays hold the designer controls themselves, so they can only be built after
            // InitializeComponent.
            this.m_SampCondEn = new CheckBox[] { this.chkSampleEnable0, this.chkSampleEnable1, this.chkSampleEnable2, this.chkSampleEnable3, this.chkSampleEnable4 };
            this.m_SampCond = new Button[] { this.btnSampCond0, this.btnSampCond1, this.btnSampCond2, this.btnSampCond3, this.btnSampCond4 };
            // Slot 0 is the time-based sampling condition, and its value is edited in the
            // TimeTextBox tbSampValue0. This entry stays null, so code that indexes m_SampValue
            // must handle index 0 separately.
            this.m_SampValue = new ExpTextBox[] { null, this.tbSampValue1, this.tbSampValue2, this.tbSampValue3, this.tbSampValue4 };
            // Delta-T has a box in every row, including row 0, so this array has no null gap.
            this.m_SampDeltaT = new TimeTextBox[] { this.tbSampDeltaT0, this.tbSampDeltaT1, this.tbSampDeltaT2, this.tbSampDeltaT3, this.tbSampDeltaT4 };
            // The icon is chosen from the mode argument, which is stored in _SchMode only further
            // down.
            this.SetIcon(emode);

            // Every sampling-condition button starts with the text for condition 0 until a step's
            // list is shown.
            for (int i = 0; i < this.m_SampCond.Length; i++) { this.m_SampCond[i].Text = seCommon.CondString[0]; }
            // Each delta-T box gets UnitTime 0, the same value the designer gives it.
            for (int i = 0; i < this.m_SampDeltaT.Length; i++) { this.m_SampDeltaT[i].UnitTime = 0; }

            // Row 0 is the grid header. Step rows start at 1.
            this.c1FlexGridStep.RowSel = 0;

            // Must be set before SaveSchedule or SetChildLanguage read it.
            this._SchMode = emode;
            // Only CCCV and CPCV pick a file name. Any other mode leaves FileName as the base
            // class set it.
            switch (emode)
            {
                case eSchMode.CCCV:
                    // GetAvailableFileName looks in the Battery subfolder of seStatic.schFolder
                    // for a free name with the cyc extension.
                    this.FileName = CoFile.GetAvailableFileName(string.Format("{0}\\Battery", seStatic.schFolder), "cyc");
                    break;
                case eSchMode.CPCV:
                    this.FileName = CoFile.GetAvailableFileName(string.Format("{0}\\Electro", seStatic.schFolder), "cye");
                    break;
            }

            // A new schedule starts with a default test report. The load constructor takes the
            // report from the file instead.
            this._TestReport = new TestReport();
            // Fills the new report with its default fields before anyone can open the test-info
            // dialog.
            seCommon.InitTestReport(this._TestReport);

            // CtrlTypeComboInit selects type index 0, and UpdateControlII then sets the sampling
            // group's enabled state from that type. The next three lines overwrite this, and with
            // no steps yet all three groups end disabled.
            this.CtrlTypeComboInit();
            // Step is null in a new schedule, so the control group stays off until a step is added
            // and EnableDisableStepButtons runs.
            this.gbControl.Enabled = this._StepListView.Step == null ? false : true;
            this.gbSampCond.Enabled = this._StepListView.Step == null ? false : true;
            this.gbCutoffList.Enabled = this._StepListView.Step == null ? false : true;

            // Runs after the combos are filled, so any relabelling it triggers finds a selected
            // control type.
            this.SetLanguage(langidx, applyvisible);
        }

        /// <summary>
        /// Constructor for an existing schedule. In modify mode the step structure is locked. In
        /// view mode the form shows only the step list at half height. ch is the channel the
        /// schedule belongs to, or -1.
        /// </summary>
        public FormSchEditor(string filename, RangeItemSet rngitemset, SeqData seqData, int langidx, bool applyvisible, bool modify = false
                            , bool view = false, int ch = -1)
            : base(langidx, ch, seqData, rngitemset, filename, modify, view)
        {
            // As in the other constructor, every control field is null until this runs.
            this.InitializeComponent();
            // The caption follows the mode stored in the loaded data, not the file extension.
            this._Caption = seqData.SchData.Mode == eSchMode.CCCV ? Resources.CycleTest : Resources.PotentiostaticTest;
            this._SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, this._Caption);
            // The extension is taken from the given file name, so a loaded file keeps its own
            // extension when saved.
            this._FileExt = Path.GetExtension(filename);
            // With a loaded "run.cye" the filter uses ".cye" even if the data's mode is CCCV.
            this._SaveFileFlt = string.Format(Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.ChargeDischarge;

            // The base constructor also gets the range set. It is stored here again before
            // StepListView and CtrlTypeComboInit read it.
            this._RangeItemSet = rngitemset;

            this.UpdateC1FlexGrid();

            this._StepListView = new StepListView(this.c1FlexGridStep, this._RangeItemSet);
            this._StepListView.ChangedStep += this._StepListView_ChangedStep;
            this._CutoffListView = new CutoffListView(this.c1FlexGridCutOff);
            this._CutoffListView.UpdateStep += this._CutoffListView_UpdateStep;
            // No steps are loaded yet at this point, so the count is 0 and the cut-off group
            // starts disabled.
            this.gbCutoffList.Enabled = this._StepListView.Count > 0 ? true : false;

            this.m_SampCondEn = new CheckBox[] { this.chkSampleEnable0, this.chkSampleEnable1, this.chkSampleEnable2, this.chkSampleEnable3, this.chkSampleEnable4 };
            this.m_SampCond = new Button[] { this.btnSampCond0, this.btnSampCond1, this.btnSampCond2, this.btnSampCond3, this.btnSampCond4 };
            this.m_SampValue = new ExpTextBox[] { null, this.tbSampValue1, this.tbSampValue2, this.tbSampValue3, this.tbSampValue4 };
            this.m_SampDeltaT = new TimeTextBox[] { this.tbSampDeltaT0, this.tbSampDeltaT1, this.tbSampDeltaT2, this.tbSampDeltaT3, this.tbSampDeltaT4 };
            // The icon here comes from the loaded mode, not from the extension.
            this.SetIcon(seqData.SchData.Mode);

            for (int i = 0; i < this.m_SampCond.Length; i++) { this.m_SampCond[i].Text = seCommon.CondString[0]; }
            for (int i = 0; i < this.m_SampDeltaT.Length; i++) { this.m_SampDeltaT[i].UnitTime = 0; }

            this.c1FlexGridStep.RowSel = 0;

            if (seqData == null && seqData.SchData == null) { this.Close(); }
            // From here on the form works on this SchData's step list objects directly, not on
            // copies made here.
            SchData schdata = seqData.SchData;
            this.FileName = filename;
            // The mode comes from the file's data and decides what SaveSchedule writes back as
            // Mode.
            this._SchMode = schdata.Mode;
            // The report object is shared with seqData. FormTestInfo edits it in place, and
            // SaveSchedule writes it back out.
            this._TestReport = seqData.Report;

            // Must come before Load, because UpdateControl looks up the step's type in cbCtrlType
            // and the range in cbCtrlIRange.
            this.CtrlTypeComboInit();
            // Runs before the steps are loaded, so at this point the enabled state of the groups
            // still comes from the empty list.
            this.SetLanguage(langidx, applyvisible);

            // Loading the steps raises ChangedStep, which fills the control, cut-off and sampling
            // panels. The combos must already be filled by CtrlTypeComboInit before this runs.
            this._StepListView.Load(schdata.SchStepList);
                        
            // After Load the groups follow whether a step ended up selected.
            this.gbControl.Enabled = this._StepListView.Step == null ? false : true;
            this.gbSampCond.Enabled = this._StepListView.Step == null ? false : true;
            this.gbCutoffList.Enabled = this._StepListView.Step == null ? false : true;

            // Number of steps as loaded from the file.
            this._StepCount = schdata.SchStepList.Count;

            // Selects the first step row, if any, so the panels show step 1 and not an empty
            // selection.
            if (this.c1FlexGridStep.Rows.Count > 1) { this.c1FlexGridStep.Row = 1;}

            // The base constructor also received ch. It is stored here again after loading.
            this._Channel = ch;
            // Modify mode locks step add, insert, delete, rename and copy/paste, and the cut-off
            // buttons. Only values can change.
            if (modify) { this.SetModifyMode(); }
            // View mode only hides panels and shrinks the form. Modify mode, if set too, has
            // already run.
            if (view)
            {
                // _View is also passed to FormTestInfo when the test-info dialog is opened.
                this._View = true;
                this.split_main_top.Visible = false;
                this.split_main_fill.Visible = false;
                // View mode hides the edit panels and halves the form height, leaving only the
                // step list and the buttons.
                System.Drawing.Size stzSize = this.Size;
                // Integer halving, for example a height of 729 becomes 364.
                stzSize.Height /= 2;
                this.Size = stzSize;
            }

            // Colouring depends on the final grid contents, so it runs after loading and after any
            // mode changes.
            this.MatchColorStepName();
            // Row 1 is the first step row. RowSel on an empty grid still refers to row 1.
            this.c1FlexGridStep.RowSel = 1;
            // Runs last, so the group and button states come from the final step count and
            // selection.
            this.EnableDisableStepButtons();
        }

        /// <summary>
        /// A cut-off edit can change a step's target step name. The step row and the target-name
        /// colours are refreshed, and the schedule is marked changed.
        /// </summary>
        void _CutoffListView_UpdateStep(object sender, EventArgs e)
        {
            // UpdateStep redraws the selected step's row, including the change-step name in column
            // 5 that MatchColorStepName reads next.
            this._StepListView.UpdateStep();
            this.MatchColorStepName();
            // Changed is called here on every cut-off update, without checking a result from
            // UpdateStep.
            this.Changed(true);
        }

        /// <summary>
        /// Fires when the selected step changes. Control, cut-off and sampling panels are all
        /// reloaded from the new step. With no selection the panels keep their old contents.
        /// </summary>
        void _StepListView_ChangedStep(object sender, EventArgs e)
        {
            // A null Step means the selection was cleared, for example after the last step was
            // deleted.
            if (this._StepListView.Step != null)
            {
                // UpdateControl also re-lays out the panel through the type combo, and it already
                // refreshes the name and sampling rows.
                UpdateControl(this._StepListView.Step.Control);
                // The whole step list is passed with the cut-offs so the cut-off view can offer
                // and show other steps' names as jump targets.
                this._CutoffListView.Update(this._StepListView.Step.CutOffCondsList, this._StepListView.StepList);
                // This runs the sampling display a second time after UpdateControl. The result is
                // the same, because both read the same list.
                UpdateSamplingCondition(this._StepListView.Step.SampCondList);
            }
        }

        /// <summary>
        /// Re-applies resources after a language change. Combo labels, grid captions and group
        /// enabling are rebuilt, because they hold localized text or depend on state.
        /// </summary>
        public override void SetChildLanguage(bool applyvisible)
        {
            // The culture returned by SetLanguage is assigned to Resources.Culture, so every
            // Resources lookup below uses the new language.
            Resources.Culture = CoCulture.SetLanguage<FormSchEditor>(this, this._LanguageIndex, null);

            #region Form의 Text와 Icon
            // The icon does not depend on language, so only the caption is rebuilt.
            this._Caption = this._SchMode == eSchMode.CCCV ? Resources.CycleTest : Resources.PotentiostaticTest;
            #endregion
            #region Combo 박스의 String Item 설정 및 Update
            
            // Relabels the value and unit fields for the selected control type in the new
            // language.
            this.UpdateControlII((CtrlTypeItem.CtrlTypeBase)this.cbCtrlType.SelectedItem);
            #endregion
            #region c1FlexGrid의 Caption 재설정
            // Column captions come from Resources and must be rebuilt after Culture changes.
            this.UpdateC1FlexGrid();
            #endregion
            #region 각 그룹의 Enabled 재설정
            // Re-evaluated because UpdateControlII above may have turned the sampling group off
            // for the current type.
            this.gbControl.Enabled = this._StepListView.Step == null ? false : true;
            this.gbSampCond.Enabled = this._StepListView.Step == null ? false : true;
            this.gbCutoffList.Enabled = this._StepListView.Step == null ? false : true;
            #endregion

            // Shows or hides the apply-to-channel group from the caller's flag on every language
            // change.
            this.gbApplyChannel.Visible = applyvisible;
        }

        /// <summary>
        /// Sets localized grid column captions. Columns 5 and 6 of the cut-off grid are left
        /// without a caption.
        /// </summary>
        private void UpdateC1FlexGrid()
        {
            #region Screen CutoffList Title 변수 정의
            // Columns 2 to 4 and 7 to 9 get the same three captions, Type, Cond and Value, in two
            // separate groups.
            this.c1FlexGridCutOff.Cols[0].Caption = Resources.No;            
            this.c1FlexGridCutOff.Cols[1].Caption = Resources.Change_Step;
            this.c1FlexGridCutOff.Cols[2].Caption = Resources.Type;
            this.c1FlexGridCutOff.Cols[3].Caption = Resources.Cond;
            this.c1FlexGridCutOff.Cols[4].Caption = Resources.Value;
            this.c1FlexGridCutOff.Cols[7].Caption = Resources.Type;
            this.c1FlexGridCutOff.Cols[8].Caption = Resources.Cond;
            this.c1FlexGridCutOff.Cols[9].Caption = Resources.Value;
            #endregion
            #region Screen StepList Title 변수 정의
            // Column 1 holds the step name and column 5 the change-step name. IsStepNameInStepGrid
            // and MatchColorStepName read both by these fixed indices.
            this.c1FlexGridStep.Cols[0].Caption = Resources.Step_No;
            this.c1FlexGridStep.Cols[1].Caption = Resources.Step_Name;
            this.c1FlexGridStep.Cols[2].Caption = Resources.Type;
            this.c1FlexGridStep.Cols[3].Caption = Resources.Value_ScanRate;
            this.c1FlexGridStep.Cols[4].Caption = Resources.Range_Loop;
            this.c1FlexGridStep.Cols[5].Caption = Resources.Change_Step;
            this.c1FlexGridStep.Cols[6].Caption = Resources.CutoffCond;
            #endregion
        }

        /// <summary>
        /// Any mode other than CCCV or CPCV leaves the form's current icon.
        /// </summary>
        private void SetIcon(eSchMode mode)
        {
            if (mode == eSchMode.CCCV)
            {
                this.Icon = Resources.cyc;
            }
            else if (mode == eSchMode.CPCV)
            {
                this.Icon = Resources.cye;
            }
        }

        /// <summary>
        /// Locks every action that changes the number, order or names of steps, and the whole
        /// cut-off button panel. Values inside existing steps stay editable.
        /// </summary>
        protected override void SetModifyMode()
        {
            // Save As is locked as well, so in this mode the schedule can only be saved under its
            // current name.
            this.btnSaveAs.Enabled = false;
            this.btn_addstep.Enabled = false;
            this.btnInsertStep.Enabled = false;
            this.btnDeleteStep.Enabled = false;
            this.tbStepName.Enabled = false;            
            this.btn_samplingpaste.Enabled = false;
            this.btn_samplingcopy.Enabled = false;
            this.btnStepCopy.Enabled = false;
            this.btnStepPaste.Enabled = false;
            // Panel2 holds all five cut-off buttons: add, insert, delete, copy and paste. The
            // cut-off grid itself in Panel1 stays enabled.
            this.splitContainer1.Panel2.Enabled = false;
        }

        /// <summary>
        /// Fills the control-type combo. UpdateControl selects the item whose Type matches the
        /// step's control type.
        /// </summary>
        private void CtrlTypeComboInit()
        {
            // The order of the items sets the combo position only. UpdateControl finds a step's
            // type by its Type value, so reordering here changes the display and the default first
            // type, not which type a step shows.
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCurrent());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeVoltage());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypePower());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeLoad());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCRate());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeVScan());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeLastVScan());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeRest());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCNDR());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCNDV());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCNDI());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCStepV());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeIScan());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCCCV());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCStepI());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeLastV());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeLastI());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeIDensity());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeSpecificI());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeCycle());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeLoop());
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeMemory());

            // The IR item is only offered when DCIR is enabled in the general settings. Without
            // settings it is left out.
            if (AlbelioData.SIStatic.GeneralSetting != null)
            {
                // This is read once, when the combo is filled. A settings change later does not
                // add or remove the IR item in an open form.
                if (AlbelioData.SIStatic.GeneralSetting.EnableDCIR)
                {
                    this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeIR());
                }
            }

            // Bza is added after the optional IR item, so its combo index depends on whether IR
            // was added.
            this.cbCtrlType.Items.Add(new CtrlTypeItem.CtrlTypeBza());

            // Clear keeps cbIndex at exactly three items. The other combos here are not cleared,
            // so this method runs once per form.
            this.cbIndex.Items.Clear();
            // cbIndex shows 1..3. The step stores the zero-based Segment, so item = Segment + 1.
            for (int i = 0; i < 3; i++)
            {
                this.cbIndex.Items.Add(i + 1);
            }

            // The RangeItem objects themselves are the items. Each one's Index is what a step
            // stores, and it may differ from its position in the combo.
            this.cbCtrlIRange.Items.AddRange(this._RangeItemSet.RangeItemList.ToArray());

            // These Global and Local items are short-lived. Selecting type index 0 below runs
            // UpdateControlII, which clears all three option combos and refills them from the
            // first type's option lists.
            this.cbCtrlOption1.Items.Add(eRefOption.Global);
            this.cbCtrlOption1.Items.Add(eRefOption.Local);
            this.cbCtrlOption2.Items.Add(eRefOption.Global);
            this.cbCtrlOption2.Items.Add(eRefOption.Local);
            this.cbCtrlOption3.Items.Add(eRefOption.Global);
            this.cbCtrlOption3.Items.Add(eRefOption.Local);

            // Selecting index 0 raises SelectedIndexChanged, which lays out the value fields for
            // the first type.
            this.cbCtrlType.SelectedIndex = 0;
            // With an empty range set there is no selection, and GetCbCtrlIRangeIndex then returns
            // 0 for every step.
            if (this.cbCtrlIRange.Items.Count > 0)
            {
                this.cbCtrlIRange.SelectedIndex = 0;
            }

            // chkReadOcp sits on top of chkCtrlTag. UpdateControlII shows only the one the control
            // type uses.
            this.chkReadOcp.Location = this.chkCtrlTag.Location;
        }

        /// <summary>
        /// AddNew returns false when the list is full, and the message reports the 200-step limit.
        /// </summary>
        private void btn_addstep_Click(object sender, EventArgs e)
        {
            // A failed add changes nothing, so there is no Changed call and no button update.
            if (this._StepListView.AddNew() == false)
            {
                // The number 200 appears only in the message text. The limit itself is enforced
                // inside StepListView.
                MessageBox.Show(string.Format(Resources.MsgStepExceed, 200), seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The button states are recomputed because the first step added turns the edit groups
            // on.
            this.Changed(true);            
            this.EnableDisableStepButtons();
        }

        private void btn_insertstep_Click(object sender, EventArgs e)
        {
            // Insert uses the same limit and message as add.
            if (this._StepListView.InsertNew() == false)
            {
                MessageBox.Show(string.Format(Resources.MsgStepExceed, 200), seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Changed(true);
            this.EnableDisableStepButtons();
        }

        private void btn_deletestep_Click(object sender, EventArgs e)
        {
            // Deletes the selected step with no confirmation prompt and no result check, unlike
            // the cut-off delete.
            this._StepListView.Delete();
            this.Changed(true);
            // After a delete the selection may be empty, which turns off insert, delete and copy.
            this.EnableDisableStepButtons();
        }

        /// <summary>
        /// The three edit groups follow the step count. The step-level buttons need a selected
        /// step, and Paste needs a step that was copied before.
        /// </summary>
        private void EnableDisableStepButtons()
        {
            // The groups follow whether any step exists, while the step buttons below need a
            // current selection.
            this.gbControl.Enabled = this._StepListView.Count > 0 ? true : false;
            this.gbSampCond.Enabled = this._StepListView.Count > 0 ? true : false;
            this.gbCutoffList.Enabled = this._StepListView.Count > 0 ? true: false;

            this.btnInsertStep.Enabled = this._StepListView.Step != null ? true : false;
            this.btnDeleteStep.Enabled = this._StepListView.Step != null ? true : false;
            this.btnStepCopy.Enabled = this._StepListView.Step != null ? true : false;
            // Paste is enabled purely from whether a step was copied earlier, regardless of the
            // selection.
            this.btnStepPaste.Enabled = this._StepListView.IsCopyStep;            
        }

        /// <summary>
        /// tbNo is read-only. Focus is moved to a hidden label so the caret never sits in it.
        /// </summary>
        private void text_no_Enter(object sender, EventArgs e)
        {
            // The hidden label takes the focus, so the step-number box never keeps the caret.
            this.label_focus.Focus();
        }
                
        /// <summary>
        /// Shows a step's loop settings. A count below 1 is raised to 1 in the step itself,
        /// matching tbLoopCount's minimum of 1.
        /// </summary>
        private void UpdateLoop(CtrlLoop loop)
        {
            // A loop type outside these three leaves the radio buttons as they were.
            switch (loop.Type)
            {
                case eLoopType.Next_Step: this.rbtnLoopTypeNext.Checked = true; break;
                case eLoopType.Cycle: this.rbtnLoopTypeCycle.Checked = true; break;
                case eLoopType.Loop: this.rbtnLoopTypeLoop.Checked = true; break;
            }
            // This changes the step object itself, but Changed is not called here.
            if (loop.Count < 1) { loop.Count = 1;}
            // Setting the box can raise tbLoopCount_ValueChanged, which writes the same count back
            // to the step.
            this.tbLoopCount.Value = loop.Count;            
        }
                
        /// <summary>
        /// Step numbers are shown one-based: index 0 shows as 1.
        /// </summary>
        private void UpdateName(int no, string name)
        {
            // Example: a step at Index 4 shows "5".
            this.tbNo.Text = (no + 1).ToString();
            this.tbStepName.Text = name;
        }

        /// <summary>
        /// Expects at least five sampling conditions, one per UI row. A shorter list throws on the
        /// index.
        /// </summary>
        private void UpdateSamplingCondition(List<SampCond> list)
        {
            // The row count comes from the five UI rows, not from list.Count.
            for (int i = 0; i < this.m_SampCondEn.Length; i++)
            {
                this.m_SampCondEn[i].Checked = list[i].Enable;
                // CondString is indexed by the enum's integer value, so it needs an entry for
                // every eCondition value.
                this.m_SampCond[i].Text = seCommon.CondString[(int)list[i].Condition];

                // A time-type condition is shown in tbSampValue0. Its TimeSpan is also stored in
                // Tag, because tbSampValue0_ValueChanged reads the value back from Tag.
                if (list[i].Type == eSampType.Time)
                {
                    this.tbSampValue0.Value = list[i].TimeValue;
                    this.tbSampValue0.Tag = list[i].TimeValue;
                }
                else
                {
                    this.m_SampValue[i].Value = list[i].Value;
                }
                // The delta-T box of each row is filled whatever the row's type is.
                this.m_SampDeltaT[i].Value = list[i].DeltaT;
            }
            this.gbSampCond.Enabled = true;
        }

        /// <summary>
        /// Returns the name unchanged if it already ends in .cyc or .cye. Otherwise the extension
        /// is swapped by mode, e.g. "run.txt" becomes "run.cyc" for CCCV. For any other mode the
        /// result is an empty string.
        /// </summary>
        private string ChangeExtention(string filename, eSchMode mode)
        {
            // An empty strRet is what is returned when the mode is neither CCCV nor CPCV.
            string strRet = string.Empty;
            // GetExtension includes the dot. The comparison below is case-sensitive, so ".CYC"
            // does not count as already correct.
            string strExt = Path.GetExtension(filename);
            if (strExt == ".cyc" || strExt == ".cye")
            {
                return filename;
            }
            if (mode == eSchMode.CCCV)
            {
                strRet = filename.Replace(strExt, ".cyc");
            }
            else if (mode == eSchMode.CPCV)
            {
                strRet = filename.Replace(strExt, ".cye");
            }
            return strRet;
        }

        /// <summary>
        /// Builds a one-entry SeqDataSet from the current steps and writes it to FileName. It
        /// returns false with _LastErrMsg set on an empty list, a failed check, a failed save or an
        /// exception.
        /// </summary>
        protected override bool SaveSchedule()
        {
            try
            {
                // This check sits inside try, so it returns before the catch and sets the "no
                // step" message itself.
                if (this._StepListView.StepList == null || this._StepListView.StepList.Count == 0)
                {
                    this._LastErrMsg = Resources.MsgNoStep;
                    return false;
                }

                // The range set is handed over boxed as object, together with the file name.
                SeqDataSet seqDataSet = new SeqDataSet(this.FileName, (object)this._RangeItemSet);
                SeqData seqData = new SeqData();
                seqData.Type = eSeqType.ChargeDischarge;
                seqData.Report = this._TestReport;
                // A schedule carries no technique data, only SchData.
                seqData.TechData = null;
                // A new SchData is built, but the step list inside it is the edited list itself.
                seqData.SchData = new SchData();
                seqData.SchData.Mode = this._SchMode;
                // The step list is saved by reference, so the range fixes in the loop below also
                // change the steps being edited.
                seqData.SchData.SchStepList = this._StepListView.StepList;

                // Each step gets a full copy of the range names from the current RangeItemSet,
                // replacing what it had before. The file then carries the range table alongside
                // the chosen range index.
                for (int i = 0; i < this._StepListView.StepList.Count; i++)
                {
                    // Missing parts are created first so the Clear and Add calls below never meet
                    // a null.
                    if (this._StepListView.StepList[i].Control.IRangeValue == null)
                    {
                        this._StepListView.StepList[i].Control.IRangeValue = new RangeValue();
                    }

                    if (this._StepListView.StepList[i].Control.IRangeValue.RangeList == null)
                    {
                        this._StepListView.StepList[i].Control.IRangeValue.RangeList = new List<string>();                        
                    }

                    if (this._StepListView.StepList[i].Control.IRangeValue.RangeValueList == null)
                    {
                        this._StepListView.StepList[i].Control.IRangeValue.RangeValueList = new List<double>();
                    }

                    // Both lists are emptied, so saving the same schedule twice does not repeat
                    // any range name.
                    this._StepListView.StepList[i].Control.IRangeValue.RangeList.Clear();
                    this._StepListView.StepList[i].Control.IRangeValue.RangeValueList.Clear();

                    // RangeList gets the ToString text of each RangeItem, in RangeItemList order.
                    // For example, three ranges give three names.
                    for (int k = 0; k < this._RangeItemSet.RangeItemList.Count; k++)
                    {
                        this._StepListView.StepList[i].Control.IRangeValue.RangeList.Add(this._RangeItemSet.RangeItemList[k].ToString());
                    }

                    // Range values are only written when shared-slot channels exist. Otherwise the
                    // value list stays empty after Clear.
                    if (seStatic.coShareSlotChDict != null && seStatic.coShareSlotChDict.Count > 0)
                    {
                        // The combo was filled from RangeItemList in the same order, so value k
                        // lines up with name k.
                        this._StepListView.StepList[i].Control.IRangeValue.RangeValueList = GetCbIRangeValueList();
                    }
                    // Index mirrors the step's IRange so a reader of the file can resolve it
                    // against RangeList.
                    this._StepListView.StepList[i].Control.IRangeValue.Index = this._StepListView.StepList[i].Control.IRange;
                }

                // The set holds exactly one SeqData, for this schedule.
                seqDataSet.SeqDataList.Add(seqData);

                // Validation runs after the range lists are normalized and before anything is
                // written. A failed check leaves the file untouched.
                if (CheckSeqData(seqData) == false)
                {
                    return false;
                }

                // Save reports failure through its return value. Exceptions are caught below.
                if (SeqDataSet.Save(this.FileName, seqDataSet) == false)
                {
                    this._LastErrMsg = Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception text comes first, for example "[text] : " followed by the
                // localized save-error text.
                this._LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Resources.Save_Error);
                return false;
            }
            // Reached only after a successful Save.
            return true;
        }

        /// <summary>
        /// Value checks per control type. A CCC step must differ between mid and final in value or
        /// reference option. A CDC or Sweep step may not have init, mid and final all equal.
        /// </summary>
        private bool CheckSeqData(SeqData seqData)
        {
            // SaveSchedule checks for an empty list before calling, so this is a guard for any
            // other caller.
            if (seqData.SchData.SchStepList.Count == 0)
            {
                this._LastErrMsg = Resources.MsgNoStep;
                return false;
            }

            for (int i = 0; i < seqData.SchData.SchStepList.Count; i++)
            {
                // Only the control type decides which check applies. The steps are checked in
                // order, and the first failing step ends the check.
                eCtrlType ctrl = seqData.SchData.SchStepList[i].Control.Type;

                switch (ctrl)
                {
                    // Pause steps need no value check.
                    case eCtrlType.Pause: break;
                    case eCtrlType.CCC:
                        // Value2 and Value3 are the mid and final values named in the error
                        // message.
                        double cc1 = seqData.SchData.SchStepList[i].Control.Value2, cc2 = seqData.SchData.SchStepList[i].Control.Value3;
                        // Option3 is a byte in the control and is cast to eRefOption here to
                        // compare with Option2.
                        eRefOption cco1 = seqData.SchData.SchStepList[i].Control.Option2, cco2 = (eRefOption)seqData.SchData.SchStepList[i].Control.Option3;
                        // Example: mid 0.5 and final 0.5 with equal options is rejected. Final
                        // 0.6, or a different option, passes.
                        if (cc1 == cc2 && cco1 == cco2)
                        {
                            this._LastErrMsg = string.Format("[{0}] error! : Mid and Final. value must not same.", seqData.SchData.SchStepList[i].Name);
                            return false;
                        }
                        break;
                    // Example: init, mid and final of 1, 1, 2 pass, while 1, 1, 1 is rejected.
                    case eCtrlType.CDC: case eCtrlType.Sweep:
                        // Rejected only when all three values are equal. Two equal values with a
                        // third different are accepted.
                        if (seqData.SchData.SchStepList[i].Control.Value == seqData.SchData.SchStepList[i].Control.Value2 &&
                            seqData.SchData.SchStepList[i].Control.Value2 == seqData.SchData.SchStepList[i].Control.Value3)
                        {                            
                            this._LastErrMsg = string.Format("[{0}] error! : Init, mid., final are same value.", seqData.SchData.SchStepList[i].Name);
                            return false;
                        }
                        break;
                    default: break;
                }
            }
            // True means no step failed its check. Types not listed are never checked.
            return true;
        }

        /// <summary>
        /// Checks every grid row, including the header and the row of the current step. Re-entering
        /// a step's own unchanged name therefore counts as taken and restores the backup, which is
        /// the same text.
        /// </summary>
        private bool IsStepNameInStepGrid(string name)
        {
            // The result is true only if some row's column-1 value equals the name.
            bool bRet = false;

            for (int i = 0; i < this.c1FlexGridStep.Rows.Count; i++)
            {
                // name.Equals compares against the cell's object. A non-string cell never matches,
                // and the match is case-sensitive, so "Rest" and "rest" are different names.
                if (name.Equals(this.c1FlexGridStep[i, 1]))
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        private void cbCtrlIRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Handlers that write to the step all start with this guard, because no step is
            // selected while the list is empty.
            if (this._StepListView.Step == null) { return; }
            // Stores the range's own Index, not the combo position. GetCbCtrlIRangeIndex maps it
            // back.
            this._StepListView.Step.Control.IRange = ((RangeItem)this.cbCtrlIRange.SelectedItem).Index;
            // UpdateStep's result decides whether the schedule is marked changed.
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }

        private void cbCtrlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs for programmatic selection as well as for the user, so every UpdateControl
            // with type=true re-lays out the panel. It writes nothing to the step.
            UpdateControlII((CtrlTypeItem.CtrlTypeBase)this.cbCtrlType.SelectedItem);
        }

        /// <summary>
        /// Shows, hides and relabels the value, option, range, loop and sampling fields for a
        /// control type. Option combos are refilled and reset to their first item, so call this
        /// before putting step values in.
        /// </summary>
        private void UpdateControlII(CtrlTypeItem.CtrlTypeBase type)
        {
            // SelectedItem is null when the combo has no selection.
            if (type == null) { return; }
            this.chkCtrlTag.Visible = type.Tag;
            this.cbIndex.Visible = type.Index;
            this.chkReadOcp.Visible = type.ReadOcp;
            // One chained assignment shows or hides the label, the box and the unit together.
            this.lblCtrlVal1.Visible = this.tbCtrlVal1.Visible = this.lblCtrlUnit1.Visible = type.Value1;
            this.lblCtrlVal1.Text = type.GetValue1Text();
            // This unit text can be overwritten at once when option combo 1 gets its first item,
            // because cbCtrlOption1_SelectedIndexChanged sets a unit for current, temperature,
            // power and resistance items.
            this.lblCtrlUnit1.Text = type.Value1Unit;
            this.cbCtrlOption1.Visible = type.Option1;
            // Clear drops the selection. Nothing is written to the step, because only
            // SelectionChangeCommitted writes, and that follows user action only.
            this.cbCtrlOption1.Items.Clear();
            if (type.Option1Type != null)
            {
                this.cbCtrlOption1.Items.AddRange(type.Option1Type);
                // Selecting item 0 raises cbCtrlOption1_SelectedIndexChanged, which may replace
                // the unit text set above.
                this.cbCtrlOption1.SelectedIndex = 0;
            }
            this.lblCtrlVal2.Visible = this.tbCtrlVal2.Visible = this.lblCtrlUnit2.Visible = type.Value2;
            this.lblCtrlVal2.Text = type.GetValue2Text();
            this.lblCtrlUnit2.Text = type.Value2Unit;
            // For types that use the tag check box, value 2 can only be edited while the box is
            // checked.
            this.tbCtrlVal2.Enabled = type.Tag ? this.chkCtrlTag.Checked : true;
            this.cbCtrlOption2.Visible = type.Option2;
            this.cbCtrlOption2.Items.Clear();
            if (type.Option2Type != null)
            {
                this.cbCtrlOption2.Items.AddRange(type.Option2Type);
                this.cbCtrlOption2.SelectedIndex = 0;
            }
            this.lblCtrlVal3.Visible = this.tbCtrlVal3.Visible = this.lblCtrlUnit3.Visible = type.Value3;
            this.lblCtrlVal3.Text = type.GetValue3Text();
            // As with option 1, selecting option 3's first item below can replace this unit with
            // "A" or "C" for limit-type items.
            this.lblCtrlUnit3.Text = type.Value3Unit;
            this.cbCtrlOption3.Visible = type.Option3;
            this.cbCtrlOption3.Items.Clear();
            if (type.Option3Type != null)
            {
                this.cbCtrlOption3.Items.AddRange(type.Option3Type);
                this.cbCtrlOption3.SelectedIndex = 0;
            }
            this.lblCtrlVal4.Visible = this.tbCtrlVal4.Visible = this.lblCtrlUnit4.Visible = type.Value4;
            this.lblCtrlVal4.Text = type.GetValue4Text();
            this.lblCtrlUnit4.Text = type.Value4Unit;
            // Value 5 has no unit label. Its box edits the step's Segment.
            this.lblCtrlVal5.Visible = this.tbCtrlVal5.Visible = type.Value5;
            this.lblCtrlVal5.Text = type.GetValue5Text();
            this.lblCtrlVal6.Visible = this.tbCtrlVal6.Visible = this.lblCtrlUnit6.Visible = type.Value6;            
            this.lblCtrlVal6.Text = type.GetValue6Text();
            this.lblCtrlUnit6.Text = type.Value6Unit;
            // The range label and combo are shown or hidden together.
            this.cbCtrlIRange.Visible = this.lblCtrlIRange.Visible = type.IRange;
            this.lblCtrlIRange.Text = type.GetIRangeText();
            this.gbLoop.Visible = type.Loop;
            // Types that do not sample disable the sampling group. UpdateSamplingCondition enables
            // it again, so call order decides the final state.
            this.gbSampCond.Enabled = type.Sampling;

            // The BzaSet button is shown only for types that ask for it.
            this.btnBzaSet.Visible = type.BzaSet;
        }

        /// <summary>
        /// Click runs only on user action, so the step's loop type is only written here.
        /// CheckedChanged also fires while a step is being displayed.
        /// </summary>
        private void rbtnLoopType_Click(object sender, EventArgs e)
        {
            // Without a selected step there is nothing to write, so the click does nothing.
            if (this._StepListView.Step == null) { return; }
            SchStep step = this._StepListView.Step;
            
            RadioButton btn = (RadioButton)sender;
            if (btn.Equals(this.rbtnLoopTypeNext)) { step.Control.Loop.Type = eLoopType.Next_Step; }
            else if (btn.Equals(this.rbtnLoopTypeCycle)) { step.Control.Loop.Type = eLoopType.Cycle; }
            else if (btn.Equals(this.rbtnLoopTypeLoop)) { step.Control.Loop.Type = eLoopType.Loop; }
            // The count box is enabled or disabled separately, by the CheckedChanged handler.
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }

        /// <summary>
        /// Next_Step needs no repeat count, so the count box is disabled. Cycle and Loop use it.
        /// </summary>
        private void rbtnLoopType_CheckedChanged(object sender, EventArgs e)
        {
            // The sender decides which state the count box gets.
            RadioButton btn = (RadioButton)sender;
            if (btn.Equals(this.rbtnLoopTypeNext))
            {
                this.tbLoopCount.Enabled = false;
            }
            else if (btn.Equals(this.rbtnLoopTypeCycle))
            {
                this.tbLoopCount.Enabled = true;                
            }
            else if (btn.Equals(this.rbtnLoopTypeLoop))
            {
                this.tbLoopCount.Enabled = true;
            }
        }

        /// <summary>
        /// A user change of control type. The step is reset to that type's defaults before the
        /// panel is redrawn, so values from the old type do not carry over.
        /// </summary>
        private void cbCtrlType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The user can only change the type while a step is selected.
            if (this._StepListView.Step == null) { return; }
            CtrlTypeItem.CtrlTypeBase type = (CtrlTypeItem.CtrlTypeBase)this.cbCtrlType.SelectedItem;
            
            // Checked against the type's Type value, not the combo position, so IR being present
            // or absent does not matter here.
            if (type.Type == eCtrlType.BzaSet)
            {
                // cbIndex is rebuilt as 1..3 so a BzaSet step always offers three slots.
                cbIndex.Items.Clear();

                for (int i = 0; i < 3; i++)
                {
                    cbIndex.Items.Add(i + 1);
                }
            }
            
            // Type is written first because StepInit chooses its defaults by step.Control.Type.
            SchStep step = this._StepListView.Step;
            step.Control.Type = type.Type;
            this.StepInit(step);
            // type=false keeps the combo where the user put it instead of reselecting by enum
            // value.
            this.UpdateControl(step.Control, false);
            // The row is redrawn even if UpdateStep reports no change, and Changed is still called
            // below.
            this._StepListView.UpdateStep();
            // StepInit replaced the cut-off list, so the cut-off grid is rebuilt from the new
            // list.
            _CutoffListView.Update(this._StepListView.Step.CutOffCondsList, this._StepListView.StepList);
            this.Changed(true);
        }

        /// <summary>
        /// Per-type defaults applied when a step's control type changes. Every type listed gets a
        /// fresh cut-off list. Sampling is either limited to the time condition or switched off
        /// entirely. Unlisted types only get Option set to Global and keep their cut-offs and
        /// sampling.
        /// </summary>
        private void StepInit(SchStep step)
        {
            // The cut-off list and the sampling rows are changed in place. Cases that do not set
            // values keep the previous Value fields.
            switch (step.Control.Type)
            {
                // For the sampling loops below, each time-type row is switched on and every other
                // row off. For example, if only row 0 is time-typed, rows 1 to 4 end disabled.
                case eCtrlType.CC:
                    step.Control.Tag = false;
                    // Current, voltage and the current-density style types start at zero with the
                    // tag off. Value2 then stays disabled in the UI.
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.CutOffCondsList.Clear();
                    // The new cut-off has default contents, so earlier jump targets are lost.
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // CV gets the same defaults as CC.
                case eCtrlType.CV:
                    step.Control.Tag = false;
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // CP, CR and CCC keep their Tag and values. Only the cut-offs and sampling are
                // reset.
                case eCtrlType.CP:
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                case eCtrlType.CR:
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                case eCtrlType.CCC:
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // CDC zeroes all four values, so init, mid and final start equal. CheckSeqData
                // rejects that until the user changes one of them.
                case eCtrlType.CDC:
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.Control.Value3 = 0;
                    step.Control.Value4 = 0;
                    // Segment 3 is the default segment count for the CDC family. The loop resets
                    // to Next_Step, so a leftover repeat count does not apply.
                    step.Control.Segment = 3;
                    step.Control.Loop.Type = eLoopType.Next_Step;
                    step.CutOffCondsList.Clear();
                    // The cut-off is a single condition of type VmxTime, with And2 off, that goes
                    // to the next step.
                    CutOffConds ctoff = new CutOffConds(true);
                    ctoff.And2 = false;
                    ctoff.TurnStep = "Next Step";
                    ctoff.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // Sweep resets only cut-offs and sampling, not values, segment or loop, unlike
                // CDC.
                case eCtrlType.Sweep:
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff1 = new CutOffConds(true);
                    ctoff1.And2 = false;
                    ctoff1.TurnStep = "Next Step";
                    ctoff1.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff1);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // CPS resets Option to Global as well as the cut-offs.
                case eCtrlType.CPS:
                    step.Control.Option = eRefOption.Global;
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // LR also resets Option to Global.
                case eCtrlType.LR:
                    step.Control.Option = eRefOption.Global;
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    // LR, Pause and Auxiliary steps record no samples, so every sampling condition
                    // is cleared.
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // Pause gets one default cut-off with sampling off.
                case eCtrlType.Pause:
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // Auxiliary is set up the same way as Pause.
                case eCtrlType.Auxiliary:
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // CDCPT has the CDC defaults, but with every sampling row switched off.
                case eCtrlType.CDCPT:
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.Control.Value3 = 0;
                    step.Control.Value4 = 0;
                    step.Control.Segment = 3;
                    step.Control.Loop.Type = eLoopType.Next_Step;
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff2 = new CutOffConds(true);
                    ctoff2.And2 = false;
                    ctoff2.TurnStep = "Next Step";
                    ctoff2.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff2);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // CDCPW has the same defaults as CDC, including time sampling.
                case eCtrlType.CDCPW:
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.Control.Value3 = 0;
                    step.Control.Value4 = 0;
                    step.Control.Segment = 3;
                    step.Control.Loop.Type = eLoopType.Next_Step;
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff3 = new CutOffConds(true);
                    ctoff3.And2 = false;
                    ctoff3.TurnStep = "Next Step";
                    ctoff3.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff3);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // LProfile keeps its values, segment and loop. Only the option and cut-offs
                // change.
                case eCtrlType.LProfile:
                    // LProfile and LPattern default to current as the reference.
                    // cbCtrlOption1_SelectedIndexChanged shows A as the unit.
                    step.Control.Option = eRefOption.Current;
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff4 = new CutOffConds(true);
                    ctoff4.And2 = false;
                    ctoff4.TurnStep = "Next Step";
                    ctoff4.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff4);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // LPattern combines the CDC value reset with the Current option, and switches
                // sampling off.
                case eCtrlType.LPattern:
                    step.Control.Option = eRefOption.Current;
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.Control.Value3 = 0;
                    step.Control.Value4 = 0;                    
                    step.Control.Segment = 3;
                    step.Control.Loop.Type = eLoopType.Next_Step;
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff5 = new CutOffConds(true);
                    ctoff5.And2 = false;
                    ctoff5.TurnStep = "Next Step";
                    ctoff5.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff5);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // The stack types reset only cut-offs and sampling.
                case eCtrlType.CV_Stack:
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                case eCtrlType.CC_Stack:
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // SpecificI and IDensity follow the CC defaults: tag off and values zero.
                case eCtrlType.SpecificI:
                    step.Control.Tag = false;
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                case eCtrlType.IDensity:
                    step.Control.Tag = false;
                    step.Control.Value = 0;
                    step.Control.Value2 = 0;
                    step.CutOffCondsList.Clear();
                    step.CutOffCondsList.Add(new CutOffConds(true));
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // IR and DCIR leave And2 as CutOffConds(true) sets it, unlike the CDC-style types.
                case eCtrlType.IR:
                    // IR and DCIR get two cut-offs, IRDelta first and VmxTime second, both going
                    // to the next step. Only DCIR keeps time sampling.
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff6 = new CutOffConds(true);
                    ctoff6.TurnStep = "Next Step";
                    ctoff6.CutOff1.Type = eCutoffType.IRDelta;
                    step.CutOffCondsList.Add(ctoff6);
                    // A new object is created so the second cut-off is not the same instance as
                    // the first one already added.
                    ctoff6 = new CutOffConds(true);
                    ctoff6.TurnStep = "Next Step";
                    ctoff6.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff6);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // DCIR differs from IR only in keeping time sampling.
                case eCtrlType.DCIR:
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff7 = new CutOffConds(true);
                    ctoff7.TurnStep = "Next Step";
                    ctoff7.CutOff1.Type = eCutoffType.IRDelta;
                    step.CutOffCondsList.Add(ctoff7);
                    ctoff7 = new CutOffConds(true);
                    ctoff7.TurnStep = "Next Step";
                    ctoff7.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff7);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = condHasVal.Type == eSampType.Time ? true : false;
                    }
                    break;
                // Only BzaSet and Memory set Segment without touching the values.
                case eCtrlType.BzaSet:
                    // BzaSet starts at segment 0, which cbIndex shows as item 1.
                    step.Control.Segment = 0;
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff8 = new CutOffConds(true);
                    ctoff8.TurnStep = "Next Step";
                    ctoff8.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff8);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // Segment 10 has no cbIndex item, because 11 is not among 1 to 3. UpdateControl
                // therefore leaves cbIndex's selection as it was.
                case eCtrlType.Memory:
                    // Memory starts at segment 10.
                    step.Control.Segment = 10;
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff9 = new CutOffConds(true);
                    ctoff9.TurnStep = "Next Step";
                    ctoff9.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff9);
                    foreach (SampCond condHasVal in step.SampCondList)
                    {
                        condHasVal.Enable = false;
                    }
                    break;
                // Bza resets only the cut-off list.
                case eCtrlType.Bza:
                    // Bza leaves the sampling conditions as they are.
                    step.CutOffCondsList.Clear();
                    CutOffConds ctoff10 = new CutOffConds(true);
                    ctoff10.TurnStep = "Next Step";
                    ctoff10.CutOff1.Type = eCutoffType.VmxTime;
                    step.CutOffCondsList.Add(ctoff10);
                    break;
                // Types without a case keep their cut-offs, sampling and values, and only get
                // Option set to Global.
                default:
                    step.Control.Option = eRefOption.Global;
                    break;
            }
        }

        /// <summary>
        /// Enter commits the name. A name already in the grid is refused and the text before
        /// editing comes back.
        /// </summary>
        private void tbStepName_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key commits. Other keys just edit the box.
            if (e.KeyCode == Keys.Return)
            {
                SchStep step = this._StepListView.Step;
                if (this.IsStepNameInStepGrid(tbStepName.Text))
                {
                    // The box is restored from the text at focus entry, and the step keeps its old
                    // name.
                    this.tbStepName.Text = m_BackupValue;
                }
                else
                {
                    step.Name = this.tbStepName.Text;
                }

                // UpdateStep runs after both accept and reject, and its result decides Changed.
                if (this._StepListView.UpdateStep()) { this.Changed(true); }
            }
        }

        /// <summary>
        /// Leaving the box commits the same way as Enter, so the name is checked again if it was
        /// already committed by Enter.
        /// </summary>
        private void tbStepName_Leave(object sender, EventArgs e)
        {
            // Leave follows focus loss, including focus moving after an Enter commit.
            SchStep step = this._StepListView.Step;
            if (this.IsStepNameInStepGrid(tbStepName.Text))
            {
                this.tbStepName.Text = m_BackupValue;
            }
            else
            {
                // The step's Name is what the grid's column 1 shows after UpdateStep.
                step.Name = this.tbStepName.Text;
            }

            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }
        
        private void btn_stepcopy_Click(object sender, EventArgs e)
        {
            // CopyStep keeps the copy inside StepListView, and IsCopyStep then reports it.
            this._StepListView.CopyStep();            
            this.btnStepCopy.Enabled = this._StepListView.Step != null ? true : false;
            // From now on Paste stays enabled until IsCopyStep changes.
            this.btnStepPaste.Enabled = this._StepListView.IsCopyStep;
        }

        private void btnStepPaste_Click(object sender, EventArgs e)
        {
            // Changed is set only when the paste succeeds.
            if (this._StepListView.PasteStep()) { this.Changed(true); }
        }

        /// <summary>
        /// Fires for user and programmatic changes. It only enables the row's fields and never
        /// writes the step, so loading a step does not mark it changed.
        /// </summary>
        private void chkSampleEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The checked box is found by reference in m_SampCondEn, and its index picks the row's
            // other controls.
            CheckBox chk = (CheckBox)sender;
            for (int i = 0; i < this.m_SampCondEn.Length; i++)
            {
                if (chk.Equals(this.m_SampCondEn[i]))
                {
                    // The condition button follows the checkbox in every row.
                    this.m_SampCond[i].Enabled = this.m_SampCondEn[i].Checked;
                    if (i == 0)
                    {
                        // Row 0 uses the time box, because m_SampValue[0] is null.
                        this.tbSampValue0.Enabled = this.m_SampCondEn[i].Checked;
                    }
                    else
                    {
                        this.m_SampValue[i].Enabled = this.m_SampCondEn[i].Checked;
                    }
                    // Delta-T boxes exist for all five rows, so no special case is needed here.
                    this.m_SampDeltaT[i].Enabled = this.m_SampCondEn[i].Checked;                    
                }
            }
        }

        /// <summary>
        /// Click fires only on user action. Only here is the enable flag written into the step.
        /// </summary>
        private void chkSampleEnable_Click(object sender, EventArgs e)
        {
            // The box's index is the SampCondList index it writes to.
            SchStep step = this._StepListView.Step;
            CheckBox chk = (CheckBox)sender;
            for (int i = 0; i < this.m_SampCondEn.Length; i++)
            {
                if (chk.Equals(this.m_SampCondEn[i]))
                {
                    // The step row is not redrawn, so sampling changes go through Changed only.
                    step.SampCondList[i].Enable = this.m_SampCondEn[i].Checked;
                }
            }
            // Marked changed on every click, even when no row matched the sender.
            this.Changed(true);
        }

        /// <summary>
        /// The condition toggles between NONE and AND. Any other value becomes NONE on the first
        /// click.
        /// </summary>
        private void btnSampCond_Click(object sender, EventArgs e)
        {
            // The pressed button is found by reference among the five condition buttons.
            SchStep step = this._StepListView.Step;
            Button btn = (Button)sender;
            for (int i = 0; i < this.m_SampCond.Length; i++)
            {
                if (btn.Equals(this.m_SampCond[i]))
                {
                    if (step.SampCondList[i].Condition == eCondition.NONE)
                    {
                        // Example: NONE becomes AND, and a second click gives NONE again.
                        step.SampCondList[i].Condition = eCondition.AND;
                    }
                    else
                    {
                        step.SampCondList[i].Condition = eCondition.NONE;
                    }
                    // The button text is reread from the step so it shows the stored value.
                    this.m_SampCond[i].Text = seCommon.CondString[(int)step.SampCondList[i].Condition];
                }
            }
            this.Changed(true);
        }

        private void btn_testinfo_Click(object sender, EventArgs e)
        {
            // The dialog gets the same TestReport object that SaveSchedule writes, together with
            // the view flag. Its result is not checked.
            FormTestInfo frmTestInfo = new FormTestInfo(this._TestReport, this._LanguageIndex, this._View);
            frmTestInfo.ShowDialog();
        }

        /// <summary>
        /// Remembers the text at focus entry. A duplicate step name is reverted to this value.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            // In this form only tbStepName is wired to this handler, so the cast holds.
            TextBox tb = (TextBox)sender;
            m_BackupValue = tb.Text;
        }

        private void btn_samplingcopy_Click(object sender, EventArgs e)
        {
            // Paste is enabled only after a successful copy, and nothing here disables it again.
            if (this._StepListView.CopySampList())
            {
                this.btn_samplingpaste.Enabled = true;
            }
        }

        private void btn_samplingpaste_Click(object sender, EventArgs e)
        {
            // Changed is set only when the paste succeeds.
            if (this._StepListView.PasteSampList()) { this.Changed(true); }
        }
        
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes the window. This handler does not save.
            this.Close();
        }

        /// <summary>
        /// Maps a stored range Index to its combo position. An unknown index gives 0, the first
        /// range.
        /// </summary>
        public int GetCbCtrlIRangeIndex(int irange)
        {
            // Example: range items with Index 0, 2 and 5 map index 5 to position 2. Index 3
            // matches none and gives 0.
            int nRetVal = 0;

            for(int iIndex = 0; iIndex < this.cbCtrlIRange.Items.Count; iIndex++)
            {
                if (((RangeItem)this.cbCtrlIRange.Items[iIndex]).Index == irange)
                {
                    nRetVal = iIndex;
                    break;
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Range values in combo order, so position k lines up with RangeList[k] built in
        /// SaveSchedule.
        /// </summary>
        public List<double> GetCbIRangeValueList()
        {
            // One value per combo item. An empty combo gives an empty list.
            List<double> lstRetVal = new List<double>();

            for (int iIndex = 0; iIndex < this.cbCtrlIRange.Items.Count; iIndex++)
            {
                RangeItem rangeItem = (RangeItem)this.cbCtrlIRange.Items[iIndex];
                lstRetVal.Add(rangeItem.Value);
            }
            return lstRetVal;
        }

        /// <summary>
        /// Shows a control in the panel. With type=true the combo is set to the item whose Type
        /// matches. If no item matches, nothing else is shown.
        /// </summary>
        private void UpdateControl(LantaDor.Sequence.Schedule.Control control, bool type = true)
        {
            // With type=false, as after a user's type change, the combo keeps the user's item and
            // the layout it already made.
            if (type)
            {
                int nTypeIndex = -1;
                for (int i = 0; i < this.cbCtrlType.Items.Count; i++)
                {
                    // Linear search by Type value. The first match wins.
                    if (((CtrlTypeItem.CtrlTypeBase)this.cbCtrlType.Items[i]).Type == control.Type) { nTypeIndex = i; break; }
                }
                if (nTypeIndex >= 0)
                {
                    // Setting the index raises SelectedIndexChanged, which rebuilds the option
                    // combos before the values below are put in.
                    this.cbCtrlType.SelectedIndex = nTypeIndex;
                }
                else
                {
                    return;
                }
            }
            // Tag is set before the values because unchecking it zeroes tbCtrlVal2 through
            // chkCtrlInc_CheckedChanged. Value2 is put back into the box right after.
            this.chkCtrlTag.Checked = control.Tag;
            // The segment is zero-based and cbIndex holds 1..3, e.g. Segment 2 selects item 3.
            // Values outside that leave the selection as it was.
            if (this.cbIndex.Items.Contains(control.Segment + 1)) { this.cbIndex.SelectedItem = control.Segment + 1; }            
            // Each box assignment can raise its ValueChanged handler, which writes the same value
            // back to the step and lets UpdateStep decide whether the schedule counts as changed.
            this.tbCtrlVal1.Value = control.Value;
            this.tbCtrlVal2.Value = control.Value2;
            this.tbCtrlVal3.Value = control.Value3;
            // tbCtrlVal4 holds the scan rate and tbCtrlVal6 holds Value4. The box numbers do not
            // follow the value numbers.
            this.tbCtrlVal4.Value = control.ScanValue;
            this.tbCtrlVal6.Value = control.Value4;
            // The step's stored range Index becomes a combo position. An unknown index shows the
            // first range.
            this.cbCtrlIRange.SelectedIndex = GetCbCtrlIRangeIndex(control.IRange);
            // Option is a boxed enum, matched against the items that UpdateControlII put in for
            // this type.
            if (this.cbCtrlOption1.Items.Count > 0) { this.cbCtrlOption1.SelectedItem = control.Option; }
            // The read-OCP box shares Option with option combo 1. Global means checked.
            this.chkReadOcp.Checked = control.Option == eRefOption.Global ? true : false;
            // Option2 is set only when the type gave option combo 2 any items.
            if (this.cbCtrlOption2.Items.Count > 0) { this.cbCtrlOption2.SelectedItem = control.Option2; }
            // Option3 is used directly as a combo index, and is skipped when out of range.
            if (this.cbCtrlOption3.Items.Count > control.Option3) { this.cbCtrlOption3.SelectedIndex = (int)control.Option3; }
            // Segment also goes to tbCtrlVal5, whose minimum is 1.
            this.tbCtrlVal5.Value = control.Segment;
            // The loop display can raise the count box's handler, as described in UpdateLoop.
            this.UpdateLoop(control.Loop);
            // Index and Name come from the selected step, not from the control passed in.
            this.UpdateName(this._StepListView.Index, this._StepListView.Step.Name);
            this.UpdateSamplingCondition(this._StepListView.Step.SampCondList);
        }

        /// <summary>
        /// AddNew refuses beyond the limit reported as 10 cut-offs.
        /// </summary>
        private void btnAddCutOff_Click(object sender, EventArgs e)
        {
            // The 10 appears only in the message text. The limit itself is enforced in
            // CutoffListView.
            if (_CutoffListView.AddNew() == false)
            {
                MessageBox.Show(string.Format(Resources.MsgCutoffExceed, 10), seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Changed(true);
        }

        private void btnDelCutOff_Click(object sender, EventArgs e)
        {
            // A step keeps at least one cut-off, and fixed items cannot be deleted.
            if (this._CutoffListView.Count == 1)
            {
                // At least one cut-off must remain, and this is checked before the fixed check and
                // before any confirmation.
                MessageBox.Show(Resources.MsgCutoffMinCount, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Fixed refers to the selected cut-off in CutoffListView.
            if (this._CutoffListView.Fixed)
            {
                MessageBox.Show(Resources.MsgFixCutoffItem, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only an explicit OK deletes. Cancel leaves the list untouched.
            if (MessageBox.Show(Resources.MsgDelete, seStatic.msgBoxCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (this._CutoffListView.Delete()) { this.Changed(true); }
            }
        }

        private void btnInsertCutOff_Click(object sender, EventArgs e)
        {
            // Insert uses the same limit and message as add.
            if (this._CutoffListView.InsertNew() == false)
            {
                MessageBox.Show(string.Format(Resources.MsgCutoffExceed, 10), seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Changed(true);
        }

        private void btnCopyCutOff_Click(object sender, EventArgs e)
        {
            // The cut-off list is copied through StepListView, so it is kept with the other step
            // copies.
            if (this._StepListView.CopyCutoffList())
            {
                // Paste is enabled only after a successful copy.
                this.btnPasteCutOff.Enabled = true;
            }
        }

        private void btnPasteCutOff_Click(object sender, EventArgs e)
        {
            // A paste replaces the step's cut-offs, so the step row text is refreshed.
            if (this._StepListView.PasteCutoffList())
            {
                this.Changed(true);
                this._StepListView.UpdateStep();
            }
        }

        /// <summary>
        /// Writes both the current range and option 1, since both combos are visible together for
        /// these types.
        /// </summary>
        private void cbCtrlOption_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }

            SchStep step = this._StepListView.Step;
            // The range is written too, even when the user changed only option 1.
            step.Control.IRange = ((RangeItem)this.cbCtrlIRange.SelectedItem).Index;
            // The cast assumes option combo 1 holds eRefOption items for every type that shows it.
            step.Control.Option = (eRefOption)this.cbCtrlOption1.SelectedItem;

            // For LProfile, option 3 follows option 1: Temperature selects index 1, anything else
            // index 0.
            if (step.Control.Type == eCtrlType.LProfile)
            {
                // Example: choosing Temperature stores Option3 = 1 and selects item 1. Choosing
                // Current stores 0.
                if(step.Control.Option == eRefOption.Temperature)
                {
                    step.Control.Option3 = 1;
                    // Setting the index raises cbCtrlOption3_SelectedIndexChanged, which refreshes
                    // unit 3 for limit-type items.
                    this.cbCtrlOption3.SelectedIndex = 1;
                }
                else
                {
                    step.Control.Option3 = 0;
                    this.cbCtrlOption3.SelectedIndex = 0;
                }
            }

            // UpdateStep's result decides whether the schedule is marked changed.
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }

        private void cbCtrlOption2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }
            
            // The cast assumes option combo 2 holds eRefOption items.
            this._StepListView.Step.Control.Option2 = (eRefOption)this.cbCtrlOption2.SelectedItem;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }

        private void cbCtrlOption3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }

            // The option 3 items are bytes from the control type's Option3Type, and the step
            // stores the same byte.
            this._StepListView.Step.Control.Option3 = (byte)this.cbCtrlOption3.SelectedItem;
            // Like the other option handlers, Changed follows UpdateStep's result.
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }

        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            // The range text box is editable only while the range radio button is selected.
            this.tbApplyChRange.Enabled = this.radio_range.Checked;
        }

        /// <summary>
        /// Applies the file on disk, not the unsaved edits, so the file must exist. With "all"
        /// checked the channel list is null. Otherwise it is parsed from the range text.
        /// </summary>
        private void btnChannelApply_Click(object sender, EventArgs e)
        {
            // Applying uses FileName on disk, so an unsaved new schedule has to be saved first.
            if (File.Exists(this.FileName) == false)
            {
                MessageBox.Show(Resources.MsgFileNotExist, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (this.radio_all.Checked)
            {
                // true with a null list means every channel.
                this.OnApplySchFile(this, new seEventArgs(this.FileName, true, null));
            }
            else
            {
                // The range text is parsed by CoStringFilter into a list of channel indices.
                this.OnApplySchFile(this, new seEventArgs(this.FileName, false, CoStringFilter.GetFilterIndexListII(this.tbApplyChRange.Text)));
            }
        }

        private void tbCtrlValue_ValueChanged(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }

            // Box 1 maps to Value.
            this._StepListView.Step.Control.Value = this.tbCtrlVal1.Value;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }            
        }

        private void tbCtrlValue2_ValueChanged(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }
            
            // Box 2 maps to Value2. It is also zeroed when the tag box is cleared.
            this._StepListView.Step.Control.Value2 = this.tbCtrlVal2.Value;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }            
        }

        private void tbCtrlValue3_ValueChanged(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }
            
            // Box 3 maps to Value3.
            this._StepListView.Step.Control.Value3 = this.tbCtrlVal3.Value;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }            
        }

        private void tbCtrlScanRate_ValueChanged(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }
            
            // Box 4 maps to ScanValue, not to Value4.
            this._StepListView.Step.Control.ScanValue = this.tbCtrlVal4.Value;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }            
        }

        /// <summary>
        /// The time box's value is read from Tag as a TimeSpan. Tag must already hold a TimeSpan
        /// when this fires.
        /// </summary>
        private void tbSampValue0_ValueChanged(object sender, EventArgs e)
        {
            // Row 0's time is read from Tag, which UpdateSamplingCondition sets, not from the
            // box's Value.
            this._StepListView.Step.SampCondList[0].TimeValue = (TimeSpan)this.tbSampValue0.Tag;
            this.Changed(true);
        }

        private void tbSampValue1_ValueChanged(object sender, EventArgs e)
        {
            // Box 1 maps to SampCondList[1]. The box number and the list index match for rows 1 to
            // 4.
            this._StepListView.Step.SampCondList[1].Value = this.tbSampValue1.Value;
            this.Changed(true);
        }

        private void tbSampValue2_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as row 1, for list index 2.
            this._StepListView.Step.SampCondList[2].Value = this.tbSampValue2.Value;
            this.Changed(true);
        }

        private void tbSampValue3_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as row 1, for list index 3.
            this._StepListView.Step.SampCondList[3].Value = this.tbSampValue3.Value;
            this.Changed(true);
        }

        private void tbSampValue4_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as row 1, for list index 4.
            this._StepListView.Step.SampCondList[4].Value = this.tbSampValue4.Value;
            this.Changed(true);
        }

        private void tbSampDeltaT0_ValueChanged(object sender, EventArgs e)
        {
            // Delta-T boxes 0 to 4 write to the same-numbered sampling row. There is no null check
            // on Step.
            this._StepListView.Step.SampCondList[0].DeltaT = this.tbSampDeltaT0.Value;
            this.Changed(true);
        }

        private void tbSampDeltaT1_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as row 0, for list index 1.
            this._StepListView.Step.SampCondList[1].DeltaT = this.tbSampDeltaT1.Value;
            this.Changed(true);
        }

        private void tbSampDeltaT2_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as row 0, for list index 2.
            this._StepListView.Step.SampCondList[2].DeltaT = this.tbSampDeltaT2.Value;
            this.Changed(true);
        }

        private void tbSampDeltaT3_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as row 0, for list index 3.
            this._StepListView.Step.SampCondList[3].DeltaT = this.tbSampDeltaT3.Value;
            this.Changed(true);
        }

        private void tbSampDeltaT4_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as row 0, for list index 4.
            this._StepListView.Step.SampCondList[4].DeltaT = this.tbSampDeltaT4.Value;
            this.Changed(true);
        }
                        
        /// <summary>
        /// Gives each step name that another row jumps to a colour. The same colour is used for the
        /// name in column 1 and for every jump reference in column 5. References to unknown names
        /// stay black. Colours cycle, e.g. with 4 colours the fifth target gets colour 0 again.
        /// </summary>
        private void MatchColorStepName()
        {
            // count is the next colour to hand out. It wraps to 0 after the last colour.
            int count = 0;
            // Maps a step name to the row where it is defined.
            Hashtable hashStepName = new Hashtable();    // 첫 row 이름 Old Row, name
            // Maps each step row to the name in its change-step column.
            Hashtable hashStepToStepName = new Hashtable();  // tostep, name
            // Maps a target name to the colour it was given in this pass.
            Hashtable hashStepNameColor = new Hashtable();   // tostep color

            #region Clear Color
            // Row 0 is the header. Names are used as Hashtable keys, so they must be unique, which
            // the rename check keeps true.
            for (int i = 1; i < this.c1FlexGridStep.Rows.Count; i++)
            {
                // A row with no name is left out of the name map, but its column 5 is still
                // checked below.
                if (this.c1FlexGridStep[i, 1] != null)
                {
                    hashStepName.Add((String)this.c1FlexGridStep[i, 1], i);
                }
                hashStepToStepName.Add(i, (String)this.c1FlexGridStep[i, 5]);                
                // Every name is reset to black first, so a step that is no longer a target loses
                // its colour.
                this.c1FlexGridStep.GetCellRange(i, 1).StyleNew.ForeColor = Color.Black;
            }
            #endregion

            // Hashtable order does not follow row order, so which target gets which colour is not
            // tied to its position in the grid.
            IDictionaryEnumerator stepToStepNameEnumerator = hashStepToStepName.GetEnumerator();
            while (stepToStepNameEnumerator.MoveNext())
            {
                // Column 5 gets its colour set on every pass of this loop, so it needs no separate
                // reset.
                int nthisRow = (int)stepToStepNameEnumerator.Key;
                string sthisStepTo = (String)stepToStepNameEnumerator.Value;                               

                // Example: rows 1 to 3 named A, B and C. Rows 2 and 3 jump to A and row 1 to X.
                // A's name and the column-5 cells of rows 2 and 3 share one colour, and row 1's X
                // stays black.
                if (hashStepName.ContainsKey(sthisStepTo))
                {
                    int nthisFirstRow = (int)hashStepName[sthisStepTo];

                    // A target seen before reuses its colour, so every jump to the same step looks
                    // alike.
                    if (hashStepNameColor.ContainsKey(sthisStepTo))
                    {
                        int nColorIndex = (int)hashStepNameColor[sthisStepTo];

                        this.c1FlexGridStep.GetCellRange(nthisRow, 5).StyleNew.ForeColor = seCommon.StepNameColor[nColorIndex];                                           
                    }
                    else
                    {                        
                        // On the first sighting the target's own name cell is coloured too.
                        this.c1FlexGridStep.GetCellRange(nthisFirstRow, 1).StyleNew.ForeColor = seCommon.StepNameColor[count];

                        this.c1FlexGridStep.GetCellRange(nthisRow, 5).StyleNew.ForeColor = seCommon.StepNameColor[count];

                        hashStepNameColor.Add(sthisStepTo, count);
                        count++;
                        // Example: with 4 colours, count goes 0, 1, 2, 3 and then back to 0.
                        if (count >= seCommon.StepNameColor.Length) { count = 0; }
                    }                    
                }
                else
                {
                    this.c1FlexGridStep.GetCellRange(nthisRow, 5).StyleNew.ForeColor = Color.Black;
                }                
            }
        }

        /// <summary>
        /// Unit label for option 1. Other reference options keep the previous text.
        /// </summary>
        private void cbCtrlOption1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type check matters because option combo 1 may hold items of another type after
            // UpdateControlII refills it.
            if(this.cbCtrlOption1.SelectedItem is eRefOption)
            {
                switch((eRefOption)this.cbCtrlOption1.SelectedItem)
                {
                    case eRefOption.Current:
                        // Each case replaces the unit that UpdateControlII set from Value1Unit.
                        this.lblCtrlUnit1.Text = "A";
                        break;
                    case eRefOption.Temperature:
                        this.lblCtrlUnit1.Text = "C";
                        break;
                    case eRefOption.Power:
                        this.lblCtrlUnit1.Text = "Watt";
                        break;
                    case eRefOption.Resist:
                        this.lblCtrlUnit1.Text = "Ω";
                        break;
                    default:
                        break;
                }
            }                        
        }

        private void cbCtrlOption3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only eLimitType items change the unit. Other item types, such as byte, leave it as
            // it is.
            if(this.cbCtrlOption3.SelectedItem is eLimitType)
            {
                switch((eLimitType)this.cbCtrlOption3.SelectedItem)
                {
                    case eLimitType.Current:
                        this.lblCtrlUnit3.Text = "A";
                        break;
                    case eLimitType.CRate:
                        // "C" is the unit text shown for the C-rate limit.
                        this.lblCtrlUnit3.Text = "C";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Segment is written from tbCtrlVal5, and the value set in UpdateControl comes back here.
        /// </summary>
        private void tbSegment_ValueChanged(object sender, EventArgs e)
        {
            // Like the other value handlers, this does nothing without a selected step.
            if (this._StepListView.Step == null) { return; }

            // Example: typing 5 stores Segment 5. The box's minimum is 1.
            this._StepListView.Step.Control.Segment = this.tbCtrlVal5.Value;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }
        #region StepList Edit Event

        private void tbLoopCount_ValueChanged(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }
            
            // The box value is cast to int before it is stored as the loop count.
            this._StepListView.Step.Control.Loop.Count = (int)this.tbLoopCount.Value;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }            
        }     

        /// <summary>
        /// Clearing the tag zeroes value 2 in the box. That change flows through
        /// tbCtrlValue2_ValueChanged into the step.
        /// </summary>
        private void chkCtrlInc_CheckedChanged(object sender, EventArgs e)
        {
            // This runs for programmatic changes too, such as UpdateControl setting the tag box
            // from the step.
            this.tbCtrlVal2.Enabled = this.chkCtrlTag.Checked;
            if (this.tbCtrlVal2.Enabled == false)
            {
                // A value change here reaches tbCtrlValue2_ValueChanged, which stores 0 in the
                // step.
                this.tbCtrlVal2.Value = 0;
            }
        }

        /// <summary>
        /// User click. The step is updated directly and Value2 is cleared with the tag.
        /// </summary>
        private void chkCtrlInc_Click(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }
            
            SchStep step = this._StepListView.Step;
            // The step's tag is written directly, alongside the box update done by CheckedChanged.
            step.Control.Tag = this.chkCtrlTag.Checked;
            if (step.Control.Tag == false)
            {
                step.Control.Value2 = 0;
            }
            // The result of UpdateStep is not used here.
            this._StepListView.UpdateStep();
        }

        private void chkReadOcp_Click(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }

            // Checked stores Global and unchecked stores Local, in the same Option field that
            // option combo 1 uses.
            this._StepListView.Step.Control.Option = chkReadOcp.Checked ? eRefOption.Global : eRefOption.Local;
            if (this._StepListView.UpdateStep())
            {
                this.Changed(true);
            }
        }

        /// <summary>
        /// The stored segment is zero-based, e.g. item "1" is index 0.
        /// </summary>
        private void cbIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }
            
            // The items are 1 to 3 in order, so the position is the zero-based segment. Example:
            // choosing "3" stores 2.
            this._StepListView.Step.Control.Segment = this.cbIndex.SelectedIndex;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }

        private void tbCtrlVal6_ValueChanged(object sender, EventArgs e)
        {
            if (this._StepListView.Step == null) { return; }

            // Box 6 maps to Value4.
            this._StepListView.Step.Control.Value4 = this.tbCtrlVal6.Value;
            if (this._StepListView.UpdateStep()) { this.Changed(true); }
        }
        #endregion

        private void btnTestInfo_Click(object sender, EventArgs e)
        {

        }

        private void tbStepName_TextChanged(object sender, EventArgs e)
        {

        }
        

        /// <summary>
        /// The setting form edits the step's BzaSet object directly. OK only marks the schedule
        /// changed.
        /// </summary>
        private void btnBzaSet_Click(object sender, EventArgs e)
        {
            // The dialog edits the selected step's BzaSet, so a step must be selected.
            if(this._StepListView.Step == null)
            {
                return;
            }

            // The form is given the step's own BzaSet object, so its edits act on the step
            // directly.
            BzaSettingForm frmBzaSetting = new BzaSettingForm(this._StepListView.Step.BzaSet);
            if (frmBzaSetting.ShowDialog() == DialogResult.OK)
            {
                this.Changed(true);
            }
        }

        /// <summary>
        /// The designer controls are children of the form and are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it was created.
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout designed for this form. split_main stacks three panels: the top panel
        /// holds step editing, control and sampling, the fill panel holds the cut-off group, and
        /// the bottom panel holds the step grid. View mode hides the top and fill panels. Texts and
        /// positions come from the form's resources through ApplyResources, and each handler above
        /// is wired here, with some controls getting both a CheckedChanged or SelectedIndexChanged
        /// handler and a Click or SelectionChangeCommitted handler. The save, save-as, load,
        /// test-info and apply-channel controls it refers to are inherited from FormScheduleBase.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSchEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.c1FlexGridCutOff = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnPasteCutOff = new System.Windows.Forms.Button();
            this.btnCopyCutOff = new System.Windows.Forms.Button();
            this.btnDelCutOff = new System.Windows.Forms.Button();
            this.btnInsertCutOff = new System.Windows.Forms.Button();
            this.btnAddCutOff = new System.Windows.Forms.Button();
            this.split_main_bottom = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.group_list = new System.Windows.Forms.GroupBox();
            this.c1FlexGridStep = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.split_main_fill = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.gbCutoffList = new System.Windows.Forms.GroupBox();
            this.split_main_top = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.label_focus = new System.Windows.Forms.Label();
            this.btn_samplingpaste = new System.Windows.Forms.Button();
            this.gbSampCond = new System.Windows.Forms.GroupBox();
            this.split_sc = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.split_sc_top = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.split_sc_bottom = new C1.Win.C1SplitContainer.C1SplitterPanel();
            this.tbSampDeltaT4 = new CommonLib.TimeTextBox();
            this.label_sc_time_type = new System.Windows.Forms.Label();
            this.chkSampleEnable4 = new System.Windows.Forms.CheckBox();
            this.tbSampValue2 = new CommonLib.ExpTextBox();
            this.chkSampleEnable3 = new System.Windows.Forms.CheckBox();
            this.tbSampDeltaT3 = new CommonLib.TimeTextBox();
            this.btnSampCond1 = new System.Windows.Forms.Button();
            this.tbSampValue1 = new CommonLib.ExpTextBox();
            this.chkSampleEnable2 = new System.Windows.Forms.CheckBox();
            this.tbSampValue3 = new CommonLib.ExpTextBox();
            this.chkSampleEnable1 = new System.Windows.Forms.CheckBox();
            this.tbSampDeltaT2 = new CommonLib.TimeTextBox();
            this.btnSampCond2 = new System.Windows.Forms.Button();
            this.tbSampValue0 = new CommonLib.TimeTextBox();
            this.chkSampleEnable0 = new System.Windows.Forms.CheckBox();
            this.tbSampValue4 = new CommonLib.ExpTextBox();
            this.label_sc_dv2dt_type = new System.Windows.Forms.Label();
            this.tbSampDeltaT0 = new CommonLib.TimeTextBox();
            this.tbSampDeltaT1 = new CommonLib.TimeTextBox();
            this.btnSampCond3 = new System.Windows.Forms.Button();
            this.btnSampCond0 = new System.Windows.Forms.Button();
            this.label_sc_dtdt_type = new System.Windows.Forms.Label();
            this.label_sc_dvdt_type = new System.Windows.Forms.Label();
            this.label_sc_didt_type = new System.Windows.Forms.Label();
            this.btnSampCond4 = new System.Windows.Forms.Button();
            this.tbStepName = new System.Windows.Forms.TextBox();
            this.tbNo = new System.Windows.Forms.TextBox();
            this.gbControl = new System.Windows.Forms.GroupBox();
            this.btnBzaSet = new System.Windows.Forms.Button();
            this.lblCtrlUnit6 = new System.Windows.Forms.Label();
            this.tbCtrlVal6 = new CommonLib.ExpTextBox();
            this.lblCtrlVal6 = new System.Windows.Forms.Label();
            this.cbIndex = new System.Windows.Forms.ComboBox();
            this.chkReadOcp = new System.Windows.Forms.CheckBox();
            this.chkCtrlTag = new System.Windows.Forms.CheckBox();
            this.tbCtrlVal5 = new CommonLib.IntTextBox();
            this.lblCtrlUnit4 = new System.Windows.Forms.Label();
            this.gbLoop = new System.Windows.Forms.GroupBox();
            this.tbLoopCount = new CommonLib.IntTextBox();
            this.rbtnLoopTypeNext = new System.Windows.Forms.RadioButton();
            this.rbtnLoopTypeCycle = new System.Windows.Forms.RadioButton();
            this.rbtnLoopTypeLoop = new System.Windows.Forms.RadioButton();
            this.label_loopcount = new System.Windows.Forms.Label();
            this.lblCtrlUnit3 = new System.Windows.Forms.Label();
            this.lblCtrlVal5 = new System.Windows.Forms.Label();
            this.lblCtrlUnit2 = new System.Windows.Forms.Label();
            this.lblCtrlUnit1 = new System.Windows.Forms.Label();
            this.cbCtrlOption3 = new System.Windows.Forms.ComboBox();
            this.cbCtrlOption2 = new System.Windows.Forms.ComboBox();
            this.cbCtrlOption1 = new System.Windows.Forms.ComboBox();
            this.cbCtrlIRange = new System.Windows.Forms.ComboBox();
            this.cbCtrlType = new System.Windows.Forms.ComboBox();
            this.tbCtrlVal4 = new CommonLib.ExpTextBox();
            this.tbCtrlVal3 = new CommonLib.ExpTextBox();
            this.tbCtrlVal2 = new CommonLib.ExpTextBox();
            this.tbCtrlVal1 = new CommonLib.ExpTextBox();
            this.lblCtrlVal3 = new System.Windows.Forms.Label();
            this.lblCtrlIRange = new System.Windows.Forms.Label();
            this.lblCtrlVal2 = new System.Windows.Forms.Label();
            this.lblCtrlVal4 = new System.Windows.Forms.Label();
            this.lblCtrlVal1 = new System.Windows.Forms.Label();
            this.label_cctype = new System.Windows.Forms.Label();
            this.label_stepname = new System.Windows.Forms.Label();
            this.btn_addstep = new System.Windows.Forms.Button();
            this.label_no = new System.Windows.Forms.Label();
            this.btnInsertStep = new System.Windows.Forms.Button();
            this.btnDeleteStep = new System.Windows.Forms.Button();
            this.btnStepPaste = new System.Windows.Forms.Button();
            this.btn_samplingcopy = new System.Windows.Forms.Button();
            this.btnStepCopy = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.split_main = new C1.Win.C1SplitContainer.C1SplitContainer();
            this.gbApplyChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCutOff)).BeginInit();
            this.split_main_bottom.SuspendLayout();
            this.group_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridStep)).BeginInit();
            this.split_main_fill.SuspendLayout();
            this.gbCutoffList.SuspendLayout();
            this.split_main_top.SuspendLayout();
            this.gbSampCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_sc)).BeginInit();
            this.split_sc.SuspendLayout();
            this.split_sc_top.SuspendLayout();
            this.split_sc_bottom.SuspendLayout();
            this.gbControl.SuspendLayout();
            this.gbLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_main)).BeginInit();
            this.split_main.SuspendLayout();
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
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.c1FlexGridCutOff);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnPasteCutOff);
            this.splitContainer1.Panel2.Controls.Add(this.btnCopyCutOff);
            this.splitContainer1.Panel2.Controls.Add(this.btnDelCutOff);
            this.splitContainer1.Panel2.Controls.Add(this.btnInsertCutOff);
            this.splitContainer1.Panel2.Controls.Add(this.btnAddCutOff);
            // 
            // c1FlexGridCutOff
            // 
            resources.ApplyResources(this.c1FlexGridCutOff, "c1FlexGridCutOff");
            this.c1FlexGridCutOff.Name = "c1FlexGridCutOff";
            this.c1FlexGridCutOff.Rows.Count = 1;
            this.c1FlexGridCutOff.Rows.DefaultSize = 21;
            this.c1FlexGridCutOff.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.c1FlexGridCutOff.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCutOff.StyleInfo = resources.GetString("c1FlexGridCutOff.StyleInfo");
            this.c1FlexGridCutOff.Tree.Column = 0;
            this.c1FlexGridCutOff.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2010Silver;
            // 
            // btnPasteCutOff
            // 
            resources.ApplyResources(this.btnPasteCutOff, "btnPasteCutOff");
            this.btnPasteCutOff.Name = "btnPasteCutOff";
            this.btnPasteCutOff.UseVisualStyleBackColor = true;
            this.btnPasteCutOff.Click += new System.EventHandler(this.btnPasteCutOff_Click);
            // 
            // btnCopyCutOff
            // 
            resources.ApplyResources(this.btnCopyCutOff, "btnCopyCutOff");
            this.btnCopyCutOff.Name = "btnCopyCutOff";
            this.btnCopyCutOff.UseVisualStyleBackColor = true;
            this.btnCopyCutOff.Click += new System.EventHandler(this.btnCopyCutOff_Click);
            // 
            // btnDelCutOff
            // 
            resources.ApplyResources(this.btnDelCutOff, "btnDelCutOff");
            this.btnDelCutOff.Name = "btnDelCutOff";
            this.btnDelCutOff.UseVisualStyleBackColor = true;
            this.btnDelCutOff.Click += new System.EventHandler(this.btnDelCutOff_Click);
            // 
            // btnInsertCutOff
            // 
            resources.ApplyResources(this.btnInsertCutOff, "btnInsertCutOff");
            this.btnInsertCutOff.Name = "btnInsertCutOff";
            this.btnInsertCutOff.UseVisualStyleBackColor = true;
            this.btnInsertCutOff.Click += new System.EventHandler(this.btnInsertCutOff_Click);
            // 
            // btnAddCutOff
            // 
            resources.ApplyResources(this.btnAddCutOff, "btnAddCutOff");
            this.btnAddCutOff.Name = "btnAddCutOff";
            this.btnAddCutOff.UseVisualStyleBackColor = true;
            this.btnAddCutOff.Click += new System.EventHandler(this.btnAddCutOff_Click);
            // 
            // split_main_bottom
            // 
            this.split_main_bottom.Controls.Add(this.group_list);
            resources.ApplyResources(this.split_main_bottom, "split_main_bottom");
            this.split_main_bottom.KeepRelativeSize = false;
            this.split_main_bottom.Location = new System.Drawing.Point(0, 400);
            this.split_main_bottom.Name = "split_main_bottom";
            this.split_main_bottom.Size = new System.Drawing.Size(793, 289);
            // 
            // group_list
            // 
            resources.ApplyResources(this.group_list, "group_list");
            this.group_list.Controls.Add(this.c1FlexGridStep);
            this.group_list.Name = "group_list";
            this.group_list.TabStop = false;
            // 
            // c1FlexGridStep
            // 
            resources.ApplyResources(this.c1FlexGridStep, "c1FlexGridStep");
            this.c1FlexGridStep.Name = "c1FlexGridStep";
            this.c1FlexGridStep.Rows.Count = 1;
            this.c1FlexGridStep.Rows.DefaultSize = 21;
            this.c1FlexGridStep.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridStep.StyleInfo = resources.GetString("c1FlexGridStep.StyleInfo");
            this.c1FlexGridStep.Tree.Column = 0;
            this.c1FlexGridStep.Tree.Indent = 9;
            this.c1FlexGridStep.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2010Blue;
            // 
            // split_main_fill
            // 
            this.split_main_fill.Controls.Add(this.gbCutoffList);
            resources.ApplyResources(this.split_main_fill, "split_main_fill");
            this.split_main_fill.KeepRelativeSize = false;
            this.split_main_fill.Location = new System.Drawing.Point(0, 240);
            this.split_main_fill.Name = "split_main_fill";
            this.split_main_fill.Size = new System.Drawing.Size(793, 160);
            // 
            // gbCutoffList
            // 
            this.gbCutoffList.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.gbCutoffList, "gbCutoffList");
            this.gbCutoffList.Name = "gbCutoffList";
            this.gbCutoffList.TabStop = false;
            // 
            // split_main_top
            // 
            this.split_main_top.Controls.Add(this.label_focus);
            this.split_main_top.Controls.Add(this.btn_samplingpaste);
            this.split_main_top.Controls.Add(this.gbSampCond);
            this.split_main_top.Controls.Add(this.tbStepName);
            this.split_main_top.Controls.Add(this.tbNo);
            this.split_main_top.Controls.Add(this.gbControl);
            this.split_main_top.Controls.Add(this.label_stepname);
            this.split_main_top.Controls.Add(this.btn_addstep);
            this.split_main_top.Controls.Add(this.label_no);
            this.split_main_top.Controls.Add(this.btnInsertStep);
            this.split_main_top.Controls.Add(this.btnDeleteStep);
            this.split_main_top.Controls.Add(this.btnStepPaste);
            this.split_main_top.Controls.Add(this.btn_samplingcopy);
            this.split_main_top.Controls.Add(this.btnStepCopy);
            resources.ApplyResources(this.split_main_top, "split_main_top");
            this.split_main_top.KeepRelativeSize = false;
            this.split_main_top.Location = new System.Drawing.Point(0, 0);
            this.split_main_top.Name = "split_main_top";
            this.split_main_top.Size = new System.Drawing.Size(793, 240);
            // 
            // label_focus
            // 
            resources.ApplyResources(this.label_focus, "label_focus");
            this.label_focus.Name = "label_focus";
            // 
            // btn_samplingpaste
            // 
            resources.ApplyResources(this.btn_samplingpaste, "btn_samplingpaste");
            this.btn_samplingpaste.Name = "btn_samplingpaste";
            this.btn_samplingpaste.UseVisualStyleBackColor = true;
            this.btn_samplingpaste.Click += new System.EventHandler(this.btn_samplingpaste_Click);
            // 
            // gbSampCond
            // 
            this.gbSampCond.Controls.Add(this.split_sc);
            resources.ApplyResources(this.gbSampCond, "gbSampCond");
            this.gbSampCond.ForeColor = System.Drawing.Color.BlueViolet;
            this.gbSampCond.Name = "gbSampCond";
            this.gbSampCond.TabStop = false;
            // 
            // split_sc
            // 
            this.split_sc.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this.split_sc, "split_sc");
            this.split_sc.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.split_sc.Name = "split_sc";
            this.split_sc.Panels.Add(this.split_sc_top);
            this.split_sc.Panels.Add(this.split_sc_bottom);
            // 
            // split_sc_top
            // 
            this.split_sc_top.Controls.Add(this.label1);
            this.split_sc_top.Controls.Add(this.label7);
            this.split_sc_top.Controls.Add(this.label4);
            this.split_sc_top.Controls.Add(this.label2);
            this.split_sc_top.Controls.Add(this.label5);
            this.split_sc_top.Controls.Add(this.label6);
            resources.ApplyResources(this.split_sc_top, "split_sc_top");
            this.split_sc_top.KeepRelativeSize = false;
            this.split_sc_top.Location = new System.Drawing.Point(0, 0);
            this.split_sc_top.Name = "split_sc_top";
            this.split_sc_top.Resizable = false;
            this.split_sc_top.Size = new System.Drawing.Size(262, 32);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.BlueViolet;
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.BlueViolet;
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.BlueViolet;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.BlueViolet;
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.BlueViolet;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.BlueViolet;
            this.label6.Name = "label6";
            // 
            // split_sc_bottom
            // 
            this.split_sc_bottom.Controls.Add(this.tbSampDeltaT4);
            this.split_sc_bottom.Controls.Add(this.label_sc_time_type);
            this.split_sc_bottom.Controls.Add(this.chkSampleEnable4);
            this.split_sc_bottom.Controls.Add(this.tbSampValue2);
            this.split_sc_bottom.Controls.Add(this.chkSampleEnable3);
            this.split_sc_bottom.Controls.Add(this.tbSampDeltaT3);
            this.split_sc_bottom.Controls.Add(this.btnSampCond1);
            this.split_sc_bottom.Controls.Add(this.tbSampValue1);
            this.split_sc_bottom.Controls.Add(this.chkSampleEnable2);
            this.split_sc_bottom.Controls.Add(this.tbSampValue3);
            this.split_sc_bottom.Controls.Add(this.chkSampleEnable1);
            this.split_sc_bottom.Controls.Add(this.tbSampDeltaT2);
            this.split_sc_bottom.Controls.Add(this.btnSampCond2);
            this.split_sc_bottom.Controls.Add(this.tbSampValue0);
            this.split_sc_bottom.Controls.Add(this.chkSampleEnable0);
            this.split_sc_bottom.Controls.Add(this.tbSampValue4);
            this.split_sc_bottom.Controls.Add(this.label_sc_dv2dt_type);
            this.split_sc_bottom.Controls.Add(this.tbSampDeltaT0);
            this.split_sc_bottom.Controls.Add(this.tbSampDeltaT1);
            this.split_sc_bottom.Controls.Add(this.btnSampCond3);
            this.split_sc_bottom.Controls.Add(this.btnSampCond0);
            this.split_sc_bottom.Controls.Add(this.label_sc_dtdt_type);
            this.split_sc_bottom.Controls.Add(this.label_sc_dvdt_type);
            this.split_sc_bottom.Controls.Add(this.label_sc_didt_type);
            this.split_sc_bottom.Controls.Add(this.btnSampCond4);
            resources.ApplyResources(this.split_sc_bottom, "split_sc_bottom");
            this.split_sc_bottom.KeepRelativeSize = false;
            this.split_sc_bottom.Location = new System.Drawing.Point(0, 33);
            this.split_sc_bottom.Name = "split_sc_bottom";
            this.split_sc_bottom.Resizable = false;
            this.split_sc_bottom.Size = new System.Drawing.Size(262, 146);
            // 
            // tbSampDeltaT4
            // 
            resources.ApplyResources(this.tbSampDeltaT4, "tbSampDeltaT4");
            this.tbSampDeltaT4.Name = "tbSampDeltaT4";
            this.tbSampDeltaT4.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampDeltaT4.UnitTime = 0D;
            this.tbSampDeltaT4.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDeltaT4.ValueChanged += new System.EventHandler(this.tbSampDeltaT4_ValueChanged);
            // 
            // label_sc_time_type
            // 
            resources.ApplyResources(this.label_sc_time_type, "label_sc_time_type");
            this.label_sc_time_type.ForeColor = System.Drawing.Color.Black;
            this.label_sc_time_type.Name = "label_sc_time_type";
            // 
            // chkSampleEnable4
            // 
            resources.ApplyResources(this.chkSampleEnable4, "chkSampleEnable4");
            this.chkSampleEnable4.ForeColor = System.Drawing.Color.Black;
            this.chkSampleEnable4.Name = "chkSampleEnable4";
            this.chkSampleEnable4.UseVisualStyleBackColor = true;
            this.chkSampleEnable4.CheckedChanged += new System.EventHandler(this.chkSampleEnable_CheckedChanged);
            this.chkSampleEnable4.Click += new System.EventHandler(this.chkSampleEnable_Click);
            // 
            // tbSampValue2
            // 
            resources.ApplyResources(this.tbSampValue2, "tbSampValue2");
            this.tbSampValue2.Maximum = double.PositiveInfinity;
            this.tbSampValue2.Minimum = double.NegativeInfinity;
            this.tbSampValue2.Name = "tbSampValue2";
            this.tbSampValue2.Value = 0D;
            this.tbSampValue2.ValueChanged += new System.EventHandler(this.tbSampValue2_ValueChanged);
            // 
            // chkSampleEnable3
            // 
            resources.ApplyResources(this.chkSampleEnable3, "chkSampleEnable3");
            this.chkSampleEnable3.ForeColor = System.Drawing.Color.Black;
            this.chkSampleEnable3.Name = "chkSampleEnable3";
            this.chkSampleEnable3.UseVisualStyleBackColor = true;
            this.chkSampleEnable3.CheckedChanged += new System.EventHandler(this.chkSampleEnable_CheckedChanged);
            this.chkSampleEnable3.Click += new System.EventHandler(this.chkSampleEnable_Click);
            // 
            // tbSampDeltaT3
            // 
            resources.ApplyResources(this.tbSampDeltaT3, "tbSampDeltaT3");
            this.tbSampDeltaT3.Name = "tbSampDeltaT3";
            this.tbSampDeltaT3.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampDeltaT3.UnitTime = 0D;
            this.tbSampDeltaT3.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDeltaT3.ValueChanged += new System.EventHandler(this.tbSampDeltaT3_ValueChanged);
            // 
            // btnSampCond1
            // 
            resources.ApplyResources(this.btnSampCond1, "btnSampCond1");
            this.btnSampCond1.ForeColor = System.Drawing.Color.Black;
            this.btnSampCond1.Name = "btnSampCond1";
            this.btnSampCond1.UseVisualStyleBackColor = true;
            this.btnSampCond1.Click += new System.EventHandler(this.btnSampCond_Click);
            // 
            // tbSampValue1
            // 
            resources.ApplyResources(this.tbSampValue1, "tbSampValue1");
            this.tbSampValue1.Maximum = double.PositiveInfinity;
            this.tbSampValue1.Minimum = double.NegativeInfinity;
            this.tbSampValue1.Name = "tbSampValue1";
            this.tbSampValue1.Value = 0D;
            this.tbSampValue1.ValueChanged += new System.EventHandler(this.tbSampValue1_ValueChanged);
            // 
            // chkSampleEnable2
            // 
            resources.ApplyResources(this.chkSampleEnable2, "chkSampleEnable2");
            this.chkSampleEnable2.ForeColor = System.Drawing.Color.Black;
            this.chkSampleEnable2.Name = "chkSampleEnable2";
            this.chkSampleEnable2.UseVisualStyleBackColor = true;
            this.chkSampleEnable2.CheckedChanged += new System.EventHandler(this.chkSampleEnable_CheckedChanged);
            this.chkSampleEnable2.Click += new System.EventHandler(this.chkSampleEnable_Click);
            // 
            // tbSampValue3
            // 
            resources.ApplyResources(this.tbSampValue3, "tbSampValue3");
            this.tbSampValue3.Maximum = double.PositiveInfinity;
            this.tbSampValue3.Minimum = double.NegativeInfinity;
            this.tbSampValue3.Name = "tbSampValue3";
            this.tbSampValue3.Value = 0D;
            this.tbSampValue3.ValueChanged += new System.EventHandler(this.tbSampValue3_ValueChanged);
            // 
            // chkSampleEnable1
            // 
            resources.ApplyResources(this.chkSampleEnable1, "chkSampleEnable1");
            this.chkSampleEnable1.ForeColor = System.Drawing.Color.Black;
            this.chkSampleEnable1.Name = "chkSampleEnable1";
            this.chkSampleEnable1.UseVisualStyleBackColor = true;
            this.chkSampleEnable1.CheckedChanged += new System.EventHandler(this.chkSampleEnable_CheckedChanged);
            this.chkSampleEnable1.Click += new System.EventHandler(this.chkSampleEnable_Click);
            // 
            // tbSampDeltaT2
            // 
            resources.ApplyResources(this.tbSampDeltaT2, "tbSampDeltaT2");
            this.tbSampDeltaT2.Name = "tbSampDeltaT2";
            this.tbSampDeltaT2.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampDeltaT2.UnitTime = 0D;
            this.tbSampDeltaT2.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDeltaT2.ValueChanged += new System.EventHandler(this.tbSampDeltaT2_ValueChanged);
            // 
            // btnSampCond2
            // 
            resources.ApplyResources(this.btnSampCond2, "btnSampCond2");
            this.btnSampCond2.ForeColor = System.Drawing.Color.Black;
            this.btnSampCond2.Name = "btnSampCond2";
            this.btnSampCond2.UseVisualStyleBackColor = true;
            this.btnSampCond2.Click += new System.EventHandler(this.btnSampCond_Click);
            // 
            // tbSampValue0
            // 
            resources.ApplyResources(this.tbSampValue0, "tbSampValue0");
            this.tbSampValue0.Name = "tbSampValue0";
            this.tbSampValue0.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampValue0.UnitTime = 0D;
            this.tbSampValue0.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampValue0.ValueChanged += new System.EventHandler(this.tbSampValue0_ValueChanged);
            // 
            // chkSampleEnable0
            // 
            resources.ApplyResources(this.chkSampleEnable0, "chkSampleEnable0");
            this.chkSampleEnable0.ForeColor = System.Drawing.Color.Black;
            this.chkSampleEnable0.Name = "chkSampleEnable0";
            this.chkSampleEnable0.UseVisualStyleBackColor = true;
            this.chkSampleEnable0.CheckedChanged += new System.EventHandler(this.chkSampleEnable_CheckedChanged);
            this.chkSampleEnable0.Click += new System.EventHandler(this.chkSampleEnable_Click);
            // 
            // tbSampValue4
            // 
            resources.ApplyResources(this.tbSampValue4, "tbSampValue4");
            this.tbSampValue4.Maximum = double.PositiveInfinity;
            this.tbSampValue4.Minimum = double.NegativeInfinity;
            this.tbSampValue4.Name = "tbSampValue4";
            this.tbSampValue4.Value = 0D;
            this.tbSampValue4.ValueChanged += new System.EventHandler(this.tbSampValue4_ValueChanged);
            // 
            // label_sc_dv2dt_type
            // 
            resources.ApplyResources(this.label_sc_dv2dt_type, "label_sc_dv2dt_type");
            this.label_sc_dv2dt_type.ForeColor = System.Drawing.Color.Black;
            this.label_sc_dv2dt_type.Name = "label_sc_dv2dt_type";
            // 
            // tbSampDeltaT0
            // 
            resources.ApplyResources(this.tbSampDeltaT0, "tbSampDeltaT0");
            this.tbSampDeltaT0.Name = "tbSampDeltaT0";
            this.tbSampDeltaT0.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampDeltaT0.UnitTime = 0D;
            this.tbSampDeltaT0.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDeltaT0.ValueChanged += new System.EventHandler(this.tbSampDeltaT0_ValueChanged);
            // 
            // tbSampDeltaT1
            // 
            resources.ApplyResources(this.tbSampDeltaT1, "tbSampDeltaT1");
            this.tbSampDeltaT1.Name = "tbSampDeltaT1";
            this.tbSampDeltaT1.TextType = CommonLib.TimeTextBox.eTextType.Time;
            this.tbSampDeltaT1.UnitTime = 0D;
            this.tbSampDeltaT1.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampDeltaT1.ValueChanged += new System.EventHandler(this.tbSampDeltaT1_ValueChanged);
            // 
            // btnSampCond3
            // 
            resources.ApplyResources(this.btnSampCond3, "btnSampCond3");
            this.btnSampCond3.ForeColor = System.Drawing.Color.Black;
            this.btnSampCond3.Name = "btnSampCond3";
            this.btnSampCond3.UseVisualStyleBackColor = true;
            this.btnSampCond3.Click += new System.EventHandler(this.btnSampCond_Click);
            // 
            // btnSampCond0
            // 
            resources.ApplyResources(this.btnSampCond0, "btnSampCond0");
            this.btnSampCond0.ForeColor = System.Drawing.Color.Black;
            this.btnSampCond0.Name = "btnSampCond0";
            this.btnSampCond0.UseVisualStyleBackColor = true;
            this.btnSampCond0.Click += new System.EventHandler(this.btnSampCond_Click);
            // 
            // label_sc_dtdt_type
            // 
            resources.ApplyResources(this.label_sc_dtdt_type, "label_sc_dtdt_type");
            this.label_sc_dtdt_type.ForeColor = System.Drawing.Color.Black;
            this.label_sc_dtdt_type.Name = "label_sc_dtdt_type";
            // 
            // label_sc_dvdt_type
            // 
            resources.ApplyResources(this.label_sc_dvdt_type, "label_sc_dvdt_type");
            this.label_sc_dvdt_type.ForeColor = System.Drawing.Color.Black;
            this.label_sc_dvdt_type.Name = "label_sc_dvdt_type";
            // 
            // label_sc_didt_type
            // 
            resources.ApplyResources(this.label_sc_didt_type, "label_sc_didt_type");
            this.label_sc_didt_type.ForeColor = System.Drawing.Color.Black;
            this.label_sc_didt_type.Name = "label_sc_didt_type";
            // 
            // btnSampCond4
            // 
            resources.ApplyResources(this.btnSampCond4, "btnSampCond4");
            this.btnSampCond4.ForeColor = System.Drawing.Color.Black;
            this.btnSampCond4.Name = "btnSampCond4";
            this.btnSampCond4.UseVisualStyleBackColor = true;
            this.btnSampCond4.Click += new System.EventHandler(this.btnSampCond_Click);
            // 
            // tbStepName
            // 
            this.tbStepName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbStepName, "tbStepName");
            this.tbStepName.Name = "tbStepName";
            this.tbStepName.TextChanged += new System.EventHandler(this.tbStepName_TextChanged);
            this.tbStepName.Enter += new System.EventHandler(this.TextBox_Enter);
            this.tbStepName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbStepName_KeyUp);
            this.tbStepName.Leave += new System.EventHandler(this.tbStepName_Leave);
            // 
            // tbNo
            // 
            this.tbNo.BackColor = System.Drawing.Color.Lime;
            this.tbNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbNo, "tbNo");
            this.tbNo.Name = "tbNo";
            this.tbNo.ReadOnly = true;
            this.tbNo.Enter += new System.EventHandler(this.text_no_Enter);
            // 
            // gbControl
            // 
            this.gbControl.Controls.Add(this.btnBzaSet);
            this.gbControl.Controls.Add(this.lblCtrlUnit6);
            this.gbControl.Controls.Add(this.tbCtrlVal6);
            this.gbControl.Controls.Add(this.lblCtrlVal6);
            this.gbControl.Controls.Add(this.cbIndex);
            this.gbControl.Controls.Add(this.chkReadOcp);
            this.gbControl.Controls.Add(this.chkCtrlTag);
            this.gbControl.Controls.Add(this.tbCtrlVal5);
            this.gbControl.Controls.Add(this.lblCtrlUnit4);
            this.gbControl.Controls.Add(this.gbLoop);
            this.gbControl.Controls.Add(this.lblCtrlUnit3);
            this.gbControl.Controls.Add(this.lblCtrlVal5);
            this.gbControl.Controls.Add(this.lblCtrlUnit2);
            this.gbControl.Controls.Add(this.lblCtrlUnit1);
            this.gbControl.Controls.Add(this.cbCtrlOption3);
            this.gbControl.Controls.Add(this.cbCtrlOption2);
            this.gbControl.Controls.Add(this.cbCtrlOption1);
            this.gbControl.Controls.Add(this.cbCtrlIRange);
            this.gbControl.Controls.Add(this.cbCtrlType);
            this.gbControl.Controls.Add(this.tbCtrlVal4);
            this.gbControl.Controls.Add(this.tbCtrlVal3);
            this.gbControl.Controls.Add(this.tbCtrlVal2);
            this.gbControl.Controls.Add(this.tbCtrlVal1);
            this.gbControl.Controls.Add(this.lblCtrlVal3);
            this.gbControl.Controls.Add(this.lblCtrlIRange);
            this.gbControl.Controls.Add(this.lblCtrlVal2);
            this.gbControl.Controls.Add(this.lblCtrlVal4);
            this.gbControl.Controls.Add(this.lblCtrlVal1);
            this.gbControl.Controls.Add(this.label_cctype);
            this.gbControl.ForeColor = System.Drawing.Color.BlueViolet;
            resources.ApplyResources(this.gbControl, "gbControl");
            this.gbControl.Name = "gbControl";
            this.gbControl.TabStop = false;
            // 
            // btnBzaSet
            // 
            resources.ApplyResources(this.btnBzaSet, "btnBzaSet");
            this.btnBzaSet.Name = "btnBzaSet";
            this.btnBzaSet.UseVisualStyleBackColor = true;
            this.btnBzaSet.Click += new System.EventHandler(this.btnBzaSet_Click);
            // 
            // lblCtrlUnit6
            // 
            this.lblCtrlUnit6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlUnit6, "lblCtrlUnit6");
            this.lblCtrlUnit6.Name = "lblCtrlUnit6";
            // 
            // tbCtrlVal6
            // 
            resources.ApplyResources(this.tbCtrlVal6, "tbCtrlVal6");
            this.tbCtrlVal6.ForeColor = System.Drawing.Color.Black;
            this.tbCtrlVal6.Maximum = double.PositiveInfinity;
            this.tbCtrlVal6.Minimum = double.NegativeInfinity;
            this.tbCtrlVal6.Name = "tbCtrlVal6";
            this.tbCtrlVal6.Value = 0D;
            this.tbCtrlVal6.ValueChanged += new System.EventHandler(this.tbCtrlVal6_ValueChanged);
            // 
            // lblCtrlVal6
            // 
            this.lblCtrlVal6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlVal6, "lblCtrlVal6");
            this.lblCtrlVal6.Name = "lblCtrlVal6";
            // 
            // cbIndex
            // 
            this.cbIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIndex.FormattingEnabled = true;
            resources.ApplyResources(this.cbIndex, "cbIndex");
            this.cbIndex.Name = "cbIndex";
            this.cbIndex.SelectionChangeCommitted += new System.EventHandler(this.cbIndex_SelectionChangeCommitted);
            // 
            // chkReadOcp
            // 
            resources.ApplyResources(this.chkReadOcp, "chkReadOcp");
            this.chkReadOcp.ForeColor = System.Drawing.Color.Black;
            this.chkReadOcp.Name = "chkReadOcp";
            this.chkReadOcp.UseVisualStyleBackColor = true;
            this.chkReadOcp.Click += new System.EventHandler(this.chkReadOcp_Click);
            // 
            // chkCtrlTag
            // 
            resources.ApplyResources(this.chkCtrlTag, "chkCtrlTag");
            this.chkCtrlTag.ForeColor = System.Drawing.Color.Black;
            this.chkCtrlTag.Name = "chkCtrlTag";
            this.chkCtrlTag.UseVisualStyleBackColor = true;
            this.chkCtrlTag.CheckedChanged += new System.EventHandler(this.chkCtrlInc_CheckedChanged);
            this.chkCtrlTag.Click += new System.EventHandler(this.chkCtrlInc_Click);
            // 
            // tbCtrlVal5
            // 
            resources.ApplyResources(this.tbCtrlVal5, "tbCtrlVal5");
            this.tbCtrlVal5.Maximum = 2147483647;
            this.tbCtrlVal5.Minimum = 1;
            this.tbCtrlVal5.Name = "tbCtrlVal5";
            this.tbCtrlVal5.Value = 0;
            this.tbCtrlVal5.ValueChanged += new System.EventHandler(this.tbSegment_ValueChanged);
            // 
            // lblCtrlUnit4
            // 
            this.lblCtrlUnit4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlUnit4, "lblCtrlUnit4");
            this.lblCtrlUnit4.Name = "lblCtrlUnit4";
            // 
            // gbLoop
            // 
            this.gbLoop.Controls.Add(this.tbLoopCount);
            this.gbLoop.Controls.Add(this.rbtnLoopTypeNext);
            this.gbLoop.Controls.Add(this.rbtnLoopTypeCycle);
            this.gbLoop.Controls.Add(this.rbtnLoopTypeLoop);
            this.gbLoop.Controls.Add(this.label_loopcount);
            this.gbLoop.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.gbLoop, "gbLoop");
            this.gbLoop.Name = "gbLoop";
            this.gbLoop.TabStop = false;
            // 
            // tbLoopCount
            // 
            resources.ApplyResources(this.tbLoopCount, "tbLoopCount");
            this.tbLoopCount.Maximum = 2147483647;
            this.tbLoopCount.Minimum = 1;
            this.tbLoopCount.Name = "tbLoopCount";
            this.tbLoopCount.Value = 1;
            this.tbLoopCount.ValueChanged += new System.EventHandler(this.tbLoopCount_ValueChanged);
            // 
            // rbtnLoopTypeNext
            // 
            resources.ApplyResources(this.rbtnLoopTypeNext, "rbtnLoopTypeNext");
            this.rbtnLoopTypeNext.Checked = true;
            this.rbtnLoopTypeNext.Name = "rbtnLoopTypeNext";
            this.rbtnLoopTypeNext.TabStop = true;
            this.rbtnLoopTypeNext.UseVisualStyleBackColor = true;
            this.rbtnLoopTypeNext.CheckedChanged += new System.EventHandler(this.rbtnLoopType_CheckedChanged);
            this.rbtnLoopTypeNext.Click += new System.EventHandler(this.rbtnLoopType_Click);
            // 
            // rbtnLoopTypeCycle
            // 
            resources.ApplyResources(this.rbtnLoopTypeCycle, "rbtnLoopTypeCycle");
            this.rbtnLoopTypeCycle.Name = "rbtnLoopTypeCycle";
            this.rbtnLoopTypeCycle.TabStop = true;
            this.rbtnLoopTypeCycle.UseVisualStyleBackColor = true;
            this.rbtnLoopTypeCycle.CheckedChanged += new System.EventHandler(this.rbtnLoopType_CheckedChanged);
            this.rbtnLoopTypeCycle.Click += new System.EventHandler(this.rbtnLoopType_Click);
            // 
            // rbtnLoopTypeLoop
            // 
            resources.ApplyResources(this.rbtnLoopTypeLoop, "rbtnLoopTypeLoop");
            this.rbtnLoopTypeLoop.Name = "rbtnLoopTypeLoop";
            this.rbtnLoopTypeLoop.TabStop = true;
            this.rbtnLoopTypeLoop.UseVisualStyleBackColor = true;
            this.rbtnLoopTypeLoop.CheckedChanged += new System.EventHandler(this.rbtnLoopType_CheckedChanged);
            this.rbtnLoopTypeLoop.Click += new System.EventHandler(this.rbtnLoopType_Click);
            // 
            // label_loopcount
            // 
            resources.ApplyResources(this.label_loopcount, "label_loopcount");
            this.label_loopcount.Name = "label_loopcount";
            // 
            // lblCtrlUnit3
            // 
            resources.ApplyResources(this.lblCtrlUnit3, "lblCtrlUnit3");
            this.lblCtrlUnit3.ForeColor = System.Drawing.Color.Black;
            this.lblCtrlUnit3.Name = "lblCtrlUnit3";
            // 
            // lblCtrlVal5
            // 
            resources.ApplyResources(this.lblCtrlVal5, "lblCtrlVal5");
            this.lblCtrlVal5.ForeColor = System.Drawing.Color.Black;
            this.lblCtrlVal5.Name = "lblCtrlVal5";
            // 
            // lblCtrlUnit2
            // 
            resources.ApplyResources(this.lblCtrlUnit2, "lblCtrlUnit2");
            this.lblCtrlUnit2.ForeColor = System.Drawing.Color.Black;
            this.lblCtrlUnit2.Name = "lblCtrlUnit2";
            // 
            // lblCtrlUnit1
            // 
            resources.ApplyResources(this.lblCtrlUnit1, "lblCtrlUnit1");
            this.lblCtrlUnit1.ForeColor = System.Drawing.Color.Black;
            this.lblCtrlUnit1.Name = "lblCtrlUnit1";
            // 
            // cbCtrlOption3
            // 
            this.cbCtrlOption3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCtrlOption3.ForeColor = System.Drawing.Color.Black;
            this.cbCtrlOption3.FormattingEnabled = true;
            resources.ApplyResources(this.cbCtrlOption3, "cbCtrlOption3");
            this.cbCtrlOption3.Name = "cbCtrlOption3";
            this.cbCtrlOption3.SelectedIndexChanged += new System.EventHandler(this.cbCtrlOption3_SelectedIndexChanged);
            this.cbCtrlOption3.SelectionChangeCommitted += new System.EventHandler(this.cbCtrlOption3_SelectionChangeCommitted);
            // 
            // cbCtrlOption2
            // 
            this.cbCtrlOption2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCtrlOption2.ForeColor = System.Drawing.Color.Black;
            this.cbCtrlOption2.FormattingEnabled = true;
            resources.ApplyResources(this.cbCtrlOption2, "cbCtrlOption2");
            this.cbCtrlOption2.Name = "cbCtrlOption2";
            this.cbCtrlOption2.SelectionChangeCommitted += new System.EventHandler(this.cbCtrlOption2_SelectionChangeCommitted);
            // 
            // cbCtrlOption1
            // 
            this.cbCtrlOption1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCtrlOption1.ForeColor = System.Drawing.Color.Black;
            this.cbCtrlOption1.FormattingEnabled = true;
            resources.ApplyResources(this.cbCtrlOption1, "cbCtrlOption1");
            this.cbCtrlOption1.Name = "cbCtrlOption1";
            this.cbCtrlOption1.SelectedIndexChanged += new System.EventHandler(this.cbCtrlOption1_SelectedIndexChanged);
            this.cbCtrlOption1.SelectionChangeCommitted += new System.EventHandler(this.cbCtrlOption_SelectionChangeCommitted);
            // 
            // cbCtrlIRange
            // 
            this.cbCtrlIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCtrlIRange.ForeColor = System.Drawing.Color.Black;
            this.cbCtrlIRange.FormattingEnabled = true;
            resources.ApplyResources(this.cbCtrlIRange, "cbCtrlIRange");
            this.cbCtrlIRange.Name = "cbCtrlIRange";
            this.cbCtrlIRange.SelectionChangeCommitted += new System.EventHandler(this.cbCtrlIRange_SelectionChangeCommitted);
            // 
            // cbCtrlType
            // 
            this.cbCtrlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCtrlType.ForeColor = System.Drawing.Color.Black;
            this.cbCtrlType.FormattingEnabled = true;
            resources.ApplyResources(this.cbCtrlType, "cbCtrlType");
            this.cbCtrlType.Name = "cbCtrlType";
            this.cbCtrlType.SelectedIndexChanged += new System.EventHandler(this.cbCtrlType_SelectedIndexChanged);
            this.cbCtrlType.SelectionChangeCommitted += new System.EventHandler(this.cbCtrlType_SelectionChangeCommitted);
            // 
            // tbCtrlVal4
            // 
            resources.ApplyResources(this.tbCtrlVal4, "tbCtrlVal4");
            this.tbCtrlVal4.ForeColor = System.Drawing.Color.Black;
            this.tbCtrlVal4.Maximum = double.PositiveInfinity;
            this.tbCtrlVal4.Minimum = double.NegativeInfinity;
            this.tbCtrlVal4.Name = "tbCtrlVal4";
            this.tbCtrlVal4.Value = 0D;
            this.tbCtrlVal4.ValueChanged += new System.EventHandler(this.tbCtrlScanRate_ValueChanged);
            // 
            // tbCtrlVal3
            // 
            resources.ApplyResources(this.tbCtrlVal3, "tbCtrlVal3");
            this.tbCtrlVal3.ForeColor = System.Drawing.Color.Black;
            this.tbCtrlVal3.Maximum = double.PositiveInfinity;
            this.tbCtrlVal3.Minimum = double.NegativeInfinity;
            this.tbCtrlVal3.Name = "tbCtrlVal3";
            this.tbCtrlVal3.Value = 0D;
            this.tbCtrlVal3.ValueChanged += new System.EventHandler(this.tbCtrlValue3_ValueChanged);
            // 
            // tbCtrlVal2
            // 
            resources.ApplyResources(this.tbCtrlVal2, "tbCtrlVal2");
            this.tbCtrlVal2.ForeColor = System.Drawing.Color.Black;
            this.tbCtrlVal2.Maximum = double.PositiveInfinity;
            this.tbCtrlVal2.Minimum = double.NegativeInfinity;
            this.tbCtrlVal2.Name = "tbCtrlVal2";
            this.tbCtrlVal2.Value = 0D;
            this.tbCtrlVal2.ValueChanged += new System.EventHandler(this.tbCtrlValue2_ValueChanged);
            // 
            // tbCtrlVal1
            // 
            resources.ApplyResources(this.tbCtrlVal1, "tbCtrlVal1");
            this.tbCtrlVal1.ForeColor = System.Drawing.Color.Black;
            this.tbCtrlVal1.Maximum = double.PositiveInfinity;
            this.tbCtrlVal1.Minimum = double.NegativeInfinity;
            this.tbCtrlVal1.Name = "tbCtrlVal1";
            this.tbCtrlVal1.Value = 0D;
            this.tbCtrlVal1.ValueChanged += new System.EventHandler(this.tbCtrlValue_ValueChanged);
            // 
            // lblCtrlVal3
            // 
            this.lblCtrlVal3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlVal3, "lblCtrlVal3");
            this.lblCtrlVal3.Name = "lblCtrlVal3";
            // 
            // lblCtrlIRange
            // 
            this.lblCtrlIRange.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlIRange, "lblCtrlIRange");
            this.lblCtrlIRange.Name = "lblCtrlIRange";
            // 
            // lblCtrlVal2
            // 
            this.lblCtrlVal2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlVal2, "lblCtrlVal2");
            this.lblCtrlVal2.Name = "lblCtrlVal2";
            // 
            // lblCtrlVal4
            // 
            this.lblCtrlVal4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlVal4, "lblCtrlVal4");
            this.lblCtrlVal4.Name = "lblCtrlVal4";
            // 
            // lblCtrlVal1
            // 
            this.lblCtrlVal1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCtrlVal1, "lblCtrlVal1");
            this.lblCtrlVal1.Name = "lblCtrlVal1";
            // 
            // label_cctype
            // 
            this.label_cctype.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label_cctype, "label_cctype");
            this.label_cctype.Name = "label_cctype";
            // 
            // label_stepname
            // 
            resources.ApplyResources(this.label_stepname, "label_stepname");
            this.label_stepname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_stepname.Name = "label_stepname";
            // 
            // btn_addstep
            // 
            resources.ApplyResources(this.btn_addstep, "btn_addstep");
            this.btn_addstep.Name = "btn_addstep";
            this.btn_addstep.UseVisualStyleBackColor = true;
            this.btn_addstep.Click += new System.EventHandler(this.btn_addstep_Click);
            // 
            // label_no
            // 
            resources.ApplyResources(this.label_no, "label_no");
            this.label_no.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_no.Name = "label_no";
            // 
            // btnInsertStep
            // 
            resources.ApplyResources(this.btnInsertStep, "btnInsertStep");
            this.btnInsertStep.Name = "btnInsertStep";
            this.btnInsertStep.UseVisualStyleBackColor = true;
            this.btnInsertStep.Click += new System.EventHandler(this.btn_insertstep_Click);
            // 
            // btnDeleteStep
            // 
            resources.ApplyResources(this.btnDeleteStep, "btnDeleteStep");
            this.btnDeleteStep.Name = "btnDeleteStep";
            this.btnDeleteStep.UseVisualStyleBackColor = true;
            this.btnDeleteStep.Click += new System.EventHandler(this.btn_deletestep_Click);
            // 
            // btnStepPaste
            // 
            resources.ApplyResources(this.btnStepPaste, "btnStepPaste");
            this.btnStepPaste.Name = "btnStepPaste";
            this.btnStepPaste.UseVisualStyleBackColor = true;
            this.btnStepPaste.Click += new System.EventHandler(this.btnStepPaste_Click);
            // 
            // btn_samplingcopy
            // 
            resources.ApplyResources(this.btn_samplingcopy, "btn_samplingcopy");
            this.btn_samplingcopy.Name = "btn_samplingcopy";
            this.btn_samplingcopy.UseVisualStyleBackColor = true;
            this.btn_samplingcopy.Click += new System.EventHandler(this.btn_samplingcopy_Click);
            // 
            // btnStepCopy
            // 
            resources.ApplyResources(this.btnStepCopy, "btnStepCopy");
            this.btnStepCopy.Name = "btnStepCopy";
            this.btnStepCopy.UseVisualStyleBackColor = true;
            this.btnStepCopy.Click += new System.EventHandler(this.btn_stepcopy_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // split_main
            // 
            resources.ApplyResources(this.split_main, "split_main");
            this.split_main.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.split_main.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.split_main.Name = "split_main";
            this.split_main.Panels.Add(this.split_main_top);
            this.split_main.Panels.Add(this.split_main_fill);
            this.split_main.Panels.Add(this.split_main_bottom);
            // 
            // FormSchEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.split_main);
            this.Controls.Add(this.btn_cancel);
            this.DoubleBuffered = true;
            this.Name = "FormSchEditor";
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.Controls.SetChildIndex(this.btn_cancel, 0);
            this.Controls.SetChildIndex(this.split_main, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCutOff)).EndInit();
            this.split_main_bottom.ResumeLayout(false);
            this.group_list.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridStep)).EndInit();
            this.split_main_fill.ResumeLayout(false);
            this.gbCutoffList.ResumeLayout(false);
            this.split_main_top.ResumeLayout(false);
            this.split_main_top.PerformLayout();
            this.gbSampCond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.split_sc)).EndInit();
            this.split_sc.ResumeLayout(false);
            this.split_sc_top.ResumeLayout(false);
            this.split_sc_top.PerformLayout();
            this.split_sc_bottom.ResumeLayout(false);
            this.split_sc_bottom.PerformLayout();
            this.gbControl.ResumeLayout(false);
            this.gbControl.PerformLayout();
            this.gbLoop.ResumeLayout(false);
            this.gbLoop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split_main)).EndInit();
            this.split_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Its items are RangeItem objects, added in the order of RangeItemList.
        /// </summary>
        private ComboBox cbCtrlIRange;
        private Label lblCtrlIRange;
        private CheckBox chkReadOcp;
        /// <summary>
        /// Holds the ints 1 to 3, one above the stored zero-based Segment.
        /// </summary>
        private ComboBox cbIndex;
        /// <summary>
        /// Holds whatever items the current type's Option3Type supplies. Its
        /// SelectionChangeCommitted handler casts the selection to byte.
        /// </summary>
        private ComboBox cbCtrlOption3;
        private ComboBox cbCtrlOption2;
        private GroupBox group_list;
        private Label label_no;
        private Button btn_cancel;
        private GroupBox gbCutoffList;
        private RadioButton rbtnLoopTypeNext;
        private RadioButton rbtnLoopTypeCycle;
        private RadioButton rbtnLoopTypeLoop;
        /// <summary>
        /// A read-only box that shows the one-based step number. Entering it moves focus to
        /// label_focus.
        /// </summary>
        private TextBox tbNo;
        private TextBox tbStepName;
        private Label label_stepname;
        private TimeTextBox tbSampDeltaT0;
        private CheckBox chkSampleEnable0;
        private ExpTextBox tbSampValue2;
        private CheckBox chkSampleEnable3;
        private TimeTextBox tbSampDeltaT3;
        private Button btnSampCond1;
        private ExpTextBox tbSampValue1;
        private CheckBox chkSampleEnable2;
        private ExpTextBox tbSampValue3;
        private CheckBox chkSampleEnable1;
        private TimeTextBox tbSampDeltaT2;
        private Button btnSampCond2;
        /// <summary>
        /// The time box for sampling row 0. The m_SampValue array leaves this slot null.
        /// </summary>
        private TimeTextBox tbSampValue0;
        private ExpTextBox tbSampValue4;        
        private Button btnAddCutOff;
        private Button btnDelCutOff;
        private Button btnInsertCutOff;
        /// <summary>
        /// Wrapped by _CutoffListView. It starts with only its header row.
        /// </summary>
        private C1FlexGrid c1FlexGridCutOff;
        private TimeTextBox tbSampDeltaT1;
        private Button btnSampCond3;
        private Button btnSampCond0;
        private Button btnSampCond4;

        /// <summary>
        /// Panel1 holds the cut-off grid and Panel2 the cut-off buttons. Modify mode disables
        /// Panel2.
        /// </summary>
        private SplitContainer splitContainer1;
        /// <summary>
        /// Its items are CtrlTypeBase objects. Each one's Type is matched against the step's
        /// control type.
        /// </summary>
        private ComboBox cbCtrlType;
        private ComboBox cbCtrlOption1;
        /// <summary>
        /// Holds the step's ScanValue, despite its number.
        /// </summary>
        private ExpTextBox tbCtrlVal4;
        private ExpTextBox tbCtrlVal3;
        private ExpTextBox tbCtrlVal2;
        private ExpTextBox tbCtrlVal1;
        private GroupBox gbControl;
        private Label lblCtrlVal3;
        private Label lblCtrlVal2;
        private Label lblCtrlVal4;
        private Label lblCtrlVal1;
        private Label lblCtrlUnit4;
        private Button btnInsertStep;
        private Button btnDeleteStep;
        private Button btnStepCopy;
        private Button btnStepPaste;
        private Button btnCopyCutOff;
        private Button btnPasteCutOff;

        /// <summary>
        /// Wrapped by _StepListView. Row 0 is the header, and column 1 and column 5 hold the step
        /// name and the change-step name.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridStep;
        private GroupBox gbLoop;
        
        private Label label_loopcount;        
        
        private Label lblCtrlUnit1;
        private Label lblCtrlUnit2;
        private Label lblCtrlUnit3;
        private Label lblCtrlVal5;
        /// <summary>
        /// Holds the step's Segment, with a minimum of 1.
        /// </summary>
        private IntTextBox tbCtrlVal5;
        /// <summary>
        /// The loop count box. Its minimum of 1 matches the floor that UpdateLoop applies.
        /// </summary>
        private IntTextBox tbLoopCount;
        /// <summary>
        /// Gates editing of value 2 for types that use a tag. chkReadOcp is moved onto its
        /// position.
        /// </summary>
        private CheckBox chkCtrlTag;
        private GroupBox gbSampCond;
        private Label label_cctype;        
        /// <summary>
        /// Holds the step grid and stays visible in view mode.
        /// </summary>
        private C1.Win.C1SplitContainer.C1SplitterPanel split_main_bottom;
        private C1.Win.C1SplitContainer.C1SplitterPanel split_main_fill;
        /// <summary>
        /// Holds the step name, the control group, the sampling group and the step buttons.
        /// </summary>
        private C1.Win.C1SplitContainer.C1SplitterPanel split_main_top;
        /// <summary>
        /// Takes the focus away from tbNo.
        /// </summary>
        private Label label_focus;
        private Button btn_addstep;

        private System.Windows.Forms.Label lblCtrlVal6;
        private System.Windows.Forms.Label lblCtrlUnit6;
        private ExpTextBox tbCtrlVal6;
        private Label label1;
        private Label label7;
        private Label label4;
        private Label label2;
        private Label label5;
        private Label label6;
        private Button btn_samplingcopy;
        private Button btn_samplingpaste;
                
        private CheckBox chkSampleEnable4;
        private TimeTextBox tbSampDeltaT4;
        /// <summary>
        /// Its top panel holds the column labels and its bottom panel the five sampling rows.
        /// </summary>
        private C1.Win.C1SplitContainer.C1SplitContainer split_sc;
        private C1.Win.C1SplitContainer.C1SplitterPanel split_sc_top;
        private C1.Win.C1SplitContainer.C1SplitterPanel split_sc_bottom;
        #region Split Panel
        /// <summary>
        /// The outer splitter with the top, fill and bottom panels.
        /// </summary>
        private C1.Win.C1SplitContainer.C1SplitContainer split_main;
        
        private System.Windows.Forms.Label label_sc_didt_type;
        
        private System.Windows.Forms.Label label_sc_time_type;
        private System.Windows.Forms.Label label_sc_dvdt_type;
        private System.Windows.Forms.Label label_sc_dtdt_type;
        private System.Windows.Forms.Label label_sc_dv2dt_type;

        #endregion
        /// <summary>
        /// Opens BzaSettingForm for the selected step, and is shown only for types whose BzaSet
        /// flag is set.
        /// </summary>
        private Button btnBzaSet;
        
    }
}
