/*
 * Keeps a C1FlexGrid in step with a list of SchStep schedule steps, one grid row per step at grid
 * row = list index + Rows.Fixed, with column 0 holding the step number and the other columns
 * holding name, control type, value text, range/loop text, next-step target and the first cutoff.
 * Load, AddNew, InsertNew and Delete change the list and the grid together, and UpdateStep
 * rewrites one row after its step has been replaced or edited. _SelIndex follows the grid
 * selection through the SelChange handler, and most editing methods act on that step. Copy methods
 * only remember references, while paste methods clone them with CoSerialize.Clone so the source
 * and target never share objects. ChangedStep is raised whenever the selection moves or a paste
 * alters the selected step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLib;
using C1.Win.C1FlexGrid;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;

namespace ScheduleEditor.CommClass
{
    /// <summary>
    /// Wraps an existing grid rather than creating one, so the caller owns the grid's columns and
    /// layout.
    /// </summary>
    public class StepListView
    {
        private C1FlexGrid _StepListGrid;
        private RangeItemSet _RangeItemSet;
        private List<SchStep> _StepList;
        /// <summary>
        /// Zero-based index into _StepList of the selected step, or -1 when the grid cursor is on
        /// the header or nowhere.
        /// </summary>
        private int _SelIndex;

        /// <summary>
        /// Clipboard slots filled by the Copy methods; they hold references to live objects until a
        /// paste clones them.
        /// </summary>
        private SchStep _CopyStep;
        private SchStep _CopyCutoffStep;
        private List<CutOffConds> _CopyCutoffList;
        private List<SampCond> _CopySampList;

        public event EventHandler ChangedStep;

        public int Count
        {
            get
            {
                if (_StepList != null)
                {
                    return _StepList.Count;
                }
                // Zero when no list has been loaded or created yet.
                return 0;
            }
        }
        public SchStep Step
        {
            get
            {
                if (_SelIndex >= 0 && _SelIndex < _StepList.Count)
                {
                    return _StepList[_SelIndex];
                }
                // Null when nothing valid is selected, for example after the header row is
                // clicked.
                return null;
            }
        }
        public List<SchStep> StepList { get { return _StepList; } }

        public bool IsCopyStep
        {
            get
            {
                // Becomes true after the first successful CopyStep; nothing in this class sets it
                // back to null.
                if (_CopyStep != null)
                {
                    return true;
                }
                return false;
            }
        }

        public int Index { get { return _SelIndex; } }

        public StepListView(C1FlexGrid c1FlexGrid, RangeItemSet rngitemset)
        {
            _StepListGrid = c1FlexGrid;
            // The grid must already have a row 0, which is used as the header row.
            _StepListGrid.Rows[0].Height = 24;
            _StepListGrid.SelChange += new EventHandler(_StepList_SelChange);
            _RangeItemSet = rngitemset;
        }

        /// <summary>
        /// Turns the grid cursor row into a list index, e.g. Rows.Fixed 1 and Row 3 give _SelIndex
        /// 2.
        /// </summary>
        private void _StepList_SelChange(object sender, EventArgs e)
        {
            if (_StepListGrid.Row < 1)
            {
                _SelIndex = -1;
                return;
            }
            _SelIndex = _StepListGrid.Row - _StepListGrid.Rows.Fixed;
            // Only the row at RowSel, the far end of the selection range, keeps the Selected flag,
            // so one row stays highlighted even after a drag over several rows.
            int nRowSel = _StepListGrid.RowSel;
            for (int i = 0; i < _StepListGrid.Rows.Count; i++)
            {
                _StepListGrid.Rows[i].Selected = i == nRowSel ? true : false;
            }
            if (ChangedStep != null)
            {
                ChangedStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// Tries "1STEP", "2STEP" and so on up to "1000STEP" and returns the first one no step
        /// uses; with steps 1STEP and 3STEP present it returns "2STEP". Returns an empty string if
        /// all 1000 are taken.
        /// </summary>
        string GetAvailableStepName()
        {
            string name = "";
            for (int i = 1; i <= 1000; i++)
            {
                string tmpname = string.Format("{0}STEP", i);
                bool ok = false;
                for (int j = 0; j < _StepList.Count; j++)
                {
                    if (tmpname == _StepList[j].Name)
                    {
                        ok = true;
                        break;
                    }
                }
                if (!ok)
                {
                    name = tmpname;
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// Replaces the step's cutoff list with defaults chosen by control type; both branches add
        /// at least one entry, which the row builders rely on when they read CutOffCondsList[0].
        /// </summary>
        void AddCutoff(SchStep step)
        {
            CutOffConds cutoff = null;
            List<CutOffConds> cutoffs = new List<CutOffConds>();

            eCtrlType type = step.Control.Type;

            // 스캔 또는 서치 스탭이면 CP4 전압조건과 CH OFF를 컷오프로 준다
            if (type == eCtrlType.Scan || type == eCtrlType.Search)
            {
                // CP4 Low
                cutoff = new CutOffConds(false);
                cutoff.Fixed = true;
                cutoff.TurnStep = "Next Step";
                cutoff.And2 = false;
                cutoff.CutOff1.Type = eCutoffType.CP4_VcLimitL;
                cutoffs.Add(cutoff);
                // CH ON/OFF
                cutoff = new CutOffConds(false);
                cutoff.Fixed = true;
                cutoff.TurnStep = "Next Step";
                cutoff.And2 = false;
                cutoff.CutOff1.Type = eCutoffType.CH_ON_OFF;
                cutoffs.Add(cutoff);

            }
            else
            {
                // Any other type gets one editable timer cutoff that moves to the next step once
                // 30 seconds have elapsed.
                cutoff = new CutOffConds(false);
                cutoff.Fixed = false;
                cutoff.TurnStep = "Next Step";                
                cutoff.And2 = false;
                cutoff.CutOff1.Type = eCutoffType.Timer;
                cutoff.CutOff1.Condition = eCondition.GreaterThanOrEqualTo;
                cutoff.CutOff1.TimeValue = new TimeSpan(0,0,30);
                cutoffs.Add(cutoff);
            }
            step.CutOffCondsList = cutoffs;
        }

        /// <summary>
        /// Renumbers column 0 as 1, 2, 3… from grid row 1 down, so the shown numbers stay
        /// continuous after an insert or delete.
        /// </summary>
        void ReorderIndex()
        {
            for (int i = 1; i < _StepListGrid.Rows.Count; i++)
            {
                _StepListGrid.Rows[i][0] = i;
            }
        }

        /// <summary>
        /// Same steps as the SelChange handler, called directly after Delete so _SelIndex and
        /// listeners catch up with where the grid selection ended up.
        /// </summary>
        void StepChanged()
        {
            if (_StepListGrid.Row < 1)
            {
                _SelIndex = -1;
                return;
            }
            _SelIndex = _StepListGrid.Row - _StepListGrid.Rows.Fixed;
            int nRowSel = _StepListGrid.RowSel;
            for (int i = 0; i < _StepListGrid.Rows.Count; i++)
            {
                _StepListGrid.Rows[i].Selected = i == nRowSel ? true : false;
            }
            if (ChangedStep != null)
            {
                ChangedStep(this, new EventArgs());
            }
        }

        /// <summary>
        /// Finds the range item whose Index equals the step's IRange; an unknown index falls back
        /// to the first item's text, and a missing or empty range set gives an empty string.
        /// </summary>
        string GetRangeItemString(int index)
        {
            if (_RangeItemSet == null || _RangeItemSet.RangeItemList == null || _RangeItemSet.RangeItemList.Count == 0)
            {
                return string.Empty;
            }
            for (int i = 0; i < _RangeItemSet.RangeItemList.Count; i++)
            {
                if (_RangeItemSet.RangeItemList[i].Index == index)
                {
                    return _RangeItemSet.RangeItemList[i].ToString();
                }
            }
            return _RangeItemSet.RangeItemList[0].ToString();    // Auto or Default
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later edits here change the
        /// caller's steps too. Rows are appended after whatever rows the grid already holds.
        /// </summary>
        public bool Load(List<SchStep> stepList)
        {
            _StepList = stepList;
            for (int i = 0; i < _StepList.Count; i++)
            {
                SchStep step = _StepList[i];
                Row row = _StepListGrid.Rows.Add();
                row[0] = _StepList.IndexOf(step) + _StepListGrid.Rows.Fixed;
                row[1] = step.Name;
                row[2] = seCommon.GetCtrlTypeString(step.Control);
                string sItem = string.Empty;
                if (step.Control.Type != eCtrlType.Segment)
                {
                    // ControlTypeString is a per-type table whose "T" entries switch on output
                    // parts: column 1 adds the control value to 4 decimals, column 4 adds the scan
                    // value in parentheses.
                    if (seCommon.ControlTypeString[(int)step.Control.Type, 1] == "T")
                    {
                        sItem += CoTypeString.DoubleToString(step.Control.Value, 4);
                    }
                    if (seCommon.ControlTypeString[(int)step.Control.Type, 4] == "T")
                    {
                        sItem += string.Format("({0})", CoTypeString.DoubleToString(step.Control.ScanValue, 4));
                    }
                }
                else
                {
                    // Segment steps show the segment number, 1-based for display, instead of a
                    // value.
                    sItem = string.Format("{0} : {1}", Properties.Resources.Index, step.Control.Segment + 1);
                }
                row[3] = sItem;
                sItem = string.Empty;
                if (seCommon.ControlTypeString[(int)step.Control.Type, 7] == "T")// Range 열에 T있으면 사용
                {
                    sItem += GetRangeItemString(step.Control.IRange);
                }
                // The loop text is always added after a slash, so a type without a range shows
                // just "/" plus the loop.
                sItem += string.Format("/{0}", seCommon.GetLoopString(step.Control.Loop));
                row[4] = sItem;
                // Rewrites the stored TurnStep itself, not only the cell, so "End Step" becomes
                // "End" in the step data.
                if (step.CutOffCondsList[0].TurnStep == "End Step")
                    step.CutOffCondsList[0].TurnStep = "End";
                row[5] = step.CutOffCondsList[0].TurnStep;
                row[6] = seCommon.GetCutOffString(step.CutOffCondsList[0], seStatic.unitQ);
            }
            return true;
        }

        /// <summary>
        /// Appends a new default step at the end; returns false without changing anything once 200
        /// steps exist.
        /// </summary>
        public bool AddNew()
        {
            if (_StepList == null)
            {
                _StepList = new List<SchStep>();
            }
            if (_StepList.Count + 1 > 200)
            {
                return false;
            }
            SchStep step = new SchStep(GetAvailableStepName());
            AddCutoff(step);
            _StepList.Add(step);
            Row row = _StepListGrid.Rows.Add();
            row[0] = _StepList.IndexOf(step) + _StepListGrid.Rows.Fixed;
            row[1] = step.Name;
            row[2] = seCommon.GetCtrlTypeString(step.Control);
            string sItem = string.Empty;
            if (seCommon.ControlTypeString[(int)step.Control.Type, 1] == "T")
            {
                sItem += CoTypeString.DoubleToString(step.Control.Value, 4);
            }
            if (seCommon.ControlTypeString[(int)step.Control.Type, 4] == "T")
            {
                sItem += string.Format("({0})", CoTypeString.DoubleToString(step.Control.ScanValue, 4));
            }
            row[3] = sItem;
            sItem = string.Empty;
            if (seCommon.ControlTypeString[(int)step.Control.Type, 7] == "T")// Range 열에 T있으면 사용
            {
                sItem += GetRangeItemString(step.Control.IRange);
            }
            sItem += string.Format("/{0}", seCommon.GetLoopString(step.Control.Loop));
            row[4] = sItem;
            if (step.CutOffCondsList[0].TurnStep == "End Step")
                step.CutOffCondsList[0].TurnStep = "End";
            row[5] = step.CutOffCondsList[0].TurnStep;
            row[6] = seCommon.GetCutOffString(step.CutOffCondsList[0], seStatic.unitQ);
            // Selects the new row so it becomes the current step for later edits.
            _StepListGrid.Select(row.Index, 0, true);
            return true;
        }

        /// <summary>
        /// Inserts a new default step before the selected one, under the same 200-step limit, e.g.
        /// with _SelIndex 2 and one fixed row the new step goes to list index 2 and grid row 3, and
        /// the old step moves to row 4.
        /// </summary>
        public bool InsertNew()
        {
            if (_StepList.Count + 1 > 200)
            {
                return false;
            }
            SchStep step = new SchStep(GetAvailableStepName());            
            AddCutoff(step);
            _StepList.Insert(_SelIndex, step);
            // Column 0 is left empty here because ReorderIndex renumbers every row once the rest
            // of the row is filled.
            Row row = _StepListGrid.Rows.Insert(_SelIndex + _StepListGrid.Rows.Fixed);
            row[1] = step.Name;
            row[2] = seCommon.GetCtrlTypeString(step.Control);
            string sItem = string.Empty;
            if (seCommon.ControlTypeString[(int)step.Control.Type, 1] == "T")
            {
                sItem += CoTypeString.DoubleToString(step.Control.Value, 4);
            }
            if (seCommon.ControlTypeString[(int)step.Control.Type, 4] == "T")
            {
                sItem += string.Format("({0})", CoTypeString.DoubleToString(step.Control.ScanValue, 4));
            }
            row[3] = sItem;
            sItem = string.Empty;
            if (seCommon.ControlTypeString[(int)step.Control.Type, 7] == "T")// Range 열에 T있으면 사용
            {
                sItem += GetRangeItemString(step.Control.IRange);
            }
            sItem += string.Format("/{0}", seCommon.GetLoopString(step.Control.Loop));
            row[4] = sItem;
            if (step.CutOffCondsList[0].TurnStep == "End Step")
                step.CutOffCondsList[0].TurnStep = "End";
            row[5] = step.CutOffCondsList[0].TurnStep;
            row[6] = seCommon.GetCutOffString(step.CutOffCondsList[0], seStatic.unitQ);
            ReorderIndex();
            _StepListGrid.Select(row.Index, 0, true);
            return true;
        }        

        /// <summary>
        /// Removes the selected step from both the list and the grid, keeping the two aligned, then
        /// renumbers and re-reads the selection.
        /// </summary>
        public bool Delete()
        {
            if (_SelIndex < 0 || _SelIndex >= _StepList.Count)
            {
                return false;
            }
            _StepList.RemoveAt(_SelIndex);
            _StepListGrid.RemoveItem(_SelIndex + _StepListGrid.Rows.Fixed);
            ReorderIndex();
            StepChanged();
            return true;
        }

        public bool CopyStep()
        {
            if (_SelIndex < 0 || _SelIndex >= _StepList.Count)
            {
                return false;
            }
            // Only a reference is kept, so changes made to that step before pasting are included
            // in the paste.
            _CopyStep = _StepList[_SelIndex];
            return true;
        }

        public bool PasteStep()
        {
            if (_CopyStep == null)
            {
                return false;
            }
            if (_SelIndex < 0 || _SelIndex >= _StepList.Count)
            {
                return false;
            }
            // Matching names are refused, which also stops a step from being pasted onto itself.
            if (_CopyStep.Name == _StepList[_SelIndex].Name) 
            {
                return false;
            }
            // The pasted step is a deep copy that keeps the target's name, so step names stay
            // distinct.
            SchStep tmpstep = CoSerialize.Clone<SchStep>(_CopyStep);
            tmpstep.Name = _StepList[_SelIndex].Name;
            _StepList[_SelIndex] = tmpstep;
            UpdateStep();
            if (ChangedStep != null)
            {
                ChangedStep(this, new EventArgs());
            }
            return true;
        }

        public bool CopyCutoffList()
        {
            if (_SelIndex < 0 || _SelIndex >= _StepList.Count)
            {
                return false;
            }
            // Both the step and its list are remembered, and paste requires both to be set.
            _CopyCutoffStep = _StepList[_SelIndex];
            _CopyCutoffList = _StepList[_SelIndex].CutOffCondsList;
            return true;
        }

        public bool PasteCutoffList()
        {
            if (_CopyCutoffStep == null || _CopyCutoffList == null)
            {
                return false;
            }
            if (_SelIndex < 0 || _SelIndex >= _StepList.Count)
            {
                return false;
            }
            // Cloning gives the target its own cutoff objects, so editing one step's cutoffs later
            // does not affect the other.
            List<CutOffConds> cutofflist = CoSerialize.Clone<List<CutOffConds>>(_CopyCutoffList);
            _StepList[_SelIndex].CutOffCondsList = cutofflist;
            UpdateStep();
            if (ChangedStep != null)
            {
                ChangedStep(this, new EventArgs());
            }
            return true;            
        }

        public bool CopySampList()
        {
            if (_SelIndex < 0 || _SelIndex >= _StepList.Count)
            {
                return false;
            }
            _CopySampList = _StepList[_SelIndex].SampCondList;
            return true;
        }

        public bool PasteSampList()
        {
            if (_CopySampList == null)
            {
                return false;
            }
            if (_SelIndex < 0 || _SelIndex >= _StepList.Count)
            {
                return false;
            }
            // No grid refresh is needed because sampling conditions are not shown in any column.
            _StepList[_SelIndex].SampCondList = CoSerialize.Clone<List<SampCond>>(_CopySampList);
            if (ChangedStep != null)
            {
                ChangedStep(this, new EventArgs());
            }
            return true;   
        }

        /// <summary>
        /// Rewrites the selected row from its step; callers must make sure _SelIndex is valid,
        /// since it is not checked here.
        /// </summary>
        public bool UpdateStep()
        {
            int nRow = _SelIndex + _StepListGrid.Rows.Fixed;
            SchStep step = _StepList[_SelIndex];
            Row row = _StepListGrid.Rows[nRow];
            // Step number is computed as list position + 1, matching ReorderIndex numbering.
            row[0] = _StepList.IndexOf(step) + 1;
            row[1] = step.Name;
            row[2] = seCommon.GetCtrlTypeString(step.Control);
            string sItem = string.Empty;
            if (step.Control.Type != eCtrlType.Segment)
            {
                if (seCommon.ControlTypeString[(int)step.Control.Type, 1] == "T")
                {
                    sItem += CoTypeString.DoubleToString(step.Control.Value, 4);
                }
                if (seCommon.ControlTypeString[(int)step.Control.Type, 4] == "T")
                {
                    sItem += string.Format("({0})", CoTypeString.DoubleToString(step.Control.ScanValue, 4));
                }
            }
            else
            {
                sItem = string.Format("{0} : {1}", Properties.Resources.Index, step.Control.Segment + 1);
            }
            row[3] = sItem;
            sItem = string.Empty;
            if (seCommon.ControlTypeString[(int)step.Control.Type, 7] == "T")// Range 열에 T있으면 사용
            {
                sItem += GetRangeItemString(step.Control.IRange);
            }
            sItem += string.Format("/{0}", seCommon.GetLoopString(step.Control.Loop));
            row[4] = sItem;
            if (step.CutOffCondsList[0].TurnStep == "End Step")
                step.CutOffCondsList[0].TurnStep = "End";
            row[5] = step.CutOffCondsList[0].TurnStep;
            row[6] = seCommon.GetCutOffString(step.CutOffCondsList[0], seStatic.unitQ);
            return true;
        }
    }
}
